/*
 * Holds one feeding pen in two copies: the plain fields keep the values given at construction, and
 * the Pda-prefixed fields start as copies of them but can then be changed on their own. Only the
 * Pda setters check or alter values, each against a fixed range, and both full constructors fill
 * the Pda side through those setters, so building a pen from out-of-range values throws. Sync
 * flags and two LastModified stamps sit beside the data, and getHashKeyForImportExportServer folds
 * controller and pen id into one int key.
 */
using System;
using Lanrarex.Ixvario.ObdeNixOnlinePda.SharedComponents.Misc;

namespace Lanrarex.Ixvario.ObdeNixOnlinePda.SharedComponents.BusinessEntities
{
	/// <summary>
	/// Summary description for PdaPen.
	/// </summary>
	[Serializable]
	public class PdaPen
	{
		private int id = 0;
		private int pcId = 0;
		private String name = "";
		private int days = 0;
		private double weight = 0.0d;
		private int noOfSows = 0;
		private int noOfPigs = 0;
		private int mixture = 0;
		/// <summary>
		/// '!' is one of the three characters PdaDeviation accepts, so the defaults pass that
		/// setter's check.
		/// </summary>
		private char deviation = '!';
		private int deviationDays = 0;
		private int deviationPercent = 0;
		private double distributionQuantityKg = 0.0d;
		private double percentOfMaxDailyQuantity = 0d;
		private int penDays = 0;
		private double summation = 0.0d;
		private double fixedQuantity = 0.0d;
		/// <summary>
		/// No initialiser, so valveStatus and pdaValveStatus start at
		/// V0_FEED_VALVE_FREE_FOR_INTAKE, the first enum member.
		/// </summary>
		private FEEDINGVALVE_STATUS valveStatus;

		private int feedingValve_Id =0;
		private int section_Id =0;
		private int group_ID =0;
		private int curve_ID =0;
		private string multiphaseMixture = "";

		private string pdaName = "";
		private int pdaDays = 0;
		private double pdaWeight = 0.0d;
		private int pdaNoOfSows = 0;
		private int pdaNoOfPigs = 0;
		private char pdaDeviation = '!';
		private int pdaDeviationDays = 0;
		private int pdaDeviationPercent = 0;
		private double pdaFixedQuantity = 0.0d;
		private FEEDINGVALVE_STATUS pdaValveStatus;
		private int pdaGroup_ID =0;
		private int pdaCurve_ID =0;
		/// <summary>
		/// Has no initialiser, but each constructor sets it: true, unless the longest constructor
		/// is given false.
		/// </summary>
		private bool isActive;
		/// <summary>
		/// Both sync flags start true, and only the longest constructor or the setters change them.
		/// </summary>
		private bool pdaLastSyncSucceeded = true;
		private long lastModified = 0;
		private long pdaLastModified = 0;

		private bool pdaPenSynchronizedWithServer=true;

		public long LastModified
		{
			get{ return lastModified;}
			set
			{ 
				lastModified = value;
			}
		}

		public int Id
		{
			get{ return id;}
			set
			{ 
				id = value;
			}
		}

		public int PcId
		{
			get{ return pcId;}
			set
			{ 
				pcId = value;
			}
		}

		public string Name
		{
			get{ return name;}
			set
			{ 
				name = value;
			}
		}

		public int Days
		{
			get{ return days;}
			set
			{ 
				days = value;
			}
		}

		public double Weight
		{
			get{ return weight;}
			set
			{ 
				weight = value;
			}
		}

		public int NoOfSows
		{
			get{ return noOfSows;}
			set
			{ 
				noOfSows = value;
			}
		}

		public int NoOfPigs
		{
			get{ return noOfPigs;}
			set
			{ 
				noOfPigs = value;
			}
		}

		public int Mixture
		{
			get{ return mixture;}
			set
			{ 
				mixture = value;
			}
		}

		public char Deviation
		{
			get{ return deviation;}
			set
			{ 
				deviation = value;
			}
		}

		public int DeviationDays
		{
			get{ return deviationDays;}
			set
			{ 
				deviationDays = value;
			}
		}

		public int DeviationPercent
		{
			get{ return deviationPercent;}
			set
			{ 
				deviationPercent = value;
			}
		}

		public double DistributionQuantityKg
		{
			get{ return distributionQuantityKg;}
			set
			{ 
				distributionQuantityKg = value;
			}
		}

		public double PercentOfMaxDailyQuantity
		{
			get{ return percentOfMaxDailyQuantity;}
			set
			{ 
				percentOfMaxDailyQuantity = value;
			}
		}

		public int PenDays
		{
			get{ return penDays;}
			set
			{ 
				penDays = value;
			}
		}

		public double Summation
		{
			get{ return summation;}
			set
			{ 
				summation = value;
			}
		}

		public double FixedQuantity
		{
			get{ return fixedQuantity;}
			set
			{ 
				fixedQuantity = value;
			}
		}
		public FEEDINGVALVE_STATUS ValveStatus
		{
			get{ return valveStatus;}
			set
			{ 
				valveStatus = value;
			}
		}

		public int FeedingValve_Id
		{
			get{ return feedingValve_Id;}
			set
			{ 
				feedingValve_Id = value;
			}
		}

		public int Section_Id
		{
			get{ return section_Id;}
			set
			{ 
				section_Id = value;
			}
		}

		public int Group_Id
		{
			get{ return group_ID;}
			set
			{ 
				group_ID = value;
			}
		}

		public int Curve_Id
		{
			get{ return curve_ID;}
			set
			{ 
				curve_ID = value;
			}
		}

		public string MultiphaseMixture
		{
			get{ return multiphaseMixture;}
			set
			{ 
				multiphaseMixture = value;
			}
		}

		public string PdaName
		{
			get{ return pdaName;}
			set
			{ 
				// Strips every single quote before storing, so "pen'1" becomes "pen1"; a null
				// value throws NullReferenceException from Replace.
				value = value.Replace("'","");
				pdaName = value;
			}
		}

		public int PdaDays
		{
			get{ return pdaDays;}
			set
			{ 
				// Bounds are inclusive: 0 and 999 pass, while -1 or 1000 throws a plain Exception
				// whose message names the property and the rejected value.
				if(value < 0 || value > 999	)
					throw new Exception("Data validation: (PdaDays) 0 - 999 value was " + value);
				pdaDays = value;
			}
		}

		public double PdaWeight
		{
			get{ return pdaWeight;}
			set
			{ 
				// -1 is the lowest accepted value, so -1.0 passes and -1.5 throws; 999.9 passes
				// and 999.95 throws.
				if(value < -1 || value > 999.9 	)
					throw new Exception("Data validation: (PdaWeight) -1.0 - 999.9 value was " + value);
				pdaWeight = value;
			}
		}

		public int PdaNoOfSows
		{
			get{ return pdaNoOfSows;}
			set
			{ 
				// As with PdaWeight, -1 is the one negative value accepted; 49 passes and 50
				// throws.
				if(value < -1 || value > 49 	)
					throw new Exception("Data validation: (PdaNoOfSows) -1 - 49 value was " + value);
				pdaNoOfSows = value;
			}
		}

		public int PdaNoOfPigs
		{
			get{ return pdaNoOfPigs;}
			set
			{ 
				// -1 through 9999 inclusive; 10000 throws.
				if(value < -1 || value > 9999 	)
					throw new Exception("Data validation: (PdaNoOfPigs) -1 - 9999 value was " + value);
				pdaNoOfPigs = value;
			}
		}

		public char PdaDeviation
		{
			get{ return pdaDeviation;}
			set
			{ 
				// Only '!', '+' and '-' pass; any other character, a space included, throws.
				if(value != '!' && value != '+' && value != '-')
					throw new Exception("Data validation: (PdaDeviation) !,+ or - value was " + value);
				pdaDeviation = value;
			}
		}

		public int PdaDeviationDays
		{
			get{ return pdaDeviationDays;}
			set
			{ 
				// -1 through 9 inclusive, so 10 throws.
				if(value < -1 || value > 9 	)
					throw new Exception("Data validation: (PdaDeviationDays) -1 - 9 value was " + value );
				pdaDeviationDays = value;
			}
		}

		public int PdaDeviationPercent
		{
			get{ return pdaDeviationPercent;}
			set
			{ 
				if(value < -1 || value > 99	)
					throw new Exception("Data validation: (PdaDeviationPercent) -1 - 99 value was " + value);
				pdaDeviationPercent = value;
			}
		}

		public double PdaFixedQuantity
		{
			get{ return pdaFixedQuantity;}
			set
			{ 
				if(value < -1 || value > 999.9	)
					throw new Exception("Data validation: (PdaFixedQuantity) -1 - 999.9 value was " + value );
				pdaFixedQuantity = value;
			}
		}
		public FEEDINGVALVE_STATUS PdaValveStatus
		{
			get{ return pdaValveStatus;}
			set
			{ 
				// Enum.IsDefined rejects an int cast to the enum that matches no member, so
				// (FEEDINGVALVE_STATUS)10 throws while V0 through V9 pass.
				if(!Enum.IsDefined(typeof(FEEDINGVALVE_STATUS),value))
					throw new Exception("Data validation: (PdaValveStatus) not a valid enum value was " + value);
				pdaValveStatus = value;
			}
		}

		public int PdaGroup_Id
		{
			get{ return pdaGroup_ID;}
			set
			{ 
				// Unlike most Pda setters, the floor here is 0, so -1 throws.
				if(value < 0 || value > 999)
					throw new Exception("Data validation: (PdaGroup_Id) 0 - 999 value was " + value);
				pdaGroup_ID = value;
			}
		}

		public int PdaCurve_Id
		{
			get{ return pdaCurve_ID;}
			set
			{ 
				// 0 through 40 inclusive; 41 throws.
				if(value < 0 || value > 40 )
					throw new Exception("Data validation: (PdaCurve_Id) 0 - 40 value was " + value);
				pdaCurve_ID = value;
			}
		}

		public bool IsActive
		{
			get
			{ 
				return isActive;
			}
			set
			{ 
				isActive = value;
			}
		}

		public bool PdaLastSyncSucceeded
		{
			get
			{ 
				return pdaLastSyncSucceeded;
			}
			set
			{ 
				pdaLastSyncSucceeded = value;
			}
		}

		public long PdaLastModified
		{
			get{ return pdaLastModified;}
			set
			{ 
				pdaLastModified = value;
			}
		}



		public bool PdaPenSynchronizedWithServer
		{
			get
			{ 
				return pdaPenSynchronizedWithServer;
			}
			set
			{ 
				pdaPenSynchronizedWithServer = value;
			}
		}


		public int getHashKeyForImportExportServer()
		{
			// Combines controller and pen id into one int: pcId 12 and Id 34 give 12034. Keys stay
			// distinct only while Id stays within 0 to 999, since pcId 1 with Id 1000 gives 2000,
			// the same as pcId 2 with Id 0.
			return (this.pcId*1000)+this.Id;
		}


		//different constructor when creating a PdaPen object.
		public PdaPen(int id, int pcId, String name, int days, double weight,int noOfSows, int noOfPigs, int mixture, char deviation, int deviationDays,
			int deviationPercent, double distributionQuantityKg, double percentOfMaxDailyQuantity, int penDays,double summation, double fixedQuantity, 
			FEEDINGVALVE_STATUS valveStatus,int section_Id, int group_Id, int curve_Id, string multiphaseMixture)
		{
			// Plain fields are written directly, then the Pda side goes through the checking
			// setters, so any value outside a Pda range, such as days 1200, makes the constructor
			// throw.
			this.id = id;
			this.pcId = pcId;
			this.name = name;
			this.days = days;
			this.weight = weight;
			this.noOfSows = noOfSows;
			this.noOfPigs = noOfPigs;
			this.mixture = mixture;
			this.deviation = deviation;
			this.deviationDays = deviationDays;
			this.deviationPercent = deviationPercent;
			this.distributionQuantityKg = distributionQuantityKg;
			this.percentOfMaxDailyQuantity = percentOfMaxDailyQuantity;
			this.penDays = penDays;
			this.summation = summation;
			this.fixedQuantity = fixedQuantity;
			this.valveStatus = valveStatus;

			this.feedingValve_Id  = feedingValve_Id;
			this.section_Id = section_Id;
			this.group_ID = group_Id;
			this.curve_ID = curve_Id;
			this.multiphaseMixture = multiphaseMixture;

			// The PdaName setter strips quotes, so pdaName can differ from name right after
			// construction.
			this.PdaName = name;
			this.PdaDays = days;
			this.PdaWeight = weight;
			this.PdaNoOfSows = noOfSows;
			this.PdaNoOfPigs = noOfPigs;
			this.PdaDeviation = deviation;
			this.PdaDeviationDays = deviationDays;
			this.PdaDeviationPercent = deviationPercent;
			this.PdaFixedQuantity = fixedQuantity;
			this.PdaValveStatus = valveStatus;
			this.PdaGroup_Id = group_Id;
			this.PdaCurve_Id = curve_Id;
			// This form always marks the pen active and leaves lastModified, pdaLastModified and
			// both sync flags at their field defaults of 0, 0, true and true.
			this.IsActive = true;


		}

		public PdaPen(int id, int pcId, String name, int days, double weight,int noOfSows, int noOfPigs, int mixture, char deviation, int deviationDays,
			int deviationPercent, double distributionQuantityKg, double percentOfMaxDailyQuantity, int penDays,double summation, double fixedQuantity, 
			FEEDINGVALVE_STATUS valveStatus,int feedingValve_Id,int section_Id, int group_Id, int curve_Id, string multiphaseMixture, bool isActive, long lastModified,
			bool lastSyncSucceeded,bool pdaPenSynchronizedWithServer)
		{
			// Same steps as the shorter constructor, plus the active flag, lastModified and both
			// sync flags; pdaLastModified is not a parameter and stays 0.
			this.id = id;
			this.pcId = pcId;
			this.name = name;
			this.days = days;
			this.weight = weight;
			this.noOfSows = noOfSows;
			this.noOfPigs = noOfPigs;
			this.mixture = mixture;
			this.deviation = deviation;
			this.deviationDays = deviationDays;
			this.deviationPercent = deviationPercent;
			this.distributionQuantityKg = distributionQuantityKg;
			this.percentOfMaxDailyQuantity = percentOfMaxDailyQuantity;
			this.penDays = penDays;
			this.summation = summation;
			this.fixedQuantity = fixedQuantity;
			this.valveStatus = valveStatus;

			this.feedingValve_Id  = feedingValve_Id;
			this.section_Id = section_Id;
			this.group_ID = group_Id;
			this.curve_ID = curve_Id;
			this.multiphaseMixture = multiphaseMixture;

			this.PdaName = name;
			this.PdaDays = days;
			this.PdaWeight = weight;
			this.PdaNoOfSows = noOfSows;
			this.PdaNoOfPigs = noOfPigs;
			this.PdaDeviation = deviation;
			this.PdaDeviationDays = deviationDays;
			this.PdaDeviationPercent = deviationPercent;
			this.PdaFixedQuantity = fixedQuantity;
			this.PdaValveStatus = valveStatus;
			this.PdaGroup_Id = group_Id;
			this.PdaCurve_Id = curve_Id;
			this.isActive = isActive;

			this.lastModified = lastModified;
			this.PdaLastSyncSucceeded  = lastSyncSucceeded;
			this.PdaPenSynchronizedWithServer = pdaPenSynchronizedWithServer;

		}

		public PdaPen()
		{
			// Only IsActive is set; every other value keeps its field initialiser, and no Pda
			// setter runs.
			this.IsActive = true;
		}

		public PdaPen clone()
		{
			// Goes through the longest constructor, so the copy's Pda values are rebuilt from the
			// plain values, not copied: a pen with Days 3 and PdaDays 5 yields a copy whose
			// PdaDays is 3, and pdaLastModified is 0. The checks also run again, so clone throws
			// whenever a plain value lies outside its Pda range.
			return new PdaPen(id,pcId,name,days,weight,noOfSows,noOfPigs,mixture,deviation,deviationDays,deviationPercent,
				distributionQuantityKg,percentOfMaxDailyQuantity,penDays,summation,fixedQuantity,valveStatus,
				feedingValve_Id,section_Id,group_ID,curve_ID,multiphaseMixture,isActive,lastModified,this.PdaLastSyncSucceeded,this.PdaPenSynchronizedWithServer);
		}
	}
}
