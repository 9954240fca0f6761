/*
 * Holds one feed mix as a record whose numeric fields are range-checked on both read and write,
 * together with a Hashtable of its MixesConsistOf component entries keyed by component id. Both
 * data constructors pass every argument through the property setters, so an out-of-range value
 * raises DataValidatingException during construction. clone() reads every property back through
 * its checking getter and rebuilds the mix with the DateTime constructor. It then clones each
 * component into a fresh table, so the copy shares no component objects with the source.
 * Serialization in both directions is handed to SerializationHelper.
 */
using System;
using System.Collections;

using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Serialization.Formatters.Binary;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	[Serializable()]
	public class Mixes : System.Runtime.Serialization.ISerializable
	{
		private System.DateTime datoTid;
		/// <summary>
		/// Component entries of this mix. clone() reads each value as a MixesConsistOf and keys the
		/// copies by FK_Component_ID. The two data constructors and the empty constructor each
		/// create an empty table; the deserialization constructor does not.
		/// </summary>
		private System.Collections.Hashtable mixesConsistOfHT;
		private int mixId = 0;
		private string name = "";
		private int fermPercent = 0;
		private int pc_ID = 0;
		private int proteinSickDays = 0;
		private int proteinRegulation = 0;
		private double dailyUseOfMix = 0;
		private double useSinceLastMidnightCalculation = 0;
		/// <summary>
		/// The initial 0 lies below the 0.8 minimum that Density enforces, so the getter throws
		/// until a valid value is stored. Both data constructors always store one.
		/// </summary>
		private double density = 0;
		/// <summary>
		/// None of the fields from here to the end of the list is a constructor parameter. Each
		/// keeps its initial 0 until it is assigned, and every one of their ranges accepts 0.
		/// </summary>
		private double drymatterPercent = 0;
		private double pricePerKg = 0;
		private double energy1PerKg = 0;
		private double energy2PerKg = 0;
		private double pricePerEnergy1 = 0;
		private double pricePerEnergy2 = 0;
		private double rawproteinPercent = 0;
		private double proteinPercentAt86PercentDrymatter = 0;

        #region Constructors
		/// <summary>
		/// Standard constructor for Mixes Class.
		/// </summary>
		public Mixes(int dbMixId, string dbName, int dbFermPercent, int dbPC_ID, long dbDatoTid, int dbProteinSickDays, int dbProteinRegulation, double dailyUseOfMix, double useSinceLastMidnightCalculation, double density)
		{
			// Each assignment goes through its property setter, so an out-of-range argument throws
			// DataValidatingException here and the caller never receives the half-built object.
			MixId = dbMixId;
			Name = dbName;
			FermPercent = dbFermPercent;
			Pc_ID = dbPC_ID;
			// Starts from default(DateTime), which is midnight on 1 January of year 1, so the next
			// line turns the stored tick count into an absolute time. For example, 0 ticks gives
			// that same instant, and 864000000000 ticks (one day) gives midnight on 2 January of
			// year 1.
			DatoTid = default (System.DateTime);
			// AddTicks returns a new value rather than changing the field. Because the start is
			// already DateTime.MinValue, a negative tick count makes it throw
			// ArgumentOutOfRangeException.
			DatoTid = datoTid.AddTicks(dbDatoTid);
			ProteinSickDays = dbProteinSickDays;
			ProteinRegulation = dbProteinRegulation;
			DailyUseOfMix = dailyUseOfMix;
			UseSinceLastMidnightCalculation = useSinceLastMidnightCalculation;
			Density = density;
			MixesConsistOfHT = new Hashtable();
		}

        /// <summary>
		/// Standard constructor for Mixes Class.
		/// </summary>
		public Mixes(int dbMixId, string dbName, int dbFermPercent, int dbPC_ID, System.DateTime dbDatoTid, int dbProteinSickDays, int dbProteinRegulation, double dailyUseOfMix, double useSinceLastMidnightCalculation, double density)
		{
			MixId = dbMixId;
			Name = dbName;
			FermPercent = dbFermPercent;
			Pc_ID = dbPC_ID;
			// Takes the DateTime as given. clone() uses this overload, so the time is copied
			// directly without converting through ticks.
			DatoTid = dbDatoTid;
			ProteinSickDays = dbProteinSickDays;
			ProteinRegulation = dbProteinRegulation;
			DailyUseOfMix = dailyUseOfMix;
			UseSinceLastMidnightCalculation = useSinceLastMidnightCalculation;
			Density = density;
			MixesConsistOfHT = new Hashtable();
		}
		
		/// <summary>
		/// Standard empty constructor for Mixes Class.
		/// </summary>
		public Mixes()
		{
			// Only the component table is created, so the other fields keep their initializers.
			// Density must be set before clone() is called, because clone() reads it through the
			// checking getter.
			MixesConsistOfHT = new Hashtable();
		}
		#endregion

		#region Properties
		/// <summary>
		/// Valid ids run from 0 to 50. The getter repeats the setter's check and throws
		/// DataValidatingException for any stored value outside that range, the same pattern the
		/// other checked properties follow.
		/// </summary>
		public int MixId
		{
			get
			{
				if (0 > this.mixId || this.mixId > 50)
                    throw new DataValidatingException("\nMixId property not between 0 and 50.", "Mixes_MixId");
				
				return this.mixId;
			}

			set
			{				
				if (0 > value || value > 50)
					throw new DataValidatingException("\nMixId set value not between 0 and 50. Value was " +value +".", "Mixes_MixId");

				this.mixId = value;
			}
		}

		public string Name
		{
			get
			{
				return this.name;
			}

			set
			{
				// Strips every apostrophe, so "Farmer's mix" is stored as "Farmers mix". A null
				// value throws NullReferenceException from Replace before anything is stored.
				value = value.Replace("'", "");
				this.name = value;
			}
		}

		/// <summary>
		/// A percentage from 0 to 100 inclusive, checked on read and on write.
		/// </summary>
		public int FermPercent
		{
			get
			{
				if (0 > this.fermPercent || this.fermPercent > 100)
                    throw new DataValidatingException("\nFermPercent property not between 0 and 100.", "Mixes_FermPercent");
				
				return this.fermPercent;
			}

			set
			{				
				if (0 > value || value > 100)
					throw new DataValidatingException("\nFermPercent set value not between 0 and 100. Value was " +value +".", "Mixes_FermPercent");

				this.fermPercent = value;
			}
		}

		/// <summary>
		/// Accepts 0 to 199 inclusive.
		/// </summary>
		public int Pc_ID
		{
			get
			{
				if (0 > this.pc_ID || this.pc_ID > 199)
                    throw new DataValidatingException("\nPc_ID property not between 0 and 199.", "Mixes_Pc_ID");
				
				return this.pc_ID;
			}

			set
			{				
				if (0 > value || value > 199)
					throw new DataValidatingException("\nPc_ID set value not between 0 and 199. Value was " +value +".", "Mixes_Pc_ID");

				this.pc_ID = value;
			}
		}

		/// <summary>
		/// DatoTid contains Date and Time (Year-Month-Day-Hour-Minut) at last change at the Mixes.
		/// </summary>
		public System.DateTime DatoTid
		{
			get
			{
				if (0 > this.datoTid.Hour || this.datoTid.Hour > 23 || 0 > this.datoTid.Minute || this.datoTid.Minute > 59)
                    throw new DataValidatingException("\nDatoTid property not a valid DateTime objekt.", "Mixes_DatoTid");
				
				return this.datoTid;
			}

			set
			{				
				if (0 > value.Hour || value.Hour > 23 || 0 > value.Minute || value.Minute > 59)
					throw new DataValidatingException("\nDatoTid set value not a valid DateTime objekt.", "Mixes_DatoTid");

				this.datoTid = value;
			}
		}

		/// <summary>
		/// The upper bound is 99.9, so 99.95 is rejected while 99.9 itself passes.
		/// </summary>
		public double DrymatterPercent
		{
			get
			{
				if (0 > this.drymatterPercent || this.drymatterPercent > 99.9)
                    throw new DataValidatingException("\nDrymatterPercent property not between 0 and 99,9.", "Mixes_DrymatterPercent");
				
				return this.drymatterPercent;
			}

			set
			{				
				if (0 > value || value > 99.9)
					throw new DataValidatingException("\nDrymatterPercent set value not between 0 and 99,9. Value was " +value +".", "Mixes_DrymatterPercent");

				this.drymatterPercent = value;
			}
		}

		/// <summary>
		/// Bounded to 999.99, the same limit as PricePerEnergy1 and PricePerEnergy2.
		/// </summary>
		public double PricePerKg
		{
			get
			{
				if (0 > this.pricePerKg || this.pricePerKg > 999.99)
                    throw new DataValidatingException("\nPricePerKg property not between 0 and 999,99.", "Mixes_PricePerKg");
				
				return this.pricePerKg;
			}

			set
			{				
				if (0 > value || value > 999.99)
					throw new DataValidatingException("\nPricePerKg set value not between 0 and 999,99. Value was " +value +".", "Mixes_PricePerKg");

				this.pricePerKg = value;
			}
		}

		/// <summary>
		/// Energy1PerKg and Energy2PerKg share the range 0 to 99999.99.
		/// </summary>
		public double Energy1PerKg
		{
			get
			{
				if (0 > this.energy1PerKg || this.energy1PerKg > 99999.99)
                    throw new DataValidatingException("\nEnergy1PerKg property not between 0 and 99.999,99.", "Mixes_Energy1PerKg");
				
				return this.energy1PerKg;
			}

			set
			{				
				if (0 > value || value > 99999.99)
					throw new DataValidatingException("\nEnergy1PerKg set value not between 0 and 99.999,99. Value was " +value +".", "Mixes_Energy1PerKg");

				this.energy1PerKg = value;
			}
		}

		public double Energy2PerKg
		{
			get
			{
				if (0 > this.energy2PerKg || this.energy2PerKg > 99999.99)
                    throw new DataValidatingException("\nEnergy2PerKg property not between 0 and 99.999,99.", "Mixes_Energy2PerKg");
				
				return this.energy2PerKg;
			}

			set
			{				
				if (0 > value || value > 99999.99)
					throw new DataValidatingException("\nEnergy2PerKg set value not between 0 and 99.999,99. Value was " +value +".", "Mixes_Energy2PerKg");

				this.energy2PerKg = value;
			}
		}

		public double PricePerEnergy1
		{
			get
			{
				if (0 > this.pricePerEnergy1 || this.pricePerEnergy1 > 999.99)
                    throw new DataValidatingException("\nPricePerEnergy1 property not between 0 and 999,99.", "Mixes_PricePerEnergy1");
				
				return this.pricePerEnergy1;
			}

			set
			{				
				if (0 > value || value > 999.99)
					throw new DataValidatingException("\nPricePerEnergy1 set value not between 0 and 999,99. Value was " +value +".", "Mixes_PricePerEnergy1");

				this.pricePerEnergy1 = value;
			}
		}

		public double PricePerEnergy2
		{
			get
			{
				if (0 > this.pricePerEnergy2 || this.pricePerEnergy2 > 999.99)
                    throw new DataValidatingException("\nPricePerEnergy2 property not between 0 and 999,99.", "Mixes_PricePerEnergy2");
				
				return this.pricePerEnergy2;
			}

			set
			{				
				if (0 > value || value > 999.99)
					throw new DataValidatingException("\nPricePerEnergy2 set value not between 0 and 999,99. Value was " +value +".", "Mixes_PricePerEnergy2");

				this.pricePerEnergy2 = value;
			}
		}

		public double RawproteinPercent
		{
			get
			{
				if (0 > this.rawproteinPercent || this.rawproteinPercent > 99.9)
                    throw new DataValidatingException("\nRawproteinPercent property not between 0 and 99,9.", "Mixes_RawproteinPercent");
				
				return this.rawproteinPercent;
			}

			set
			{				
				if (0 > value || value > 99.9)
					throw new DataValidatingException("\nRawproteinPercent set value not between 0 and 99,9. Value was " +value +".", "Mixes_RawproteinPercent");

				this.rawproteinPercent = value;
			}
		}

		/// <summary>
		/// The only numeric property here with no range check: any double, including negatives and
		/// NaN, is stored and returned unchanged.
		/// </summary>
		public double ProteinPercentAt86PercentDrymatter
		{
			get
			{
				return this.proteinPercentAt86PercentDrymatter;
			}

			set
			{	
				this.proteinPercentAt86PercentDrymatter = value;
			}
		}

		/// <summary>
		/// The setter accepts null and stores the table as given, with no copy. After null is
		/// assigned, clone() throws when it reaches the component table.
		/// </summary>
		public Hashtable MixesConsistOfHT
		{
			get
			{
				return this.mixesConsistOfHT;
			}

			set
			{
				this.mixesConsistOfHT = value;
			}
		}

		/// <summary>
		/// Accepts 0 to 99 inclusive.
		/// </summary>
		public int ProteinRegulation
		{
			get
			{
				if (0 > this.proteinRegulation || this.proteinRegulation > 99)
                    throw new DataValidatingException("\nProteinRegulation property not between 0 and 99.", "Mixes_ProteinRegulation");
				
				return this.proteinRegulation;
			}

			set
			{				
				if (0 > value || value > 99)
					throw new DataValidatingException("\nProteinRegulation set value not between 0 and 99. Value was " +value +".", "Mixes_ProteinRegulation");

				this.proteinRegulation = value;
			}
		}

		/// <summary>
		/// DailyUseOfMix and UseSinceLastMidnightCalculation both accept 0 to 999999, and each
		/// value is checked again on every read.
		/// </summary>
		public double DailyUseOfMix
		{
			get
			{
				if (0 > this.dailyUseOfMix || this.dailyUseOfMix > 999999)
                    throw new DataValidatingException("\nDailyUseOfMix property not between 0 and 999999.", "Mixes_DailyUseOfMix");
				
				return this.dailyUseOfMix;
			}

			set
			{				
				if (0 > value || value > 999999)
					throw new DataValidatingException("\nDailyUseOfMix set value not between 0 and 999999. Value was " +value +".", "Mixes_DailyUseOfMix");

				this.dailyUseOfMix = value;
			}
		}

		public double UseSinceLastMidnightCalculation
		{
			get
			{
				if (0 > this.useSinceLastMidnightCalculation || this.useSinceLastMidnightCalculation > 999999)
                    throw new DataValidatingException("\nUseSinceLastMidnightCalculation property not between 0 and 999999.", "Mixes_UseSinceLastMidnightCalculation");
				
				return this.useSinceLastMidnightCalculation;
			}

			set
			{				
				if (0 > value || value > 999999)
					throw new DataValidatingException("\nUseSinceLastMidnightCalculation set value not between 0 and 999999. Value was " +value +".", "Mixes_UseSinceLastMidnightCalculation");

				this.useSinceLastMidnightCalculation = value;
			}
		}

		/// <summary>
		/// Only a lower bound of 0 is enforced, so any non-negative int is accepted.
		/// </summary>
		public int ProteinSickDays
		{
			get
			{
				if (this.proteinSickDays < 0)
                    throw new DataValidatingException("\nProteinSickDays property less than 0.", "Mixes_ProteinSickDays");
				
				return this.proteinSickDays;
			}

			set
			{				
				if (value < 0)
					throw new DataValidatingException("\nProteinSickDays set value less than 0. Value was " +value +".", "Mixes_ProteinSickDays");

				this.proteinSickDays = value;
			}
		}

		/// <summary>
		/// The range 0.8 to 1.2 excludes 0, unlike every other checked property in this class.
		/// </summary>
		public double Density
		{
			get
			{
				if (0.8 > this.density || this.density > 1.2)
                    throw new DataValidatingException("\nDensity property not between 0.8 and 1.2", "Mixes_Density");
				
				return this.density;
			}

			set
			{				
				if (0.8 > value || value > 1.2)
					throw new DataValidatingException("\nDensity set value not between 0.8 and 1.2 Value was " +value +".", "Mixes_Density");

				this.density = value;
			}
		}
		#endregion

		#region Public Method
		/// <summary>
		/// BatchNo of the last batch made of this mix; 0 when none is made yet.
		/// </summary>
		private int lastMixesBatchNo = 0;
		/// <summary>
		/// Plain field access with no range check. clone() copies this value after the components.
		/// </summary>
		public int LastMixesBatchNo { get { return lastMixesBatchNo; } set { lastMixesBatchNo = value; } }

		/// <summary>
		/// Method that makes a deep copy of properties in Mixes class.
		/// </summary>
		public Mixes clone()
		{
			Mixes clonedMixes;
			// Every argument is read through its checking getter, so a source holding an invalid
			// value (Density still at 0, for example) throws before any copy exists.
			clonedMixes = new Mixes(this.MixId, 
				this.Name, 
				this.FermPercent, 
				this.Pc_ID, 
				this.DatoTid, 
				this.ProteinSickDays,
				this.ProteinRegulation,
				this.DailyUseOfMix,
				this.UseSinceLastMidnightCalculation,
				this.Density);
			// These properties are not constructor parameters, so they are copied one by one after
			// construction, and each passes its setter's range check again.
			clonedMixes.DrymatterPercent = this.DrymatterPercent;
			clonedMixes.PricePerKg = this.PricePerKg;
			clonedMixes.Energy1PerKg = this.Energy1PerKg;
			clonedMixes.Energy2PerKg = this.Energy2PerKg;
			clonedMixes.PricePerEnergy1 = this.PricePerEnergy1;
			clonedMixes.PricePerEnergy2 = this.PricePerEnergy2;
			clonedMixes.RawproteinPercent = this.RawproteinPercent;
			clonedMixes.ProteinPercentAt86PercentDrymatter = this.ProteinPercentAt86PercentDrymatter;	
			try
			{
				// The table is read through its property, so a null table throws
				// NullReferenceException here. An empty table leaves the copy with its own empty
				// table.
				IDictionaryEnumerator MixesConsistOfHTE = this.MixesConsistOfHT.GetEnumerator();
				while (MixesConsistOfHTE.MoveNext())
				{
					// The cast throws InvalidCastException if the table holds any value that is
					// not a MixesConsistOf.
					MixesConsistOf currentMixesConsistOf = (MixesConsistOf)MixesConsistOfHTE.Value;
					// Each component is cloned, so later edits to the copy's components do not
					// reach this mix's objects.
					MixesConsistOf clonedMixesConsistOf = currentMixesConsistOf.clone();
					// Hashtable.Add throws on a duplicate key, and the catch below passes it on
					// to the caller.
					clonedMixes.MixesConsistOfHT.Add(clonedMixesConsistOf.FK_Component_ID, clonedMixesConsistOf);
				}
			}
			catch (Exception)
			{
				// Rethrows the original exception unchanged, so callers see the same failure they
				// would see without the try block.
				throw;
			}		
			// Copied last, after the component loop. If the loop throws, no copy is returned.
			clonedMixes.LastMixesBatchNo = this.LastMixesBatchNo;
			return clonedMixes;
		}
		#endregion

		#region Serialization Overrides
		/// <summary> 
		/// Constructor used to deserialize if this class gets transmitted with the .NET Remoting.
		/// </summary>
		public Mixes(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			// Field initializers have already run when this body starts, so any field the helper
			// leaves alone keeps its initial value. mixesConsistOfHT has no initializer and is not
			// created here.
			SerializationHelper.deserializeObject(info, this);
		}
		
		/// <summary>
		/// Serialize an instance of this class used when transferring it with .NET remoting.
		/// </summary>
		/// <param name="info">Serialization info.</param>
		/// <param name="context">Serialization context.</param>
		public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) 
		{
			// Writing is handed to the same helper that the deserialization constructor uses for
			// reading.
			SerializationHelper.serializeObject(info, this);
		}
		#endregion
	}
}
