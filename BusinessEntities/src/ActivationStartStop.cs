/*
 * Holds one activation step of a program: a run time of 0..999 seconds, an activation method and
 * ten output ids, each either 0 or 10000..50000, on top of the ProgramLine base values. Three
 * constructors fill the base values, force the agitator to STOP and 0, then pass the step values
 * through the validating property setters, so a constructed object holds only in-range step
 * values. The getters repeat the same checks, so a value that reached a field without its setter
 * is caught when it is read. clone rebuilds the object from the getters through the typed
 * constructor that takes an id, then copies Activity and TypeStr by hand.
 */
using System;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// Step that switches up to ten logical outputs for ActivationTimeInSec seconds. Serialization
    /// is handled through SerializationHelper instead of the default field layout.
    /// </summary>
    [Serializable]
    // :nodoctoc
    public class ActivationStartStop : ProgramLine, ISerializable
    {
        /// <summary>
        /// Starts at 0, which lies inside 0..999, so an object built with the parameterless
        /// constructor reads ActivationTimeInSec without throwing.
        /// </summary>
        private int activationTimeInSec = 0;
        /// <summary>
        /// CONTINUE is a named member of ACTIVATIONMETHOD, so the getter's IsDefined check passes
        /// on a fresh object.
        /// </summary>
        private ACTIVATIONMETHOD activationMethod = ACTIVATIONMETHOD.CONTINUE;

        /// <summary>
        /// All ten outputs start at 0, the value the checks accept as unused, so an output that is
        /// never set does not make its getter throw.
        /// </summary>
        private int logicalOut1 = 0;
        private int logicalOut2 = 0;
        private int logicalOut3 = 0;
        private int logicalOut4 = 0;
        private int logicalOut5 = 0;
        private int logicalOut6 = 0;
        private int logicalOut7 = 0;
        private int logicalOut8 = 0;
        private int logicalOut9 = 0;
        private int logicalOut10 = 0;

        #region cstor
        /// <summary>
        /// Needed for deserialization and for callers that fill the object through properties.
        /// </summary>
        public ActivationStartStop()
        { }
        // :nodoctoc
        public ActivationStartStop(int id, int type, int stepNumber, int scaleId, int digitalAgitatorSpeed, int analogAgitatorSpeed,
            int fK_ProgramProcess_Number, int isActive, int activationTimeInSec, int method, int logicalOut1, int logicalOut2,
            int logicalOut3, int logicalOut4, int logicalOut5, int logicalOut6, int logicalOut7, int logicalOut8, int logicalOut9, int logicalOut10)
        {

            // The base values are assigned before any step value is validated; if a later setter
            // throws, the new expression fails and the caller gets no object.
            this.Id = id;
            // The cast accepts any int; this constructor itself does not check that the number
            // names a ProgramLineType member.
            this.Type = (ProgramLineType)type;
            this.StepNumber = stepNumber;
            this.ScaleId = scaleId;
            // The agitator is always set to STOP with analog speed 0, whatever is passed in.
            // Activation steps do not drive the agitator.
            this.DigitalAgitatorSpeed = AgitatorSpeed.STOP;
            this.AnalogAgitatorSpeed = 0;
            this.FK_ProgramProcess_Number = fK_ProgramProcess_Number;
            this.IsActive = isActive;

            // Each assignment goes through its validating setter, so one out-of-range argument
            // aborts construction with DataValidatingException.
            this.ActivationTimeInSec = activationTimeInSec;
            // Casting an int to an enum never fails by itself, so the IsDefined test in the
            // ActivationMethod setter is what rejects a number that names no ACTIVATIONMETHOD
            // member.
            this.ActivationMethod = (ACTIVATIONMETHOD)method;

            // Outputs are set in order 1 to 10, so with logicalOut1 = 0 and logicalOut2 = 60000
            // the first assignment passes and the second throws, naming LogicalOut2 in the
            // message.
            this.LogicalOut1 = logicalOut1;
            this.LogicalOut2 = logicalOut2;
            this.LogicalOut3 = logicalOut3;
            this.LogicalOut4 = logicalOut4;
            this.LogicalOut5 = logicalOut5;
            this.LogicalOut6 = logicalOut6;
            this.LogicalOut7 = logicalOut7;
            this.LogicalOut8 = logicalOut8;
            this.LogicalOut9 = logicalOut9;
            this.LogicalOut10 = logicalOut10;
        }
        // :nodoctoc
        public ActivationStartStop(int id, ProgramLineType type, int stepNumber, int scaleId, AgitatorSpeed digitalAgitatorSpeed, int analogAgitatorSpeed,
            int fK_ProgramProcess_Number, int isActive, int activationTimeInSec, ACTIVATIONMETHOD method, int logicalOut1, int logicalOut2,
            int logicalOut3, int logicalOut4, int logicalOut5, int logicalOut6, int logicalOut7, int logicalOut8, int logicalOut9, int logicalOut10)
        {

            // This overload takes the typed enums and assigns Id, which is why clone uses it to
            // keep the source's Id.
            this.Id = id;
            this.Type = type;
            this.StepNumber = stepNumber;
            this.ScaleId = scaleId;
            // The digitalAgitatorSpeed and analogAgitatorSpeed arguments are ignored here too.
            this.DigitalAgitatorSpeed = AgitatorSpeed.STOP;
            this.AnalogAgitatorSpeed = 0;
            this.FK_ProgramProcess_Number = fK_ProgramProcess_Number;
            this.IsActive = isActive;

            this.ActivationTimeInSec = activationTimeInSec;
            // Although method is already typed, an enum variable can hold any underlying number,
            // so the setter still checks it.
            this.ActivationMethod = method;

            this.LogicalOut1 = logicalOut1;
            this.LogicalOut2 = logicalOut2;
            this.LogicalOut3 = logicalOut3;
            this.LogicalOut4 = logicalOut4;
            this.LogicalOut5 = logicalOut5;
            this.LogicalOut6 = logicalOut6;
            this.LogicalOut7 = logicalOut7;
            this.LogicalOut8 = logicalOut8;
            this.LogicalOut9 = logicalOut9;
            this.LogicalOut10 = logicalOut10;
        }
        // :nodoctoc
        public ActivationStartStop(ProgramLineType type, int stepNumber, int scaleId, AgitatorSpeed digitalAgitatorSpeed, int analogAgitatorSpeed,
            int fK_ProgramProcess_Number, int isActive, int activationTimeInSec, ACTIVATIONMETHOD method, int logicalOut1, int logicalOut2,
            int logicalOut3, int logicalOut4, int logicalOut5, int logicalOut6, int logicalOut7, int logicalOut8, int logicalOut9, int logicalOut10)
        {

            // This overload has no id parameter and never assigns Id, so Id keeps whatever value
            // ProgramLine gives it.
            this.Type = type;
            this.StepNumber = stepNumber;
            this.ScaleId = scaleId;
            // The agitator arguments are ignored here as well.
            this.DigitalAgitatorSpeed = AgitatorSpeed.STOP;
            this.AnalogAgitatorSpeed = 0;
            this.FK_ProgramProcess_Number = fK_ProgramProcess_Number;
            this.IsActive = isActive;

            // For example, activationTimeInSec = 1000 throws here with the value 1000 in the
            // message, before any output is set.
            this.ActivationTimeInSec = activationTimeInSec;
            this.ActivationMethod = method;

            this.LogicalOut1 = logicalOut1;
            this.LogicalOut2 = logicalOut2;
            this.LogicalOut3 = logicalOut3;
            this.LogicalOut4 = logicalOut4;
            this.LogicalOut5 = logicalOut5;
            this.LogicalOut6 = logicalOut6;
            this.LogicalOut7 = logicalOut7;
            this.LogicalOut8 = logicalOut8;
            this.LogicalOut9 = logicalOut9;
            this.LogicalOut10 = logicalOut10;
        }
        #endregion

        #region properties
        // :nodoctoc
        public int ActivationTimeInSec
        {
            // The getter repeats the setter's range test; a stored 1200 that reached the field
            // without the setter throws on its first read.
            get
            {
                // ActivationTimeInSec must lie in 0..999 seconds inclusive.
                if (0 > activationTimeInSec
                    || 999 < activationTimeInSec)
                    throw new DataValidatingException("\nActivationTimeInSec property not between 0 and 999.", "ActivationStartStop_ActivationTimeInSec");
                return activationTimeInSec;
            }
            // Bounds are inclusive: 0 and 999 are stored, while -1 and 1000 throw before the
            // assignment, leaving the previous value in place.
            set
            {
                if (0 > value
                    || 999 < value)
                    throw new DataValidatingException("\nActivationTimeInSec set value not between 0 and 999. Value was " + value + ".", "ActivationStartStop_ActivationTimeInSec");
                activationTimeInSec = value;
            }
        }
        // :nodoctoc
        public ACTIVATIONMETHOD ActivationMethod
        {
            // Reading rechecks the stored value, since a number restored without the setter may
            // name no ACTIVATIONMETHOD member.
            get
            {
                // Since the setter rejects undefined values, a failure here points to a value
                // stored without the setter, such as through SerializationHelper.
                if (false == System.Enum.IsDefined(typeof(ACTIVATIONMETHOD), activationMethod))
                    throw new DataValidatingException("\nActivationMethod property not a valid enum.", "ActivationStartStop_ActivationMethod");
                return activationMethod;
            }
            set
            {
                // The check runs before the assignment, so a rejected value never replaces the
                // current method.
                if (false == System.Enum.IsDefined(typeof(ACTIVATIONMETHOD), value))
                    throw new DataValidatingException("\nActivationMethod set value not a valid enum. Value was " + value + ".", "ActivationStartStop_ActivationMethod");
                activationMethod = value;
            }
        }
        // :nodoctoc
        public int LogicalOut1
        {
            // The getter rechecks the field so an out-of-range output that bypassed the setter
            // surfaces when it is read, for example when clone reads it.
            get
            {
                // A logical output is either 0, meaning unused, or an id in 10000..50000. For
                // example, 0, 10000 and 50000 pass, while 1 and 50001 throw.
                if ((10000 > logicalOut1 || 50000 < logicalOut1) && 0 != logicalOut1)
                    throw new DataValidatingException("\nLogicalOut1 property not 0 or between 10.000 and 50.000, or 0.", "ActivationStartStop_LogicalOut1");
                return logicalOut1;
            }
            set
            {
                // The same rule applies on write as on read: 0 or 10000..50000.
                if ((10000 > value || 50000 < value) && 0 != value)
                    throw new DataValidatingException("\nLogicalOut1 set value not 0 or between 10.000 and 50.000, or 0. Value was " + value + ".", "ActivationStartStop_LogicalOut1");
                // A rejected value throws before this line, so the field keeps its previous value.
                logicalOut1 = value;
            }
        }
        // :nodoctoc
        public int LogicalOut2
        {
            // LogicalOut2 through LogicalOut10 apply the same 0 or 10000..50000 rule to their own
            // fields; a change to the range has to be made in all twenty getter and setter checks
            // to keep them in step.
            get
            {
                if ((10000 > logicalOut2 || 50000 < logicalOut2) && 0 != logicalOut2)
                    throw new DataValidatingException("\nLogicalOut2 property not 0 or between 10.000 and 50.000, or 0.", "ActivationStartStop_LogicalOut2");
                return logicalOut2;
            }
            set
            {
                if ((10000 > value || 50000 < value) && 0 != value)
                    throw new DataValidatingException("\nLogicalOut2 set value not 0 or between 10.000 and 50.000, or 0. Value was " + value + ".", "ActivationStartStop_LogicalOut2");
                logicalOut2 = value;
            }
        }
        // :nodoctoc
        public int LogicalOut3
        {
            get
            {
                if ((10000 > logicalOut3 || 50000 < logicalOut3) && 0 != logicalOut3)
                    throw new DataValidatingException("\nLogicalOut3 property not 0 or between 10.000 and 50.000, or 0.", "ActivationStartStop_LogicalOut3");
                return logicalOut3;
            }
            set
            {
                if ((10000 > value || 50000 < value) && 0 != value)
                    throw new DataValidatingException("\nLogicalOut3 set value not 0 or between 10.000 and 50.000, or 0. Value was " + value + ".", "ActivationStartStop_LogicalOut3");
                logicalOut3 = value;
            }
        }
        // :nodoctoc
        public int LogicalOut4
        {
            get
            {
                if ((10000 > logicalOut4 || 50000 < logicalOut4) && 0 != logicalOut4)
                    throw new DataValidatingException("\nLogicalOut4 property not 0 or between 10.000 and 50.000, or 0.", "ActivationStartStop_LogicalOut4");
                return logicalOut4;
            }
            set
            {
                if ((10000 > value || 50000 < value) && 0 != value)
                    throw new DataValidatingException("\nLogicalOut4 set value not 0 or between 10.000 and 50.000, or 0. Value was " + value + ".", "ActivationStartStop_LogicalOut4");
                logicalOut4 = value;
            }
        }
        // :nodoctoc
        public int LogicalOut5
        {
            get
            {
                if ((10000 > logicalOut5 || 50000 < logicalOut5) && 0 != logicalOut5)
                    throw new DataValidatingException("\nLogicalOut5 property not 0 or between 10.000 and 50.000, or 0.", "ActivationStartStop_LogicalOut5");
                return logicalOut5;
            }
            set
            {
                if ((10000 > value || 50000 < value) && 0 != value)
                    throw new DataValidatingException("\nLogicalOut5 set value not 0 or between 10.000 and 50.000, or 0. Value was " + value + ".", "ActivationStartStop_LogicalOut5");
                logicalOut5 = value;
            }
        }
        // :nodoctoc
        public int LogicalOut6
        {
            get
            {
                if ((10000 > logicalOut6 || 50000 < logicalOut6) && 0 != logicalOut6)
                    throw new DataValidatingException("\nLogicalOut6 property not 0 or between 10.000 and 50.000, or 0.", "ActivationStartStop_LogicalOut6");
                return logicalOut6;
            }
            set
            {
                if ((10000 > value || 50000 < value) && 0 != value)
                    throw new DataValidatingException("\nLogicalOut6 set value not 0 or between 10.000 and 50.000, or 0. Value was " + value + ".", "ActivationStartStop_LogicalOut6");
                logicalOut6 = value;
            }
        }
        // :nodoctoc
        public int LogicalOut7
        {
            get
            {
                if ((10000 > logicalOut7 || 50000 < logicalOut7) && 0 != logicalOut7)
                    throw new DataValidatingException("\nLogicalOut7 property not 0 or between 10.000 and 50.000, or 0.", "ActivationStartStop_LogicalOut7");
                return logicalOut7;
            }
            set
            {
                if ((10000 > value || 50000 < value) && 0 != value)
                    throw new DataValidatingException("\nLogicalOut7 set value not 0 or between 10.000 and 50.000, or 0. Value was " + value + ".", "ActivationStartStop_LogicalOut7");
                logicalOut7 = value;
            }
        }
        // :nodoctoc
        public int LogicalOut8
        {
            get
            {
                if ((10000 > logicalOut8 || 50000 < logicalOut8) && 0 != logicalOut8)
                    throw new DataValidatingException("\nLogicalOut8 property not 0 or between 10.000 and 50.000, or 0.", "ActivationStartStop_LogicalOut8");
                return logicalOut8;
            }
            set
            {
                if ((10000 > value || 50000 < value) && 0 != value)
                    throw new DataValidatingException("\nLogicalOut8 set value not 0 or between 10.000 and 50.000, or 0. Value was " + value + ".", "ActivationStartStop_LogicalOut8");
                logicalOut8 = value;
            }
        }
        // :nodoctoc
        public int LogicalOut9
        {
            get
            {
                if ((10000 > logicalOut9 || 50000 < logicalOut9) && 0 != logicalOut9)
                    throw new DataValidatingException("\nLogicalOut9 property not 0 or between 10.000 and 50.000, or 0.", "ActivationStartStop_LogicalOut9");
                return logicalOut9;
            }
            set
            {
                if ((10000 > value || 50000 < value) && 0 != value)
                    throw new DataValidatingException("\nLogicalOut9 set value not 0 or between 10.000 and 50.000, or 0. Value was " + value + ".", "ActivationStartStop_LogicalOut9");
                logicalOut9 = value;
            }
        }
        // :nodoctoc
        public int LogicalOut10
        {
            get
            {
                if ((10000 > logicalOut10 || 50000 < logicalOut10) && 0 != logicalOut10)
                    throw new DataValidatingException("\nLogicalOut10 property not 0 or between 10.000 and 50.000, or 0.", "ActivationStartStop_LogicalOut10");
                return logicalOut10;
            }
            set
            {
                // Negative values fail too, since any value below 10000 other than 0 is rejected;
                // -1 throws, just as 9999 does.
                if ((10000 > value || 50000 < value) && 0 != value)
                    throw new DataValidatingException("\nLogicalOut10 set value not 0 or between 10.000 and 50.000, or 0. Value was " + value + ".", "ActivationStartStop_LogicalOut10");
                logicalOut10 = value;
            }
        }
        #endregion

        #region deep copy
        /// <summary>
        /// Builds a separate object through the validating constructor. Because that constructor
        /// forces STOP and 0, the copy's agitator values do not follow the source.
        /// </summary>
        public override ProgramLine clone()
        {
            // Every argument is read through a validating getter, so clone throws
            // DataValidatingException if any stored step value is out of range, as can happen
            // after deserialization.
            ActivationStartStop psp = new ActivationStartStop(Id, Type, StepNumber, ScaleId, DigitalAgitatorSpeed, AnalogAgitatorSpeed, FK_ProgramProcess_Number,
                        IsActive, ActivationTimeInSec, ActivationMethod, LogicalOut1, LogicalOut2, LogicalOut3, LogicalOut4, LogicalOut5, LogicalOut6,
                        LogicalOut7, LogicalOut8, LogicalOut9, LogicalOut10);
            // Activity and TypeStr are not constructor parameters, so they are copied after
            // construction; without these lines the copy would not carry the source's values.
            psp.Activity = this.Activity;
            psp.TypeStr = this.TypeStr;
            // The result is typed as ProgramLine, so callers must cast it back to
            // ActivationStartStop to reach the step properties.
            return psp;
        }
        #endregion deep copy

        #region Deserialization Constructor
        /// <summary>
        /// Serialization constructor. SerializationHelper fills the fields directly, so the range
        /// checks only run when the properties are read later.
        /// </summary>
        public ActivationStartStop(SerializationInfo info, StreamingContext context)
        {
            // Field initializers run before this body, so any field the helper leaves unset keeps
            // 0 or CONTINUE rather than an undefined value.
            SerializationHelper.deserializeObject(info, this);
        }
        #endregion Deserialization Constructor
        #region Serialization Method
        /// <summary>
        /// Writes through the same helper, so both sides must stay in step with the field set.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            SerializationHelper.serializeObject(info, this);
        }
        #endregion Serialization Method
    }
}
