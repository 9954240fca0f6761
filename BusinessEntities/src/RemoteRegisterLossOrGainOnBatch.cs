using System;
using System.Runtime.Serialization;



namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    #region RemoteRegisterLossOrGainOnBatch

	/// <summary>
	/// This class is to be used to remotely register a loss or gain on a batch.
	/// </summary>
	[Serializable]
	public class RemoteRegisterLossOrGainOnBatch : PCParam, ISerializable
	{

        

        /// <summary>
        /// The scale and process controller ids together identify where the loss or gain was
        /// measured.
        /// </summary>
        private int scaleId = 0;
        private int processControllerId = 0;
        /// <summary>
        /// This is the amount taken in, stored exactly as given. No sign or range check is applied.
        /// </summary>
        private double howMuchWasIntaken = 0;
        /// <summary>
        /// The content before and after logging is carried as sent. The receiver can compare them;
        /// for example, 1200 kg before and 1150 kg after differ by 50 kg.
        /// </summary>
        private double remotePreActualContentKg = 0;  //actual content before loggin
        private double remotePostActualContentKg = 0; //actual content after logoging



        

        public int ScaleId
        {
            get
            {
                return this.scaleId;
            }

            set
            {
                this.scaleId = value;
            }
        }


        public int ProcessControllerId
        {
            get
            {
                return this.processControllerId;
            }

            set
            {
                this.processControllerId = value;
            }
        }


        public double HowMuchWasIntaken
        {
            get
            {
                return this.howMuchWasIntaken;
            }

            set
            {
                this.howMuchWasIntaken = value;
            }
        }

        public double RemotePreActualContentKg
        {
            get
            {
                return this.remotePreActualContentKg;
            }

            set
            {
                this.remotePreActualContentKg = value;
            }
        }

        public double RemotePostActualContentKg
        {
            get
            {
                return this.remotePostActualContentKg;
            }

            set
            {
                this.remotePostActualContentKg = value;
            }
        }




		/// <summary>
		/// Constructor with all parameters 
		/// </summary>
        public RemoteRegisterLossOrGainOnBatch(int scaleId, int processControllerId, double howMuchWasIntaken,
                    double remotePreActualContentKg, double remotePostActualContentKg)
            : base()
		{
			// The tag routes this parameter to the loss or gain registration handler on the
			// receiving PC.
			Type = REMOTE_PARAM.REMOTE_REGISTER_LOSS_OR_GAIN_ON_BATCH;
			
            // All five values are assigned in constructor-argument order through their setters.
            ScaleId = scaleId;
            ProcessControllerId = processControllerId;

            HowMuchWasIntaken = howMuchWasIntaken;
            RemotePreActualContentKg = remotePreActualContentKg;
            RemotePostActualContentKg = remotePostActualContentKg;



        }


        #region Serialization Implementation

            /// <summary>
            /// Default Constructor for deserialization
            /// We must use this to enable marshalling by reference to remote objects.
            /// This constructor is called when an object is deserialized at client side.
            /// </summary>
            public RemoteRegisterLossOrGainOnBatch(SerializationInfo info, StreamingContext context)
            {
                // Like the other messages, this restores every field through the shared helper.
                SerializationHelper.deserializeObject(info, this);
            }

            /// <summary>
            /// This method is called to serialize the given object
            /// </summary>
            public void GetObjectData(SerializationInfo info, StreamingContext context)
            {

                // The two content values travel with the intake amount, so the receiver gets the
                // before and after readings together.
                SerializationHelper.serializeObject(info, this);
            }

        #endregion

        
        

    }

    #endregion

}
