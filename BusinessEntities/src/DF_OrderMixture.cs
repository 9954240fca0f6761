/*
 * Holds the settings of one order-mix step of a program, on top of the common fields it inherits
 * from ProgramLine. Every property here is a plain pass-through with no range or enum check, so
 * any value, including an int cast to an enum that has no such member, is stored and returned
 * unchanged. Two constructors take the same fields, one as raw ints that are cast to enums and one
 * as typed values, and clone goes through the typed one. Serialization in both directions is
 * handed to SerializationHelper.
 */
using System;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	/// <summary>
	///     Represents a order mix program line.
	/// </summary>
	[Serializable()]
	public class DF_OrderMixture : ProgramLine, ISerializable
	{
		/// <summary>
		/// Property for OrderType
		/// </summary>
		public DF_MIXTYPE OrderType
		{
			// No check is made, so a DF_MIXTYPE produced by casting an undefined int is kept as it
			// is.
			get
			{
				return this.orderType;
			}
			set
			{
				this.orderType = value;
			}
		}

		/// <summary>
		/// Property for Receiver
		/// </summary>
		public DF_DELIVERY_FOR Receiver
		{
			get
			{
				return this.receiver;
			}
			set
			{
				this.receiver = value;
			}
		}

		/// <summary>
		/// Property for DeliveryPlantId
		/// </summary>
		public int DeliveryPlantId
		{
			get
			{
				return this.deliveryPlantId;
			}
			set
			{
				this.deliveryPlantId = value;
			}
		}

		/// <summary>
		/// Property for OrderFor
		/// </summary>
		public DF_ORDER_FOR OrderFor
		{
			get
			{
				return this.orderFor;
			}
			set
			{
				this.orderFor = value;
			}
		}

		/// <summary>
		/// Property for OrderCondition
		/// </summary>
		public DF_ORDER_CONDITION OrderCondition
		{
			get
			{
				return this.orderCondition;
			}
			set
			{
				this.orderCondition = value;
			}
		}

		/// <summary>
		/// Property for OrderAtInStatus
		/// </summary>
		public DF_PHYSICAL_IN_VALUE_FOR_ORDER OrderAtInStatus
		{
			get
			{
				return this.orderAtInStatus;
			}
			set
			{
				this.orderAtInStatus = value;
			}
		}

		/// <summary>
		/// Property for PercentOfDailyDelivery
		/// </summary>
		public double PercentOfDailyDelivery
		{
			// Any double is accepted, so a negative value or one above 100 is stored as given.
			get
			{
				return this.percentOfDailyDelivery;
			}
			set
			{
				this.percentOfDailyDelivery = value;
			}
		}

		/// <summary>
		/// Property for MaxDeliveryAmountInPercent
		/// </summary>
		public double MaxDeliveryAmountInPercent
		{
			get
			{
				return this.maxDeliveryAmountInPercent;
			}
			set
			{
				this.maxDeliveryAmountInPercent = value;
			}
		}

		/// <summary>
		/// Property for OrderFrom
		/// </summary>
		public int OrderFrom
		{
			// OrderFrom and OrderTo are not checked against each other, so OrderFrom may be larger
			// than OrderTo.
			get
			{
				return this.orderFrom;
			}
			set
			{
				this.orderFrom = value;
			}
		}

		/// <summary>
		/// Property for OrderTo
		/// </summary>
		public int OrderTo
		{
			get
			{
				return this.orderTo;
			}
			set
			{
				this.orderTo = value;
			}
		}

		/// <summary>
		/// Field initializers run for every constructor, the deserialization one included, so these
		/// values hold for any field that neither a constructor nor the helper sets.
		/// </summary>
		private DF_MIXTYPE orderType = DF_MIXTYPE.FIXED_MIX;
		private DF_DELIVERY_FOR receiver = DF_DELIVERY_FOR.PEN;
		/// <summary>
		/// The plant id starts at 1, while the other numeric fields start at 0.
		/// </summary>
		private int deliveryPlantId = 1;
		private DF_ORDER_FOR orderFor = DF_ORDER_FOR.INTAKE;
		private DF_ORDER_CONDITION orderCondition = DF_ORDER_CONDITION.ALWAYS;
		private DF_PHYSICAL_IN_VALUE_FOR_ORDER orderAtInStatus = DF_PHYSICAL_IN_VALUE_FOR_ORDER.HIGH;
		private double percentOfDailyDelivery = 0;
		private double maxDeliveryAmountInPercent = 0;
		private int orderFrom = 0;
		private int orderTo = 0;

		/// <summary>
		/// Leaves every field of this class at its initializer value.
		/// </summary>
		public DF_OrderMixture() : base()
		{
		}

		public DF_OrderMixture(int id, int type, int stepNumber, int scaleId, int digitalAgitatorSpeed,
						int analogAgitatorSpeed, int fK_ProgramProcess_Number, int isActive, int orderType,
						int receiver, int deliveryPlantId, int orderFor, int orderCondirion, int orderAtInStatus, double percentOfDailyDelivery,
						double maxDeliveryAmountInPercent, int orderFrom, int orderTo)
		{
			// Agitator speed is forced to STOP and 0 here, and the digitalAgitatorSpeed and
			// analogAgitatorSpeed arguments are not used.
			this.DigitalAgitatorSpeed = AgitatorSpeed.STOP;
			this.AnalogAgitatorSpeed = 0;

			this.Id = id;
			// The int arguments are cast straight to their enums with no defined-value check, so a
			// database value of 99 becomes an enum holding 99.
			this.Type = (ProgramLineType)type;
			this.StepNumber = stepNumber;
			this.ScaleId = scaleId;
			this.FK_ProgramProcess_Number = fK_ProgramProcess_Number;
			this.IsActive = isActive;
			this.OrderType = (DF_MIXTYPE)orderType;
			this.Receiver = (DF_DELIVERY_FOR)receiver;
			this.DeliveryPlantId = deliveryPlantId;
			this.OrderFor = (DF_ORDER_FOR)orderFor;
			this.OrderCondition = (DF_ORDER_CONDITION)orderCondirion;
			this.OrderAtInStatus = (DF_PHYSICAL_IN_VALUE_FOR_ORDER)orderAtInStatus;
			this.PercentOfDailyDelivery = percentOfDailyDelivery;
			this.MaxDeliveryAmountInPercent = maxDeliveryAmountInPercent;
			this.OrderFrom = orderFrom;
			this.OrderTo = orderTo;
		}

		public DF_OrderMixture(int id, ProgramLineType type, int stepNumber, int scaleId, AgitatorSpeed digitalAgitatorSpeed,
			int analogAgitatorSpeed, int fK_ProgramProcess_Number, int isActive, DF_MIXTYPE orderType,
			DF_DELIVERY_FOR receiver, int deliveryPlantId, DF_ORDER_FOR orderFor, DF_ORDER_CONDITION orderCondirion, 
			DF_PHYSICAL_IN_VALUE_FOR_ORDER orderAtInStatus, double percentOfDailyDelivery,
			double maxDeliveryAmountInPercent, int orderFrom, int orderTo)
		{
			// As in the int constructor, agitator settings are forced to STOP and 0, so a clone
			// always ends up with these values whatever the source object held.
			this.DigitalAgitatorSpeed = AgitatorSpeed.STOP;
			this.AnalogAgitatorSpeed = 0;

			this.Id = id;
			this.Type = type;
			this.StepNumber = stepNumber;
			this.ScaleId = scaleId;
			this.FK_ProgramProcess_Number = fK_ProgramProcess_Number;
			this.IsActive = isActive;
			this.OrderType = orderType;
			this.Receiver = receiver;
			this.DeliveryPlantId = deliveryPlantId;
			this.OrderFor = orderFor;
			this.OrderCondition = orderCondirion;
			this.OrderAtInStatus = orderAtInStatus;
			this.PercentOfDailyDelivery = percentOfDailyDelivery;
			this.MaxDeliveryAmountInPercent = maxDeliveryAmountInPercent;
			this.OrderFrom = orderFrom;
			this.OrderTo = orderTo;
		}

		/// <summary>
		/// Copies through the typed constructor. Activity and TypeStr are not constructor
		/// parameters, so they are set on the copy afterwards.
		/// </summary>
		public override ProgramLine clone()
		{
			DF_OrderMixture clone = new DF_OrderMixture(this.Id, this.Type, this.StepNumber, this.ScaleId, this.DigitalAgitatorSpeed,
				this.AnalogAgitatorSpeed, this.FK_ProgramProcess_Number, this.IsActive, this.OrderType,
				this.Receiver, this.DeliveryPlantId, this.OrderFor, this.OrderCondition, 
				this.OrderAtInStatus, this.PercentOfDailyDelivery,
				this.MaxDeliveryAmountInPercent, this.OrderFrom, this.OrderTo);
			clone.Activity = this.Activity;
			clone.TypeStr = this.TypeStr;
			return clone;
		}

		/// <summary>
		/// Fills this instance from the serialized data through the shared helper.
		/// </summary>
		public DF_OrderMixture(SerializationInfo info, StreamingContext context)
		{
			SerializationHelper.deserializeObject(info, this);
		}

		/// <summary>
		/// Writes this instance's data through the same helper that the deserialization constructor
		/// reads with.
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			SerializationHelper.serializeObject(info, this);
		}
	}
}
