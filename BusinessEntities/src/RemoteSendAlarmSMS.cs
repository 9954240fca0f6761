using System;
using System.Runtime.Serialization;




namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	#region RemoteSendAlarmSMS Class

	/// <summary>
	/// This class is used to.
	/// </summary>
	[Serializable]
	public class RemoteSendAlarmSMS : PCParam, ISerializable
	{


        /// <summary>
        /// This records the PC that raised the alarm, so the receiver knows the SMS request's
        /// origin.
        /// </summary>
        private int calledByPcid = 0;
        private long alarmId =0;
        /// <summary>
        /// The alarm payload is typed as object, so whatever is assigned must itself be
        /// serialisable or serialisation will fail.
        /// </summary>
        private object alarmObj =null;
 
 
	
 
		/// <summary>
		/// Constructor
		/// </summary>
        public RemoteSendAlarmSMS(int calledByPcid, long alarmId, object alarmObj): base()
		{
		    // The tag routes this request to the alarm SMS handler.
		    Type = REMOTE_PARAM.REMOTE_SEND_ALARM_SMS;


            this.CalledByPcid = calledByPcid;
            this.AlarmId =alarmId;
            this.AlarmObj =alarmObj;
		}




        #region Serialization Implementation

            /// <summary>
            /// Default Constructor for deserialization
            /// We must use this to enable marshalling by reference to remote objects.
            /// This constructor is called when an object is deserialized at client side.
            /// </summary>
            public RemoteSendAlarmSMS(SerializationInfo info, StreamingContext context)
            {
                // The payload object's runtime type must be loadable on the receiving side.
                SerializationHelper.deserializeObject(info, this);
            }

            /// <summary>
            /// This method is called to serialize the given object
            /// </summary>
            public void GetObjectData(SerializationInfo info, StreamingContext context)
            {

                // The object payload is serialised through the shared helper along with the ids.
                SerializationHelper.serializeObject(info, this);
            }

        #endregion


        public int CalledByPcid
        {
            get
            {
                return this.calledByPcid;
            }

            set
            {
                this.calledByPcid = value;
            }
        }

        public long AlarmId
        {
            get
            {
                return this.alarmId;
            }

            set
            {
                this.alarmId = value;
            }
        }

        public Object AlarmObj
        {
            get
            {
                return this.alarmObj;
            }

            set
            {
                this.alarmObj = value;
            }
        }

	}

	#endregion

}
