/*
 * Holds one client session with the plant server and routes every server call of the user
 * interface through a single ServerCommunicator. The session starts with connectToServer, which
 * connects, logs in and fetches the language tables. Later text lookups (getLanguage, getConstText
 * and the enum helpers) read those cached tables, and the methods that use the logged-in user need
 * that login first. Ventilation screens read and send their data through dispatchers that pick the
 * communicator call by screen name or by list type. Session values such as the plant, the
 * ventilation centre and the refresh rate are plain shared state, and the other methods hand their
 * arguments to the communicator and return its answer as is.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.ComInterface;

namespace Lanrarex.Ixvario.UI.Util
{
    /// <summary>
    /// The client's session with the plant (PDB) server. Every screen reaches the server through
    /// this singleton: it owns the one ServerCommunicator of the process and passes the calls on to
    /// it, and it holds what the session knows about the logged-in user, the chosen plant and the
    /// texts of the languages.
    /// </summary>
    public class ClientObjectHolder
    {
        /// <summary>
        /// Constant texts (read through getConstText) are kept under this form name in the language
        /// tables, keyed by the CLIENT_LANGUAGE member name or another text key.
        /// </summary>
        private const string CONST_TEXT_FORM = "CLIENT_LANGUAGE";

        /// <summary>
        /// Created on the first read of Instance and kept for the life of the process; the private
        /// constructor leaves Instance as the only way to get a holder.
        /// </summary>
        private static ClientObjectHolder instance = null;
        /// <summary>
        /// Guards the creation in Instance, so two threads reading it at the same moment cannot
        /// each make their own holder.
        /// </summary>
        private static object lockObject = new object();

        /// <summary>
        /// Only one communicator is made, because each one attaches itself to the global
        /// GenuineChannels event.
        /// </summary>
        private ServerCommunicator serverCommunicator = new ServerCommunicator();
        /// <summary>
        /// Set only by a successful connectToServer or by reloadUser and null until then, so
        /// getEnumText, reloadUser and buildDictionaryEntryListWithEnums(Type) throw a
        /// NullReferenceException if called before a login.
        /// </summary>
        private UserData user = null;
        /// <summary>
        /// Language name -> form name -> field name -> text, as getHashLanguages returns it from
        /// the server. Cleared at each login, so a new server's texts are fetched.
        /// </summary>
        private Hashtable hashLanguages = null;

        /// <summary>
        /// The plant, PC and farm of the session, stored through the properties below with no
        /// checks and no notification.
        /// </summary>
        private PLANT_TYPE plant_type;
        private int pc_ID;
        private int farm_ID;
        private string pcName = "";
        private string farmName = "";
        /// <summary>
        /// Starts at centre 1; screens change it through CurrentVentilationCenter so the listeners
        /// are told.
        /// </summary>
        private byte currentVentilationCenter = 1;
        /// <summary>
        /// Starts at 30 seconds; screens change it through VentilationRefreshRate so the listeners
        /// are told.
        /// </summary>
        private int ventilationRefreshRate = 30;

        /// <summary>
        /// Overview display settings per scale number (1 to 5), filled by the start form.
        /// </summary>
        public Hashtable plantViews = new Hashtable();
        public string currentServerIP = "";
        public string currentFarmDbIP = "";
        public bool currentPlantOverviewChanged = false;

        /// <summary>
        /// The three events pass no arguments, so a handler for a changed centre or rate reads the
        /// new value back from CurrentVentilationCenter or VentilationRefreshRate.
        /// </summary>
        public delegate void alarmsRefreshedDelegate();
        public delegate void currentVentilationCenterChangedDelegate();
        public delegate void ventilationRefreshRateChangedDelegate();
        public event alarmsRefreshedDelegate alarmsRefreshed;
        public event currentVentilationCenterChangedDelegate currentVentilationCenterChanged;
        public event ventilationRefreshRateChangedDelegate ventilationRefreshRateChanged;

        private ClientObjectHolder()
        {
        }

        public static ClientObjectHolder Instance
        {
            get
            {
                // The null check and the creation both run under the lock, so exactly one holder
                // is ever made; every read takes the lock, even after the instance exists.
                lock (lockObject)
                {
                    if (instance == null)
                    {
                        instance = new ClientObjectHolder();
                    }
                }
                // Read after the lock is released, which holds because instance is only ever
                // assigned once and is never set back to null.
                return instance;
            }
        }

        #region Session properties

        public PLANT_TYPE Plant_type
        {
            get { return plant_type; }
            set { plant_type = value; }
        }

        public int PC_ID
        {
            get { return pc_ID; }
            set { pc_ID = value; }
        }

        public int FARM_ID
        {
            get { return farm_ID; }
            set { farm_ID = value; }
        }

        public string PcName
        {
            get { return pcName; }
            set { pcName = value; }
        }

        public string FarmName
        {
            get { return farmName; }
            set { farmName = value; }
        }

        /// <summary>
        /// Auto-properties of session state with no checks or events; ActiveTabOnStartForm starts
        /// at 1 and the two language names start as empty strings.
        /// </summary>
        public int NoOfActiveScalesOnPlant { get; set; }
        public int ActiveTabOnStartForm { get; set; } = 1;
        public bool StartFormIsLoaded { get; set; }
        public bool KeepManualOperationAlive { get; set; }
        public DateTime LastUsed { get; set; }
        public string EditLanguage { get; set; } = "";
        public string RefLanguage { get; set; } = "";

        /// <summary>
        /// The help file beside the program, or "" when there is none.
        /// </summary>
        public string HelpFileStr
        {
            get
            {
                // Looked up in the program's start folder on every read, so a help file added or
                // removed while the program runs is seen at the next read.
                string helpFile = Path.Combine(Application.StartupPath, "Ixvario.chm");
                return File.Exists(helpFile) ? helpFile : "";
            }
        }

        /// <summary>
        /// Setting the centre, even to the same number, tells the listeners to reload its data.
        /// </summary>
        public byte CurrentVentilationCenter
        {
            get { return currentVentilationCenter; }
            set
            {
                // The field is set before the event is raised, so a handler that reads
                // CurrentVentilationCenter already sees the new number.
                currentVentilationCenter = value;
                // With no subscribers the delegate is null and the call is skipped; handlers run
                // on the setter's thread before the setter returns.
                if (currentVentilationCenterChanged != null)
                {
                    currentVentilationCenterChanged();
                }
            }
        }

        /// <summary>
        /// Also read by getVentilationEntityList for the pressure screens, which ask by this room
        /// count instead of by one room.
        /// </summary>
        public int VentilationRoomCount { get; set; }
        public byte VentilationCentralExhaustRoomNo { get; set; }

        /// <summary>
        /// Seconds between two ventilation refreshes; listeners get told of each change.
        /// </summary>
        public int VentilationRefreshRate
        {
            get { return ventilationRefreshRate; }
            set
            {
                // Stored before notifying so handlers read the new rate; there is no range check,
                // so zero or a negative number reaches the listeners as is.
                ventilationRefreshRate = value;
                if (ventilationRefreshRateChanged != null)
                {
                    ventilationRefreshRateChanged();
                }
            }
        }

        /// <summary>
        /// Lets other classes raise alarmsRefreshed, since an event can only be invoked from inside
        /// its own class; nothing happens when no one subscribes.
        /// </summary>
        public void callAlarmsRefreshed()
        {
            if (alarmsRefreshed != null)
            {
                alarmsRefreshed();
            }
        }

        #endregion

        #region Session

        /// <summary>
        /// Connects to the plant server at address (ip:port) and logs the user in. A server that
        /// cannot be reached gives PDB_CONNECTION_FAILED, a refused login PDB_LOGON_FAILED. A
        /// VersionCompatibilityException from the login is passed on to the caller.
        /// </summary>
        public CLIENT_ERROR connectToServer(string userName, string password, string address, string businessEntitiesVersion)
        {
            // Only the connect step is wrapped: a false return and any exception from connectPdb
            // both become PDB_CONNECTION_FAILED.
            try
            {
                if (!serverCommunicator.connectPdb(address))
                {
                    return CLIENT_ERROR.PDB_CONNECTION_FAILED;
                }
            }
            catch (Exception)
            {
                return CLIENT_ERROR.PDB_CONNECTION_FAILED;
            }

            // Exceptions from the login are not caught here; they leave user and the language
            // tables as they were before the call.
            UserData loggedInUser = serverCommunicator.login(userName, password, businessEntitiesVersion);
            // A null user means the login was refused; the previously held user stays in place.
            if (loggedInUser == null)
            {
                return CLIENT_ERROR.PDB_LOGON_FAILED;
            }
            // The user is stored before the language fetch, so if getHashLanguages throws, the new
            // user is kept while hashLanguages still holds the earlier tables or null.
            user = loggedInUser;
            // The plant's texts are read while the login builds the plant (GUI_Message, before
            // StartForm.init asks for them), so they are fetched with the login.
            hashLanguages = serverCommunicator.getHashLanguages();
            // NO_ERROR is returned only once connect, login and language fetch have all completed.
            return CLIENT_ERROR.NO_ERROR;
        }

        public void detachFromPdb()
        {
            // Ends the communicator's link to the server; user and hashLanguages are kept, so
            // getUser still returns the last user afterwards.
            serverCommunicator.detach();
        }

        /// <summary>
        /// The logged-in user, or null before the first login.
        /// </summary>
        public UserData getUser()
        {
            return user;
        }

        /// <summary>
        /// Fetches the logged-in user's data again from the server.
        /// </summary>
        public void reloadUser()
        {
            // Asks by the held user's id, so a login must come first; on a failed Result the held
            // user is left as it was.
            Result result = serverCommunicator.getUserData(user.UserId);
            if (result.Succeed)
            {
                // EntityObject is cast to UserData, so any other object type there throws an
                // InvalidCastException.
                user = (UserData)result.EntityObject;
            }
        }

        /// <summary>
        /// Saves the user's own settings (grid layouts and the like) held in entity, a UserData.
        /// </summary>
        public void sendChangedUserData(EntityType entityType, object entity, Status changeType)
        {
            // Always sends the entity as USER_DATA with UPDATED, whatever entityType and
            // changeType the caller passes; the communicator's Result is not handed back.
            serverCommunicator.sendChangedEntity(EntityType.USER_DATA, entity, Status.UPDATED);
        }

        public void sendAsyncChangedCurve(EntityType entityType, object entity, Status changeType)
        {
            // Unlike sendChangedUserData, the given entity type and change are sent as they are;
            // the Result is not returned to the caller.
            serverCommunicator.sendChangedEntity(entityType, entity, changeType);
        }

        public Result shortenChain(int deliveryplantId, int deliveryplantLevelId, int discsRemovedFromPowerline)
        {
            // Hands the three numbers to the communicator's shortenPowerline and returns its
            // Result.
            return serverCommunicator.shortenPowerline(deliveryplantId, deliveryplantLevelId, discsRemovedFromPowerline);
        }

        #endregion

        #region Languages

        /// <summary>
        /// The language tables, fetched from the server with the login (or on first use when none are held).
        /// </summary>
        public Hashtable getHashLanguages()
        {
            // Goes to the server only when nothing is held, so after a login this returns the
            // tables fetched then without another round trip.
            if (hashLanguages == null)
            {
                hashLanguages = serverCommunicator.getHashLanguages();
            }
            return hashLanguages;
        }

        /// <summary>
        /// Fetches the language tables from the server every time, and keeps them.
        /// </summary>
        public Hashtable getHashLanguagesAllwaysNewest()
        {
            // Replaces the cache as well, so later getLanguage and getConstText calls read these
            // newer tables.
            hashLanguages = serverCommunicator.getHashLanguages();
            return hashLanguages;
        }

        public void reloadHashLanguage()
        {
            // The same fetch as getHashLanguagesAllwaysNewest, without returning the tables.
            hashLanguages = serverCommunicator.getHashLanguages();
        }

        /// <summary>
        /// The texts of one form (field name -> text) in the given language. Empty when the
        /// language or the form has none.
        /// </summary>
        public Hashtable getLanguage(string language, string formName)
        {
            // Reads the cache only and never fetches: before a login or a fetch, hashLanguages is
            // null and every lookup gives an empty table.
            Hashtable forms = null;
            // language and formName are checked for null because the Hashtable indexer throws on a
            // null key.
            if (hashLanguages != null && language != null)
            {
                // The as cast turns a missing key, for which Hashtable returns null, or a value of
                // another type into null instead of an exception.
                forms = hashLanguages[language] as Hashtable;
            }
            Hashtable texts = null;
            if (forms != null && formName != null)
            {
                texts = forms[formName] as Hashtable;
            }
            // On a miss a new empty table is made each time, so adding to it changes nothing in
            // the cache; on a hit the cached table itself is returned, and changes to it show in
            // every later lookup.
            return texts != null ? texts : new Hashtable();
        }

        /// <summary>
        /// The constant text of key in the given language, with its parameter marks (#) still in
        /// it; "" when there is none.
        /// </summary>
        public string getConstTextIncludeParameters(string key, string language, object parameterSource)
        {
            // Looks the key up in the CLIENT_LANGUAGE form of that language; a missing language,
            // form or key and a non-string value all give null here, and a null key throws from
            // the indexer. parameterSource is not read in this method.
            string text = getLanguage(language, CONST_TEXT_FORM)[key] as string;
            return text != null ? text : "";
        }

        /// <summary>
        /// The constant text of key in the given language without parameter marks; "" when there
        /// is none.
        /// </summary>
        public string getConstText(string key, string language)
        {
            // Removes every '#', not only the outer ones: a stored text "Pen # of #" comes back as
            // "Pen  of ", with the spaces around the marks kept.
            return getConstTextIncludeParameters(key, language, null).Replace("#", "");
        }

        public string getConstText(CLIENT_LANGUAGE key, string language)
        {
            // Enum ToString gives the member's name, and that name is the key in the constant-text
            // form.
            return getConstText(key.ToString(), language);
        }

        /// <summary>
        /// A text given by its number in the CLIENT_LANGUAGE range.
        /// </summary>
        public string getConstText(int key, string language)
        {
            // The cast does not check the number: an int that is no member of CLIENT_LANGUAGE
            // turns into its digits, so 9999 is looked up as the key "9999".
            return getConstText(((CLIENT_LANGUAGE)key).ToString(), language);
        }

        /// <summary>
        /// The text of an enum member name in the logged-in user's language.
        /// </summary>
        public string getEnumText(string enumName)
        {
            // Takes the language from the logged-in user, so a login must have set user first.
            return getConstText(enumName, user.Language);
        }

        /// <summary>
        /// One DictionaryEntry per member of enumType: the member as key, its text as value, for
        /// combo boxes.
        /// </summary>
        public ArrayList buildDictionaryEntryListWithEnums(Type enumType)
        {
            ArrayList list = new ArrayList();
            // Enum.GetNames orders the names by the members' values, and the list keeps that order
            // for the combo box.
            foreach (string name in Enum.GetNames(enumType))
            {
                // Enum.Parse turns the name back into the boxed member, so the key compares equal
                // to the enum value a combo box is set to; a name with no text gets "".
                list.Add(new DictionaryEntry(Enum.Parse(enumType, name), getEnumText(name)));
            }
            return list;
        }

        /// <summary>
        /// As buildDictionaryEntryListWithEnums(Type), with each member's text taken from texts
        /// (keyed by member name) instead of the constant texts.
        /// </summary>
        public ArrayList buildDictionaryEntryListWithEnums(Type enumType, Hashtable texts)
        {
            ArrayList list = new ArrayList();
            foreach (string name in Enum.GetNames(enumType))
            {
                // A null texts table gives "" for every member instead of throwing.
                string text = texts != null ? texts[name] as string : null;
                list.Add(new DictionaryEntry(Enum.Parse(enumType, name), text != null ? text : ""));
            }
            return list;
        }

        #endregion

        #region Ventilation

        /// <summary>
        /// Reads the list a ventilation screen shows, chosen by the screen's name, for one centre
        /// and room.
        /// </summary>
        public Result getVentilationEntityList(string screenName, byte center, byte room)
        {
            // This overload holds the one mapping from screen name to server call; the IList
            // overload routes most list types through it.
            switch (screenName)
            {
                // The first seven screens are read per centre only, so room is not passed for
                // them.
                case "V_AnimalCC":
                    return serverCommunicator.getAnimalTableList(center);
                case "V_CenterSetupCC":
                    return serverCommunicator.getCenterSetup(center);
                case "V_AlarmSettingsCC":
                    return serverCommunicator.getAlarmSettingsList(center);
                case "V_SystemParametersCC":
                    return serverCommunicator.getSystemParametersList(center);
                case "V_ServiceCC":
                    return serverCommunicator.getServiceList(center);
                case "V_IOCC":
                    return serverCommunicator.getIOList(center);
                case "V_ModeSettingsCC":
                    return serverCommunicator.getViewControlModeList(center);
                // From here on the calls take the room as well as the centre.
                case "V_TemperatureCurveCC":
                    return serverCommunicator.getTemperatureCurveList(center, room);
                case "V_HumidityCurveCC":
                    return serverCommunicator.getHumidityCurveList(center, room);
                case "V_MinimumVentCC":
                    return serverCommunicator.getMinimumVentList(center, room);
                case "V_SprinklingCC":
                    return serverCommunicator.getSprinklingList(center, room);
                case "V_CoolingCC":
                    return serverCommunicator.getCoolingList(center, room);
                case "V_ExtraSystemCC":
                    return serverCommunicator.getExtraSystemList(center, room);
                case "V_CombinationCC":
                    return serverCommunicator.getCombinationList(center, room);
                case "V_LevelCC":
                    return serverCommunicator.getLevelList(center, room);
                case "V_Climate2zoneCC":
                    return serverCommunicator.getClimate2zoneList(center, room);
                // Both pressure screens ask with VentilationRoomCount instead of room; the count
                // is cast to byte, so it must lie between 0 and 255 to arrive as is, since in the
                // default unchecked context 256 arrives as 0.
                case "V_PressureCC":
                case "V_CentralExhaustSystemPressureCC":
                    return serverCommunicator.getPressureList(center, (byte)VentilationRoomCount);
                case "V_CalibrateAnalogOutCC":
                case "V_CentralExhaust_CalibrateAnalogOutCC":
                    return serverCommunicator.getAOList(center, room);
            }
            // An unknown or null screen name reaches no server call and gets a fresh Result as its
            // default constructor makes it.
            return new Result();
        }

        /// <summary>
        /// Reads the list of the same kind as list, for one centre and room.
        /// </summary>
        public Result getVentilationEntityList(IList list, byte center, byte room)
        {
            // The first type that matches decides; the room view list is the only one read
            // directly, the rest map to a screen name and go through the string overload.
            if (list is V_RoomViewList_Adv)
                return serverCommunicator.getRoomViewList(center);
            if (list is V_TemperatureCurveList_Adv)
                return getVentilationEntityList("V_TemperatureCurveCC", center, room);
            if (list is V_HumidityCurveList_Adv)
                return getVentilationEntityList("V_HumidityCurveCC", center, room);
            if (list is V_MinimumVentList_Adv)
                return getVentilationEntityList("V_MinimumVentCC", center, room);
            if (list is V_SprinklingList_Adv)
                return getVentilationEntityList("V_SprinklingCC", center, room);
            if (list is V_CoolingList_Adv)
                return getVentilationEntityList("V_CoolingCC", center, room);
            if (list is V_ExtraSystemList_Adv)
                return getVentilationEntityList("V_ExtraSystemCC", center, room);
            if (list is V_CombinationList_Adv)
                return getVentilationEntityList("V_CombinationCC", center, room);
            if (list is V_LevelList_Adv)
                return getVentilationEntityList("V_LevelCC", center, room);
            if (list is V_ClimateList_Adv)
                return getVentilationEntityList("V_Climate2zoneCC", center, room);
            // A pressure list is read with VentilationRoomCount, as the string overload does for
            // V_PressureCC, so room is not used.
            if (list is V_PressureList_Adv)
                return getVentilationEntityList("V_PressureCC", center, room);
            if (list is V_IOList_Adv)
                return getVentilationEntityList("V_IOCC", center, room);
            if (list is V_ViewControlModeList_Adv)
                return getVentilationEntityList("V_ModeSettingsCC", center, room);
            if (list is V_AOList_Adv)
                return getVentilationEntityList("V_CalibrateAnalogOutCC", center, room);
            // A list of any other type, or null, for which every is test gives false, gets an
            // empty Result.
            return new Result();
        }

        /// <summary>
        /// Sends a ventilation screen's plain list (ArrayList), chosen by the screen's name.
        /// </summary>
        public Result setVentilationEntity(string screenName, IList list, byte center, byte room)
        {
            // Only these four screens can be sent by name; every other name returns an empty
            // Result and sends nothing.
            switch (screenName)
            {
                case "V_AnimalCC":
                    // The list must be an ArrayList or the cast throws an InvalidCastException;
                    // room is not sent for any of these four screens.
                    return serverCommunicator.setAnimalTable((ArrayList)list, center);
                case "V_CenterSetupCC":
                    // Only the first element is sent, as a V_CenterSetup: an empty list throws,
                    // and any further elements are ignored.
                    return serverCommunicator.setCenterSetup((V_CenterSetup)list[0], center);
                case "V_AlarmSettingsCC":
                    return serverCommunicator.setAlarmSettings((ArrayList)list, center);
                case "V_SystemParametersCC":
                    return serverCommunicator.setSystemParameters((ArrayList)list, center);
            }
            return new Result();
        }

        /// <summary>
        /// Sends a typed ventilation list for one centre and room.
        /// </summary>
        public Result setVentilationEntity(IList list, byte center, byte room)
        {
            // Each list is cast to its own type and sent with its centre; the first type that
            // matches decides.
            if (list is V_TemperatureCurveList_Adv)
                return serverCommunicator.setTemperatureCurve((V_TemperatureCurveList_Adv)list, center, room);
            if (list is V_HumidityCurveList_Adv)
                return serverCommunicator.setHumidityCurve((V_HumidityCurveList_Adv)list, center, room);
            if (list is V_MinimumVentList_Adv)
                return serverCommunicator.setMiniumVent((V_MinimumVentList_Adv)list, center, room);
            if (list is V_SprinklingList_Adv)
                return serverCommunicator.setSprinkling((V_SprinklingList_Adv)list, center, room);
            if (list is V_CoolingList_Adv)
                return serverCommunicator.setCooling((V_CoolingList_Adv)list, center, room);
            if (list is V_ExtraSystemList_Adv)
                return serverCommunicator.setExtraSystem((V_ExtraSystemList_Adv)list, center, room);
            if (list is V_CombinationList_Adv)
                return serverCommunicator.setCombination((V_CombinationList_Adv)list, center, room);
            if (list is V_LevelList_Adv)
                return serverCommunicator.setLevel((V_LevelList_Adv)list, center, room);
            // The climate, pressure and IO lists are sent per centre only, so room is dropped for
            // them.
            if (list is V_ClimateList_Adv)
                return serverCommunicator.setClimateList((V_ClimateList_Adv)list, center);
            if (list is V_PressureList_Adv)
                return serverCommunicator.setPressureList((V_PressureList_Adv)list, center);
            if (list is V_IOList_Adv)
                return serverCommunicator.setIO((V_IOList_Adv)list, center);
            if (list is V_ViewControlModeList_Adv)
                return serverCommunicator.setViewControlMode((V_ViewControlModeList_Adv)list, center, room);
            if (list is V_AOList_Adv)
                return serverCommunicator.setAOList((V_AOList_Adv)list, center, room);
            // Null or an unknown list type sends nothing and returns an empty Result.
            return new Result();
        }

        #endregion

        #region Server calls passed on unchanged

        /// <summary>
        /// From here each method hands its arguments to the ServerCommunicator method of the same
        /// name and returns its answer as is, so results and exceptions come from the communicator
        /// alone; none of them reads or changes the session state above.
        /// </summary>
        public Result insertSow(Lanrarex.Ixvario.PDBServer.BusinessEntities.Pen pen, string sowId)
        {
            return serverCommunicator.insertSow(pen, sowId);
        }

        public Result deleteSow(Sow newSow)
        {
            return serverCommunicator.deleteSow(newSow);
        }

        public Result updateRemoteScale(RemoteScale newRemoteScale)
        {
            return serverCommunicator.updateRemoteScale(newRemoteScale);
        }

        public Result updateSystemSetting(SystemSettings newSystemSetting)
        {
            return serverCommunicator.updateSystemSetting(newSystemSetting);
        }

        public Result getCenterVersion(byte center)
        {
            return serverCommunicator.getCenterVersion(center);
        }

        /// <summary>
        /// Returns the communicator's string directly, not wrapped in a Result as most calls here
        /// are.
        /// </summary>
        public String getServerVersionInfo()
        {
            return serverCommunicator.getServerVersionInfo();
        }

        public Result ZeroBalancingScalePh(Int32 scaleId, Int32 scalePHAd)
        {
            return serverCommunicator.ZeroBalancingScalePh(scaleId, scalePHAd);
        }

        public Result ZeroBalancingSectionTemperature(Int32 sectionId, Int32 sectionTempAD)
        {
            return serverCommunicator.ZeroBalancingSectionTemperature(sectionId, sectionTempAD);
        }

        public Result activateComponentBatchOnStock(Batch newBatch)
        {
            return serverCommunicator.activateComponentBatchOnStock(newBatch);
        }

        public Result backupDatabase(String backupLocation, String backupName, bool oneFilePerDataGroup, ArrayList datagroupsAL)
        {
            return serverCommunicator.backupDatabase(backupLocation, backupName, oneFilePerDataGroup, datagroupsAL);
        }

        public Result createHardwiredAllocationForPhysicIO(ViewLogicPhysicIOs newViewLogicPhysicIOs)
        {
            return serverCommunicator.createHardwiredAllocationForPhysicIO(newViewLogicPhysicIOs);
        }

        public Result createNewLanguageFile(String languageName)
        {
            return serverCommunicator.createNewLanguageFile(languageName);
        }

        public Result deleteBackgroundRefillParams(BackgroundRefillParams backgroundRefillParams)
        {
            return serverCommunicator.deleteBackgroundRefillParams(backgroundRefillParams);
        }

        public ProgramProcess getActiveProgramProcess()
        {
            return serverCommunicator.getActiveProgramProcess();
        }

        public Result getActuaelExecutionTime()
        {
            return serverCommunicator.getActuaelExecutionTime();
        }

        public DateTime getActualTime()
        {
            return serverCommunicator.getActualTime();
        }

        public Result getAllLogOrders()
        {
            return serverCommunicator.getAllLogOrders();
        }

        public Result getAllLogorderContentBatches()
        {
            return serverCommunicator.getAllLogorderContentBatches();
        }

        public Result getAllMineralSilos()
        {
            return serverCommunicator.getAllMineralSilos();
        }

        public Result getAllRemoteScales()
        {
            return serverCommunicator.getAllRemoteScales();
        }

        public Result getAllSystemSetting()
        {
            return serverCommunicator.getAllSystemSetting();
        }

        public DictionaryEntry getBackupDirectoryAndFiles(String path)
        {
            return serverCommunicator.getBackupDirectoryAndFiles(path);
        }

        public String[] getBackupDirectorys(String path)
        {
            return serverCommunicator.getBackupDirectorys(path);
        }

        public Result getCenterSetup(byte center)
        {
            return serverCommunicator.getCenterSetup(center);
        }

        public Result getComponentPerSection(Int32 sectionId)
        {
            return serverCommunicator.getComponentPerSection(sectionId);
        }

        public Result getComponentRange(Int32 fromComponentID, Int32 toComponentID)
        {
            return serverCommunicator.getComponentRange(fromComponentID, toComponentID);
        }

        public Result getContentOfScalesAndPipes()
        {
            return serverCommunicator.getContentOfScalesAndPipes();
        }

        public Result getDFContentOfScale(SCALE_CONTAINER container)
        {
            return serverCommunicator.getDFContentOfScale(container);
        }

        public ArrayList getDatabaseTableNames()
        {
            return serverCommunicator.getDatabaseTableNames();
        }

        public ExpectedCriticalStockOfCompList_Adv getExpectedCriticalStockOfComp()
        {
            return serverCommunicator.getExpectedCriticalStockOfComp();
        }

        public ExpectedCriticalStockOfMixList_Adv getExpectedCriticalStockOfMix()
        {
            return serverCommunicator.getExpectedCriticalStockOfMix();
        }

        public Result getFarmList(Int32 farmListId)
        {
            return serverCommunicator.getFarmList(farmListId);
        }

        public Result getHistoryAlarmEventList(byte center)
        {
            return serverCommunicator.getHistoryAlarmEventList(center);
        }

        public Result getHistoryHumidityList(byte center)
        {
            return serverCommunicator.getHistoryHumidityList(center);
        }

        public Result getHistoryTemperatureList(byte center)
        {
            return serverCommunicator.getHistoryTemperatureList(center);
        }

        public ArrayList getLanguagesForChanging(string refLang, string editLang)
        {
            return serverCommunicator.getLanguagesForChanging(refLang, editLang);
        }

        public Result getLanrarexSys()
        {
            return serverCommunicator.getLanrarexSys();
        }

        /// <summary>
        /// Two overloads: this one adds interval to the date range, the next passes only the two
        /// dates.
        /// </summary>
        public Result getLogEvents(DateTime fromDate, DateTime toDate, Int32 interval)
        {
            return serverCommunicator.getLogEvents(fromDate, toDate, interval);
        }

        public Result getLogEvents(DateTime fromDate, DateTime toDate)
        {
            return serverCommunicator.getLogEvents(fromDate, toDate);
        }

        public String[] getLogicalDrives()
        {
            return serverCommunicator.getLogicalDrives();
        }

        public Result getManualOperation(Int32 scaleNo)
        {
            return serverCommunicator.getManualOperation(scaleNo);
        }

        public OperationMode getOperationMode()
        {
            return serverCommunicator.getOperationMode();
        }

        public Result getPlantDefinition(Int32 plantId)
        {
            return serverCommunicator.getPlantDefinition(plantId);
        }

        public DateTime getProgramClockTime()
        {
            return serverCommunicator.getProgramClockTime();
        }

        public Result getProgramProcess(Int32 programProcessId)
        {
            return serverCommunicator.getProgramProcess(programProcessId);
        }

        public Int32 getSetpoint()
        {
            return serverCommunicator.getSetpoint();
        }

        /// <summary>
        /// The plant type comes from the caller; the held Plant_type is not filled in for it.
        /// </summary>
        public ArrayList getStartupPackage(PLANT_TYPE type)
        {
            return serverCommunicator.getStartupPackage(type);
        }

        public Result getSystemSetting(LIQUID_SYSTEM_SETTINGS id)
        {
            return serverCommunicator.getSystemSetting(id);
        }

        public Result getTaskScheduler()
        {
            return serverCommunicator.getTaskScheduler();
        }

        public Result gompertz(double dStartWeight, double dEndWeight, double dDailyWeightIncrease, int nDaysBetweenPoints, int nBaseCurveId, int nResultCurveId)
        {
            return serverCommunicator.gompertz(dStartWeight, dEndWeight, dDailyWeightIncrease, nDaysBetweenPoints, nBaseCurveId, nResultCurveId);
        }

        public Result insertBackgroundRefillParams(BackgroundRefillParams backgroundRefillParams)
        {
            return serverCommunicator.insertBackgroundRefillParams(backgroundRefillParams);
        }

        public Result insertComponentBatchOnStock(Batch newBatch, String description, Int32 opretAf)
        {
            return serverCommunicator.insertComponentBatchOnStock(newBatch, description, opretAf);
        }

        public Result insertUserData(UserData newUserData)
        {
            return serverCommunicator.insertUserData(newUserData);
        }

        /// <summary>
        /// Returns nothing, so no Result from the keep-alive reaches the caller.
        /// </summary>
        public void manualOperationKeepAlive(ClientLogin clientLogin)
        {
            serverCommunicator.manualOperationKeepAlive(clientLogin);
        }

        public Result maxTaring(Int32 scaleId, Int32 val)
        {
            return serverCommunicator.maxTaring(scaleId, val);
        }

        public Result maxTaringMill(Int32 scaleId, Double val)
        {
            return serverCommunicator.maxTaringMill(scaleId, val);
        }

        public Result maxTaringScalePh(Int32 scaleId, Double val)
        {
            return serverCommunicator.maxTaringScalePh(scaleId, val);
        }

        public Result maxTaringSectionTemperature(Int32 sectionId, Double val)
        {
            return serverCommunicator.maxTaringSectionTemperature(sectionId, val);
        }

        public Result operationReset()
        {
            return serverCommunicator.operationReset();
        }

        public void pollMillAnalogIn(Int32 scaleId)
        {
            serverCommunicator.pollMillAnalogIn(scaleId);
        }

        public void pollScalesPh(Int32 scaleId)
        {
            serverCommunicator.pollScalesPh(scaleId);
        }

        public void pollSectionsTemp(Int32 sectionId)
        {
            serverCommunicator.pollSectionsTemp(sectionId);
        }

        public void pollSectionsWaterUsage(bool resetLevelShiftCounters, Int32 sectionId)
        {
            serverCommunicator.pollSectionsWaterUsage(resetLevelShiftCounters, sectionId);
        }

        /// <summary>
        /// Asks the server to reload its languages; the tables cached here are not touched, so
        /// reloadHashLanguage or getHashLanguagesAllwaysNewest must follow for this client to see
        /// the change.
        /// </summary>
        public void reloadLanguageOnServer()
        {
            serverCommunicator.reloadLanguageOnServer();
        }

        public Result resetAlarm(byte center, byte room)
        {
            return serverCommunicator.resetAlarm(center, room);
        }

        public Result resetHardAlarm(HardAlarm alarm)
        {
            return serverCommunicator.resetHardAlarm(alarm);
        }

        public Result resetSoftAlarm(SoftAlarm alarm)
        {
            return serverCommunicator.resetSoftAlarm(alarm);
        }

        public Result restoreDatabase(String restoreLocation)
        {
            return serverCommunicator.restoreDatabase(restoreLocation);
        }

        public Result sendChangedEntity(EntityType entityType, Object entity, Status changeType)
        {
            // Unlike sendChangedUserData, entityType and changeType pass through as given and the
            // Result is returned.
            return serverCommunicator.sendChangedEntity(entityType, entity, changeType);
        }

        public Result sendSelectEntity(EntityType entityType)
        {
            return serverCommunicator.sendSelectEntity(entityType);
        }

        public void sendServerSession()
        {
            serverCommunicator.sendServerSession();
        }

        public Result setActualTime(DateTime newSystemTime)
        {
            return serverCommunicator.setActualTime(newSystemTime);
        }

        public void setOperationMode(OperationMode mode)
        {
            serverCommunicator.setOperationMode(mode);
        }

        public void setProgramClockTime(DateTime newProgramTime)
        {
            serverCommunicator.setProgramClockTime(newProgramTime);
        }

        public void setpointChanged(Int32 newSetpoint)
        {
            serverCommunicator.setpointChanged(newSetpoint);
        }

        public void subscribeEntity(ArrayList entity)
        {
            // subscribeEntity and unSubscribeEntity take the same kind of list; the holder keeps
            // no record of what is subscribed.
            serverCommunicator.subscribeEntity(entity);
        }

        public void unSubscribeEntity(ArrayList entity)
        {
            serverCommunicator.unSubscribeEntity(entity);
        }

        public Result updateBackgroundRefillParams(BackgroundRefillParams backgroundRefillParams)
        {
            return serverCommunicator.updateBackgroundRefillParams(backgroundRefillParams);
        }

        public Result updateComponentPerSection(ComponentPerSection componentPerSection)
        {
            return serverCommunicator.updateComponentPerSection(componentPerSection);
        }

        public Result updateDeliveryPlantOutlet(DF_DeliveryPlantOutlet df_DeliveryPlantOutlet)
        {
            return serverCommunicator.updateDeliveryPlantOutlet(df_DeliveryPlantOutlet);
        }

        public Result updateFeedhopper(DF_Feedhopper df_Feedhopper)
        {
            return serverCommunicator.updateFeedhopper(df_Feedhopper);
        }

        public Result updateFeedingValveGroup(FeedingValveGroups newFeedingValveGroup)
        {
            return serverCommunicator.updateFeedingValveGroup(newFeedingValveGroup);
        }

        public Result updateFeedingValveReturnGroup(Result inResult)
        {
            return serverCommunicator.updateFeedingValveReturnGroup(inResult);
        }

        public Result updateHaveEquipmentCode(HaveEquipment haveEquipment)
        {
            return serverCommunicator.updateHaveEquipmentCode(haveEquipment);
        }

        public Result updateLanguage(LanguageObj languageObj)
        {
            // Changes a language entry on the server only; the tables cached here stay as they
            // were until a reload.
            return serverCommunicator.updateLanguage(languageObj);
        }

        public Result updateLanrarexSys(LanrarexSys newLanrarexSys)
        {
            return serverCommunicator.updateLanrarexSys(newLanrarexSys);
        }

        public Result updateLogOrder(LogOrder newLogOrder)
        {
            return serverCommunicator.updateLogOrder(newLogOrder);
        }

        public Result updateManualOperation(ManualOperation manualOperation, MANUAL_OPERATION_CHANGED changed)
        {
            return serverCommunicator.updateManualOperation(manualOperation, changed);
        }

        public Result updateMixsilo(Result inResult)
        {
            return serverCommunicator.updateMixsilo(inResult);
        }

        public Result updatePen(Pen newPen, bool withLog)
        {
            return serverCommunicator.updatePen(newPen, withLog);
        }

        public Result updateScaleSettings(Result result)
        {
            return serverCommunicator.updateScaleSettings(result);
        }

        public Result updateSection(Section newSection, bool withLog)
        {
            return serverCommunicator.updateSection(newSection, withLog);
        }

        public Result updateSectionSilo(DF_SectionSilo df_SectionSilo)
        {
            return serverCommunicator.updateSectionSilo(df_SectionSilo);
        }

        public Result updateSingleLogicPhysicIOs(ViewLogicPhysicIOs newViewLogicPhysicIOs)
        {
            return serverCommunicator.updateSingleLogicPhysicIOs(newViewLogicPhysicIOs);
        }

        public Result updateSow(Sow newSow)
        {
            return serverCommunicator.updateSow(newSow);
        }

        public Result updateTaskScheduler(Result inResult)
        {
            return serverCommunicator.updateTaskScheduler(inResult);
        }

        public Result viewIOModulesLogicPhysicIOs()
        {
            return serverCommunicator.viewIOModulesLogicPhysicIOs();
        }

        public Result waterPulsePerLiter(Int32 sectionId, Int32 val)
        {
            return serverCommunicator.waterPulsePerLiter(sectionId, val);
        }

        public Result zeroBalancing(Int32 scaleId)
        {
            return serverCommunicator.zeroBalancing(scaleId);
        }

        public Result zeroBalancingMill(Int32 scaleId)
        {
            // Two overloads: this one sends only the scale id, the next also sends a zero value.
            return serverCommunicator.zeroBalancingMill(scaleId);
        }

        public Result zeroBalancingMill(Int32 scaleId, Int32 zeroValue)
        {
            return serverCommunicator.zeroBalancingMill(scaleId, zeroValue);
        }

        public ExpectedConsumptionOfCompList_Adv getExpectedConsumptionOfComp()
        {
            // The typed list comes from the communicator directly, not wrapped in a Result.
            return serverCommunicator.getExpectedConsumptionOfComp();
        }

        public ExpectedConsumptionOfMixList_Adv getExpectedConsumptionOfMix()
        {
            return serverCommunicator.getExpectedConsumptionOfMix();
        }
        #endregion
    }
}
