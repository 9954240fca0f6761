/*
 * Carries the parameters of an order request between PCs, as a serializable PCParam tagged
 * REMOTE_ORDER. Callers fill it either through the full constructor or through the parameterless
 * one followed by the setters. Every property is a plain field accessor with no checks. Both
 * serialization and the deserialization constructor hand the whole instance to
 * SerializationHelper.
 */
using System;
using System.Runtime.Serialization;



namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	#region RemoteOrder Class

	/// <summary>
	/// This class is to be used to remotely create a new order.
	/// </summary>
	[Serializable]
	public class RemoteOrder : PCParam, ISerializable
	{
        //order is defined by the batch		
		private Batch pcBatch = null;
		/// <summary>
		/// The source and target PC and scale ids and the transfer id start at -1, so -1 means the
		/// caller never set them, unlike the 0 defaults below.
		/// </summary>
		private int fromPcId = -1;
		private int fromScaleId = -1;
		private int toPcId = -1;
		private int toScaleId = -1;
		private long transferId = -1;	 

		/// <summary>
		/// This field has no initializer, so it holds the enum's default value until it is
		/// assigned.
		/// </summary>
		private ORDER_TYPE orderType;

		//These parameters are used to transfer them to the RemoteServer PC.
		//---------------------------------------vvvvv----vvvvv----vvvvv
		private int  siloId = (int) 0;
		/// <summary>
		/// The 0-5 range is not enforced: the Priority setter stores any int.
		/// </summary>
		private int  priority = (int) 0; //0-5
		private int deliveryPlantId = 0;
		private int mixtureId = 0;
		private int mixSiloId1 = 0;
		private int mixSiloId2 = 0;
		/// <summary>
		/// Both percentages are stored exactly as given. Nothing checks that they lie within a
		/// range or add up to any total.
		/// </summary>
		private double percentOfMixSiloId1= 0;
		private double percentOfMixSiloId2 = 0;
		private DF_DELIVERY_FOR orderFor = DF_DELIVERY_FOR.PEN;
		private int receiverId = 0;
		private double amount = 0;
		private LOGORDER_ORDERED_AS orderedAs = LOGORDER_ORDERED_AS.FIXED_MIXTURE;
		//---------------------------------------^^^^^----^^^^^----^^^^^
		// Get/Set


		public Batch PCBatch
		{
			get { return this.pcBatch; }
			set { this.pcBatch = value; }
		}


		public int FromPcId
		{
			get { return this.fromPcId; }
			set { this.fromPcId = value; }
		}

		public int FromScaleId
		{
			get { return this.fromScaleId; }
			set { this.fromScaleId = value; }
		}

		public int ToPcId
		{
			get { return this.toPcId; }
			set { this.toPcId = value; }
		}

		public int ToScaleId
		{
			get { return this.toScaleId; }
			set { this.toScaleId = value; }
		}

		public long TransferId
		{
			get { return transferId; }
			set { transferId = value; }
		}

		public ORDER_TYPE OrderType
		{
			get { return orderType; }
			set { orderType = value; }
		}



        public int SiloId
		{
			get { return siloId; }
			set { siloId = value; }
		}

		public int Priority
		{
			get { return priority; }
			set { priority = value; }
		}

		public double Amount
		{
			get { return amount; }
			set { amount = value; }
		}

		public int ReceiverId
		{
			get { return receiverId; }
			set { receiverId = value; }
		}

		public DF_DELIVERY_FOR OrderFor
		{
			get { return orderFor; }
			set { orderFor = value; }
		}

		public LOGORDER_ORDERED_AS OrderedAs
		{
			get { return orderedAs; }
			set { orderedAs = value; }
		}

		public int MixSiloId1
		{
			get { return mixSiloId1; }
			set { mixSiloId1 = value; }
		}

		public int MixSiloId2
		{
			get { return mixSiloId2; }
			set { mixSiloId2 = value; }
		}

		public double PercentOfMixSiloId1
		{
			get { return percentOfMixSiloId1; }
			set { percentOfMixSiloId1 = value; }
		}

		public double PercentOfMixSiloId2
		{
			get { return percentOfMixSiloId2; }
			set { percentOfMixSiloId2 = value; }
		}

		public int MixtureId
		{
			get { return mixtureId; }
			set { mixtureId = value; }
		}

		public int DeliveryPlantId
		{
			get { return deliveryPlantId; }
			set { deliveryPlantId = value; }
		}


        
 
		/// <summary>
		/// Default constructor
		/// </summary>
		public RemoteOrder():base()
		{
            // Sets the tag that marks this PCParam as an order request. The deserialization
            // constructor does not assign this tag itself.
            Type = REMOTE_PARAM.REMOTE_ORDER;
        }

 		/// <summary>
		/// Constructor with all remote order parameters 
		/// </summary>
		public RemoteOrder(Batch pcBatch, 
			int fromPcId,
			int fromScaleId,
			int toPcId,
			int toScaleId,
			ORDER_TYPE orderType,
			long transferId,

			int siloId,
			int priority,
			int deliveryPlantId,
			int mixtureId,
			int mixSiloId1,
			int mixSiloId2,
			double percentOfMixSiloId1 ,
			double percentOfMixSiloId2 ,
			DF_DELIVERY_FOR orderFor,
			int receiverId,
			double amount ,
			LOGORDER_ORDERED_AS orderedAs

			) : base()
		{
            // Sets the same tag as the parameterless constructor, so both ways of building the
            // object mark it alike.
            Type = REMOTE_PARAM.REMOTE_ORDER;
 
			// Arguments are copied through the properties without checks, so a null batch stays
			// null. In the parameter list orderType comes before transferId, although transferId
			// is assigned first here.
			this.PCBatch = pcBatch;
			this.FromPcId = fromPcId;
			this.FromScaleId = fromScaleId;
			this.ToPcId = toPcId;
			this.ToScaleId = toScaleId;
			this.TransferId = transferId;


			this.OrderType = orderType;

			this.SiloId = siloId;
			this.Priority = priority;
			this.DeliveryPlantId = deliveryPlantId;
			this.MixtureId = mixtureId;
			this.MixSiloId1 = mixSiloId1;
			this.MixSiloId2 = mixSiloId2;
			this.PercentOfMixSiloId1 = percentOfMixSiloId1;
			this.PercentOfMixSiloId2 = percentOfMixSiloId2;
			this.OrderFor = orderFor;
			this.ReceiverId = receiverId;
			this.Amount = amount;
			this.OrderedAs = orderedAs;


        }


    
        #region Serialization Implementation

            /// <summary>
            /// Default Constructor for deserialization
            /// We must use this to enable marshalling by reference to remote objects.
            ///This constructor is called when an object is deserialized at client side.
            /// </summary>
            public RemoteOrder(SerializationInfo info, StreamingContext context)
            {
                // The implicit PCParam() constructor runs first. SerializationHelper then restores
                // this instance from info, and no tag is set in this constructor.
                SerializationHelper.deserializeObject(info, this);
            }

            /// <summary>
            /// This method is called to serialize the given object
            /// </summary>
            public void GetObjectData(SerializationInfo info, StreamingContext context)
            {

                // This is the counterpart of the deserialization constructor: what it writes into
                // info is what that constructor reads back, so a change to one side must be
                // matched on the other.
                SerializationHelper.serializeObject(info, this);
            }

        #endregion



    }

    #endregion

}
