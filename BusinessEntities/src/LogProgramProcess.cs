/*
 * Holds one logged run of a program process: ids, start and stop times, start and stop steps, a
 * next start time and a name, with range checks on the numeric and time values. Setters check the
 * value and store it. When the object is attached to a list through m_list, they also raise an
 * ItemChanged event on that list carrying the object's own index. The numeric and time getters
 * repeat the checks, so clone and ToString, which read through them, throw DataValidatingException
 * if an out-of-range value sits in a field. Serialization is handed to SerializationHelper through
 * the ISerializable constructor and GetObjectData.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// Business object that contains information about the Log ProgramProcess.
    /// </summary>
    [Serializable]
    public class LogProgramProcess : ISerializable
    {
        /// <summary>
        /// Field will be used for startTime property.
        /// </summary>
        private DateTime startTime;
        /// <summary>
        /// Field will be used for stopTime property.
        /// </summary>
        private DateTime stopTime;
        /// <summary>
        /// Field will be used for nextStartTime property.
        /// </summary>
        private DateTime nextStartTime;
        /// <summary>
        /// Field will be used for id property.
        /// </summary>
        private int id = 0;
        /// <summary>
        /// Field will be used for pcId property.
        /// </summary>
        private int pcId = 0;
        /// <summary>
        /// Field will be used for programProcessNo property.
        /// </summary>
        private int programProcessNo = 0;
        /// <summary>
        /// Field will be used for startStep property.
        /// </summary>
        private int startStep = 0;
        /// <summary>
        /// Field will be used for stopStep property.
        /// </summary>
        private int stopStep = 0;

 		/// <summary>		
		/// Field will be used for Name property.		
		/// </summary>		
		private 	string		name="";  
        /// <summary>
        /// Field will be used for m_list property.
        /// </summary>
        [NonSerialized()]
        public System.Collections.IList m_list = null;

        /// <summary>
        /// Builds an entry from DateTime values. Id, PcId, ProgramProcessNo, the two times and the
        /// two steps go through their setters and are checked; m_list is still null, so no list
        /// event is raised. nextStartTime and name are written to the fields directly, so
        /// NextStartTime's setter and Name's quote removal do not run for them.
        /// </summary>
        public LogProgramProcess(int dbId, int dbPcId, int dbProgramProcessNo, DateTime dbStartTime,
            DateTime dbStopTime, int dbStartStep, int dbStopStep, DateTime dbNextStartTime, string dbName)
        {
            Id = dbId;
            PcId = dbPcId;
            ProgramProcessNo = dbProgramProcessNo;
            StartTime = dbStartTime;
            StopTime = dbStopTime;
            StartStep = dbStartStep;
            StopStep = dbStopStep;
            nextStartTime = dbNextStartTime;
            name = dbName;
        }

        /// <summary>
        /// Builds an entry from tick counts instead of DateTime values; nextStartTime keeps its
        /// default. Each time starts from new DateTime(), which is tick 0, and adds the given
        /// ticks, so the count is measured from the start of the calendar. For example,
        /// 36,000,000,000 ticks (one hour at 10,000,000 ticks per second) gives 01:00 on 1 January
        /// of year 1. A negative or too large count makes AddTicks throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public LogProgramProcess(int dbId, int dbPcId, int dbProgramProcessNo, Int64 dbStartTime,
           Int64 dbStopTime, int dbStartStep, int dbStopStep, string dbName)
        {
            Id = dbId;
            PcId = dbPcId;
            ProgramProcessNo = dbProgramProcessNo;
            StartTime = new DateTime();
            // The preceding assignment set the field to tick 0, so adding to the field here yields
            // exactly dbStartTime ticks.
            StartTime = startTime.AddTicks(dbStartTime);
            StopTime = new DateTime();
            StopTime = stopTime.AddTicks(dbStopTime);
            StartStep = dbStartStep;
            StopStep = dbStopStep;
            // As in the other constructor, the name is stored as given, with any single quotes
            // kept.
            name = dbName;

       }

        /// <summary>
        /// Leaves every field at its initializer: numbers 0, times at DateTime's default value,
        /// name empty and m_list null.
        /// </summary>
        public LogProgramProcess()
        {
        }

        /// <summary>
        /// Informs the linked list that this element has changed, so that
        /// the list can update sorting and marking in the GridView.
        /// </summary>
        public virtual void InvokeListChanged(ListChangedEventArgs e)
        {
            // Only an attached entry raises events. m_list is cast to LogProgramProcessList_Adv,
            // so any other IList assigned to it makes this call throw InvalidCastException.
            if (m_list != null)
                ((LogProgramProcessList_Adv)m_list).InvokeOnListChanged(e);
        }


        public String Name
        {
            get
            {
                return name;
            }

            set
            {
                // Single quotes are removed before storing, so "a'b" becomes "ab". A null value
                // throws NullReferenceException here, before the field changes.
                value = value.Replace("'", "");
                name = value;
                // The event carries the entry's current position from IndexOf, so the list learns
                // which element changed.
                if (m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
            }
        }
        
        /// <summary>
        /// Summary description for Id.
        /// </summary>
        public int Id
        {
            get
            {
                
                // The getter repeats the setter's check, so a negative id that reached the field
                // by another path fails on read, including inside clone and ToString.
                if (id < 0)
                    throw new DataValidatingException("\nId property less than 0.", "LogProgramProcess_Id");
                
                return id;
            }
            set
            {
                // Zero is allowed. A value such as -1 throws before the field or the list is
                // touched.
                if (value < 0)
                    throw new DataValidatingException("\nId set value less than 0. Value was " + value + ".", "LogProgramProcess_Id");
                
                id = value;
                if (m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
            }
        }

        /// <summary>
        /// Summary description for PcId.
        /// </summary>
        public int PcId
        {
            get
            {
                
                // Valid range is 0 to 199 inclusive: 199 passes and 200 throws.
                if ((pcId < 0) || (pcId > 199))
                    throw new DataValidatingException("\nPcId property not between 0 and 199.", "LogProgramProcess_PcId");
                
                return pcId;
            }
            set
            {
                // A rejected value leaves the stored PcId unchanged and raises no list event.
                if ((value < 0) || (value > 199))
                    throw new DataValidatingException("\nPcId set value not between 0 and 199. Value was " + value + ".", "LogProgramProcess_PcId");
                
                pcId = value;
                if (m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
            }
        }

        /// <summary>
        /// Summary description for ProgramProcessNo.
        /// </summary>
        public int ProgramProcessNo
        {
            get
            {
                
                // Valid range is 0 to 99 inclusive: 99 passes and 100 throws.
                if ((programProcessNo < 0) || (programProcessNo > 99))
                    throw new DataValidatingException("\nProgramProcessNo property not between 0 and 99.", "LogProgramProcess_ProgramProcessNo");
                
                return programProcessNo;
            }
            set
            {
                if ((value < 0) || (value > 99))
                    throw new DataValidatingException("\nProgramProcessNo set value not between 0 and 99. Value was " + value + ".", "LogProgramProcess_ProgramProcessNo");
                
                programProcessNo = value;
                if (m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
            }
        }

        public DateTime NextStartTime
        {
            get
            {
                
                if ((nextStartTime.Hour < 0) || (nextStartTime.Hour > 23) || (nextStartTime.Minute < 0) || (nextStartTime.Minute > 59))
                    throw new DataValidatingException("\nnextStartTime property not a valid DateTime objekt.", "LogProgramProcess_NextStartTime");
               
                return nextStartTime;
            }
            set
            {
                if ((value.Hour < 0) || (value.Hour > 23) || (value.Minute < 0) || (value.Minute > 59))
                    throw new DataValidatingException("\nStartTime set value not a valid DateTime objekt.", "LogProgramProcess_NextStartTime");
                
                // Neither constructor goes through this setter, so the next start time is checked
                // and announced to the list only when it is set after construction.
                nextStartTime = value;
                if (m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
            }
        }

        /// <summary>
        /// Summary description for StartTime.
        /// </summary>
        public DateTime StartTime
        {
            get
            {
                
                if ((startTime.Hour < 0) || (startTime.Hour > 23) || (startTime.Minute < 0) || (startTime.Minute > 59))
                    throw new DataValidatingException("\nStartTime property not a valid DateTime objekt.", "LogProgramProcess_StartTime");
                
                return startTime;
            }
            set
            {
                if ((value.Hour < 0) || (value.Hour > 23) || (value.Minute < 0) || (value.Minute > 59))
                    throw new DataValidatingException("\nStartTime set value not a valid DateTime objekt.", "LogProgramProcess_StartTime");
                
                // The tick constructor passes through this setter twice, first with the tick-0
                // value and then with the final time. m_list is null at that point, so neither
                // assignment raises an event.
                startTime = value;
                if (m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
            }
        }

        /// <summary>
        /// Summary description for StopTime.
        /// </summary>
        public DateTime StopTime
        {
            get
            {
                
                if ((stopTime.Hour < 0) || (stopTime.Hour > 23) || (stopTime.Minute < 0) || (stopTime.Minute > 59))
                    throw new DataValidatingException("\nStopTime property not a valid DateTime objekt.", "LogProgramProcess_StopTime");
                
                return stopTime;
            }
            set
            {
                if ((value.Hour < 0) || (value.Hour > 23) || (value.Minute < 0) || (value.Minute > 59))
                    throw new DataValidatingException("\nStopTime set value not a valid DateTime objekt.", "LogProgramProcess_StopTime");
                
                stopTime = value;
                if (m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
            }
        }


        /// <summary>
        /// Summary description for StartStep.
        /// </summary>
        public int StartStep
        {
            get
            {
                
                // Steps are limited to 0 to 25 inclusive. StopStep uses the same bounds, and no
                // check relates StartStep to StopStep.
                if ((startStep < 0) || (startStep > 25))
                    throw new DataValidatingException("\nStartStep property not between 0 and 25.", "LogProgramProcess_StartStep");
                
                return startStep;
            }
            set
            {
                if ((value < 0) || (value > 25))
                    throw new DataValidatingException("\nStartStep set value not between 0 and 25. Value was " + value + ".", "LogProgramProcess_StartStep");
                
                startStep = value;
                if (m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
            }
        }

        /// <summary>
        /// Summary description for StopStep.
        /// </summary>
        public int StopStep
        {
            get
            {
                
                if ((stopStep < 0) || (stopStep > 25))
                    throw new DataValidatingException("\nStopStep property not between 0 and 25.", "LogProgramProcess_StopStep");
                
                return stopStep;
            }
            set
            {
                if ((value < 0) || (value > 25))
                    throw new DataValidatingException("\nStopStep set value not between 0 and 25. Value was " + value + ".", "LogProgramProcess_StopStep");
                
                stopStep = value;
                if(m_list!=null)InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
            }
        }
    
        /// <summary>
        /// Clones object instance
        /// </summary>
        public LogProgramProcess clone()
        {
            // Reads every value through its getter, so any out-of-range field throws here instead
            // of being copied. The copy is built by the DateTime constructor, so its m_list is
            // null and it raises no list events until it is attached.
            LogProgramProcess clone = new LogProgramProcess(this.Id,this.PcId,this.ProgramProcessNo,this.StartTime,this.StopTime,this.StartStep,this.StopStep,this.NextStartTime,this.Name);
                
            return clone;
        }

        /// <summary>
        /// Summary description for ToString.
        /// </summary>
        public override string ToString()
        {
            // Every getter runs, so a stored out-of-range value throws instead of producing text.
            // The DateTime values are formatted with the current culture.
            string toStringValue = "LogProgramProcess values are: Id = " + Id + ", PcId = " + PcId + ", " +
              "ProgramProcessNo = " + ProgramProcessNo + ", " +
              "StartTime = " + StartTime + ", StopTime = " + StopTime + ", " +
              "StartStep = " + StartStep + ", StopStep = " + StopStep + 
              ", NextStartTime = "+NextStartTime+
              ", Name = "+Name+"";

                return toStringValue;
        }

        #region GetxData / SetxData interface
        /// <summary>
        /// Deserialization constructor called by the formatter. Restoring the values is left
        /// entirely to SerializationHelper.deserializeObject, and nothing here sets m_list.
        /// </summary>
        public LogProgramProcess(SerializationInfo info, StreamingContext context)
        {
            SerializationHelper.deserializeObject(info, this);
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Called by the formatter when writing; which values go into info is decided by
            // SerializationHelper.serializeObject.
            SerializationHelper.serializeObject(info, this);
        }
        #endregion  

    }
}
