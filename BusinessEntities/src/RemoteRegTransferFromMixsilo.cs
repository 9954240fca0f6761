using System;
using System.Runtime.Serialization;



namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    #region RemoteRegTransferFromMixsilo Class

	/// <summary>
	/// This class is used to.
	/// </summary>
	[Serializable]
	public class RemoteRegTransferFromMixsilo : PCParam, ISerializable
	{

        /// <summary>
        /// Every field defaults to 0, including the transfer id. This differs from RemoteOrder,
        /// where an unset transfer id is -1.
        /// </summary>
        private int mixsiloId = 0;

        private double transferedAmountKg = 0;

        private long transferId = 0;

 
 
		/// <summary>
		/// Constructor
		/// </summary>
        public RemoteRegTransferFromMixsilo()
            : base()
		{
            // With the parameterless form, the values must be set through the properties before
            // sending.
            Type = REMOTE_PARAM.REMOTE_REG_TRANSFER_FROM_MIXSILO;

		} 
	

        /// <summary>
        /// Constructor
        /// </summary>
        public RemoteRegTransferFromMixsilo(int mixsiloId, double transferAmountkg, long transferId)
            : base()
        {
            // The tag routes this to the mix-silo transfer registration handler.
            Type = REMOTE_PARAM.REMOTE_REG_TRANSFER_FROM_MIXSILO;

            this.MixsiloId = mixsiloId;
            // The argument's spelling differs from the property's, but it feeds the transferred
            // amount in kg.
            this.TransferedAmountKg = transferAmountkg;
            this.TransferId = transferId;

        } 



        public int MixsiloId
        {
            get
            {
                return this.mixsiloId;
            }

            set
            {
                this.mixsiloId = value;
            }
        }

        public double TransferedAmountKg
        {
            get
            {
                return this.transferedAmountKg;
            }

            set
            {
                this.transferedAmountKg = value;
            }
        }

        public long TransferId
        {
            get
            {
                return this.transferId;
            }

            set
            {
                this.transferId = value;
            }
        }


        #region Serialization Implementation

            /// <summary>
            /// Default Constructor for deserialization
            /// We must use this to enable marshalling by reference to remote objects.
            /// This constructor is called when an object is deserialized at client side.
            /// </summary>
            public RemoteRegTransferFromMixsilo(SerializationInfo info, StreamingContext context)
            {
                // All three values are restored by the shared helper.
                SerializationHelper.deserializeObject(info, this);
            }

            /// <summary>
            /// This method is called to serialize the given object
            /// </summary>
            public void GetObjectData(SerializationInfo info, StreamingContext context)
            {

                SerializationHelper.serializeObject(info, this);
            }

        #endregion




    }

    #endregion

}
