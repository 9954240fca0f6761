using System;
using Lanrarex.Ixvario.OverviewDB.SharedClasses;
using System.Collections;
using OverviewModel;
using OverviewModel.Misc;
using System.IO;
using System.Configuration;
using Master.DataAccessLogicComponents;
using Master.Logic;
using System.Data.SqlClient;

namespace Master
{
	/// <summary>
	/// This class is used for loading and receiving all the settings from the database.
	/// One instance holding all the settings in memory will exist,
	/// so searching for settings in the database can be avoided.
	/// </summary>
	public class SystemSettingsHolder
	{
		#region Singleton
		private static SystemSettingsHolder instance;		
		private LoadStatements loadStatement = new LoadStatements();
		private UpdateStatements updateStatement = new UpdateStatements();
		private DateTime nextExecuteTime;
		private Logger logger = Logger.Instance;
		Hashtable settings;
		ArrayList events;


		/// <summary>
		/// This property is for use of singleton gateway.
		/// </summary>
		public static SystemSettingsHolder Instance
		{
			get
			{
				if (instance == null)
					instance = new SystemSettingsHolder();
				
				return instance;
			}
		} 

		#endregion

		/// <summary>
		/// This property defines when the program will check if the client agents needs updating.
		/// </summary>
		public DateTime NextExecuteTime
		{
			get{return nextExecuteTime;}
			set{nextExecuteTime = value;}
		}

		/// <summary>
		/// A list of all retrieval times in the past.
		/// </summary>
		public ArrayList getPcRetrievalDates()
		{
			return loadStatement.getPcRetrievalDates();
		}
          
	
		/// <summary>
		/// This methods loads all settings from DB.
		/// </summary>
        public bool LoadSetup()
		{
            try
            {
                settings = loadStatement.loadSetup();
                DateTime dateTime;
                DateTime defaultTime;
                if (settings.ContainsKey(SETTING_TYPE.CLIENT_AGENTS_UPDATE_TIME.ToString()))
                {
                    // Stored value is "hour:minute"; a missing part or a non-number makes parsing
                    // throw and LoadSetup return false.
                    string[] setting = ((Setting)settings[SETTING_TYPE.CLIENT_AGENTS_UPDATE_TIME.ToString()]).StringValue.Split(':');
                    DateTime target = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, int.Parse(setting[0]), int.Parse(setting[1]), 0);
                    // An equal or past time moves to tomorrow, e.g. a setting of 02:00 loaded at
                    // 09:30 gives 02:00 the next day.
                    if (target > DateTime.Now)
                        nextExecuteTime = target;
                    else
                        nextExecuteTime = target.AddDays(1);
                }
                else
                {
                    // Without a stored setting the update runs daily at 02:00.
                    defaultTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 2, 0, 0);
                    if (defaultTime > DateTime.Now)
                        nextExecuteTime = defaultTime;
                    else
                        nextExecuteTime = defaultTime.AddDays(1);
                }
            }
            catch (Exception e)
            {
                logger.LogALineToFile("LoadSetup in class SystemSettingsHolder catched an Exception:", true);
                logger.LogALineToFile(e.Message + e.StackTrace, true);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Load events from FarmOverview DB.
        /// </summary>
        public bool LoadEvents()
        {
            try
            {
                events = CustomDataAccess.Instance.loadEvents();
                return true;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message + "\r\n" + e.StackTrace);
                // On failure the list is replaced by an empty one so addEvent and the Events
                // property still have a list to lock and read.
                events = new ArrayList();
                return false;
            }
        }
		
		/// <summary>
		/// This method returns all settings in a hashtable.
		/// </summary>
		public Hashtable Settings
		{
			get{return settings;}
		}

        /// <summary>
        /// Add an event to Overview BD. If succeded, the event is also added to memory.
        /// </summary>
        public void addEvent(EVENT_TYPE eventType, string farmIds, DateTime runTime)
        {
            FarmOverviewEvent farmOverviewEvent = new FarmOverviewEvent(eventType, farmIds, runTime);
            // The event enters memory only after the database insert succeeds, so the list never
            // shows unsaved events.
            if (CustomDataAccess.Instance.insertEvent(farmOverviewEvent))
            {
                lock (events.SyncRoot)
                {
                    // Newest first; the list is capped at 100 entries by dropping the oldest after
                    // each insert.
                    events.Insert(0,farmOverviewEvent);
                    if (events.Count > 100)
                        events.RemoveAt(100);
                }
            }
            else
                Console.Out.WriteLine("Error saving event");
        }

        /// <summary>
        /// Return events from memory. This event list is used for presentation.
        /// </summary>
        public ArrayList Events
        {
            get { return events; }
            set { events = value; }
        }

		/// <summary>
		/// This method is used to set a new execute time to enable changes
		/// on the user interface to take effect as soon as possible and
		/// is called right after the data base is updated.
		/// </summary>
		public bool setExecuteClock(DateTime clock)
		{
			// The time is stored without zero padding, e.g. 7:05 is saved as "7:5", which
			// LoadSetup still parses back to 07:05.
			if(updateStatement.updateSetup(SETTING_TYPE.CLIENT_AGENTS_UPDATE_TIME, clock.Hour + ":" + clock.Minute, -1))
			{
				// The same rule as LoadSetup applies, so a time not later than now is scheduled
				// for tomorrow.
				DateTime target = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, clock.Hour, clock.Minute, 0);
				if (target > DateTime.Now)
					nextExecuteTime = target;
				else
					nextExecuteTime = target.AddDays(1);
				return true;
			}
			else
				return false;
		}               

        /// <summary>
        /// Loads connection string from .INI-file. This method is used to enable that the administrator
        /// can move the server and still run this client when using the Overview Admin.
        /// </summary>
        /// <returns>Returns an empty string if the .INI-file cannot be read.</returns>
        public static string GetDatabaseLocation()
		{
			try
			{
				string location = "";
				string database = "";

				//Reading the settings file
				FileInfo settingsFile = new FileInfo(AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "setting.ini");
                TextReader tr = settingsFile.OpenText();
                string fileString = tr.ReadToEnd();

				string[] settings = fileString.Split('\n');
				foreach(string setting in settings)
				{
					// Trim removes the carriage return left by splitting Windows line endings on
					// '\n'.
					string setttingAlone = setting.Trim();
					// The untrimmed line is tested here, so a line holding only spaces or a
					// carriage return passes on and is split anyway.
					if (setting.Length == 0)        //If the line is empty
						continue;
					// A colon splits key from value; any text after a second colon is dropped, and
					// a line without a colon has no value part.
					string[] parts = setttingAlone.Split(':');
					if(parts[0].ToUpper() == "LOCATION")    //If the current setting line is the server location
						location = parts[1];
					else if (parts[0].ToUpper() == "DATABASE")//If the current setting line is the database name
						database = parts[1];
				}
				// Missing keys leave empty parts, e.g. "server=;database=;" rather than an empty
				// string.
				return "server=" + location + ";database=" + database + ";";
			}
			catch(Exception e)
			{
				System.Console.WriteLine(e.Message + "\r\n" + e.StackTrace);
			}
				
			return "";
		}
	}
}
