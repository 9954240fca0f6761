using System;
using System.Runtime.Serialization;



namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	#region RemoteTransferId

	/// <summary>
	/// This class is used to remotely return a transfer id
	/// </summary>
	[Serializable]
	public class RemoteTransferId : PCComObj, ISerializable
	{

        /// <summary>
        /// The transfer id is carried as a long to match the transfer ids in the order messages.
        /// </summary>
        private long transferId = 0;

 

        /// <summary>
        /// constructor
        /// </summary>
        public RemoteTransferId( long transferId) : base()
        {
            // The tag marks this reply as a transfer id.
            Type = REMOTE_RETURN_TYPE.REMOTE_TRANSFER_ID;
            this.TransferId = transferId;

        }



        #region Serialization Implementation


        /// <summary>
        /// Default Constructor for deserialization
        /// We must use this to enable marshalling by reference to remote objects.
        /// This constructor is called when an object is deserialized at client side.
        /// </summary>
        public RemoteTransferId(SerializationInfo info, StreamingContext context)
        {
            // The id is restored by the shared helper.
            SerializationHelper.deserializeObject(info, this);
        }


        /// <summary>
        /// This method is called to serialize the given object
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {

            // The id and tag are serialised through the shared helper.
            SerializationHelper.serializeObject(info, this);
        }

        #endregion


        // Get/Set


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

    }


	#endregion

}
