/*
 * Holds one feeding valve group: an id, a name, a last-valve number, five logic I/O addresses and
 * a Hashtable of the group's FeedingValve objects. The numeric properties validate their ranges on
 * both set and get and throw DataValidatingException outside them, as FeedingValve does. Every
 * constructor creates an empty Hashtable, and clone copies the group's own values through the full
 * constructor, then adds a clone of each valve keyed by the cloned valve's Id. Serialization is
 * handed to SerializationHelper in both directions.
 */
using System;
using System.Collections;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    [Serializable()]
    public class FeedingValveGroups : System.Runtime.Serialization.ISerializable
    {
        private Int32 id = 0;
        private string valveGroupName = "";
        private Int32 lastValve = 0;
        private Int32 logicIOFeedValveActiveOut = 0;
        private Int32 logicIOTroughSensorActiveOut = 0;
        private Int32 logicIORemoteOut = 0;
        private Int32 logicIOSensorIn = 0;
        private Int32 logicIORemoteIn = 0;

        /// <summary>
        /// Filled by callers; clone casts each value to FeedingValve and keys the copies by valve
        /// Id.
        /// </summary>
        private Hashtable feedingValvesHT;


        /// <summary>
        /// Leaves the five logic I/O addresses at 0, which their getters accept.
        /// </summary>
        public FeedingValveGroups(Int32 dbId, string dbValveGroupName, Int32 dbLastValve)
        {
            this.Id = dbId;
            this.ValveGroupName = dbValveGroupName;
            this.LastValve = dbLastValve;
            this.FeedingValvesHT = new Hashtable();
        }

        public FeedingValveGroups(Int32 dbId, string dbValveGroupName, Int32 dbLastValve,
            Int32 dbLogicIOFeedValveActiveOut, Int32 dbLogicIOTroughSensorActiveOut,
            Int32 dbLogicIORemoteOut, Int32 dbLogicIOSensorIn, Int32 dbLogicIORemoteIn)
        {
            this.Id = dbId;
            this.ValveGroupName = dbValveGroupName;
            this.LastValve = dbLastValve;
            this.LogicIOFeedValveActiveOut = dbLogicIOFeedValveActiveOut;
            this.LogicIOTroughSensorActiveOut = dbLogicIOTroughSensorActiveOut;
            this.LogicIORemoteOut = dbLogicIORemoteOut;
            this.LogicIOSensorIn = dbLogicIOSensorIn;
            this.LogicIORemoteIn = dbLogicIORemoteIn;
            this.FeedingValvesHT = new Hashtable();
        }

        /// <summary>
        /// Still creates the Hashtable, so FeedingValvesHT is not null after default construction.
        /// </summary>
        public FeedingValveGroups()
        {
            this.FeedingValvesHT = new Hashtable();
        }

        public Int32 Id
        {
            set
            {
                // Group ids run from 0 to 99, the same range FeedingValve.FeedingValveGroup_ID
                // accepts; 100 throws.
                if (value >= 0 && value <= 99)
                    id = value;
                else
                    throw new DataValidatingException("\nId set value not between 0 and 99. Value was " + value + ".",
                        "FeedingValveGroups_Id");
            }
            get
            {
                if (id >= 0 && id <= 99)
                    return id;
                else
                    throw new DataValidatingException("\nId property not between 0 and 99.",
                        "FeedingValveGroups_Id");
            }
        }

        public string ValveGroupName
        {
            // Removes single quotes like FeedingValve.Name; a null value throws from Replace.
            set { value = value.Replace("'", ""); valveGroupName = value; }
            get { return valveGroupName; }
        }

        public Int32 LastValve
        {
            set
            {
                // Uses the 0 to 999 range of FeedingValve.Id; nothing here checks it against the
                // valves in the table.
                if (value >= 0 && value <= 999)
                    lastValve = value;
                else
                    throw new DataValidatingException("\nLastValve set value not between 0 and 999. Value was " + value + ".",
                        "FeedingValveGroups_LastValve");
            }
            get
            {
                if (lastValve >= 0 && lastValve <= 999)
                    return lastValve;
                else
                    throw new DataValidatingException("\nLastValve property not between 0 and 999.",
                        "FeedingValveGroups_LastValve");
            }
        }

        public Hashtable FeedingValvesHT
        {
            // Stores the given reference without copying, so the caller and this group share one
            // table; null is accepted.
            set { feedingValvesHT = value; }
            get { return feedingValvesHT; }
        }

        public Int32 LogicIOFeedValveActiveOut
        {
            set
            {
                // && binds tighter than ||, so 0 or 10000 through 50000 pass; for example 20000 is
                // stored and 5000 throws.
                if (value >= 10000 && value <= 50000 || value == 0)
                    logicIOFeedValveActiveOut = value;
                else
                    throw new DataValidatingException("\nLogicIOFeedValveActiveOut set value not 0 or between 10.000 and 50.000. Value was " + value + ".",
                        "FeedingValveGroups_LogicIOFeedValveActiveOut");
            }
            get
            {
                if (logicIOFeedValveActiveOut >= 10000 && logicIOFeedValveActiveOut <= 50000 || logicIOFeedValveActiveOut == 0)
                    return logicIOFeedValveActiveOut;
                else
                    throw new DataValidatingException("\nLogicIOFeedValveActiveOut property not 0 or between 10.000 and 50.000.",
                        "FeedingValveGroups_LogicIOFeedValveActiveOut");
            }
        }

        public Int32 LogicIOTroughSensorActiveOut
        {
            set
            {
                // Same 0 or 10000 through 50000 rule as LogicIOFeedValveActiveOut.
                if (value >= 10000 && value <= 50000 || value == 0)
                    logicIOTroughSensorActiveOut = value;
                else
                    throw new DataValidatingException("\nLogicIOTroughSensorActiveOut set value not 0 or between 10.000 and 50.000. Value was " + value + ".",
                        "FeedingValveGroups_LogicIOTroughSensorActiveOut");
            }
            get
            {
                if (logicIOTroughSensorActiveOut >= 10000 && logicIOTroughSensorActiveOut <= 50000 || logicIOTroughSensorActiveOut == 0)
                    return logicIOTroughSensorActiveOut;
                else
                    throw new DataValidatingException("\nLogicIOTroughSensorActiveOut property not 0 or between 10.000 and 50.000.",
                        "FeedingValveGroups_LogicIOTroughSensorActiveOut");
            }
        }

        public Int32 LogicIORemoteOut
        {
            set
            {
                // Same 0 or 10000 through 50000 rule as LogicIOFeedValveActiveOut.
                if (value >= 10000 && value <= 50000 || value == 0)
                    logicIORemoteOut = value;
                else
                    throw new DataValidatingException("\nLogicIORemoteOut set value not 0 or between 10.000 and 50.000. Value was " + value + ".",
                        "FeedingValveGroups_LogicIORemoteOut");
            }
            get
            {
                if (logicIORemoteOut >= 10000 && logicIORemoteOut <= 50000 || logicIORemoteOut == 0)
                    return logicIORemoteOut;
                else
                    throw new DataValidatingException("\nLogicIORemoteOut property not 0 or between 10.000 and 50.000.",
                        "FeedingValveGroups_LogicIORemoteOut");
            }
        }

        public Int32 LogicIOSensorIn
        {
            set
            {
                // Same 0 or 10000 through 50000 rule, applied to an input address.
                if (value >= 10000 && value <= 50000 || value == 0)
                    logicIOSensorIn = value;
                else
                    throw new DataValidatingException("\nLogicIOSensorIn set value not 0 or between 10.000 and 50.000. Value was " + value + ".",
                        "FeedingValveGroups_LogicIOSensorIn");
            }
            get
            {
                if (logicIOSensorIn >= 10000 && logicIOSensorIn <= 50000 || logicIOSensorIn == 0)
                    return logicIOSensorIn;
                else
                    throw new DataValidatingException("\nLogicIOSensorIn property not 0 or between 10.000 and 50.000.",
                        "FeedingValveGroups_LogicIOSensorIn");
            }
        }

        public Int32 LogicIORemoteIn
        {
            set
            {
                // Same 0 or 10000 through 50000 rule, applied to an input address.
                if (value >= 10000 && value <= 50000 || value == 0)
                    logicIORemoteIn = value;
                else
                    throw new DataValidatingException("\nLogicIORemoteIn set value not 0 or between 10.000 and 50.000. Value was " + value + ".",
                        "FeedingValveGroups_LogicIORemoteIn");
            }
            get
            {
                if (logicIORemoteIn >= 10000 && logicIORemoteIn <= 50000 || logicIORemoteIn == 0)
                    return logicIORemoteIn;
                else
                    throw new DataValidatingException("\nLogicIORemoteIn property not 0 or between 10.000 and 50.000.",
                        "FeedingValveGroups_LogicIORemoteIn");
            }
        }

        public FeedingValveGroups clone()
        {
            // Passes each value through its getter and the matching setter, so an out-of-range
            // field throws before any valve is copied; the new group starts with its own empty
            // table.
            FeedingValveGroups klon = new FeedingValveGroups(Id, ValveGroupName, LastValve,
                LogicIOFeedValveActiveOut, LogicIOTroughSensorActiveOut, LogicIORemoteOut,
                LogicIOSensorIn, LogicIORemoteIn);

            // Any exception raised in the loop is caught, so clone returns the group holding
            // whatever valves were added before it.
            try
            {
                IDictionaryEnumerator en = this.FeedingValvesHT.GetEnumerator();
                FeedingValve temp;
                FeedingValve tempClon;

                while (en.MoveNext())
                {
                    temp = (FeedingValve)en.Value;

                    tempClon = temp.clone();
                    // Each valve is deep-copied by FeedingValve.clone and keyed by the copy's Id,
                    // so the new table's keys are valve Ids whatever keys the source used;
                    // Hashtable.Add throws on a repeated Id.
                    klon.FeedingValvesHT.Add(tempClon.Id, tempClon);
                }
            }
            catch (Exception e)
            {
                e = e;
            }

            return klon;
        }

        #region ISerializable Members

        /// <summary>
        /// Called by the formatter during deserialization; SerializationHelper fills the object
        /// from info.
        /// </summary>
        public FeedingValveGroups(System.Runtime.Serialization.SerializationInfo info,
                System.Runtime.Serialization.StreamingContext context)
        {
            SerializationHelper.deserializeObject(info, this);
        }

        /// <summary>
        /// Called by the formatter to write the object; which values are written is left to
        /// SerializationHelper.
        /// </summary>
        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info,
                System.Runtime.Serialization.StreamingContext context)
        {
            SerializationHelper.serializeObject(info, this);
        }

        #endregion
    }
}
