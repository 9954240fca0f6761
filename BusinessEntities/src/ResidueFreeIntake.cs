/*
 * Holds the settings of one intake step as a ProgramLine, each kept in a private field behind a
 * property that checks it. Enum settings must be defined members of their enum, and numeric
 * settings must lie in fixed inclusive ranges. A bad value throws DataValidatingException both
 * when it is set and when it is read. The constructors pass the step settings through these
 * properties, so building an instance checks them in order and stops at the first bad one. clone()
 * reads every property back and feeds it to the typed constructor, and serialization is handed to
 * SerializationHelper in both directions.
 */
using System;
using System.Runtime.Serialization;
namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	[Serializable]
	public class ResidueFreeIntake : ProgramLine, ISerializable
	{

		#region Local Variables
		/// <summary>
		/// The initial values here are what a default-constructed line keeps. Each is a named enum
		/// member or lies inside the range its property checks, so reading them back never throws.
		/// </summary>
		private INTAKE_MIX intakeMix = INTAKE_MIX.REGULAR_MIX;

		private int otherScale = 0;
		private int intakeInPercentOfDailyQuantity = 0;
		private int intakeNumber = 0;
		private int maxIntakeAtPen = 0;
		private int firstPenInIntakeCalculation = 0;
		private int lastPenInIntakeCalcultion = 0;
		/// <summary>
		/// Mixture and ShoveMixture start at 1, not 0, although their properties also accept 0.
		/// </summary>
		private int mixture = 1;
		private int shoveMixture = 1;

		private PREPARATIONTYPE preparationStart = PREPARATIONTYPE.NONE;
		private ADD_QUANTITY addQuantity = ADD_QUANTITY.NONE;
		/// <summary>
		/// Both regulation quantities start at 0, the lower edge of their allowed range.
		/// </summary>
		private double regulationQuantity = 0;
		private INTAKE_TYPE intakeType = INTAKE_TYPE.FOR_PEN;

		/// <summary>
		/// Use of the rest quantity defaults to on, and the two decomposition flags default to off.
		/// </summary>
		private bool calculateWithRestQuantity = true;
		private bool decompositionOfRestQuantityTank = false;
		private bool decompositionOfRestQuantityPipes = false;
		
		private REGULATION_OF_INTAKE_QUANTITY regulationOfIntakeQuantity = REGULATION_OF_INTAKE_QUANTITY.MINIMUM_AMOUNT;

		private INTAKE_COMPONENT_GROUP intakeComponentGroup = INTAKE_COMPONENT_GROUP.NOT_USED;

		private RESIDUE_FREE_INTAKE_OF intakeOf = RESIDUE_FREE_INTAKE_OF.FEEDING_MIXTURE;

		private ADD_QUANTITY shoveAddQuantity = ADD_QUANTITY.NONE;
		private double shoveRegulationQuantity = 0;

		private bool splitFeedingPrPipe = false;
		#endregion Local Variables

		#region constructors
		/// <summary>
		/// Leaves every setting at its field default, so all getters return valid values without
		/// any further calls.
		/// </summary>
		public ResidueFreeIntake() : base()
		{
		}

		/// <summary>
		/// Takes enum and flag settings as raw ints. A cast to an enum accepts any int, so it is
		/// the property setters that reject undefined values. For example, an intakeType that names
		/// no INTAKE_TYPE member casts without error and then throws DataValidatingException in the
		/// IntakeType setter.
		/// </summary>
		public ResidueFreeIntake(int id,  int type, int stepNumber,  int scaleId,
			int digitalAgitatorSpeed, int analogAgitatorSpeed, int fK_ProgramProcess_Number, 
			int isActive, int intakeInPercentOfDailyQuantity, 
			int intakeNumber, int maxIntakeAtPen, 
			int firstPenInIntakeCalculation, int mixture, 
			int lastPenInIntakeCalcultion, int preparationStart, 
			int addQuantity, double regulationQuantity, 
			int intakeType, int otherScale,
			int calculateWithRestQuantity, 
			int decompositionOfRestQuantityTank, 
			int decompositionOfRestQuantityPipes, int regulationOfIntakeQuantity,
			int intakeMix, int intakeComponentGroup, int shoveMixture,
			int shoveAddQuantity, double shoveRegulationQuantity, 
			int intakeOf, bool splitFeedingPrPipe) : base()
		{
			this.Id = id;
			this.Type = (ProgramLineType)type;
			this.StepNumber = stepNumber;
			this.ScaleId = scaleId;
			this.DigitalAgitatorSpeed = AgitatorSpeed.STOP;
			this.AnalogAgitatorSpeed = 0;
			this.FK_ProgramProcess_Number= fK_ProgramProcess_Number;
			this.IsActive = isActive;

			// Each assignment goes through the checking setter, so the first bad argument throws
			// and the constructor stops there. For example, intakeInPercentOfDailyQuantity = 120
			// fails here, before MaxIntakeAtPen or any later setting is assigned.
			this.IntakeInPercentOfDailyQuantity = intakeInPercentOfDailyQuantity;
			this.IntakeNumber = intakeNumber;
			this.MaxIntakeAtPen = maxIntakeAtPen;
			this.FirstPenInIntakeCalculation = firstPenInIntakeCalculation;
			this.Mixture = mixture;
			this.LastPenInIntakeCalculation = lastPenInIntakeCalcultion;
			this.PreparationStart = (PREPARATIONTYPE)preparationStart;
			this.AddQuantity = (ADD_QUANTITY)addQuantity;
			this.RegulationQuantity = regulationQuantity;
			this.IntakeType = (INTAKE_TYPE)intakeType;
			this.OtherScale = otherScale;
			// Convert.ToBoolean maps 0 to false and every other int, negatives included, to true,
			// so a stored 2 becomes true.
			this.CalculateWithRestQuantity =  Convert.ToBoolean(calculateWithRestQuantity);
			this.DecompositionOfRestQuantityTank = Convert.ToBoolean(decompositionOfRestQuantityTank);
			this.DecompositionOfRestQuantityPipes = Convert.ToBoolean(decompositionOfRestQuantityPipes);
			this.RegulationOfIntakeQuantity = (REGULATION_OF_INTAKE_QUANTITY)regulationOfIntakeQuantity;
			this.IntakeMix = (INTAKE_MIX) intakeMix;
			this.IntakeComponentGroup = (INTAKE_COMPONENT_GROUP)intakeComponentGroup;
			this.ShoveMixture = shoveMixture;
			this.ShoveAddQuantity = (ADD_QUANTITY)shoveAddQuantity;
			this.ShoveRegulationQuantity = shoveRegulationQuantity;
			this.IntakeOf = (RESIDUE_FREE_INTAKE_OF) intakeOf;
			// SplitFeedingPrPipe is taken as a bool even in this int overload, so it needs no
			// conversion, unlike the three flags above.
			this.SplitFeedingPrPipe = splitFeedingPrPipe;
		}


		/// <summary>
		/// Makes the same assignments as the int overload but takes typed arguments, so no casts
		/// are needed, while the setters still check enum membership and ranges. clone() builds its
		/// copy through this overload.
		/// </summary>
		public ResidueFreeIntake(int id, 
			ProgramLineType type, int stepNumber,  int scaleId, 
			AgitatorSpeed digitalAgitatorSpeed, int analogAgitatorSpeed, 
			int fK_ProgramProcess_Number, int isActive, 
			int intakeInPercentOfDailyQuantity, int intakeNumber, 
			int maxIntakeAtPen, int firstPenInIntakeCalculation, 
			int mixture, int lastPenInIntakeCalcultion, 
			PREPARATIONTYPE preparationStart, ADD_QUANTITY addQuantity, 
			double regulationQuantity, INTAKE_TYPE intakeType, int otherScale,
			bool calculateWithRestQuantity, bool decompositionOfRestQuantityTank, 
			bool decompositionOfRestQuantityPipes, 
			REGULATION_OF_INTAKE_QUANTITY regulationOfIntakeQuantity,
			INTAKE_MIX intakeMix, INTAKE_COMPONENT_GROUP intakeComponentGroup, 
			int shoveMixture, ADD_QUANTITY shoveAddQuantity,
			double shoveRegulationQuantity, RESIDUE_FREE_INTAKE_OF intakeOf,
			bool splitFeedingPrPipe) : base()
		{
			this.Id = id;
			this.Type = type;
			this.StepNumber = stepNumber;
			this.ScaleId = scaleId;
			this.DigitalAgitatorSpeed = AgitatorSpeed.STOP;
			this.AnalogAgitatorSpeed = 0;
			this.FK_ProgramProcess_Number= fK_ProgramProcess_Number;
			this.IsActive = isActive;

			this.IntakeInPercentOfDailyQuantity = intakeInPercentOfDailyQuantity;
			this.IntakeNumber = intakeNumber;
			this.MaxIntakeAtPen = maxIntakeAtPen;
			this.FirstPenInIntakeCalculation = firstPenInIntakeCalculation;
			this.Mixture = mixture;
			this.LastPenInIntakeCalculation = lastPenInIntakeCalcultion;
			this.PreparationStart = preparationStart;
			this.AddQuantity = addQuantity;
			this.RegulationQuantity = regulationQuantity;
			this.IntakeType = intakeType;
			this.OtherScale = otherScale;
			this.CalculateWithRestQuantity = calculateWithRestQuantity;
			this.DecompositionOfRestQuantityTank = decompositionOfRestQuantityTank;
			this.DecompositionOfRestQuantityPipes = decompositionOfRestQuantityPipes;
			this.RegulationOfIntakeQuantity = regulationOfIntakeQuantity;
			this.IntakeMix = intakeMix;
			this.IntakeComponentGroup = intakeComponentGroup;
			this.ShoveMixture = shoveMixture;
			this.ShoveAddQuantity = shoveAddQuantity;
			this.ShoveRegulationQuantity = shoveRegulationQuantity;
			this.IntakeOf = intakeOf;
			this.SplitFeedingPrPipe = splitFeedingPrPipe;
		}

		/// <summary>
		/// Works like the typed overload but takes no id. Id is not assigned, so it keeps whatever
		/// value the base constructor leaves.
		/// </summary>
		public ResidueFreeIntake(ProgramLineType type, int stepNumber,  int scaleId, 
			AgitatorSpeed digitalAgitatorSpeed, int analogAgitatorSpeed, 
			int fK_ProgramProcess_Number, int isActive, 
			int intakeInPercentOfDailyQuantity, int intakeNumber, 
			int maxIntakeAtPen, int firstPenInIntakeCalculation, 
			int mixture, int lastPenInIntakeCalcultion, 
			PREPARATIONTYPE preparationStart, ADD_QUANTITY addQuantity, 
			double regulationQuantity, INTAKE_TYPE intakeType, int otherScale,
			bool calculateWithRestQuantity, bool decompositionOfRestQuantityTank, 
			bool decompositionOfRestQuantityPipes, 
			REGULATION_OF_INTAKE_QUANTITY regulationOfIntakeQuantity,
			INTAKE_MIX intakeMix, INTAKE_COMPONENT_GROUP intakeComponentGroup, 
			int shoveMixture, ADD_QUANTITY shoveAddQuantity,
			double shoveRegulationQuantity, RESIDUE_FREE_INTAKE_OF intakeOf,
			bool splitFeedingPrPipe) : base()
		{
			this.Type = type;
			this.StepNumber = stepNumber;
			this.ScaleId = scaleId;
			this.DigitalAgitatorSpeed = AgitatorSpeed.STOP;
			this.AnalogAgitatorSpeed = 0;
			this.FK_ProgramProcess_Number= fK_ProgramProcess_Number;
			this.IsActive = isActive;

			this.IntakeInPercentOfDailyQuantity = intakeInPercentOfDailyQuantity;
			this.IntakeNumber = intakeNumber;
			this.MaxIntakeAtPen = maxIntakeAtPen;
			this.FirstPenInIntakeCalculation = firstPenInIntakeCalculation;
			this.Mixture = mixture;
			this.LastPenInIntakeCalculation = lastPenInIntakeCalcultion;
			this.PreparationStart = preparationStart;
			this.AddQuantity = addQuantity;
			this.RegulationQuantity = regulationQuantity;
			this.IntakeType = intakeType;
			this.OtherScale = otherScale;
			this.CalculateWithRestQuantity = calculateWithRestQuantity;
			this.DecompositionOfRestQuantityTank = decompositionOfRestQuantityTank;
			this.DecompositionOfRestQuantityPipes = decompositionOfRestQuantityPipes;
			this.RegulationOfIntakeQuantity = regulationOfIntakeQuantity;
			this.IntakeMix = intakeMix;
			this.IntakeComponentGroup = intakeComponentGroup;
			this.ShoveMixture = shoveMixture;
			this.ShoveAddQuantity = shoveAddQuantity;
			this.ShoveRegulationQuantity = shoveRegulationQuantity;
			this.IntakeOf = intakeOf;
			this.SplitFeedingPrPipe = splitFeedingPrPipe;
		}
		#endregion constructors

		#region Properties
		/// <summary>
		/// Every enum property checks its value with Enum.IsDefined in the setter and again in the
		/// getter. Because of the getter check, a field holding an undefined value fails when read,
		/// however it got there, instead of being passed on.
		/// </summary>
		public RESIDUE_FREE_INTAKE_OF IntakeOf 
		{ 
			get 
			{ 
				if ( !Enum.IsDefined(typeof(RESIDUE_FREE_INTAKE_OF), intakeOf) )
					throw new DataValidatingException( 
						"\nIntakeOf property not a valid enum.",
						"MixIntake_IntakeOf");

				return intakeOf; 
			} 
			set 
			{ 
				// The setter message appends the rejected value, which the getter message does
				// not. The second argument is a fixed string for each property.
				if ( !Enum.IsDefined(typeof(RESIDUE_FREE_INTAKE_OF), value) )
					throw new DataValidatingException( 
						"\nIntakeOf set value not a valid enum. Value was " + value + ".",
						"MixIntake_IntakeOf");

				intakeOf = value; 
			} 
		}

		/// <summary>
		/// This property uses the same ADD_QUANTITY enum as AddQuantity and is checked the same
		/// way, but the two are stored and set independently.
		/// </summary>
		public ADD_QUANTITY ShoveAddQuantity 
		{ 
			get 
			{ 
				if ( !Enum.IsDefined(typeof(ADD_QUANTITY), shoveAddQuantity) )
					throw new DataValidatingException( 
						"\nShoveAddQuantity property not a valid enum.",
						"MixIntake_ShoveAddQuantity");

				return shoveAddQuantity; 
			} 
			set 
			{ 
				if ( !Enum.IsDefined(typeof(ADD_QUANTITY), value) )
					throw new DataValidatingException( 
						"\nShoveAddQuantity set value not a valid enum. Value was " + value + ".",
						"MixIntake_ShoveAddQuantity");

				shoveAddQuantity = value; 
			} 
		}

		public double ShoveRegulationQuantity 
		{ 
			get 
			{
				// Both bounds are inclusive: 0 and 99999.999 pass, while -0.001 or 100000 throw.
				if ( 0 > shoveRegulationQuantity ||
					 shoveRegulationQuantity > 99999.999)
					throw new DataValidatingException( 
						"\nShoveRegulationQuantity property not between 0 and 99.999,999.",
						"MixIntake_ShoveRegulationQuantity");

				return shoveRegulationQuantity; 
			} 
			set 
			{ 
				if ( 0 > value ||
					value > 99999.999)
					throw new DataValidatingException( 
						"\nShoveRegulationQuantity set value not between 0 and 99.999,999. Value was " + value + ".",
						"MixIntake_ShoveRegulationQuantity");

				shoveRegulationQuantity = value; 
			} 
		}

		/// <summary>
		/// The range is 0 to 100, with both ends allowed, so 0 and 100 pass and 101 throws.
		/// </summary>
		public int IntakeInPercentOfDailyQuantity 
		{ 
			get 
			{
				if (0 > intakeInPercentOfDailyQuantity ||
					intakeInPercentOfDailyQuantity > 100)
					throw new DataValidatingException( 
						"\nIntakeInPercentOfDailyQuantity property not between 0 and 100.",
						"MixIntake_IntakeInPercentOfDailyQuantity");

				return intakeInPercentOfDailyQuantity; 
			} 
			set 
			{ 
				if ( 0 > value ||
					value > 100)
					throw new DataValidatingException( 
						"\nIntakeInPercentOfDailyQuantity set value not between 0 and 100. Value was " + value + ".",
						"MixIntake_IntakeInPercentOfDailyQuantity");

				intakeInPercentOfDailyQuantity = value; 
			} 
		}

		/// <summary>
		/// Only 0 through 4 pass, which gives five accepted values.
		/// </summary>
		public int IntakeNumber 
		{ 
			get 
			{ 
				if (0 > intakeNumber ||
					intakeNumber > 4)
					throw new DataValidatingException( 
						"\nIntakeNumber property not between 0 and 4.",
						"MixIntake_IntakeNumber");

				return intakeNumber; 
			} 
			set 
			{ 
				if ( 0 > value ||
					value > 4)
					throw new DataValidatingException( 
						"\nIntakeNumber set value not between 0 and 4. Value was " + value + ".",
						"MixIntake_IntakeNumber");

				intakeNumber = value; 
			} 
		}

		/// <summary>
		/// Shares the 0 to 100 inclusive range of IntakeInPercentOfDailyQuantity.
		/// </summary>
		public int MaxIntakeAtPen 
		{ 
			get 
			{ 
				if (0 > maxIntakeAtPen ||
					maxIntakeAtPen > 100)
					throw new DataValidatingException( 
						"\nMaxIntakeAtPen property not between 0 and 100.",
						"MixIntake_MaxIntakeAtPen");

				return maxIntakeAtPen; 
			} 
			set 
			{ 
				if ( 0 > value ||
					value > 100)
					throw new DataValidatingException( 
						"\nMaxIntakeAtPen set value not between 0 and 100. Value was " + value + ".",
						"MixIntake_MaxIntakeAtPen");

				maxIntakeAtPen = value; 
			} 
		}

		/// <summary>
		/// The first and last pen are each checked alone against 0 to 999. Nothing here compares
		/// the two, so a first pen of 500 with a last pen of 10 is accepted.
		/// </summary>
		public int FirstPenInIntakeCalculation 
		{ 
			get 
			{ 
				if (0 > firstPenInIntakeCalculation ||
					firstPenInIntakeCalculation > 999)
					throw new DataValidatingException( 
						"\nFirstPenInIntakeCalculation property not between 0 and 999.",
						"MixIntake_FirstPenInIntakeCalculation");

				return firstPenInIntakeCalculation; 
			} 
			set 
			{
				if ((0 > value ||
					value > 999))
					throw new DataValidatingException( 
						"\nFirstPenInIntakeCalculation set value not between 0 and 999. Value was " + value + ".",
						"MixIntake_FirstPenInIntakeCalculation");

				
				firstPenInIntakeCalculation = value; 
			} 
		}

		/// <summary>
		/// Accepts 0 to 50 inclusive, the same range as ShoveMixture.
		/// </summary>
		public int Mixture 
		{ 
			get 
			{
				if (0 > mixture || mixture > 50)
					throw new DataValidatingException( 
						"\nMixture property not between 0 and 50.",
						"MixIntake_Mixture");

				return mixture; 
			} 
			set 
			{ 
				if ( 0 > value ||
					value > 50)
					throw new DataValidatingException( 
						"\nMixture set value not between 0 and 50. Value was " + value + ".",
						"MixIntake_Mixture");


				mixture = value; 
			} 
		}

		/// <summary>
		/// Uses the same 0 to 999 check as FirstPenInIntakeCalculation, independent of it.
		/// </summary>
		public int LastPenInIntakeCalculation 
		{ 
			get 
			{ 
				if (0 > lastPenInIntakeCalcultion ||
					lastPenInIntakeCalcultion > 999)
					throw new DataValidatingException( 
						"\nLastPenInIntakeCalcultion property not between 0 and 999.",
						"MixIntake_LastPenInIntakeCalcultion");

				return lastPenInIntakeCalcultion; 
			} 
			set 
			{ 
				if ( 0 > value ||
					value > 999)
					throw new DataValidatingException( 
						"\nLastPenInIntakeCalcultion set value not between 0 and 999. Value was " + value + ".",
						"MixIntake_LastPenInIntakeCalcultion");

				lastPenInIntakeCalcultion = value; 
			} 
		}

		public PREPARATIONTYPE PreparationStart 
		{ 
			get 
			{ 
				if ( !Enum.IsDefined(typeof(PREPARATIONTYPE), preparationStart) )
					throw new DataValidatingException( 
						"\nPreparationStart property not a valid enum.",
						"MixIntake_PreparationStart");

				return preparationStart; 
			} 
			set 
			{ 
				if ( !Enum.IsDefined(typeof(PREPARATIONTYPE), value) )
					throw new DataValidatingException( 
						"\nPreparationStart set value not a valid enum. Value was " + value + ".",
						"MixIntake_PreparationStart");

				preparationStart = value; 
			} 
		}

		public ADD_QUANTITY AddQuantity 
		{ 
			get 
			{ 
				if ( !Enum.IsDefined(typeof(ADD_QUANTITY), addQuantity) )
					throw new DataValidatingException( 
						"\nAddQuantity property not a valid enum.",
						"MixIntake_AddQuantity");

				return addQuantity; 
			} 
			set 
			{ 
				if ( !Enum.IsDefined(typeof(ADD_QUANTITY), value) )
					throw new DataValidatingException( 
						"\nAddQuantity set value not a valid enum. Value was " + value + ".",
						"MixIntake_AddQuantity");

				addQuantity = value; 
			} 
		}

		/// <summary>
		/// RegulationQuantity and ShoveRegulationQuantity share one range but are checked and
		/// stored separately.
		/// </summary>
		public double RegulationQuantity 
		{ 
			get 
			{ 
				if (0 > regulationQuantity ||
					regulationQuantity > 99999.999)
					throw new DataValidatingException( 
						"\nRegulationQuantity property not between 0 and 99.999,999.",
						"MixIntake_RegulationQuantity");

				return regulationQuantity; 
			} 
			set 
			{ 
				if ( 0 > value ||
					value > 99999.999)
					throw new DataValidatingException( 
						"\nRegulationQuantity set value not between 0 and 99.999,999. Value was " + value + ".",
						"MixIntake_RegulationQuantity");

				regulationQuantity = value; 
			} 
		}

		public INTAKE_TYPE IntakeType 
		{ 
			get 
			{ 
				if ( !Enum.IsDefined(typeof(INTAKE_TYPE), intakeType) )
					throw new DataValidatingException( 
						"\nIntakeType property not a valid enum.",
						"MixIntake_IntakeType");

				return intakeType; 
			} 
			set 
			{ 
				if ( !Enum.IsDefined(typeof(INTAKE_TYPE), value) )
					throw new DataValidatingException( 
						"\nIntakeType set value not a valid enum. Value was " + value + ".",
						"MixIntake_IntakeType");

				intakeType = value; 
			} 
		}

		public INTAKE_COMPONENT_GROUP IntakeComponentGroup 
		{ 
			get 
			{ 
				if ( !Enum.IsDefined(typeof(INTAKE_COMPONENT_GROUP), intakeComponentGroup) )
					throw new DataValidatingException( 
						"\nIntakeComponentGroup property not a valid enum.",
						"MixIntake_IntakeComponentGroup");

				return intakeComponentGroup; 
			} 
			set 
			{ 
				if ( !Enum.IsDefined(typeof(INTAKE_COMPONENT_GROUP), value) )
					throw new DataValidatingException( 
						"\nIntakeComponentGroup set value not a valid enum. Value was " + value + ".",
						"MixIntake_IntakeComponentGroup");

				intakeComponentGroup = value; 
			} 
		}


		public INTAKE_MIX IntakeMix 
		{ 
			get 
			{ 
				if ( !Enum.IsDefined(typeof(INTAKE_MIX), intakeMix) )
					throw new DataValidatingException( 
						"\nIntakeMix property not a valid enum.",
						"MixIntake_IntakeMix");

				return intakeMix; 
			} 
			set 
			{ 
				if ( !Enum.IsDefined(typeof(INTAKE_MIX), value) )
					throw new DataValidatingException( 
						"\nIntakeMix set value not a valid enum. Value was " + value + ".",
						"MixIntake_IntakeMix");

				intakeMix = value; 
			} 
		}

		/// <summary>
		/// Accepts 0 to 5 inclusive, so 6 or -1 throw on set.
		/// </summary>
		public int OtherScale 
		{ 
			get 
			{ 
				if (0 > otherScale ||
					otherScale > 5)
					throw new DataValidatingException( 
						"\nOtherScale property not between 0 and 5.",
						"MixIntake_OtherScale");

				return otherScale; 
			} 
			set 
			{ 
				if ( 0 > value ||
					value > 5)
					throw new DataValidatingException( 
						"\nOtherScale set value not between 0 and 5. Value was " + value + ".",
						"MixIntake_OtherScale");

				otherScale = value; 
			} 
		}

		/// <summary>
		/// The boolean settings are plain pass-through properties with no checks.
		/// </summary>
		public bool CalculateWithRestQuantity 
		{ 
			get 
			{ 
				return calculateWithRestQuantity; 
			} 
			set 
			{ 
				calculateWithRestQuantity = value; 
			} 
		}

		public bool DecompositionOfRestQuantityTank 
		{ 
			get 
			{ 
				return decompositionOfRestQuantityTank; 
			} 
			set 
			{ 
				decompositionOfRestQuantityTank = value; 
			} 
		}

		public bool DecompositionOfRestQuantityPipes 
		{ 
			get 
			{ 
				return decompositionOfRestQuantityPipes; 
			} 
			set 
			{ 
				decompositionOfRestQuantityPipes = value;  
			} 
		}

		/// <summary>
		/// Checked with Enum.IsDefined on both set and get, like the other enum settings.
		/// </summary>
		public REGULATION_OF_INTAKE_QUANTITY RegulationOfIntakeQuantity 
		{ 
			get 
			{ 
				if ( !Enum.IsDefined(typeof(REGULATION_OF_INTAKE_QUANTITY), regulationOfIntakeQuantity) )
					throw new DataValidatingException( 
						"\nRegulationOfIntakeQuantity property not a valid enum.",
						"MixIntake_RegulationOfIntakeQuantity");

				return regulationOfIntakeQuantity; 
			} 
			set 
			{ 
				if ( !Enum.IsDefined(typeof(REGULATION_OF_INTAKE_QUANTITY), value) )
					throw new DataValidatingException( 
						"\nRegulationOfIntakeQuantity set value not a valid enum. Value was " + value + ".",
						"MixIntake_RegulationOfIntakeQuantity");

				regulationOfIntakeQuantity = value; 
			} 
		}

		public int ShoveMixture 
		{ 
			get 
			{
				if (0 > shoveMixture ||
					shoveMixture > 50)
					throw new DataValidatingException( 
						"\nShoveMixture property not between 0 and 50.",
						"MixIntake_ShoveMixture");

				return shoveMixture; 
			} 
			set 
			{ 
				if ( 0 > value ||
					value > 50)
					throw new DataValidatingException( 
						"\nShoveMixture set value not between 0 and 50. Value was " + value + ".",
						"MixIntake_ShoveMixture");

				shoveMixture = value; 
			} 
		}

		public bool SplitFeedingPrPipe 
		{ 
			get 
			{ 
				return splitFeedingPrPipe; 
			} 
			set 
			{ 
				splitFeedingPrPipe = value; 
			} 
		}
		#endregion Properties

		/// <summary>
		/// This creates a shallow clone.
		/// </summary>
		/// <returns>A copy of this class</returns>
		public override ProgramLine clone() 
		{
			// Every setting is read through its getter, so cloning an object whose field holds an
			// invalid value throws instead of copying it. The copy keeps this object's Id, because
			// the overload used takes an id.
			ResidueFreeIntake p = new ResidueFreeIntake(this.Id, this.Type, 
				this.StepNumber,  this.ScaleId, 
				this.DigitalAgitatorSpeed, this.AnalogAgitatorSpeed, 
				this.FK_ProgramProcess_Number, this.IsActive, 
				this.IntakeInPercentOfDailyQuantity, 
				this.IntakeNumber, this.MaxIntakeAtPen, 
				this.FirstPenInIntakeCalculation, this.Mixture, 
				this.LastPenInIntakeCalculation, this.PreparationStart, 
				this.AddQuantity, this.RegulationQuantity, 
				this.IntakeType, this.OtherScale, 
				this.CalculateWithRestQuantity, 
				this.DecompositionOfRestQuantityTank, 
				this.DecompositionOfRestQuantityPipes, 
				this.RegulationOfIntakeQuantity,
				this.IntakeMix, this.IntakeComponentGroup, this.ShoveMixture, 
				this.ShoveAddQuantity, this.ShoveRegulationQuantity, this.IntakeOf, 
				this.SplitFeedingPrPipe);

			// No constructor sets Activity or TypeStr, so they are copied separately. Without
			// these lines the clone would keep the base defaults for them.
			p.Activity = this.Activity;
			p.TypeStr = this.TypeStr;
			return p; 
		}


		//Serialization functions
		public ResidueFreeIntake(SerializationInfo info, StreamingContext context) =>
			SerializationHelper.deserializeObject(info, this);

		/// <summary>
		/// GetObjectData and the matching (SerializationInfo, StreamingContext) constructor both
		/// defer to SerializationHelper. Which values are written and restored is therefore decided
		/// by that helper, not by this class.
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context) => 
			SerializationHelper.serializeObject(info, this);
	}
}
