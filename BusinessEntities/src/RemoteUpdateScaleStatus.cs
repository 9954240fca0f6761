using System;
using System.Runtime.Serialization;




namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	#region RemoteUpdateScaleStatus

	/// <summary>
	/// This class is used to remotely return whether a call to update
	/// a remote scale has succeeded or not.
	/// </summary>
	[Serializable]
	public class RemoteUpdateScaleStatus : PCComObj, ISerializable
	{

		/// <summary>
		/// A new status reports failure until told otherwise.
		/// </summary>
		private bool updateScaleSucceeded = false;
  

        /// <summary>
		/// constructor
		/// </summary>
        public RemoteUpdateScaleStatus(bool updateScaleSucceeded)
            : base()
		{
            // This constructor tags the reply with UPDATE_SCALE_STATUS, as the parameterless one
            // does. Receivers switching on the tag will treat the two
            // alike.
            this.Type = REMOTE_RETURN_TYPE.UPDATE_SCALE_STATUS;
            this.UpdateScaleSucceeded = updateScaleSucceeded;

            
		}

        //defautlt contructor
        public RemoteUpdateScaleStatus()
            : base()
        {
            // The parameterless form keeps the failure default.
            this.Type = REMOTE_RETURN_TYPE.UPDATE_SCALE_STATUS;
        }



        #region Serialization Implementation

            /// <summary>
            /// Default Constructor for deserialization
            /// We must use this to enable marshalling by reference to remote objects.
            /// This constructor is called when an object is deserialized at client side.
            /// </summary>
            public RemoteUpdateScaleStatus(SerializationInfo info, StreamingContext context)
            {
                // The flag and tag are restored by the shared helper.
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
		public bool UpdateScaleSucceeded
		{
			get { return updateScaleSucceeded; }
			set { updateScaleSucceeded = value; }
		}



	}

	#endregion

}
