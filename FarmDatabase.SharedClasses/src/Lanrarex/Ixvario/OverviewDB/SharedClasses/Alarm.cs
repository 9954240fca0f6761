using System;

namespace Lanrarex.Ixvario.OverviewDB.SharedClasses
{
	/// <summary>
	/// The overview database keeps the type as text and reads it back by member name, so both
	/// spellings in use are members; the upper-case ones are the same values as the others.
	/// </summary>
	public enum ALARM_RESULT_TYPE
	{
		Feed = 0,
		Water = 1,
		Temperature = 2,
		DeadPigs = 3,
		PH = 4,
		FEED = Feed,
		WATER = Water,
		TEMPERATURE = Temperature,
		DEAD = DeadPigs
	}

	/// <summary>
	/// One alarm raised on a farm's readings: Val is the value that crossed the limit of its
	/// AlarmResultType, Sections names the sections it concerns.
	/// </summary>
	[Serializable]
	public class Alarm: Super
	{
		private int farmId;
		private int pcId;
		private int alarmSourceId;
		private double val;
		private ALARM_RESULT_TYPE alarmResultType;
		private string sections;

		public Alarm(int id, int farmId, int pcId, int alarmSourceId, double val, ALARM_RESULT_TYPE alarmResultType, DateTime regDate, string sections)
		{
			this.id = id;
			this.regDate = regDate;
			this.farmId = farmId;
			this.pcId = pcId;
			this.alarmSourceId = alarmSourceId;
			this.val = val;
			this.alarmResultType = alarmResultType;
			this.sections = sections;
		}

		public int FarmId
		{
			get{return this.farmId;}
			set{this.farmId = value;}
		}

		public int PcId
		{
			get{return this.pcId;}
			set{this.pcId = value;}
		}

		public int AlarmSourceId
		{
			get{return this.alarmSourceId;}
			set{this.alarmSourceId = value;}
		}

		public double Val
		{
			get{return this.val;}
			set{this.val = value;}
		}

		public ALARM_RESULT_TYPE AlarmResultType
		{
			get{return this.alarmResultType;}
			set{this.alarmResultType = value;}
		}

		public string Sections
		{
			get{return this.sections;}
			set{this.sections = value;}
		}
	}

	/// <summary>
	/// The alarm limits of the four watched measurements. A new instance holds one Setting per
	/// measurement whose Id is the measurement's ALARM_RESULT_TYPE value, which is also its row id
	/// in the overview database.
	/// </summary>
	[Serializable]
	public class AlarmSettings
	{
		private Setting feedingUsage = new Setting(ALARM_RESULT_TYPE.Feed);
		private Setting waterUsage = new Setting(ALARM_RESULT_TYPE.Water);
		private Setting temperature = new Setting(ALARM_RESULT_TYPE.Temperature);
		private Setting deadPigs = new Setting(ALARM_RESULT_TYPE.DeadPigs);

		public AlarmSettings()
		{
		}

		public Setting FeedingUsage
		{
			get{return this.feedingUsage;}
			set{this.feedingUsage = value;}
		}

		public Setting WaterUsage
		{
			get{return this.waterUsage;}
			set{this.waterUsage = value;}
		}

		public Setting Temperature
		{
			get{return this.temperature;}
			set{this.temperature = value;}
		}

		public Setting DeadPigs
		{
			get{return this.deadPigs;}
			set{this.deadPigs = value;}
		}

		/// <summary>
		/// An alarm is raised when a value goes above ValueAbove or below ValueBelow; at most
		/// MaxSmsCount text messages are sent for it.
		/// </summary>
		[Serializable]
		public class Setting
		{
			private int id;
			private ALARM_RESULT_TYPE type;
			private double valueAbove;
			private double valueBelow;
			private int maxSmsCount;

			public Setting(ALARM_RESULT_TYPE type)
			{
				this.id = (int)type;
				this.type = type;
			}

			public int Id
			{
				get{return this.id;}
				set{this.id = value;}
			}

			public ALARM_RESULT_TYPE Type
			{
				get{return this.type;}
				set{this.type = value;}
			}

			public double ValueAbove
			{
				get{return this.valueAbove;}
				set{this.valueAbove = value;}
			}

			public double ValueBelow
			{
				get{return this.valueBelow;}
				set{this.valueBelow = value;}
			}

			public int MaxSmsCount
			{
				get{return this.maxSmsCount;}
				set{this.maxSmsCount = value;}
			}
		}
	}
}
