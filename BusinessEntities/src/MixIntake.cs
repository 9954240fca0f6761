/*
 * Describes one mix intake program line as a set of bounded values. Every int, double and enum
 * property checks its range or Enum.IsDefined both on set and on get, and throws
 * DataValidatingException naming the property. The four bool flags take any value. All field
 * defaults lie inside their ranges, so a new MixIntake reads without throwing. clone copies the
 * line member-wise, and serialization in both directions goes through SerializationHelper.
 */
using System;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	/// <summary>
	/// Mix intake step: takes a mixture into the scale for the pens from FirstPenInIntakeCalculation
	/// to LastPenInIntakeCalcultion. Ranges and enums are checked on get and set like the other steps.
	/// </summary>
	[Serializable]
	public class MixIntake : ProgramLine, ISerializable
	{
		/// <summary>
		/// Each default is inside the range its property checks: 0 for the ints and the double, and
		/// a named member for each enum.
		/// </summary>
		private int otherScale = 0;
		private int processControllerNo = 0;
		private int intakeInPercentOfDailyQuantity = 0;
		private int intakeNumber = 0;
		private int maxIntakeAtPen = 0;
		private int firstPenInIntakeCalculation = 0;
		private int lastPenInIntakeCalcultion = 0;
		private int mixture = 0;
		private ADD_QUANTITY addQuantity = ADD_QUANTITY.NONE;
		private double regulationQuantity = 0;
		private INTAKE_MIX intakeMix = INTAKE_MIX.REGULAR_MIX;
		private PREPARATIONTYPE preparationStart = PREPARATIONTYPE.NONE;
		private INTAKE_TYPE intakeType = INTAKE_TYPE.FOR_PEN;
		private INTAKE_COMPONENT_GROUP intakeComponentGroup = INTAKE_COMPONENT_GROUP.NOT_USED;
		/// <summary>
		/// The only flag that starts true; the other three start false.
		/// </summary>
		private bool calculateWithRestQuantity = true;
		private bool decompositionOfRestQuantityTank = false;
		private bool decompositionOfRestQuantityPipes = false;
		private bool isResidueFree = false;

		/// <summary>
		/// Relies on the field initializers above for every value.
		/// </summary>
		public MixIntake() : base()
		{
		}

		public int OtherScale
		{
			get
			{
				// The getter repeats the setter's check, so a field value outside 0 to 5 that
				// arrived without the setter throws on read instead of being returned.
				if (0 > otherScale || otherScale > 5)
					throw new DataValidatingException("\nOtherScale property not between 0 and 5.", "MixIntake_OtherScale");
				return otherScale;
			}
			set
			{
				// Example: 6 throws with key MixIntake_OtherScale and a message that includes the
				// value 6; the field keeps its previous value.
				if (0 > value || value > 5)
					throw new DataValidatingException("\nOtherScale set value not between 0 and 5. Value was " + value + ".", "MixIntake_OtherScale");
				otherScale = value;
			}
		}

		public int ProcessControllerNo
		{
			get
			{
				// Range 0 to 199, checked the same way on read and on write.
				if (0 > processControllerNo || processControllerNo > 199)
					throw new DataValidatingException("\nProcessControllerNo property not between 0 and 199.", "MixIntake_ProcessControllerNo");
				return processControllerNo;
			}
			set
			{
				if (0 > value || value > 199)
					throw new DataValidatingException("\nProcessControllerNo set value not between 0 and 199. Value was " + value + ".", "MixIntake_ProcessControllerNo");
				processControllerNo = value;
			}
		}

		public int IntakeInPercentOfDailyQuantity
		{
			get
			{
				// The percent bound is inclusive: 100 is accepted and 101 throws.
				if (0 > intakeInPercentOfDailyQuantity || intakeInPercentOfDailyQuantity > 100)
					throw new DataValidatingException("\nIntakeInPercentOfDailyQuantity property not between 0 and 100.", "MixIntake_IntakeInPercentOfDailyQuantity");
				return intakeInPercentOfDailyQuantity;
			}
			set
			{
				if (0 > value || value > 100)
					throw new DataValidatingException("\nIntakeInPercentOfDailyQuantity set value not between 0 and 100. Value was " + value + ".", "MixIntake_IntakeInPercentOfDailyQuantity");
				intakeInPercentOfDailyQuantity = value;
			}
		}

		public int IntakeNumber
		{
			get
			{
				// Only 0 to 4 pass; 5 throws.
				if (0 > intakeNumber || intakeNumber > 4)
					throw new DataValidatingException("\nIntakeNumber property not between 0 and 4.", "MixIntake_IntakeNumber");
				return intakeNumber;
			}
			set
			{
				if (0 > value || value > 4)
					throw new DataValidatingException("\nIntakeNumber set value not between 0 and 4. Value was " + value + ".", "MixIntake_IntakeNumber");
				intakeNumber = value;
			}
		}

		/// <summary>
		/// MaxIntakeAtPen is bounded 0 to 100, like the daily percentage.
		/// </summary>
		public int MaxIntakeAtPen
		{
			get
			{
				if (0 > maxIntakeAtPen || maxIntakeAtPen > 100)
					throw new DataValidatingException("\nMaxIntakeAtPen property not between 0 and 100.", "MixIntake_MaxIntakeAtPen");
				return maxIntakeAtPen;
			}
			set
			{
				if (0 > value || value > 100)
					throw new DataValidatingException("\nMaxIntakeAtPen set value not between 0 and 100. Value was " + value + ".", "MixIntake_MaxIntakeAtPen");
				maxIntakeAtPen = value;
			}
		}

		/// <summary>
		/// FirstPen and LastPen are each checked against 0 to 999 on their own. Nothing here
		/// requires the first to be at most the last, so 20 and 10 are both stored.
		/// </summary>
		public int FirstPenInIntakeCalculation
		{
			get
			{
				if (0 > firstPenInIntakeCalculation || firstPenInIntakeCalculation > 999)
					throw new DataValidatingException("\nFirstPenInIntakeCalculation property not between 0 and 999.", "MixIntake_FirstPenInIntakeCalculation");
				return firstPenInIntakeCalculation;
			}
			set
			{
				if (0 > value || value > 999)
					throw new DataValidatingException("\nFirstPenInIntakeCalculation set value not between 0 and 999. Value was " + value + ".", "MixIntake_FirstPenInIntakeCalculation");
				firstPenInIntakeCalculation = value;
			}
		}

		public int LastPenInIntakeCalcultion
		{
			get
			{
				if (0 > lastPenInIntakeCalcultion || lastPenInIntakeCalcultion > 999)
					throw new DataValidatingException("\nLastPenInIntakeCalcultion property not between 0 and 999.", "MixIntake_LastPenInIntakeCalcultion");
				return lastPenInIntakeCalcultion;
			}
			set
			{
				if (0 > value || value > 999)
					throw new DataValidatingException("\nLastPenInIntakeCalcultion set value not between 0 and 999. Value was " + value + ".", "MixIntake_LastPenInIntakeCalcultion");
				lastPenInIntakeCalcultion = value;
			}
		}

		public int Mixture
		{
			get
			{
				if (0 > mixture || mixture > 50)
					throw new DataValidatingException("\nMixture property not between 0 and 50.", "MixIntake_Mixture");
				return mixture;
			}
			set
			{
				if (0 > value || value > 50)
					throw new DataValidatingException("\nMixture set value not between 0 and 50. Value was " + value + ".", "MixIntake_Mixture");
				mixture = value;
			}
		}

		public ADD_QUANTITY AddQuantity
		{
			get
			{
				// Enum.IsDefined boxes the value and tests it against the named members of
				// ADD_QUANTITY, so an int cast to the enum with no matching name throws.
				if (!Enum.IsDefined(typeof(ADD_QUANTITY), addQuantity))
					throw new DataValidatingException("\nAddQuantity property not a valid enum.", "MixIntake_AddQuantity");
				return addQuantity;
			}
			set
			{
				if (!Enum.IsDefined(typeof(ADD_QUANTITY), value))
					throw new DataValidatingException("\nAddQuantity set value not a valid enum. Value was " + value + ".", "MixIntake_AddQuantity");
				addQuantity = value;
			}
		}

		public double RegulationQuantity
		{
			get
			{
				// Inclusive range 0 to 99999.999 on a double. NaN is not caught, because both
				// comparisons with NaN are false.
				if (0 > regulationQuantity || regulationQuantity > 99999.999)
					throw new DataValidatingException("\nRegulationQuantity property not between 0 and 99999.999.", "MixIntake_RegulationQuantity");
				return regulationQuantity;
			}
			set
			{
				// Example: 100000 throws, while 99999.999 is stored.
				if (0 > value || value > 99999.999)
					throw new DataValidatingException("\nRegulationQuantity set value not between 0 and 99999.999. Value was " + value + ".", "MixIntake_RegulationQuantity");
				regulationQuantity = value;
			}
		}

		public INTAKE_MIX IntakeMix
		{
			get
			{
				if (!Enum.IsDefined(typeof(INTAKE_MIX), intakeMix))
					throw new DataValidatingException("\nIntakeMix property not a valid enum.", "MixIntake_IntakeMix");
				return intakeMix;
			}
			set
			{
				if (!Enum.IsDefined(typeof(INTAKE_MIX), value))
					throw new DataValidatingException("\nIntakeMix set value not a valid enum. Value was " + value + ".", "MixIntake_IntakeMix");
				intakeMix = value;
			}
		}

		public bool CalculateWithRestQuantity
		{
			get { return calculateWithRestQuantity; }
			set { calculateWithRestQuantity = value; }
		}

		public bool DecompositionOfRestQuantityTank
		{
			get { return decompositionOfRestQuantityTank; }
			set { decompositionOfRestQuantityTank = value; }
		}

		public bool DecompositionOfRestQuantityPipes
		{
			get { return decompositionOfRestQuantityPipes; }
			set { decompositionOfRestQuantityPipes = value; }
		}

		public bool IsResidueFree
		{
			get { return isResidueFree; }
			set { isResidueFree = value; }
		}

		/// <summary>
		/// PreparationStart starts at PREPARATIONTYPE.NONE and is validated like the other enum
		/// properties.
		/// </summary>
		public PREPARATIONTYPE PreparationStart
		{
			get
			{
				if (!Enum.IsDefined(typeof(PREPARATIONTYPE), preparationStart))
					throw new DataValidatingException("\nPreparationStart property not a valid enum.", "MixIntake_PreparationStart");
				return preparationStart;
			}
			set
			{
				if (!Enum.IsDefined(typeof(PREPARATIONTYPE), value))
					throw new DataValidatingException("\nPreparationStart set value not a valid enum. Value was " + value + ".", "MixIntake_PreparationStart");
				preparationStart = value;
			}
		}

		public INTAKE_TYPE IntakeType
		{
			get
			{
				if (!Enum.IsDefined(typeof(INTAKE_TYPE), intakeType))
					throw new DataValidatingException("\nIntakeType property not a valid enum.", "MixIntake_IntakeType");
				return intakeType;
			}
			set
			{
				if (!Enum.IsDefined(typeof(INTAKE_TYPE), value))
					throw new DataValidatingException("\nIntakeType set value not a valid enum. Value was " + value + ".", "MixIntake_IntakeType");
				intakeType = value;
			}
		}

		/// <summary>
		/// The default NOT_USED is value 16, so a line that was never assigned a group reports
		/// NOT_USED rather than CEREAL_GROUP (0).
		/// </summary>
		public INTAKE_COMPONENT_GROUP IntakeComponentGroup
		{
			get
			{
				if (!Enum.IsDefined(typeof(INTAKE_COMPONENT_GROUP), intakeComponentGroup))
					throw new DataValidatingException("\nIntakeComponentGroup property not a valid enum.", "MixIntake_IntakeComponentGroup");
				return intakeComponentGroup;
			}
			set
			{
				if (!Enum.IsDefined(typeof(INTAKE_COMPONENT_GROUP), value))
					throw new DataValidatingException("\nIntakeComponentGroup set value not a valid enum. Value was " + value + ".", "MixIntake_IntakeComponentGroup");
				intakeComponentGroup = value;
			}
		}

		/// <summary>
		/// All fields are values, so a member-wise copy shares nothing with this line.
		/// </summary>
		public override ProgramLine clone()
		{
			// MemberwiseClone copies the fields directly, bypassing the property checks, so the
			// copy holds exactly the stored values.
			return (MixIntake)this.MemberwiseClone();
		}

		/// <summary>
		/// Fills the fields through SerializationHelper.deserializeObject.
		/// </summary>
		public MixIntake(SerializationInfo info, StreamingContext context)
		{
			SerializationHelper.deserializeObject(info, this);
		}

		/// <summary>
		/// Writes this object into info through SerializationHelper.serializeObject; this method
		/// and the constructor above form the ISerializable pair.
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			SerializationHelper.serializeObject(info, this);
		}
	}
}
