/*
 * Defines the serializable data carriers passed between the farm database and its clients: batch
 * and component details, events, query filters, fetch dates, result totals, and per-component,
 * per-mix, dead-pig and batch rows. Every property reads and writes its field with no checks. The
 * row types that implement IComparable let an ArrayList of them be sorted with Sort(). The
 * over-time rows share a TimeInterval field that starts at -1 and makes CompareTo fall back to the
 * date. A list sorts consistently only when all its rows have TimeInterval set or all still hold
 * -1, since mixed rows compare some pairs by interval and others by date.
 */
using System;
using System.Collections;

namespace FarmDatabase.SharedClasses
{
	/// <summary>
	/// All thirteen analysis values and the rest of the batch data must be given at construction.
	/// There is no parameterless constructor, so XmlSerializer cannot rebuild this type, while
	/// binary serialization can.
	/// </summary>
	[Serializable]
	public class ComponentBatchInfo
	{
		private int batchno;
		private DateTime deliveryDate;
		private string supplierName;
		private string supplierBatchNo;
		private double amount;
		private double ana_v_1;
		private double ana_v_2;
		private double ana_v_3;
		private double ana_v_4;
		private double ana_v_5;
		private double ana_v_6;
		private double ana_v_7;
		private double ana_v_8;
		private double ana_v_9;
		private double ana_v_10;
		private double ana_v_11;
		private double ana_v_12;
		private double ana_v_13;

		/// <summary>
		/// Stores every argument as given: strings may be null, and no amount or analysis value is
		/// range-checked.
		/// </summary>
		public ComponentBatchInfo(int batchno, DateTime deliveryDate, string supplierName, string supplierBatchNo, double amount, double ana_v_1, 
			double ana_v_2, double ana_v_3, double ana_v_4, double ana_v_5, double ana_v_6, double ana_v_7, double ana_v_8, double ana_v_9, double ana_v_10, double ana_v_11, 
			double ana_v_12, double ana_v_13)
		{
			this.batchno = batchno; 
			this.deliveryDate = deliveryDate; 
			this.supplierName = supplierName; 
			this.supplierBatchNo = supplierBatchNo; 
			this.amount = amount; 
			// Parameters six to eighteen map one to one onto ana_v_1 to ana_v_13; swapping two
			// arguments of the same type is not detected.
			this.ana_v_1 = ana_v_1; 
			this.ana_v_2 = ana_v_2;
			this.ana_v_3 = ana_v_3;
			this.ana_v_4 = ana_v_4;
			this.ana_v_5 = ana_v_5;
			this.ana_v_6 = ana_v_6;
			this.ana_v_7 = ana_v_7;
			this.ana_v_8 = ana_v_8;
			this.ana_v_9 = ana_v_9;
			this.ana_v_10 = ana_v_10;
			this.ana_v_11 = ana_v_11;
			this.ana_v_12 = ana_v_12;
			this.ana_v_13 = ana_v_13;
		}

		public int Batchno
		{
			get{return this.batchno;}
			set{this.batchno = value;}
		}
		
		public DateTime DeliveryDate
		{
			get{return this.deliveryDate;}
			set{this.deliveryDate = value;}
		}
		public string SupplierName
		{
			get{return this.supplierName;}
			set{this.supplierName = value;}
		}
		
		public string SupplierBatchNo
		{
			get{return this.supplierBatchNo;}
			set{this.supplierBatchNo = value;}
		}

		public double Amount
		{
			get{return this.amount;}
			set{this.amount = value;}
		}
		public double Ana_v_1
		{
			get{return this.ana_v_1;}
			set{this.ana_v_1 = value;}
		}

		public double Ana_v_2
		{
			get{return this.ana_v_2;}
			set{this.ana_v_2 = value;}
		}

		public double Ana_v_3
		{
			get{return this.ana_v_3;}
			set{this.ana_v_3 = value;}
		}

		public double Ana_v_4
		{
			get{return this.ana_v_4;}
			set{this.ana_v_4 = value;}
		}

		public double Ana_v_5
		{
			get{return this.ana_v_5;}
			set{this.ana_v_5 = value;}
		}

		public double Ana_v_6
		{
			get{return this.ana_v_6;}
			set{this.ana_v_6 = value;}
		}

		public double Ana_v_7
		{
			get{return this.ana_v_7;}
			set{this.ana_v_7 = value;}
		}

		public double Ana_v_8
		{
			get{return this.ana_v_8;}
			set{this.ana_v_8 = value;}
		}

		public double Ana_v_9
		{
			get{return this.ana_v_9;}
			set{this.ana_v_9 = value;}
		}

		public double Ana_v_10
		{
			get{return this.ana_v_10;}
			set{this.ana_v_10 = value;}
		}

		public double Ana_v_11
		{
			get{return this.ana_v_11;}
			set{this.ana_v_11 = value;}
		}

		public double Ana_v_12
		{
			get{return this.ana_v_12;}
			set{this.ana_v_12 = value;}
		}
		public double Ana_v_13
		{
			get{return this.ana_v_13;}
			set{this.ana_v_13 = value;}
		}
	}

	/// <summary>
	/// Ordering is by Id alone, so two components with the same Id and different names compare as
	/// equal. Comparing with any object that is not a ComponentInfo throws InvalidCastException.
	/// </summary>
	[Serializable]
	public class ComponentInfo: IComparable
	{
		/// <summary>
		/// Id is the only field CompareTo reads.
		/// </summary>
		private int id;
		private string name;

		/// <summary>
		/// Name may be null; only Id takes part in ordering.
		/// </summary>
		public ComponentInfo(int id, string name)
		{
			this.id = id;
			this.name = name;
		}
		public int Id
		{
			get{return this.id;}
			set{this.id = value;}
		}
		
		public string Name
		{
			get{return this.name;}
			set{this.name = value;}
		}

		/// <summary>
		/// Example: Id 3 against Id 7 returns -1, and Id 7 against Id 7 returns 0 whatever the
		/// names. A null argument casts without error and then throws NullReferenceException when
		/// Id is read.
		/// </summary>
		public int CompareTo(object obj){
			return this.Id.CompareTo(((ComponentInfo)obj).Id);
		}
		
	}

	/// <summary>
	/// Records that an event of a given type is due for a farm and pcid at ExecuteTime; the class
	/// has no ordering and no parameterless constructor.
	/// </summary>
	[Serializable]
	public class FarmDatabaseEvent
	{
		/// <summary>
		/// eventType is stored without an Enum.IsDefined check, unlike the checked enums of the
		/// program lines.
		/// </summary>
		private EVENT_TYPE eventType;
		private int farmId;
		private int pcid;
		private DateTime executeTime;

		/// <summary>
		/// All four values are required and are stored unchecked.
		/// </summary>
		public FarmDatabaseEvent(EVENT_TYPE eventType, int farmId, int pcid, DateTime executeTime)
		{
			this.eventType = eventType;
			this.farmId = farmId;
			this.pcid = pcid;
			this.executeTime = executeTime;
		}

		public EVENT_TYPE EventType
		{
			get{return this.eventType;}
			set{this.eventType = value;}
		}

		public int FarmId
		{
			get{return this.farmId;}
			set{this.farmId = value;}
		}
		
		public int Pcid
		{
			get{return this.pcid;}
			set{this.pcid = value;}
		}

		public DateTime ExecuteTime
		{
			get{return this.executeTime;}
			set{this.executeTime = value;}
		}
	}

	/// <summary>
	/// The totals are stored as given and are not computed from ResultList. The caller must keep
	/// them in step with the list.
	/// </summary>
	[Serializable]
	public class FarmDatabaseResult
	{
		private ArrayList resultList ;
		private double totalKg;
		private double totalFEsv;
		private double totalFEdr;
		private double totalPrice;

		/// <summary>
		/// The list reference is kept, not copied, so items the caller adds or removes later show
		/// up in ResultList.
		/// </summary>
		public FarmDatabaseResult(ArrayList resultList, double totalKg, double totalFEsv, double totalFEdr, double totalPrice)
		{
			this.resultList = resultList;
			this.totalKg = totalKg;
			this.totalFEsv = totalFEsv;
			this.totalFEdr = totalFEdr;
			this.totalPrice = totalPrice;
		}

		/// <summary>
		/// Setting ResultList replaces the list but leaves the totals unchanged, so they may then
		/// describe the old list.
		/// </summary>
		public ArrayList ResultList
		{
			get{return this.resultList;}
			set{this.resultList = value;}
		}

		public double TotalKg
		{
			get{return this.totalKg;}
			set{this.totalKg = value;}
		}

		public double TotalFEsv
		{
			get{return this.totalFEsv;}
			set{this.totalFEsv = value;}
		}

		public double TotalFEdr
		{
			get{return this.totalFEdr;}
			set{this.totalFEdr = value;}
		}

		public double TotalPrice
		{
			get{return this.totalPrice;}
			set{this.totalPrice = value;}
		}
		
	}	
	/// <summary>
	/// Each list starts out empty, so a parameterless instance never returns null. The full
	/// constructor stores the references it is given, which may be null, and the list is shared
	/// with the caller, not copied.
	/// </summary>
	[Serializable]
	public class FarmOverviewData
	{
		/// <summary>
		/// These initializers run before either constructor body. The full constructor then
		/// replaces all nine, so the empty lists made here are discarded.
		/// </summary>
		ArrayList groups = new ArrayList();
		ArrayList sections = new ArrayList();
		ArrayList feedingUsage = new ArrayList();
		ArrayList waterUsage = new ArrayList();
		ArrayList deadPigs = new ArrayList();
		ArrayList temperaturs = new ArrayList();
		ArrayList phValues = new ArrayList();
		ArrayList scales = new ArrayList();
		ArrayList pcidList = new ArrayList();

		/// <summary>
		/// Keeps the nine empty lists from the initializers.
		/// </summary>
		public FarmOverviewData()
		{
		
		}

		public FarmOverviewData(ArrayList groups, ArrayList sections, ArrayList feedingUsage, ArrayList waterUsage, 
			ArrayList deadPigs, ArrayList temperaturs, ArrayList phValues, ArrayList scales, ArrayList pcidList)
		{
			this.groups = groups;
			this.sections = sections;
			this.feedingUsage = feedingUsage;
			this.waterUsage = waterUsage;
			this.deadPigs = deadPigs;
			this.temperaturs = temperaturs;
			this.phValues = phValues;
			this.scales = scales;
			this.pcidList = pcidList;
		}

		/// <summary>
		/// Setting any list property replaces the reference; assigning null makes the getter return
		/// null from then on.
		/// </summary>
		public ArrayList Groups
		{
			get{return this.groups;}
			set{this.groups = value;}
		}


		public ArrayList Sections
		{
			get{return this.sections;}
			set{this.sections = value;}
		}


		public ArrayList FeedingUsage
		{
			get{return this.feedingUsage;}
			set{this.feedingUsage = value;}
		}


		public ArrayList WaterUsage
		{
			get{return this.waterUsage;}
			set{this.waterUsage = value;}
		}

		public ArrayList DeadPigs
		{
			get{return this.deadPigs;}
			set{this.deadPigs = value;}
		}


		public ArrayList Temperaturs
		{
			get{return this.temperaturs;}
			set{this.temperaturs = value;}
		}


		public ArrayList PhValues
		{
			get{return this.phValues;}
			set{this.phValues = value;}
		}


		public ArrayList Scales
		{
			get{return this.scales;}
			set{this.scales = value;}
		}

		public ArrayList PcidList
		{
			get{return this.pcidList;}
			set{this.pcidList = value;}
		}
	}

	/// <summary>
	/// The bounds are carried here only. This class does not check that a From value is at most its
	/// To value, or that DateFrom comes before DateTo.
	/// </summary>
	[Serializable]
	public class FilterParameters
	{
		private int farmId;
		private int groupIdFrom;
		private int groupIdTo;
		private int sectionIdFrom;
		private int sectionIdTo;
		private int penIdFrom;
		private int penIdTo;
		private ArrayList sowIds;
		/// <summary>
		/// DateFrom and DateTo are full DateTime values, so any time of day they carry is kept.
		/// </summary>
		private DateTime dateFrom;
		private DateTime dateTo;
		private ArrayList componentIds;
		private ArrayList componentBatchNos;
		/// <summary>
		/// The summing mode and the interval are chosen by the caller; this class only carries
		/// them.
		/// </summary>
		private RESULT_SUM_BY resultSumBy;
		private RESULT_INTERVAL resultInterval;

		/// <summary>
		/// Stores the fourteen values unchanged. The three ArrayLists are held by reference, so
		/// later edits by the caller change this filter too.
		/// </summary>
		public FilterParameters(int farmId, int groupIdFrom, int groupIdTo, int sectionIdFrom, int sectionIdTo, int penIdFrom, int penIdTo, 
			ArrayList sowIds, DateTime dateFrom, DateTime dateTo, ArrayList componentIds, ArrayList componentBatchNos, RESULT_SUM_BY resultSumBy, RESULT_INTERVAL resultInterval)
		{
			this.farmId = farmId;
			this.groupIdFrom = groupIdFrom;
			this.groupIdTo = groupIdTo;
			this.sectionIdFrom = sectionIdFrom;
			this.sectionIdTo = sectionIdTo;
			this.penIdFrom = penIdFrom;
			this.penIdTo = penIdTo;
			// sowIds, componentIds and componentBatchNos may be null; nothing here distinguishes
			// null from an empty list.
			this.sowIds = sowIds;
			this.dateFrom = dateFrom;
			this.dateTo = dateTo;
			this.componentIds = componentIds;
			this.componentBatchNos = componentBatchNos;
			this.resultSumBy = resultSumBy;
			this.resultInterval = resultInterval;
		}

		public int FarmId
		{
			get{return this.farmId;}
			set{this.farmId = value;}
		}

		public int GroupIdFrom
		{
			get{return this.groupIdFrom;}
			set{this.groupIdFrom = value;}
		}

		public int GroupIdTo
		{
			get{return this.groupIdTo;}
			set{this.groupIdTo = value;}
		}

		public int SectionIdFrom
		{
			get{return this.sectionIdFrom;}
			set{this.sectionIdFrom = value;}
		}

		public int SectionIdTo
		{
			get{return this.sectionIdTo;}
			set{this.sectionIdTo = value;}
		}

		public int PenIdFrom
		{
			get{return this.penIdFrom;}
			set{this.penIdFrom = value;}
		}

		public int PenIdTo
		{
			get{return this.penIdTo;}
			set{this.penIdTo = value;}
		}

		public ArrayList SowIds
		{
			get{return this.sowIds;}
			set{this.sowIds = value;}
		}

		public DateTime DateFrom
		{
			get{return this.dateFrom;}
			set{this.dateFrom = value;}
		}
		
		public DateTime DateTo
		{
			get{return this.dateTo;}
			set{this.dateTo = value;}
		}

		public ArrayList ComponentIds
		{
			get{return this.componentIds;}
			set{this.componentIds = value;}
		}

		public ArrayList ComponentBatchNos
		{
			get{return this.componentBatchNos;}
			set{this.componentBatchNos = value;}
		}
		public RESULT_SUM_BY ResultSumBy
		{
			get{return this.resultSumBy;}
			set{this.resultSumBy = value;}
		}

		public RESULT_INTERVAL ResultInterval
		{
			get{return this.resultInterval;}
			set{this.resultInterval = value;}
		}
	}
	/// <summary>
	/// Pairs a pc id with the last date data was fetched for it; both values can be set after
	/// construction.
	/// </summary>
	[Serializable]
	public class PcIdFetchDate
	{
		private int pcId;
		private DateTime lastFetchDate;

		/// <summary>
		/// Both values are required at construction; there is no parameterless constructor.
		/// </summary>
		public PcIdFetchDate(int pcId, DateTime lastFetchDate)
		{
			this.pcId = pcId;
			this.lastFetchDate = lastFetchDate;
		}

		public int PcId
		{
			get{return this.pcId;}
			set{this.pcId = value;}
		}
		
		public DateTime LastFetchDate
		{
			get{return this.lastFetchDate;}
			set{this.lastFetchDate = value;}
		}
	}
	/// <summary>
	/// The constructor order is component, compName and then the sums. The fields are assigned in a
	/// different order but hold the same values.
	/// </summary>
	[Serializable]
	public class ResultComponentsSum
	{
		/// <summary>
		/// Fields without a modifier are private by default, so they are reachable only through the
		/// properties below.
		/// </summary>
		int component;
		string compName;
		double sumKg;
		double sumFEsv;
		double sumFEdr;
		double sumPrice;

		public ResultComponentsSum(int component, string compName, double sumKg, double sumFEsv, double sumFEdr, double sumPrice)
		{
			this.component = component;
			this.sumKg = sumKg;
			this.sumFEsv = sumFEsv;
			this.sumFEdr = sumFEdr;
			this.sumPrice = sumPrice;
			this.compName = compName;
		}

		public string CompName
		{
			get{return this.compName;}
			set{this.compName = value;}
		}
		
		public int Component
		{
			get{return this.component;}
			set{this.component = value;}
		}

		public double SumKg
		{
			get{return this.sumKg;}
			set{this.sumKg = value;}
		}


		public double SumFEsv
		{
			get{return this.sumFEsv;}
			set{this.sumFEsv = value;}
		}


		public double SumFEdr
		{
			get{return this.sumFEdr;}
			set{this.sumFEdr = value;}
		}


		public double SumPrice
		{
			get{return this.sumPrice;}
			set{this.sumPrice = value;}
		}
	}

	/// <summary>
	/// TimeInterval is not set by the constructor and stays -1 until assigned. While either item's
	/// is -1, items with the same component are ordered by Date.
	/// </summary>
	[Serializable]
	public class ResultComponentsSumOverTime : IComparable
	{
		DateTime date;
		int component;
		string compName;
		double sumKg;
		double sumFEsv;
		double sumFEdr;
		double sumPrice;
		/// <summary>
		/// -1 marks an interval that was never assigned. CompareTo tests for exactly this value, so
		/// a real interval of -1 cannot be told apart from none.
		/// </summary>
		int timeInterval = -1;

		public ResultComponentsSumOverTime(DateTime date, int component, string compName, double sumKg, double sumFEsv, double sumFEdr, double sumPrice)
		{
			this.date = date;
			this.component = component;
			this.sumKg = sumKg;
			this.sumFEsv = sumFEsv;
			this.sumFEdr = sumFEdr;
			this.sumPrice = sumPrice;
			this.compName = compName;
		}

		/// <summary>
		/// Assigning any value other than -1 switches this item to interval ordering, but only
		/// against items whose interval is also set.
		/// </summary>
		public int TimeInterval
		{
			get{return this.timeInterval;}
			set{this.timeInterval = value;}
		}


		public string CompName
		{
			get{return this.compName;}
			set{this.compName = value;}
		}

		public DateTime Date
		{
			get{return this.date;}
			set{this.date = value;}
		}
		
		public int Component
		{
			get{return this.component;}
			set{this.component = value;}
		}

		public double SumKg
		{
			get{return this.sumKg;}
			set{this.sumKg = value;}
		}


		public double SumFEsv
		{
			get{return this.sumFEsv;}
			set{this.sumFEsv = value;}
		}


		public double SumFEdr
		{
			get{return this.sumFEdr;}
			set{this.sumFEdr = value;}
		}


		public double SumPrice
		{
			get{return this.sumPrice;}
			set{this.sumPrice = value;}
		}

		/// <summary>
		/// Ordered by component first and then by interval, or by date when either item's
		/// TimeInterval is still -1.
		/// </summary>
		public int CompareTo(object obj){
			// The cast throws InvalidCastException for any other type.
			ResultComponentsSumOverTime r = (ResultComponentsSumOverTime)obj;
			// Component is the primary key: component 2 sorts before component 5 regardless of
			// interval or date.
			if(this.component > r.Component)
				return 1;
			else if(this.component < r.Component)
				return -1;
			else{
				// Example: two items for component 4 with intervals 2 and 5 compare as -1,
				// whatever their dates are.
				if(this.timeInterval != -1 && r.TimeInterval != -1){
					return this.timeInterval.CompareTo(r.TimeInterval);
				}else{
					// Example: component 4 with interval 2 against component 4 with interval -1
					// compares their dates, so the one with the earlier date returns -1.
					return this.date.CompareTo(r.Date);
				}
			}
		}
	}
	/// <summary>
	/// The percentage fields start at 0 and are never computed here. They remain 0 until a caller
	/// assigns them. Ordering uses Mixid only.
	/// </summary>
	[Serializable]
	public class ResultMixSum: IComparable
	{
		int mixid;
		string mixName;
		double sumKg;
		double sumFEsv;
		double sumFEdr;
		double sumPrice;
		/// <summary>
		/// Kept next to the sums they relate to; nothing in this class links a ProcentSum value to
		/// its Sum value.
		/// </summary>
		double procentSumKg = 0;
		double procentSumFEsv = 0;
		double procentSumFEdr = 0;
		double procentSumPrice = 0;

		
		public ResultMixSum(int mixid, string mixName, double sumKg, double sumFEsv, double sumFEdr, double sumPrice)
		{
			this.mixid = mixid;
			this.sumKg = sumKg;
			this.sumFEsv = sumFEsv;
			this.sumFEdr = sumFEdr;
			this.sumPrice = sumPrice;
			this.mixName = mixName;
		}

		public string MixName
		{
			get{return this.mixName;}
			set{this.mixName = value;}
		}
		
		public int Mixid
		{
			get{return this.mixid;}
			set{this.mixid = value;}
		}

		public double SumKg
		{
			get{return this.sumKg;}
			set{this.sumKg = value;}
		}


		public double SumFEsv
		{
			get{return this.sumFEsv;}
			set{this.sumFEsv = value;}
		}


		public double SumFEdr
		{
			get{return this.sumFEdr;}
			set{this.sumFEdr = value;}
		}


		public double SumPrice
		{
			get{return this.sumPrice;}
			set{this.sumPrice = value;}
		}

		/// <summary>
		/// The percentage properties have no range check, so values above 100 or below 0 are stored
		/// as given.
		/// </summary>
		public double ProcentSumKg
		{
			get{return this.procentSumKg;}
			set{this.procentSumKg = value;}
		}


		public double ProcentSumFEsv
		{
			get{return this.procentSumFEsv;}
			set{this.procentSumFEsv = value;}
		}


		public double ProcentSumFEdr
		{
			get{return this.procentSumFEdr;}
			set{this.procentSumFEdr = value;}
		}


		public double ProcentSumPrice
		{
			get{return this.procentSumPrice;}
			set{this.procentSumPrice = value;}
		}

		/// <summary>
		/// Example: mix 5 against mix 2 returns 1, mix 2 against mix 5 returns -1, and equal ids
		/// return 0 whatever the names or sums. The argument is cast twice, and an object that is
		/// not a ResultMixSum throws InvalidCastException.
		/// </summary>
		public int CompareTo(object obj){
			if( this.mixid >((ResultMixSum)obj).Mixid)
				return 1;
			else if( this.mixid < ((ResultMixSum)obj).Mixid)
				return -1;
			else
				return 0;
		}
	}
	/// <summary>
	/// This class has the same name as the overview DeadPigs but lives in a different namespace. A
	/// file that imports both namespaces must qualify the name.
	/// </summary>
	[Serializable]
	public class DeadPigs: IComparable
	{
		/// <summary>
		/// Section is a string, while farm, group and pen are ints.
		/// </summary>
		DateTime date;
		int farmId;
		int groupId;
		string section;
		int penId;
		int sumDead;
		double avgWeight;
		int timeInterval = -1;

		/// <summary>
		/// Leaves timeInterval at -1, so items built here are ordered by Date.
		/// </summary>
		public DeadPigs(DateTime date, int farmId, int groupId, string section, int penId, int sumDead, double avgWeight)
		{
			
			this.date = date;
			this.farmId = farmId;
			this.groupId = groupId;
			this.section = section;
			this.penId = penId;
			this.sumDead = sumDead;
			this.avgWeight = avgWeight;
		}

		/// <summary>
		/// Sets timeInterval directly; passing -1 gives the same result as the shorter constructor.
		/// </summary>
		public DeadPigs(DateTime date, int farmId, int groupId, string section, int penId, int sumDead, double avgWeight, int timeInterval)
		{
			
			this.date = date;
			this.farmId = farmId;
			this.groupId = groupId;
			this.section = section;
			this.penId = penId;
			this.sumDead = sumDead;
			this.avgWeight = avgWeight;
			this.timeInterval = timeInterval;
		}

		public DateTime Date
		{
			get{return this.date;}
			set{this.date = value;}
		}

		public int FarmId
		{
			get{return this.farmId;}
			set{this.farmId = value;}
		}

		public int GroupId
		{
			get{return this.groupId;}
			set{this.groupId = value;}
		}

		public string Section
		{
			get{return this.section;}
			set{this.section = value;}
		}

		public int PenId
		{
			get{return this.penId;}
			set{this.penId = value;}
		}		
		

		public int SumDead
		{
			get{return this.sumDead;}
			set{this.sumDead = value;}
		}


		public double AvgWeight
		{
			get{return this.avgWeight;}
			set{this.avgWeight = value;}
		}

		/// <summary>
		/// Set after construction to move an item from date ordering to interval ordering.
		/// </summary>
		public int TimeInterval
		{
			get{return this.timeInterval;}
			set{this.timeInterval = value;}
		}

		/// <summary>
		/// There is no grouping key, so items are ordered only by interval, or by date when either
		/// item's TimeInterval is -1. Records from different groups or pens are
		/// mixed together when the list is sorted.
		/// </summary>
		public int CompareTo(object obj){
			// Any other type throws InvalidCastException here.
			DeadPigs r = (DeadPigs)obj;

			// Example: intervals 3 and 1 return 1, while intervals 3 and -1 fall through to the
			// date comparison.
			if(this.timeInterval != -1 && r.TimeInterval != -1)
				return this.timeInterval.CompareTo(r.TimeInterval);
			else{
				// Dates compare to the tick, so two records on the same day at different times are
				// not equal.
				if(this.Date > r.Date)
					return 1;
				else if(this.Date  < r.Date)
					return -1;
				else
					return 0;
			}
		}
	}
	/// <summary>
	/// Per-mix sums for one date or interval, ordered by mix id first.
	/// </summary>
	[Serializable]
	public class ResultMixSumOverTime: IComparable
	{
		DateTime date;
		int mixid;
		string mixName;
		double sumKg;
		double sumFEsv;
		double sumFEdr;
		double sumPrice;
		/// <summary>
		/// Starts at -1 and is set only through TimeInterval; -1 makes CompareTo use Date.
		/// </summary>
		int timeInterval = -1;

		/// <summary>
		/// There is no interval parameter, so items built here start with TimeInterval -1 and sort
		/// by Date among equal mix ids.
		/// </summary>
		public ResultMixSumOverTime(DateTime date, int mixid, string mixName, double sumKg, double sumFEsv, double sumFEdr, double sumPrice)
		{
			this.date = date;
			this.mixid = mixid;
			this.sumKg = sumKg;
			this.sumFEsv = sumFEsv;
			this.sumFEdr = sumFEdr;
			this.sumPrice = sumPrice;
			this.mixName = mixName;
		}

		public string MixName
		{
			get{return this.mixName;}
			set{this.mixName = value;}
		}
		
		public DateTime Date
		{
			get{return this.date;}
			set{this.date = value;}
		}
		
		public int Mixid
		{
			get{return this.mixid;}
			set{this.mixid = value;}
		}

		public double SumKg
		{
			get{return this.sumKg;}
			set{this.sumKg = value;}
		}


		public double SumFEsv
		{
			get{return this.sumFEsv;}
			set{this.sumFEsv = value;}
		}


		public double SumFEdr
		{
			get{return this.sumFEdr;}
			set{this.sumFEdr = value;}
		}


		public double SumPrice
		{
			get{return this.sumPrice;}
			set{this.sumPrice = value;}
		}

		public int TimeInterval
		{
			get{return this.timeInterval;}
			set{this.timeInterval = value;}
		}

		/// <summary>
		/// Ordering is by mix id and then by interval. When either item's TimeInterval is -1, the
		/// date is used instead.
		/// </summary>
		public int CompareTo(object obj){
			// The cast throws InvalidCastException when obj is not a ResultMixSumOverTime.
			ResultMixSumOverTime r = (ResultMixSumOverTime)obj;
			if(this.mixid > r.Mixid){
				return 1;
			}
			else if( this.mixid < r.Mixid){
				return -1;
			}
			else if(this.timeInterval != -1 && r.TimeInterval != -1)
				return this.timeInterval.CompareTo(r.TimeInterval);
			else{
				// Reached when the mix ids match and at least one interval is -1: the later date
				// returns 1, the earlier returns -1 and the same instant returns 0.
				if(this.Date > r.Date){
					return 1;
				}
				else if(this.Date  < r.Date){
					return -1;
				}
				else
					return 0;
			}
		}
	}
	/// <summary>
	/// AnaValueName is not set by the constructor and stays null until assigned.
	/// </summary>
	[Serializable]
	public class AnaValue
	{
		private int anaValueNo;
		private double val;
		private string anaValueName;
		

		/// <summary>
		/// Takes two values only, the analysis number and its value, and stores both unchecked.
		/// </summary>
		public AnaValue(int anaValueNo, double val)
		{
			this.anaValueNo = anaValueNo;
			this.val = val;
		}

		/// <summary>
		/// AnaValue does not implement IComparable, so AnaValueNo is not used for ordering.
		/// </summary>
		public int AnaValueNo
		{
			get{return this.anaValueNo;}
			set{this.anaValueNo = value;}
		}

		public string AnaValueName
		{
			get{return this.anaValueName;}
			set{this.anaValueName = value;}
		}

		public double Val
		{
			get{return this.val;}
			set{this.val = value;}
		}
	}
	/// <summary>
	/// Sorted by group and then by interval, or by date while either item's TimeInterval is -1.
	/// TimeInterval is only ever set through the property.
	/// </summary>
	[Serializable]
	public class ComponentBatch: IComparable
	{
		DateTime date;
		int group;
		int pigCount;
		double avgWeight;
		DateTime groupStartDate;
		DateTime groupEndDate;
		/// <summary>
		/// -1 is the unset marker that CompareTo tests for.
		/// </summary>
		int timeInterval = -1;

		/// <summary>
		/// The start and end dates are stored as given; GroupStartDate is not required to precede
		/// GroupEndDate.
		/// </summary>
		public ComponentBatch(DateTime date, int group, int pigCount, double avgWeight, DateTime groupStartDate, DateTime groupEndDate)
		{
			this.date = date;
			this.group = group;
			this.pigCount = pigCount;
			this.avgWeight = avgWeight;
			this.groupStartDate = groupStartDate;
			this.groupEndDate = groupEndDate;
		}

		/// <summary>
		/// A value other than -1 takes effect in CompareTo only when the compared item's interval
		/// is also set.
		/// </summary>
		public int TimeInterval
		{
			get{return this.timeInterval;}
			set{this.timeInterval = value;}
		}
		
		public DateTime Date
		{
			get{return this.date;}
			set{this.date = value;}
		}
		
		public int Group
		{
			get{return this.group;}
			set{this.group = value;}
		}

		public int PigCount
		{
			get{return this.pigCount;}
			set{this.pigCount = value;}
		}


		public double AvgWeight
		{
			get{return this.avgWeight;}
			set{this.avgWeight = value;}
		}

		public DateTime GroupStartDate
		{
			get{return this.groupStartDate;}
			set{this.groupStartDate = value;}
		}


		public DateTime GroupEndDate
		{
			get{return this.groupEndDate;}
			set{this.groupEndDate = value;}
		}

		/// <summary>
		/// obj must be a ComponentBatch; any other type throws InvalidCastException on the cast.
		/// </summary>
		public int CompareTo(object obj){
			ComponentBatch r = (ComponentBatch)obj;
			// Example: group 4 against group 9 returns -1 whatever the intervals or dates; only
			// equal groups go on to the interval or date comparison.
			if(this.group > r.Group){
				return 1;
			}
			else if( this.group < r.Group){
				return -1;
			}
			else if(this.timeInterval != -1 && r.TimeInterval != -1)
				return this.timeInterval.CompareTo(r.TimeInterval);
			else{
				// Date fallback: the later date returns 1, the earlier returns -1 and equal dates
				// return 0. PigCount and AvgWeight never affect the order.
				if(this.Date > r.Date){
					return 1;
				}
				else if(this.Date  < r.Date){
					return -1;
				}
				else
					return 0;
			}
		}
	}
}
