using System;
using System.Runtime.Serialization;




namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	#region RemoteReference Class

	/// <summary>
	/// This class is used to transfer reference objects across machines.
	/// </summary>
	[Serializable]
	public class RemoteReference : PCComObj, ISerializable
	{

		
		/// <summary>
		/// A reference id of 0 is the default, used when no id was given.
		/// </summary>
		private int refId = 0;
        /// <summary>
        /// Both flags start false, and no constructor assigns them. Only the setters change them.
        /// </summary>
        private bool isSet = false;
        private bool isCleared = false;

	
 
		/// <summary>
		/// Default constructor
		/// </summary>
		public RemoteReference():base()
		{
			Type = REMOTE_RETURN_TYPE.REMOTE_REFERENCE;
        }

		/// <summary>
		/// Constructor for Reference
		/// </summary>
		public RemoteReference(int refId): base()
		{
            // The tag is assigned before the id, though the two are independent.
            Type = REMOTE_RETURN_TYPE.REMOTE_REFERENCE;
			RefId = refId;
		}



        #region Serialization Implementation


        /// <summary>
        /// Default Constructor for deserialization
        /// We must use this to enable marshalling by reference to remote objects.
        /// This constructor is called when an object is deserialized at client side.
        /// </summary>
        public RemoteReference(SerializationInfo info, StreamingContext context)
        {
            // The flags are restored by the shared helper along with the id.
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


        // Get/Set
		public int RefId
		{
			get { return refId; }
			set { refId = value; }
		}

        public bool IsSet
        {
            get
            {
                return this.isSet;
            }

            set
            {
                this.isSet = value;
            }
        }

        /// <summary>
        /// This flag is set independently of IsSet. Nothing here stops both from being true at
        /// once.
        /// </summary>
        public bool IsCleared
        {
            get
            {
                return this.isCleared;
            }

            set
            {
                this.isCleared = value;
            }
        }

	}

	#endregion

}
