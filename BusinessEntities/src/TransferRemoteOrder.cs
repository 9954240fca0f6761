using System;
using System.Runtime.Serialization;




namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	#region TransferRemoteOrder Class

	/// <summary>
	/// This class is to be used to transfer log order of or batch off a scale
    /// through the network.
	/// </summary>
	[Serializable]
	public class TransferRemoteOrder : PCParam, ISerializable
	{

        /// <summary>
        /// The log order and its batch are both null by default. Either can be sent as null.
        /// </summary>
        private LogOrder logOrder = null;
        private Batch orderBatch = null;
        /// <summary>
        /// A transfer id of -1 means no transfer id was set, which matches RemoteOrder's
        /// convention.
        /// </summary>
        private long transferId = -1;


        public TransferRemoteOrder() : base()
        {
            Type = REMOTE_PARAM.TRANSFER_REMOTE_ORDER;
        }

        /// <summary>
        /// All three are stored by reference.
        /// </summary>
        public TransferRemoteOrder(LogOrder logOrder, Batch orderBatch, long transferId)
            : base()
        {
            Type = REMOTE_PARAM.TRANSFER_REMOTE_ORDER;

            this.LogOrder = logOrder;
            this.OrderBatch = orderBatch;
            this.TransferId = transferId;
        }


        public LogOrder LogOrder
        {
            get
            {
                return this.logOrder;
            }

            set
            {
                this.logOrder = value;
            }
        }

        public Batch OrderBatch
        {
            get
            {
                return this.orderBatch;
            }

            set
            {
                this.orderBatch = value;
            }
        }




        public long TransferId
        {
            get
            {
                return transferId;
            }

            set
            {
                transferId = value;
            }
        }



        #region Serialization Implementation
        /// <summary>
        /// Default Constructor for deserialization
        /// We must use this to enable marshalling by reference to remote objects.
        /// This constructor is called when an object is deserialized at client side.
        /// </summary>
        public TransferRemoteOrder(SerializationInfo info, StreamingContext context)
            {
                // The log order and batch are restored by the shared helper, so their types must
                // be serialisable.
                SerializationHelper.deserializeObject(info, this);
            }

            /// <summary>
            /// This method is called to serialize the given object
            /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
                // The order, batch and transfer id are serialised together through the shared
                // helper.
                SerializationHelper.serializeObject(info, this);
        }
       #endregion
    }

    #endregion
}
