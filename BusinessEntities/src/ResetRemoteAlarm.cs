using System;
using System.Runtime.Serialization;



namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	#region ResetRemoteAlarm Class

	/// <summary>
	/// This class is used to transfer reset remote alarms across machines.
	/// </summary>
	[Serializable]
	public class ResetRemoteAlarm : PCParam, ISerializable
	{

        /// <summary>
        /// An error id of 0 is left when the parameterless constructor is used.
        /// </summary>
        long errorId = 0;



        public ResetRemoteAlarm(long errorId)
            : base()
        {
            // The id is assigned before the tag here, and the two are independent.
            this.ErrorId = errorId;

            Type = REMOTE_PARAM.RESET_REMOTE_ALARM;
        }


        /// <summary>
		/// Default constructor
		/// </summary>
		public ResetRemoteAlarm():base()
		{

            // The ErrorId must be set afterwards for this message to name an alarm.
            Type = REMOTE_PARAM.RESET_REMOTE_ALARM;

        }



        #region Serialization Implementation


        /// <summary>
        /// Default Constructor for deserialization
        /// We must use this to enable marshalling by reference to remote objects.
        /// This constructor is called when an object is deserialized at client side.
        /// </summary>
        public ResetRemoteAlarm(SerializationInfo info, StreamingContext context)
        {
            // The error id is restored by the shared helper.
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

        public long ErrorId
        {
            get
            {
                return this.errorId;
            }

            set
            {
                this.errorId = value;
            }
        }

	}

	#endregion

}
