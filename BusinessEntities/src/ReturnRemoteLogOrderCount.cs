using System;
using System.Runtime.Serialization;




namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	#region ReturnRemoteLogOrderCount

	/// <summary>
	/// This class is used to remotely return log order count
	/// of a remote PC.
	/// </summary>
	[Serializable]
	public class ReturnRemoteLogOrderCount : PCComObj, ISerializable
	{

		/// <summary>
		/// The count starts at 0 and the constructor overwrites it. This class has no parameterless
		/// constructor.
		/// </summary>
		private int logOrderCount = 0;

 
		/// <summary>
		/// constructor
		/// </summary>
		public ReturnRemoteLogOrderCount(int logOrderCount)
            : base()
		{
			// The type tag marks this object as a log-order-count reply for the receiving side.
			Type = REMOTE_RETURN_TYPE.REMOTE_LOGORDER_COUNT;
			LogOrderCount = logOrderCount;


		}


        #region Serialization Implementation

            /// <summary>
            /// Default Constructor for deserialization
            /// We must use this to enable marshalling by reference to remote objects.
            ///This constructor is called when an object is deserialized at client side.
            /// </summary>
            public ReturnRemoteLogOrderCount(SerializationInfo info, StreamingContext context)
            {
                // The count is restored by the shared helper during deserialisation.
                SerializationHelper.deserializeObject(info, this);
            }

            /// <summary>
            /// This method is called to serialize the given object
            /// </summary>
            public void GetObjectData(SerializationInfo info, StreamingContext context)
            {

                // The shared helper writes the count along with the base class state.
                SerializationHelper.serializeObject(info, this);
            }

        #endregion


        // Get/Set
		public int LogOrderCount
		{
			get { return logOrderCount; }
			set { logOrderCount = value; }
		}



	}
    #endregion

}
