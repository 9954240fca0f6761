using System;
using System.Runtime.Serialization;




namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	#region SendSms Class

	/// <summary>
	/// This class is used to send sms to the remote server.
	/// </summary>
	[Serializable]
	public class SendSms : PCParam, ISerializable
	{
        /// <summary>
        /// Both the text and the parameter array are null with the default constructor.
        /// </summary>
        private SmsText thesmSmsText;
        /// <summary>
        /// The array is stored by reference. Changing its elements before sending changes what is
        /// sent.
        /// </summary>
        private String[] listOfParams;



        public SmsText TheSmsText
        {
            get
            {
                return thesmSmsText;
            }

            set
            {
                thesmSmsText = value;
            }
        }

        public String[] ListOfParams
        {
            get
            {
                return listOfParams;
            }

            set
            {
                listOfParams = value;
            }
        }




        public SendSms(SmsText thesmSmsText, String[] listOfParams)
        {
            // Unlike the other constructors, this one has no explicit base() call. C# still runs
            // the base parameterless constructor.
            this.thesmSmsText = thesmSmsText;

            this.listOfParams = listOfParams;
            Type = REMOTE_PARAM.SEND_SMS;
        }
 
		/// <summary>
		/// Default constructor
		/// </summary>
		public SendSms():base()
		{
			// The tag routes this to the SMS handler.
			Type = REMOTE_PARAM.SEND_SMS;
        }




        #region Serialization Implementation

            /// <summary>
            /// Default Constructor for deserialization
            /// We must use this to enable marshalling by reference to remote objects.
            ///This constructor is called when an object is deserialized at client side.
            /// </summary>
            public SendSms(SerializationInfo info, StreamingContext context)
            {
                // The text and parameter array are restored by the shared helper.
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
