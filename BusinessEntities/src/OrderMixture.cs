/*
 * Holds the settings of one order-mixture program step on top of the ProgramLine base. Each int,
 * double and enum property tests its field in both accessors, with a range or Enum.IsDefined, so a
 * bad value throws DataValidatingException when it is set and again whenever it is read. The bool
 * flags accept any value. A line is built empty and filled through its setters, copied with
 * clone(), and passed whole to SerializationHelper in both directions.
 */
using System;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	/// <summary>
	/// Order mixture step: orders a mixture for the pens from FirstPenInIntakeCalculation to
	/// LastPenInIntakeCalcultion. Ranges and enums are checked on get and set like the other steps.
	/// </summary>
	[Serializable]
	public class OrderMixture : ProgramLine, ISerializable
	{
		/// <summary>
		/// Every int default, 0, lies inside its property's range, so a new OrderMixture can be
		/// read without throwing; a default moved outside its range would make that getter throw on
		/// a fresh object.
		/// </summary>
		private int otherScale = 0;
		private int processControllerNo = 0;
		private int intakeInPercentOfDailyQuantity = 0;
		private int intakeNumber = 0;
		private int maxIntakeAtPen = 0;
		private int firstPenInIntakeCalculation = 0;
		private int lastPenInIntakeCalcultion = 0;
		private int mixture = 0;
		/// <summary>
		/// The enum defaults must be defined members of their enums, or the getters throw on a new
		/// object.
		/// </summary>
		private ADD_QUANTITY addQuantity = ADD_QUANTITY.NONE;
		private double regulationQuantity = 0;
		private INTAKE_MIX intakeMix = INTAKE_MIX.REGULAR_MIX;
		/// <summary>
		/// The only flag that starts true, so CalculateWithRestQuantity reads true until it is set.
		/// </summary>
		private bool calculateWithRestQuantity = true;
		private bool decompositionOfRestQuantityTank = false;
		private bool decompositionOfRestQuantityPipes = false;
		private bool isResidueFree = false;
		private bool splitFeedingPrPipe = false;

		public OrderMixture() : base()
		{
		}

		public int OtherScale
		{
			get
			{
				// Bounds are inclusive: 0 and 5 pass, -1 or 6 throws. The getter's message omits
				// the value, while the setter's adds it, for example "Value was 6.".
				if (0 > otherScale || otherScale > 5)
					throw new DataValidatingException("\nOtherScale property not between 0 and 5.", "OrderMixture_OtherScale");
				return otherScale;
			}
			set
			{
				if (0 > value || value > 5)
					throw new DataValidatingException("\nOtherScale set value not between 0 and 5. Value was " + value + ".", "OrderMixture_OtherScale");
				otherScale = value;
			}
		}

		public int ProcessControllerNo
		{
			get
			{
				// Same 0 to 199 range as OrderAtPcid in MP_CheckMixSiloSensors.
				if (0 > processControllerNo || processControllerNo > 199)
					throw new DataValidatingException("\nProcessControllerNo property not between 0 and 199.", "OrderMixture_ProcessControllerNo");
				return processControllerNo;
			}
			set
			{
				if (0 > value || value > 199)
					throw new DataValidatingException("\nProcessControllerNo set value not between 0 and 199. Value was " + value + ".", "OrderMixture_ProcessControllerNo");
				processControllerNo = value;
			}
		}

		public int IntakeInPercentOfDailyQuantity
		{
			get
			{
				if (0 > intakeInPercentOfDailyQuantity || intakeInPercentOfDailyQuantity > 100)
					throw new DataValidatingException("\nIntakeInPercentOfDailyQuantity property not between 0 and 100.", "OrderMixture_IntakeInPercentOfDailyQuantity");
				return intakeInPercentOfDailyQuantity;
			}
			set
			{
				// A whole-number percentage: 100 passes, 101 throws.
				if (0 > value || value > 100)
					throw new DataValidatingException("\nIntakeInPercentOfDailyQuantity set value not between 0 and 100. Value was " + value + ".", "OrderMixture_IntakeInPercentOfDailyQuantity");
				intakeInPercentOfDailyQuantity = value;
			}
		}

		public int IntakeNumber
		{
			get
			{
				// Only five intake numbers, 0 through 4, are accepted.
				if (0 > intakeNumber || intakeNumber > 4)
					throw new DataValidatingException("\nIntakeNumber property not between 0 and 4.", "OrderMixture_IntakeNumber");
				return intakeNumber;
			}
			set
			{
				if (0 > value || value > 4)
					throw new DataValidatingException("\nIntakeNumber set value not between 0 and 4. Value was " + value + ".", "OrderMixture_IntakeNumber");
				intakeNumber = value;
			}
		}

		public int MaxIntakeAtPen
		{
			get
			{
				if (0 > maxIntakeAtPen || maxIntakeAtPen > 100)
					throw new DataValidatingException("\nMaxIntakeAtPen property not between 0 and 100.", "OrderMixture_MaxIntakeAtPen");
				return maxIntakeAtPen;
			}
			set
			{
				if (0 > value || value > 100)
					throw new DataValidatingException("\nMaxIntakeAtPen set value not between 0 and 100. Value was " + value + ".", "OrderMixture_MaxIntakeAtPen");
				maxIntakeAtPen = value;
			}
		}

		public int FirstPenInIntakeCalculation
		{
			get
			{
				// Each pen bound is checked on its own; nothing here requires
				// FirstPenInIntakeCalculation to be at most LastPenInIntakeCalcultion, so first 20
				// and last 10 are both stored.
				if (0 > firstPenInIntakeCalculation || firstPenInIntakeCalculation > 999)
					throw new DataValidatingException("\nFirstPenInIntakeCalculation property not between 0 and 999.", "OrderMixture_FirstPenInIntakeCalculation");
				return firstPenInIntakeCalculation;
			}
			set
			{
				if (0 > value || value > 999)
					throw new DataValidatingException("\nFirstPenInIntakeCalculation set value not between 0 and 999. Value was " + value + ".", "OrderMixture_FirstPenInIntakeCalculation");
				firstPenInIntakeCalculation = value;
			}
		}

		public int LastPenInIntakeCalcultion
		{
			get
			{
				if (0 > lastPenInIntakeCalcultion || lastPenInIntakeCalcultion > 999)
					throw new DataValidatingException("\nLastPenInIntakeCalcultion property not between 0 and 999.", "OrderMixture_LastPenInIntakeCalcultion");
				return lastPenInIntakeCalcultion;
			}
			set
			{
				if (0 > value || value > 999)
					throw new DataValidatingException("\nLastPenInIntakeCalcultion set value not between 0 and 999. Value was " + value + ".", "OrderMixture_LastPenInIntakeCalcultion");
				lastPenInIntakeCalcultion = value;
			}
		}

		public int Mixture
		{
			get
			{
				if (0 > mixture || mixture > 50)
					throw new DataValidatingException("\nMixture property not between 0 and 50.", "OrderMixture_Mixture");
				return mixture;
			}
			set
			{
				if (0 > value || value > 50)
					throw new DataValidatingException("\nMixture set value not between 0 and 50. Value was " + value + ".", "OrderMixture_Mixture");
				mixture = value;
			}
		}

		public ADD_QUANTITY AddQuantity
		{
			get
			{
				// Enum.IsDefined tests the underlying number, so a value cast from an int that
				// matches no ADD_QUANTITY member throws here.
				if (!Enum.IsDefined(typeof(ADD_QUANTITY), addQuantity))
					throw new DataValidatingException("\nAddQuantity property not a valid enum.", "OrderMixture_AddQuantity");
				return addQuantity;
			}
			set
			{
				if (!Enum.IsDefined(typeof(ADD_QUANTITY), value))
					throw new DataValidatingException("\nAddQuantity set value not a valid enum. Value was " + value + ".", "OrderMixture_AddQuantity");
				addQuantity = value;
			}
		}

		public double RegulationQuantity
		{
			get
			{
				// The upper bound is the double 99999.999, so 99999.999 passes and 100000 throws;
				// the value is not rounded to three decimals.
				if (0 > regulationQuantity || regulationQuantity > 99999.999)
					throw new DataValidatingException("\nRegulationQuantity property not between 0 and 99999.999.", "OrderMixture_RegulationQuantity");
				return regulationQuantity;
			}
			set
			{
				if (0 > value || value > 99999.999)
					throw new DataValidatingException("\nRegulationQuantity set value not between 0 and 99999.999. Value was " + value + ".", "OrderMixture_RegulationQuantity");
				regulationQuantity = value;
			}
		}

		public INTAKE_MIX IntakeMix
		{
			get
			{
				if (!Enum.IsDefined(typeof(INTAKE_MIX), intakeMix))
					throw new DataValidatingException("\nIntakeMix property not a valid enum.", "OrderMixture_IntakeMix");
				return intakeMix;
			}
			set
			{
				if (!Enum.IsDefined(typeof(INTAKE_MIX), value))
					throw new DataValidatingException("\nIntakeMix set value not a valid enum. Value was " + value + ".", "OrderMixture_IntakeMix");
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

		public bool SplitFeedingPrPipe
		{
			get { return splitFeedingPrPipe; }
			set { splitFeedingPrPipe = value; }
		}

		/// <summary>
		/// All fields are values, so a member-wise copy shares nothing with this line.
		/// </summary>
		public override ProgramLine clone()
		{
			// No constructor or setter runs, so the copy keeps every field exactly as stored,
			// inherited ones too, including values the getters would reject. Base values come
			// along without the explicit Activity and TypeStr copying the other steps do.
			return (OrderMixture)this.MemberwiseClone();
		}

		/// <summary>
		/// Field initializers run before this body, so any field SerializationHelper does not
		/// restore keeps its default, for example CalculateWithRestQuantity as true.
		/// </summary>
		public OrderMixture(SerializationInfo info, StreamingContext context)
		{
			SerializationHelper.deserializeObject(info, this);
		}

		/// <summary>
		/// Pairs with the constructor above: both hand the whole object to SerializationHelper, so
		/// this class lists no field names for serialization.
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			SerializationHelper.serializeObject(info, this);
		}
	}
}
