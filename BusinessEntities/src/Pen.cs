/*
 * Holds one pen's feeding and stock record, together with the sows in that pen, as a serializable
 * entity. Every value property checks its range on both read and write. Most properties throw
 * DataValidatingException on a bad value, and a few clamp the value to the nearest bound instead.
 * When the pen is attached to a PenList_Adv through m_list, each successful write raises an
 * ItemChanged event carrying the pen's position in that list. Two full constructors fill all
 * fields through the same properties: one takes typed values, and one takes raw database values,
 * with timestamps as tick counts and the valve status as an int. clone copies the record and
 * deep-copies each sow in SowHT, and serialization goes through SerializationHelper in both
 * directions.
 */
namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Runtime.Serialization;
	
	/// <summary>
	/// Implements ISerializable, so the formatter uses the deserialization constructor and
	/// GetObjectData at the end of the class rather than copying fields on its own; the
	/// Serializable attribute is still required for the formatter to accept the type at all.
	/// </summary>
	[Serializable()]
	public class Pen:ISerializable	{
		/// <summary>
		/// These fields hold the raw values behind the validated properties. Their initializers are
		/// the state of a pen made with the parameterless constructor, and because getters validate
		/// again, each of these defaults must also pass its getter's check when read.
		/// </summary>
		private int							tid							= 0;
		private int							recStatus					= 0;
		private int							prevtID						= 0;
		private int							nexttID						= 0;
		private int							oprAf						= 0;
		private DateTime					oprDatoTid;
		private int							retAf						= 0;
		private DateTime					retDatoTid;
		private int							id							= 0;
		private int							pcid						= 0;
		private string						name						= "";
		private int							days						= 0;
		private double						weight						= 0;
		private int							noOfSows					= 0;
		private int							noOfPigs					= 0;
		private int							mixture						= 0;
		/// <summary>
		/// '!' is one of only three characters the Deviation property accepts, next to '+' and '-',
		/// so the default already satisfies the getter.
		/// </summary>
		private char						deviation					= '!';
		private int							deviationDays				= 0;
		private int							deviationPercent			= 0;
		private double						distributionQuantityKg		= 0;
		private double						percentOfMaxDailyQuantity	= 0;
		private int							penDays						= 0;
		private double						summation					= 0;
		private double						fixedQuantity				= 0;
		/// <summary>
		/// Left at the enum's zero value unless set. The ValveStatus getter throws if zero is not a
		/// defined FEEDINGVALVE_STATUS member, and that getter is read by clone and ToString on a
		/// pen built with the parameterless constructor.
		/// </summary>
		private FEEDINGVALVE_STATUS			valveStatus;
		private int							feedingValve_Id				= 0;
		private int							section_Id					= 0;
		private int							section_tID					= 0;
		private int							group_ID					= 0;
		private int							curve_ID					= 0;
		/// <summary>
		/// Sows of this pen. clone expects every value to be a Sow and keys its copies by
		/// Sow.SowId.
		/// </summary>
		private Hashtable					sowHT;
		private string						multiphaseMixture			= "";
		private int							prevGroupId					= 0;
		//To support original ixvario application
		[NonSerialized()]
		internal IList						m_list						= null;

		/// <summary>
		/// Leaves every field at its initializer and m_list null, so no validation runs and no list
		/// event fires until properties are set.
		/// </summary>
		public Pen()
		{
			//
			//Opretter det interne Hashtable som indeholder alle sows i pen
			//
			this.SowHT = new Hashtable();
		}

		/// <summary>
		/// Every argument goes through its property setter, so an out-of-range value throws
		/// DataValidatingException partway through construction. Days, Weight,
		/// PercentOfMaxDailyQuantity, PenDays and Summation are clamped instead. m_list is still
		/// null at this point, so no list events are raised.
		/// </summary>
		public Pen(int tid, int recStatus, int prevtID, int nexttID, int oprAf, DateTime oprDatoTid, int retAf, DateTime retDatoTid, 
			int id, string name, int days, double weight, int noOfSows, int noOfPigs, 
			int mixture, char deviation, int deviationDays, int deviationPercent, double distributionQuantityKg, double percentOfMaxDailyQuantity,
			int penDays, double summation, double fixedQuantity, FEEDINGVALVE_STATUS valveStatus, int feedingValve_Id, 
			int dbSection_Id, int dbSection_tID, int dbGroup_ID, int dbCurve_ID, string dbMultiphaseMixture, int dbPrevGroupId, int pcid)
		{
			Tid						= tid;
			RecStatus				= recStatus;
			PrevtID					= prevtID;
			NexttID					= nexttID;
			OprAf					= oprAf;
			OprDatoTid = new System.DateTime();
			OprDatoTid				= oprDatoTid;
			RetAf					= retAf;
			RetDatoTid = new System.DateTime();
			RetDatoTid				= retDatoTid;
			Id						= id;
			Name					= name;
			Days					= days;
			Weight					= weight;
			NoOfSows				= noOfSows;
			NoOfPigs				= noOfPigs;
			Mixture					= mixture;
			Deviation				= deviation;
			DeviationDays			= deviationDays;
			DeviationPercent		= deviationPercent;
			DistributionQuantityKg	= distributionQuantityKg;
			PercentOfMaxDailyQuantity= percentOfMaxDailyQuantity;
			PenDays					= penDays;
			Summation				= summation;
			FixedQuantity			= fixedQuantity;
			ValveStatus				= valveStatus;
			FeedingValve_Id			= feedingValve_Id;
			// The db-prefixed parameters map onto Section_Id, Section_tID, Group_ID, Curve_ID,
			// MultiphaseMixture and PrevGroupId. MultiphaseMixture, like Name, must not be null,
			// because its setter calls Replace on the value.
			Section_Id				= dbSection_Id;
			Section_tID				= dbSection_tID;
			Group_ID				= dbGroup_ID;
			Curve_ID				= dbCurve_ID;
			MultiphaseMixture		= dbMultiphaseMixture;
			PrevGroupId				= dbPrevGroupId;
			PcId					= pcid;
			//
			//Opretter det interne Hashtable som indeholder alle sows i pen
			//
			this.SowHT = new Hashtable();
		}

		/// <summary>
		/// Variant for raw database values: both timestamps arrive as long tick counts and the
		/// valve status as a plain int. Those parameter types differ from the typed constructor, so
		/// overload resolution picks this one when the caller passes numbers.
		/// </summary>
		public Pen(int tid, int recStatus, int prevtID, int nexttID, int oprAf, long dbOprDatoTid, int retAf, long dbRetDatoTid, 
			int id, string name, int days, double weight, int noOfSows, int noOfPigs, 
			int dbMixture, char deviation, int deviationDays, int deviationPercent, double distributionQuantityKg, double percentOfMaxDailyQuantity,
			int penDays, double summation, double fixedQuantity, int valveStatus, int feedingValve_Id, int section_Id, int dbSection_tID,
            int dbGroup_ID, int dbCurve_ID, string dbMultiphaseMixture, int dbPrevGroupId, int pcid)
		{
			Tid						= tid;
			RecStatus				= recStatus;
			PrevtID					= prevtID;
			NexttID					= nexttID;
			OprAf					= oprAf;
			OprDatoTid = new System.DateTime();
			// oprDatoTid here is the field, not a parameter, and the assignment just above has
			// reset it to a zero-tick DateTime. The result is therefore a DateTime whose Ticks
			// equal dbOprDatoTid; for example, 36000000000 ticks gives one hour past
			// DateTime.MinValue. A negative or too large tick count makes AddTicks throw
			// ArgumentOutOfRangeException.
			OprDatoTid				= oprDatoTid.AddTicks(dbOprDatoTid);
			RetAf					= retAf;
			RetDatoTid = new System.DateTime();
			// Same tick conversion as for OprDatoTid, starting from the freshly reset retDatoTid
			// field.
			RetDatoTid				= retDatoTid.AddTicks(dbRetDatoTid);
			Id						= id;
			Name					= name;
			Days					= days;
			Weight					= weight;
			NoOfSows				= noOfSows;
			NoOfPigs				= noOfPigs;
			Mixture					= dbMixture;
			Deviation				= deviation;
			DeviationDays			= deviationDays;
			DeviationPercent		= deviationPercent;
			DistributionQuantityKg	= distributionQuantityKg;
			PercentOfMaxDailyQuantity= percentOfMaxDailyQuantity;
			PenDays					= penDays;
			Summation				= summation;
			FixedQuantity			= fixedQuantity;
			// The cast accepts any int. A value that is not a named member is then rejected by the
			// ValveStatus setter's Enum.IsDefined check with DataValidatingException.
			ValveStatus				= (FEEDINGVALVE_STATUS)valveStatus;
			FeedingValve_Id			= feedingValve_Id;
			Section_Id				= section_Id;
			Section_tID				= dbSection_tID;
			Group_ID				= dbGroup_ID;
			Curve_ID				= dbCurve_ID;
			MultiphaseMixture		= dbMultiphaseMixture;
			PrevGroupId				= dbPrevGroupId;
			PcId					= pcid;
			//
			//Opretter det interne Hashtable som indeholder alle sows i pen
			//
			this.SowHT = new Hashtable();
		}

		//Added to be able to create unique SowTable for each Pen
		public int getHashKeyForImportExportServer()
		{
			// Combines the two ranged ids into one key. Id stays within 0–999, so multiplying PcId
			// by 1000 keeps keys distinct for each PcId and Id pair; for example, PcId 3 and Id 42
			// give 3042. PcId's cap of 199 bounds the key at 199999. Both values are read through
			// their getters, so an out-of-range stored value throws instead of producing an
			// overlapping key.
			return PcId * 1000 + Id;
		}

		#region Properties
		public int Tid
		{
			// Getters recheck the stored field, so a value written to the field by any route other
			// than the setter surfaces as DataValidatingException on the first read.
			get {
				if(this.tid < 0)
					throw new DataValidatingException("\nTid property less than 0.", "Pen_Tid");
				return tid;}
			// Validation comes before the assignment, so a rejected value leaves the old one in
			// place and raises no event.
			set {
				if (value < 0)
					throw new DataValidatingException("\nTid set value less than 0. Value was " + value + ".", "Pen_Tid");
				this.tid = value;
				// Raised only after the new value is stored, so handlers read the updated pen.
				// IndexOf returns -1 when the pen is not in m_list, and that -1 is passed on
				// unchanged. Every validated setter below follows this same pattern.
				if (m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		public int RecStatus
		{
			get {
				// Only 0, 1 and 2 are accepted; anything else throws on read or write.
				if(0 > this.recStatus || this.recStatus > 2)
					throw new DataValidatingException("\nRecStatus property not between 0 and 2.", "Pen_RecStatus");
				return recStatus;}
			set {
				if (0 > value || value > 2)
					throw new DataValidatingException("\nRecStatus set value not between 0 and 2. Value was " + value + ".", "Pen_RecStatus");
				this.recStatus = value;
				if (m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		public int PrevtID
		{
			get {
				if(this.prevtID < 0)
					throw new DataValidatingException("\nPrevtID property less than 0.", "Pen_PrevtID");
				return prevtID;}
			set {
				if (value < 0)
					throw new DataValidatingException("\nPrevtID set value less than 0. Value was " + value + ".", "Pen_PrevtID");
				this.prevtID = value;
				if (m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		public int NexttID
		{
			get {
				if(this.nexttID < 0)
					throw new DataValidatingException("\nNexttID property less than 0.", "Pen_NexttID");
				return nexttID;}
			set {
				if (value < 0)
					throw new DataValidatingException("\nNexttID set value less than 0. Value was " + value + ".", "Pen_NexttID");
				this.nexttID = value;
				if (m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		public int OprAf
		{
			get {
				if(this.oprAf < 0)
					throw new DataValidatingException("\nOprAf property less than 0.", "Pen_OprAf");
				return oprAf;}
			set {
				if (value < 0)
					throw new DataValidatingException("\nOprAf set value less than 0. Value was " + value + ".", "Pen_OprAf");
				this.oprAf = value;
				if (m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		public DateTime OprDatoTid
		{
			get {
				// Only the hour and minute components are checked; the date part carries no
				// constraint here.
				if (0 > this.oprDatoTid.Hour || this.oprDatoTid.Hour > 23 || 0 > this.oprDatoTid.Minute || this.oprDatoTid.Minute > 59)
					throw new DataValidatingException("\nOprDatoTid property not a valid DateTime objekt.", "Pen_OprDatoTid");
				return oprDatoTid;}
			set {
				if (0 > value.Hour || value.Hour > 23 || 0 > value.Minute || value.Minute > 59)
					throw new DataValidatingException("\nOprDatoTid set value not a valid DateTime objekt.", "Pen_OprDatoTid");
				this.oprDatoTid = value;
				if (m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		public int RetAf
		{
			get {
				if(this.retAf < 0)
					throw new DataValidatingException("\nRetAf property less than 0.", "Pen_RetAf");
				return retAf;}
			set {
				if (value < 0)
					throw new DataValidatingException("\nRetAf set value less than 0. Value was " + value + ".", "Pen_RetAf");
				this.retAf = value;
				if (m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		public DateTime RetDatoTid
		{
			get {
				if (0 > this.retDatoTid.Hour || this.retDatoTid.Hour > 23 || 0 > this.retDatoTid.Minute || this.retDatoTid.Minute > 59)
					throw new DataValidatingException("\nRetDatoTid property not a valid DateTime objekt.", "Pen_RetDatoTid");
				return retDatoTid;}
			set {
				if (0 > value.Hour || value.Hour > 23 || 0 > value.Minute || value.Minute > 59)
					throw new DataValidatingException("\nRetDatoTid set value not a valid DateTime objekt.", "Pen_RetDatoTid");
				this.retDatoTid = value;
				if (m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}//End of RetDatoTid

		public int Id
		{
			get {
				// The 0–999 range is what lets getHashKeyForImportExportServer place Id in the
				// last three digits of its key without overlapping the PcId part.
				if(0 > this.id || id > 999)
					throw new DataValidatingException("\nId property not between 0 and 999.", "Pen_Id");
				return id;}
			set {
				if (0 > value || value > 999)
					throw new DataValidatingException("\nId set value not between 0 and 999. Value was " + value + ".", "Pen_Id");
				this.id = value;
				if (m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		public int PcId
		{
			get {
				// PcId is limited to 0–199, which bounds the import/export key at 199999.
				if(0 > pcid || pcid > 199)
					throw new DataValidatingException("\nPcId property not between 0 and 199.", "Pen_PcId");
				return pcid;}
			set {
				if (0 > value || value > 199)
					throw new DataValidatingException("\nPcId set value not between 0 and 199. Value was " + value + ".", "Pen_PcId");
				this.pcid = value;
				if (m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		public string Name
		{
			get {return name;}
			set
			{
				// Strips every apostrophe before storing; for example, "Pen 'A'" becomes "Pen A".
				// A null value throws NullReferenceException here, before the field changes. The
				// getter does no checking and returns "" on a fresh pen.
				value = value.Replace("'", "");
				this.name = value;
				if (m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		public int Days
		{
			get {
				if(-1 > this.days || days > 999)
					throw new DataValidatingException("\nDays property not between -1 and 999.", "Pen_Days");
				return days;}
			set { 
				// Unlike most setters, out-of-range input is clamped rather than rejected: 1200 is
				// stored as 999, and -5 as -1. The getter still throws if the field itself ever
				// holds a value outside -1 to 999.
				if(value < -1)
					this.days = -1;
				else if(value > 999)
					this.days = 999;
				else
					this.days = value;
				if (m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		public double Weight
		{
			get {
				if (-1.0 > this.weight || weight > 999.9)
					throw new DataValidatingException("\nWeight property not between -1 and 999,9.", "Pen_Weight");
				return weight;}
			set {
				// Clamped to -1 … 999.9; for example, 1000.5 is stored as 999.9 and raises the
				// usual change event.
				if(value < -1)
					this.weight = -1;
				else if(value > 999.9)
					this.weight = 999.9;
				else
					this.weight = value;
				if (m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		public int NoOfSows
		{
			get {
				if(-1 > this.noOfSows || noOfSows > 49)
					throw new DataValidatingException("\nNoOfSows property not between -1 and 49.", "Pen_NoOfSows");
				return noOfSows;}
			set {
				// -1 is accepted alongside the non-negative counts. Anything outside -1 to 49
				// throws and keeps the old count.
				if (value < -1 || value > 49)
					throw new DataValidatingException("\nNoOfSows set value not between -1 and 49. Value was " + value + ".", "Pen_NoOfSows");
				this.noOfSows = value;
				if (m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		public int NoOfPigs
		{
			get {
				if(-1 > this.noOfPigs || noOfPigs > 9999)
					throw new DataValidatingException("\nNoOfPigs property not between -1 and 9999.", "Pen_NoOfPigs");
				return noOfPigs;}
			set {
				if (value < -1 || value > 9999)
					throw new DataValidatingException("\nNoOfPigs set value not between -1 and 9999. Value was " + value + ".", "Pen_NoOfPigs");
				this.noOfPigs = value;
				if (m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		public int Mixture
		{
			get {
				if(-1 > this.mixture || mixture > 50)
					throw new DataValidatingException("\nMixture property not between -1 and 50.", "Pen_Mixture");
				return mixture;}
			set {
				if (value < -1 || value > 50)
					throw new DataValidatingException("\nMixture set value not between -1 and 50. Value was " + value + ".", "Pen_Mixture");
				this.mixture = value;
				if (m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		public char Deviation
		{
			get {
				// Only '!', '+' and '-' are valid. Any other char in the field throws on read.
				if('!' == this.deviation || '+' == this.deviation || '-' == this.deviation)
					return deviation; 
				else
					throw new DataValidatingException("\nDeviation property not a '!','+' or a '-'.", "Pen_Deviation");
			}
			set {
				// The event at the end is reached only when this branch stores the value, since
				// the else branch throws first.
				if('!' == value || '+' == value || '-' == value)
					this.deviation = value; 
				else
					throw new DataValidatingException("\nDeviation set value not a '!','+' or a '-'. Value was " + value + ".", "Pen_Deviation");
				if (m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		public int DeviationDays
		{
			get {
				if(-1 > this.deviationDays || this.deviationDays > 9)
					throw new DataValidatingException("\nDeviationDays property not between -1 and 9.", "Pen_DeviationDays");
				return deviationDays;}
			set {
				if (-1 > value || value > 9)
					throw new DataValidatingException("\nDeviationDays set value not between -1 and 9. Value was " + value + ".", "Pen_DeviationDays");
				this.deviationDays = value;
				if (m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		public int DeviationPercent
		{
			get {
				if(-1 > this.deviationPercent || deviationPercent > 99)
					throw new DataValidatingException("\nDeviationPercent property not between -1 and 99.", "Pen_DeviationPercent");
				return deviationPercent;}
			set {
				if (-1 > value || value > 99)
					throw new DataValidatingException("\nDeviationPercent set value not between -1 and 99. Value was " + value + ".", "Pen_DeviationPercent");
				this.deviationPercent = value;
				if (m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		public double DistributionQuantityKg
		{
			get {
				// Rejected, not clamped: values outside -1 to 9999.9 throw, unlike Weight and
				// Summation, which clamp.
				if(-1 > this.distributionQuantityKg || distributionQuantityKg > 9999.9)
					throw new DataValidatingException("\nDistributionQuantityKg property not between -1 and 9999,9.", "Pen_DistributionQuantityKg");
				return distributionQuantityKg;}
			set {
				if (-1 > value || value > 9999.9)
					throw new DataValidatingException("\nDistributionQuantityKg set value not between -1 and 9999,9. Value was " + value + ".", "Pen_DistributionQuantityKg");
				this.distributionQuantityKg = value;
				if (m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		public double PercentOfMaxDailyQuantity
		{
			get {
				if (-1.0 > this.percentOfMaxDailyQuantity || percentOfMaxDailyQuantity > 999.9)
					throw new DataValidatingException("\nPercentOfMaxDailyQuantity property not between -1 and 999,9.", "Pen_PercentOfMaxDailyQuantity");
				return percentOfMaxDailyQuantity;}
			set {
				// Clamped like Weight, to -1 … 999.9; for example, 1500 is stored as 999.9.
				if(value < -1)
					this.percentOfMaxDailyQuantity = -1;
				else if(value > 999.9)
					this.percentOfMaxDailyQuantity = 999.9;
				else
					this.percentOfMaxDailyQuantity = value;
				if (m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		public int PenDays
		{
			get {
				if(-1 > this.penDays || penDays > 999)
					throw new DataValidatingException("\nPenDays property not between -1 and 999.", "Pen_PenDays");
				return penDays;}
			set {
				// Clamped to -1 … 999 like Days; for example, -3 is stored as -1.
				if(value < -1)
					this.penDays = -1;
				else if(value > 999)
					this.penDays = 999;
				else
					this.penDays = value;
				if (m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		public double Summation
		{
			get {
				if(-1.0 > this.summation || summation > 99999.9)
					throw new DataValidatingException("\nSummation property not between -1 and 99.999,9.", "Pen_Summation");
				return summation;}
			set {
				// Clamped to -1 … 99999.9; for example, 123456 is stored as 99999.9.
				if(value < -1)
					this.summation = -1;
				else if(value > 99999.9)
					this.summation = 99999.9;
				else
					this.summation = value;
				if (m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		public double FixedQuantity
		{
			get {
				if(-1 > this.fixedQuantity || fixedQuantity > 999.99)
					throw new DataValidatingException("\nFixedQuantity property not between -1 and 999,99.", "Pen_FixedQuantity");
				return fixedQuantity;}
			set {
				// Accepts values up to 999.99; anything outside -1 to 999.99 throws rather than
				// being clamped.
				if (-1 > value || value > 999.99)
					throw new DataValidatingException("\nFixedQuantity set value not between -1 and 999,99. Value was " + value + ".", "Pen_FixedQuantity");
				this.fixedQuantity = value;
				if (m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		public FEEDINGVALVE_STATUS ValveStatus
		{
			get {
				// Enum.IsDefined rejects any numeric value that is not a named member, including
				// an arbitrary int cast by the database constructor.
				if(!Enum.IsDefined(typeof(FEEDINGVALVE_STATUS), this.valveStatus))
					throw new DataValidatingException("\nValveStatus property not a valid enum.", "Pen_ValveStatus");
				return valveStatus;}
			set {
				if(!Enum.IsDefined(typeof(FEEDINGVALVE_STATUS), value))
					throw new DataValidatingException("\nValveStatus set value not a valid enum. Value was " + value + ".", "Pen_ValveStatus");
				this.valveStatus = value;
				if (m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		public int FeedingValve_Id
		{
			get {
				if(0 > this.feedingValve_Id || this.feedingValve_Id > 999)
					throw new DataValidatingException("\nFeedingValve_Id property not between 0 and 999.", "Pen_FeedingValve_Id");
				return feedingValve_Id;}
			set {
				if (0 > value || value > 999)
					throw new DataValidatingException("\nFeedingValve_Id set value not between 0 and 999. Value was " + value + ".", "Pen_FeedingValve_Id");
				this.feedingValve_Id = value;
				if (m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		public int Section_Id
		{
			get {
				// Sections are limited to 0–99, a narrower range than the 0–999 allowed for
				// Group_ID and FeedingValve_Id.
				if(0 > this.section_Id || section_Id > 99)
					throw new DataValidatingException("\nSection_Id property not between 0 and 99.", "Pen_Section_Id");
				return section_Id;}
			set {
				if (0 > value || value > 99)
					throw new DataValidatingException("\nSection_Id set value not between 0 and 99. Value was " + value + ".", "Pen_Section_Id");
				this.section_Id = value;
				if (m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}//End of Section_Id

		public int Section_tID
		{
			get {
				if(this.section_tID < 0)
					throw new DataValidatingException("\nSection_tID property less than 0.", "Pen_Section_tID");
				return section_tID;}
			set {
				if (value < 0)
					throw new DataValidatingException("\nSection_tID set value less than 0. Value was " + value + ".", "Pen_Section_tID");
				this.section_tID = value;
				if (m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}//End of Section_tID

		public int Curve_ID
		{
			get {
				// Curve ids run 0–40; a value outside that range throws on read or write.
				if(0 > this.curve_ID || curve_ID > 40)
					throw new DataValidatingException("\nCurve_ID property not between 0 and 40.", "Pen_Curve_ID");
				return curve_ID;}
			set {
				if (0 > value || value > 40)
					throw new DataValidatingException("\nCurve_ID set value not between 0 and 40. Value was " + value + ".", "Pen_Curve_ID");
				this.curve_ID = value;
				if (m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}//End of Curve_ID

		public int Group_ID
		{
			get {
				if(0 > this.group_ID || group_ID > 999)
					throw new DataValidatingException("\nGroup_ID property not between 0 and 999.", "Pen_Group_ID");
				return group_ID;}
			set {
				if (0 > value || value > 999)
					throw new DataValidatingException("\nGroup_ID set value not between 0 and 999. Value was " + value + ".", "Pen_Group_ID");
				this.group_ID = value;
				if (m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}//End of Group_ID

		/// <summary>
		/// Plain get and set, with no validation and no list event, so replacing the table is not
		/// reported to m_list. A null table makes clone produce a pen with an empty sow table.
		/// </summary>
		public Hashtable SowHT
		{
			get {return sowHT;}
			set {sowHT = value;}
		}//End of SowHT

		public string MultiphaseMixture
		{
			get {return multiphaseMixture;}
			set {
				// Same apostrophe removal as Name; a null value throws NullReferenceException
				// before the field changes.
				value = value.Replace("'", "");
				this.multiphaseMixture = value;
				if (m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}//End of MultiphaseMixture

		public int PrevGroupId
		{
			get {
				if(0 > this.prevGroupId || prevGroupId > 999)
					throw new DataValidatingException("\nPrevGroupId property not between 0 and 999.", "Pen_PrevGroupId");
				return prevGroupId;}
			set {
				if (0 > value || value > 999)
					throw new DataValidatingException("\nPrevGroupId set value not between 0 and 999. Value was " + value + ".", "Pen_PrevGroupId");
				this.prevGroupId = value;
				if (m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		#endregion Properties		

		#region Functions
		public Pen clone()
		{
			Pen myclone;
			// Reads every value through its getter, so a pen holding an out-of-range field throws
			// DataValidatingException here instead of producing a copy. The copy gets its own sow
			// table and a null m_list, so it is detached from any PenList_Adv and raises no
			// events.
			myclone = new Pen(this.Tid, RecStatus, this.PrevtID, this.NexttID, this.OprAf, this.OprDatoTid, this.RetAf, this.RetDatoTid,
				this.Id, this.Name, this.Days, this.Weight, this.NoOfSows, this.NoOfPigs, 
				this.Mixture, this.Deviation, this.DeviationDays, this.DeviationPercent, this.DistributionQuantityKg, this.PercentOfMaxDailyQuantity, 
				this.PenDays, this.Summation, this.FixedQuantity, this.ValveStatus, this.FeedingValve_Id,
				this.Section_Id, this.Section_tID, this.Group_ID, this.Curve_ID, this.MultiphaseMixture, this.PrevGroupId, this.PcId);

			//
			//Kloner alle sows i pen
			//
			try
			{
				// Runs inside the try, so a null SowHT, a value that is not a Sow, or two sows
				// sharing a SowId ends the copy early. The exception is swallowed, and the sows
				// already added are kept.
				IDictionaryEnumerator myEnumerator = this.SowHT.GetEnumerator();
				Sow mySow;
				while ( myEnumerator.MoveNext())
				{
					mySow = (Sow)myEnumerator.Value;
					// Each sow is deep-copied with Sow.clone and re-keyed by the copy's SowId, not
					// by the key it had in the source table.
					Sow s = mySow.clone();
					myclone.SowHT.Add(s.SowId, s);
				}
			}
			catch(System.Exception)
			{
				//Tilføjer ikke flere sows
			}
			// Hashtable enumeration order is unspecified, so after a swallowed exception, which
			// sows reached the copy cannot be predicted.
			return myclone;
		}//End of clone()

		public override string ToString()
		{
			// Built from the getters, so an invalid field throws instead of being printed. Tid,
			// RecStatus, PrevtID, NexttID, the Opr and Ret fields and PcId are left out of the
			// text.
			return "Pens values are: " +
				"Id = " + this.Id +
				", Name = " + this.Name +
				", Days = " + this.Days +
				", Weight = " + this.Weight +
				", NoOfSows = " + this.NoOfSows +
				", NoOfPigs = " + this.NoOfPigs +
				", Mixture = " + this.Mixture +
				", Deviation = " + this.Deviation +
				", DeviationDays = " + this.DeviationDays +
				", DeviationPercent = " + this.DeviationPercent +
				", DistributionQuantityKg = " + this.DistributionQuantityKg +
				", PercentOfMaxDailyQuantity = " + this.PercentOfMaxDailyQuantity +
				", PenDays = " + this.PenDays +
				", Summation = " + this.Summation +
				", FixedQuantity = " + this.FixedQuantity +
				", ValveStatus = " + this.ValveStatus +
				", FeedingValve_Id = " + this.FeedingValve_Id +
				", Section_Id = " + this.Section_Id +
				", Section_tID = " + this.Section_tID +
				", Group_ID = " + this.Group_ID +
				", Curve_ID = " + this.Curve_ID +
				", MultiphaseMixture = " + this.MultiphaseMixture +
				", PrevGroupId = " + this.PrevGroupId +
				"";
		}
		#endregion Functions

        #region Listchange support for original IXVARIO application
		//Added to be able to give events on changes to direct data input from original IXVARIO application
		protected virtual void InvokeListChanged(ListChangedEventArgs e)
		{
			// m_list is never assigned inside this class, and the cast requires it to hold a
			// PenList_Adv. The event is passed to that list's InvokeOnListChanged.
			if (m_list != null)
				((PenList_Adv)m_list).InvokeOnListChanged(e);
		}
        #endregion

		#region Serialization
		//Deserialization constructor.
		public Pen(SerializationInfo info, StreamingContext context)
        {
			// Fills this instance from info through SerializationHelper. Unlike the other
			// constructors, it does not create SowHT itself, so the table exists afterwards only
			// if the helper sets it.
			SerializationHelper.deserializeObject(info, this);
        }

		//Serialization function.
		public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
			// Writes this pen into info through SerializationHelper; the deserialization
			// constructor reads it back with the matching helper call.
			SerializationHelper.serializeObject(info, this);
        }
		#endregion Serialization

	}//End of Pen

}
