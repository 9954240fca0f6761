using System;
using System.Runtime.Serialization;




namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	#region SetRemoteAgitator

	/// <summary>
	/// This class is used to remotely I.
	/// </summary>
	[Serializable]
	public class SetRemoteAgitator : PCParam, ISerializable
	{

        /// <summary>
        /// Both an analog speed and a digital speed are carried. The default is a stopped agitator
        /// with analog speed 0.
        /// </summary>
        private int analogAgitatorSpeed = 0;
        private AgitatorSpeed digitalAgitatorSpeed = AgitatorSpeed.STOP;
        /// <summary>
        /// This is the scale whose agitator the setting applies to.
        /// </summary>
        private int scaleId = 0;



        /// <summary>
		/// Constructor II
		/// </summary>
        public SetRemoteAgitator(AgitatorSpeed digitalAgitatorSpeed,int analogAgitatorSpeed, int scaleId)
            : base()
        {
            // The tag routes this to the agitator handler.
            Type = REMOTE_PARAM.SET_REMOTE_AGITATOR;


            // The argument order is digital first, then analog, then scale, which differs from the
            // field order. Callers have to match the parameters.
            this.AnalogAgitatorSpeed = analogAgitatorSpeed;
            this.DigitalAgitatorSpeed = digitalAgitatorSpeed;
            this.ScaleId = scaleId;


        }

        /// <summary>
        /// Default Constructor
        /// </summary>
        public SetRemoteAgitator()
            : base()
        {
            // Until the properties are set, this form describes a stopped agitator on scale 0.
            Type = REMOTE_PARAM.SET_REMOTE_AGITATOR;


        }


        #region Serialization Implementation

            /// <summary>
            /// Default Constructor for deserialization
            /// We must use this to enable marshalling by reference to remote objects.
            /// This constructor is called when an object is deserialized at client side.
            /// </summary>
            public SetRemoteAgitator(SerializationInfo info, StreamingContext context)
            {
                // All three settings are restored by the shared helper.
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

        
               

        public int AnalogAgitatorSpeed
        {
            get
            {
                return analogAgitatorSpeed;
            }

            set
            {
                analogAgitatorSpeed = value;
            }
        }

        public int ScaleId
        {
            get
            {
                return scaleId;
            }

            set
            {
                scaleId = value;
            }
        }

        public AgitatorSpeed DigitalAgitatorSpeed
        {
            get
            {
                return digitalAgitatorSpeed;
            }

            set
            {
                digitalAgitatorSpeed = value;
            }
        }

    
    }

	#endregion

}
