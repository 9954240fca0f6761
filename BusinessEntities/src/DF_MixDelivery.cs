using System;
using System.Runtime.Serialization;
using System.Reflection;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	/// <summary>
	///     Represents a mix delivery program line.
	/// </summary>
	[Serializable()]
	public class DF_MixDelivery : ProgramLine, ISerializable
	{
		/// <summary>
		/// Property for Receiver Unit
		/// </summary>
		public DF_DELIVERY_FOR ReceiverUnit
		{
			get
			{
				// Checked again on read, so a value that was stored without going through the
				// setter is reported where it is used instead of being passed on.
				if (!Enum.IsDefined(typeof(DF_DELIVERY_FOR), this.receiverUnit))
					throw new DataValidatingException("\nReceiverUnit property not a valid enum.", "DF_MixDelivery_ReceiverUnit");
				
				return this.receiverUnit;
			}
			set
			{
				// Casting an int to an enum accepts any number. This check is what rejects a code
				// with no named member, including one cast by the int constructor.
				if (!Enum.IsDefined(typeof(DF_DELIVERY_FOR), value))
					throw new DataValidatingException("\nReceiverUnit set value not a valid enum. Value was " + value + ".", "DF_MixDelivery_ReceiverUnit");
				this.receiverUnit = value;
			}
		}

		/// <summary>
		/// Property for DeliveryPlantId
		/// </summary>
		public int DeliveryPlantId
		{
			get
			{
				if (this.deliveryPlantId < 0 || this.deliveryPlantId > 2)
					throw new DataValidatingException("\nDeliveryPlantId property not between 0 and 2.", "DF_MixDelivery_DeliveryPlantId");
				
				return this.deliveryPlantId;
			}
			set
			{
				// Bounds are inclusive: 0, 1 and 2 are accepted, while -1 or 3 throws.
				if (0 > value || value > 2)
					throw new DataValidatingException("\nDeliveryPlantId set value not between 0 and 2. Value was " + value + ".", "DF_MixDelivery_DeliveryPlantId");
				this.deliveryPlantId = value;
			}
		}


		/// <summary>
		/// Property for End Condition
		/// </summary>
		public DF_STOP_CONDITION EndCondition
		{
			get
			{
				if (!Enum.IsDefined(typeof(DF_STOP_CONDITION), this.endCondition))
					throw new DataValidatingException("\nEndCondition property not a valid enum.", "DF_MixDelivery_EndCondition");

				return this.endCondition;
			}
			set
			{
				if (!Enum.IsDefined(typeof(DF_STOP_CONDITION), value))
					throw new DataValidatingException("\nEndCondition set value not a valid enum. Value was " + value + ".", "DF_MixDelivery_EndCondition");
				this.endCondition = value;
			}
		}

		/// <summary>
		/// Property for Delivery From Type
		/// </summary>
		public DF_DELIVER_FROM DeliveryFromType
		{
			get
			{
				if (!Enum.IsDefined(typeof(DF_DELIVER_FROM), this.deliveryFromType))
					throw new DataValidatingException("\nDeliveryFromType property not a valid enum.", "DF_MixDelivery_DeliveryFromType");

				return this.deliveryFromType;
			}
			set
			{
				if (!Enum.IsDefined(typeof(DF_DELIVER_FROM), value))
					throw new DataValidatingException("\nDeliveryFromType set value not a valid enum. Value was " + value + ".", "DF_MixDelivery_DeliveryFromType");
				this.deliveryFromType = value;
			}
		}

		/// <summary>
		/// Property for DeliveryFromUnitId
		/// </summary>
		public int DeliveryFromUnitId
		{
			get
			{
				if (this.deliveryFromUnitId < 0 || this.deliveryFromUnitId > 999)
					throw new DataValidatingException("\nDeliveryFromUnitId property not between 0 and 999.", "DF_MixDelivery_DeliveryFromUnitId");

				return this.deliveryFromUnitId;
			}
			set
			{
				// Both unit ids and MaxDeliveryTime share the inclusive range 0 to 999, so 999 is
				// accepted and 1000 throws.
				if (0 > value || value > 999)
					throw new DataValidatingException("\nDeliveryFromUnitId set value not between 0 and 999. Value was " + value + ".", "DF_MixDelivery_DeliveryFromUnitId");
				this.deliveryFromUnitId = value;
			}
		}

		/// <summary>
		/// Property for DeliveryToUnitId
		/// </summary>
		public int DeliveryToUnitId
		{
			get
			{
				if (this.deliveryToUnitId < 0 || this.deliveryToUnitId > 999)
					throw new DataValidatingException("\nDeliveryToUnitId property not between 0 and 999.", "DF_MixDelivery_DeliveryToUnitId");

				return this.deliveryToUnitId;
			}
			set
			{
				if (0 > value || value > 999)
					throw new DataValidatingException("\nDeliveryToUnitId set value not between 0 and 999. Value was " + value + ".", "DF_MixDelivery_DeliveryToUnitId");
				this.deliveryToUnitId = value;
			}
		}

		/// <summary>
		/// Property for MaxDeliveryTime
		/// </summary>
		public int MaxDeliveryTime
		{
			get
			{
				if (this.maxDeliveryTime < 0 || this.maxDeliveryTime > 999)
					throw new DataValidatingException("\nMaxDeliveryTime property not between 0 and 999.", "DF_MixDelivery_MaxDeliveryTime");

				return this.maxDeliveryTime;
			}
			set
			{
				if (0 > value || value > 999)
					throw new DataValidatingException("\nMaxDeliveryTime set value not between 0 and 999. Value was " + value + ".", "DF_MixDelivery_MaxDeliveryTime");
				this.maxDeliveryTime = value;
			}
		}

		/// <summary>
		/// Every default is a defined member or inside its range, so a line built by the
		/// parameterless constructor reads back without throwing.
		/// </summary>
		private DF_DELIVERY_FOR receiverUnit = DF_DELIVERY_FOR.PEN;
		private int deliveryPlantId = 0;
		private DF_STOP_CONDITION endCondition = DF_STOP_CONDITION.EMPTY_SENSOR;
		private DF_DELIVER_FROM deliveryFromType = DF_DELIVER_FROM.SCALE;
		private int deliveryFromUnitId = 0;
		private int deliveryToUnitId = 0;
		private int maxDeliveryTime = 0;

		public DF_MixDelivery() : base()
		{
		}

		/// <summary>
		/// Create a new program mix delivery all specified values.
		/// </summary>
		/// <param name="dbId"> Id of program line. </param>
		/// <param name="dbType"> Type of the program line. </param>
		/// <param name="dbStepNumber"> Step number in program. </param>
		/// <param name="dbScaleId"> Scale id next to mix.</param>
		/// <param name="dbDigitalAgitatorSpeed"> Digital agitator speed, stop or half. </param>
		/// <param name="dbAnalogAgitatorSpeed"> Analog agitator speed, 0 - 500. </param>
		/// <param name="dbFK_ProgramProcess_Number"> Refrense to the program. </param>
		/// <param name="dbIsActive"> Is the step active. </param>
		public DF_MixDelivery(int dbId, int dbType, int dbStepNumber, int dbScaleId, int dbDigitalAgitatorSpeed,
						int dbAnalogAgitatorSpeed, int dbFK_ProgramProcess_Number, int dbIsActive, int dbDeliveryPlantId, 
						int dbReceiverUnit, int dbDeliveryFromType, int dbEndCondition, int dbDeliveryFromUnitId, 
						int dbDeliveryToUnitId, int dbMaxDeliveryTime)
		{
			// Each assignment runs its property setter, so the first invalid argument throws
			// DataValidatingException and construction fails.
			this.Id = dbId;
			this.Type = (ProgramLineType)dbType;
			this.StepNumber = dbStepNumber;
			this.ScaleId = dbScaleId;
			this.DigitalAgitatorSpeed = (AgitatorSpeed)dbDigitalAgitatorSpeed;
			this.AnalogAgitatorSpeed = dbAnalogAgitatorSpeed;
			this.FK_ProgramProcess_Number = dbFK_ProgramProcess_Number;
			this.IsActive = dbIsActive;
			this.DeliveryPlantId = dbDeliveryPlantId;
			// This cast does not validate. An undefined database code reaches the ReceiverUnit
			// setter and is rejected there.
			this.ReceiverUnit = (DF_DELIVERY_FOR)dbReceiverUnit;
			this.DeliveryFromType = (DF_DELIVER_FROM)dbDeliveryFromType;
			this.EndCondition = (DF_STOP_CONDITION)dbEndCondition;
			this.DeliveryFromUnitId = dbDeliveryFromUnitId;
			this.DeliveryToUnitId = dbDeliveryToUnitId;
			this.MaxDeliveryTime = dbMaxDeliveryTime;
		}

		/// <summary>
		/// Create a new program mix delivery all specified values.
		/// </summary>
		/// <param name="dbId"> Id of program line. </param>
		/// <param name="dbType"> Type of the program line. </param>
		/// <param name="dbStepNumber"> Step number in program. </param>
		/// <param name="dbScaleId"> Scale id next to mix.</param>
		/// <param name="dbDigitalAgitatorSpeed"> Digital agitator speed, stop or half. </param>
		/// <param name="dbAnalogAgitatorSpeed"> Analog agitator speed, 0 - 500. </param>
		/// <param name="dbFK_ProgramProcess_Number"> Refrense to the program. </param>
		/// <param name="dbIsActive"> Is the step active. </param>
		public DF_MixDelivery(int dbId, ProgramLineType dbType, int dbStepNumber, int dbScaleId, AgitatorSpeed dbDigitalAgitatorSpeed,
						int dbAnalogAgitatorSpeed, int dbFK_ProgramProcess_Number, int dbIsActive, int dbDeliveryPlantId, 
						DF_DELIVERY_FOR dbReceiverUnit, DF_DELIVER_FROM dbDeliveryFromType, DF_STOP_CONDITION dbEndCondition, int dbDeliveryFromUnitId, 
						int dbDeliveryToUnitId, int dbMaxDeliveryTime)
		{
			// Same checks as the int constructor. Enum arguments can still hold undefined numbers,
			// so the setters test them again.
			this.Id = dbId;
			this.Type = dbType;
			this.StepNumber = dbStepNumber;
			this.ScaleId = dbScaleId;
			this.DigitalAgitatorSpeed = dbDigitalAgitatorSpeed;
			this.AnalogAgitatorSpeed = dbAnalogAgitatorSpeed;
			this.FK_ProgramProcess_Number = dbFK_ProgramProcess_Number;
			this.IsActive = dbIsActive;
			this.DeliveryPlantId = dbDeliveryPlantId;
			this.ReceiverUnit = dbReceiverUnit;
			this.DeliveryFromType = dbDeliveryFromType;
			this.EndCondition = dbEndCondition;
			this.DeliveryFromUnitId = dbDeliveryFromUnitId;
			this.DeliveryToUnitId = dbDeliveryToUnitId;
			this.MaxDeliveryTime = dbMaxDeliveryTime;
		}

		/// <summary>
		/// Reads every value through its getter and writes it back through the enum-typed
		/// constructor, so both checks run again. An out-of-range field makes the copy throw
		/// instead of being carried into it.
		/// </summary>
		public override ProgramLine clone()
		{
			DF_MixDelivery clone = new DF_MixDelivery(this.Id, this.Type, this.StepNumber, this.ScaleId, this.DigitalAgitatorSpeed,
				this.AnalogAgitatorSpeed, this.FK_ProgramProcess_Number, this.IsActive, this.DeliveryPlantId, 
				this.ReceiverUnit, this.DeliveryFromType, this.EndCondition, this.DeliveryFromUnitId, 
				this.DeliveryToUnitId, this.MaxDeliveryTime);
			clone.Activity = this.Activity;
			clone.TypeStr = this.TypeStr;
			return clone;
		}

		/// <summary>
		/// Field initializers run before this body, so any member the helper does not set keeps its
		/// default.
		/// </summary>
		public DF_MixDelivery(SerializationInfo info, StreamingContext context)
		{
			SerializationHelper.deserializeObject(info, this);
		}

		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			SerializationHelper.serializeObject(info, this);
		}
	}
}
