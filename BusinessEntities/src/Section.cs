/*
 * Holds one section's data as a validated, serializable entity: record bookkeeping values,
 * accumulated totals, feeding settings, valve and IO numbers, temperature and water calibration
 * values, and two Hashtables of Pen and ComponentPerSection children. Every scalar except Name and
 * Color goes through a property that rejects out-of-range values with DataValidatingException or
 * clamps them into range. The getter checks the stored value again, so a bad value that reached a
 * field some other way throws when read. The first constructor takes database-style primitives
 * (tick counts, enums as ints), the second takes typed values for every field and is what clone
 * uses, and the empty one only creates the collections. clone and ToString read through the
 * getters, and serialization in both directions is handed to SerializationHelper.
 */
using System;
using System.Runtime.Serialization;
using System.Collections;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	#region Section class
	/// <summary>
	/// With ISerializable implemented, the runtime calls GetObjectData and the (SerializationInfo,
	/// StreamingContext) constructor at the end of the class instead of serializing fields on its
	/// own.
	/// </summary>
	[Serializable()]
	public class Section : ISerializable
	{
		#region Member Variables
		/// <summary>
		/// Tid, PrevtID, NexttID, OprAf and RetAf share one rule: any value below 0 throws on set
		/// and on get, and there is no upper limit.
		/// </summary>
		private int tid = 0; // (0-)
		private int recStatus = 0; // (0-2) 0 = Normal, 1 = Modified, 2 = Deleted
		private int prevtID = 0; // (0-)
		private int nexttID = 0; // (0-)
		private int oprAf = 0; // (0-)
		/// <summary>
		/// oprDatoTid and retDatoTid keep default(DateTime) until a constructor sets them; the
		/// first constructor builds them by adding a tick count to a zero-tick DateTime.
		/// </summary>
		private DateTime oprDatoTid; // (0-)
		private int retAf = 0; // (0-)
		private DateTime retDatoTid; // (0-)
		/// <summary>
		/// The Id property enforces 0-99 inclusive, so 100 or -1 throws DataValidatingException.
		/// </summary>
		private int id = 0; // (0-99)
		private string name = ""; // (-)
		/// <summary>
		/// sumAmount through sumCost, sumWater and dailyWater are clamped by their setters instead
		/// of rejected: a negative value becomes 0 and a value above the bound becomes the bound,
		/// so those setters never throw.
		/// </summary>
		private double sumAmount = 0.0; // (0-99999999,999)
		private double sumDrymatter = 0.0; // (0-99999999,999)
		private double sumEnergy1 = 0.0; // (0-99999999,999)
		private double sumEnergy2 = 0.0; // (0-99999999,999)
		private double sumCost = 0.0; // (0-99999999,999)
		/// <summary>
		/// MinKg and MaxKg have different upper bounds (999.999 and 9999.999) and throw rather than
		/// clamp; nothing here compares MinKg with MaxKg.
		/// </summary>
		private double minKg = 0.0; // (0-999,999)
		private double maxKg = 0.0; // (0-9999,999)
		/// <summary>
		/// Has no initializer, so it starts at the enum's zero value; SummationUnit accepts only
		/// values defined in SECTION_SUMMATION_UNIT.
		/// </summary>
		private SECTION_SUMMATION_UNIT summationUnit; // (*0,1,2,3*)
		//*0=No Summation*, **1=Summation per Time**, *2=Summation per Day*, *3=Summation per Age*
		private int pauseTimeBetweenPens = 0; // (0-99)
		private double sumWater = 0.0; // (0-99999999,999)
		private double dailyWater = 0.0; // (0-99999,999)
		/// <summary>
		/// The Color property stores any int without a check.
		/// </summary>
		private int color = 0; // (0 - 23)?
		/// <summary>
		/// Created empty by every constructor except the deserialization one; clone copies each Pen
		/// and keys the copy by that Pen's Id.
		/// </summary>
		private Hashtable pensHT; // PEN HT == collection of PEN-objekts
		/// <summary>
		/// Same handling as pensHT, with each ComponentPerSection keyed by its Id in the clone.
		/// </summary>
		private Hashtable componentPerSectionHT; // COMPONENTS PER SECTION HT

		// New fields in this version:
		private double sumRawProtein = 0.0;
		/// <summary>
		/// Like the other nutrient sums, the SumPhosphorus setter clamps into 0-99999999.999.
		/// </summary>
		private double sumPhosphorus = 0.0;
		/// <summary>
		/// Day, Weight, Big, Small, RecipeId, CurveId, DeviationDays, DeviationPct, PenDays,
		/// FixAmount, PctOfMaxDayAmount and ValveStatus all accept -1 as their lowest value next to
		/// their normal range.
		/// </summary>
		private int day = 0;
		private double weight = 0.0;
		private int big = 0;
		private int small = 0;
		private int recipeId = 0;
		private int curveId = 0;
		/// <summary>
		/// GroupId has only a lower bound of -1; any larger int is accepted.
		/// </summary>
		private int groupId = 0;
		/// <summary>
		/// Starts as '!', one of the three characters DeviationSign accepts; the first constructor
		/// never sets it, so sections built there keep '!'.
		/// </summary>
		private char deviationSign = '!';
		private int deviationDays = 0;
		private int deviationPct = 0;
		private int penDays = 0;
		private double fixAmount = 0.0;
		private double sumWeight = 0.0;
		/// <summary>
		/// SumBig and SumSmall throw outside 0-9999 and 0-99999 instead of clamping.
		/// </summary>
		private int sumBig = 0;
		private int sumSmall = 0;
		/// <summary>
		/// Unlike SumRawProtein and SumPhosphorus, the SumNitrogen setter throws for values outside
		/// 0-99999999.999 instead of clamping them.
		/// </summary>
		private double sumNitrogen = 0.0;
		private double feedingAmount = 0.0;
		private double pctOfMaxDayAmount = 0.0;
		private int valveStatus = 0;
		private int outletId = 0;
		/// <summary>
		/// A section from the parameterless constructor reports this status until it is set.
		/// </summary>
		private SECTION_STATUS sectionStatus = SECTION_STATUS.V0_FEED_VALVE_FREE_FOR_DELIVERY;
		private int mixtureSiloId = 0;
		private int lightTime = 0;
		/// <summary>
		/// The property allows 0 through 50000 inclusive.
		/// </summary>
		private int distanceInDiscsToOverflowSensor = 0;

		// Temperature and water related attributes
		// Minimum and maximum of temperaturescale in this section.
		private double actualTempMax = 0.0;
		/// <summary>
		/// actualTempMaxAd, actualTempNullAd, tempAdSignal and waterAdCounter all accept 0 through
		/// 65536 inclusive.
		/// </summary>
		private int actualTempMaxAd = 0;
		private int actualTempNullAd = 0;
		/// <summary>
		/// tempBalancing and waterBalancing are limited to 0-255.
		/// </summary>
		private int tempBalancing = 0;

		// Water computer settings
		private int waterPulsePerLiter = 0;
		/// <summary>
		/// WaterPulsePerLiter allows 0-1000, 0 included.
		/// </summary>
		private int waterBalancing = 0;
		private int tempAdSignal = 0;
		/// <summary>
		/// CurrentTemp shares ActualTempMax's range of -50 to 100, and a value outside it throws.
		/// </summary>
		private double currentTemp = 0.0;
		private int waterAdCounter = 0;
		/// <summary>
		/// CurrentWaterUsage clamps into 0-999999.999 instead of throwing.
		/// </summary>
		private double currentWaterUsage = 0.0;
		/// <summary>
		/// logicIOWaterCounter and logicIOSectionTemperature must be either 0 or within
		/// 10000-50000; 9999 and 50001 throw, while 0 and 10000 pass.
		/// </summary>
		private int logicIOWaterCounter = 0;
		private int logicIOSectionTemperature = 0;
		#endregion
		#region Constructors
		/// <summary>
		/// Builds a section from stored values: timestamps arrive as tick counts and both enums as
		/// ints. Every assignment goes through a property, so one out-of-range argument throws
		/// DataValidatingException and no object is returned. Parameter order differs from the
		/// typed constructor: SumCost comes before SumRawProtein and SumPhosphorus, and small comes
		/// before big. GroupId, the deviation values, PenDays, SumWeight, SumBig, SumSmall,
		/// SumNitrogen, FeedingAmount, PctOfMaxDayAmount, the LogicIO values, TempAdSignal,
		/// CurrentTemp and WaterAdCounter are not passed in and keep their initial values.
		/// </summary>
		public Section(int dbTid, int dbRecStatus, int dbPrevtID, int dbNexttID, int dbOprAf, long dbOprDatoTid, int dbRetAf, long dbRetDatoTid, int dbId, string dbName, double dbSumAmount, double dbSumDrymatter, double dbSumEnergy1, double dbSumEnergy2, double dbSumCost, double dbMinKg, double dbMaxKg, int dbSummationUnit, int dbPauseTimeBetweenPens, double dbSumWater, double dbDailyWater, int dbColor, double dbSumRawProtein, double dbSumPhosphorus,
			double actualTempMax, int actualTempMaxAd, int actualTempNullAd, int tempBalancing, int waterPulsePerLiter, int waterBalancing, double currentWaterUsage, int outletId, int sectionstatus, int mixtureSiloId, int valveStatus, int small, int big, double fixAmount, int days, double weight, int recipeId, int curveId, int lightTime, int distanceInDiscsToOverflowSensor)
		{
			this.Tid = dbTid;
			this.RecStatus = dbRecStatus;
			this.PrevtID = dbPrevtID;
			this.NexttID = dbNexttID;
			this.OprAf = dbOprAf;
			// Resets the field to tick 0 first, so that the next line's AddTicks counts from
			// 0001-01-01 00:00; a stored 0 gives DateTime.MinValue.
			this.OprDatoTid = new DateTime(0);
			// AddTicks on the field, which now holds tick 0, yields a DateTime of exactly
			// dbOprDatoTid ticks; a tick count outside the DateTime range makes AddTicks throw
			// ArgumentOutOfRangeException.
			this.OprDatoTid = oprDatoTid.AddTicks(dbOprDatoTid);
			this.RetAf = dbRetAf;
			this.RetDatoTid = new DateTime(0);
			// Same tick reconstruction as OprDatoTid, counted from the zero-tick value set on the
			// line before.
			this.RetDatoTid = retDatoTid.AddTicks(dbRetDatoTid);
			this.Id = dbId;
			this.Name = dbName;
			this.SumAmount = dbSumAmount;
			this.SumDrymatter = dbSumDrymatter;
			this.SumEnergy1 = dbSumEnergy1;
			this.SumEnergy2 = dbSumEnergy2;
			this.SumRawProtein = dbSumRawProtein;
			this.SumPhosphorus = dbSumPhosphorus;
			this.SumCost = dbSumCost;
			this.MinKg = dbMinKg;
			this.MaxKg = dbMaxKg;
			// The cast itself accepts any int; the SummationUnit setter then throws if that number
			// is not a defined SECTION_SUMMATION_UNIT member.
			this.SummationUnit = (SECTION_SUMMATION_UNIT) dbSummationUnit;
			this.PauseTimeBetweenPens = dbPauseTimeBetweenPens;
			this.SumWater = dbSumWater;
			this.DailyWater = dbDailyWater;
			this.Color = dbColor;

			// Temperature and water related attributes
			this.ActualTempMax = actualTempMax;
			this.ActualTempMaxAd = actualTempMaxAd;
			this.ActualTempNullAd = actualTempNullAd;
			this.TempBalancing = tempBalancing;
			this.WaterPulsePerLiter = waterPulsePerLiter;
			this.WaterBalancing = waterBalancing;
			this.CurrentWaterUsage = currentWaterUsage;
			this.OutletId = outletId;
			// As with SummationUnit, an int not defined in SECTION_SUMMATION_STATUS's enum
			// SECTION_STATUS fails in the setter, not in the cast.
			this.SectionStatus = (SECTION_STATUS) sectionstatus;
			this.MixtureSiloId = mixtureSiloId;
			this.ValveStatus = valveStatus;
			this.Small = small;
			this.Big = big;
			this.FixAmount = fixAmount;
			this.Day = days;
			this.Weight = weight;
			this.RecipeId = recipeId;
			this.CurveId = curveId;

			// New fields in this version
			this.lightTime = lightTime;
			this.DistanceInDiscsToOverflowSensor = distanceInDiscsToOverflowSensor;

			// Both child collections start empty here.
			PensHT = new Hashtable();
			ComponentPerSectionHT = new Hashtable();
		}

		/// <summary>
		/// Typed constructor taking a value for every field; clone calls it with this section's
		/// getter values. Its order puts SumRawProtein and SumPhosphorus before SumCost and Big
		/// before Small, unlike the first constructor. Each argument passes through its property,
		/// so the first invalid one throws and stops construction.
		/// </summary>
		public Section(int dbTid, int dbRecStatus,  int dbPrevtID, int dbNexttID, int dbOprAf, DateTime dbOprDatoTid, int dbRetAf, DateTime dbRetDatoTid,  int dbId, string dbName,
			double dbSumAmount, double dbSumDrymatter, double dbSumEnergy1, double dbSumEnergy2, double dbSumRawProtein, double dbSumPhosphorus, double dbSumCost, double dbMinKg, 
			double dbMaxKg, SECTION_SUMMATION_UNIT dbSummationUnit,  int dbPauseTimeBetweenPens,  double dbSumWater,  double dbDailyWater,  int dbColor, 
			int dbDay, double dbWeight, int dbBig, int dbSmall, int dbRecipeId, int dbCurveId, int dbGroupId, char dbDeviationSign, int dbDeviationDays, int dbDeviationPct, 
			int dbPenDays, double dbFixAmount, double dbSumWeight, int dbSumBig, int dbSumSmall, double dbSumNitrogen, double dbFeedingAmount, double dbPctOfMaxDayAmount,
			int dbValveStatus, int dbLogicIOWaterCounter, int dbLogicIOSectionTemperature,
			int tempAdSignal, double currentTemp, int waterAdCounter, double currentWaterUsage,
			double actualTempMax, int actualTempMaxAd, int actualTempNullAd, int tempBalancing,
			int waterPulsePerLiter, int waterBalancing, int outletId, SECTION_STATUS sectionStatus ,int mixtureSiloId,
			int lightTime, int distanceInDiscsToOverflowSensor)
		{
			this.Tid = dbTid;
			this.RecStatus = dbRecStatus;
			this.PrevtID = dbPrevtID;
			this.NexttID = dbNexttID;
			this.OprAf = dbOprAf;
			this.OprDatoTid = new DateTime(0);
			// The passed DateTime is stored as given once the setter's Hour and Minute check
			// passes; no tick conversion happens here.
			this.OprDatoTid = dbOprDatoTid;
			this.RetAf = dbRetAf;
			this.RetDatoTid = new DateTime(0);
			this.RetDatoTid = dbRetDatoTid;
			this.Id = dbId;
			this.Name = dbName;
			this.SumAmount = dbSumAmount;
			this.SumDrymatter = dbSumDrymatter;
			this.SumEnergy1 = dbSumEnergy1;
			this.SumEnergy2 = dbSumEnergy2;
			this.SumRawProtein = dbSumRawProtein;
			this.SumPhosphorus = dbSumPhosphorus;
			this.SumCost = dbSumCost;
			this.MinKg = dbMinKg;
			this.MaxKg = dbMaxKg;
			this.SummationUnit = dbSummationUnit;
			this.PauseTimeBetweenPens = dbPauseTimeBetweenPens;
			this.SumWater = dbSumWater;
			this.DailyWater = dbDailyWater;
			this.Color = dbColor;

			// The copy's tables start empty here; clone fills them after this constructor returns.
			PensHT = new Hashtable();
			ComponentPerSectionHT = new Hashtable();

			this.Day = dbDay;
			this.Weight = dbWeight;
			this.Big = dbBig;
			this.Small = dbSmall;
			this.RecipeId = dbRecipeId;
			this.CurveId = dbCurveId;
			this.GroupId = dbGroupId;
			this.DeviationSign = dbDeviationSign;
			this.DeviationDays = dbDeviationDays;
			this.DeviationPct = dbDeviationPct;
			this.PenDays = dbPenDays;
			this.FixAmount = dbFixAmount;
			this.SumWeight = dbSumWeight;
			this.SumBig = dbSumBig;
			this.SumSmall = dbSumSmall;
			this.sumNitrogen = dbSumNitrogen;
			this.FeedingAmount = dbFeedingAmount;
			this.PctOfMaxDayAmount = dbPctOfMaxDayAmount;
			this.ValveStatus = dbValveStatus;
			this.LogicIOWaterCounter = dbLogicIOWaterCounter;
			// A LogicIO argument that is neither 0 nor within 10000-50000 makes construction throw
			// at this point.
			this.LogicIOSectionTemperature = dbLogicIOSectionTemperature;

			// Temperature and water related attributes
			this.TempAdSignal = tempAdSignal;
			this.CurrentTemp = currentTemp;
			this.WaterAdCounter = waterAdCounter;
			this.CurrentWaterUsage = currentWaterUsage;
			this.ActualTempMax = actualTempMax;
			this.ActualTempMaxAd = actualTempMaxAd;
			this.ActualTempNullAd = actualTempNullAd;
			this.TempBalancing = tempBalancing;
			this.WaterPulsePerLiter = waterPulsePerLiter;
			this.WaterBalancing = waterBalancing;
			this.OutletId = outletId;
			this.SectionStatus = sectionStatus;
			this.MixtureSiloId = mixtureSiloId;

			// New fields in this version
			this.lightTime = lightTime;
			this.DistanceInDiscsToOverflowSensor = distanceInDiscsToOverflowSensor;
		}

		/// <summary>
		/// Leaves every scalar at its field initializer (mostly 0, '!' for DeviationSign,
		/// V0_FEED_VALVE_FREE_FOR_DELIVERY for SectionStatus, default(DateTime) for both
		/// timestamps) and only creates the two empty collections.
		/// </summary>
		public Section()
		{
			PensHT = new Hashtable();
			ComponentPerSectionHT = new Hashtable();
		}
		#endregion

		#region Validating properties
		public int Tid
		{
			get
			{
				// The getter checks the stored value again, so an invalid tid that reached the
				// field without this setter throws on read, including from clone and ToString.
				if ((tid<0))
					throw new DataValidatingException("\nTid property less than 0.", "Section_Tid");
				return tid;
			}
			set
			{
				// 0 is accepted; -1 throws, and the message includes the rejected value.
				if ((value<0))
					throw new DataValidatingException("\nTid set value less than 0. Value was "+value+".", "Section_Tid");
				tid = value;
			}
		}
		public int RecStatus
		{
			get
			{
				// Only 0, 1 and 2 pass, so a stored 3 throws on read.
				if (recStatus<0 || recStatus>2)
					throw new DataValidatingException("\nRecStatus property not between 0 and 2.", "Section_RecStatus");
				return recStatus;
			}
			set
			{
				if (value<0 || value>2)
					throw new DataValidatingException("\nRecStatus set value not between 0 and 2. Value was "+value+".", "Section_RecStatus");
				recStatus = value;
			}
		}
		public int PrevtID
		{
			get
			{
				if ((prevtID<0))
					throw new DataValidatingException("\nPrevtID property less than 0.", "Section_PrevtID");
				return prevtID;
			}
			set
			{
				if ((value<0))
					throw new DataValidatingException("\nPrevtID set value less than 0. Value was "+value+".", "Section_PrevtID");
				prevtID = value;
			}
		}
		public int NexttID
		{
			get
			{
				if ((nexttID<0))
					throw new DataValidatingException("\nNexttID property less than 0.", "Section_NexttID");
				return nexttID;
			}
			set
			{
				if ((value<0))
					throw new DataValidatingException("\nNexttID set value less than 0. Value was "+value+".", "Section_NexttID");
				nexttID = value;
			}
		}
		public int OprAf
		{
			get
			{
				if ((oprAf<0))
					throw new DataValidatingException("\nOprAf property less than 0.", "Section_OprAf");
				return oprAf;
			}
			set
			{
				if ((value<0))
					throw new DataValidatingException("\nOprAf set value less than 0. Value was "+value+".", "Section_OprAf");
				oprAf = value;
			}
		}
		/// <summary>
		/// Only Hour and Minute are checked; the date part of the value is not validated.
		/// </summary>
		public DateTime OprDatoTid
		{
			get
			{
				if (oprDatoTid.Hour<0 || oprDatoTid.Hour>23 || oprDatoTid.Minute<0 || oprDatoTid.Minute>59)
					throw new DataValidatingException("\nOprDatoTid property not a valid DateTime objekt.", "Section_OprDatoTid");
				return oprDatoTid;
			}
			set
			{
				if (value.Hour<0 || value.Hour>23 || value.Minute<0 || value.Minute>59)
					throw new DataValidatingException("\nOprDatoTid set value not a valid DateTime objekt.", "Section_OprDatoTid");
				oprDatoTid = value;
			}
		}
		public int RetAf
		{
			get
			{
				if ((retAf<0))
					throw new DataValidatingException("\nRetAf property less than 0.", "Section_RetAf");
				return retAf;
			}
			set
			{
				if ((value<0))
					throw new DataValidatingException("\nRetAf set value less than 0. Value was "+value+".", "Section_RetAf");
				retAf = value;
			}
		}
		public DateTime RetDatoTid
		{
			get
			{
				if (retDatoTid.Hour<0 || retDatoTid.Hour>23 || retDatoTid.Minute<0 || retDatoTid.Minute>59)
					throw new DataValidatingException("\nRetDatoTid property not a valid DateTime objekt.", "Section_RetDatoTid");
				return retDatoTid;
			}
			set
			{
				if (value.Hour<0 || value.Hour>23 || value.Minute<0 || value.Minute>59)
					throw new DataValidatingException("\nRetDatoTid set value not a valid DateTime objekt.", "Section_RetDatoTid");
				retDatoTid = value;
			}
		}
		public int Id
		{
			get
			{
				// Bounds are inclusive: 0 and 99 pass, 100 throws.
				if (id<0 || id>99)
					throw new DataValidatingException("\nId property not between 0 and 99.", "Section_Id");
				return id;
			}
			set
			{
				if (value<0 || value>99)
					throw new DataValidatingException("\nId set value not between 0 and 99. Value was "+value+".", "Section_Id");
				id = value;
			}
		}
		public  string Name
		{
			get { return name;}
			// Removes every single quote before storing, so "Pig's pen" is stored as "Pigs pen"; a
			// null value throws NullReferenceException from Replace and name stays unchanged. The
			// getter applies no check.
			set { value = value.Replace("'",""); name = value; }
		}
		public double SumAmount
		{
			get
			{
				if (sumAmount<0 || sumAmount>99999999.999)
					throw new DataValidatingException("\nSumAmount property not between 0 and 99.999.999,999.", "Section_SumAmount");
				return sumAmount;
			}
			set
			{
				// Clamps instead of throwing: -5 is stored as 0 and 123456789 as 99999999.999, so
				// any value that arrives through this setter passes the getter's check.
				if (value<0)
					sumAmount = 0;
				else if (value>99999999.999)
					sumAmount = 99999999.999;
				else
					sumAmount = value;
			}
		}
		public double SumDrymatter
		{
			get
			{
				if (sumDrymatter<0 || sumDrymatter>99999999.999)
					throw new DataValidatingException("\nSumDrymatter property not between 0 and 99.999.999,999.", "Section_SumDrymatter");
				return sumDrymatter;
			}
			set
			{
				// Clamps in the same way as SumAmount.
				if (value<0)
					sumDrymatter = 0;
				else if (value>99999999.999)
					sumDrymatter = 99999999.999;
				else
					sumDrymatter = value;
			}
		}
		public double SumEnergy1
		{
			get
			{
				if (sumEnergy1<0 || sumEnergy1>99999999.999)
					throw new DataValidatingException("\nSumEnergy1 property not between 0 and 99.999.999,999.", "Section_SumEnergy1");
				return sumEnergy1;
			}
			set
			{
				if (value<0)
					sumEnergy1 = 0;
				else if (value>99999999.999)
					sumEnergy1 = 99999999.999;
				else
					sumEnergy1 = value;
			}
		}
		public double SumEnergy2
		{
			get
			{
				if (sumEnergy2<0 || sumEnergy2>99999999.999)
					throw new DataValidatingException("\nSumEnergy2 property not between 0 and 99.999.999,999.", "Section_SumEnergy2");
				return sumEnergy2;
			}
			set
			{
				// Same clamping as SumEnergy1, into 0-99999999.999.
				if (value<0)
					sumEnergy2 = 0;
				else if (value>99999999.999)
					sumEnergy2 = 99999999.999;
				else
					sumEnergy2 = value;
			}
		}
		public double SumRawProtein
		{
			get
			{
				if (sumRawProtein<0 || sumRawProtein>99999999.999)
					throw new DataValidatingException("\nSumRawProtein property not between 0 and 99.999.999,999.", "Section_SumRawProtein");
				return sumRawProtein;
			}
			set
			{
				// Clamps, so a negative protein total is stored as 0 instead of being rejected.
				if (value<0)
					sumRawProtein = 0;
				else if (value>99999999.999)
					sumRawProtein = 99999999.999;
				else
					sumRawProtein = value;
			}
		}
		public double SumPhosphorus
		{
			get
			{
				if (sumPhosphorus<0 || sumPhosphorus>99999999.999)
					throw new DataValidatingException("\nSumPhosphorus property not between 0 and 99.999.999,999.", "Section_SumPhosphorus");
				return sumPhosphorus;
			}
			set
			{
				if (value<0)
					sumPhosphorus = 0;
				else if (value>99999999.999)
					sumPhosphorus = 99999999.999;
				else
					sumPhosphorus = value;
			}
		}
		public double SumCost
		{
			get
			{
				if (sumCost<0 || sumCost>99999999.999)
					throw new DataValidatingException("\nSumCost property not between 0 and 99.999.999,999.", "Section_SumCost");
				return sumCost;
			}
			set
			{
				// Clamps into 0-99999999.999 like the other totals.
				if (value<0)
					sumCost = 0;
				else if (value>99999999.999)
					sumCost = 99999999.999;
				else
					sumCost = value;
			}
		}
		public double MinKg
		{
			get
			{
				if (minKg<0 || minKg>999.999)
					throw new DataValidatingException("\nMinKg property not between 0 and 999,999.", "Section_MinKg");
				return minKg;
			}
			set
			{
				// Throws instead of clamping; 1000 is rejected because the bound is 999.999.
				if (value<0 || value>999.999)
					throw new DataValidatingException("\nMinKg set value not between 0 and 999,999. Value was "+value+".", "Section_MinKg");
				minKg = value;
			}
		}
		public double MaxKg
		{
			get
			{
				if (maxKg<0 || maxKg>9999.999)
					throw new DataValidatingException("\nMaxKg property not between 0 and 9999,999.", "Section_MaxKg");
				return maxKg;
			}
			set
			{
				// Upper bound is 9999.999, ten times that of MinKg; 10000 throws.
				if (value<0 || value>9999.999)
					throw new DataValidatingException("\nMaxKg set value not between 0 and 9999,999. Value was "+value+".", "Section_MaxKg");
				maxKg = value;
			}
		}
		public SECTION_SUMMATION_UNIT SummationUnit
		{
			get
			{
				// Enum.IsDefined checks that the numeric value matches a named member, so a value
				// made by casting an arbitrary int fails here.
				if (!System.Enum.IsDefined(typeof(SECTION_SUMMATION_UNIT), summationUnit))
					throw new DataValidatingException("\nSummationUnit property not a valid enum.", "Section_SummationUnit");
				return summationUnit;
			}
			set
			{
				if (!System.Enum.IsDefined(typeof(SECTION_SUMMATION_UNIT), value))
					throw new DataValidatingException("\nSummationUnit set value not a valid enum. Value was "+value+".", "Section_SummationUnit");
				summationUnit = value;
			}
		}
		public int PauseTimeBetweenPens
		{
			get
			{
				if (pauseTimeBetweenPens<0 || pauseTimeBetweenPens>99)
					throw new DataValidatingException("\nPauseTimeBetweenPens property not between 0 and 99.", "Section_PauseTimeBetweenPens");
				return pauseTimeBetweenPens;
			}
			set
			{
				// Allows 0-99 inclusive and throws otherwise.
				if (value<0 || value>99)
					throw new DataValidatingException("\nPauseTimeBetweenPens set value not between 0 and 99. Value was "+value+".", "Section_PauseTimeBetweenPens");
				pauseTimeBetweenPens = value;
			}
		}
		public double SumWater
		{
			get
			{
				if (sumWater<0 || sumWater>99999999.999)
					throw new DataValidatingException("\nSumWater property not between 0 and 99.999.999,999.", "Section_SumWater");
				return sumWater;
			}
			set
			{
				// Clamps like SumAmount, into 0-99999999.999.
				if (value<0)
					sumWater = 0;
				else if (value>99999999.999)
					sumWater = 99999999.999;
				else
					sumWater = value;
			}
		}
		public double DailyWater
		{
			get
			{
				if (dailyWater<0 || dailyWater>99999.999)
					throw new DataValidatingException("\nDailyWater property not between 0 and 99.999,999.", "Section_DailyWater");
				return dailyWater;
			}
			set
			{
				// The bound is lower than SumWater's: 150000 is stored as 99999.999.
				if (value<0)
					dailyWater = 0;
				else if (value>99999.999)
					dailyWater = 99999.999;
				else
					dailyWater = value;
			}
		}
		public  int Color
		{
			get { return color;}
			// Any int is stored, negative values included.
			set { color = value; }
		}

		public  Hashtable PensHT
		{
			// Returns the live table, so changes a caller makes affect this section directly; the
			// setter stores any value, null included.
			get { return pensHT;}
			set { pensHT = value; }
		}

		public  Hashtable ComponentPerSectionHT
		{
			// Like PensHT, this exposes the live table and the setter accepts any reference.
			get { return componentPerSectionHT;}
			set { componentPerSectionHT = value; }
		}
		
		// New fields in this version:
		public int Day
		{
			get
			{
				// Accepts -1 through 999; -2 or 1000 throws.
				if (day<-1 || day>999)
					throw new DataValidatingException("\nDay property not between 0 and 999.", "Section_Day");
				return day;
			}
			set
			{
				if (value<-1 || value>999)
					throw new DataValidatingException("\nDay set value not between 0 and 999. Value was "+value+".", "Section_Day");
				day = value;
			}
		}
		public double Weight
		{
			get
			{
				// Accepts doubles from -1 through 999.9, so 999.95 throws.
				if (weight<-1 || weight>999.9)
					throw new DataValidatingException("\nWeight property not between 0 and 999,9.", "Section_Weight");
				return weight;
			}
			set
			{
				if (value<-1 || value>999.9)
					throw new DataValidatingException("\nWeight set value not between 0 and 999,9. Value was "+value+".", "Section_Weight");
				weight = value;
			}
		}
		public int Big
		{
			get
			{
				// Accepts -1 through 9.
				if (big<-1 || big>9)
					throw new DataValidatingException("\nBig property not between 0 and 9.", "Section_Big");
				return big;
			}
			set
			{
				if (value<-1 || value>9)
					throw new DataValidatingException("\nBig set value not between 0 and 9. Value was "+value+".", "Section_Big");
				big = value;
			}
		}
		public int Small
		{
			get
			{
				// Accepts -1 through 9999.
				if (small<-1 || small>9999)
					throw new DataValidatingException("\nSmall property not between 0 and 9999.", "Section_Small");
				return small;
			}
			set
			{
				if (value<-1 || value>9999)
					throw new DataValidatingException("\nSmall set value not between 0 and 9999. Value was "+value+".", "Section_Small");
				small = value;
			}
		}
		public int RecipeId
		{
			get
			{
				// Accepts -1 through 50.
				if (recipeId<-1 || recipeId>50)
					throw new DataValidatingException("\nRecipeId property not between 0 and 50.", "Section_RecipeId");
				return recipeId;
			}
			set
			{
				if (value<-1 || value>50)
					throw new DataValidatingException("\nRecipeId set value not between 0 and 50. Value was "+value+".", "Section_RecipeId");
				recipeId = value;
			}
		}
		public int CurveId
		{
			get
			{
				// Accepts -1 through 40.
				if (curveId<-1 || curveId>40)
					throw new DataValidatingException("\nCurveId property not between 0 and 40.", "Section_CurveId");
				return curveId;
			}
			set
			{
				if (value<-1 || value>40)
					throw new DataValidatingException("\nCurveId set value not between 0 and 40. Value was "+value+".", "Section_CurveId");
				curveId = value;
			}
		}
		public int GroupId
		{
			get
			{
				// Only the lower bound is checked: -2 throws and int.MaxValue is accepted.
				if (groupId<-1)
					throw new DataValidatingException("\nGroupId property less than -1.", "Section_GroupId");
				return groupId;
			}
			set
			{
				if (value<-1)
					throw new DataValidatingException("\nGroupId property less than -1.", "Section_GroupId");
				groupId = value;
			}
		}
		public char DeviationSign
		{
			get
			{
				// The getter returns the stored char only when it is '!', '+' or '-' and otherwise
				// throws.
				if (deviationSign.Equals('!') || deviationSign.Equals('+') || deviationSign.Equals('-'))
					return deviationSign;
				else
					throw new DataValidatingException("\nDeviationSign property not a '!','+' or a '-'.", "Section_DeviationSign");
			}
			set
			{
				// The value is stored and the setter returns only for the three accepted
				// characters; any other char, for example a space, skips the store and throws.
				if (value.Equals('!') || value.Equals('+') || value.Equals('-')) {
					deviationSign = value;
					return;
				}
				else
					throw new DataValidatingException("\nDeviationSign set value not a '!','+' or a '-'. Value was "+value+".", "Section_DeviationSign"); 
			}
		}
		public int DeviationDays
		{
			get
			{
				// Accepts -1 through 9.
				if (deviationDays<-1 || deviationDays>9)
					throw new DataValidatingException("\nDeviationDays property not between 0 and 9.", "Section_DeviationDays");
				return deviationDays;
			}
			set
			{
				if (value<-1 || value>9)
					throw new DataValidatingException("\nDeviationDays set value not between 0 and 9. Value was "+value+".", "Section_DeviationDays");
				deviationDays = value;
			}
		}
		public int DeviationPct
		{
			get
			{
				// Accepts -1 through 99.
				if (deviationPct<-1 || deviationPct>99)
					throw new DataValidatingException("\nDeviationPct property not between 0 and 99.", "Section_DeviationPct");
				return deviationPct;
			}
			set
			{
				if (value<-1 || value>99)
					throw new DataValidatingException("\nDeviationPct set value not between 0 and 99. Value was "+value+".", "Section_DeviationPct");
				deviationPct = value;
			}
		}
		public int PenDays
		{
			get
			{
				// Accepts -1 through 999.
				if (penDays<-1 || penDays>999)
					throw new DataValidatingException("\nPenDays property not between 0 and 999.", "Section_PenDays");
				return penDays;
			}
			set
			{
				if (value<-1 || value>999)
					throw new DataValidatingException("\nPenDays set value not between 0 and 999. Value was "+value+".", "Section_PenDays");
				penDays = value;
			}
		}
		public double FixAmount
		{
			get
			{
				// Accepts -1 through 999.99 and throws rather than clamping.
				if (fixAmount<-1 || fixAmount>999.99)
					throw new DataValidatingException("\nFixAmount property not between 0 and 999,99.", "Section_FixAmount");
				return fixAmount;
			}
			set
			{
				if (value<-1 || value>999.99)
					throw new DataValidatingException("\nFixAmount set value not between 0 and 999,99. Value was "+value+".", "Section_FixAmount");
				fixAmount = value;
			}
		}
		public double SumWeight
		{
			get
			{
				// Throws instead of clamping, unlike most other Sum properties; the range is
				// 0-999999.9.
				if (sumWeight<0 || sumWeight>999999.9)
					throw new DataValidatingException("\nSumWeight property not between 0 and 999.999,9.", "Section_SumWeight");
				return sumWeight;
			}
			set
			{
				if (value<0 || value>999999.9)
					throw new DataValidatingException("\nSumWeight set value not between 0 and 999.999,9. Value was "+value+".", "Section_SumWeight");
				sumWeight = value;
			}
		}
		public int SumBig
		{
			get
			{
				// Integer count limited to 0-9999.
				if (sumBig<0 || sumBig>9999)
					throw new DataValidatingException("\nSumBig property not between 0 and 9.999.", "Section_SumBig");
				return sumBig;
			}
			set
			{
				if (value<0 || value>9999)
					throw new DataValidatingException("\nSumBig set value not between 0 and 9.999. Value was "+value+".", "Section_SumBig");
				sumBig = value;
			}
		}
		public int SumSmall
		{
			get
			{
				// Integer count limited to 0-99999.
				if (sumSmall<0 || sumSmall>99999)
					throw new DataValidatingException("\nSumSmall property not between 0 and 99.999.", "Section_SumSmall");
				return sumSmall;
			}
			set
			{
				if (value<0 || value>99999)
					throw new DataValidatingException("\nSumSmall set value not between 0 and 99.999. Value was "+value+".", "Section_SumSmall");
				sumSmall = value;
			}
		}
		public double SumNitrogen
		{
			get
			{
				if (sumNitrogen<0 || sumNitrogen>99999999.999)
					throw new DataValidatingException("\nSumNitrogen property not between 0 and 99.999.999,999.", "Section_SumNitrogen");
				return sumNitrogen;
			}
			set
			{
				// Throws for -0.5, where SumRawProtein would have stored 0.
				if (value<0 || value>99999999.999)
					throw new DataValidatingException("\nSumNitrogen set value not between 0 and 99.999.999,999. Value was "+value+".", "Section_SumNitrogen");
				sumNitrogen = value;
			}
		}
		public double FeedingAmount
		{
			get
			{
				if (feedingAmount<0 || feedingAmount>999999.9)
					throw new DataValidatingException("\nFeedingAmount property not between 0 and 999.999,9.", "Section_FeedingAmount");
				return feedingAmount;
			}
			set
			{
				// Range 0-999999.9, enforced by throwing.
				if (value<0 || value>999999.9)
					throw new DataValidatingException("\nFeedingAmount set value not between 0 and 999.999,9. Value was "+value+".", "Section_FeedingAmount");
				feedingAmount = value;
			}
		}
		public double PctOfMaxDayAmount
		{
			get
			{
				if (pctOfMaxDayAmount<-1 || pctOfMaxDayAmount>999.9)
					throw new DataValidatingException("\nPctOfMaxDayAmount property not between 0 and 999,9.", "Section_PctOfMaxDayAmount");
				return pctOfMaxDayAmount;
			}
			set
			{
				// Accepts -1 through 999.9.
				if (value<-1 || value>999.9)
					throw new DataValidatingException("\nPctOfMaxDayAmount set value not between 0 and 999,9. Value was "+value+".", "Section_PctOfMaxDayAmount");
				pctOfMaxDayAmount = value;
			}
		}
		public int ValveStatus
		{
			get
			{
				if (valveStatus<-1 || valveStatus>10)
					throw new DataValidatingException("\nValveStatus property not between 0 and 10.", "Section_ValveStatus");
				return valveStatus;
			}
			set
			{
				// Accepts -1 through 10.
				if (value<-1 || value>10)
					throw new DataValidatingException("\nValveStatus set value not between 0 and 10. Value was "+value+".", "Section_ValveStatus");
				valveStatus = value;
			}
		}
		public int LogicIOWaterCounter
		{
			get
			{
				// Throws only when the value is outside 10000-50000 and also not 0: 60000 throws,
				// 0 and 25000 pass.
				if ((logicIOWaterCounter<10000 || logicIOWaterCounter>50000) 
					&& logicIOWaterCounter != 0)
					throw new DataValidatingException("\nLogicIOWaterCounter property not 0 or between 10.000 and 50.000.", "Section_LogicIOWaterCounter");
				return logicIOWaterCounter;
			}
			set
			{
				if ((value<10000 || value>50000) && value != 0)
					throw new DataValidatingException("\nLogicIOWaterCounter set value not 0 or between 10.000 and 50.000. Value was "+value+".", "Section_LogicIOWaterCounter");
				logicIOWaterCounter = value;
			}
		}
		public int LogicIOSectionTemperature
		{
			get
			{
				if ((logicIOSectionTemperature<10000 || logicIOSectionTemperature> 50000) 
					&& (logicIOSectionTemperature != 0))
					throw new DataValidatingException("\nLogicIOSectionTemperature property not 0 or between 10.000 and 50.000.", "Section_LogicIOSectionTemperature");
				return logicIOSectionTemperature;
			}
			set
			{
				// Same rule as LogicIOWaterCounter: 0, or 10000 through 50000.
				if ((value<10000 || value> 50000) && (value != 0))
					throw new DataValidatingException("\nLogicIOSectionTemperature set value not 0 or between 10.000 and 50.000. Value was "+value+".", "Section_LogicIOSectionTemperature");
				logicIOSectionTemperature = value;
			}
		}

		public double ActualTempMax 
		{
			get
			{
				if (actualTempMax<-50 || actualTempMax>100)
					throw new DataValidatingException("\nActualTempMax property not between -50 and 100.", "Section_ActualTempMax");
				return actualTempMax;
			}
			set
			{
				// Inclusive on both ends: -50.0 passes and -50.1 throws.
				if (value<-50 || value>100)
					throw new DataValidatingException("\nActualTempMax set value not between -50 and 100. Value was "+value+".", "Section_ActualTempMax");
				actualTempMax = value;
			}
		}

		public int ActualTempMaxAd 
		{
			get
			{
				if (actualTempMaxAd<0 || actualTempMaxAd>65536)
					throw new DataValidatingException("\nActualTempMaxAd property not between 0 and 65536.", "Section_ActualTempMaxAd");
				return actualTempMaxAd;
			}
			set
			{
				// Accepts 0 through 65536 inclusive.
				if (value<0 || value>65536)
					throw new DataValidatingException("\nActualTempMaxAd set value not between 0 and 65536. Value was "+value+".", "Section_ActualTempMaxAd");
				actualTempMaxAd = value;
			}
		}

		public int ActualTempNullAd 
		{
			get
			{
				if (actualTempNullAd<0 || actualTempNullAd>65536)
					throw new DataValidatingException("\nActualTempNullAd property not between 0 and 65536.", "Section_ActualTempNullAd");
				return actualTempNullAd;
			}
			set
			{
				// Same 0-65536 range as ActualTempMaxAd.
				if (value<0 || value>65536)
					throw new DataValidatingException("\nActualTempNullAd set value not between 0 and 65536. Value was "+value+".", "Section_ActualTempNullAd");
				actualTempNullAd = value;
			}
		}

		public int TempBalancing
		{
			get
			{
				if (tempBalancing<0 || tempBalancing>255)
					throw new DataValidatingException("\nTempBalancing property not between 0 and 255.", "Section_TempBalancing");
				return tempBalancing;
			}
			set
			{
				// Accepts 0 through 255; 256 throws.
				if (value<0 || value>255)
					throw new DataValidatingException("\nTempBalancing set value not between 0 and 255. Value was "+value+".", "Section_TempBalancing");
				tempBalancing = value;
			}
		}

		public int WaterPulsePerLiter
		{
			get
			{
				if (waterPulsePerLiter<0 || waterPulsePerLiter>1000)
					throw new DataValidatingException("\nWaterPulsePerLiter property not between 0 and 1000.", "Section_WaterPulsePerLiter");
				return waterPulsePerLiter;
			}
			set
			{
				// 0 is accepted, and the upper bound is 1000.
				if (value<0 || value>1000)
					throw new DataValidatingException("\nWaterPulsePerLiter set value not between 0 and 1000. Value was "+value+".", "Section_WaterPulsePerLiter");
				waterPulsePerLiter = value;
			}
		}

		public int WaterBalancing
		{
			get
			{
				if (waterBalancing<0 || waterBalancing>255)
					throw new DataValidatingException("\nWaterBalancing property not between 0 and 255.", "Section_WaterBalancing");
				return waterBalancing;
			}
			set
			{
				// Accepts 0 through 255.
				if (value<0 || value>255)
					throw new DataValidatingException("\nWaterBalancing set value not between 0 and 255. Value was "+value+".", "Section_WaterBalancing");
				waterBalancing = value;
			}
		}
		
		public int TempAdSignal
		{
			get
			{
				if (tempAdSignal<0 || tempAdSignal>65536)
					throw new DataValidatingException("\nTempAdSignal property not between 0 and 65536.", "Section_TempAdSignal");
				return tempAdSignal;
			}
			set
			{
				// Accepts 0 through 65536.
				if (value<0 || value>65536)
					throw new DataValidatingException("\nTempAdSignal set value not between 0 and 65536. Value was "+value+".", "Section_TempAdSignal");
				tempAdSignal = value;
			}
		}

		public double CurrentTemp 
		{
			get
			{
				if (currentTemp<-50 || currentTemp>100)
					throw new DataValidatingException("\nCurrentTemp property not between -50.0 and 100.0.", "Section_CurrentTemp");
				return currentTemp;
			}
			set
			{
				// Same -50 to 100 range as ActualTempMax.
				if (value<-50 || value>100)
					throw new DataValidatingException("\nCurrentTemp set value not between -50.0 and 100.0. Value was "+value+".", "Section_CurrentTemp");
				currentTemp = value;
			}
		}
		
		public int WaterAdCounter
		{
			get
			{
				if (waterAdCounter<0 || waterAdCounter>65536)
					throw new DataValidatingException("\nWaterAdCounter property not between 0 and 65536.", "Section_WaterAdCounter");
				return waterAdCounter;
			}
			set
			{
				// Accepts 0 through 65536.
				if (value<0 || value>65536)
					throw new DataValidatingException("\nWaterAdCounter set value not between 0 and 65536. Value was "+value+".", "Section_WaterAdCounter");
				waterAdCounter = value;
			}
		}
		public double CurrentWaterUsage
		{
			get
			{
				if (currentWaterUsage<0 || currentWaterUsage>999999.999)
					throw new DataValidatingException("\nCurrentWaterUsage property not between 0 and 999999.999.", "Section_CurrentWaterUsage");
				return currentWaterUsage;
			}
			set
			{
				// Clamps: 1000000 is stored as 999999.999 and a negative value as 0.
				if (value<0)
					currentWaterUsage = 0;
				else if (value>999999.999)
					currentWaterUsage = 999999.999;
				else
					currentWaterUsage = value;
			}
		}

		public int OutletId
		{
			get
			{
				if (outletId<0 || outletId>198)
					throw new DataValidatingException("\nOutletId property not between 0 and 198.", "Section_OutletId");
				return outletId;
			}
			set
			{
				// Accepts 0 through 198; 199 throws.
				if (value<0 || value>198)
					throw new DataValidatingException("\nOutletId set value not between 0 and 198. Value was "+value+".", "Section_OutletId");
				outletId = value;
			}
		}

		public SECTION_STATUS SectionStatus
		{
			get
			{
				if (!System.Enum.IsDefined(typeof(SECTION_STATUS), sectionStatus))
					throw new DataValidatingException("\nSectionStatus property not a valid enum.", "Section_SectionStatus");
				return sectionStatus;
			}
			set
			{
				// Only named SECTION_STATUS members pass.
				if (!System.Enum.IsDefined(typeof(SECTION_STATUS), value))
					throw new DataValidatingException("\nSectionStatus set value not a valid enum. Value was "+value+".", "Section_SectionStatus");
				sectionStatus = value;
			}
		}

		public int MixtureSiloId
		{
			get
			{
				if (mixtureSiloId<0 || mixtureSiloId>99)
					throw new DataValidatingException("\nMixtureSiloId property not between 0 and 99.", "Section_MixtureSiloId");
				return mixtureSiloId;
			}
			set
			{
				// Accepts 0 through 99.
				if (value<0 || value>99)
					throw new DataValidatingException("\nMixtureSiloId set value not between 0 and 99. Value was "+value+".", "Section_MixtureSiloId");
				mixtureSiloId = value;
			}
		}

		public int LightTime
		{
			get
			{
				if (lightTime<0 || lightTime>999)
					throw new DataValidatingException("\nLightTime property not between 0 and 999.", "Section_LightTime");
				return lightTime;
			}
			set
			{
				// Accepts 0 through 999.
				if ((value<0 || value>999))
					throw new DataValidatingException("\nLightTime set value not between 0 and 999. Value was "+value+".", "Section_LightTime");
				lightTime = value;
			}
		}
		public int DistanceInDiscsToOverflowSensor
		{
			get
			{
				if (distanceInDiscsToOverflowSensor<0 || distanceInDiscsToOverflowSensor>50000)
					throw new DataValidatingException("\nDistanceInDiscsToOverflowSensor property not between 0 and 50000.", "Section_DistanceInDiscsToOverflowSensor");
				return distanceInDiscsToOverflowSensor;
			}
			set
			{
				// Accepts 0 through 50000.
				if ((value<0 || value>50000))
					throw new DataValidatingException("\nDistanceInDiscsToOverflowSensor set value not between 0 and 50000. Value was "+value+".", "Section_DistanceInDiscsToOverflowSensor");
				distanceInDiscsToOverflowSensor = value;
			}
		}

		#endregion
		#region Copying
		/// <summary>
		/// Copies the scalars through the typed constructor, reading every value through its
		/// getter, so any stored value that fails its check throws here before the children are
		/// copied. Each child is then copied through its own clone into the new section's tables.
		/// </summary>
		public Section clone()
		{
			// Arguments must follow the typed constructor's parameter order exactly; neighbours of
			// the same type, such as Big and Small, would swap silently if reordered.
			Section copy = new Section(Tid, this.RecStatus, PrevtID, NexttID, OprAf, OprDatoTid, RetAf, RetDatoTid, Id, Name,
				SumAmount, SumDrymatter, SumEnergy1, SumEnergy2, SumRawProtein, SumPhosphorus, SumCost, MinKg, MaxKg, SummationUnit, PauseTimeBetweenPens, SumWater, DailyWater, Color, 
				Day, Weight, Big, Small, RecipeId, CurveId, GroupId, DeviationSign, DeviationDays, DeviationPct, PenDays, FixAmount, SumWeight, SumBig, SumSmall, SumNitrogen, FeedingAmount, PctOfMaxDayAmount,
				ValveStatus, LogicIOWaterCounter, LogicIOSectionTemperature, TempAdSignal, CurrentTemp, WaterAdCounter, CurrentWaterUsage,
				ActualTempMax, ActualTempMaxAd, ActualTempNullAd, TempBalancing, WaterPulsePerLiter, WaterBalancing, OutletId, SectionStatus,  MixtureSiloId,  LightTime, DistanceInDiscsToOverflowSensor);

			try
			{
				// Walks the original table and adds each clone under its own Id rather than the
				// original key, so two pens with the same Id make Hashtable.Add throw
				// ArgumentException.
				IDictionaryEnumerator enume = PensHT.GetEnumerator();
				Pen pen;
				Pen appo;
				while (enume.MoveNext())
				{
					// A value that is not a Pen throws InvalidCastException here.
					pen = (Pen) enume.Value;
					appo = pen.clone();
					copy.PensHT.Add(appo.Id, appo);
				}
			}
					
			catch(Exception e)
			{
				// An exception in the pen loop (a null PensHT, a bad cast or a duplicate Id) ends
				// the loop; the copy keeps the pens added so far and copying goes on to the
				// components.
				e=e;
			}
				
			try
			{
				// Same traversal as for pens, keyed by each ComponentPerSection clone's Id.
				IDictionaryEnumerator enume = ComponentPerSectionHT.GetEnumerator();
				ComponentPerSection cps;
				ComponentPerSection appo;
				while (enume.MoveNext())
				{
					cps = (ComponentPerSection) enume.Value;
					appo = cps.clone();
					copy.ComponentPerSectionHT.Add(appo.Id, appo);
				}
			}
					
			catch(Exception e)
			{
				// As with pens, an exception here leaves only the components added before it, and
				// the copy is still returned.
				e=e;
			}

			// The copy owns its own Hashtables, so adding or removing entries there does not
			// change this section's tables.
			return copy;
		}
		#endregion
		#region Other methods
		public override string ToString() 
		{
			// Reads through the getters, so an invalid stored value throws instead of producing
			// text. Doubles and DateTimes are formatted with the current culture. The temperature
			// and water calibration values, SectionStatus, LightTime,
			// DistanceInDiscsToOverflowSensor and the child tables are not included.
			string s = "Sections values are: "+ 
				"Tid = "+Tid+
				", RecStatus = "+this.RecStatus+
				", PrevtID = "+PrevtID+
				", NexttID = "+NexttID+
				", OprAf = "+OprAf+
				", OprDatoTid = "+OprDatoTid+
				", RetAf = "+RetAf+
				", RetDatoTid = "+RetDatoTid+
				", Id = "+Id+
				", Name = "+Name+
				", SumAmount = "+SumAmount+
				", SumDrymatter = "+SumDrymatter+
				", SumEnergy1 = "+SumEnergy1+
				", SumEnergy2 = "+SumEnergy2+
				", SumRawProtein = "+SumRawProtein+
				", SumPhosphorus = "+SumPhosphorus+
				", SumCost = "+SumCost+
				", MinKg = "+MinKg+
				", MaxKg = "+MaxKg+
				", SummationUnit = "+SummationUnit+
				", PauseTimeBetweenPens = "+PauseTimeBetweenPens+
				", SumWater = "+SumWater+
				", DailyWater = "+DailyWater+
				", Color = "+Color+
				", Day = "+Day+
				", Weight = "+Weight+
				", Big = "+Big+
				", Small = "+Small+
				", RecipeId = "+RecipeId+
				", CurveId = "+CurveId+
				", GroupId = "+GroupId+
				", DeviationSign = "+DeviationSign+
				", DeviationDays = "+DeviationDays+
				", DeviationPct = "+DeviationPct+
				", PenDays = "+PenDays+
				", FixAmount = "+FixAmount+
				", SumWeight = "+SumWeight+
				", SumBig = "+SumBig+
				", SumSmall = "+SumSmall+
				", SumNitrogen = "+SumNitrogen+
				", FeedingAmount = "+FeedingAmount+
				", PctOfMaxDayAmount = "+PctOfMaxDayAmount+
				", ValveStatus = "+ValveStatus+
				", LogicIOWaterCounter = "+LogicIOWaterCounter+
				", LogicIOSectionTemperature = "+LogicIOSectionTemperature+
				", OutletId = " + OutletId +
				", MixtureSiloId = " + MixtureSiloId;

			return s;
		}
		#endregion
		#region Serialization methodes
		// Deserialization function.
		public Section(SerializationInfo info, StreamingContext context)
		{
			// Hands this instance to SerializationHelper.deserializeObject; field initializers
			// have already run, but unlike the other constructors this one does not create PensHT
			// or ComponentPerSectionHT itself.
			SerializationHelper.deserializeObject(info, this);
		}

		// Serialization function.
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Goes through the same helper as the deserialization constructor, so the two stay
			// paired on one format.
			SerializationHelper.serializeObject(info, this);
		}
		#endregion		
	}
	#endregion
}
