using System;

namespace Lanrarex.Ixvario.OverviewDB.SharedClasses
{
	/// <summary>
	/// One registration of a day. GroupDay is the day counted from the group's start; it starts
	/// at -1 and is set for the results of a group.
	/// </summary>
	[Serializable]
	public class DayResult
	{
		protected DateTime date;
		protected int groupDay = -1;

		public DayResult(DateTime date)
		{
			this.date = date;
		}

		public DateTime Date
		{
			get{return this.date;}
			set{this.date = value;}
		}

		public int GroupDay
		{
			get{return this.groupDay;}
			set{this.groupDay = value;}
		}
	}

	/// <summary>
	/// A reading taken at an hour of the day (Clock, 0-23): water, temperature or pH in Val.
	/// </summary>
	[Serializable]
	public class DayClockResult: DayResult
	{
		private double val;
		private int clock;
		private int pigCount;

		public DayClockResult(DateTime date, double val, int clock, int pigCount): base(date)
		{
			this.val = val;
			this.clock = clock;
			this.pigCount = pigCount;
		}

		public double Val
		{
			get{return this.val;}
			set{this.val = value;}
		}

		public int Clock
		{
			get{return this.clock;}
			set{this.clock = value;}
		}

		public int PigCount
		{
			get{return this.pigCount;}
			set{this.pigCount = value;}
		}
	}

	[Serializable]
	public class DayFeedingResult: DayResult
	{
		private double kg;
		private double fesv;
		private double fedr;
		private int pigCount;

		public DayFeedingResult(DateTime date, int groupDay, double kg, double fesv, double fedr, int pigCount): base(date)
		{
			this.groupDay = groupDay;
			this.kg = kg;
			this.fesv = fesv;
			this.fedr = fedr;
			this.pigCount = pigCount;
		}

		public double Kg
		{
			get{return this.kg;}
			set{this.kg = value;}
		}

		public double Fesv
		{
			get{return this.fesv;}
			set{this.fesv = value;}
		}

		public double Fedr
		{
			get{return this.fedr;}
			set{this.fedr = value;}
		}

		public int PigCount
		{
			get{return this.pigCount;}
			set{this.pigCount = value;}
		}
	}

	/// <summary>
	/// Dead pigs of a day. Val is their average weight, SumDeadPigCount the deaths counted up to
	/// and including this day.
	/// </summary>
	[Serializable]
	public class DayDeadResult: DayResult
	{
		private double val;
		private int deadPigCount;
		private int pigCount;
		private int sumDeadPigCount;

		public DayDeadResult(DateTime date, double val, int deadPigCount, int pigCount, int sumDeadPigCount): base(date)
		{
			this.val = val;
			this.deadPigCount = deadPigCount;
			this.pigCount = pigCount;
			this.sumDeadPigCount = sumDeadPigCount;
		}

		public double Val
		{
			get{return this.val;}
			set{this.val = value;}
		}

		public int DeadPigCount
		{
			get{return this.deadPigCount;}
			set{this.deadPigCount = value;}
		}

		public int PigCount
		{
			get{return this.pigCount;}
			set{this.pigCount = value;}
		}

		public int SumDeadPigCount
		{
			get{return this.sumDeadPigCount;}
			set{this.sumDeadPigCount = value;}
		}

		/// <summary>
		/// SumDeadPigCount in percent of PigCount; 0 when the pig count is not above 0.
		/// </summary>
		public double DeadPigCountPercentage
		{
			get{return pigCount > 0 ? sumDeadPigCount * 100.0 / pigCount : 0;}
		}
	}
}
