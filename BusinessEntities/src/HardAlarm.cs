/*
 * Represents one hard alarm record whose values come either from raw database columns or from
 * typed values, and keeps each numeric and enum field inside a fixed range. Every checked property
 * throws DataValidatingException, tagged with a key of the form HardAlarm_ plus the property name,
 * both when a bad value is set and when one is read. The constructors route every value through
 * these setters, and clone and ToString read through the getters, so all of them share the same
 * checks. Serialization is delegated to SerializationHelper in both directions.
 */
using System;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	/// <summary>
	/// Description of HardAlarm.
	/// </summary> 
	[Serializable()]
	public class HardAlarm : ISerializable
	{ 
        #region Fields private
        /// <summary>
        /// The numeric fields start at 0, which every range check here accepts; the enum fields
        /// start at the enum value 0, which the getters accept only if it is a defined member.
        /// </summary>
        private int id;
		private HARD_ALARM_TYPE alarmType;
		private HARD_ALARM_DESCRIPTION alarmDescription;
		private int scaleId;
		private HARD_ALARM_STATUS alarmStatus;
		private System.DateTime programTime;
		private System.DateTime actualTime;
		private int isActive;
	    private int int1;
	    private int int2;
	    private int int3;
	    private double double1;
	    private double double2;
	    private double double3;
	    /// <summary>
	    /// Field initializers run before any constructor body, so HardAlarmNo stays 0 and the three
	    /// strings stay empty when the 14-argument constructor or the parameterless one is used.
	    /// </summary>
	    private long hardAlarmNo = 0;
	    private string string1 = "";
	    private string string2 = "";
	    private string string3 = "";
	    #endregion

	    #region Constructors
	    /// <summary>
	    /// Sets nothing, so reading an enum property of such an instance throws unless 0 is a
	    /// defined member of that enum.
	    /// </summary>
	    public HardAlarm()
        {
        }
        /// <param name="dbProgramTime">Datetime value from Sql as a long value - insert using CAST (TimeOfFeeding AS BIGINT)</param>
        /// <param name="dbActualTime">Datetime value from Sql as a long value - insert using CAST (TimeOfFeeding AS BIGINT)</param>
        public HardAlarm(int dbId,
                            int dbAlarmType,
                            int dbAlarmDescription,
                            int dbScaleId,
                            int dbAlarmStatus,
                            long dbProgramTime,
                            long dbActualTime,
                            int dbIsActive,
                            int dbInt1,
                            int dbInt2,
                            int dbInt3,
                            double dbDouble1,
                            double dbDouble2,
                            double dbDouble3,
                            long dbHardAlarmNo,
                            string dbString1,
                            string dbString2,
                            string dbString3)
        {
            // Each assignment goes through the checking setter, so one out-of-range column makes
            // the whole constructor throw DataValidatingException and no instance is returned.
            this.Id = dbId;
            // Casting an int to an enum never fails in C#, even for a number with no member; the
            // IsDefined check in the setter is what rejects such a value, for example 999 when no
            // member has that number.
            this.AlarmType = (HARD_ALARM_TYPE)dbAlarmType;
            this.AlarmDescription = (HARD_ALARM_DESCRIPTION)dbAlarmDescription;
            this.ScaleId = dbScaleId;
            this.AlarmStatus = (HARD_ALARM_STATUS)dbAlarmStatus;
            this.ProgramTime = new System.DateTime();
            // new DateTime() is tick 0, midnight on 1 January of year 1, so adding the column's
            // ticks gives the stored instant directly: 864000000000 ticks, one day at 10,000,000
            // ticks per second, yields 2 January of year 1 at 00:00. AddTicks throws
            // ArgumentOutOfRangeException when the sum falls outside the DateTime range, for
            // instance on a negative column value.
            this.ProgramTime = this.ProgramTime.AddTicks(dbProgramTime);
            this.ActualTime = new System.DateTime();
            // Same tick conversion as ProgramTime, applied to the actual-time column.
            this.ActualTime = this.ActualTime.AddTicks(dbActualTime);
            this.IsActive = dbIsActive;
            this.Int1 = dbInt1;
            this.Int2 = dbInt2;
            this.Int3 = dbInt3;
            this.Double1 = dbDouble1;
            this.Double2 = dbDouble2;
            this.Double3 = dbDouble3;
            this.HardAlarmNo = dbHardAlarmNo;
            this.String1 = dbString1;
            this.String2 = dbString2;
            this.String3 = dbString3;
        }
        /// <summary>
        /// Typed counterpart of the database constructor: it takes enums and DateTime values
        /// directly, and clone uses it to copy every field.
        /// </summary>
        public HardAlarm(int id,
            HARD_ALARM_TYPE dbAlarmType,
            HARD_ALARM_DESCRIPTION dbAlarmDescription,
            int dbScaleId,
            HARD_ALARM_STATUS dbAlarmStatus,
            System.DateTime dbProgramTime,
            System.DateTime dbActualTime,
            int dbIsActive,
            int dbInt1,
            int dbInt2,
            int dbInt3,
            double dbDouble1,
            double dbDouble2,
            double dbDouble3,
            long dbHardAlarmNo,
            string dbString1,
            string dbString2,
            string dbString3)
        {
            this.Id = id;
            // Typed values still pass through the checking setters, so an enum value cast from an
            // undefined number is rejected here too.
            this.AlarmType = dbAlarmType;
            this.AlarmDescription = dbAlarmDescription;
            this.ScaleId = dbScaleId;
            this.AlarmStatus = dbAlarmStatus;
            this.ProgramTime = new System.DateTime();
            this.ProgramTime = dbProgramTime;
            this.ActualTime = new System.DateTime();
            this.ActualTime = dbActualTime;
            this.IsActive = dbIsActive;
            this.Int1 = dbInt1;
            this.Int2 = dbInt2;
            this.Int3 = dbInt3;
            this.Double1 = dbDouble1;
            this.Double2 = dbDouble2;
            this.Double3 = dbDouble3;
            this.HardAlarmNo = dbHardAlarmNo;
            this.String1 = dbString1;
            this.String2 = dbString2;
            this.String3 = dbString3;
        }

        /// <summary>
        /// Leaves HardAlarmNo, String1, String2 and String3 at their field defaults of 0 and the
        /// empty string.
        /// </summary>
        public HardAlarm(int id,
            HARD_ALARM_TYPE dbAlarmType,
            HARD_ALARM_DESCRIPTION dbAlarmDescription,
            int dbScaleId,
            HARD_ALARM_STATUS dbAlarmStatus,
            System.DateTime dbProgramTime,
            System.DateTime dbActualTime,
            int dbIsActive,
            int dbInt1,
            int dbInt2,
            int dbInt3,
            double dbDouble1,
            double dbDouble2,
            double dbDouble3)
        {
            this.Id = id;
            this.AlarmType = dbAlarmType;
            this.AlarmDescription = dbAlarmDescription;
            this.ScaleId = dbScaleId;
            this.AlarmStatus = dbAlarmStatus;
            this.ProgramTime = new System.DateTime();
            this.ProgramTime = dbProgramTime;
            this.ActualTime = new System.DateTime();
            this.ActualTime = dbActualTime;
            this.IsActive = dbIsActive;
            this.Int1 = dbInt1;
            this.Int2 = dbInt2;
            this.Int3 = dbInt3;
            this.Double1 = dbDouble1;
            this.Double2 = dbDouble2;
            this.Double3 = dbDouble3;
        }
        #endregion

        /// <summary>
        /// Builds the text through the checking getters, so an instance holding an invalid value
        /// throws DataValidatingException here instead of printing it; enums render as their member
        /// names, dates in the current culture's format, and a null string as nothing.
        /// </summary>
        public override string ToString()
        {
            return ("HardAlarms values are: Id = " + this.Id + ", AlarmType = " + this.AlarmType + ", AlarmDescription = " + this.AlarmDescription + ", ScaleId = " + this.ScaleId + "" +
                ", AlarmStatus = " + this.AlarmStatus + ", ProgramTime = " + this.ProgramTime + ", ActualTime = " + this.ActualTime + ", IsActive = " + this.IsActive + "" +
                ", Int1 = " + this.Int1 + ", Int2 = " + this.Int2 + ", Int3 = " + this.Int3 + ", Double1 = " + this.Double1 + "" +
                ", Double2 = " + this.Double2 + ", Double3 = " + this.Double3 + ", String1 = " + this.String1 + "" +
                ", String2 = " + this.String2 + ", String3 = " + this.String3 + ", HardAlarmNo = " + this.HardAlarmNo + "");
        }

        #region Properties
        public int Id
        {
            set
            {
                // Zero is accepted; only negative values throw, for example -1.
                if (0 > value)
                {
                    throw new DataValidatingException("\nId property not over 0. Value was " + value + ".", "HardAlarm_Id");
                }
                this.id = value;
            }
            get
            {
                // The getter repeats the check, so the rule holds on every read, not only on
                // writes through this setter.
                if (0 > this.id)
                {
                    throw new DataValidatingException("\nId property not over 0.", "HardAlarm_Id");
                }
                return this.id;
            }
        }

        public HARD_ALARM_TYPE AlarmType
        {
            set
            {
                // Enum.IsDefined tests the value against the declared members only, so any number
                // outside them is rejected here.
                if (!Enum.IsDefined(typeof (HARD_ALARM_TYPE), value))
                {
                    throw new DataValidatingException("\nAlarmType set value not a valid enum. Value was " + value + ".",
                                                      "HardAlarm_AlarmType");
                }
                this.alarmType = value;
            }
            get
            {
                if (!Enum.IsDefined(typeof (HARD_ALARM_TYPE), this.alarmType))
                {
                    throw new DataValidatingException("\nAlarmType property not a valid enum.", "HardAlarm_AlarmType");
                }
                return this.alarmType;
            }
        }

        /// <summary>
        /// Same membership rule as AlarmType, applied to HARD_ALARM_DESCRIPTION.
        /// </summary>
        public HARD_ALARM_DESCRIPTION AlarmDescription
        {
            set
            {
                if (!Enum.IsDefined(typeof (HARD_ALARM_DESCRIPTION), value))
                {
                    throw new DataValidatingException(
                        "\nAlarmDescription set value not a valid enum. Value was " + value + ".",
                        "HardAlarm_AlarmDescription");
                }
                this.alarmDescription = value;
            }
            get
            {
                if (!Enum.IsDefined(typeof (HARD_ALARM_DESCRIPTION), this.alarmDescription))
                {
                    throw new DataValidatingException("\nAlarmDescription property not a valid enum.",
                                                      "HardAlarm_AlarmDescription");
                }
                return this.alarmDescription;
            }
        }

        public int ScaleId
        {
            set
            {
                // Accepts 0 through 5 inclusive: 5 is stored, while 6 or -1 throws.
                if (0 > value || 5 < value)
                {
                    throw new DataValidatingException(
                        "\nScaleId set value not between 0 and 5. Value was " + value + ".", "HardAlarm_ScaleId");
                }
                this.scaleId = value;
            }
            get
            {
                if (0 > this.scaleId || 5 < this.scaleId)
                {
                    throw new DataValidatingException("\nScaleId property not between 0 and 5.", "HardAlarm_ScaleId");
                }
                return this.scaleId;
            }
        }

        public HARD_ALARM_STATUS AlarmStatus
        {
            set
            {
                // Same membership rule, applied to HARD_ALARM_STATUS; a status number read from
                // the database that has no member fails here.
                if (!Enum.IsDefined(typeof (HARD_ALARM_STATUS), value))
                {
                    throw new DataValidatingException(
                        "\nAlarmStatus set value not a valid enum. Value was " + value + ".",
                        "HardAlarm_AlarmStatus");
                }
                this.alarmStatus = value;
            }
            get
            {
                if (!Enum.IsDefined(typeof (HARD_ALARM_STATUS), this.alarmStatus))
                {
                    throw new DataValidatingException("\nAlarmStatus property not a valid enum.",
                                                      "HardAlarm_AlarmStatus");
                }
                return this.alarmStatus;
            }
        }


        public DateTime ProgramTime
        {
            set
            {
                // DateTime.Hour is always 0 to 23 and Minute always 0 to 59, so every DateTime
                // value passes this test and no date or time is rejected by the setter.
                if (0 > value.Hour || 23 < value.Hour || 0 > value.Minute || 59 < value.Minute)
                {
                    throw new DataValidatingException(
                        "\nProgramTime set value not a valid DateTime objekt.", "HardAlarm_ProgramTime");
                }
                this.programTime = value;
            }
            get
            {
                if (0 > this.programTime.Hour || 23 < this.programTime.Hour || 0 > this.programTime.Minute ||
                    59 < this.programTime.Minute)
                {
                    throw new DataValidatingException("\nProgramTime property not a valid DateTime objekt.",
                                                      "HardAlarm_ProgramTime");
                }
                return this.programTime;
            }
        }

        public DateTime ActualTime
        {
            set
            {
                // As with ProgramTime, no DateTime value fails this test; with the database
                // constructor, an unusable tick count is rejected earlier by AddTicks.
                if (0 > value.Hour || 23 < value.Hour || 0 > value.Minute || 59 < value.Minute)
                {
                    throw new DataValidatingException(
                        "\nActualTime set value not a valid DateTime objekt.", "HardAlarm_ActualTime");
                }
                this.actualTime = value;
            }
            get
            {
                if (0 > this.actualTime.Hour || 23 < this.actualTime.Hour || 0 > this.actualTime.Minute ||
                    59 < this.actualTime.Minute)
                {
                    throw new DataValidatingException("\nActualTime property not a valid DateTime objekt.",
                                                      "HardAlarm_ActualTime");
                }
                return this.actualTime;
            }
        }

        public int IsActive
        {
            set
            {
                // Acts as a 0/1 flag stored as an int; 2 or -1 throws.
                if (0 > value || 1 < value)
                {
                    throw new DataValidatingException(
                        "\nIsActive set value not between 0 and 1. Value was " + value + ".", "HardAlarm_IsActive");
                }
                this.isActive = value;
            }
            get
            {
                if (0 > this.isActive || 1 < this.isActive)
                {
                    throw new DataValidatingException("\nIsActive property not between 0 and 1.", "HardAlarm_IsActive");
                }
                return this.isActive;
            }
        }

        public int Int1
        {
            set
            {
                // Inclusive range 0 to 99999: 99999 is accepted, 100000 throws. Int2 and Int3 keep
                // the same rule.
                if (0 > value || 99999 < value)
                {
                    throw new DataValidatingException(
                        "\nInt1 set value not between 0 and 99.999. Value was " + value + ".", "HardAlarm_Int1");
                }
                this.int1 = value;
            }
            get
            {
                if (0 > this.int1 || 99999 < this.int1)
                {
                    throw new DataValidatingException("\nInt1 property not between 0 and 99.999.", "HardAlarm_Int1");
                }
                return this.int1;
            }
        }

        public int Int2
        {
            set
            {
                if (0 > value || 99999 < value)
                {
                    throw new DataValidatingException(
                        "\nInt2 set value not between 0 and 99.999. Value was " + value + ".", "HardAlarm_Int2");
                }
                this.int2 = value;
            }
            get
            {
                if (0 > this.int2 || 99999 < this.int2)
                {
                    throw new DataValidatingException("\nInt2 property not between 0 and 99.999.", "HardAlarm_Int2");
                }
                return this.int2;
            }
        }

        public int Int3
        {
            set
            {
                if (0 > value || 99999 < value)
                {
                    throw new DataValidatingException(
                        "\nInt3 set value not between 0 and 99.999. Value was " + value + ".", "HardAlarm_Int3");
                }
                this.int3 = value;
            }
            get
            {
                if (0 > this.int3 || 99999 < this.int3)
                {
                    throw new DataValidatingException("\nInt3 property not between 0 and 99.999.", "HardAlarm_Int3");
                }
                return this.int3;
            }
        }

        public double Double1
        {
            set
            {
                // Inclusive range 0 to 99999.999. A NaN value passes, since every comparison with
                // NaN is false, while positive infinity throws. Double2 and Double3 apply the same
                // test.
                if (0 > value || 99999.999 < value)
                {
                    throw new DataValidatingException(
                        "\nDouble1 set value not between 0 and 99.999,999. Value was " + value + ".",
                        "HardAlarm_Double1");
                }
                this.double1 = value;
            }
            get
            {
                if (0 > this.double1 || 99999.999 < this.double1)
                {
                    throw new DataValidatingException("\nDouble1 property not between 0 and 99.999,999.",
                                                      "HardAlarm_Double1");
                }
                return this.double1;
            }
        }

        public double Double2
        {
            set
            {
                if (0 > value || 99999.999 < value)
                {
                    throw new DataValidatingException(
                        "\nDouble2 set value not between 0 and 99.999,999. Value was " + value + ".",
                        "HardAlarm_Double2");
                }
                this.double2 = value;
            }
            get
            {
                if (0 > this.double2 || 99999.999 < this.double2)
                {
                    throw new DataValidatingException("\nDouble2 property not between 0 and 99.999,999.",
                                                      "HardAlarm_Double2");
                }
                return this.double2;
            }
        }

        public double Double3
        {
            set
            {
                if (0 > value || 99999.999 < value)
                {
                    throw new DataValidatingException(
                        "\nDouble3 set value not between 0 and 99.999,999. Value was " + value + ".",
                        "HardAlarm_Double3");
                }
                this.double3 = value;
            }
            get
            {
                if (0 > this.double3 || 99999.999 < this.double3)
                {
                    throw new DataValidatingException("\nDouble3 property not between 0 and 99.999,999.",
                                                      "HardAlarm_Double3");
                }
                return this.double3;
            }
        }

        public long HardAlarmNo
        {
            set
            {
                // Only negative numbers throw; 0, the field default, is accepted.
                if (0 > value)
                {
                    throw new DataValidatingException(
                        "\nHardAlarmNo set value less than 0. Value was " + value + ".", "HardAlarm_HardAlarmNo");
                }
                this.hardAlarmNo = value;
            }
            get
            {
                if (0 > this.hardAlarmNo)
                {
                    throw new DataValidatingException("\nHardAlarmNo property less than 0.", "HardAlarm_HardAlarmNo");
                }
                return this.hardAlarmNo;
            }
        }

        /// <summary>
        /// String1 to String3 have no checks and may hold null when a constructor passes null in.
        /// </summary>
        public string String1
        {
            set { this.string1 = value; }
            get { return this.string1; }
        }

        public string String2
        {
            set { this.string2 = value; }
            get { return this.string2; }
        }

        public string String3
        {
            set { this.string3 = value; }
            get { return this.string3; }
        }

        #endregion

        #region Public member methods
        /// <summary>
        /// Enum1 has no field of its own: it reads and writes the same int3 field as Int3, so
        /// setting one changes the other. For example, after Int3 = 2, Enum1 returns the member
        /// whose value is 2, or throws if no member has it.
        /// </summary>
        public HARD_ALARM_DESCRIPTION_ENUM Enum1
        {
            set
            {
                if (!Enum.IsDefined(typeof(HARD_ALARM_DESCRIPTION_ENUM), value))
                {
                    throw new DataValidatingException("\nEnum1 set value not a valid enum. Value was " + value + ".", "HardAlarm_Enum1");
                }
                // This stores the member's number without Int3's 0 to 99999 check, so a member
                // with a negative or larger value would make a later Int3 read throw.
                this.int3 = (int)value;
            }
            get
            {
                // The check runs on the raw int, so a value written through Int3 that is not a
                // member makes this getter throw even though Int3 itself accepted it.
                if (!Enum.IsDefined(typeof(HARD_ALARM_DESCRIPTION_ENUM), this.int3))
                {
                    throw new DataValidatingException("\nEnum1 property not a valid enum.", "HardAlarm_Enum1");
                }
                return (HARD_ALARM_DESCRIPTION_ENUM)this.int3;
            }
        }

        #region clone
        public HardAlarm clone()
        {
            // Reads every value through the checking getters and writes them through the setters
            // of the 18-argument constructor, so a clone fails with DataValidatingException
            // whenever the source holds an invalid value; Enum1 is carried over because it shares
            // int3. Strings are copied as references, which is enough since strings are immutable.
            HardAlarm hardAlarm = new HardAlarm(this.Id, this.AlarmType, this.AlarmDescription, this.ScaleId,
                                                this.AlarmStatus, this.ProgramTime, this.ActualTime, this.IsActive,
                                                this.Int1, this.Int2, this.Int3, this.Double1, this.Double2,
                                                this.Double3, this.HardAlarmNo, this.String1,
                                                this.String2, this.String3);
            return hardAlarm;
        }
        #endregion
        #endregion

        #region Serialization Constructor
        /// <summary>
        /// Deserialization constructor required by the ISerializable pattern; field initializers
        /// have already run, so any field SerializationHelper does not restore keeps its default.
        /// </summary>
        public HardAlarm(SerializationInfo info, StreamingContext context) 
        {
            SerializationHelper.deserializeObject(info, this);
        }
        #endregion

        #region GetObjectData
        /// <summary>
        /// Paired with the constructor above; both pass the whole instance to SerializationHelper,
        /// which decides what is written and read.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            SerializationHelper.serializeObject(info, this);
        }
        #endregion
	}
}
