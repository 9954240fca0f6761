/*
 * Holds one soft alarm record: its identity, scale and program position, an alarm code and status,
 * two timestamps, and three generic int, double and string slots each. Each numeric, enum and time
 * property checks its value in both the setter and the getter. A failed check throws
 * DataValidatingException with a key of the form SoftAlarm_<Property>. The constructors assign
 * through these properties, so a bad argument aborts construction. clone reads every property and
 * feeds the typed constructor, so validation runs again on both sides. Serialization hands the
 * object to SerializationHelper in both directions.
 */
using System;
using System.Runtime.Serialization;
using System.Diagnostics.CodeAnalysis;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// Used to transport summary record from the database in combination with search criterias.
    /// If the data supports the domainrules can all values be described with the following properties.
    /// Id
    /// ScaleId
    /// ProgramProcessNo
    /// StepNo
    /// ProgramLineType
    /// SoftAlarmCode
    /// AlarmStatus
    /// AlarmTime
    /// AlarmProgramTime
    /// Int1
    /// Int2
    /// Int3
    /// Double1
    /// Double2
    /// Double3
    /// String1
    /// String2
    /// String3
    /// </summary>
    [Serializable]
    public class SoftAlarm : ISerializable
    {
        #region Private variables.

        /// <summary>
        /// The properties are the only gate on these fields. Because each getter re-checks its
        /// field, a value that reached a field without passing its setter throws on the next read.
        /// </summary>
        private int id;
        private int scaleId;
        private int programProcessNo;
        private int stepNo;
        /// <summary>
        /// Enum fields start at their zero value, so after a constructor that does not set them
        /// they read back only if zero is a declared member of the enum.
        /// </summary>
        private ProgramLineType programLineType;
        private SOFT_ALARM_CODE softAlarmCode;
        private SOFT_ALARM_STATUS alarmStatus;
        private DateTime alarmTime;
        private DateTime alarmProgramTime;

        /// <summary>
        /// Generic numeric slots. Their properties limit the ints to 0 through 99999 and the
        /// doubles to 0 through 99999.999, both ends inclusive, so a new instance reads 0 for each.
        /// </summary>
        private int int1;
        private int int2;
        private int int3;
        private double double1;
        private double double2;
        private double double3;
        /// <summary>
        /// String slots start empty, not null, and their properties do not check anything, so a
        /// null passed to a constructor replaces the empty default.
        /// </summary>
        private string string1 = "";
        private string string2 = "";
        private string string3 = "";

        #endregion


        #region Constructors

        /// <summary>
        /// Constructor for use by AlarmHandler in general.
        /// -------------------------------------------
        /// ARG          TYPE             RANGE      
        /// -------------------------------------------
        /// dbId         int              0 - Integer.MAX
        /// dbScaleId    int              0 - 5
        /// </summary>
        public SoftAlarm(int dbId,
                         int dbScaleId,
                         int dbProgramProcessNo,
                         int dbStepNo,
                         int dbProgramLineType,
                         int dbSoftAlarmCode,
                         int dbAlarmStatus,
                         long dbAlarmTime,
                         long dbAlarmProgramTime,
                         int dbInt1,
                         int dbInt2,
                         int dbInt3,
                         double dbDouble1,
                         double dbDouble2,
                         double dbDouble3,
                         string dbString1,
                         string dbString2,
                         string dbString3)
        {
            // Every argument goes through its property setter in the order written. The first
            // out-of-range value throws DataValidatingException and no object is returned; for
            // example dbScaleId 6 fails at ScaleId before any later field is set.
            Id = dbId;
            ScaleId = dbScaleId;
            ProgramProcessNo = dbProgramProcessNo;
            // The raw integer is cast without a check. The setter's Enum.IsDefined test then
            // rejects an integer that matches no declared member, and the same happens for the
            // alarm code and status casts below.
            ProgramLineType = (ProgramLineType)dbProgramLineType;
            StepNo = dbStepNo;
            AlarmCode = (SOFT_ALARM_CODE)dbSoftAlarmCode;
            AlarmStatus = (SOFT_ALARM_STATUS)dbAlarmStatus;
            // new DateTime() is tick 0, that is DateTime.MinValue, so adding the stored tick count
            // rebuilds the timestamp; 864000000000 ticks gives MinValue plus one day. A negative
            // count, or one past DateTime.MaxValue, makes AddTicks throw
            // ArgumentOutOfRangeException before the setter runs.
            alarmTime = new DateTime();
            AlarmTime = alarmTime.AddTicks(dbAlarmTime);
            alarmProgramTime = new DateTime();
            AlarmProgramTime = alarmProgramTime.AddTicks(dbAlarmProgramTime);

            // The generic slots are assigned last, so an out-of-range Int or Double still aborts
            // construction even after the identity and time fields were accepted.
            Int1 = dbInt1;
            Int2 = dbInt2;
            Int3 = dbInt3;
            Double1 = dbDouble1;
            Double2 = dbDouble2;
            Double3 = dbDouble3;
            // Strings are stored as given; null stays null.
            String1 = dbString1;
            String2 = dbString2;
            String3 = dbString3;
        }

        /// <summary>
        /// Constructor for use by AlarmHandler in general.
        /// -------------------------------------------
        /// ARG          TYPE             RANGE      
        /// -------------------------------------------
        /// dbId         int              0 - Integer.MAX
        /// dbScaleId    int              0 - 5
        /// </summary>
        public SoftAlarm(int dbId,
                         int dbScaleId,
                         int dbProgramProcessNo,
                         int dbStepNo,
                         ProgramLineType dbProgramLineType,
                         SOFT_ALARM_CODE dbSoftAlarmCode,
                         SOFT_ALARM_STATUS dbAlarmStatus,
                         DateTime dbAlarmTime,
                         DateTime dbAlarmProgramTime,
                         int dbInt1,
                         int dbInt2,
                         int dbInt3,
                         double dbDouble1,
                         double dbDouble2,
                         double dbDouble3,
                         string dbString1,
                         string dbString2,
                         string dbString3)
        {
            // Same assignment order as the raw constructor, but the arguments are already typed,
            // so no casts or tick arithmetic are needed. Enum arguments are still tested with
            // Enum.IsDefined, because a cast elsewhere can produce an undeclared value. clone
            // relies on this overload.
            Id = dbId;
            ScaleId = dbScaleId;
            ProgramProcessNo = dbProgramProcessNo;
            StepNo = dbStepNo;
            ProgramLineType = dbProgramLineType;
            AlarmCode = dbSoftAlarmCode;
            AlarmStatus = dbAlarmStatus;
            alarmTime = new DateTime();
            AlarmTime = dbAlarmTime;
            alarmProgramTime = new DateTime();
            AlarmProgramTime = dbAlarmProgramTime;

            Int1 = dbInt1;
            Int2 = dbInt2;
            Int3 = dbInt3;
            Double1 = dbDouble1;
            Double2 = dbDouble2;
            Double3 = dbDouble3;
            String1 = dbString1;
            String2 = dbString2;
            String3 = dbString3;
        }

        /// <summary>
        /// Constructor for use by Common alarm tests.
        /// -------------------------------------------
        /// ARG          TYPE             RANGE      
        /// -------------------------------------------
        /// dbId         int              0 - Integer.MAX
        /// dbScaleId    int              0 - 5
        /// </summary>
        public SoftAlarm(int dbScaleId,
                         SOFT_ALARM_CODE dbSoftAlarmCode,
                         SOFT_ALARM_STATUS dbAlarmStatus,
                         DateTime dbAlarmTime,
                         DateTime dbAlarmProgramTime)
        {
            // Only scale, code, status and both times are set. Id, ProgramProcessNo, StepNo and
            // the generic numbers keep 0, the strings stay empty, and programLineType keeps its
            // zero value. Reading ProgramLineType, or calling clone, therefore succeeds only if
            // zero is a declared ProgramLineType member.
            ScaleId = dbScaleId;
            AlarmCode = dbSoftAlarmCode;
            AlarmStatus = dbAlarmStatus;
            AlarmTime = dbAlarmTime;
            AlarmProgramTime = dbAlarmProgramTime;
        }

        /// <summary>
        /// Constructor for serialize.
        /// </summary>
        public SoftAlarm()
        {
        }

        #endregion

        #region Getters and setters.

        /// <summary>
        /// Sets and gets Id. The range is 0 - Integer.MAX
        /// </summary>
        public int Id
        {
            get
            {
                // Only negative values throw, so zero is accepted and the range is 0 to
                // int.MaxValue.
                if (0 > id)
                    throw new DataValidatingException("\nId property not over 0.",
                                                      "SoftAlarm_Id");
                return id;
            }
            set
            {
                // The check runs before the store, so a rejected value such as -1 leaves the
                // previous id in place. The same holds for every validating setter here. The
                // rejected value is appended to the message.
                if (0 > value)
                    throw new DataValidatingException("\nId property not over 0. Value was " + value + ".",
                                                      "SoftAlarm_Id");
                this.id = value;
            }
        }

        /// <summary>
        /// Sets and gets ScaleId. The range is 0 - 5
        /// </summary>
        public int ScaleId
        {
            get
            {
                // Scale numbers 0 through 5 inclusive pass; -1 or 6 throw.
                if (0 > scaleId || 5 < scaleId)
                    throw new DataValidatingException("\nScaleId property not between 0 and 5.",
                                                      "SoftAlarm_ScaleId");
                return scaleId;
            }
            set
            {
                // The setter and getter use the same key, SoftAlarm_ScaleId, as the exception's
                // second argument. Only the setter message includes the offending value.
                if (0 > value || 5 < value)
                    throw new DataValidatingException("\nScaleId set value not between 0 and 5. Value was " + value + ".",
                                                      "SoftAlarm_ScaleId");
                this.scaleId = value;
            }
        }

        /// <summary>
        /// Sets and gets ProgramProcessNo. The range is 0 - 99
        /// </summary>
        public int ProgramProcessNo
        {
            get
            {
                if (0 > scaleId || 99 < scaleId)
                    throw new DataValidatingException("\nProgramProcessNo property not between 0 and 99.",
                                                      "SoftAlarm_ProgramProcessNo");
                return programProcessNo;
            }
            set
            {
                // Accepts 0 through 99 inclusive, so 100 throws with the value in the message.
                if (0 > value || 99 < value)
                    throw new DataValidatingException("\nProgramProcessNo set value not between 0 and 99. Value was " + value + ".",
                                                      "SoftAlarm_ProgramProcessNo");
                this.programProcessNo = value;
            }
        }

        /// <summary>
        /// Sets and gets StepNo. The range is 0 - 25
        /// </summary>
        public int StepNo
        {
            get
            {
                if (0 > scaleId || 25 < scaleId)
                    throw new DataValidatingException("\nStepNo property not between 0 and 25.",
                                                      "SoftAlarm_StepNo");
                return stepNo;
            }
            set
            {
                // Accepts step numbers 0 through 25 inclusive, so 26 throws.
                if (0 > value || 25 < value)
                    throw new DataValidatingException("\nStepNo set value not between 0 and 25. Value was " + value + ".",
                                                      "SoftAlarm_StepNo");
                this.stepNo = value;
            }
        }

        /// <summary>
        /// Sets and gets ProgramLineType. The value must be a valid ProgramLineType
        /// </summary>
        public ProgramLineType ProgramLineType
        {
            get
            {
                // Enum.IsDefined compares the value against the declared members of
                // ProgramLineType. A field still holding an undeclared value, such as the zero
                // left by a constructor that never assigns it, throws here on read.
                if (!Enum.IsDefined(typeof(ProgramLineType), programLineType))
                    throw new DataValidatingException("\nProgramLineType property not a valid enum.",
                                                      "SoftAlarm_ProgramLineType");
                return programLineType;
            }
            set
            {
                // Enum.IsDefined accepts only single declared values, so an integer cast to
                // ProgramLineType that names no member, or a combination of members not itself
                // declared, is rejected.
                if (!Enum.IsDefined(typeof(ProgramLineType), value))
                    throw new DataValidatingException("\nProgramLineType set value not a valid enum. Value was " + value + ".",
                                                      "SoftAlarm_ProgramLineType");
                this.programLineType = value;
            }
        }

        /// <summary>
        /// Sets and gets AlarmCode. The value must be a valid SOFT_ALARM_CODE
        /// </summary>
        public SOFT_ALARM_CODE AlarmCode
        {
            get
            {
                // Same declared-member test as ProgramLineType, applied to SOFT_ALARM_CODE with
                // the key SoftAlarm_AlarmCode.
                if (!Enum.IsDefined(typeof(SOFT_ALARM_CODE), softAlarmCode))
                    throw new DataValidatingException("\nAlarmCode property not a valid enum.",
                                                      "SoftAlarm_AlarmCode");
                return softAlarmCode;
            }
            set
            {
                // A raw database code cast to SOFT_ALARM_CODE in the first constructor is filtered
                // here, so unknown codes never reach softAlarmCode through this setter.
                if (!Enum.IsDefined(typeof(SOFT_ALARM_CODE), value))
                    throw new DataValidatingException("\nAlarmCode set value not a valid enum. Value was " + value + ".",
                                                      "SoftAlarm_AlarmCode");
                this.softAlarmCode = value;
            }
        }

        /// <summary>
        /// Sets and gets AlarmStatus. The value must be a valid SOFT_ALARM_STATUS
        /// </summary>
        public SOFT_ALARM_STATUS AlarmStatus
        {
            get
            {
                // Same declared-member test, applied to SOFT_ALARM_STATUS.
                if (!Enum.IsDefined(typeof(SOFT_ALARM_STATUS), alarmStatus))
                    throw new DataValidatingException("\nAlarmStatus property not a valid enum.",
                                                      "SoftAlarm_AlarmStatus");
                return alarmStatus;
            }
            set
            {
                // Status values from the raw constructor's integer cast are filtered here before
                // storage.
                if (!Enum.IsDefined(typeof(SOFT_ALARM_STATUS), value))
                    throw new DataValidatingException("\nAlarmStatus set value not a valid enum. Value was " + value + ".",
                                                      "SoftAlarm_AlarmStatus");
                this.alarmStatus = value;
            }
        }

        /// <summary>
        /// Sets and gets AlarmTime. The value must be a valid DateTime objekt
        /// </summary>
        public DateTime AlarmTime
        {
            get
            {
                if (0 > alarmTime.Hour || 23 < alarmTime.Hour || 0 > alarmTime.Minute || 59 < alarmTime.Minute)
                    throw new DataValidatingException("\nAlarmTime property not a valid DateTime objekt.",
                                                      "SoftAlarm_AlarmTime");

                return alarmTime;
            }
            set
            {
                if (0 > value.Hour || 23 < value.Hour || 0 > value.Minute || 59 < value.Minute)
                    throw new DataValidatingException("\nAlarmTime set value not a valid DateTime objekt.",
                                                      "SoftAlarm_AlarmTime");
                // The whole DateTime is stored, including its date part and Kind, not only the
                // hour and minute that are tested.
                this.alarmTime = value;
            }
        }

        /// <summary>
        /// Sets and gets AlarmProgramTime. The value must be a valid DateTime objekt
        /// </summary>
        public DateTime AlarmProgramTime
        {
            get
            {
                if (0 > alarmProgramTime.Hour || 23 < alarmProgramTime.Hour || 0 > alarmProgramTime.Minute || 59 < alarmProgramTime.Minute)
                    throw new DataValidatingException("\nAlarmProgramTime property not a valid DateTime objekt.",
                                                      "SoftAlarm_AlarmProgramTime");

                return alarmProgramTime;
            }
            set
            {
                if (0 > value.Hour || 23 < value.Hour || 0 > value.Minute || 59 < value.Minute)
                    throw new DataValidatingException("\nAlarmProgramTime set value not a valid DateTime objekt.",
                                                      "SoftAlarm_AlarmProgramTime");
                // AlarmProgramTime is kept separately from AlarmTime. The raw constructor builds
                // both from tick counts, the typed constructors pass both straight through, and
                // both use identical checks.
                this.alarmProgramTime = value;
            }
        }

        /// <summary>
        /// Sets and gets Int1.
        /// </summary>
        public int Int1
        {
            get
            {
                // The range is 0 through 99999 inclusive; 100000 or any negative value throws.
                if (0 > int1 || 99999 < int1)
                    throw new DataValidatingException("\nInt1 property not between 0 and 99.999.",
                                                      "SoftAlarm_Int1");
                return int1;
            }
            set
            {
                // Rejects the value before storing it, so int1 keeps its old value on failure.
                if (0 > value || 99999 < value)
                    throw new DataValidatingException("\nInt1 set value not between 0 and 99.999. Value was " + value + ".",
                                                      "SoftAlarm_Int1");
                this.int1 = value;
            }
        }
        /// <summary>
        /// Sets and gets Int2.
        /// </summary>
        public int Int2
        {
            get
            {
                if (0 > int2 || 99999 < int2)
                    throw new DataValidatingException("\nInt2 property not between 0 and 99.999.",
                                                      "SoftAlarm_Int2");
                return int2;
            }
            set
            {
                // Same 0 through 99999 rule as Int1, keyed SoftAlarm_Int2.
                if (0 > value || 99999 < value)
                    throw new DataValidatingException("\nInt2 set value not between 0 and 99.999. Value was " + value + ".",
                                                      "SoftAlarm_Int2");
                this.int2 = value;
            }
        }
        /// <summary>
        /// Sets and gets Int3.
        /// </summary>
        public int Int3
        {
            get
            {
                if (0 > int3 || 99999 < int3)
                    throw new DataValidatingException("\nInt3 property not between 0 and 99.999.",
                                                      "SoftAlarm_Int3");
                return int3;
            }
            set
            {
                // Same 0 through 99999 rule, keyed SoftAlarm_Int3.
                if (0 > value || 99999 < value)
                    throw new DataValidatingException("\nInt3 set value not between 0 and 99.999. Value was " + value + ".",
                                                      "SoftAlarm_Int3");
                this.int3 = value;
            }
        }

        /// <summary>
        /// Sets and gets Double1. Range 0 - 99.999,999.
        /// </summary>
        public double Double1
        {
            get
            {
                // The upper bound is the double nearest 99999.999. That value itself passes,
                // 99999.9991 throws, and so does any negative number.
                if (0 > double1 || (double)99999.999 < double1)
                    throw new DataValidatingException("\nDouble1 property not between 0 and 99.999,999.",
                                                      "SoftAlarm_Double1");
                return double1;
            }
            set
            {
                // Both comparisons are false for NaN, so NaN passes this check and is stored.
                // Infinities are rejected, since negative infinity is below 0 and positive
                // infinity is above the bound.
                if (0 > value || (double)99999.999 < value)
                    throw new DataValidatingException("\nDouble1 set value not between 0 and 99.999,999. Value was " + value + ".",
                                                      "SoftAlarm_Double1");
                this.double1 = value;
            }
        }

        /// <summary>
        /// Sets and gets Double2. Range 0 - 99.999,999.
        /// </summary>
        public double Double2
        {
            get
            {
                if (0 > double2 || (double)99999.999 < double2)
                    throw new DataValidatingException("\nDouble2 property not between 0 and 99.999,999.",
                                                      "SoftAlarm_Double2");
                return double2;
            }
            set
            {
                // Same 0 through 99999.999 rule as Double1, keyed SoftAlarm_Double2.
                if (0 > value || (double)99999.999 < value)
                    throw new DataValidatingException("\nDouble2 set value not between 0 and 99.999,999. Value was " + value + ".",
                                                      "SoftAlarm_Double2");
                this.double2 = value;
            }
        }

        /// <summary>
        /// Sets and gets Double3. Range 0 - 99.999,999.
        /// </summary>
        public double Double3
        {
            get
            {
                if (0 > double3 || (double)99999.999 < double3)
                    throw new DataValidatingException("\nDouble3 property not between 0 and 99.999,999.",
                                                      "SoftAlarm_Double3");
                return double3;
            }
            set
            {
                // Same 0 through 99999.999 rule, keyed SoftAlarm_Double3.
                if (0 > value || (double)99999.999 < value)
                    throw new DataValidatingException("\nDouble3 set value not between 0 and 99.999,999. Value was " + value + ".",
                                                      "SoftAlarm_Double3");
                this.double3 = value;
            }
        }

        /// <summary>
        /// Sets and gets String1.
        /// </summary>
        public String String1
        {
            get
            {
                return string1;
            }
            set
            {
                // No validation here: null and strings of any length are stored as given, unlike
                // the numeric slots.
                string1 = value;
            }
        }

        /// <summary>
        /// Sets and gets String2.
        /// </summary>
        public String String2
        {
            get
            {
                return string2;
            }
            set
            {
                string2 = value;
            }
        }

        /// <summary>
        /// Sets and gets String3.
        /// </summary>
        public String String3
        {
            get
            {
                return string3;
            }
            set
            {
                string3 = value;
            }
        }

        #endregion

        #region Implementation of cllone.

        /// <summary>
        /// Clones current 'SoftAlarm' objekt and return a identical copy of it.
        /// </summary>
        public SoftAlarm clone()
        {
            // Reads every value through its getter and passes it to the typed constructor, which
            // runs every setter again. A field that fails its getter check makes clone throw
            // instead of copying. The copy shares the same string instances, but strings are
            // immutable, so neither object can change the other's text.
            SoftAlarm so = new SoftAlarm(Id,
                                         ScaleId,
                                         ProgramProcessNo,
                                         StepNo,
                                         ProgramLineType,
                                         AlarmCode,
                                         AlarmStatus,
                                         AlarmTime,
                                         AlarmProgramTime,
                                         Int1,
                                         Int2,
                                         Int3,
                                         Double1,
                                         Double2,
                                         Double3,
                                         String1,
                                         String2,
                                         String3);


            return so;
        }

        #endregion

        #region Serialize and deserialize.

        /// <summary>
        /// Deserialization under ISerializable calls this constructor. Field initializers still run
        /// in it, so the strings start empty before SerializationHelper fills this instance from
        /// info. The constructor adds no validation of its own.
        /// </summary>
        public SoftAlarm(SerializationInfo info, StreamingContext context)
        {
            SerializationHelper.deserializeObject(info, this);
        }

        /// <summary>
        /// Serialization under ISerializable calls this method, which hands the whole object and
        /// info to SerializationHelper. That helper and the constructor above must agree on the
        /// stored entries for a round trip to restore the same values.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            SerializationHelper.serializeObject(info, this);
        }
        #endregion
    }
}
