using System;
using System.Runtime.Serialization;



namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    #region ReturnRemoteRegisterLossOrGainOnBatch

	/// <summary>
	/// This class is used to.
	/// </summary>
	[Serializable]
	public class ReturnRemoteRegisterLossOrGainOnBatch : PCComObj, ISerializable
	{

        /// <summary>
        /// The outcome of a remote loss or gain registration, carried as a Result object. A null
        /// result is sent as null.
        /// </summary>
        Result result = null;


        /// <summary>
		/// constructor I
		/// </summary>
        public ReturnRemoteRegisterLossOrGainOnBatch(Result result)
            : base()
		{
            // The tag pairs this reply with a RemoteRegisterLossOrGainOnBatch request.
            this.Type = REMOTE_RETURN_TYPE.RETURN_REMOTE_REGISTER_LOSS_OR_GAIN_ON_BATCH;
            this.Result = result;
        }

        #region Serialization Implementation

        /// <summary>
        /// Default Constructor for deserialization
        /// We must use this to enable marshalling by reference to remote objects.
        ///This constructor is called when an object is deserialized at client side.
        /// </summary>
        public ReturnRemoteRegisterLossOrGainOnBatch(SerializationInfo info, StreamingContext context)
        {
            // The result object is restored by the shared helper, so its own type must also be
            // serialisable.
            SerializationHelper.deserializeObject(info, this);
        }

        /// <summary>
        /// This method is called to serialize the given object
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {

            // The Result is serialised through the shared helper together with the tag.
            SerializationHelper.serializeObject(info, this);
        }

        #endregion

        // Get/Set

        public Result Result
        {
            get
            {
                return this.result;
            }

            set
            {
                this.result = value;
            }
        }



	}

	#endregion

}
