using System;
using System.Runtime.Serialization;



namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	#region SendHardAlarm Class

	/// <summary>
	/// This class is used to send hard alarms to the remote server.
	/// </summary>
	[Serializable]
    public class SendHardAlarm : PCParam, ISerializable
	{

        /// <summary>
        /// This field has no initialiser, so it holds the enum's zero value with the default
        /// constructor.
        /// </summary>
        private HARD_ALARM_DESCRIPTION hardAlarmDescription;

        public HARD_ALARM_DESCRIPTION HardAlarmDescription
        {
            get { return hardAlarmDescription; }
            set { hardAlarmDescription = value; }
        }




       




		/// <summary>
		/// Default constructor
		/// </summary>
		public SendHardAlarm():base()
		{

            // The description must be set through the property for this message to carry one.
            Type = REMOTE_PARAM.SEND_HARD_ALARM;

        }
	



        /// <summary>
        /// constructor I
        /// </summary>
        public SendHardAlarm(HARD_ALARM_DESCRIPTION hardAlarmDesc)
            : base()
        {

            this.Type = REMOTE_PARAM.SEND_HARD_ALARM;
            // This assigns the field directly and skips the property, which has the same effect.
            this.hardAlarmDescription = hardAlarmDesc;

        }



        #region Serialization Implementation

            /// <summary>
            /// Default Constructor for deserialization
            /// We must use this to enable marshalling by reference to remote objects.
            /// This constructor is called when an object is deserialized at client side.
            /// </summary>
            public SendHardAlarm(SerializationInfo info, StreamingContext context)
            {
                // The description is restored by the shared helper.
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
