/*
 * Defines serializable data records, each a set of private fields behind get/set properties that
 * store and return values without checks or side effects. All but ProcessControllerRetrievalDate
 * derive from Super, which holds the shared id and regDate. Numeric fields start at -1 and are
 * overwritten only by a full constructor or a setter, so an object from a parameterless
 * constructor keeps -1 in every field never assigned. Group is the one type with computed state:
 * GroupDay is derived from the current clock on each read.
 */
using System;

namespace Lanrarex.Ixvario.OverviewDB.SharedClasses 
{
	/// <summary>
	/// Serializable is needed on this base and on every subclass because the attribute is not
	/// inherited. Serializers that honour it write private fields by name, so renaming a field can
	/// change the stored form.
	/// </summary>
	[Serializable]
	public class Super
	{
	
		/// <summary>
		/// Starts at -1 so a record built without arguments carries -1 rather than 0 until an Id is
		/// set. regDate has no initializer and stays at DateTime.MinValue.
		/// </summary>
		protected int id = -1;
		protected DateTime regDate;

		public Super()
		{
			
		}
		public Super(int id, DateTime regDate)
		{
			this.id=id;
			this.regDate=regDate;
		}		


		public int Id
		{
			get{return this.id;}
			set{this.id = value;}
		}
		

		public DateTime RegDate
		{
			get{return this.regDate;}
			set{this.regDate = value;}
		}
	}


	[Serializable]
	public class DeadPigs: Super
	{
		private int pcId = -1;
		private int groupId = -1;
		private int sectionId = -1;
		private int deadPigsCount = -1;
		private double avgWeight = -1;

		public DeadPigs()
		{

		}
		/// <summary>
		/// Assigns the inherited protected id and regDate directly instead of chaining to Super(id,
		/// regDate). The result is the same because Super's parameterless constructor runs first.
		/// The deadPigs argument is stored in deadPigsCount.
		/// </summary>
		public DeadPigs(int id, int pcId, int groupId, int sectionId, DateTime regDate, int deadPigs, double avgWeight)
		{
			this.pcId = pcId;
			this.id = id;
			this.groupId=groupId;
			this.sectionId = sectionId;
			this.regDate = regDate;
			this.deadPigsCount = deadPigs;
			this.avgWeight = avgWeight;
		}

		public int PcId
		{
			get{return this.pcId;}
			set{this.pcId = value;}
		}

		public int GroupId
		{
			get{return this.groupId;}
			set{this.groupId = value;}
		}

		public int SectionId
		{
			get{return this.sectionId;}
			set{this.sectionId = value;}
		}
		
		public double AvgWeight
		{
			get{return this.avgWeight;}
			set{this.avgWeight = value;}
		}

		public int DeadPigsCount
		{
			get{return this.deadPigsCount;}
			set{this.deadPigsCount = value;}
		}
	}
	 

	[Serializable]
	public class FeedingUsage: Super
	{
		private int groupId = -1;
		private int sectionId = -1;
		/// <summary>
		/// kg, fesv and fedr start at -1, so a sum over default-built records would count -1 for
		/// each unset value.
		/// </summary>
		private double kg = -1;
		private double fesv = -1;
		private double fedr = -1;
		private int pcId = -1;
		private int farmId = -1;

		public FeedingUsage()
		{
			
		}
		/// <summary>
		/// Leaves pcId and farmId at -1; the longer overload below sets them too.
		/// </summary>
		public FeedingUsage(int id, int groupId, int sectionId, DateTime regDate,  double kg, double fesv, double fedr)
		{
			this.id = id;
			this.groupId=groupId;
			this.sectionId = sectionId;
			this.regDate = regDate;
			this.kg = kg;
			this.fesv = fesv;
			this.fedr = fedr;
		}
		public FeedingUsage(int id, int groupId, int sectionId, DateTime regDate,  double kg, double fesv, double fedr, int pcId, int farmId)
		{
			this.id = id;
			this.groupId=groupId;
			this.sectionId = sectionId;
			this.regDate = regDate;
			this.kg = kg;
			this.fesv = fesv;
			this.fedr = fedr;
			this.pcId = pcId;
			this.farmId = farmId;
		}

		public int GroupId
		{
			get{return this.groupId;}
			set{this.groupId = value;}
		}

		public int SectionId
		{
			get{return this.sectionId;}
			set{this.sectionId = value;}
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

		public int PcId
		{
			get{return this.pcId;}
			set{this.pcId = value;}
		}

		public int FarmId
		{
			get{return this.farmId;}
			set{this.farmId = value;}
		}
	}
	
	[Serializable]
	public class Group: Super
	{
		private int groupId = -1;
		private int pigCount = -1;
		/// <summary>
		/// Both dates default to the moment of construction, not DateTime.MinValue. A default-built
		/// group therefore reports GroupDay 0 until a full day has passed.
		/// </summary>
		private DateTime start_date = DateTime.Now;
		private DateTime end_date = DateTime.Now;

		public Group()
		{
			
		}

		/// <summary>
		/// id is the inherited record key and groupId is stored separately; neither is checked
		/// against the other.
		/// </summary>
		public Group(int id, int groupId , DateTime regDate, int pigCount, DateTime start_date, DateTime end_date)
		{
			this.id = id;
			this.groupId=groupId;
			this.regDate = regDate;
			this.pigCount = pigCount;
			this.start_date = start_date;
			this.end_date = end_date;
		}

		public int GroupId
		{
			get{return this.groupId;}
			set{this.groupId = value;}
		}

		/// <summary>
		/// Counts whole days from start_date to now, recomputed on every read and truncated toward
		/// zero by TimeSpan.Days. A start 3 days 20 hours ago gives 3, and a start 1 day 12 hours
		/// in the future gives -1. end_date plays no part.
		/// </summary>
		public int GroupDay
		{
			get{return (DateTime.Now - start_date).Days;}
		}

		public int PigCount
		{
			get{return this.pigCount;}
			set{this.pigCount = value;}
			
		}

		public DateTime Start_date
		{
			get{return start_date;}
			set{start_date = value;}
		}

		public DateTime End_date
		{
			get{return end_date;}
			set{end_date = value;}
		}

	}

	[Serializable]
	public class ProcessControllerRetrievalDate{
		
		private int farmId;
		private int pcId;
		private DateTime lastRetrieval; 

		public ProcessControllerRetrievalDate()
		{
			
		}

		public ProcessControllerRetrievalDate(int farmId, int pcId, DateTime lastRetrieval)
		{
			this.farmId = farmId;
			this.pcId = pcId;
			this.lastRetrieval = lastRetrieval;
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


		public DateTime LastRetrieval
		{
			get{return this.lastRetrieval;}
			set{this.lastRetrieval = value;}
		}
	}

	[Serializable]
	public class Scale: Super
	{
		private int pcId = -1;
		private int scaleId = -1;
		private string name = "";
		
		public Scale()
		{
		}

		/// <summary>
		/// Does not set regDate, which stays at DateTime.MinValue unless RegDate is assigned
		/// afterwards.
		/// </summary>
		public Scale(int id, int pcId, int scaleId, string name)
		{
			this.id = id;
			this.pcId = pcId;
			this.scaleId = scaleId;
			this.name = name;
		}

		public int PcId
		{
			get{return this.pcId;}
			set{this.pcId = value;}
		}

		public int ScaleId
		{
			get{return this.scaleId;}
			set{this.scaleId = value;}
		}

		public string Name
		{
			get{return this.name;}
			set{this.name = value;}
		}

	}

	[Serializable]
	public class ScalePH: Super
	{private int farmId = -1;
	 private int pcId = -1;
	 private int scaleNo = -1;
	 private int clock = -1;
	 private double ph = -1;
	
		public ScalePH()
		{
			
		}

		public ScalePH(int id, int farmId, int pcId, int scaleNo, DateTime regDate, int clock, double ph)
		{
			this.id = id;
			this.farmId = farmId;
			this.pcId = pcId;
			this.scaleNo = scaleNo;
			this.regDate = regDate;
			this.clock = clock;
			this.ph = ph;			
		}

		public int FarmId
		{
			get{return this.farmId;}
			set{this.farmId = value;}
		}

		/// <summary>
		/// Spelled PCId here, while DeadPigs and Scale use PcId and Temperature and WaterUsage use
		/// Pcid. Code that handles these types together cannot read the value through one property
		/// name.
		/// </summary>
		public int PCId
		{
			get{return this.pcId;}
			set{this.pcId = value;}
		}

		public int ScaleNo
		{
			get{return this.scaleNo;}
			set{this.scaleNo = value;}
		}

		public int Clock
		{
			get{return this.clock;}
			set{this.clock = value;}
		}

		public double PH
		{
			get{return this.ph;}
			set{this.ph = value;}
		}
	}

	[Serializable]
	public class Section: Super
	{
		private int farmId = -1;
		private int pcId = -1;
		private int sectionId = -1;
		private string name = "";
		private int pigCount = -1;
		private int groupId = -1;

		public Section()
		{
			
		}

		/// <summary>
		/// Chains to Super(id, regDate) for the shared fields, then stores the remaining arguments
		/// as given.
		/// </summary>
		public Section(int id, DateTime regDate, int farmId, int pcId, int sectionId, string name, int pigCount, int groupId):base(id, regDate)
		{
			this.farmId = farmId;
			this.pcId = pcId;
			this.sectionId = sectionId;
			this.name = name;
			this.pigCount = pigCount;
			this.groupId = groupId;

		}

		public int FarmId
		{
			get{return this.farmId;}
			set{this.farmId = value;}
		}

		public int PCId
		{
			get{return this.pcId;}
			set{this.pcId = value;}
		}

		public int SectionId
		{
			get{return this.sectionId;}
			set{this.sectionId = value;}
		}

		public string Name
		{
			get{return this.name;}
			set{this.name = value;}
		}

		public int PigCount
		{
			get{return this.pigCount;}
			set{this.pigCount = value;}
		}

		public int GroupId
		{
			get{return this.groupId;}
			set{this.groupId = value;}
		}
	}

	[Serializable]
	public class Temperature: Super
	{
		private int sectionId = -1;
		private int pcid = -1;
		private int clock = -1;
		private double temperatureValue = -1;

		public Temperature()
		{
			
		}

		/// <summary>
		/// The temperature argument is kept in temperatureValue and read back through
		/// TemperatureValue. pcid is assigned last, but the order has no effect because each field
		/// is independent.
		/// </summary>
		public Temperature(int id, int sectionId, int pcid, DateTime regDate, int clock, double temperature)
		{
			this.id = id;
			this.sectionId = sectionId;
			this.regDate = regDate;
			this.clock = clock;
			this.temperatureValue = temperature;
			this.pcid = pcid;
		}

		public int SectionId
		{
			get{return this.sectionId;}
			set{this.sectionId = value;}
		}

		public int Clock
		{
			get{return this.clock;}
			set{this.clock = value;}
		}

		public double TemperatureValue
		{
			get{return this.temperatureValue;}
			set{this.temperatureValue = value;}
		}

		public int Pcid
		{
			get{return this.pcid;}
			set{this.pcid = value;}
		}
		
	}

	[Serializable]
	public class WaterUsage: Super
	{
		private int groupId = -1;
		private int sectionId = -1;
		private int pcid = -1;
		private int clock = -1;
		private double kgWater = -1;

		public WaterUsage()
		{
		
		}

		/// <summary>
		/// Stores each argument as given. groupId, sectionId and pcid are plain numbers, not looked
		/// up or checked against any Group or Section record.
		/// </summary>
		public WaterUsage(int id, int groupId, int sectionId, int pcid, DateTime regDate, int clock, double kgWater)
		{
			this.id = id;
			this.groupId = groupId;
			this.sectionId = sectionId;
			this.regDate = regDate;
			this.clock = clock;
			this.kgWater = kgWater;
			this.pcid = pcid;
		}

		public int GroupId
		{
			get{return this.groupId;}
			set{this.groupId = value;}
		}

		public int SectionId
		{
			get{return this.sectionId;}
			set{this.sectionId = value;}
		}

		public int Clock
		{
			get{return this.clock;}
			set{this.clock = value;}
		}

		public double KgWater
		{
			get{return this.kgWater;}
			set{this.kgWater = value;}
		}

		public int Pcid
		{
			get{return this.pcid;}
			set{this.pcid = value;}
		}
		
	}	
}
