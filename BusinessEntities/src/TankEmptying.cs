/*
 * Describes a tank-emptying program line. On top of the common ProgramLine values it holds two
 * valve numbers, an acceptable quantity and a quantity to empty in kilograms, a pump direction, an
 * emptying method, and a digital and an analog feed pump speed. Number properties are
 * range-checked and enum properties are checked with Enum.IsDefined, in both the setter and the
 * getter. Each failed check throws DataValidatingException with a TankEmptying_ key named after
 * the property. The three constructors take either raw ints or typed enums, and the third leaves
 * out the Id. clone rebuilds the object through the typed constructor, and the serialization pair
 * hands the object to SerializationHelper.
 */
using System;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	[Serializable()]
	public class TankEmptying : ProgramLine, ISerializable
	{
		#region Attributes

		/// <summary>
		/// The defaults set both valves, both quantities and analogFeedPumpSpeed to 0, and the
		/// three enums to BYPASS, AMOUNT and MIDDLE. These are declared members, so they pass the
		/// IsDefined checks when read.
		/// </summary>
		private int emptyThroughFlowValve = 0; 
		private int emptyThroughFeedValve = 0;  
		private double acceptableQuantityInKg = 0;  
		private double quantityToBeEmptiedInKg = 0;  
		private PUMP_DIRECTION pumpDirection = PUMP_DIRECTION.BYPASS;
		private EMPTYING_METHOD emptyingMethod = EMPTYING_METHOD.AMOUNT;		
		private FEED_PUMP_SPEED digitalFeedPumpSpeed = FEED_PUMP_SPEED.MIDDLE;
		private int analogFeedPumpSpeed = 0;

		#endregion Attributes

		#region Constructors

		public TankEmptying() { }

		/// <summary>
		/// Takes the enum values as ints. A C# cast never fails, so a number that matches no member
		/// still becomes an enum value. The PumpDirection, EmptyingMethod and DigitalFeedPumpSpeed
		/// setters then reject such a value through Enum.IsDefined. Type and DigitalAgitatorSpeed
		/// are passed to the base setters with no check in this class.
		/// </summary>
		public TankEmptying(int DB_Id, int DB_Type, int DB_StepNumber, int DB_ScaleId, int DB_DigitalAgitatorSpeed,
			int DB_AnalogAgitatorSpeed, int DB_FK_ProgramProcess_Number, int DB_IsActive, int DB_EmptyThroughFlowValve, int DB_EmptyThroughFeedValve,
			double DB_AcceptableQuantityInKg, double DB_QuantityToBeEmptiedInKg, int DB_PumpDirection, int DB_EmptyingMethod, int DB_DigitalFeedPumpSpeed,
			int DB_AnalogFeedPumpSpeed)
		{
			// Assignments go through the validating setters in this order, so the first
			// out-of-range argument stops construction with that property's key.
			this.Id = DB_Id;
			this.Type = (ProgramLineType)DB_Type;
			this.StepNumber = DB_StepNumber;
			this.ScaleId = DB_ScaleId;
			this.DigitalAgitatorSpeed = (AgitatorSpeed)DB_DigitalAgitatorSpeed;
			this.AnalogAgitatorSpeed = DB_AnalogAgitatorSpeed;
			this.FK_ProgramProcess_Number = DB_FK_ProgramProcess_Number;
			this.IsActive = DB_IsActive;
			this.EmptyThroughFlowValve = DB_EmptyThroughFlowValve;
			this.EmptyThroughFeedValve = DB_EmptyThroughFeedValve;
			this.AcceptableQuantityInKg = DB_AcceptableQuantityInKg;
			this.QuantityToBeEmptiedInKg = DB_QuantityToBeEmptiedInKg;
			this.PumpDirection = (PUMP_DIRECTION)DB_PumpDirection;
			this.EmptyingMethod = (EMPTYING_METHOD)DB_EmptyingMethod;
			this.DigitalFeedPumpSpeed = (FEED_PUMP_SPEED)DB_DigitalFeedPumpSpeed;
			this.AnalogFeedPumpSpeed = DB_AnalogFeedPumpSpeed;
		}

		/// <summary>
		/// clone uses this overload. The arguments keep their enum types, so no cast happens, but
		/// the setters still run Enum.IsDefined on them.
		/// </summary>
		public TankEmptying(int DB_Id, ProgramLineType DB_Type, int DB_StepNumber, int DB_ScaleId, AgitatorSpeed DB_DigitalAgitatorSpeed,
			int DB_AnalogAgitatorSpeed, int DB_FK_ProgramProcess_Number, int DB_IsActive, int DB_EmptyThroughFlowValve, int DB_EmptyThroughFeedValve,
			double DB_AcceptableQuantityInKg, double DB_QuantityToBeEmptiedInKg, PUMP_DIRECTION DB_PumpDirection, EMPTYING_METHOD DB_EmptyingMethod, FEED_PUMP_SPEED DB_DigitalFeedPumpSpeed,
			int DB_AnalogFeedPumpSpeed)
		{
			this.Id = DB_Id;
			this.Type = DB_Type;
			this.StepNumber = DB_StepNumber;
			this.ScaleId = DB_ScaleId;
			this.DigitalAgitatorSpeed = DB_DigitalAgitatorSpeed;
			this.AnalogAgitatorSpeed = DB_AnalogAgitatorSpeed;
			this.FK_ProgramProcess_Number = DB_FK_ProgramProcess_Number;
			this.IsActive = DB_IsActive;
			this.EmptyThroughFlowValve = DB_EmptyThroughFlowValve;
			this.EmptyThroughFeedValve = DB_EmptyThroughFeedValve;
			this.AcceptableQuantityInKg = DB_AcceptableQuantityInKg;
			this.QuantityToBeEmptiedInKg = DB_QuantityToBeEmptiedInKg;
			this.PumpDirection = DB_PumpDirection;
			this.EmptyingMethod = DB_EmptyingMethod;
			this.DigitalFeedPumpSpeed = DB_DigitalFeedPumpSpeed;
			this.AnalogFeedPumpSpeed = DB_AnalogFeedPumpSpeed;
		}

		/// <summary>
		/// Same as the previous overload but without an Id, which is left as ProgramLine's
		/// construction sets it.
		/// </summary>
		public TankEmptying(ProgramLineType DB_Type, int DB_StepNumber, int DB_ScaleId, AgitatorSpeed DB_DigitalAgitatorSpeed,
			int DB_AnalogAgitatorSpeed, int DB_FK_ProgramProcess_Number, int DB_IsActive, int DB_EmptyThroughFlowValve, int DB_EmptyThroughFeedValve,
			double DB_AcceptableQuantityInKg, double DB_QuantityToBeEmptiedInKg, PUMP_DIRECTION DB_PumpDirection, EMPTYING_METHOD DB_EmptyingMethod, FEED_PUMP_SPEED DB_DigitalFeedPumpSpeed,
			int DB_AnalogFeedPumpSpeed)
		{
			this.Type = DB_Type;
			this.StepNumber = DB_StepNumber;
			this.ScaleId = DB_ScaleId;
			this.DigitalAgitatorSpeed = DB_DigitalAgitatorSpeed;
			this.AnalogAgitatorSpeed = DB_AnalogAgitatorSpeed;
			this.FK_ProgramProcess_Number = DB_FK_ProgramProcess_Number;
			this.IsActive = DB_IsActive;
			this.EmptyThroughFlowValve = DB_EmptyThroughFlowValve;
			this.EmptyThroughFeedValve = DB_EmptyThroughFeedValve;
			this.AcceptableQuantityInKg = DB_AcceptableQuantityInKg;
			this.QuantityToBeEmptiedInKg = DB_QuantityToBeEmptiedInKg;
			this.PumpDirection = DB_PumpDirection;
			this.EmptyingMethod = DB_EmptyingMethod;
			this.DigitalFeedPumpSpeed = DB_DigitalFeedPumpSpeed;
			this.AnalogFeedPumpSpeed = DB_AnalogFeedPumpSpeed;
		}
		#endregion Constructors

		#region Properties

		/// <summary>
		/// Flow valve numbers run from 0 to 99, while EmptyThroughFeedValve below allows 0 to 999.
		/// For example, 150 is accepted as a feed valve but rejected here.
		/// </summary>
		public int EmptyThroughFlowValve
		{
			get
			{
				if ((this.emptyThroughFlowValve < 0) || (this.emptyThroughFlowValve > 99))
                    throw new DataValidatingException("\nEmptyThroughFlowValve property not between 0 and 99.", "TankEmptying_EmptyThroughFlowValve");
				else
					return this.emptyThroughFlowValve;
			}
			set
			{
				if ((value < 0) || (value > 99))
                    throw new DataValidatingException("\nEmptyThroughFlowValve set value not between 0 and 99. Value was " + value + ".", "TankEmptying_EmptyThroughFlowValve");
				else
					this.emptyThroughFlowValve = value;
			}
		}

		public int EmptyThroughFeedValve
		{
			get
			{
				if ((this.emptyThroughFeedValve < 0) || (this.emptyThroughFeedValve > 999))
                    throw new DataValidatingException("\nEmptyThroughFeedValve property not between 0 and 999.", "TankEmptying_EmptyThroughFeedValve");
				else
					return this.emptyThroughFeedValve;
			}
			set
			{
				if ((value < 0) || (value > 999))
                    throw new DataValidatingException("\nEmptyThroughFeedValve set value not between 0 and 999. Value was " + value + ".", "TankEmptying_EmptyThroughFeedValve");
				else
					this.emptyThroughFeedValve = value;
			}
		}

		/// <summary>
		/// A double limited to 0 through 99999.999 kg inclusive. 99999.999 is stored and 100000.0
		/// throws. Values with more decimals, such as 12.3456, are stored unrounded.
		/// </summary>
		public double AcceptableQuantityInKg
		{
			get
			{
				if ((this.acceptableQuantityInKg < 0) || (this.acceptableQuantityInKg > 99999.999))
                    throw new DataValidatingException("\nAcceptableQuantityInKg property not between 0 and 99.999,999.", "TankEmptying_AcceptableQuantityInKg");
				else
					return this.acceptableQuantityInKg;
			}
			set
			{
				if ((value < 0) || (value > 99999.999))
                    throw new DataValidatingException("\nAcceptableQuantityInKg set value not between 0 and 99.999,999. Value was " + value + ".", "TankEmptying_AcceptableQuantityInKg");
				else
					this.acceptableQuantityInKg = value;
			}
		}

		/// <summary>
		/// Uses the same 0 through 99999.999 range as AcceptableQuantityInKg. The two are validated
		/// independently, so neither one bounds the other.
		/// </summary>
		public double QuantityToBeEmptiedInKg
		{
			get
			{
				if ((this.quantityToBeEmptiedInKg < 0) || (this.quantityToBeEmptiedInKg > 99999.999))
                    throw new DataValidatingException("\nQuantityToBeEmptiedInKg property not between 0 and 99.999,999.", "TankEmptying_QuantityToBeEmptiedInKg");
				else
					return this.quantityToBeEmptiedInKg;
			}
			set
			{
				if ((value < 0) || (value > 99999.999))
                    throw new DataValidatingException("\nQuantityToBeEmptiedInKg set value not between 0 and 99.999,999. Value was " + value + ".", "TankEmptying_QuantityToBeEmptiedInKg");
				else
					this.quantityToBeEmptiedInKg = value;
			}
		}

		/// <summary>
		/// The value is checked by looking it up among the declared members rather than against a
		/// numeric range, so a number lying between two declared values is also rejected.
		/// </summary>
		public PUMP_DIRECTION PumpDirection
		{
			get
			{
                if (!Enum.IsDefined(typeof(PUMP_DIRECTION), this.pumpDirection))
                    throw new DataValidatingException("\nPumpDirection property not a valid enum. ", "TankEmptying_PumpDirection");
				else
					return this.pumpDirection;
			}
			set
			{
                if (!Enum.IsDefined(typeof(PUMP_DIRECTION), value))
                    throw new DataValidatingException("\nPumpDirection set value not a valid enum. Value was " + value + ".", "TankEmptying_PumpDirection");
				else
					this.pumpDirection = value;
			}
		}

		/// <summary>
		/// Uses the same member lookup against EMPTYING_METHOD. The chosen method does not change
		/// which other properties are validated.
		/// </summary>
		public EMPTYING_METHOD EmptyingMethod
		{
			get
			{
                if (!Enum.IsDefined(typeof(EMPTYING_METHOD), this.emptyingMethod))
                    throw new DataValidatingException("\nEmptyingMethod property not a valid enum. ", "TankEmptying_EmptyingMethod");
				else
					return this.emptyingMethod;
			}
			set
			{
                if (!Enum.IsDefined(typeof(EMPTYING_METHOD), value))
                    throw new DataValidatingException("\nEmptyingMethod set value not a valid enum. Value was " + value + ".", "TankEmptying_EmptyingMethod");
				else
					this.emptyingMethod = value;
			}
		}

		/// <summary>
		/// The digital speed is an enum and the analog speed below is a 0 to 100 int. The two are
		/// stored and validated independently, so setting one does not change the other.
		/// </summary>
		public FEED_PUMP_SPEED DigitalFeedPumpSpeed
		{
			get
			{
                if (!Enum.IsDefined(typeof(FEED_PUMP_SPEED), this.digitalFeedPumpSpeed))
                    throw new DataValidatingException("\nDigitalFeedPumpSpeed property not a valid enum. ", "TankEmptying_DigitalFeedPumpSpeed");
				else
					return this.digitalFeedPumpSpeed;
			}
			set
			{
                if (!Enum.IsDefined(typeof(FEED_PUMP_SPEED), value))
                    throw new DataValidatingException("\nDigitalFeedPumpSpeed set value not a valid enum. Value was " + value + ".", "TankEmptying_DigitalFeedPumpSpeed");
				else
					this.digitalFeedPumpSpeed = value;
			}
		}

		/// <summary>
		/// The range is 0 to 100 inclusive: 100 is stored and 101 throws.
		/// </summary>
		public int AnalogFeedPumpSpeed
		{
			get
			{
				if ((this.analogFeedPumpSpeed < 0) || (this.analogFeedPumpSpeed > 100))
                    throw new DataValidatingException("\nAnalogFeedPumpSpeed property not between 0 and 100.", "TankEmptying_AnalogFeedPumpSpeed");
				else
					return this.analogFeedPumpSpeed;
			}
			set
			{
				if ((value < 0) || (value > 100))
                    throw new DataValidatingException("\nAnalogFeedPumpSpeed set value not between 0 and 100. Value was " + value + ".", "TankEmptying_AnalogFeedPumpSpeed");
				else
					this.analogFeedPumpSpeed = value;
			}
		}

		#endregion Properties

        #region Methods

        #region public ProgramLine clone ()

        /// <summary>
        /// Reading every property re-runs its validation, so a field holding an out-of-range or
        /// undefined value makes clone throw. Activity and TypeStr are set after construction
        /// because the constructor does not take them.
        /// </summary>
        public override ProgramLine clone()
        {
            TankEmptying clonedObject = new TankEmptying(this.Id, this.Type, this.StepNumber, this.ScaleId, this.DigitalAgitatorSpeed, this.AnalogAgitatorSpeed,
                this.FK_ProgramProcess_Number, this.IsActive, this.EmptyThroughFlowValve, this.EmptyThroughFeedValve, this.AcceptableQuantityInKg, 
                this.QuantityToBeEmptiedInKg, this.PumpDirection, this.EmptyingMethod, this.DigitalFeedPumpSpeed, this.AnalogFeedPumpSpeed);

            clonedObject.Activity = this.Activity;
            clonedObject.TypeStr = this.TypeStr;
            return clonedObject;
        }
        #endregion public ProgramLine clone ()

        #region public TankEmptying (SerializationInfo info, StreamingContext context)

        /// <summary>
		/// Used when the object is deserialized. Creates a new object and copies all values from
		/// the serialized instance into the new instance.
		/// </summary>
		/// <param name="info">Serialization information.</param>
		/// <param name="context">Serialization context.</param>
        public TankEmptying(SerializationInfo info, StreamingContext context)
        {
            // The fields already hold their initializer defaults when the helper is called. Any
            // field it leaves unset therefore reads as 0, BYPASS, AMOUNT or MIDDLE.
            SerializationHelper.deserializeObject(info, this);
        }
		#endregion public TankEmptying (SerializationInfo info, StreamingContext context)

		#region public void GetObjectData (SerializationInfo info, StreamingContext context)
		/// <summary>
		/// Copies all data values from this instance into the serializable container.
		/// </summary>
		/// <param name="info">Serialization information.</param>
		/// <param name="context">Serialization context.</param>
		public void GetObjectData (SerializationInfo info, StreamingContext context)
        {
            // Only info and this reach the helper; the context argument is ignored.
            SerializationHelper.serializeObject(info, this);
        }
		#endregion public void GetObjectData (SerializationInfo info, StreamingContext context)

        #endregion Methods

    }
}
