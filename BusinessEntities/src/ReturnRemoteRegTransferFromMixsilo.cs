using System;
using System.Runtime.Serialization;




namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	#region ReturnRemoteRegTransferFromMixsilo Class

	/// <summary>
	/// This class is used to.
	/// </summary>
	[Serializable]
	public class ReturnRemoteRegTransferFromMixsilo : PCComObj, ISerializable
	{
		/// <summary>
		/// The reply defaults to an unsuccessful registration with an empty batch composition, not
		/// a null one.
		/// </summary>
		private bool regTransferSucceeded = false;

        /// <summary>
        /// Starting with a new instance lets readers of the default reply use the composition
        /// without a null check. Passing null to the constructor can still make it null.
        /// </summary>
        private BatchConsistOf transferedBatchconsistOf = new BatchConsistOf();


 
		/// <summary>
		/// Constructor
		/// </summary>
        public ReturnRemoteRegTransferFromMixsilo()
            : base()
		{
			// The tag spelling is used exactly as the enum member defines it.
			Type = REMOTE_RETURN_TYPE.REMOTE_REG_TRANSFER_FROM_MIXISLO;
		}

        /// <summary>
        /// Constructor
        /// </summary>
        public ReturnRemoteRegTransferFromMixsilo(bool regTransferSucceeded, BatchConsistOf transferedBatchconsistOf)
            : base()
        {
            Type = REMOTE_RETURN_TYPE.REMOTE_REG_TRANSFER_FROM_MIXISLO;

            this.RegTransferSucceeded = regTransferSucceeded;
            // The composition is stored by reference, not copied.
            this.TransferedBatchconsistOf = transferedBatchconsistOf;
        }



        #region Serialization Implementation

            /// <summary>
            /// Default Constructor for deserialization
            /// We must use this to enable marshalling by reference to remote objects.
            ///This constructor is called when an object is deserialized at client side.
            /// </summary>
            public ReturnRemoteRegTransferFromMixsilo(SerializationInfo info, StreamingContext context)
            {
                // The composition is restored by the shared helper, so its type must be
                // serialisable too.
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



        public bool RegTransferSucceeded
        {
            get
            {
                return this.regTransferSucceeded;
            }

            set
            {
                this.regTransferSucceeded = value;
            }
        }

        public BatchConsistOf TransferedBatchconsistOf
        {
            get
            {
                return this.transferedBatchconsistOf;
            }

            set
            {
                this.transferedBatchconsistOf = value;
            }
        }


    }

    #endregion

}
