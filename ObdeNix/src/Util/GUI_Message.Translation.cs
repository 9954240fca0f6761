/*
 * Turns language keys and entity data into display text in the current user's language: log group
 * labels, log event descriptions, names of scale, feeding valve and delivery plant I/O rows,
 * validation error pop-ups and error code texts. The set methods and
 * buildLogEventDescriptionColumn take one entity or null, and null means every item in the
 * matching EntityHolder list is rewritten while that list's lock is held. The core is
 * getLanguageMessageIncludingParameters. It splits a key on underscores and treats parts that
 * start with a lowercase letter as property names. It then fetches the language text through coh,
 * fills the text's '#' places and swaps in property values read by reflection. Its parse state
 * lives in the instance fields queue, queueClone and splitSettings, so it runs under lock(this).
 */
using System;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Collections;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;

namespace Lanrarex.Ixvario.UI.Util
{
    public partial class GUI_Message
    {
        #region Methods
        #region Private
        /// <summary>
        /// Sets LogGroup_Gui to the coh.getConstText text for the CLIENT_LANGUAGE constant that
        /// matches LogGroup, in the current user's language. A LogGroup outside the four listed
        /// cases leaves LogGroup_Gui as it was.
        /// </summary>
        private void setLogGroup(LogEvent logevent)
        {
            // buildLogEventDescriptionColumn already holds this same lock object when it calls
            // here. C# monitors are reentrant, so the nested lock on the same thread does not
            // block.
            lock (LogEventLock.Instance)
            {
                try
                {
                    switch (logevent.LogGroup)
                    {
                        case LOGEVENT_LOG_GROUP._3_LOGGROUP_BAD:
                            // Each case reads the user's Language afresh through
                            // ClientObjectHolder.Instance.getUser(), so a language change between
                            // calls is picked up.
                            logevent.LogGroup_Gui = coh.getConstText(CLIENT_LANGUAGE.LOGGROUP_BAD, ClientObjectHolder.Instance.getUser().Language);
                            break;

                        case LOGEVENT_LOG_GROUP._2_LOGGROUP_WARNING:
                            logevent.LogGroup_Gui = coh.getConstText(CLIENT_LANGUAGE.LOGGROUP_WARNING, ClientObjectHolder.Instance.getUser().Language);
                            break;

                        case LOGEVENT_LOG_GROUP._1_LOGGROUP_MESSAGE:
                            logevent.LogGroup_Gui = coh.getConstText(CLIENT_LANGUAGE.LOGGROUP_MESSAGE, ClientObjectHolder.Instance.getUser().Language);
                            break;

                        case LOGEVENT_LOG_GROUP._0_LOGGROUP_NOT_ACTIVE:
                            logevent.LogGroup_Gui = coh.getConstText(CLIENT_LANGUAGE.LOGGROUP_NOT_ACTIVE, ClientObjectHolder.Instance.getUser().Language);
                            break;
                    }
                }
                catch (Exception e)
                {
                    // The failure is logged here, and the bare throw below passes it on to the
                    // caller with its original stack trace.
                    GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
                    throw;
                }
            }
        }
        #endregion

        #region Public
        /// <summary>
        /// Sets Name on scale I/O rows to the text that coh.getConstTextIncludeParameters returns
        /// for the row's ScaleDescription, with "SCALE_DESCRIPTION" as the last argument. The lock
        /// on M_IO_scales is taken whether one entity or all rows are updated. Errors are logged
        /// and swallowed, so callers get no sign of failure.
        /// </summary>
        public void setLangaugeTextOnScaleDesc_IO(object entity)
        {
            try
            {
                lock (EntityHolder.Instance.M_IO_scales)
                {
                    // A null entity means every row is refreshed. An item that is not a
                    // ViewLogicPhysicIOs makes the cast throw, which ends the loop there. Rows
                    // before it keep their new Name, and rows after it are left untouched.
                    if (entity == null)
                    {
                        for (int i = 0; i < EntityHolder.Instance.M_IO_scales.Count; i++)
                        {
                            object obj = EntityHolder.Instance.M_IO_scales[i];

                            // The description value's string form is the lookup key.
                            string text = coh.getConstTextIncludeParameters(((ViewLogicPhysicIOs)obj).ScaleDescription.ToString(), coh.getUser().Language, "SCALE_DESCRIPTION");

                            ((ViewLogicPhysicIOs)obj).Name = text;
                        }
                    }
                    else
                    {
                        string text2 = coh.getConstTextIncludeParameters(((ViewLogicPhysicIOs)entity).ScaleDescription.ToString(), coh.getUser().Language, "SCALE_DESCRIPTION");

                        ((ViewLogicPhysicIOs)entity).Name = text2;
                    }
                }
            }
            catch (Exception e)
            {
                GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
            }
        }
        /// <summary>
        /// Works like the scale method, but over M_IO_feedingvalves and keyed by
        /// FeedingValveDescription with "FEEDING_VALVE_DESCRIPTION". Errors are logged and
        /// swallowed.
        /// </summary>
        public void setLangaugeTextOnFeedingValveDescription_IO(object entity)
        {
            try
            {
                lock (EntityHolder.Instance.M_IO_feedingvalves)
                {
                    if (entity == null)
                    {
                        for (int i = 0; i < EntityHolder.Instance.M_IO_feedingvalves.Count; i++)
                        {
                            object obj = EntityHolder.Instance.M_IO_feedingvalves[i];

                            string text = coh.getConstTextIncludeParameters(((ViewLogicPhysicIOs)obj).FeedingValveDescription.ToString(), coh.getUser().Language, "FEEDING_VALVE_DESCRIPTION");

                            ((ViewLogicPhysicIOs)obj).Name = text;
                        }
                    }
                    else
                    {
                        string text2 = coh.getConstTextIncludeParameters(((ViewLogicPhysicIOs)entity).FeedingValveDescription.ToString(), coh.getUser().Language, "FEEDING_VALVE_DESCRIPTION");

                        ((ViewLogicPhysicIOs)entity).Name = text2;
                    }
                }
            }
            catch (Exception e)
            {
                GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
            }
        }
        /// <summary>
        /// Names delivery plant I/O rows according to their LogicIOId range. Ids in a level range
        /// get the DF_DeliveryPlantLevelId text, and ids in an outlet range get the
        /// DeliveryPlantOutletDescription text. Every bound is exclusive, so an id exactly on a
        /// bound, such as 14100 or 24000, matches no branch and keeps its old Name. Errors are
        /// logged and swallowed.
        /// </summary>
        public void setLangaugeTextOnDeliveryPlant_IO(object entity)
        {
            try
            {
                // The lock object is M_IO_DF_DeliveryOutlet, while the loops below walk
                // M_IO_DF_DeliveryPlant_One and M_IO_DF_DeliveryPlant_Two. Other code that changes
                // those lists must lock this same object to be serialized with this method.
                lock (EntityHolder.Instance.M_IO_DF_DeliveryOutlet)
                {
                    if (entity == null)
                    {
                        // For the first plant, ids 14001–14099, 24001–24099 and 24301–24399 are
                        // levels, and 14101–14199 and 24101–24299 are outlets. For example, 24150
                        // gets the DELIVERYPLANT_OUTLET_DESCRIPTION text, while 24350 gets the
                        // DF_DELIVERYPLANT_LEVEL_ID text.
                        for (int x = 0; x < EntityHolder.Instance.M_IO_DF_DeliveryPlant_One.Count; x++)
                        {
                            object obj = EntityHolder.Instance.M_IO_DF_DeliveryPlant_One[x];
                            // The ranges do not overlap, so the order of these branches does not
                            // change which one an id takes.
                            if (((ViewLogicPhysicIOs)obj).LogicIOId > 14000 && ((ViewLogicPhysicIOs)obj).LogicIOId < 14100)
                            {
                                string text = coh.getConstTextIncludeParameters(((ViewLogicPhysicIOs)obj).DF_DeliveryPlantLevelId.ToString(), coh.getUser().Language, "DF_DELIVERYPLANT_LEVEL_ID");

                                ((ViewLogicPhysicIOs)obj).Name = text;
                            }
                            else if (((ViewLogicPhysicIOs)obj).LogicIOId > 24000 && ((ViewLogicPhysicIOs)obj).LogicIOId < 24100)
                            {
                                string text = coh.getConstTextIncludeParameters(((ViewLogicPhysicIOs)obj).DF_DeliveryPlantLevelId.ToString(), coh.getUser().Language, "DF_DELIVERYPLANT_LEVEL_ID");

                                ((ViewLogicPhysicIOs)obj).Name = text;
                            }
                            else if (((ViewLogicPhysicIOs)obj).LogicIOId > 24300 && ((ViewLogicPhysicIOs)obj).LogicIOId < 24400)
                            {
                                string text = coh.getConstTextIncludeParameters(((ViewLogicPhysicIOs)obj).DF_DeliveryPlantLevelId.ToString(), coh.getUser().Language, "DF_DELIVERYPLANT_LEVEL_ID");

                                ((ViewLogicPhysicIOs)obj).Name = text;
                            }
                            else if (((ViewLogicPhysicIOs)obj).LogicIOId > 14100 && ((ViewLogicPhysicIOs)obj).LogicIOId < 14200 ||
                                ((ViewLogicPhysicIOs)obj).LogicIOId > 24100 && ((ViewLogicPhysicIOs)obj).LogicIOId < 24300)
                            {
                                string text = coh.getConstTextIncludeParameters(((ViewLogicPhysicIOs)obj).DeliveryPlantOutletDescription.ToString(), coh.getUser().Language, "DELIVERYPLANT_OUTLET_DESCRIPTION");

                                ((ViewLogicPhysicIOs)obj).Name = text;
                            }
                        }
                        // The second plant uses the same layout shifted by 500. Its levels are
                        // 14501–14599, 24501–24599 and 24801–24899, and its outlets are
                        // 14601–14699 and 24601–24799.
                        for (int x = 0; x < EntityHolder.Instance.M_IO_DF_DeliveryPlant_Two.Count; x++)
                        {
                            object obj = EntityHolder.Instance.M_IO_DF_DeliveryPlant_Two[x];

                            if (((ViewLogicPhysicIOs)obj).LogicIOId > 14500 && ((ViewLogicPhysicIOs)obj).LogicIOId < 14600)
                            {
                                string text = coh.getConstTextIncludeParameters(((ViewLogicPhysicIOs)obj).DF_DeliveryPlantLevelId.ToString(), coh.getUser().Language, "DF_DELIVERYPLANT_LEVEL_ID");

                                ((ViewLogicPhysicIOs)obj).Name = text;
                            }
                            else if (((ViewLogicPhysicIOs)obj).LogicIOId > 24500 && ((ViewLogicPhysicIOs)obj).LogicIOId < 24600)
                            {
                                string text = coh.getConstTextIncludeParameters(((ViewLogicPhysicIOs)obj).DF_DeliveryPlantLevelId.ToString(), coh.getUser().Language, "DF_DELIVERYPLANT_LEVEL_ID");

                                ((ViewLogicPhysicIOs)obj).Name = text;
                            }
                            else if (((ViewLogicPhysicIOs)obj).LogicIOId > 24800 && ((ViewLogicPhysicIOs)obj).LogicIOId < 24900)
                            {
                                string text = coh.getConstTextIncludeParameters(((ViewLogicPhysicIOs)obj).DF_DeliveryPlantLevelId.ToString(), coh.getUser().Language, "DF_DELIVERYPLANT_LEVEL_ID");

                                ((ViewLogicPhysicIOs)obj).Name = text;
                            }
                            else if (((ViewLogicPhysicIOs)obj).LogicIOId > 14600 && ((ViewLogicPhysicIOs)obj).LogicIOId < 14700 ||
                                ((ViewLogicPhysicIOs)obj).LogicIOId > 24600 && ((ViewLogicPhysicIOs)obj).LogicIOId < 24800)
                            {
                                string text = coh.getConstTextIncludeParameters(((ViewLogicPhysicIOs)obj).DeliveryPlantOutletDescription.ToString(), coh.getUser().Language, "DELIVERYPLANT_OUTLET_DESCRIPTION");

                                ((ViewLogicPhysicIOs)obj).Name = text;
                            }
                        }
                    }
                    else
                    {
                        // For a single entity, the level ranges tested are 14001–14099,
                        // 14501–14599, 24001–24099 and 24501–24599. Ids outside every tested range
                        // leave Name unchanged.
                        if (((ViewLogicPhysicIOs)entity).LogicIOId > 14000 && ((ViewLogicPhysicIOs)entity).LogicIOId < 14100 ||
                            ((ViewLogicPhysicIOs)entity).LogicIOId > 14500 && ((ViewLogicPhysicIOs)entity).LogicIOId < 14600)
                        {
                            string text2 = coh.getConstTextIncludeParameters(((ViewLogicPhysicIOs)entity).DF_DeliveryPlantLevelId.ToString(), coh.getUser().Language, "DF_DELIVERYPLANT_LEVEL_ID");

                            ((ViewLogicPhysicIOs)entity).Name = text2;
                        }
                        else if (((ViewLogicPhysicIOs)entity).LogicIOId > 24000 && ((ViewLogicPhysicIOs)entity).LogicIOId < 24100 ||
                            ((ViewLogicPhysicIOs)entity).LogicIOId > 24500 && ((ViewLogicPhysicIOs)entity).LogicIOId < 24600)
                        {
                            string text2 = coh.getConstTextIncludeParameters(((ViewLogicPhysicIOs)entity).DF_DeliveryPlantLevelId.ToString(), coh.getUser().Language, "DF_DELIVERYPLANT_LEVEL_ID");

                            ((ViewLogicPhysicIOs)entity).Name = text2;
                        }
                        else if (((ViewLogicPhysicIOs)entity).LogicIOId > 14100 && ((ViewLogicPhysicIOs)entity).LogicIOId < 14200 ||
                            ((ViewLogicPhysicIOs)entity).LogicIOId > 24100 && ((ViewLogicPhysicIOs)entity).LogicIOId < 24300 ||
                            ((ViewLogicPhysicIOs)entity).LogicIOId > 14600 && ((ViewLogicPhysicIOs)entity).LogicIOId < 14700 ||
                            ((ViewLogicPhysicIOs)entity).LogicIOId > 24600 && ((ViewLogicPhysicIOs)entity).LogicIOId < 24800)
                        {
                            string text2 = coh.getConstTextIncludeParameters(((ViewLogicPhysicIOs)entity).DeliveryPlantOutletDescription.ToString(), coh.getUser().Language, "DELIVERYPLANT_OUTLET_DESCRIPTION");

                            ((ViewLogicPhysicIOs)entity).Name = text2;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
            }
        }
        /// <summary>
        /// Writes LogGroup_Gui and Description on one LogEvent, or on every LogEvent in
        /// M_LogEventList_Adv when logevent is null. For each event, setLogGroup runs before the
        /// description is built. Items in the list that are not LogEvent are skipped. Failures are
        /// logged and rethrown.
        /// </summary>
        public void buildLogEventDescriptionColumn(LogEvent logevent)
        {
            lock (LogEventLock.Instance)
            {
                try
                {
                    if (logevent != null)
                    {
                        setLogGroup(logevent);

                        // The string form of LogEntryType is the key. The event itself is passed
                        // so that its properties can fill the key's parameters.
                        string text = getLanguageMessageIncludingParameters(logevent.LogEntryType.ToString(), logevent);

                        logevent.Description = text;
                    }
                    else
                    {
                        // The locks nest in this order: LogEventLock.Instance, then
                        // M_LogEventList_Adv, then this inside
                        // getLanguageMessageIncludingParameters. Code that takes more than one of
                        // them in a different order could deadlock against this method.
                        lock (EntityHolder.Instance.M_LogEventList_Adv)
                        {
                            for (int i = 0; i < EntityHolder.Instance.M_LogEventList_Adv.Count; i++)
                            {
                                object obj = EntityHolder.Instance.M_LogEventList_Adv[i];
                                // Non-LogEvent entries are passed over without being touched.
                                if (obj is LogEvent)
                                {
                                    setLogGroup((LogEvent)obj);

                                    string text = getLanguageMessageIncludingParameters(((LogEvent)obj).LogEntryType.ToString(), obj);

                                    ((LogEvent)obj).Description = text;
                                }
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
                    throw;
                }
            }
        }
        /// <summary>
        /// Builds display text for a key whose underscore-separated parts that start with a
        /// lowercase letter name properties of entityObject. It returns "" when the key is null or
        /// the entity is not an OperationMessage, LogEvent, HardAlarm, SoftAlarm or
        /// ViewLogicPhysicIOs. It returns "??????" when the language text has the wrong number of
        /// '#' marks or a named property is missing. An OperationMessage result may carry a time
        /// and program/step prefix.
        /// </summary>
        public string getLanguageMessageIncludingParameters(string stringToTranslate, object entityObject)
        {
            // queue, queueClone and splitSettings are instance fields shared by every call, so the
            // whole method runs under lock(this). Both queues are cleared at the start of each
            // translation.
            lock (this)
            {
                bool translateString = true;

                string generatedMessage = "";
                string lineText = "";
                if (stringToTranslate != null)
                {
                    if (entityObject != null && entityObject is OperationMessage)
                    {
                        OperationMessage opMess = (OperationMessage)entityObject;

                        // For an OperationMessage, statuses 49 and 50 give an empty result, and 0,
                        // 1, 3 and 4 are translated with no prefix. Every other status gets a
                        // prefix shaped like "<start time> <PROGRAM_CHANNEL1 text> 2
                        // <PROGRAM_CHANNEL2 text> 5: ", built from ProgramLineStartTime,
                        // ProgramProcessNo and StepNo.
                        if (opMess.ProgramLineStatusMessage != PROGRAMLINE_STATUS_MESSAGE._49_PRODUCT_LOGGING_OK &&
                            opMess.ProgramLineStatusMessage != PROGRAMLINE_STATUS_MESSAGE._50_TICKET_LOGGING_OK)
                        {
                            if (opMess.ProgramLineStatusMessage != PROGRAMLINE_STATUS_MESSAGE._1_PROGRAMLINE_START &&
                                opMess.ProgramLineStatusMessage != PROGRAMLINE_STATUS_MESSAGE._4_EMERGENCY_STOP &&
                                opMess.ProgramLineStatusMessage != PROGRAMLINE_STATUS_MESSAGE._0_PROGRAMLINE_STOP &&
                                opMess.ProgramLineStatusMessage != PROGRAMLINE_STATUS_MESSAGE._3_EMERGENCY_STOP_RESET)
                            {
                                // ToShortTimeString formats the time with the current culture's
                                // short time pattern.
                                lineText = opMess.ProgramLineStartTime.ToShortTimeString();

                                string lang = coh.getConstText(CLIENT_LANGUAGE.PROGRAM_CHANNEL1, coh.getUser().Language);
                                string step = coh.getConstText(CLIENT_LANGUAGE.PROGRAM_CHANNEL2, coh.getUser().Language);

                                lineText = lineText + " " + lang + " " + opMess.ProgramProcessNo;
                                lineText = lineText + " " + step + " " + opMess.StepNo + ": ";
                            }
                        }
                        else
                        {
                            translateString = false;
                        }
                    }
                    else if (entityObject == null ||
                        (!(entityObject is LogEvent) && !(entityObject is HardAlarm) &&
                        !(entityObject is SoftAlarm) && !(entityObject is ViewLogicPhysicIOs)))
                    {
                        translateString = false;
                    }
                    if (translateString)
                    {
                        // Both queues are fields, so leftovers from the previous call are removed
                        // before parsing.
                        queue.Clear();
                        queueClone.Clear();

                        try
                        {
                            // For example, "ALARM_scaleNo_FAILED" splits into "ALARM", "scaleNo"
                            // and "FAILED". Only "scaleNo" starts with a lowercase letter, so the
                            // queue holds one name, "SCALENO".
                            string message = stringToTranslate.Trim();
                            Regex regex = new Regex("_");
                            splitSettings = regex.Split(message);
                            /************************************************************************************/
                            //Load info in a queue
                            //Only the parts starting with a lower case letter are parameter names and are queued.
                            lock (splitSettings.SyncRoot)
                            {
                                foreach (string s in splitSettings)
                                {
                                    // Empty parts, which come from doubled or trailing
                                    // underscores, fail the length test and are skipped.
                                    if (s.Length > 0 && Char.IsLower(s[0]))
                                    {
                                        // Names are stored upper-cased. The property lookup below
                                        // ignores case, so "SCALENO" still finds a property named
                                        // ScaleNo.
                                        queue.Enqueue(s.Trim().ToString().ToUpper());
                                    }
                                }
                            }
                            /************************************************************************************/

                            //Add to queueClone for use in parameter clean up
                            lock (queue.SyncRoot)
                            {
                                // The build loop below empties queue with Dequeue, and the cleanup
                                // step needs every name again. queueClone keeps that full copy.
                                queueClone = (Queue)queue.Clone();
                            }

                            //Get translation message from language file
                            string constantMessage = coh.getConstTextIncludeParameters(message, coh.getUser().Language.ToString(), entityObject);

                            // An empty text leaves generatedMessage as "", so only the prefix, if
                            // any, is returned.
                            if (constantMessage.Length > 0)
                            {
                                MatchCollection matchCollection = Regex.Matches(constantMessage, "#");
                                // The text must hold exactly one '#' per queued name. With
                                // "SCALENO" queued, a text like "Scale # failed" passes, while a
                                // text with no '#' or with two falls to the "??????" branch below.
                                if (queue.Count == matchCollection.Count)
                                {
                                    #region Build message
                                    string sMessage = constantMessage;
                                    bool hashtextFound = false;
                                    if (sMessage.IndexOf("#") != -1)
                                    {
                                        hashtextFound = true;
                                    }
                                    else
                                    {
                                        hashtextFound = false;
                                    }
                                    // Each pass hands replaceHelper the current message and the
                                    // next queued name. The loop stops as soon as no '#' is left
                                    // in the message.
                                    while (hashtextFound)
                                    {
                                        sMessage = replaceHelper(sMessage, queue.Dequeue().ToString());
                                        if (sMessage.IndexOf("#") == -1)
                                        {
                                            hashtextFound = false;
                                        }
                                    }
                                    #endregion

                                    #region Data cleanup
                                    // Cleanup walks the copied names in key order. It swaps each
                                    // name found in the message for the entity's property value,
                                    // read by reflection.
                                    generatedMessage = sMessage;
                                    int parameterCount = queueClone.Count;
                                    for (int i = 0; i < parameterCount; i++)
                                    {
                                        string property = queueClone.Dequeue().ToString();
                                        string value = "";
                                        // The lookup covers public instance properties and ignores
                                        // case, so the upper-cased name matches a property of any
                                        // casing.
                                        PropertyInfo pInfo =
                                                entityObject.GetType().GetProperty(property, BindingFlags.Public |
                                                        BindingFlags.Instance | BindingFlags.IgnoreCase | BindingFlags.GetProperty);

                                        // A missing property replaces the whole result with
                                        // "??????" and writes the entity type, the name and the
                                        // key to the console and the log. Later names do not occur
                                        // in "??????", so their replacements change nothing.
                                        if (pInfo == null)
                                        {
                                            value = "??????";

                                            generatedMessage = "??????";
                                            
                                            Console.WriteLine("PropertyInfo ikke fundet på " + entityObject.GetType().ToString());
                                            Console.WriteLine("Søge ord: " + property);
                                            Console.WriteLine("Søge streng: " + message);

                                            GUI_Logger.Instance.logMessage("PropertyInfo ikke fundet på " + entityObject.GetType().ToString());
                                            GUI_Logger.Instance.logMessage("Søge ord: " + property);
                                            GUI_Logger.Instance.logMessage("Søge streng: " + message);
                                        }
                                        else if (entityObject is LogEvent)
                                        {
                                            #region LogEvent
                                            // For a LogEvent, a property whose name starts with
                                            // "Enum" has its value's string form translated again
                                            // through coh.getConstTextIncludeParameters with no
                                            // entity. Other properties are inserted as their plain
                                            // string form.
                                            if (pInfo.Name.StartsWith("Enum"))
                                            {
                                                string iValue = pInfo.GetValue(entityObject, null).ToString();

                                                if (sMessage != null)
                                                {
                                                    string replaceText = coh.getConstTextIncludeParameters(iValue, coh.getUser().Language.ToString(), null);
                                                    // String.Replace swaps every occurrence of the name.
                                                    // For other entity types, only the first occurrence
                                                    // is replaced.
                                                    generatedMessage = generatedMessage.Replace(property, replaceText);
                                                }
                                            }
                                            else
                                            {
                                                // A null property value makes ToString throw, and
                                                // the catch below logs and rethrows the exception.
                                                value = pInfo.GetValue(entityObject, null).ToString();
                                                generatedMessage = generatedMessage.Replace(property, value);
                                            }
                                            #endregion
                                        }
                                        else
                                        {
                                            // A null value throws here as well and is logged and
                                            // rethrown by the catch below.
                                            value = pInfo.GetValue(entityObject, null).ToString();
                                            #region Language check!!!
                                            // A fixed set of value strings maps to CLIENT_LANGUAGE
                                            // constants. For example, a property returning "PIPE"
                                            // shows the PIPE text in the user's language.
                                            if (value == "HIGH")
                                            {
                                                value = coh.getConstText(CLIENT_LANGUAGE.HIGH, coh.getUser().Language);
                                            }
                                            else if (value == "MIDDLE")
                                            {
                                                value = coh.getConstText(CLIENT_LANGUAGE.MIDDLE, coh.getUser().Language);
                                            }
                                            else if (value == "LOW")
                                            {
                                                value = coh.getConstText(CLIENT_LANGUAGE.LOW, coh.getUser().Language);
                                            }
                                            else if (value == "STOP")
                                            {
                                                value = coh.getConstText(CLIENT_LANGUAGE.STOP, coh.getUser().Language);
                                            }
                                            else if (value == "AUGER")
                                            {
                                                value = coh.getConstText(CLIENT_LANGUAGE.AUGER, coh.getUser().Language);
                                            }
                                            else if (value == "MIXSILO")
                                            {
                                                value = coh.getConstText(CLIENT_LANGUAGE.MIXSILO, coh.getUser().Language);
                                            }
                                            else if (value == "PEN")
                                            {
                                                value = coh.getConstText(CLIENT_LANGUAGE.PEN, coh.getUser().Language);
                                            }
                                            else if (value == "REMOTE_SCALE")
                                            {
                                                value = coh.getConstText(CLIENT_LANGUAGE.REMOTE_SCALE, coh.getUser().Language);
                                            }
                                            else if (value == "PIPE")
                                            {
                                                value = coh.getConstText(CLIENT_LANGUAGE.PIPE, coh.getUser().Language);
                                            }
                                            else if (value == "SCALE")
                                            {
                                                value = coh.getConstText(CLIENT_LANGUAGE.SCALE, coh.getUser().Language);
                                            }
                                            else if (value == "DELIVERYPLANT")
                                            {
                                                value = coh.getConstText(CLIENT_LANGUAGE.DELIVERYPLANT, coh.getUser().Language);
                                            }
                                            else if (value == "SECTION")
                                            {
                                                value = coh.getConstText(CLIENT_LANGUAGE.SECTION, coh.getUser().Language);
                                            }
                                            else if (value == "SECTIONSILO")
                                            {
                                                value = coh.getConstText(CLIENT_LANGUAGE.SECTIONSILO, coh.getUser().Language);
                                            }
                                            else if (value == "FEEDHOPPER")
                                            {
                                                value = coh.getConstText(CLIENT_LANGUAGE.FEEDHOPPER, coh.getUser().Language);
                                            }
                                            else if (value == "DELIVERYPLANTLEVEL")
                                            {
                                                value = coh.getConstText(CLIENT_LANGUAGE.DELIVERYPLANTLEVEL, coh.getUser().Language);
                                            }
                                            else
                                            {
                                                // Any other value is tried as a language key itself.
                                                // The value is kept unchanged when that lookup gives
                                                // null or blank text.
                                                string tempValue = coh.getConstText(value, coh.getUser().Language);
                                                if (tempValue != null && tempValue.Trim() != "")
                                                {
                                                    value = tempValue;
                                                }
                                            }
                                            #endregion
                                            // Only the first occurrence of the name is replaced,
                                            // using Remove and then Insert at its index. A name
                                            // missing from the message leaves the message
                                            // unchanged.
                                            int iLenght = generatedMessage.IndexOf(property);
                                            if (iLenght != -1)
                                            {
                                                generatedMessage = generatedMessage.Remove(iLenght, property.Length);
                                                generatedMessage = generatedMessage.Insert(iLenght, value);
                                            }
                                        }
                                    }
                                    #endregion
                                }
                                else
                                {
                                    // On a count mismatch the result is "??????". The entity type,
                                    // key and language text are written to the console and the
                                    // log, and each '#' match and each queued name go to the
                                    // console. The queue is still full at this point because the
                                    // build loop did not run.
                                    generatedMessage = "??????";
                                    
                                    Console.WriteLine("Antal parameter på " + entityObject.GetType().ToString() + " enum'en matcher ikke antal parameter fundet den dertilhørende sprog text.");
                                    Console.WriteLine("Søge streng: " + message);
                                    Console.WriteLine("Sprog tekst: " + constantMessage);
                                    GUI_Logger.Instance.logMessage("Antal parameter på " + entityObject.GetType().ToString() + " enum'en matcher ikke antal parameter fundet den dertilhørende sprog text.");
                                    GUI_Logger.Instance.logMessage("Søge streng: " + message);
                                    GUI_Logger.Instance.logMessage("Sprog tekst: " + constantMessage);
                                    Console.WriteLine("Indhold i collection: ");
                                    for (int m = 0; m < matchCollection.Count; m++)
                                    {
                                        Console.WriteLine(matchCollection[m].ToString());
                                    }
                                    Console.WriteLine("Indhold i queue: ");
                                    foreach (object o in queue)
                                    {
                                        Console.WriteLine(o.ToString());
                                    }
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            // The exception is logged and rethrown, and the lock on this is
                            // released as the exception leaves the lock block.
                            GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
                            throw;
                        }
                    }
                }
                // The prefix and the text are joined with a space and trimmed at both ends. With
                // no prefix the result is just the text, and with neither the result is "". A
                // prefix ending in ": " leaves two spaces before the text.
                string message2 = lineText + " " + generatedMessage;
                return message2.Trim();
            }
        }
        /// <summary>
        /// Looks for a DataValidatingException as e itself or as its direct inner exception. It
        /// uses ValidationSender as the key and passes the exception for the parameters. It then
        /// shows the resulting text in a message box with the Hand icon. Deeper nesting, a null
        /// ValidationSender or any other exception type shows nothing. Failures are logged and
        /// rethrown.
        /// </summary>
        public void showDataValidatingExceptionTranslated(Exception e)
        {
            try
            {
                if (e != null && e is DataValidatingException)
                {
                    if (((DataValidatingException)e).ValidationSender != null)
                    {
                        string s = coh.getConstTextIncludeParameters(((DataValidatingException)e).ValidationSender, coh.getUser().Language, e);
                        // A blank translation is only logged. The message box is still shown, with
                        // empty text.
                        if (s.Trim() == string.Empty)
                        {
                            GUI_Logger.Instance.logMessage("**************** showDataValidatingExceptionTranslated retuned an empty string for language: " + coh.getUser().Language + "**************** for string: " + ((DataValidatingException)e).ValidationSender);
                        }
                        MessageBox.Show(s, "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                else if (e.InnerException != null && e.InnerException is DataValidatingException)
                {
                    if (((DataValidatingException)e.InnerException).ValidationSender != null)
                    {
                        // This branch matches the one above but works on the inner exception,
                        // which is also the object passed for the parameters.
                        string s = coh.getConstTextIncludeParameters(((DataValidatingException)e.InnerException).ValidationSender, coh.getUser().Language, e.InnerException);
                        if (s.Trim() == string.Empty)
                        {
                            GUI_Logger.Instance.logMessage("**************** showDataValidatingExceptionTranslated retuned an empty string for language: " + coh.getUser().Language + "**************** for string: " + ((DataValidatingException)e.InnerException).ValidationSender);
                        }
                        MessageBox.Show(s, "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
            }
            catch (Exception ex)
            {
                GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                throw;
            }
        }
        /// <summary>
        /// Returns the coh.getConstTextIncludeParameters text for res.ErrorCode in the user's
        /// language, with res passed for the parameters. A null or whitespace-only result becomes
        /// "NO TRANSLATED ERROR CODE FOUND". Exceptions are logged and rethrown instead of turned
        /// into the fallback text.
        /// </summary>
        public string getTranslatedErrorCode(Result res)
        {
            string ss = "";
            try
            {
                ss = coh.getConstTextIncludeParameters(res.ErrorCode.ToString(), coh.getUser().Language.ToString(), res);
                if (ss == null)
                {
                    ss = "NO TRANSLATED ERROR CODE FOUND";
                }
                else if (ss != null && ss.Trim() == string.Empty)
                {
                    ss = "NO TRANSLATED ERROR CODE FOUND";
                }
            }
            catch (Exception e)
            {
                GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
                throw;
            }
            return ss;
        }
        #endregion
        #endregion
    }
}
