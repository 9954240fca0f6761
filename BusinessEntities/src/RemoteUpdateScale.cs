using System;
using System.Runtime.Serialization;






namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	#region RemoteUpdateScale

	/// <summary>
	/// This class is used to 
	/// </summary>
	[Serializable]
	public class RemoteUpdateScale : PCParam ,ISerializable
	{

        /// <summary>
        /// Both ids default to 0 for the parameterless form and are set by the two-argument
        /// constructor.
        /// </summary>
        private int scaleId = 0;
        private int orderId = 0;


 
		/// <summary>
		/// Default constructor
		/// </summary>
		public RemoteUpdateScale():base()
		{
            // With the parameterless form, the scale and order ids must be set through the
            // properties before sending.
            Type = REMOTE_PARAM.REMOTE_UPDATE_SCALE;
        }

 		/// <summary>
		/// Constructor with all remote UpdateScale parameters 
		/// </summary>
		public RemoteUpdateScale(int scaleId, int orderId) : base()
		{
            // The tag routes this to the scale update handler.
            Type = REMOTE_PARAM.REMOTE_UPDATE_SCALE;
 
			this.ScaleId = scaleId;
            this.OrderId = orderId;

        }

		public int ScaleId
		{
			get { return this.scaleId; }
			set { this.scaleId = value; }
		}
	 

        public int OrderId
        {
            get { return this.orderId; }
            set { this.orderId = value; }
        }



        #region Serialization Implementation

            /// <summary>
            /// Default Constructor for deserialization
            /// We must use this to enable marshalling by reference to remote objects.
            /// This constructor is called when an object is deserialized at client side.
            /// </summary>
            public RemoteUpdateScale(SerializationInfo info, StreamingContext context)
            {
                // Both ids are restored by the shared helper.
                SerializationHelper.deserializeObject(info, this);
            }

            /// <summary>
            /// This method is called to serialize the given object
            /// </summary>
            public void GetObjectData(SerializationInfo info, StreamingContext context)
            {


                // The ids are serialised with the tag through the shared helper.
                SerializationHelper.serializeObject(info, this);
            }

        #endregion



    }

	#endregion
}
