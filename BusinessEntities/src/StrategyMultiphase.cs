/*
 * Holds the settings of one multiphase-strategy program line on top of the common ProgramLine
 * values, and keeps each setting inside a fixed range. Every property checks its range in both the
 * setter and the getter. A failed check throws DataValidatingException with a key built from the
 * class and property name, such as StrategyMultiphase_PausePeriod, so a bad value is rejected when
 * it is assigned and again whenever it is read. clone builds a copy through a constructor that
 * takes the base values followed by these eleven settings, then copies Activity and TypeStr by
 * hand. GetObjectData hands the whole object to SerializationHelper.serializeObject.
 */
using System;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	[Serializable()]
	public partial class StrategyMultiphase : ProgramLine, ISerializable
	{
		#region Attributes

		/// <summary>
		/// Fields start at their type defaults. The ints start at 0, which every range below
		/// accepts, and timeOfLastIntake starts at DateTime.MinValue, whose hour and minute are
		/// both 0.
		/// </summary>
		private int maxDistInPercentOfDailyQuan;
		private int portionQuanInPercentOfDailyQuan;
		private int strategyFromPenNo;
		private int strategyToPenNo;
		private DateTime timeOfLastIntake;
		private int smallestDistQuanInKgForStartUp;
		private int maxWaitTimeInMinBeforeDist;
		private int strategyPeriodEnd;
		private int intakeNecessary;
		private int directDistribution;
		private int pausePeriod;

		#endregion Attributes

		/// <summary>
		/// The range is 0 to 100 inclusive: 100 is stored and 101 throws. The getter repeats the
		/// check, so a value that reached the field without this setter still shows up as an error
		/// when it is read.
		/// </summary>
		public int MaxDistInPercentOfDailyQuan
		{
			get
			{
                if (this.maxDistInPercentOfDailyQuan < 0 || this.maxDistInPercentOfDailyQuan > 100)
					throw new DataValidatingException("\nMaxDistInPercentOfDailyQuan property not between 0 and 100.", "StrategyMultiphase_MaxDistInPercentOfDailyQuan");
				return this.maxDistInPercentOfDailyQuan;
			}
			set
			{
                // The setter rejects the value before assigning it, so a failed set leaves the
                // previous value in place.
                if (value < 0 || value > 100)
					throw new DataValidatingException("\nMaxDistInPercentOfDailyQuan set value not between 0 and 100. Value was " + value + ".",
						"StrategyMultiphase_MaxDistInPercentOfDailyQuan");
				this.maxDistInPercentOfDailyQuan = value;
			}
		}

		/// <summary>
		/// Uses the same 0 to 100 range as MaxDistInPercentOfDailyQuan. The two are checked
		/// separately, so nothing here stops a portion larger than the maximum distribution.
		/// </summary>
		public int PortionQuanInPercentOfDailyQuan
		{
			get
			{
                if (this.portionQuanInPercentOfDailyQuan < 0 || this.portionQuanInPercentOfDailyQuan > 100)
					throw new DataValidatingException("\nPortionQuanInPercentOfDailyQuan property not between 0 and 100.", "StrategyMultiphase_PortionQuanInPercentOfDailyQuan");
				return this.portionQuanInPercentOfDailyQuan;
			}
			set
			{
                if (value < 0 || value > 100)
					throw new DataValidatingException("\nPortionQuanInPercentOfDailyQuan set value not between 0 and 100. Value was " + value + ".",
						"StrategyMultiphase_PortionQuanInPercentOfDailyQuan");
				this.portionQuanInPercentOfDailyQuan = value;
			}
		}

		/// <summary>
		/// Pen numbers run from 0 to 999. StrategyFromPenNo and StrategyToPenNo are each checked on
		/// their own, and no code here compares them, so a From value above the To value is stored
		/// as given.
		/// </summary>
		public int StrategyFromPenNo
		{
			get
			{
                if (this.strategyFromPenNo < 0 || this.strategyFromPenNo > 999)
					throw new DataValidatingException("\nStrategyFromPenNo property not between 0 and 999.", "StrategyMultiphase_StrategyFromPenNo");
				return this.strategyFromPenNo;
			}
			set
			{
                if (value < 0 || value > 999)
					throw new DataValidatingException("\nStrategyFromPenNo set value not between 0 and 999. Value was " + value + ".",
						"StrategyMultiphase_StrategyFromPenNo");
				this.strategyFromPenNo = value;
			}
		}

		public int StrategyToPenNo
		{
			get
			{
                if (this.strategyToPenNo < 0 || this.strategyToPenNo > 999)
					throw new DataValidatingException("\nStrategyToPenNo property not between 0 and 999.", "StrategyMultiphase_StrategyToPenNo");
				return this.strategyToPenNo;
			}
			set
			{
                if (value < 0 || value > 999)
					throw new DataValidatingException("\nStrategyToPenNo set value not between 0 and 999. Value was " + value + ".",
						"StrategyMultiphase_StrategyToPenNo");
				this.strategyToPenNo = value;
			}
		}

		/// <summary>
		/// Only the hour and minute are inspected. The date, the seconds and the Kind are stored
		/// exactly as passed in.
		/// </summary>
		public DateTime TimeOfLastIntake
		{
			get
			{
                if (this.timeOfLastIntake.Hour < 0 || this.timeOfLastIntake.Hour > 23 || this.timeOfLastIntake.Minute < 0 || this.timeOfLastIntake.Minute > 59)
					throw new DataValidatingException("\nTimeOfLastIntake property not a valid DateTime objekt.", "StrategyMultiphase_TimeOfLastIntake");
				return this.timeOfLastIntake;
			}
            set
            {
                if (value.Hour < 0 || value.Hour > 23 || value.Minute < 0 || value.Minute > 59)
                    throw new DataValidatingException("\nTimeOfLastIntake set value not a valid DateTime objekt.",
                        "StrategyMultiphase_TimeOfLastIntake");
                this.timeOfLastIntake = value;
            }
		}

		/// <summary>
		/// A quantity in kilograms, limited to 0 to 999. Because the property is an int, it holds
		/// whole kilograms only.
		/// </summary>
		public int SmallestDistQuanInKgForStartUp
		{
			get
			{
                if (this.smallestDistQuanInKgForStartUp < 0 || this.smallestDistQuanInKgForStartUp > 999)
					throw new DataValidatingException("\nSmallestDistQuanInKgForStartUp property not between 0 and 999.", "StrategyMultiphase_SmallestDistQuanInKgForStartUp");
				return this.smallestDistQuanInKgForStartUp;
			}
			set
			{
                if (value < 0 || value > 999)
					throw new DataValidatingException("\nSmallestDistQuanInKgForStartUp set value not between 0 and 999. Value was " + value + ".",
						"StrategyMultiphase_SmallestDistQuanInKgForStartUp");
				this.smallestDistQuanInKgForStartUp = value;
			}
		}

		/// <summary>
		/// Accepts 0 to 99 inclusive: 99 is the largest value stored and 100 throws.
		/// </summary>
		public int MaxWaitTimeInMinBeforeDist
		{
			get
			{
                if (this.maxWaitTimeInMinBeforeDist < 0 || this.maxWaitTimeInMinBeforeDist > 99)
					throw new DataValidatingException("\nMaxWaitTimeInMinBeforeDist property not between 0 and 99.", "StrategyMultiphase_MaxWaitTimeInMinBeforeDist");
				return this.maxWaitTimeInMinBeforeDist;
			}
			set
			{
                if (value < 0 || value > 99)
					throw new DataValidatingException("\nMaxWaitTimeInMinBeforeDist set value not between 0 and 99. Value was " + value + ".",
						"StrategyMultiphase_MaxWaitTimeInMinBeforeDist");
				this.maxWaitTimeInMinBeforeDist = value;
			}
		}

		/// <summary>
		/// StrategyPeriodEnd, IntakeNecessary, DirectDistribution and PausePeriod share the 0 to 25
		/// range. Each of them throws on 26 or on any negative value.
		/// </summary>
		public int StrategyPeriodEnd
		{
			get
			{
                if (this.strategyPeriodEnd < 0 || this.strategyPeriodEnd > 25)
					throw new DataValidatingException("\nStrategyPeriodEnd property not between 0 and 25.", "StrategyMultiphase_StrategyPeriodEnd");
				return this.strategyPeriodEnd;
			}
			set
			{
                if (value < 0 || value > 25)
					throw new DataValidatingException("\nStrategyPeriodEnd set value not between 0 and 25. Value was " + value + ".",
						"StrategyMultiphase_StrategyPeriodEnd");
				this.strategyPeriodEnd = value;
			}
		}

		public int IntakeNecessary
		{
			get
			{
                if (this.intakeNecessary < 0 || this.intakeNecessary > 25)
					throw new DataValidatingException("\nIntakeNecessary property not between 0 and 25.", "StrategyMultiphase_IntakeNecessary");
				return this.intakeNecessary;
			}
			set
			{
                if (value < 0 || value > 25)
					throw new DataValidatingException("\nIntakeNecessary set value not between 0 and 25. Value was " + value + ".",
						"StrategyMultiphase_IntakeNecessary");
				this.intakeNecessary = value;
			}
		}

		public int DirectDistribution
		{
			get
			{
                if (this.directDistribution < 0 || this.directDistribution > 25)
					throw new DataValidatingException("\nDirectDistribution property not between 0 and 25.", "StrategyMultiphase_DirectDistribution");
				return this.directDistribution;
			}
			set
			{
                if (value < 0 || value > 25)
					throw new DataValidatingException("\nDirectDistribution set value not between 0 and 25. Value was " + value + ".",
						"StrategyMultiphase_DirectDistribution");
				this.directDistribution = value;
			}
		}

		public int PausePeriod
		{
			get
			{
                if (this.pausePeriod < 0 || this.pausePeriod > 25)
					throw new DataValidatingException("\nPausePeriod property not between 0 and 25.", "StrategyMultiphase_PausePeriod");
				return this.pausePeriod;
			}
			set
			{
                if (value < 0 || value > 25)
					throw new DataValidatingException("\nPausePeriod set value not between 0 and 25. Value was " + value + ".",
						"StrategyMultiphase_PausePeriod");
				this.pausePeriod = value;
			}
		}

		#region Methods

		#region public ProgramLine clone ()

		/// <summary>
		/// Builds the copy by reading every property, so each getter re-validates its value, and a
		/// field holding an out-of-range value makes clone throw instead of copying it.
		/// </summary>
		public override ProgramLine clone()
		{
			// The base values Id through IsActive come first, followed by the eleven settings in
			// field order. This order must match the constructor's parameters: most of them are
			// ints, so a swapped pair would still compile.
			StrategyMultiphase clonedObject = new StrategyMultiphase(this.Id, this.Type, this.StepNumber, this.ScaleId, this.DigitalAgitatorSpeed,
				this.AnalogAgitatorSpeed, this.FK_ProgramProcess_Number, this.IsActive, this.MaxDistInPercentOfDailyQuan, this.PortionQuanInPercentOfDailyQuan,
				this.StrategyFromPenNo, this.StrategyToPenNo, this.TimeOfLastIntake, this.SmallestDistQuanInKgForStartUp, this.MaxWaitTimeInMinBeforeDist,
				this.StrategyPeriodEnd, this.IntakeNecessary, this.DirectDistribution, this.PausePeriod);
			// Activity and TypeStr are not among the constructor arguments, so they are assigned
			// here. Without these two lines the copy would keep whatever the constructor leaves in
			// them.
			clonedObject.Activity = this.Activity;
			clonedObject.TypeStr = this.TypeStr;
			return clonedObject;
		}
		#endregion public ProgramLine clone ()

		#region public void GetObjectData (SerializationInfo info, StreamingContext context)
		/// <summary>
		/// Passes only info and this to SerializationHelper.serializeObject; the context argument
		/// is not used.
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            SerializationHelper.serializeObject(info, this);
        }
		#endregion public void GetObjectData (SerializationInfo info, StreamingContext context)

		#endregion Methods
	}
}
