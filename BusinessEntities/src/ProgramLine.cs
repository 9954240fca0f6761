/*
 * Defines the shared, validated fields of a program step. Each setter rejects an out-of-range
 * number or undefined enum value with a DataValidatingException tagged with a "ProgramLine_" key.
 * Each getter checks the same rule again, because derived classes can write the protected fields
 * directly. Lines sort by StepNumber through CompareTo, text fields lose their single quotes on
 * assignment, and derived classes supply construction and can override clone.
 */
using System;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    [Serializable]
    // :nodoctoc
    public abstract class ProgramLine : System.IComparable
    {
        #region members
        /// <summary>
        /// The field defaults all pass the getter checks, so a fresh line reads back without
        /// exceptions. A derived class that assigns these fields directly bypasses the setters, and
        /// a bad value is only caught the next time it is read.
        /// </summary>
        protected int id = 0;
        protected ProgramLineType type = ProgramLineType.DEFAULT;
        protected string typeStr = "";
        protected int stepNumber = 0;
        protected int scaleId = 0;
        protected AgitatorSpeed digitalAgitatorSpeed = AgitatorSpeed.MIDDLE;
        protected int analogAgitatorSpeed = 0;
        protected int fK_ProgramProcess_Number = 0;
        protected string activity = "";
        protected int isActive = 1;
        #endregion members

        #region properties
        // :nodoctoc
        public int Id
        {
            get
            {
                // Negative ids are rejected; 0 is allowed and is the default.
                if (0 > id)
                    throw new DataValidatingException("\nId property less than 0.", "ProgramLine_Id");
                return id;
            }
            set
            {
                if (0 > value)
                    throw new DataValidatingException("\nId set value less than 0. Value was " + value + ".", "ProgramLine_Id");
                id = value;
            }
        }
        // :nodoctoc
        public ProgramLineType Type
        {
            get
            {
                // Enum.IsDefined catches an integer cast to ProgramLineType that matches no
                // member, which the cast alone lets through.
                if (false == System.Enum.IsDefined(typeof(ProgramLineType), type))
                    throw new DataValidatingException("\nType property not a valid enum.", "ProgramLine_Type");
                return type;
            }
            set
            {
                if (false == System.Enum.IsDefined(typeof(ProgramLineType), value))
                    throw new DataValidatingException("\nType set value not a valid enum. Value was " + value + ".", "ProgramLine_Type");
                type = value;
            }
        }
        // :nodoctoc
        public string TypeStr
        {
            get
            {
                return typeStr;
            }
            set
            {
                // Single quotes are dropped, so "a'b" is stored as "ab". A null value throws
                // NullReferenceException from Replace before anything is stored.
                value = value.Replace("'", ""); // * remove any invalid character
                typeStr = value;
            }
        }
        // :nodoctoc
        public int StepNumber
        {
            get
            {
                // The valid range is 0 to 25 inclusive: 25 passes and 26 throws.
                if (0 > stepNumber
                    || 25 < stepNumber)
                    throw new DataValidatingException("\nStepNumber property not between 0 and 25.", "ProgramLine_StepNumber");
                return stepNumber;
            }
            set
            {
                if (0 > value
                    || 25 < value)
                    throw new DataValidatingException("\nStepNumber set value not between 0 and 25. Value was " + value + ".", "ProgramLine_StepNumber");
                stepNumber = value;
            }
        }
        // :nodoctoc
        public int ScaleId
        {
            get
            {
                // Scale ids 0 to 5 inclusive are accepted.
                if (0 > scaleId
                    || 5 < scaleId)
                    throw new DataValidatingException("\nScaleId property not between 0 and 5.", "ProgramLine_ScaleId");
                return scaleId;
            }
            set
            {
                if (0 > value
                    || 5 < value)
                    throw new DataValidatingException("\nScaleId set value not between 0 and 5. Value was " + value + ".", "ProgramLine_ScaleId");
                scaleId = value;
            }
        }
        // :nodoctoc
        public AgitatorSpeed DigitalAgitatorSpeed
        {
            get
            {
                if (false == System.Enum.IsDefined(typeof(AgitatorSpeed), digitalAgitatorSpeed))
                    throw new DataValidatingException("\nDigitalAgitatorSpeed property not a valid enum. ", "ProgramLine_DigitalAgitatorSpeed");
                return digitalAgitatorSpeed;
            }
            set
            {
                if (false == System.Enum.IsDefined(typeof(AgitatorSpeed), value))
                    throw new DataValidatingException("\nDigitalAgitatorSpeed set value not a valid enum. Value was " + value + ".", "ProgramLine_DigitalAgitatorSpeed");
                digitalAgitatorSpeed = value;
            }
        }
        //:nodoctoc
        public int AnalogAgitatorSpeed
        {
            get
            {
                // Analog speed is checked only against the 0 to 100 range. Nothing ties it to
                // DigitalAgitatorSpeed, so the two can hold independent values.
                if (0 > analogAgitatorSpeed
                    || 100 < analogAgitatorSpeed)
                    throw new DataValidatingException("\nAnalogAgitatorSpeed property not between 0 and 100.", "ProgramLine_AnalogAgitatorSpeed");
                return analogAgitatorSpeed;
            }
            set
            {
                if (0 > value
                    || 100 < value)
                    throw new DataValidatingException("\nAnalogAgitatorSpeed set value not between 0 and 100. Value was " + value + ".", "ProgramLine_AnalogAgitatorSpeed");
                analogAgitatorSpeed = value;
            }
        }
        // :nodoctoc
        public int FK_ProgramProcess_Number
        {
            get
            {
                // Accepts 0 to 99 inclusive; the default 0 is in range.
                if (0 > fK_ProgramProcess_Number
                    || 99 < fK_ProgramProcess_Number)
                    throw new DataValidatingException("\nFK_ProgramProcess_Number property not between 0 and 99.", "ProgramLine_FK_ProgramProcess_Number");
                return fK_ProgramProcess_Number;
            }
            set
            {
                if (0 > value
                    || 99 < value)
                    throw new DataValidatingException("\nFK_ProgramProcess_Number set value not between 0 and 99. Value was " + value + ".", "ProgramLine_FK_ProgramProcess_Number");
                fK_ProgramProcess_Number = value;
            }
        }
        // :nodoctoc
        public string Activity
        {
            get
            {
                return activity;
            }
            set
            {
                // Uses the same quote stripping as TypeStr and follows the same rule on null.
                value = value.Replace("'", ""); // * remove any invalid character
                activity = value;
            }
        }
        // :nodoctoc
        public int IsActive
        {
            get
            {
                // Works as a flag: only 0 and 1 pass, and new lines start at 1.
                if (0 > isActive
                    || 1 < isActive)
                    throw new DataValidatingException("\nIsActive property not between 0 and 1.", "ProgramLine_IsActive");
                return isActive;
            }
            set
            {
                if (0 > value
                    || 1 < value)
                    throw new DataValidatingException("\nIsActive set value not between 0 and 1. Value was " + value + ".", "ProgramLine_IsActive");
                isActive = value;
            }
        }
        #endregion properties
        #region methods
        /// <summary>
        /// Both sides go through the validating StepNumber getter, so sorting throws if either line
        /// holds an out-of-range step. obj must be a ProgramLine: any other type makes the cast
        /// throw InvalidCastException, and a null obj throws NullReferenceException. Equal steps
        /// return 0, so the order of such lines after sorting depends on the sort used.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (this.StepNumber < ((ProgramLine)obj).StepNumber)
                return -1;
            else if (this.StepNumber > ((ProgramLine)obj).StepNumber)
                return 1;
            else
                return 0;
        }
        #endregion methods
        #region cstor
        /// <summary>
        /// Protected, so only derived line types can be created; the fields keep their declared
        /// defaults.
        /// </summary>
        protected ProgramLine() { }
        #endregion cstor
        #region deep copy
        /// <summary>
        /// Returns this rather than a copy, so changes to the result also change the original
        /// unless a derived class overrides it.
        /// </summary>
        public virtual ProgramLine clone() { return this; }
        #endregion deep copy
    }
}
