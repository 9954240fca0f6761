/*
 * Holds one batch record: delivery date, supplier, price, amount, scale and silo links, twelve
 * analysis values, fermentation and mix percentages, remote ids and a status. Most numeric
 * properties check a fixed range on both get and set and throw DataValidatingException with a
 * message and a "Batch_<Name>" key when out of range. The constructors assign through those
 * properties, so a bad argument stops construction. Child BatchConsistOf objects live in a
 * Hashtable keyed by their Id, which clone copies item by item. Ordering by BatchNo comes from
 * IComparer, and serialization is handed to SerializationHelper.
 */
using System;
using System.Security;
using System.Security.Permissions;
using System.Runtime.Serialization;
using System.Collections;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities {
[Serializable()]
public class Batch : IComparer, ISerializable {
	#region Instance variables declarations
	private int batchNo = 0;			// Primary key which connect batch to batchconsisof.
	private DateTime deliveryDate;
	private string supplierName = "";
	private string supplierBatchNo = "";
	private double price = 0;
	private double amount = 0;
	private int scaleId = 0;			// Scale in container, which the batch is connected to.
	private int siloId = 0;
	/// <summary>
	/// Values are BatchConsistOf objects keyed by their Id, as clone shows when it rebuilds the
	/// table; the three non-serialization constructors start it empty rather than null.
	/// </summary>
	private Hashtable batchConsistOfHT; //Contains all the batchConsistOf that are connected to the current batch.
	/// <summary>
	/// The twelve analysis values share one pattern with different upper bounds, all with 0 as the
	/// minimum: Ana_v_1 and Ana_v_2 allow up to 99999.99, Ana_v_3 to Ana_v_5 up to 99.9, and
	/// Ana_v_6 to Ana_v_12 up to 999.9.
	/// </summary>
	private double ana_v_1 = 0;
	private double ana_v_2 = 0;
	private double ana_v_3 = 0;
	private double ana_v_4 = 0;
	private double ana_v_5 = 0;
	private double ana_v_6 = 0;
	private double ana_v_7 = 0;
	private double ana_v_8 = 0;
	private double ana_v_9 = 0;
	private double ana_v_10 = 0;
	private double ana_v_11 = 0;
	private double ana_v_12 = 0;
	private int actualFermPercent = 0;
	private int fK_ifMix_ID = 0;
	private int ifMixID1 = 0;			// Fermentation product which belong to silo.
	private int ifMixID2 = 0;			// Fermentation product which can in the future belog to silo.
	private int remotePcId = 0;
	private int remoteComponentId = 0;
	private bool activeOnSilo = false;	// current active product in Silo  
	private int percentMix1 = 0;			// The most actual value of fermentation in percent.
	private int percentMix2 = 0;
	/// <summary>
	/// Unlike most numeric fields, sumKg has no range check in its property, so any double,
	/// including a negative one, is accepted.
	/// </summary>
	private double sumKg = 0;			// Information needed in PDBServer to update totalAmount in Silos and Batchs after mix.
	/// <summary>
	/// No range is enforced on status; the property stores and returns any int.
	/// </summary>
	private int status = 0;				// Status indicates if a batch is normal, void, closed etc.
	#endregion
	
	#region Constructors
	/// <summary>
	/// Full constructor used when every value is already typed, including sumKg and status. Each
	/// argument goes through its property setter, so for example a dbScaleId of 6 throws
	/// DataValidatingException and no object is returned.
	/// </summary>
	public Batch(int dbBatchNo, DateTime dbDeliveryDate, string dbSupplierName, string dbSupplierBatchNo, double dbPrice, 
		double dbAmount, int dbScaleId, int dbSiloId, double dbAna_v_1, double dbAna_v_2, double dbAna_v_3, double dbAna_v_4, 
		double dbAna_v_5, double dbAna_v_6, double dbAna_v_7, double dbAna_v_8, double dbAna_v_9, double dbAna_v_10, 
		double dbAna_v_11, double dbAna_v_12, int dbActualFermPercent, int dbFK_ifMix_ID, double dbSumKg, int dbIfMixID1, int dbIfMixID2, int dbRemotePcId, 
		int dbRemoteComponentId, bool dbActiveOnSilo, int dbPercentMix1, int dbPercentMix2, int dbStatus) {
		BatchNo = dbBatchNo;
		DeliveryDate = new DateTime();
		DeliveryDate = dbDeliveryDate;
		SupplierName = dbSupplierName;
		SupplierBatchNo= dbSupplierBatchNo;
		Price = dbPrice;
		Amount = dbAmount;
		ScaleId = dbScaleId;
		SiloId = dbSiloId;
		Ana_v_1 = dbAna_v_1;
		Ana_v_2 = dbAna_v_2;
		Ana_v_3 = dbAna_v_3;
		Ana_v_4 = dbAna_v_4;
		Ana_v_5 = dbAna_v_5;
		Ana_v_6 = dbAna_v_6;
		Ana_v_7 = dbAna_v_7;
		Ana_v_8 = dbAna_v_8;
		Ana_v_9 = dbAna_v_9;
		Ana_v_10 = dbAna_v_10;
		Ana_v_11 = dbAna_v_11;
		Ana_v_12 = dbAna_v_12;
		ActualFermPercent = dbActualFermPercent;
		FK_ifMix_ID = dbFK_ifMix_ID;
		IfMixID1 = dbIfMixID1;
		IfMixID2 = dbIfMixID2;
		RemotePcId = dbRemotePcId;
		RemoteComponentId = dbRemoteComponentId;
		ActiveOnSilo = dbActiveOnSilo;
		PercentMix1 = dbPercentMix1;
		PercentMix2 = dbPercentMix2;
		SumKg = dbSumKg;
		BatchConsistOfHT = new Hashtable();
		Status = dbStatus;
	}


	/// <summary>
	/// Variant taking the delivery date as a tick count and ActiveOnSilo as an int. SumKg and
	/// Status are not parameters here, so both keep their field initial value 0.
	/// </summary>
	public Batch(int dbBatchNo, long dbDeliveryDate, string dbSupplierName, string dbSupplierBatchNo, double dbPrice, 
		double dbAmount, int dbScaleId, int dbSiloId, double dbAna_v_1, double dbAna_v_2, double dbAna_v_3, double dbAna_v_4, 
		double dbAna_v_5, double dbAna_v_6, double dbAna_v_7, double dbAna_v_8, double dbAna_v_9, double dbAna_v_10, 
		double dbAna_v_11, double dbAna_v_12, int dbActualFermPercent, int dbFK_ifMix_ID, int dbIfMixID1, int dbIfMixID2, int dbRemotePcId, 
		int dbRemoteComponentId, int dbActiveOnSilo, int dbPercentMix1, int dbPercentMix2) {
		BatchNo = dbBatchNo;
		DeliveryDate = new DateTime();
		// The field still holds DateTime's zero-tick value at this point, so the result has
		// exactly dbDeliveryDate ticks; for example 0 gives midnight of 1 January year 1. A tick
		// count outside DateTime's range makes AddTicks throw ArgumentOutOfRangeException.
		DeliveryDate = deliveryDate.AddTicks(dbDeliveryDate);
		SupplierName = dbSupplierName;
		SupplierBatchNo= dbSupplierBatchNo;
		Price = dbPrice;
		Amount = dbAmount;
		ScaleId = dbScaleId;
		SiloId = dbSiloId;
		Ana_v_1 = dbAna_v_1;
		Ana_v_2 = dbAna_v_2;
		Ana_v_3 = dbAna_v_3;
		Ana_v_4 = dbAna_v_4;
		Ana_v_5 = dbAna_v_5;
		Ana_v_6 = dbAna_v_6;
		Ana_v_7 = dbAna_v_7;
		Ana_v_8 = dbAna_v_8;
		Ana_v_9 = dbAna_v_9;
		Ana_v_10 = dbAna_v_10;
		Ana_v_11 = dbAna_v_11;
		Ana_v_12 = dbAna_v_12;
		ActualFermPercent = dbActualFermPercent;
		FK_ifMix_ID = dbFK_ifMix_ID;
		IfMixID1 = dbIfMixID1;
		IfMixID2 = dbIfMixID2;
		RemotePcId = dbRemotePcId;
		RemoteComponentId = dbRemoteComponentId;
		// Only 0 maps to false; any other value, such as 1 or -1, makes the batch active on the
		// silo.
		if (dbActiveOnSilo == 0)
			ActiveOnSilo = false;
		else
			ActiveOnSilo = true;
		PercentMix1 = dbPercentMix1;
		PercentMix2 = dbPercentMix2;
		BatchConsistOfHT = new Hashtable();
	}

	/// <summary>
	/// Leaves every field at its initial value. All of those zeros lie inside the validated ranges,
	/// so the getters can be read at once without throwing.
	/// </summary>
	public Batch() {
		BatchConsistOfHT = new Hashtable();
	}
	#endregion
	
	#region Properties

	/// <summary>
	/// Zero is allowed and only negatives are rejected. A set of -1 throws with a message ending
	/// "Value was -1.", and the getter repeats the check so a negative field is never handed out.
	/// </summary>
	public int BatchNo {
		get {
			if (this.batchNo < 0)
				throw new DataValidatingException("\n" + "BatchNo property less than 0.", "Batch_BatchNo");
			return this.batchNo;
		}
		set {
			if (value < 0)
				throw new DataValidatingException("\n" + "BatchNo set value less than 0."  + " Value was " + value + ".", "Batch_BatchNo");
			this.batchNo = value;
		}
	}

	/// <summary>
	/// The getter and setter apply the same hour and minute test, so a value that passes the setter
	/// also passes the getter.
	/// </summary>
	public DateTime DeliveryDate {
		get {
			if (0 > this.deliveryDate.Hour || this.deliveryDate.Hour > 23 || 0 > this.deliveryDate.Minute || this.deliveryDate.Minute > 59)
				throw new DataValidatingException("\n" + "DeliveryDate property not a valid DateTime objekt.", "Batch_DeliveryDate");
			return this.deliveryDate;
		}
		set {
			if (0 > value.Hour || value.Hour > 23 || 0 > value.Minute || value.Minute > 59)
				throw new DataValidatingException("\n" + "DeliveryDate set value not a valid DateTime objekt.", "Batch_DeliveryDate");
			this.deliveryDate = value;
		}
	}

	/// <summary>
	/// Single quotes are stripped on set, so "Smith's Mill" is stored as "Smiths Mill". A null
	/// value makes Replace throw NullReferenceException, so an unset name must be given as an empty
	/// string.
	/// </summary>
	public string SupplierName {
		get { 
			return this.supplierName; 
		}
		set { 
			value = value.Replace("'", ""); 
			this.supplierName = value; 
		}
	}

	/// <summary>
	/// Same quote stripping and null behaviour as SupplierName.
	/// </summary>
	public string SupplierBatchNo {
		get { 
			return this.supplierBatchNo; 
		}
		set { 
			value = value.Replace("'", ""); 
			this.supplierBatchNo = value; 
		}
	}

	/// <summary>
	/// The bounds are inclusive: 0 and 999.99 are accepted, while 1000 or -0.01 throw.
	/// </summary>
	public double Price {
		get {
			if (0 > this.price || this.price > 999.99)
				throw new DataValidatingException("\n" + "Price property not between 0 and 999,99.", "Batch_Price");
			return this.price;
		}
		set {
			if (0 > value || value > 999.99)
				throw new DataValidatingException("\n" + "Price set value not between 0 and 999,99."  + " Value was " + value + ".", "Batch_Price");
			this.price = value;
		}
	}

	/// <summary>
	/// Negative amounts are accepted down to -10000, unlike most other fields here. For example,
	/// -500 is stored, while -10000.5 and 10000000 throw.
	/// </summary>
	public double Amount {
		get {
			if (-10000 > this.amount || this.amount > 9.999999999E+6)
				throw new DataValidatingException("\n" + "Amount property not between -10000 and 9.999.999,999.", "Batch_Amount");
			return this.amount;
		}
		set {
			if (-10000 > value || value > 9.999999999E+6)
				throw new DataValidatingException("\n" + "Amount set value not between -10000 and 9.999.999,999."  + " Value was " + value + ".", "Batch_Amount");
			this.amount = value;
		}
	}

	/// <summary>
	/// Inclusive range 0 to 5, so at most six scale ids pass validation.
	/// </summary>
	public int ScaleId {
		get {
			if (0 > this.scaleId || this.scaleId > 5)
				throw new DataValidatingException("\n" + "ScaleId property not between 0 and 5.", "Batch_ScaleId");
			return this.scaleId;
		}
		set {
			if (0 > value || value > 5)
				throw new DataValidatingException("\n" + "ScaleId set value not between 0 and 5."  + " Value was " + value + ".", "Batch_ScaleId");
			this.scaleId = value;
		}
	}

	/// <summary>
	/// Inclusive range 0 to 199; RemotePcId uses the same range.
	/// </summary>
	public int SiloId {
		get {
			if (0 > this.siloId || this.siloId > 199)
				throw new DataValidatingException("\n" + "SiloId property not between 0 and 199.", "Batch_SiloId");
			return this.siloId;
		}
		set {
			if (0 > value || value > 199)
				throw new DataValidatingException("\n" + "SiloId set value not between 0 and 199."  + " Value was " + value + ".", "Batch_SiloId");
			this.siloId = value;
		}
	}

	/// <summary>
	/// Every Ana_v property repeats this pattern of getter and setter checks with its own bound.
	/// When editing one, update the bound in all four places: both comparisons and both messages.
	/// </summary>
	public double Ana_v_1 {
		get {
			if (0 > this.ana_v_1 || this.ana_v_1 > 99999.99)
				throw new DataValidatingException("\n" + "Ana_v_1 property not between 0 and 99.999,99.", "Batch_Ana_v_1");
			return this.ana_v_1;
		}
		set {
			if (0 > value || value > 99999.99)
				throw new DataValidatingException("\n" + "Ana_v_1 set value not between 0 and 99.999,99."  + " Value was " + value + ".", "Batch_Ana_v_1");
			this.ana_v_1 = value;
		}
	}

	public double Ana_v_2 {
		get {
			if (0 > this.ana_v_2 || this.ana_v_2 > 99999.99)
				throw new DataValidatingException("\n" + "Ana_v_2 property not between 0 and 99.999,99.", "Batch_Ana_v_2");
			return this.ana_v_2;
		}
		set {
			if (0 > value || value > 99999.99)
				throw new DataValidatingException("\n" + "Ana_v_2 set value not between 0 and 99.999,99."  + " Value was " + value + ".", "Batch_Ana_v_2");
			this.ana_v_2 = value;
		}
	}

	/// <summary>
	/// Ana_v_3 to Ana_v_5 allow only up to 99.9, so a value of 100 throws even though 99999.99
	/// would pass for Ana_v_1.
	/// </summary>
	public double Ana_v_3 {
		get {
			if (0 > this.ana_v_3 || this.ana_v_3 > 99.9)
				throw new DataValidatingException("\n" + "Ana_v_3 property not between 0 and 99,9.", "Batch_Ana_v_3");
			return this.ana_v_3;
		}
		set {
			if (0 > value || value > 99.9)
				throw new DataValidatingException("\n" + "Ana_v_3 set value not between 0 and 99,9."  + " Value was " + value + ".", "Batch_Ana_v_3");
			this.ana_v_3 = value;
		}
	}

	public double Ana_v_4 {
		get {
			if (0 > this.ana_v_4 || this.ana_v_4 > 99.9)
				throw new DataValidatingException("\n" + "Ana_v_4 property not between 0 and 99,9.", "Batch_Ana_v_4");
			return this.ana_v_4;
		}
		set {
			if (0 > value || value > 99.9)
				throw new DataValidatingException("\n" + "Ana_v_4 set value not between 0 and 99,9."  + " Value was " + value + ".", "Batch_Ana_v_4");
			this.ana_v_4 = value;
		}
	}

	public double Ana_v_5 {
		get {
			if (0 > this.ana_v_5 || this.ana_v_5 > 99.9)
				throw new DataValidatingException("\n" + "Ana_v_5 property not between 0 and 99,9.", "Batch_Ana_v_5");
			return this.ana_v_5;
		}
		set {
			if (0 > value || value > 99.9)
				throw new DataValidatingException("\n" + "Ana_v_5 set value not between 0 and 99,9."  + " Value was " + value + ".", "Batch_Ana_v_5");
			this.ana_v_5 = value;
		}
	}

	/// <summary>
	/// Ana_v_6 to Ana_v_12 share the 999.9 upper bound.
	/// </summary>
	public double Ana_v_6 {
		get {
			if (0 > this.ana_v_6 || this.ana_v_6 > 999.9)
				throw new DataValidatingException("\n" + "Ana_v_6 property not between 0 and 999,9.", "Batch_Ana_v_6");
			return this.ana_v_6;
		}
		set {
			if (0 > value || value > 999.9)
				throw new DataValidatingException("\n" + "Ana_v_6 set value not between 0 and 999,9."  + " Value was " + value + ".", "Batch_Ana_v_6");
			this.ana_v_6 = value;
		}
	}

	public double Ana_v_7 {
		get {
			if (0 > this.ana_v_7 || this.ana_v_7 > 999.9)
				throw new DataValidatingException("\n" + "Ana_v_7 property not between 0 and 999,9.", "Batch_Ana_v_7");
			return this.ana_v_7;
		}
		set {
			if (0 > value || value > 999.9)
				throw new DataValidatingException("\n" + "Ana_v_7 set value not between 0 and 999,9."  + " Value was " + value + ".", "Batch_Ana_v_7");
			this.ana_v_7 = value;
		}
	}

	public double Ana_v_8 {
		get {
			if (0 > this.ana_v_8 || this.ana_v_8 > 999.9)
				throw new DataValidatingException("\n" + "Ana_v_8 property not between 0 and 999,9.", "Batch_Ana_v_8");
			return this.ana_v_8;
		}
		set {
			if (0 > value || value > 999.9)
				throw new DataValidatingException("\n" + "Ana_v_8 set value not between 0 and 999,9."  + " Value was " + value + ".", "Batch_Ana_v_8");
			this.ana_v_8 = value;
		}
	}

	public double Ana_v_9 {
		get {
			if (0 > this.ana_v_9 || this.ana_v_9 > 999.9)
				throw new DataValidatingException("\n" + "Ana_v_9 property not between 0 and 999,9.", "Batch_Ana_v_9");
			return this.ana_v_9;
		}
		set {
			if (0 > value || value > 999.9)
				throw new DataValidatingException("\n" + "Ana_v_9 set value not between 0 and 999,9."  + " Value was " + value + ".", "Batch_Ana_v_9");
			this.ana_v_9 = value;
		}
	}

	public double Ana_v_10 {
		get {
			if (0 > this.ana_v_10 || this.ana_v_10 > 999.9)
				throw new DataValidatingException("\n" + "Ana_v_10 property not between 0 and 999,9.", "Batch_Ana_v_10");
			return this.ana_v_10;
		}
		set {
			if (0 > value || value > 999.9)
				throw new DataValidatingException("\n" + "Ana_v_10 set value not between 0 and 999,9."  + " Value was " + value + ".", "Batch_Ana_v_10");
			this.ana_v_10 = value;
		}
	}

	public double Ana_v_11 {
		get {
			if (0 > this.ana_v_11 || this.ana_v_11 > 999.9)
				throw new DataValidatingException("\n" + "Ana_v_11 property not between 0 and 999,9.", "Batch_Ana_v_11");
			return this.ana_v_11;
		}
		set {
			if (0 > value || value > 999.9)
				throw new DataValidatingException("\n" + "Ana_v_11 set value not between 0 and 999,9."  + " Value was " + value + ".", "Batch_Ana_v_11");
			this.ana_v_11 = value;
		}
	}

	public double Ana_v_12 {
		get {
			if (0 > this.ana_v_12 || this.ana_v_12 > 999.9)
				throw new DataValidatingException("\n" + "Ana_v_12 property not between 0 and 999,9.", "Batch_Ana_v_12");
			return this.ana_v_12;
		}
		set {
			if (0 > value || value > 999.9)
				throw new DataValidatingException("\n" + "Ana_v_12 set value not between 0 and 999,9."  + " Value was " + value + ".", "Batch_Ana_v_12");
			this.ana_v_12 = value;
		}
	}

	/// <summary>
	/// Inclusive 0 to 100, so a value of 100 is accepted.
	/// </summary>
	public int ActualFermPercent {
		get {
			if (0 > this.actualFermPercent || this.actualFermPercent > 100)
				throw new DataValidatingException("\n" + "ActualFermPercent property not between 0 and 100.", "Batch_ActualFermPercent");
			return this.actualFermPercent;
		}
		set {
			if (0 > value || value > 100)
				throw new DataValidatingException("\n" + "ActualFermPercent set value not between 0 and 100."  + " Value was " + value + ".", "Batch_ActualFermPercent");
			this.actualFermPercent = value;
		}
	}

	/// <summary>
	/// FK_ifMix_ID, IfMixID1 and IfMixID2 all allow only 0 to 99.
	/// </summary>
	public int FK_ifMix_ID {
		get {
			if (0 > this.fK_ifMix_ID || this.fK_ifMix_ID > 99)
				throw new DataValidatingException("\n" + "FK_ifMix_ID property not between 0 and 99.", "Batch_FK_ifMix_ID");
			return this.fK_ifMix_ID;
		}
		set {
			if (0 > value || value > 99)
				throw new DataValidatingException("\n" + "FK_ifMix_ID set value not between 0 and 99."  + " Value was " + value + ".", "Batch_FK_ifMix_ID");
			this.fK_ifMix_ID = value;
		}
	}

	public int IfMixID1 {
		get {
			if (0 > this.ifMixID1 || this.ifMixID1 > 99)
				throw new DataValidatingException("\n" + "IfMixID1 property not between 0 and 99.", "Batch_IfMixID1");
			return this.ifMixID1;
		}
		set {
			if (0 > value || value > 99)
				throw new DataValidatingException("\n" + "IfMixID1 set value not between 0 and 99."  + " Value was " + value + ".", "Batch_IfMixID1");
			this.ifMixID1 = value;
		}
	}

	public int IfMixID2 {
		get {
			if (0 > this.ifMixID2 || this.ifMixID2 > 99)
				throw new DataValidatingException("\n" + "IfMixID2 property not between 0 and 99.", "Batch_IfMixID2");
			return this.ifMixID2;
		}
		set {
			if (0 > value || value > 99)
				throw new DataValidatingException("\n" + "IfMixID2 set value not between 0 and 99."  + " Value was " + value + ".", "Batch_IfMixID2");
			this.ifMixID2 = value;
		}
	}

	public double SumKg {
		get { 
			return this.sumKg; 
		}
		set { 
			this.sumKg = value; 
		}
	}

	/// <summary>
	/// The setter accepts any Hashtable, including null. clone and any code that enumerates this
	/// table need a non-null value, or GetEnumerator throws NullReferenceException.
	/// </summary>
	public Hashtable BatchConsistOfHT {
		get { 
			return this.batchConsistOfHT; 
		}
		set { 
			batchConsistOfHT = value; 
		}
	}

	public int RemotePcId {
		get {
			if (0 > this.remotePcId || this.remotePcId > 199)
				throw new DataValidatingException("\n" + "RemotePcId property not between 0 and 199.", "Batch_RemotePcId");
			return this.remotePcId;
		}
		set {
			if (0 > value || value > 199)
				throw new DataValidatingException("\n" + "RemotePcId set value not between 0 and 199."  + " Value was " + value + ".", "Batch_RemotePcId");
			this.remotePcId = value;
		}
	}

	/// <summary>
	/// The upper bound here is 99, not the 199 used by RemotePcId.
	/// </summary>
	public int RemoteComponentId {
		get {
			if (0 > this.remoteComponentId || this.remoteComponentId > 99)
				throw new DataValidatingException("\n" + "RemoteComponentId property not between 0 and 99.", "Batch_RemoteComponentId");
			return this.remoteComponentId;
		}
		set {
			if (0 > value || value > 99)
				throw new DataValidatingException("\n" + "RemoteComponentId set value not between 0 and 99."  + " Value was " + value + ".", "Batch_RemoteComponentId");
			this.remoteComponentId = value;
		}
	}

	/// <summary>
	/// Plain flag with no validation; the int constructor maps 0 to false and anything else to true
	/// before it gets here.
	/// </summary>
	public bool ActiveOnSilo {
		get { 
			return this.activeOnSilo; 
		}
		set { 
			this.activeOnSilo = value; 
		}
	}

	/// <summary>
	/// PercentMix1 and PercentMix2 are each checked alone against 0 to 100. Nothing here relates
	/// the two, so 80 and 60 are both accepted.
	/// </summary>
	public int PercentMix1 {
		get {
			if (0 > this.percentMix1 || this.percentMix1 > 100)
				throw new DataValidatingException("\n" + "PercentMix1 property not between 0 and 100.", "Batch_PercentMix1");
			return this.percentMix1;
		}
		set {
			if (0 > value || value > 100)
				throw new DataValidatingException("\n" + "PercentMix1 set value not between 0 and 100."  + " Value was " + value + ".", "Batch_PercentMix1");
			this.percentMix1 = value;
		}
	}

	public int PercentMix2 {
		get {
			if (0 > this.percentMix2 || this.percentMix2 > 100)
				throw new DataValidatingException("\n" + "PercentMix2 property not between 0 and 100.", "Batch_PercentMix2");
			return this.percentMix2;
		}
		set {
			if (0 > value || value > 100)
				throw new DataValidatingException("\n" + "PercentMix2 set value not between 0 and 100."  + " Value was " + value + ".", "Batch_PercentMix2");
			this.percentMix2 = value;
		}
	}


	public int Status {
		get { 
			return this.status; 
		}
		set { 
			this.status = value; 
		}
	}

	#endregion

	#region methods

	/// <summary>
	/// Orders two batches by BatchNo, so 7 against 12 gives a negative result and equal numbers
	/// give 0. Both arguments must be non-null Batch objects, or the cast or member access throws.
	/// Reading BatchNo runs its validation.
	/// </summary>
	public int Compare(object x, object y) {
		//Compare intereted in batchno except other are specificly specified.
		return System.Convert.ToInt32(((Batch)x).BatchNo).CompareTo(System.Convert.ToInt32(((Batch)y).BatchNo));
	}

	/// <summary>
	/// BatchNo of the batch this one follows; 0 when it follows none.
	/// </summary>
	private int previousBatchNo = 0;
	public int PreviousBatchNo { get { return previousBatchNo; } set { previousBatchNo = value; } }

	/// <summary>
	/// Builds a new Batch by passing every current property value back through the full
	/// constructor, so each value is validated again. Each BatchConsistOf is then cloned and added
	/// under the clone's Id, and a duplicate Id makes Hashtable.Add throw ArgumentException.
	/// </summary>
	public Batch clone() {
		Batch returnB = new Batch(BatchNo, DeliveryDate, SupplierName, SupplierBatchNo, Price, Amount, ScaleId, SiloId, Ana_v_1, Ana_v_2, Ana_v_3, Ana_v_4, Ana_v_5, Ana_v_6, Ana_v_7, Ana_v_8, Ana_v_9, Ana_v_10, Ana_v_11, Ana_v_12, ActualFermPercent, FK_ifMix_ID, SumKg, IfMixID1, IfMixID2, RemotePcId, RemoteComponentId, ActiveOnSilo, PercentMix1, PercentMix2, Status);
		try {
			IDictionaryEnumerator enu = BatchConsistOfHT.GetEnumerator();
			while (enu.MoveNext()) {
				BatchConsistOf bco = (BatchConsistOf)enu.Value;
				BatchConsistOf cloneBatchConsistOf = bco.clone();
				returnB.BatchConsistOfHT.Add(cloneBatchConsistOf.Id, cloneBatchConsistOf);
			}
		} catch (Exception) {
			throw;
		}
		// PreviousBatchNo is not a constructor parameter, so it has to be copied separately after
		// construction.
		returnB.PreviousBatchNo = this.PreviousBatchNo;
		return returnB;
	}

	/// <summary>
	/// Reads through the validating getters, so an out-of-range field makes this throw instead of
	/// printing. Status, PreviousBatchNo and the BatchConsistOf table are not included in the text.
	/// </summary>
	public override string ToString() {
		string result = "Batchs values are: BatchNo = " + BatchNo + ", DeliveryDate = " + DeliveryDate + ", SupplierName = " + SupplierName + ", SupplierBatchNo = " + SupplierBatchNo + ", Price = " + Price + ", Amount = " + Amount + ", ScaleId = " + ScaleId + ", SiloId = " + SiloId + ", Ana_v_1 = " + Ana_v_1 + ", Ana_v_2 = " + Ana_v_2 + ", Ana_v_3 = " + Ana_v_3 + ", Ana_v_4 = " + Ana_v_4 + ", Ana_v_5 = " + Ana_v_5 + ", Ana_v_6 = " + Ana_v_6 + ", Ana_v_7 = " + Ana_v_7 + ", Ana_v_8 = " + Ana_v_8 + ", Ana_v_9 = " + Ana_v_9 + ", Ana_v_10 = " + Ana_v_10 + ", Ana_v_11 = " + Ana_v_11 + ", Ana_v_12 = " + Ana_v_12 + ", ActualFermPercent = " + ActualFermPercent + ", FK_ifMix_ID = " + FK_ifMix_ID + ", SumKg = " + SumKg + ", IfMixID1 = " + IfMixID1 + ", IfMixID2 = " + IfMixID2 + ", RemotePcId = " + RemotePcId + ", RemoteComponentId = " + RemoteComponentId + ", ActiveOnSilo = " + ActiveOnSilo + ", PercentMix1 = " + PercentMix1 + ", PercentMix2 = " + PercentMix2 + "";
		return result;
	}
	#endregion	



	#region Serialization
	//De-serialization constructor
	public Batch(SerializationInfo info, StreamingContext context) {
		// Hands the whole state to SerializationHelper.deserializeObject. This constructor does
		// not itself create BatchConsistOfHT, so the table holds only what the helper fills in.
		SerializationHelper.deserializeObject(info, this);
	}
	//Serialization function
	public void GetObjectData(SerializationInfo info, StreamingContext context) {
		// Writes the object through SerializationHelper.serializeObject, the counterpart of the
		// deserialization constructor. The two calls must stay paired for a serialized batch to
		// read back.
		SerializationHelper.serializeObject(info, this);
	}
	#endregion

}
}
