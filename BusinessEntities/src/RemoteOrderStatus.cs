using System;
using System.Runtime.Serialization;




namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	#region RemoteOrderStatus

	/// <summary>
	/// This class is used to remotely return whether a call to create
	/// a new order from a remote PC has succeeded or not.
	/// </summary>
	[Serializable]
	public class RemoteOrderStatus : PCComObj, ISerializable
	{

		/// <summary>
		/// A new status reports failure and no existing order until a constructor says otherwise.
		/// </summary>
		private bool orderCreateSucceeded = false;
        /// <summary>
        /// A queue position of -1 means no position was reported.
        /// </summary>
        private int positionInOrderQueue = -1;
        private bool doesOrderExist = false ;
        /// <summary>
        /// An order id of -1 means no order id was reported. Only the four-argument constructor
        /// sets it.
        /// </summary>
        private int orderId = -1;

        /// <summary>
        /// A water amount of -1 kg means no value was set. No constructor assigns it, so only the
        /// setter can.
        /// </summary>
        private double waterAmountInKg = -1;

        


        /// <summary>
		/// constructor
		/// </summary>
		public RemoteOrderStatus(bool orderCreateSucceeded, int positionInOrderQueue)
		{
            this.Type = REMOTE_RETURN_TYPE.ORDER_STATUS;
            this.OrderCreateSucceeded = orderCreateSucceeded;
            this.PositionInOrderQueue = positionInOrderQueue;


            
		}

        //defautlt contructor
        public RemoteOrderStatus()
            : base()
        {
            // This is the parameterless form. It keeps every field at its "unset" default.
            this.Type = REMOTE_RETURN_TYPE.ORDER_STATUS;
        }


        /// <summary>
        /// This overload reports whether the order exists but leaves the queue position and order
        /// id at -1.
        /// </summary>
        public RemoteOrderStatus(bool orderCreateSucceeded, bool doesOrderExist)
        {
            this.Type = REMOTE_RETURN_TYPE.ORDER_STATUS;
            this.OrderCreateSucceeded = orderCreateSucceeded;
            this.DoesOrderExist = doesOrderExist;

        }


        /// <summary>
        /// constructor
        /// </summary>
        public RemoteOrderStatus(bool orderCreateSucceeded, bool doesOrderExist, int orderId,  int positionInOrderQueue)
        {
            this.Type = REMOTE_RETURN_TYPE.ORDER_STATUS;
            this.OrderCreateSucceeded = orderCreateSucceeded;
            this.DoesOrderExist = doesOrderExist;
            this.OrderId = orderId;
            this.PositionInOrderQueue = positionInOrderQueue;



        }



        #region Serialization Implementation

            /// <summary>
            /// Default Constructor for deserialization
            /// We must use this to enable marshalling by reference to remote objects.
            /// This constructor is called when an object is deserialized at client side.
            /// </summary>
            public RemoteOrderStatus(SerializationInfo info, StreamingContext context)
            {
                // The tag and field values are restored by the helper rather than by the
                // constructors above.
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
		public bool OrderCreateSucceeded
		{
			get { return orderCreateSucceeded; }
			set { orderCreateSucceeded = value; }
		}

        public bool DoesOrderExist
        {
            get { return this.doesOrderExist; }
            set { this.doesOrderExist = value; }
        }


        public int PositionInOrderQueue
		{
			get { return positionInOrderQueue; }
			set { positionInOrderQueue = value; }
		}

        public int OrderId
        {
            get { return this.orderId; }
            set { this.orderId = value; }
        }

        public double WaterAmountInKg
        {
            get
            {
                return this.waterAmountInKg ;
            }

            set
            {
                this.waterAmountInKg = value;
            }
        }





        /// <summary>
        /// The text lists only the succeeded flag, the queue position and the exists flag. The
        /// order id and water amount are left out.
        /// </summary>
        public override String ToString()
        {

            return "orderCreateSucceeded: " + orderCreateSucceeded +
                    "\npositionInOrderQueue: " + positionInOrderQueue +
                    "\ndoesOrderExist: " + doesOrderExist;
        }


	}

	#endregion

}
