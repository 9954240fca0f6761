/*
 * Holds a program line's strategy settings as ints, one time of day and one INTAKE_MIX value, each
 * kept behind a property that tests an inclusive range or enum membership on both set and get. A
 * failed test throws DataValidatingException whose second argument is a key of the form
 * Strategy_<Property>. The setter tests before storing, so a rejected value never replaces the old
 * one. clone reads every value back through these getters into a new Strategy and then copies
 * three base properties that the constructor does not take. GetObjectData passes the whole object
 * to SerializationHelper for serialization.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

// Skal modellere Strategy tabelen i Databasen!

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities {
	/// <summary>
	/// Summary description for Strategy.
	/// </summary>
	[Serializable]
	public partial class Strategy : ProgramLine, ISerializable
	{
		/// <summary>
		/// These fields start at 0, which passes every range check here, so a new Strategy can be
		/// read without setting anything.
		/// </summary>
		int					maxDistInPercentOfDailyQuan;
		/// <summary>
		/// Inclusive range 0..100: a set of 100 is stored, while 101 or -1 throws.
		/// </summary>
		public int MaxDistInPercentOfDailyQuan
		{
			get
			{
				// The getter repeats the setter's test on the stored field, so a value that
				// reached the field without passing through the setter is caught when read rather
				// than when stored.
				if    (0 > maxDistInPercentOfDailyQuan
					|| maxDistInPercentOfDailyQuan > 100)
					throw new DataValidatingException
						("\nMaxDistInPercentOfDailyQuan property not between 0 and 100.",
						 "Strategy_MaxDistInPercentOfDailyQuan");
				return maxDistInPercentOfDailyQuan;
			}
			set
			{
				// The test runs before assignment, so a rejected set leaves the previous value in
				// place; the message appends the rejected number, so 101 gives "...Value was
				// 101.".
				if    (0 > value
					|| value > 100)
					throw new DataValidatingException
						("\nMaxDistInPercentOfDailyQuan set value not between 0 and 100. Value was "
						 + value
						 + ".",
						 "Strategy_MaxDistInPercentOfDailyQuan");
				maxDistInPercentOfDailyQuan = value;
			}
		}

		int					portionQuanInPercentOfDailyQuan;
		/// <summary>
		/// Same 0..100 range as MaxDistInPercentOfDailyQuan, but the two are checked independently,
		/// so nothing here limits their sum or their order.
		/// </summary>
		public int PortionQuanInPercentOfDailyQuan
		{
			get
			{
				if    (0 > portionQuanInPercentOfDailyQuan
					|| portionQuanInPercentOfDailyQuan > 100)
					throw new DataValidatingException
						("\nPortionQuanInPercentOfDailyQuan property not between 0 and 100.",
						 "Strategy_PortionQuanInPercentOfDailyQuan");
				return portionQuanInPercentOfDailyQuan;
			}
			set
			{
				if    (0 > value
					|| value > 100)
					throw new DataValidatingException
						("\nPortionQuanInPercentOfDailyQuan set value not between 0 and 100. Value was "
						 + value
						 + ".",
						 "Strategy_PortionQuanInPercentOfDailyQuan");
				portionQuanInPercentOfDailyQuan = value;
			}
		}

		int					intakeDistNo;
		public int IntakeDistNo
		{
			get
			{
				// IntakeDistNo allows 0..4.
				if    (0 > intakeDistNo
					|| intakeDistNo > 4)
					throw new DataValidatingException
						("\nIntakeDistNo property not between 0 and 4.",
						 "Strategy_IntakeDistNo");
				return intakeDistNo;
			}
			set
			{
				// A set of 5 throws with key Strategy_IntakeDistNo and intakeDistNo keeps its
				// earlier value.
				if    (0 > value
					|| value > 4)
					throw new DataValidatingException
						("\nIntakeDistNo set value not between 0 and 4. Value was "
						 + value
						 + ".",
						 "Strategy_IntakeDistNo");
				intakeDistNo = value;
			}
		}
 
		int					strategyFromPenNo;
		/// <summary>
		/// StrategyFromPenNo and StrategyToPenNo each accept 0..999 on their own; neither setter
		/// compares them, so a from-pen above the to-pen is stored as given.
		/// </summary>
		public int StrategyFromPenNo
		{
			get
			{
				if    (0 > strategyFromPenNo
					|| strategyFromPenNo > 999)
					throw new DataValidatingException
						("\nStrategyFromPenNo property not between 0 and 999.",
						 "Strategy_StrategyFromPenNo");
				return strategyFromPenNo;
			}
			set
			{
				if    (0 > value
					|| value > 999)
					throw new DataValidatingException
						("\nStrategyFromPenNo set value not between 0 and 999. Value was "
						 + value
						 + ".",
						 "Strategy_StrategyFromPenNo");
				strategyFromPenNo = value;
			}
		}

		int					mix;
		/// <summary>
		/// Narrower than the pen numbers: 0..50 inclusive, so 50 passes and 51 throws with key
		/// Strategy_Mix.
		/// </summary>
		public int Mix
		{
			get
			{
				if    (0 > mix
					|| mix > 50)
					throw new DataValidatingException
						("\nMix property not between 0 and 50.",
						 "Strategy_Mix");
				return mix;
			}
			set
			{
				if    (0 > value
					|| value > 50)
					throw new DataValidatingException
						("\nMix set value not between 0 and 50. Value was "
						 + value
						 + ".",
						 "Strategy_Mix");
				mix = value;
			}
		}
  
		int					strategyToPenNo;
		public int StrategyToPenNo
		{
			get
			{
				if    (0 > strategyToPenNo
					|| strategyToPenNo > 999)
					throw new DataValidatingException
						("\nStrategyToPenNo property not between 0 and 999.",
						 "Strategy_StrategyToPenNo");
				return strategyToPenNo;
			}
			set
			{
				if    (0 > value
					|| value > 999)
					throw new DataValidatingException
						("\nStrategyToPenNo set value not between 0 and 999. Value was "
						 + value
						 + ".",
						 "Strategy_StrategyToPenNo");
				strategyToPenNo = value;
			}
		}

		/// <summary>
		/// The default DateTime is midnight on 1 January 0001, which passes the Hour and Minute
		/// check.
		/// </summary>
		DateTime			timeOfLastIntake;
		/// <summary>
		/// Only Hour and Minute are tested; the date part, the seconds and the Kind are stored
		/// exactly as given.
		/// </summary>
		public DateTime TimeOfLastIntake
		{
			get
			{
				if (0 > timeOfLastIntake.Hour
					|| timeOfLastIntake.Hour > 23
					|| 0 > timeOfLastIntake.Minute
					|| timeOfLastIntake.Minute > 59)
					throw new DataValidatingException
						("\nTimeOfLastIntake property not a valid DateTime objekt.",
						"Strategy_TimeOfLastIntake");
				return timeOfLastIntake;
			}
			set
			{
				// The setter and getter test the same four conditions, so any value this setter
				// accepts is also returned by the getter.
				if    (0 > value.Hour
					|| value.Hour > 23
					|| 0 > value.Minute
					|| value.Minute > 59)
					throw new DataValidatingException
						("\nTimeOfLastIntake set value not a valid DateTime objekt.",
						"Strategy_TimeOfLastIntake");
				timeOfLastIntake = value;
			}
		}
  
		int					smallestDistQuanInKgForStartUp;
		/// <summary>
		/// Whole kilograms from 0 to 999; being an int, a fractional quantity cannot be held here.
		/// </summary>
		public int SmallestDistQuanInKgForStartUp
		{
			get
			{
				if    (0 > smallestDistQuanInKgForStartUp
					|| smallestDistQuanInKgForStartUp > 999)
					throw new DataValidatingException
						("\nSmallestDistQuanInKgForStartUp property not between 0 and 999.",
						 "Strategy_SmallestDistQuanInKgForStartUp");
				return smallestDistQuanInKgForStartUp;
			}
			set
			{
				if    (0 > value
					|| value > 999)
					throw new DataValidatingException
						("\nSmallestDistQuanInKgForStartUp set value not between 0 and 999. Value was "
						 + value
						 + ".",
						 "Strategy_SmallestDistQuanInKgForStartUp");
				smallestDistQuanInKgForStartUp = value;
			}
		}

		int					maxWaitTimeInMinBeforeDist;
		/// <summary>
		/// Minutes from 0 to 99 inclusive; 100 throws with key Strategy_MaxWaitTimeInMinBeforeDist.
		/// </summary>
		public int MaxWaitTimeInMinBeforeDist
		{
			get
			{
				if    (0 > maxWaitTimeInMinBeforeDist
					|| maxWaitTimeInMinBeforeDist > 99)
					throw new DataValidatingException
						("\nMaxWaitTimeInMinBeforeDist property not between 0 and 99.",
						 "Strategy_MaxWaitTimeInMinBeforeDist");
				return maxWaitTimeInMinBeforeDist;
			}
			set
			{
				if    (0 > value
					|| value > 99)
					throw new DataValidatingException
						("\nMaxWaitTimeInMinBeforeDist set value not between 0 and 99. Value was "
						 + value
						 + ".",
						 "Strategy_MaxWaitTimeInMinBeforeDist");
				maxWaitTimeInMinBeforeDist = value;
			}
		}

		int					strategyPeriodEnd;
		public int StrategyPeriodEnd
		{
			get
			{
				// StrategyPeriodEnd, IntakeNecessary, DirectDistribution and PausePeriod share the
				// same 0..25 range.
				if    (0 > strategyPeriodEnd
					|| strategyPeriodEnd > 25)
					throw new DataValidatingException
						("\nStrategyPeriodEnd property not between 0 and 25.",
						 "Strategy_StrategyPeriodEnd");
				return strategyPeriodEnd;
			}
			set
			{
				// As with the other int properties, an exception leaves strategyPeriodEnd
				// unchanged, so a caller that catches it keeps a consistent object.
				if    (0 > value
					|| value > 25)
					throw new DataValidatingException
						("\nStrategyPeriodEnd set value not between 0 and 25. Value was "
						 + value
						 + ".",
						 "Strategy_StrategyPeriodEnd");
				strategyPeriodEnd = value;
			}
		}

		int					intakeNecessary;
		public int IntakeNecessary
		{
			get
			{
				if    (0 > intakeNecessary
					|| intakeNecessary > 25)
					throw new DataValidatingException
						("\nIntakeNecessary property not between 0 and 25.",
						 "Strategy_IntakeNecessary");
				return intakeNecessary;
			}
			set
			{
				if    (0 > value
					|| value > 25)
					throw new DataValidatingException
						("\nIntakeNecessary set value not between 0 and 25. Value was "
						 + value
						 + ".",
						 "Strategy_IntakeNecessary");
				intakeNecessary = value;
			}
		}

		int					directDistribution;
		public int DirectDistribution
		{
			get
			{
				if    (0 > directDistribution
					|| directDistribution > 25)
					throw new DataValidatingException
						("\nDirectDistribution property not between 0 and 25.",
						 "Strategy_DirectDistribution");
				return directDistribution;
			}
			set
			{
				if    (0 > value
					|| value > 25)
					throw new DataValidatingException
						("\nDirectDistribution set value not between 0 and 25. Value was "
						 + value
						 + ".",
						 "Strategy_DirectDistribution");
				directDistribution = value;
			}
		}

		int					pausePeriod;
		public int PausePeriod
		{
			get
			{
				if    (0 > pausePeriod
					|| pausePeriod > 25)
					throw new DataValidatingException
						("\nPausePeriod property not between 0 and 25.",
						 "Strategy_PausePeriod");
				return pausePeriod;
			}
			set
			{
				if    (0 > value
					|| value > 25)
					throw new DataValidatingException
						("\nPausePeriod set value not between 0 and 25. Value was "
						 + value
						 + ".",
						 "Strategy_PausePeriod");
				pausePeriod = value;
			}
		}

		INTAKE_MIX			intakeMix;
		/// <summary>
		/// Membership, not a numeric range, decides validity here.
		/// </summary>
		public INTAKE_MIX IntakeMix
		{
			get
			{
				// The default intakeMix is the enum's zero value; if INTAKE_MIX has no member
				// equal to 0, reading it on a new object throws.
				if (!Enum.IsDefined(typeof(INTAKE_MIX), intakeMix))
					throw new DataValidatingException
						("\nIntakeMix property not a valid enum.",
						 "Strategy_IntakeMix");
				return intakeMix;
			}
			set
			{
				// Enum.IsDefined looks for a named member, so a value made by casting an unnamed
				// int, or by combining members, is rejected before it is stored.
				if (!Enum.IsDefined(typeof(INTAKE_MIX), value))
					throw new DataValidatingException
						("\nIntakeMix set value not a valid enum. Value was "
						 + value
						 + ".",
						 "Strategy_IntakeMix");
				intakeMix = value;
			}
		}

		// Cloning.
		public override ProgramLine clone()
		{
			// This clone carries over both agitator speeds and the Id, unlike SetValveStatus, so
			// each subclass has its own copy rules.
			Strategy clone = new Strategy(
				this.Id,
				this.Type,
				this.StepNumber,
				this.ScaleId,
				this.DigitalAgitatorSpeed,
				this.AnalogAgitatorSpeed,
				this.FK_ProgramProcess_Number,
				this.IsActive,
				this.MaxDistInPercentOfDailyQuan,
				this.PortionQuanInPercentOfDailyQuan,
				this.IntakeDistNo,
				this.StrategyFromPenNo,
				this.Mix,
				this.StrategyToPenNo,
				this.TimeOfLastIntake,
				this.SmallestDistQuanInKgForStartUp,
				this.MaxWaitTimeInMinBeforeDist,
				this.StrategyPeriodEnd,
				this.IntakeNecessary,
				this.DirectDistribution,
				this.PausePeriod,
				this.IntakeMix
				);
			// The constructor arguments above are read through the getters, so cloning an object
			// that holds an out-of-range value throws before reaching this line; SimpleCheck,
			// Activity and TypeStr are not constructor arguments, so each is copied here, and a
			// clone that skipped one would hold that property's default.
			clone.SimpleCheck = this.SimpleCheck;
			clone.Activity = this.Activity;
			clone.TypeStr = this.TypeStr;
			// The result is typed as ProgramLine, so a caller needs a cast to Strategy to reach
			// the strategy properties of the copy.
			return clone;
		}

		// Serialization
		[SecurityPermissionAttribute(SecurityAction.Demand, SerializationFormatter=true)]
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Strategy has no SerializationInfo constructor in this file, so deserializing it
			// needs one from another part of the partial class.
			SerializationHelper.serializeObject(
				info,
				this
				);
		}
	}
}
