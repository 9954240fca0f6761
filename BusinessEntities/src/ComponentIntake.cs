using System;
using System.Runtime.Serialization;
using System.ComponentModel;


namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	/// <summary>
	/// Class that hold all data for a v_ComponentIntake.
	/// <br />
	/// With automatic control of bounderies.
	/// </summary>
	[Serializable()]
    public class ComponentIntake : ProgramLine, ISerializable
	{
		#region Private fields

		/// <summary>
		/// Each field starts at zero or NONE so that an object made by the empty constructor passes
		/// every getter check until its values are set.
		/// </summary>
		private int componentNo = 0;
		private int intakeReplace = 0;
		private double acceptableIntake = 0;
		private double intakeQuantity = 0;
		private PREPARATIONTYPE preparation = PREPARATIONTYPE.NONE;		
		private int alternativeComponent = 0;

		#endregion

		#region Constructors

		/// <summary>
		/// The constructor to make the object serializeable
		/// </summary>
        public ComponentIntake()
		{
			// Empty Constructor
		}

		/// <summary>
		/// Object that hold all data for a v_ComponentIntake.<br />
		/// <br />
		/// With automatic control of bounderies.
		/// </summary>
		/// <param name="id">ProgramLine ID, hvor CompIntakeID = ProgramLine.ID or ComponentIntake.ID, between 0 and 10.000.</param>
		/// <param name="stepNumber">StepNumber, between 0 and 999.</param>
		/// <param name="scaleId">Scale, between 0 and 99.</param>
		/// <param name="digitalAgitatorSpeed">Agitator.</param>
		/// <param name="analogAgitatorSpeed">Agitator Speed, between 0 and 100.</param>
		/// <param name="componentNo">Component, between 0 and 99.</param>
		/// <param name="intakeReplace">Which component to replace intake of, between 0 and 99.</param>
		/// <param name="acceptableIntake">Acceptable Intake, between 0 and 99.999,999.</param>
		/// <param name="intakeQuantity">Intake Quantity, between 0 and 99.999,999.</param>
		/// <param name="fK_ProgramProcess_Number">FK, ProgramProcess Number.</param>
		/// <param name="preparation">Preparation.</param>
		/// <param name="alternativeComponent">AlternativeComponent, between 0 and 99</param>
        public ComponentIntake(int id, System.Int32 type, int stepNumber, int scaleId, int digitalAgitatorSpeed, int analogAgitatorSpeed, int fK_ProgramProcess_Number, int isActive, int componentNo, int intakeReplace, double acceptableIntake, double intakeQuantity, System.Int32 preparation, int alternativeComponent)
		{
			// Each assignment goes through the checking setter, so an out-of-range argument throws
			// DataValidatingException here and the object is never returned half-built.
			Id = id;
			// The integer is cast without a range check, so an undefined ProgramLineType value is
			// stored as it comes.
			Type = (ProgramLineType)type;
			StepNumber = stepNumber;
			ScaleId = scaleId;
			DigitalAgitatorSpeed = (AgitatorSpeed)digitalAgitatorSpeed;
			AnalogAgitatorSpeed = analogAgitatorSpeed;
			FK_ProgramProcess_Number = fK_ProgramProcess_Number;
			IsActive = isActive;
			ComponentNo = componentNo;
			IntakeReplace = intakeReplace;
			AcceptableIntake = acceptableIntake;
			IntakeQuantity = intakeQuantity;
			// The cast alone accepts any integer; it is the Preparation setter that rejects a
			// value outside PREPARATIONTYPE with DataValidatingException.
			Preparation = (PREPARATIONTYPE)preparation;
			AlternativeComponent= alternativeComponent;
		}

		/// <summary>
		/// Object that hold all data for a v_ComponentIntake.<br />
		/// <br />
		/// With automatic control of bounderies.
		/// </summary>
		/// <param name="id">ProgramLine ID, hvor CompIntakeID = ProgramLine.ID or ComponentIntake.ID, between 0 and 10.000.</param>
		/// <param name="stepNumber">StepNumber, between 0 and 999.</param>
		/// <param name="scaleId">Scale, between 0 and 99.</param>
		/// <param name="digitalAgitatorSpeed">Agitator.</param>
		/// <param name="analogAgitatorSpeed">Agitator Speed, between 0 and 100.</param>
		/// <param name="componentNo">Component, between 0 and 99.</param>
		/// <param name="intakeReplace">Which component to replace intake of, between 0 and 99.</param>
		/// <param name="acceptableIntake">Acceptable Intake, between 0 and 99.999,999.</param>
		/// <param name="intakeQuantity">Intake Quantity, between 0 and 99.999,999.</param>
		/// <param name="fK_ProgramProcess_Number">FK, ProgramProcess Number.</param>
		/// <param name="preparation">Preparation.</param>
		/// <param name="alternativeComponent">AlternativeComponent, between 0 and 99</param>
        public ComponentIntake(int id, ProgramLineType type, int stepNumber, int scaleId, AgitatorSpeed digitalAgitatorSpeed, int analogAgitatorSpeed, int fK_ProgramProcess_Number, int isActive, int componentNo, int intakeReplace, double acceptableIntake, double intakeQuantity, PREPARATIONTYPE preparation, int alternativeComponent)
		{
			// This overload takes the enum types directly and is the one clone() uses, so a copy
			// runs through the same setter checks as the original.
			Id = id;
			Type = type;
			StepNumber = stepNumber;
			ScaleId = scaleId;
			DigitalAgitatorSpeed = digitalAgitatorSpeed;
			AnalogAgitatorSpeed = analogAgitatorSpeed;
			FK_ProgramProcess_Number = fK_ProgramProcess_Number;
			IsActive = isActive;
			ComponentNo = componentNo;
			IntakeReplace = intakeReplace;
			AcceptableIntake = acceptableIntake;
			IntakeQuantity = intakeQuantity;
			Preparation = preparation;
			AlternativeComponent= alternativeComponent;
		}


        /// <summary>
        /// Object that hold all data for a v_ComponentIntake.<br />
        /// <br />
        /// With automatic control of bounderies.
        /// </summary>
        /// <param name="stepNumber">StepNumber, between 0 and 999.</param>
        /// <param name="scaleId">Scale, between 0 and 99.</param>
        /// <param name="digitalAgitatorSpeed">Agitator.</param>
        /// <param name="analogAgitatorSpeed">Agitator Speed, between 0 and 100.</param>
        /// <param name="componentNo">Component, between 0 and 99.</param>
        /// <param name="intakeReplace">Which component to replace intake of, between 0 and 99.</param>
        /// <param name="acceptableIntake">Acceptable Intake, between 0 and 99.999,999.</param>
        /// <param name="intakeQuantity">Intake Quantity, between 0 and 99.999,999.</param>
        /// <param name="fK_ProgramProcess_Number">FK, ProgramProcess Number.</param>
        /// <param name="preparation">Preparation.</param>
		/// <param name="alternativeComponent">AlternativeComponent, between 0 and 99</param>
		public ComponentIntake(ProgramLineType type, int stepNumber, int scaleId, AgitatorSpeed digitalAgitatorSpeed, int analogAgitatorSpeed, int fK_ProgramProcess_Number, int isActive, int componentNo, int intakeReplace, double acceptableIntake, double intakeQuantity, PREPARATIONTYPE preparation, int alternativeComponent)
        {
            // Id is never assigned here, so it keeps whatever default ProgramLine gives it; this
            // overload fits a step that has no stored row yet.
            Type = type;
            StepNumber = stepNumber;
            ScaleId = scaleId;
            DigitalAgitatorSpeed = digitalAgitatorSpeed;
            AnalogAgitatorSpeed = analogAgitatorSpeed;
            FK_ProgramProcess_Number = fK_ProgramProcess_Number;
            IsActive = isActive;
            ComponentNo = componentNo;
            IntakeReplace = intakeReplace;
            AcceptableIntake = acceptableIntake;
            IntakeQuantity = intakeQuantity;
            Preparation = preparation;
			AlternativeComponent= alternativeComponent;
		}

		#endregion

		#region public Properities

		/// <summary>
		/// This controlles the bounderies for ComponentNo.<br />
		/// <br />
		/// ComponentNo must be between 0 and 99.
		/// </summary>
		public int ComponentNo
		{
			get
			{
                // The getter repeats the range check so that a value written to the field by
                // deserialization, which bypasses the setter, still throws when read.
                if (0 > componentNo || componentNo > 99) throw new DataValidatingException("\nComponentNo property not between 0 and 99.", "ComponentIntake_ComponentNo");
				return componentNo;
			}
			set
			{
                // Both ends are inclusive: 0 and 99 are accepted, while -1 and 100 throw.
                if (0 > value || value > 99) throw new DataValidatingException("\nComponentNo set value not between 0 and 99. Value was " + value + ".", "ComponentIntake_ComponentNo");
				componentNo = value;
			}
		}

		/// <summary>
		/// This controlles the bounderies for IntakeReplace.<br />
		/// <br />
		/// IntakeReplace must be between 0 and 99.
		/// </summary>
		public int IntakeReplace
		{
			get
			{
                if (0 > intakeReplace || intakeReplace > 99) throw new DataValidatingException("\nIntakeReplace property not between 0 and 99.", "ComponentIntake_IntakeReplace");
				return intakeReplace;
			}
			set
			{
                if (0 > value || value > 99) throw new DataValidatingException("\nIntakeReplace set value not between 0 and 99. Value was " + value + ".", "ComponentIntake_IntakeReplace");
				intakeReplace = value;
			}
		}

		/// <summary>
		/// This controlles the bounderies for AcceptableIntake.<br />
		/// <br />
		/// AcceptableIntake must be between 0 and 99.999,999.
		/// </summary>
		public double AcceptableIntake
		{
			get
			{
                // The upper limit is 99999.999, so 99999.999 passes and 99999.9991 throws. The
                // message shows it with comma decimals as 99.999,999.
                if (0 > acceptableIntake || acceptableIntake > 99999.999) throw new DataValidatingException("\nAcceptableIntake property not between 0 and 99.999,999.", "ComponentIntake_AcceptableIntake");
				return acceptableIntake;
			}
			set
			{
                // NaN fails both comparisons and so passes this check.
                if (0 > value || value > 99999.999) throw new DataValidatingException("\nAcceptableIntake set value not between 0 and 99.999,999. Value was " + value + ".", "ComponentIntake_AcceptableIntake");
				acceptableIntake = value;
			}
		}

		/// <summary>
		/// This controlles the bounderies for IntakeQuantity.<br />
		/// <br />
		/// IntakeQuantity must be between 0 and 99.999,999.
		/// </summary>
		public double IntakeQuantity
		{
			get
			{
                if (0 > intakeQuantity || intakeQuantity > 99999.999) throw new DataValidatingException("\nIntakeQuantity property not between 0 and 99.999,999.", "ComponentIntake_IntakeQuantity");
				return intakeQuantity;
			}
			set
			{
                if (0 > value || value > 99999.999) throw new DataValidatingException("\nIntakeQuantity set value not between 0 and 99.999,999. Value was " + value + ".", "ComponentIntake_IntakeQuantity");
				intakeQuantity = value;
			}
		}

		/// <summary>
		/// This controlles the bounderies for Preparation.<br />
		/// <br />
		/// Preparation must be one of the PREPARATIONTYPE enums.
		/// </summary>
		public PREPARATIONTYPE Preparation
		{
			get
			{
                // Enum.IsDefined only accepts exact defined values, so any combination of flags
                // that is not itself defined is rejected.
                if (!Enum.IsDefined(typeof(PREPARATIONTYPE), preparation)) throw new DataValidatingException("\nPreparation property not a valid enum.", "ComponentIntake_Preparation");
				return preparation;
			}
			set
			{
                if (!Enum.IsDefined(typeof(PREPARATIONTYPE), value)) throw new DataValidatingException("\nPreparation set value not a valid enum. Value was " + value + ".", "ComponentIntake_Preparation");
				preparation = value;
			}
		}



		/// <summary>
		/// This controlles the bounderies for AlternativeComponent.<br />
		/// <br />
		/// AlternativeComponent must be between 0 and 99.
		/// </summary>
		public int AlternativeComponent
		{
			get
			{
				if (0 > alternativeComponent || alternativeComponent > 99) throw new DataValidatingException("\nAlternativeComponent property not between 0 and 99.", "ComponentIntake_AlternativeComponent");
				return alternativeComponent;
			}
			set
			{
				if (0 > value || value > 99) throw new DataValidatingException("\nAlternativeComponent set value not between 0 and 99. Value was " + value + ".", "ComponentIntake_AlternativeComponent");
				alternativeComponent = value;
			}
		}



		#endregion

		/// <summary>
		/// The copy is built through the checking constructor, so reading any field that is out of
		/// range makes clone() throw instead of copying the bad value.
		/// </summary>
		public override ProgramLine clone()
		{
			ComponentIntake cil = new ComponentIntake(Id, Type, StepNumber, ScaleId, DigitalAgitatorSpeed, AnalogAgitatorSpeed, FK_ProgramProcess_Number, IsActive, ComponentNo, IntakeReplace, AcceptableIntake, IntakeQuantity, Preparation, AlternativeComponent);
			cil.Activity = this.Activity;
			cil.TypeStr = this.TypeStr;
			return cil;
		}


		#region ISerializable Members

		/// <summary>
		/// Fields are filled by SerializationHelper rather than by the setters; the getter checks
		/// are what catch an out-of-range stored value later.
		/// </summary>
		public ComponentIntake(SerializationInfo info, StreamingContext context)
		{
            SerializationHelper.deserializeObject(info, this);
		}


		/// <summary>
		/// Which members get written is decided by SerializationHelper; this class adds nothing of
		/// its own.
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
            SerializationHelper.serializeObject(info, this);
		}

		#endregion

	}
}
