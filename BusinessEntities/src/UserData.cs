/*
 * Holds one user's record: the identity columns (running number, id, name, password, profession,
 * language, active flag) and a Hashtable of per-user settings keyed by USER_SETTING. Identity
 * values go through property setters that reject out-of-range input with DataValidatingException
 * and strip single quotes from the name, profession and language. Each settings property is a thin
 * wrapper that writes through setSetting and reads through one of four typed getters. Those
 * getters return a default instead of throwing when an entry is missing or cannot be read as their
 * type. Writing for serialization is handed to SerializationHelper, and the deserializing
 * constructor replays each named entry through the matching public property, so reloaded data
 * meets the same checks as ordinary assignment.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	/// <summary>
	/// Summary description for UserData.
	/// </summary>
	[Serializable]	
	public class UserData : ISerializable
	{
		/// <summary>
		/// -1 is both the initial value and the lowest value the Tid checks accept, so constructors
		/// that take no dbTid leave the record at -1.
		/// </summary>
		private int			tid					= -1;
		/// <summary>
		/// Starts at -1, also the lowest accepted value. getIntSetting reads this field directly,
		/// and while it is 0 every P_ setting reads differently.
		/// </summary>
		private int			userId				= -1;
		/// <summary>
		/// Because this field is public, writes straight to it skip the blank check and quote
		/// removal done by UserName; the getter still throws if the stored text is blank.
		/// </summary>
		public  string		userName			= "";
		/// <summary>
		/// Holds the plain value passed to UserPassword; the setter encrypts only to test the
		/// result and stores the unencrypted text.
		/// </summary>
		private string		userPassword		= "";
		private string		profession			= "";
		private string		language			= "";
		/// <summary>
		/// Backing store for all the Guisettings_, P_ and logout properties, keyed by boxed
		/// USER_SETTING values. A key that was never set reads back as the relevant getter's
		/// default rather than failing.
		/// </summary>
		private Hashtable	userSettings		= new Hashtable();
		/// <summary>
		/// Defaults to 1, and IsActive keeps it to 0 or 1.
		/// </summary>
		private int			isActive			= 1;
		/// <summary>
		/// Defaults to 2; unlike the other fields nothing checks its range.
		/// </summary>
		private int			delete_Gui			= 2;

		/// <summary>
		/// Leaves every field at its initializer: ids at -1, texts empty, IsActive 1, Delete_Gui 2
		/// and an empty settings table. Callers that fill properties one at a time start from these
		/// values.
		/// </summary>
		public UserData()
		{
		}

		/// <summary>
		/// Konstruktøren medtager tid felt til at kunne bruges for opdatering af objektet. Dermed er der hele tiden
		/// sikkerhed for de opdateres den rigtige record i databasen.
		/// </summary>
		/// <param name="dbTid">Sættes løbenummeret for objektet.</param>
		/// <param name="dbUserId">Sæt Id for brugeren</param>
		/// <param name="dbUserName">Sæt Brugerens fornavn</param>
		/// <param name="dbUserPassword">Sæt Brugerens adgangskode</param>
		/// <param name="dbProfession">Sæt erhverv</param>
		/// <param name="dbLanguage">Sæt sprog</param>
		public UserData(int dbTid, int dbUserId, string dbUserName, string dbUserPassword, string dbProfession, string dbLanguage)
		{
			// Each value goes through its property rather than the field, so validation runs in
			// this order and the first failure aborts construction. For example, a dbTid of -2
			// throws before anything else is stored, while a blank dbUserName throws after Tid and
			// UserId are set. A null profession or language throws a NullReferenceException from
			// Replace.
			this.Tid				= dbTid;
			this.UserId				= dbUserId;
			this.UserName			= dbUserName;
			this.UserPassword		= dbUserPassword;
			this.Profession			= dbProfession;
			this.Language			= dbLanguage;
		}
		/// <summary>
		/// Same as the six-argument constructor plus isActive, which must be 0 or 1. With 2 the
		/// IsActive setter throws after every other field has already been assigned.
		/// </summary>
		public UserData(int dbTid, int dbUserId, string dbUserName, string dbUserPassword, string dbProfession, string dbLanguage, int isActive)
		{
			this.Tid				= dbTid;
			this.UserId				= dbUserId;
			this.UserName			= dbUserName;
			this.UserPassword		= dbUserPassword;
			this.Profession			= dbProfession;
			this.Language			= dbLanguage;
			this.IsActive			= isActive;
		}

		/// <summary>
		/// Konstruktøren anvendes ved oprettelse af et nyt objekt uden adgang til tid.
		/// </summary>
		/// <param name="dbUserId">Sæt Id for brugeren</param>
		/// <param name="dbUserName">Sæt Brugerens fornavn</param>
		/// <param name="dbUserPassword">Sæt Brugerens adgangskode</param>
		/// <param name="dbProfession">Sæt erhverv</param>
		/// <param name="dbLanguage">Sæt sprog</param>
		public UserData(int dbUserId, string dbUserName, string dbUserPassword, string dbProfession, string dbLanguage)
		{
			// Tid is not assigned here and stays at its initial -1.
			this.UserId			= dbUserId;
			this.UserName		= dbUserName;
			this.UserPassword	= dbUserPassword;
			this.Profession		= dbProfession;
			this.Language		= dbLanguage;
		}

		/// <summary>
		/// The getter returns the live table, not a copy, so entries a caller adds or changes are
		/// seen by every typed accessor.
		/// </summary>
		public Hashtable UserSettings
		{
			get { return this.userSettings; }
			// Assigning a new table swaps the store under all accessors at once; settings held in
			// the old table are not carried over.
			set { this.userSettings = value; }
		}

		#region Variabler som er med i tabellen

		/// <summary>
		/// Sætter og henter tid. Bruges kun ved opdatering af et objekt der allerede findes i databasen.
		/// </summary>
		public int Tid
		{
			get
			{
				// Reading and writing both use the bound -1, so -1 itself passes: Tid = -1 is
				// accepted and Tid = -2 throws.
				if (tid < -1)
					throw new DataValidatingException("\nTid property less than 0.", "UserData_Tid");
				return tid;
			}
			set 
			{
				// The value is rejected before assignment, so a failed set leaves the previous
				// value in place.
				if (value < -1)
					throw new DataValidatingException("\nTid set value less than 0. Value was " + value + ".", "UserData_Tid");
				tid = value;
			}
		}
	
		public int IsActive
		{
			get
			{
				// Accepts exactly 0 and 1. For example, 2 or -1 throws, on read as well as on
				// write.
				if (0 > this.isActive || this.isActive > 1)
					throw new DataValidatingException("\nIsActive property not between 0 and 1.", "UserData_IsActive");
				return this.isActive;
			}
			set 
			{
				// As with the other validating setters, a rejected value leaves the field
				// unchanged.
				if (0 > value || value > 1)
					throw new DataValidatingException("\nIsActive set value not between 0 and 1. Value was " + value + ".", "UserData_IsActive");
				this.isActive = value;
			}
		}
		
		public int UserId
		{
			get
			{
				// As with Tid, -1 is allowed so a record without an id passes, while -2 is
				// rejected.
				if (userId < -1)
					throw new DataValidatingException("\nUserId property less than 0.", "UserData_UserId");
				return userId;
			}
			set 
			{
				if (value < -1)
					throw new DataValidatingException("\nUserId set value less than 0. Value was " + value + ".", "UserData_UserId");
				userId = value;
			}
		}

		public string UserName
		{
			get
			{
				// A null name passes this check and is returned as null; only a non-null name that
				// is empty or all whitespace throws.
				if (this.userName != null && this.userName.Trim().Length < 1)
					throw new DataValidatingException("\nUserName property cannot be empty.", "UserData_UserName");
				return this.userName;
			}
			set 
			{
				// The blank test runs on the trimmed text, but the untrimmed value is what gets
				// stored, so " Ann " keeps its spaces. A null value throws a
				// NullReferenceException from Trim rather than a DataValidatingException.
				if (value.Trim() == "")
					throw new DataValidatingException("\nUserName property cannot be empty. Value was " + value + ".", "UserData_UserName");
				// Single quotes are removed rather than rejected, so "a'b" is stored as "ab".
				value = value.Replace("'", "");
				this.userName = value;
			}
		}

		public string UserPassword
		{
			get
			{
				// As with UserName, null is returned without a check; only an empty or blank
				// stored password throws on read.
				if (this.userPassword != null && this.userPassword.Trim().Length < 1)
					throw new DataValidatingException("\nUserPassword property cannot be empty.", "UserData_UserPassword");
				return userPassword;
			}
			set 
			{
				// Three rejections share one exception: blank text, more than 30 characters (30
				// passes, 31 throws), or an encrypted form containing a single quote. The quote
				// test looks at EncDec.Encrypt's output, not the plain text. Because ||
				// short-circuits, Encrypt runs only for values that passed the first two tests.
				if (value.Trim() == "" || value.Length > 30 || BusinessEntities.EncDec.Encrypt(value).IndexOf("'") > -1)
					throw new DataValidatingException("\nUserPassword property cannot be empty or larger than 30 characters, and may not contain '.", "UserData_UserPassword");
				this.userPassword = value;
			}
		}

		public string  Profession
		{
			get
			{
				// No check on read; empty text is a valid result here, unlike UserName.
				return profession;
			}
			set 
			{
				// Quotes are stripped without any error, and empty text is accepted. A null value
				// throws from Replace before anything is stored.
				value = value.Replace("'", "");
				profession = value;
			}
		}

		public string  Language
		{
			get
			{
				return language;
			}
			set 
			{
				// Language gets the same quote stripping as Profession and likewise accepts empty
				// text.
				value = value.Replace("'", "");
				language = value;
			}
		}
	
		public int Delete_Gui
		{
			get
			{
				// No check or transformation on either side; any int is kept.
				return delete_Gui;
			}
			set 
			{   delete_Gui = value;
			}
		}
		#endregion 

		#region Generelle settings

		/// <summary>
	    /// Returnerer mixning procent, så kan man thegne moddragelse.
		///</summary>
		public int Guisettings_mixes_percent
		{
			get
			{
				// Reads through getIntSetting, so a missing entry gives 0.
				return this.getIntSetting(USER_SETTING.GUISETTINGS_MIXES_PERCENT);
			} 
			set 
			{
				// Any int is stored unchanged; nothing limits it to a percentage range.
				this.setSetting(USER_SETTING.GUISETTINGS_MIXES_PERCENT, value);
			}
		}

		public int AutomaticLogoutTimeInMin
		{
			// With no stored entry, both logout settings read as 0, which is also what an
			// unparsable stored value yields.
			get  { return this.getIntSetting(USER_SETTING.AUTOMATICLOGOUTTIMEINMIN); }
			// Stored as a boxed int, which getIntSetting and getStringSetting can read back but
			// getDoubleSetting cannot.
			set  {  this.setSetting(USER_SETTING.AUTOMATICLOGOUTTIMEINMIN, value);	}
		}
		public int AutomaticLogoutEnabled
		{
			get  { return this.getIntSetting(USER_SETTING.AUTOMATICLOGOUTENABLED); }
			// No 0/1 check here, unlike IsActive; any int is kept.
			set  {  this.setSetting(USER_SETTING.AUTOMATICLOGOUTENABLED, value);	}
		}

		#endregion
		#region Tast menuen her skal alle grid/settings gemmes

		/// <summary>
		/// Returns any stored entry as text, whatever its type, which makes this the most tolerant
		/// of the four getters.
		/// </summary>
		public string getStringSetting(USER_SETTING settingType) 
		{
            try
            {
				// Concatenating with the empty string turns a missing key (null) into "" and any
				// other stored object into its ToString text; for example, a boxed 12 becomes
				// "12". A Hashtable lookup on an absent key returns null rather than throwing.
				string returnValue  = this.userSettings[settingType] + "";
				return returnValue;
            }
            catch(Exception ex)
            {
				// The catch blocks of all four getters log the setting, the exception and the
				// stored value's runtime type to the console, then return a default, so a mistyped
				// entry is reported here rather than thrown to the caller.
				System.Console.Out.WriteLine("SettingType: " + settingType);
				System.Console.Out.WriteLine("Fejl i user settings: " + ex.ToString() + settingType);
				if (this.userSettings[settingType] != null) 
				{
					System.Console.Out.WriteLine(this.userSettings[settingType].GetType().ToString() + " - " + settingType + " : " + this.userSettings[settingType]);
				}
				else
					System.Console.Out.WriteLine("Is null");
                // Empty text is the fallback, matching what a missing key already returns.
                return "";
            }
		}
		/// <summary>
		/// Reads an int-valued setting. A missing entry, a non-numeric entry or a failed conversion
		/// all come back as 0, apart from the P_ rule below.
		/// </summary>
		public int getIntSetting(USER_SETTING settingType) 
		{
			try
			{
				//HACK That maintanance user can't open PenCurveCC and FixedMixCurveCC.
				object returnValue = this.userSettings[settingType];
				// A missing entry is replaced by a boxed 0 so the conversion below yields 0.
				if (returnValue == null)
					returnValue = 0;
				// This runs after the null fallback and before conversion, so for user id 0 any
				// setting whose enum name begins with P_ reads as 2 whatever is stored, including
				// nothing. The test uses the enum member's name, so it also covers any new
				// USER_SETTING member that starts with P_.
				if (this.userId == 0 && ((USER_SETTING)settingType).ToString().StartsWith("P_"))
					return 2;

				// Converting through the string form accepts a boxed int or a numeric string such
				// as "7". A stored double such as 2.5 becomes "2.5", which does not parse as an
				// integer, so it lands in the catch and reads as 0.
				return Convert.ToInt32(returnValue.ToString());
			}
			catch (Exception ex)
			{
				System.Console.Out.WriteLine("SettingType: " + settingType);
				System.Console.Out.WriteLine("Fejl i user settings: " + ex.ToString() + settingType);
				if (this.userSettings[settingType] != null)
				{
					System.Console.Out.WriteLine(this.userSettings[settingType].GetType().ToString() + " - " + settingType + " : " + this.userSettings[settingType]);
				}
				else
					System.Console.Out.WriteLine("Is null");

				// This is the same 0 a missing entry gives, so callers cannot tell a bad entry
				// from an absent one.
				return 0;
			}
		}
		/// <summary>
		/// Reads a setting stored as a double. Only an entry whose runtime type is exactly double
		/// gets through; anything else yields 0.
		/// </summary>
		public double getDoubleSetting(USER_SETTING settingType)
		{
			try
			{
				object returnValue = userSettings[settingType];
				// A missing entry becomes a boxed 0.0 so the cast below succeeds.
				if (returnValue == null)
					returnValue = 0.0;
				// This is an unboxing cast, so it succeeds only when a double was stored. A boxed
				// int 3 or the string "3" throws InvalidCastException and reads as 0.
				return (double)returnValue;
			}
			catch(Exception ex)
			{
				System.Console.Out.WriteLine("SettingType: " + settingType);
				System.Console.Out.WriteLine("Fejl i user settings: " + ex.ToString() + settingType);
				if (this.userSettings[settingType] != null) 
				{
					System.Console.Out.WriteLine(this.userSettings[settingType].GetType().ToString() + " - " + settingType + " : " + this.userSettings[settingType]);
				}
				else
					System.Console.Out.WriteLine("Is null");

				return 0;
			}
		}
		/// <summary>
		/// Reads a setting stored as a DateTime, falling back to the current time.
		/// </summary>
		public DateTime getDateSetting(USER_SETTING settingType)
		{
			try
			{
				// There is no null fallback here: unboxing a missing entry throws, so an absent
				// date goes to the catch just like a date stored with another type.
				DateTime returnValue = (DateTime)this.userSettings[settingType];
				return returnValue;
			}
			catch(Exception ex)
			{
				System.Console.Out.WriteLine("SettingType: " + settingType);
				System.Console.Out.WriteLine("Fejl i user settings: " + ex.ToString() + settingType);
				if (this.userSettings[settingType] != null) 
				{
					System.Console.Out.WriteLine(this.userSettings[settingType].GetType().ToString() + " - " + settingType + " : " + this.userSettings[settingType]);
				}
				else
					System.Console.Out.WriteLine("Is null");

				// Because the fallback is the current time, an unset date reads as now and gives a
				// different value on each call.
				return DateTime.Now;
			}
		}

		/// <summary>
		/// Values are stored without conversion, so their runtime type decides which getter can
		/// read them back. For example, an int stored here reads correctly through getIntSetting
		/// but as 0 through getDoubleSetting.
		/// </summary>
		public void setSetting(USER_SETTING settingType, Object val)
		{ 
			// Adding a key that is already present would throw in Hashtable.Add, so existing keys
			// are overwritten instead. Null is a valid stored value and later reads as the
			// getter's default. The lock is the one the table's serialization takes, so a send of
			// this user on another thread never sees the table change halfway.
			lock (this.userSettings.SyncRoot)
			if(this.userSettings.ContainsKey(settingType)) 
			{ 
				// Overwrites in place, so the key keeps a single entry; the old value is dropped
				// even if it had a different type.
				this.userSettings[settingType] = val;
			}
			else
			{ 
				// Reached only when ContainsKey found no entry within this same lock, so Add does
				// not meet a duplicate from writers that also go through setSetting.
				this.userSettings.Add(settingType, val); 
			}
		}

		/// <summary>
		/// Returnerer textbox text for dato og tid for mals\hning settings
		/// </summary>
		public string Guisettings_batch_mill
		{
			get 
			{
				// Every string property reads through getStringSetting, so an unset entry comes
				// back as empty text.
				return this.getStringSetting(USER_SETTING.GUISETTINGS_BATCH_MILL);
			}
			set 
			{
				// This setter stores the value unchanged. Most string setters below strip single
				// quotes first, and a null passed to one of those throws from Replace before
				// anything is stored.
				this.setSetting(USER_SETTING.GUISETTINGS_BATCH_MILL, value); 
			}
		}

		public string Guisettings_batchConsist_mill
		{
			get 
			{
				return this.getStringSetting(USER_SETTING.GUISETTINGS_BATCHCONSIST_MILL);
			}
			set 
			{ 
				this.setSetting(USER_SETTING.GUISETTINGS_BATCHCONSIST_MILL, value);
			}
		}

		public string Guisettings_batchperiod
		{ 

			get 
			{ 
				return this.getStringSetting(USER_SETTING.GUISETTINGS_BATCHCONSIST_MILL);  
			}
			set
			{ 
				this.setSetting(USER_SETTING.GUISETTINGS_BATCHCONSIST_MILL, value.Replace("'", ""));
			}
		}

		public string Guisettings_consumptioncomp
		{	
			get 
			{ 
				return this.getStringSetting(USER_SETTING.GUISETTINGS_CONSUMPTIONCOMP); 
			}
			set
			{  
				// Single quotes are dropped before storing, so "a'b" is kept as "ab" and reads
				// back that way.
				this.setSetting(USER_SETTING.GUISETTINGS_CONSUMPTIONCOMP, value.Replace("'", ""));  
			}
		}
		public string Guisettings_consumptionmix
		{	
			get { 
				 // Returns the text as the setter stored it, with quotes already removed.
				 return this.getStringSetting(USER_SETTING.GUISETTINGS_CONSUMPTIONMIX); }
			set { 
				this.setSetting(USER_SETTING.GUISETTINGS_CONSUMPTIONMIX, value.Replace("'", "")); }
		}
		public string Guisettings_consumptionmixtime
		{
			get {
				return this.getStringSetting(USER_SETTING.GUISETTINGS_CONSUMPTIONMIXTIME);}
			set {
				this.setSetting(USER_SETTING.GUISETTINGS_CONSUMPTIONMIXTIME, value.Replace("'", "")); }
		}
		public string Guisettings_consumptioncomptime
		{
			get {
				return this.getStringSetting(USER_SETTING.GUISETTINGS_CONSUMPTIONCOMPTIME); 	}
			set {
				this.setSetting(USER_SETTING.GUISETTINGS_CONSUMPTIONCOMPTIME, value.Replace("'", "")); }
		}
		public string Guisettings_consumptionnutrient
		{
			get {
				return this.getStringSetting(USER_SETTING.GUISETTINGS_CONSUMPTIONNUTRIENT); }
			set {
				this.setSetting(USER_SETTING.GUISETTINGS_CONSUMPTIONNUTRIENT, value.Replace("'", "")); }
		}
		public string Guisettings_groupperiod
		{
			get { return this.getStringSetting(USER_SETTING.GUISETTINGS_GROUPPERIOD); }
			// A period is kept as free text in the table; nothing here parses or checks its
			// format.
			set { this.setSetting(USER_SETTING.GUISETTINGS_GROUPPERIOD, value.Replace("'", "")); }
		}

		public string Guisettings_Mp_MixSilo
		{
			get { return this.getStringSetting(USER_SETTING.GUISETTINGS_MP_MIXSILO); }
			set { this.setSetting(USER_SETTING.GUISETTINGS_MP_MIXSILO, value.Replace("'", "")); }
		}

		public string Guisettings_pen
		{
			get { return this.getStringSetting(USER_SETTING.GUISETTINGS_MP_MIXSILO); }
			set { this.setSetting(USER_SETTING.GUISETTINGS_MP_MIXSILO, value.Replace("'", "")); }
		}

		public int Guisettings_pen_from
		{
			// The from/to pairs are independent int entries. Nothing checks that from is at most
			// to, and an unset bound reads as 0.
			get { return this.getIntSetting(USER_SETTING.GUISETTINGS_PEN_FROM); }
			set { this.setSetting(USER_SETTING.GUISETTINGS_PEN_FROM, value); }
		}
		public int Guisettings_pen_to
		{
			get { return this.getIntSetting(USER_SETTING.GUISETTINGS_PEN_TO); }
			set { this.setSetting(USER_SETTING.GUISETTINGS_PEN_TO, value); }
		}

		public int Guisettings_silo_from
		{
			get { return this.getIntSetting(USER_SETTING.GUISETTINGS_SILO_FROM); }
			set { this.setSetting(USER_SETTING.GUISETTINGS_SILO_FROM, value); }
		}
		public int Guisettings_silo_to
		{
			get { return this.getIntSetting(USER_SETTING.GUISETTINGS_SILO_TO); }
			set { this.setSetting(USER_SETTING.GUISETTINGS_SILO_TO, value); }
		}
		public int Guisettings_comp_from
		{
			get { return this.getIntSetting(USER_SETTING.GUISETTINGS_COMP_FROM); }
			set { this.setSetting(USER_SETTING.GUISETTINGS_COMP_FROM, value); }
		}
		public int Guisettings_comp_to
		{
			get { return this.getIntSetting(USER_SETTING.GUISETTINGS_COMP_TO); }
			set { this.setSetting(USER_SETTING.GUISETTINGS_COMP_TO, value); }
		}
		

		public string Guisettings_mixes
		{
			get { return this.getStringSetting(USER_SETTING.GUISETTINGS_MIXES); }
			set { this.setSetting(USER_SETTING.GUISETTINGS_MIXES, value.Replace("'", "")); }
		}

		public string Guisettings_curve
		{
			get { return this.getStringSetting(USER_SETTING.GUISETTINGS_CURVE); }
			set { this.setSetting(USER_SETTING.GUISETTINGS_CURVE, value.Replace("'", "")); }
		}

		public string Guisettings_curve_double
		{
			get { return this.getStringSetting(USER_SETTING.GUISETTINGS_CURVE_DOUBLE); }
			set { this.setSetting(USER_SETTING.GUISETTINGS_CURVE_DOUBLE, value.Replace("'", "")); }
		}

		public string Guisettings_curve_multi
		{
			get { return this.getStringSetting(USER_SETTING.GUISETTINGS_CURVE_MULTI);}
			set { this.setSetting(USER_SETTING.GUISETTINGS_CURVE_MULTI, value.Replace("'", "")); }
		}


		public string Guisettings_curve_fixed_mix_pigs
		{
			get { return this.getStringSetting(USER_SETTING.GUISETTINGS_CURVE_FIXED_MIX_P); }
			set { this.setSetting(USER_SETTING.GUISETTINGS_CURVE_FIXED_MIX_P, value.Replace("'", "")); }
		}

		public string Guisettings_curve_dual_pipe_pigs
		{
			get { return this.getStringSetting(USER_SETTING.GUISETTINGS_CURVE_DUAL_PIPE_P); }
			set { this.setSetting(USER_SETTING.GUISETTINGS_CURVE_DUAL_PIPE_P, value.Replace("'", "")); }
		}

		public string Guisettings_curve_multi_phase_pigs
		{
			get { return this.getStringSetting(USER_SETTING.GUISETTINGS_CURVE_MULTI_PHASE_P); }
			set { this.setSetting(USER_SETTING.GUISETTINGS_CURVE_MULTI_PHASE_P, value.Replace("'", "")); }
		}

		public string Guisettings_silo
		{
			get { return this.getStringSetting(USER_SETTING.GUISETTINGS_SILO); }
			set { this.setSetting(USER_SETTING.GUISETTINGS_SILO, value.Replace("'", "")); }
		}

		public string Guisettings_comp
		{
			get { return this.getStringSetting(USER_SETTING.GUISETTINGS_COMP); }
			set { this.setSetting(USER_SETTING.GUISETTINGS_COMP, value.Replace("'", "")); }
		}

		public string Guisettings_pipecircuits
		{
			get { return this.getStringSetting(USER_SETTING.GUISETTINGS_PIPECIRCUITS); }
			set { this.setSetting(USER_SETTING.GUISETTINGS_PIPECIRCUITS, value.Replace("'", "")); }
		}
		public int Guisettings_pipe_from
		{
			get { return this.getIntSetting(USER_SETTING.GUISETTINGS_PIPE_FROM); }
			set { this.setSetting(USER_SETTING.GUISETTINGS_PIPE_FROM, value); }
		}
		public int Guisettings_pipe_to
		{
			get { return this.getIntSetting(USER_SETTING.GUISETTINGS_PIPE_TO); }
			set { this.setSetting(USER_SETTING.GUISETTINGS_PIPE_TO, value); }
		}

		public string Guisettings_logprogprocess
		{
			get { return this.getStringSetting(USER_SETTING.GUISETTINGS_LOGPROGPROCESS); }
			set { this.setSetting(USER_SETTING.GUISETTINGS_LOGPROGPROCESS, value.Replace("'", "")); }
		}
		public string Guisettings_logevent
		{
			get { return this.getStringSetting(USER_SETTING.GUISETTINGS_LOGEVENT); }
			set { this.setSetting(USER_SETTING.GUISETTINGS_LOGEVENT, value.Replace("'", "")); }
		}
		public int Guisettings_logevent_scrollToTop
		{
			// This is an int entry in a group of string entries, so its value must be read through
			// getIntSetting to come back as a number.
			get { return this.getIntSetting(USER_SETTING.GUISETTINGS_LOGEVENT_SCROLL); }
			set { this.setSetting(USER_SETTING.GUISETTINGS_LOGEVENT_SCROLL, value); }
		}
		public string Guisettings_references
		{
			get { return this.getStringSetting(USER_SETTING.GUISETTINGS_REFERENCES); }
			// Quote removal applies again to these view settings.
			set { this.setSetting(USER_SETTING.GUISETTINGS_REFERENCES, value.Replace("'", "")); }
		}
		public string Guisettings_contentsoftank
		{
			get { return getStringSetting(USER_SETTING.GUISETTINGS_CONTENTSOFTANK); }
			set { setSetting(USER_SETTING.GUISETTINGS_CONTENTSOFTANK, value.Replace("'", "")); }
		}
		public string Guisettings_contentsoftank_detail
		{
			get { return getStringSetting(USER_SETTING.GUISETTINGS_CONTENTSOFTANK_D); }
			set { setSetting(USER_SETTING.GUISETTINGS_CONTENTSOFTANK_D, value.Replace("'", "")); }
		}
		public string Guisettings_logorder
		{
			get { return this.getStringSetting(USER_SETTING.GUISETTINGS_LOGORDER); }
			set { this.setSetting(USER_SETTING.GUISETTINGS_LOGORDER, value.Replace("'", "")); }
		}
		public string Guisettings_equipment
		{
			get { return this.getStringSetting(USER_SETTING.GUISETTINGS_EQUIPMENT); }
			set { this.setSetting(USER_SETTING.GUISETTINGS_EQUIPMENT, value.Replace("'", "")); }
		}
		public string Guisettings_programProcess
		{
			get { return this.getStringSetting(USER_SETTING.GUISETTINGS_PROGRAMPROCESS); }
			set { this.setSetting(USER_SETTING.GUISETTINGS_PROGRAMPROCESS, value.Replace("'", "")); }
		}
		public string Guisettings_scaleContainerBatch
		{
			get { return this.getStringSetting(USER_SETTING.GUISETTINGS_SCALECONTAINERBATCH); }
			set { this.setSetting(USER_SETTING.GUISETTINGS_SCALECONTAINERBATCH, value.Replace("'", "")); }
		}
		public string Guisettings_tankContainerBatch
		{
			get { return this.getStringSetting(USER_SETTING.GUISETTINGS_TANKCONTAINERBATCH); }
			set { this.setSetting(USER_SETTING.GUISETTINGS_TANKCONTAINERBATCH, value.Replace("'", "")); }
		}
		public string Guisettings_logprogprocessActuelTime
		{
			get { return this.getStringSetting(USER_SETTING.GUISETTINGS_LOGPROGPROCESS_ACTUELTIME); }
			set { this.setSetting(USER_SETTING.GUISETTINGS_LOGPROGPROCESS_ACTUELTIME, value.Replace("'", "")); }
		}
		public string Guisettings_comp_per_section
		{
			get { return getStringSetting(USER_SETTING.GUISETTINGS_COMPPERSECTION); }
			set { setSetting(USER_SETTING.GUISETTINGS_COMPPERSECTION, value.Replace("'", "")); }
		}
		public string Guisettings_systemsettings
		{
			get { return getStringSetting(USER_SETTING.GUISETTINGS_SYSTEMSETTINGS); }
			set { setSetting(USER_SETTING.GUISETTINGS_SYSTEMSETTINGS, value.Replace("'", "")); }
		}
		public string Guisettings_remoteScale
		{
			get { return getStringSetting(USER_SETTING.GUISETTINGS_REMOTESCALE); }
			// These task settings store their value unchanged, so a null value is kept as null and
			// later reads as empty text.
			set { setSetting(USER_SETTING.GUISETTINGS_REMOTESCALE, value); }
		}
		public string Guisettings_taskAllInputOutput
		{
			get { return getStringSetting(USER_SETTING.GUISETTINGS_TASKALLINPUTOUTPUT); }
			set { setSetting(USER_SETTING.GUISETTINGS_TASKALLINPUTOUTPUT, value); }
		}
		public string Guisettings_taskComponentEquip
		{
			get { return this.getStringSetting(USER_SETTING.GUISETTINGS_TASKCOMPONENTEQUIP); }
			set { this.setSetting(USER_SETTING.GUISETTINGS_TASKCOMPONENTEQUIP, value); }
		}
		public string Guisettings_taskPrepOfComp
		{
			get { return this.getStringSetting(USER_SETTING.GUISETTINGS_TASKPREPOFCOMP); }
			set { this.setSetting(USER_SETTING.GUISETTINGS_TASKPREPOFCOMP, value); }
		}
		public string Guisettings_taskIntakeOfComp
		{
			get { return this.getStringSetting(USER_SETTING.GUISETTINGS_TASKINTAKEOFCOMP); }
			set { this.setSetting(USER_SETTING.GUISETTINGS_TASKINTAKEOFCOMP, value); }
		}
		public string Guisettings_taskFeedingvalve
		{
			get { return this.getStringSetting(USER_SETTING.GUISETTINGS_TASKFEEDINGVALVE); }
			set { this.setSetting(USER_SETTING.GUISETTINGS_TASKFEEDINGVALVE, value); }
		}
		public string Guisettings_taskLight
		{
			get { return this.getStringSetting(USER_SETTING.GUISETTINGS_TASKLIGHT); }
			set { this.setSetting(USER_SETTING.GUISETTINGS_TASKLIGHT, value); }
		}
		public string Guisettings_taskPipeCircuits
		{
			get { return this.getStringSetting(USER_SETTING.GUISETTINGS_TASKPIPECIRCUITS); }
			set { this.setSetting(USER_SETTING.GUISETTINGS_TASKPIPECIRCUITS, value); }
		}
		public string Guisettings_taskScales
		{
			get { return this.getStringSetting(USER_SETTING.GUISETTINGS_TASKSCALES); }
			set { this.setSetting(USER_SETTING.GUISETTINGS_TASKSCALES, value); }
		}
		public string Guisettings_taskSilo
		{
			get { return this.getStringSetting(USER_SETTING.GUISETTINGS_TASKSILO); }
			set { this.setSetting(USER_SETTING.GUISETTINGS_TASKSILO, value); }
		}
		public string Guisettings_taskLiquidMinerals
		{
			get { return getStringSetting(USER_SETTING.GUISETTINGS_TASKLIQUIDMINERALS); }
			set { setSetting(USER_SETTING.GUISETTINGS_TASKLIQUIDMINERALS, value); }
		}
		public string Guisettings_dualpipe_settings
		{
			get { return getStringSetting(USER_SETTING.GUISETTINGS_DUALPIPE_SETTINGS); }
			set { setSetting(USER_SETTING.GUISETTINGS_DUALPIPE_SETTINGS, value); }
		}

		public DateTime Guisettings_logprogprocess_date
		{
			get {
					// Reads through getDateSetting, so until a date has been stored this returns
					// the current time.
					return getDateSetting(USER_SETTING.GUISETTINGS_LOGPROGPROCESS_DATE);
				}
			set { this.setSetting(USER_SETTING.GUISETTINGS_LOGPROGPROCESS_DATE, value); }
		}
		public DateTime Guisettings_logevent_fromdate
		{
			get { return getDateSetting(USER_SETTING.GUISETTINGS_LOGEVENT_FROMDATE); }
			set { this.setSetting(USER_SETTING.GUISETTINGS_LOGEVENT_FROMDATE, value); }
		}
		public int Guisettings_logevent_periode
		{
			// Unlike its from and to neighbours, this is an int entry and reads as 0 while unset.
			get { return getIntSetting(USER_SETTING.GUISETTINGS_LOGEVENT_PERIODE); }
			set { this.setSetting(USER_SETTING.GUISETTINGS_LOGEVENT_PERIODE, value); }
		}
		public DateTime Guisettings_logevent_todate
		{
			// Shares the fallback of its from counterpart, so while both are unset each reads as
			// the moment of its own call.
			get { return getDateSetting(USER_SETTING.GUISETTINGS_LOGEVENT_TODATE); }
			set { this.setSetting(USER_SETTING.GUISETTINGS_LOGEVENT_TODATE, value); }
		}
		public int Guisettings_logevent_hard
		{
			// The hard, soft, manual and operation entries are separate ints, and each reads as 0
			// until set.
			get { return getIntSetting(USER_SETTING.GUISETTINGS_LOGEVENT_HARD); }
			set { this.setSetting(USER_SETTING.GUISETTINGS_LOGEVENT_HARD, value); }
		}
		public int Guisettings_logevent_soft
		{
			get { return getIntSetting(USER_SETTING.GUISETTINGS_LOGEVENT_SOFT); }
			set { this.setSetting(USER_SETTING.GUISETTINGS_LOGEVENT_SOFT, value); }
		}
		public int Guisettings_logevent_manual
		{
			get { return getIntSetting(USER_SETTING.GUISETTINGS_LOGEVENT_MANUAL); }
			set { this.setSetting(USER_SETTING.GUISETTINGS_LOGEVENT_MANUAL, value); }
		}
		public int Guisettings_logevent_operation
		{
			get { return getIntSetting(USER_SETTING.GUISETTINGS_LOGEVENT_OPERATION); }
			set { this.setSetting(USER_SETTING.GUISETTINGS_LOGEVENT_OPERATION, value); }
		}
		public string Guisettings_feedingvalve
		{
			get { return getStringSetting(USER_SETTING.GUISETTINGS_FEEDINGVALVE); }
			// Quote removal returns for the valve, batch, equipment and user-data settings that
			// follow.
			set { setSetting(USER_SETTING.GUISETTINGS_FEEDINGVALVE, value.Replace("'", "")); }
		}
		public string Guisettings_feedingvalvegroups
		{
			get { return getStringSetting(USER_SETTING.GUISETTINGS_VALVEGROUPS); }
			set { setSetting(USER_SETTING.GUISETTINGS_VALVEGROUPS, value.Replace("'", "")); }
		}
		public string Guisettings_programlineOverview
		{
			get { return getStringSetting(USER_SETTING.GUISETTINGS_PROGRAMLINEOVERVIEW); }
			// Stored without quote removal, unlike the valve and batch settings around it.
			set { setSetting(USER_SETTING.GUISETTINGS_PROGRAMLINEOVERVIEW, value); }
		}
		public string Guisettings_batch
		{
			get { return getStringSetting(USER_SETTING.GUISETTINGS_BATCH); }
			set { setSetting(USER_SETTING.GUISETTINGS_BATCH, value.Replace("'", "")); }
		}
		public string Guisettings_haveequipment
		{
			get { return getStringSetting(USER_SETTING.GUISETTINGS_HAVEEQUIPMENT); }
			set { setSetting(USER_SETTING.GUISETTINGS_HAVEEQUIPMENT, value.Replace("'", "")); }
		}
		public string Guisettings_inputoutput
		{
			get { return getStringSetting(USER_SETTING.GUISETTINGS_INPUTOUTPUT); }
			set { setSetting(USER_SETTING.GUISETTINGS_INPUTOUTPUT, value.Replace("'", "")); }
		}
		public string Guisettings_userdata
		{
			get { return getStringSetting(USER_SETTING.GUISETTINGS_USERDATA); }
			set { setSetting(USER_SETTING.GUISETTINGS_USERDATA, value.Replace("'", "")); }
		}

		public string Guisettings_curve_fixed_mix
		{
			get { return getStringSetting(USER_SETTING.GUISETTINGS_CURVE_FIXED_MIX); }
			set { setSetting(USER_SETTING.GUISETTINGS_CURVE_FIXED_MIX, value.Replace("'", "")); }
		}

		public string Guisettings_curve_dual_pipe
		{
			get { return getStringSetting(USER_SETTING.GUISETTINGS_CURVE_DUAL_PIPE); }
			set { setSetting(USER_SETTING.GUISETTINGS_CURVE_DUAL_PIPE, value.Replace("'", "")); }
		}

		public string Guisettings_curve_multi_phase
		{
			get { return getStringSetting(USER_SETTING.GUISETTINGS_CURVE_MULTI_PHASE); }
			set { setSetting(USER_SETTING.GUISETTINGS_CURVE_MULTI_PHASE, value.Replace("'", "")); }
		}

		public int Guisettings_show_comp_in_use
		{
			get { return getIntSetting(USER_SETTING.GUISETTINGS_SHOW_COMP_IN_USE); }
			// Stored as an int and read through getIntSetting, so an unset entry shows as 0.
			set { setSetting(USER_SETTING.GUISETTINGS_SHOW_COMP_IN_USE, value); }
		}

		public int Guisettings_show_curvepoints_in_use
		{
			get { return getIntSetting(USER_SETTING.GUISETTINGS_SHOW_CURVEPOINTS); }
			set { setSetting(USER_SETTING.GUISETTINGS_SHOW_CURVEPOINTS, value); }
		}


		public string Guisettings_expectconsumptionofcomp
		{
			get { return getStringSetting(USER_SETTING.GUISETTINGS_CONSUMPTIONOFCOMP); }
			// The expected-consumption and critical-stock entries store their text unchanged.
			set { setSetting(USER_SETTING.GUISETTINGS_CONSUMPTIONOFCOMP, value); }
		}

		public string Guisettings_expectconsumptionofmix
		{
			get { return getStringSetting(USER_SETTING.GUISETTINGS_CONSUMPTIONOFMIX); }
			set { setSetting(USER_SETTING.GUISETTINGS_CONSUMPTIONOFMIX, value); }
		}

		public string Guisettings_expectcriticalstockofcomp
		{
			get { return getStringSetting(USER_SETTING.GUISETTINGS_CRITICALSTOCKOFCOMP); }
			set { setSetting(USER_SETTING.GUISETTINGS_CRITICALSTOCKOFCOMP, value); }
		}

		public string Guisettings_expectcriticalstockofmix
		{
			get { return getStringSetting(USER_SETTING.GUISETTINGS_CRITICALSTOCKOFMIX); }
			set { setSetting(USER_SETTING.GUISETTINGS_CRITICALSTOCKOFMIX, value); }
		}

		public string Guisettings_taskSectionWater
		{
			get { return getStringSetting(USER_SETTING.GUISETTINGS_TASKSECTION); }
			set { setSetting(USER_SETTING.GUISETTINGS_TASKSECTION, value); }
		}

		public string Guisettings_taskSectionTemperature
		{
			get { return getStringSetting(USER_SETTING.GUISETTINGS_TASKSECTION_TEMP); }
			set { setSetting(USER_SETTING.GUISETTINGS_TASKSECTION_TEMP, value); }
		}

		public string Guisettings_taskOutlet
		{
			get { return getStringSetting(USER_SETTING.GUISETTINGS_TASKOUTLET); }
			set { setSetting(USER_SETTING.GUISETTINGS_TASKOUTLET, value); }
		}

		public string Guisettings_taskAuger
		{
			get { return getStringSetting(USER_SETTING.GUISETTINGS_TASKAUGER); }
			set { setSetting(USER_SETTING.GUISETTINGS_TASKAUGER, value); }
		}

		public string Guisettings_taskMixSilo
		{
			get { return getStringSetting(USER_SETTING.GUISETTINGS_TASKMIXSILO); }
			set { setSetting(USER_SETTING.GUISETTINGS_TASKMIXSILO, value); }
		}

		public string Guisettings_backgroundrefillparams
		{
			get { return getStringSetting(USER_SETTING.GUISETTINGS_BACKGROUNDREFILLPARAMS); }
			// Quote removal applies to the refill, hopper, silo and delivery settings in this run.
			set { setSetting(USER_SETTING.GUISETTINGS_BACKGROUNDREFILLPARAMS, value.Replace("'", "")); }
		}

		public string Guisettings_feedhopper
		{
			get { return getStringSetting(USER_SETTING.GUISETTINGS_FEEDHOPPER); }
			set { setSetting(USER_SETTING.GUISETTINGS_FEEDHOPPER, value.Replace("'", "")); }
		}

		public string Guisettings_sectionsilo
		{
			get { return getStringSetting(USER_SETTING.GUISETTINGS_SECTIONSILO); }
			set { setSetting(USER_SETTING.GUISETTINGS_SECTIONSILO, value.Replace("'", "")); }
		}

		public string Guisettings_activedelivery
		{
			get { return getStringSetting(USER_SETTING.GUISETTINGS_ACTIVE_DELIVERY); }
			set { setSetting(USER_SETTING.GUISETTINGS_ACTIVE_DELIVERY, value.Replace("'", "")); }
		}

		public string Guisettings_deliveryplantoutlet
		{
			get { return getStringSetting(USER_SETTING.GUISETTINGS_DELIVERY_PLANT_OUTLET); }
			set { setSetting(USER_SETTING.GUISETTINGS_DELIVERY_PLANT_OUTLET, value.Replace("'", "")); }
		}

		public string Guisettings_df_mixsilo
		{
			get { return getStringSetting(USER_SETTING.GUISETTINGS_DF_MIXSILO); }
			set { setSetting(USER_SETTING.GUISETTINGS_DF_MIXSILO, value.Replace("'", "")); }
		}

		public int Guisettings_df_mixsilo_to
		{
			get { return getIntSetting(USER_SETTING.GUISETTINGS_DF_MIXSILO_TO); }
			// These are range bounds for the mix silos; as with the pen and silo pairs, nothing
			// keeps from below to.
			set { setSetting(USER_SETTING.GUISETTINGS_DF_MIXSILO_TO, value); }
		}

		public int Guisettings_df_mixsilo_from
		{
			get { return getIntSetting(USER_SETTING.GUISETTINGS_DF_MIXSILO_FROM); }
			set { setSetting(USER_SETTING.GUISETTINGS_DF_MIXSILO_FROM, value); }
		}

		public int Guisettings_sectionsilo_to
		{
			get { return getIntSetting(USER_SETTING.GUISETTINGS_SECTIONSILO_TO); }
			set { setSetting(USER_SETTING.GUISETTINGS_SECTIONSILO_TO, value); }
		}

		public int Guisettings_sectionsilo_from
		{
			get { return getIntSetting(USER_SETTING.GUISETTINGS_SECTIONSILO_FROM); }
			set { setSetting(USER_SETTING.GUISETTINGS_SECTIONSILO_FROM, value); }
		}

		public string Guisettings_manual_operation_grid
		{
			get { return getStringSetting(USER_SETTING.GUISETTINGS_DF_MANUAL_OPERATION_GRID); }
			// This and the task settings after it store their value without quote removal.
			set { setSetting(USER_SETTING.GUISETTINGS_DF_MANUAL_OPERATION_GRID, value); }
		}

		public string Guisettings_taskdf_section
		{
			get { return getStringSetting(USER_SETTING.GUISETTINGS_TASKDF_SECTION); }
			set { setSetting(USER_SETTING.GUISETTINGS_TASKDF_SECTION, value); }
		}

		public string Guisettings_tasksectionsilo
		{
			get { return getStringSetting(USER_SETTING.GUISETTINGS_TASKSECTIONSILO); }
			set { setSetting(USER_SETTING.GUISETTINGS_TASKSECTIONSILO, value); }
		}

		public string Guisettings_taskdf_mixsilo
		{
			get { return getStringSetting(USER_SETTING.GUISETTINGS_TASKDF_MIXSILO); }
			set { setSetting(USER_SETTING.GUISETTINGS_TASKDF_MIXSILO, value); }
		}

		public string Guisettings_taskdeliveryoutlet
		{
			get { return getStringSetting(USER_SETTING.GUISETTINGS_TASKDELIVERYOUTLET); }
			set { setSetting(USER_SETTING.GUISETTINGS_TASKDELIVERYOUTLET, value); }
		}

		public string Guisettings_taskdeliveryplantone
		{
			get { return getStringSetting(USER_SETTING.GUISETTINGS_TASKDELIVERYPLANTONE); }
			set { setSetting(USER_SETTING.GUISETTINGS_TASKDELIVERYPLANTONE, value); }
		}

		public string Guisettings_taskdeliveryplanttwo
		{
			get { return getStringSetting(USER_SETTING.GUISETTINGS_TASKDELIVERYPLANTTWO); }
			set { setSetting(USER_SETTING.GUISETTINGS_TASKDELIVERYPLANTTWO, value); }
		}
		//climate
		public string Guisettings_v_roomview
		{
			// The climate settings store their value unchanged and read through getStringSetting,
			// with empty text as the unset value.
			get { return getStringSetting(USER_SETTING.GUISETTINGS_V_ROOMVIEW); }
			set { setSetting(USER_SETTING.GUISETTINGS_V_ROOMVIEW, value); }
		}
		public string Guisettings_v_animal
		{
			get { return getStringSetting(USER_SETTING.GUISETTINGS_V_ANIMAL); }
			set { setSetting(USER_SETTING.GUISETTINGS_V_ANIMAL, value); }
		}
		public string Guisettings_v_cooling
		{
			get { return getStringSetting(USER_SETTING.GUISETTINGS_V_COOLING); }
			set { setSetting(USER_SETTING.GUISETTINGS_V_COOLING, value); }
		}
		public string Guisettings_v_extrasystem
		{
			get { return getStringSetting(USER_SETTING.GUISETTINGS_V_EXTRASYSTEM); }
			set { setSetting(USER_SETTING.GUISETTINGS_V_EXTRASYSTEM, value); }
		}
		public string Guisettings_v_humiditycurve
		{
			get { return getStringSetting(USER_SETTING.GUISETTINGS_V_HUMIDTYCURVE); }
			set { setSetting(USER_SETTING.GUISETTINGS_V_HUMIDTYCURVE, value); }
		}
		public string Guisettings_v_minimumvent
		{
			get { return getStringSetting(USER_SETTING.GUISETTINGS_V_MINIMUMVENT); }
			set { setSetting(USER_SETTING.GUISETTINGS_V_MINIMUMVENT, value); }
		}
		public string Guisettings_v_pressure
		{
			get { return getStringSetting(USER_SETTING.GUISETTINGS_V_PRESSURE); }
			set { setSetting(USER_SETTING.GUISETTINGS_V_PRESSURE, value); }
		}
		public string Guisettings_v_sprinkling
		{
			get { return getStringSetting(USER_SETTING.GUISETTINGS_V_SPRINKLING); }
			set { setSetting(USER_SETTING.GUISETTINGS_V_SPRINKLING, value); }
		}
		public string Guisettings_v_temperaturecurve
		{
			get { return getStringSetting(USER_SETTING.GUISETTINGS_V_TEMPERATURECURVE); }
			set { setSetting(USER_SETTING.GUISETTINGS_V_TEMPERATURECURVE, value); }
		}
		public string Guisettings_v_alarmsettings
		{
			get { return getStringSetting(USER_SETTING.GUISETTINGS_V_ALARMSETTINGS); }
			set { setSetting(USER_SETTING.GUISETTINGS_V_ALARMSETTINGS, value); }
		}
		public string Guisettings_v_centersetup
		{
			get { return getStringSetting(USER_SETTING.GUISETTINGS_V_CENTERSETUP); }
			set { setSetting(USER_SETTING.GUISETTINGS_V_CENTERSETUP, value); }
		}
		public string Guisettings_v_combination
		{
			get { return getStringSetting(USER_SETTING.GUISETTINGS_V_COMBINATION); }
			set { setSetting(USER_SETTING.GUISETTINGS_V_COMBINATION, value); }
		}
		public string Guisettings_v_modesettings
		{
			get { return getStringSetting(USER_SETTING.GUISETTINGS_V_MODE_SETTINGS); }
			set { setSetting(USER_SETTING.GUISETTINGS_V_MODE_SETTINGS, value); }
		}
		public string Guisettings_v_io
		{
			get { return getStringSetting(USER_SETTING.GUISETTINGS_V_IO); }
			set { setSetting(USER_SETTING.GUISETTINGS_V_IO, value); }
		}
		public string Guisettings_v_level
		{
			get { return getStringSetting(USER_SETTING.GUISETTINGS_V_LEVEL); }
			set { setSetting(USER_SETTING.GUISETTINGS_V_LEVEL, value); }
		}
		public string Guisettings_v_service
		{
			get { return getStringSetting(USER_SETTING.GUISETTINGS_V_SERVICE); }
			set { setSetting(USER_SETTING.GUISETTINGS_V_SERVICE, value); }
		}
		public string Guisettings_v_systemparameters
		{
			get { return getStringSetting(USER_SETTING.GUISETTINGS_V_SYSTEMPARAMETERS); }
			set { setSetting(USER_SETTING.GUISETTINGS_V_SYSTEMPARAMETERS, value); }
		}
		public string Guisettings_v_historytemperature
		{
			get { return getStringSetting(USER_SETTING.GUISETTINGS_V_HISTORY_TEMPERATURE); }
			set { setSetting(USER_SETTING.GUISETTINGS_V_HISTORY_TEMPERATURE, value); }
		}

		public string Guisettings_v_historyhumidity
		{
			get { return getStringSetting(USER_SETTING.GUISETTINGS_V_HISTORY_HUMIDITY); }
			set { setSetting(USER_SETTING.GUISETTINGS_V_HISTORY_HUMIDITY, value); }
		}

		public string Guisettings_v_historyalarmevent
		{
			get { return getStringSetting(USER_SETTING.GUISETTINGS_V_HISTORY_ALARM_EVENT); }
			set { setSetting(USER_SETTING.GUISETTINGS_V_HISTORY_ALARM_EVENT, value); }
		}

		public string Guisettings_v_climate2zone
		{
			get { return getStringSetting(USER_SETTING.GUISETTINGS_V_CLIMATE_2_ZONE); }
			set { setSetting(USER_SETTING.GUISETTINGS_V_CLIMATE_2_ZONE, value); }
		}

		public string Guisettings_v_centralexhaustsystempressure
		{
			get { return getStringSetting(USER_SETTING.GUISETTINGS_V_CENTRAL_EXHAUST_SYSTEM_PRESSURE); }
			set { setSetting(USER_SETTING.GUISETTINGS_V_CENTRAL_EXHAUST_SYSTEM_PRESSURE, value); }
		}
		public string Guisettings_v_calibrateanalogout
		{
			get { return getStringSetting(USER_SETTING.GUISETTINGS_V_CALIBRATE_ANALOG_OUT); }
			set { setSetting(USER_SETTING.GUISETTINGS_V_CALIBRATE_ANALOG_OUT, value); }
		}
		public string Guisettings_centralexhaust_rely
		{
			get { return getStringSetting(USER_SETTING.GUISETTINGS_V_CENTRAL_EXHAUST_RELY); }
			set { setSetting(USER_SETTING.GUISETTINGS_V_CENTRAL_EXHAUST_RELY, value); }
		}
		//Statistik
		public string Guisettings_feedingusage
		{
			// The statistics entries follow the same pattern: unchanged on write, empty text while
			// unset.
			get { return getStringSetting(USER_SETTING.GUISETTINGS_FEEDINGUSAGE); }
			set { setSetting(USER_SETTING.GUISETTINGS_FEEDINGUSAGE, value); }
		}
		public string Guisettings_waterusage
		{
			get { return getStringSetting(USER_SETTING.GUISETTINGS_WATERUSAGE); }
			set { setSetting(USER_SETTING.GUISETTINGS_WATERUSAGE, value); }
		}
		public string Guisettings_deadpigs
		{
			get { return getStringSetting(USER_SETTING.GUISETTINGS_DEADPIGS); }
			set { setSetting(USER_SETTING.GUISETTINGS_DEADPIGS, value); }
		}
		public string Guisettings_temperature
		{
			get { return getStringSetting(USER_SETTING.GUISETTINGS_TEMPERATURE); }
			set { setSetting(USER_SETTING.GUISETTINGS_TEMPERATURE, value); }
		}
		public string Guisettings_ph
		{
			get { return getStringSetting(USER_SETTING.GUISETTINGS_PH); }
			set { setSetting(USER_SETTING.GUISETTINGS_PH, value); }
		}
		public string Guisettings_alarm
		{
			get { return getStringSetting(USER_SETTING.GUISETTINGS_ALARM); }
			// A null alarm value is stored as null and reads back as empty text.
			set { setSetting(USER_SETTING.GUISETTINGS_ALARM, value); }
		}

		//##################PopUp streng settings int\IGNORE#############################
		public int P_newbatchdialog
		{
			// Each P_ property reads through getIntSetting, so it reads 2 while the user id is 0;
			// for any other user an unset entry reads as 0. Writes are still stored for user 0 but
			// do not show through these getters.
			get { return getIntSetting(USER_SETTING.P_NEWBATCHDIALOG); }
			set { this.setSetting(USER_SETTING.P_NEWBATCHDIALOG, value); }
		}
		public int P_newsetpointdialog
		{
			get { return getIntSetting(USER_SETTING.P_NEWSETPOINTDIALOG); }
			set { this.setSetting(USER_SETTING.P_NEWSETPOINTDIALOG, value); }
		}
		public int P_resetalarmdialog
		{
			get { return getIntSetting(USER_SETTING.P_RESETALARMDIALOG); }
			set { this.setSetting(USER_SETTING.P_RESETALARMDIALOG, value); }
		}
		public int P_translatordialog
		{
			get { return getIntSetting(USER_SETTING.P_TRANSLATORDIALOG); }
			set { this.setSetting(USER_SETTING.P_TRANSLATORDIALOG, value); }
		}
		public int P_feedingvalvecc
		{
			get { return getIntSetting(USER_SETTING.P_FEEDVALVEGROUPCC); }
			set { this.setSetting(USER_SETTING.P_FEEDVALVEGROUPCC, value); }
		}
		public int P_inputoutputcc
		{
			get { return getIntSetting(USER_SETTING.P_INPUTOUTPUTCC); }
			set { this.setSetting(USER_SETTING.P_INPUTOUTPUTCC, value); }
		}
		public int P_plantsetupcc
		{
			get { return getIntSetting(USER_SETTING.P_PLANTSETUPCC); }
			set { this.setSetting(USER_SETTING.P_PLANTSETUPCC, value); }
		}
		public int P_taringofscalecc
		{
			get { return getIntSetting(USER_SETTING.P_TARINGOFSCALECC); }
			set { this.setSetting(USER_SETTING.P_TARINGOFSCALECC, value); }
		}
		public int P_backupcc
		{
			get { return getIntSetting(USER_SETTING.P_BACKUPCC); }
			set { this.setSetting(USER_SETTING.P_BACKUPCC, value); }
		}
		public int P_clockcc
		{
			get { return getIntSetting(USER_SETTING.P_CLOCKCC); }
			set { this.setSetting(USER_SETTING.P_CLOCKCC, value); }
		}
		public int P_componentcc
		{
			get { return getIntSetting(USER_SETTING.P_COMPONENTCC); }
			set { this.setSetting(USER_SETTING.P_COMPONENTCC, value); }
		}
		public int P_curvescc
		{
			get { return getIntSetting(USER_SETTING.P_CURVESCC); }
			set { this.setSetting(USER_SETTING.P_CURVESCC, value); }
		}
		public int P_farmoverview
		{
			get { return getIntSetting(USER_SETTING.P_FARMOVERVIEW); }
			set { this.setSetting(USER_SETTING.P_FARMOVERVIEW, value); }
		}
		public int P_logevents
		{
			get { return getIntSetting(USER_SETTING.P_LOGEVENTS); }
			set { this.setSetting(USER_SETTING.P_LOGEVENTS, value); }
		}
		public int P_logorders
		{
			get { return getIntSetting(USER_SETTING.P_LOGORDERS); }
			set { this.setSetting(USER_SETTING.P_LOGORDERS, value); }
		}
		public int P_logprogramprocess
		{
			get { return getIntSetting(USER_SETTING.P_LOGPROGRAMPROCESS); }
			set { this.setSetting(USER_SETTING.P_LOGPROGRAMPROCESS, value); }
		}
		public int P_manuelcc
		{
			get { return getIntSetting(USER_SETTING.P_MANUALOPERATIONCC); }
			set { this.setSetting(USER_SETTING.P_MANUALOPERATIONCC, value); }
		}
		public int P_mixescc
		{
			get { return getIntSetting(USER_SETTING.P_MIXESCC); }
			set { this.setSetting(USER_SETTING.P_MIXESCC, value); }
		}
		public int P_pencc
		{
			get { return getIntSetting(USER_SETTING.P_PENCC); }
			set { this.setSetting(USER_SETTING.P_PENCC, value); }
		}
		public int P_pipescc
		{
			get { return getIntSetting(USER_SETTING.P_PIPESCC); }
			set { this.setSetting(USER_SETTING.P_PIPESCC, value); }
		}
		public int P_programprocessescc
		{
			get { return getIntSetting(USER_SETTING.P_PROGRAMPROCESSESCC); }
			set { this.setSetting(USER_SETTING.P_PROGRAMPROCESSESCC, value); }
		}
		public int P_referencescc
		{
			get { return getIntSetting(USER_SETTING.P_REFERENCESCC); }
			set { this.setSetting(USER_SETTING.P_REFERENCESCC, value); }
		}
		public int P_scalecontentscc
		{
			get { return getIntSetting(USER_SETTING.P_SCALECONTENTSCC); }
			set { this.setSetting(USER_SETTING.P_SCALECONTENTSCC, value); }
		}
		public int P_scalescc
		{
			get { return getIntSetting(USER_SETTING.P_SCALESCC); }
			set { this.setSetting(USER_SETTING.P_SCALESCC, value); }
		}
		public int P_sectioncc
		{
			get { return getIntSetting(USER_SETTING.P_SECTIONCC); }
			set { this.setSetting(USER_SETTING.P_SECTIONCC, value); }
		}
		public int P_silocc
		{
			get { return getIntSetting(USER_SETTING.P_SILOCC); }
			set { this.setSetting(USER_SETTING.P_SILOCC, value); }
		}
		public int P_customizegriddialog
		{
			// The same read rule covers this dialog entry: 2 for user id 0, otherwise the stored
			// int or 0.
			get { return getIntSetting(USER_SETTING.P_CUSTOMIZEGRIDDIALOG); }
			set { this.setSetting(USER_SETTING.P_CUSTOMIZEGRIDDIALOG, value); }
		}
		public int P_printmenu
		{
			get { return getIntSetting(USER_SETTING.P_PRINTMENU); }
			set { this.setSetting(USER_SETTING.P_PRINTMENU, value); }
		}
		public int P_equipment_and_haveequipment
		{
			get { return getIntSetting(USER_SETTING.P_EQUIPMENT_AND_HAVEEQUIPMENT); }
			set { this.setSetting(USER_SETTING.P_EQUIPMENT_AND_HAVEEQUIPMENT, value); }
		}
		public int P_generelsettingscc
		{
			get { return getIntSetting(USER_SETTING.P_GENERELSETTINGSCC); }
			set { this.setSetting(USER_SETTING.P_GENERELSETTINGSCC, value); }
		}
		public int P_lm_containerbatchcc
		{
			get { return getIntSetting(USER_SETTING.P_LM_CONTAINERBATCHCC); }
			set { this.setSetting(USER_SETTING.P_LM_CONTAINERBATCHCC, value); }
		}
		public int P_componentpersectioncc
		{
			get { return getIntSetting(USER_SETTING.P_COMPONENTPERSECTIONCC); }
			set { this.setSetting(USER_SETTING.P_COMPONENTPERSECTIONCC, value); }
		}
		public int P_mill_silo
		{
			// Like the other P_ setters, this stores the int unchanged; the user id 0 rule affects
			// only reading.
			get { return getIntSetting(USER_SETTING.P_MILL_SILO); }
			set { setSetting(USER_SETTING.P_MILL_SILO, value); }
		}
		public int P_manualoperationcc
		{
			get { return getIntSetting(USER_SETTING.P_MANUALOPERATIONCC); }
			set { setSetting(USER_SETTING.P_MANUALOPERATIONCC, value); }
		}
		public int P_taringofsectioncc
		{
			get { return getIntSetting(USER_SETTING.P_TARINGOFSECTIONCC); }
			set { setSetting(USER_SETTING.P_TARINGOFSECTIONCC, value); }
		}
		public int P_taskschedulecc
		{
			get { return getIntSetting(USER_SETTING.P_TASKSCHEDULECC); }
			set { setSetting(USER_SETTING.P_TASKSCHEDULECC, value); }
		}
		public int P_expectconsumptionofcompcc
		{
			get { return getIntSetting(USER_SETTING.P_EXPECTCONSUMPTIONOFCOMPCC); }
			set { setSetting(USER_SETTING.P_EXPECTCONSUMPTIONOFCOMPCC, value); }
		}
		public int P_expectconsumptionOfmixcc
		{
			get { return getIntSetting(USER_SETTING.P_EXPECTCONSUMPTIONOFMIXCC); }
			set { setSetting(USER_SETTING.P_EXPECTCONSUMPTIONOFMIXCC, value); }
		}
		public int P_expectcriticalstockOfcompcc
		{
			get { return getIntSetting(USER_SETTING.P_EXPECTCRITICALSTOCKOFCOMPCC); }
			set { setSetting(USER_SETTING.P_EXPECTCRITICALSTOCKOFCOMPCC, value); }
		}
		public int P_expectcriticalstockofmixcc
		{
			get { return getIntSetting(USER_SETTING.P_EXPECTCRITICALSTOCKOFMIXCC); }
			set { setSetting(USER_SETTING.P_EXPECTCRITICALSTOCKOFMIXCC, value); }
		}
		public int P_pipescc_Mill
		{
			get { return getIntSetting(USER_SETTING.P_PIPE_AUGER_REDLER); }
			set { setSetting(USER_SETTING.P_PIPE_AUGER_REDLER, value); }
		}
		public int P_mill_outlet
		{
			get { return getIntSetting(USER_SETTING.P_MILL_OUTLET); }
			set { setSetting(USER_SETTING.P_MILL_OUTLET, value); }
		}
		public int P_activedeliverycc
		{
			get { return getIntSetting(USER_SETTING.P_ACTIVEDELIVERYCC); }
			set { setSetting(USER_SETTING.P_ACTIVEDELIVERYCC, value); }
		}
		public int P_backgroundrefillparamscc
		{
			get { return getIntSetting(USER_SETTING.P_BACKGROUNDREFILLPARAMSCC); }
			set { setSetting(USER_SETTING.P_BACKGROUNDREFILLPARAMSCC, value); }
		}
		public int P_deliveryplantoutletcc
		{
			get { return getIntSetting(USER_SETTING.P_DELIVERYPLANTOUTLETCC); }
			set { setSetting(USER_SETTING.P_DELIVERYPLANTOUTLETCC, value); }
		}
		public int P_df_mixsilocc
		{
			get { return getIntSetting(USER_SETTING.P_DF_MIXSILOCC); }
			set { setSetting(USER_SETTING.P_DF_MIXSILOCC, value); }
		}
		public int P_feedhoppercc
		{
			get { return getIntSetting(USER_SETTING.P_FEEDHOPPERCC); }
			set { setSetting(USER_SETTING.P_FEEDHOPPERCC, value); }
		}
		public int P_sectionsilocc
		{
			get { return getIntSetting(USER_SETTING.P_SECTIONSILOCC); }
			set { setSetting(USER_SETTING.P_SECTIONSILOCC, value); }
		}
		public int P_taringoffeedhoppercc
		{
			get { return getIntSetting(USER_SETTING.P_TARINGOFFEEDHOPPERCC); }
			set { setSetting(USER_SETTING.P_TARINGOFFEEDHOPPERCC, value); }
		}
		public int P_v_temperaturecurvecc
		{
			get { return getIntSetting(USER_SETTING.P_V_TEMPERATURECURVECC); }
			// The climate P_ entries follow the same rule as the feeding ones, since the check
			// uses only the enum name's prefix.
			set { setSetting(USER_SETTING.P_V_TEMPERATURECURVECC, value); }
		}
		public int P_v_humiditycurvecc
		{
			get { return getIntSetting(USER_SETTING.P_V_HUMIDITYCURVECC); }
			set { setSetting(USER_SETTING.P_V_HUMIDITYCURVECC, value); }
		}
		public int P_v_minimumventcc
		{
			get { return getIntSetting(USER_SETTING.P_V_MINIMUMVENTCC); }
			set { setSetting(USER_SETTING.P_V_MINIMUMVENTCC, value); }
		}
		public int P_v_sprinklingcc
		{
			get { return getIntSetting(USER_SETTING.P_V_SPRINKLINGCC); }
			set { setSetting(USER_SETTING.P_V_SPRINKLINGCC, value); }
		}
		public int P_v_pressurecc
		{
			get { return getIntSetting(USER_SETTING.P_V_PRESSURECC); }
			set { setSetting(USER_SETTING.P_V_PRESSURECC, value); }
		}
		public int P_v_coolingcc
		{
			get { return getIntSetting(USER_SETTING.P_V_COOLINGCC); }
			set { setSetting(USER_SETTING.P_V_COOLINGCC, value); }
		}
		public int P_v_extrasystemcc
		{
			get { return getIntSetting(USER_SETTING.P_V_EXTRASYSTEMCC); }
			set { setSetting(USER_SETTING.P_V_EXTRASYSTEMCC, value); }
		}
		public int P_v_modesettingscc
		{
			get { return getIntSetting(USER_SETTING.P_V_MODESETTINGSCC); }
			set { setSetting(USER_SETTING.P_V_MODESETTINGSCC, value); }
		}
		public int P_v_climate2zonecc
		{
			// Reads 2 for user id 0, otherwise the stored int or 0 when unset, like every P_
			// accessor above.
			get { return getIntSetting(USER_SETTING.P_V_CLIMATE2ZONECC); }
			set { setSetting(USER_SETTING.P_V_CLIMATE2ZONECC, value); }
		}
		#endregion

		//##########################Serialization
		public UserData(SerializationInfo info, StreamingContext context)
		{
			// Builds a fresh table. The UserSettings entry itself is skipped below, so settings
			// come back only through entries named after individual settings properties.
			userSettings     = new Hashtable();
			PropertyInfo propertyInfo = null;
			
			// Entries are applied in the order the serializer wrote them.
			SerializationInfoEnumerator infoEnum = info.GetEnumerator();
			while(infoEnum.MoveNext())
			{
				try
				{
					SerializationEntry e = infoEnum.Current;
					// Each entry name is matched case-sensitively against a public property of
					// this type; names with no such property are skipped.
					propertyInfo = this.GetType().GetProperty(e.Name);
					// Setting through the property runs the same validation and quote removal as
					// ordinary assignment, and settings properties refill the new table through
					// setSetting. If the value has the wrong type, or the setter's check fails, an
					// exception reaches the catch. That property then keeps its default while the
					// loop goes on to the next entry.
					if (propertyInfo != null && propertyInfo.Name != "UserSettings")
						this.GetType().GetProperty(e.Name).SetValue(this, e.Value, null);
				}
				catch (Exception ex)
				{
					// One bad entry is logged to the console and does not stop the remaining
					// entries from loading.
					System.Console.WriteLine(ex.Message + "\n" + ex.StackTrace);
					System.Console.WriteLine("propertyInfo.Name : " + propertyInfo.Name);
				}
			}
		}
	
		public void  GetObjectData(SerializationInfo info, StreamingContext context)
		{	
			// All writing is delegated to SerializationHelper.serializeObject. The constructor
			// above restores only entries whose names match a public property other than
			// UserSettings.
			BusinessEntities.SerializationHelper.serializeObject(info, this);
		}
	}
}
