/*
 * Holds one program line that jumps to a target process and step, together with a time period, day
 * and time selectors, a synchronization reference, a process controller id, a logic id and a
 * logical state. Each setter checks its value against a fixed range or against the enum's named
 * members. On failure it throws DataValidatingException carrying the rejected value and a
 * ClassName_PropertyName key. Each getter repeats that check before returning, so an out-of-range
 * field also throws when it is read. clone builds a copy from these getters plus the inherited
 * ProgramLine values, and GetObjectData passes serialization on to SerializationHelper.
 */
using System;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities {
	/// <summary>
	/// Creates a BusinessEntity Object that consists of GoToProgramProcessNumber, GoToStepNumber, TimePeriode
    /// and ProgramLine.cs.  
	/// </summary>
	[Serializable()]
    public partial class GoToAndDo : ProgramLine, ISerializable {
        /// <summary>
        /// A program line that jumps to process GoToProgramProcessNumber, step GoToStepNumber, with
        /// timing set by TimePeriode, WhichDay and WhichTime.
        /// </summary>
        private int goToProgramProcessNumber;
        private int goToStepNumber;
        /// <summary>
        /// A default TimeSpan is zero, and its Hours and Minutes of 0 pass the TimePeriode checks,
        /// so an untouched period reads back without throwing.
        /// </summary>
        private TimeSpan timePeriode;
        private WhichDay whichDay;
        private WhichTime whichTime;
        /// <summary>
        /// Like the integer fields above, these start at 0, which lies inside each range their
        /// properties check, including the lone 0 allowed for LogicId.
        /// </summary>
        private int synchronizeRef;
        private int processControllerId;
        private int logicId;
        private int logicalState;
        #region BusinessEntities

        public int GoToProgramProcessNumber {
            set {
                // Target process numbers run from 0 to 99.
                if (value >= 0 && value <= 99) {
                    this.goToProgramProcessNumber = value;
                } else {
                    // The message carries the rejected value, so 100 ends in "Value was 100.". The
                    // second argument is a key of the form ClassName_PropertyName, used by every
                    // check in this class.
                    throw new DataValidatingException("\nGoToProgramProcessNumber set value not between 0 and 99. Value was " + value + ".", 
                        "GoToAndDo_GoToProgramProcessNumber");
                }
            }
            get {
                // The getter repeats the setter's test, so a value such as 150 that reached the
                // field without going through the setter throws here instead of being returned.
                if (this.goToProgramProcessNumber >= 0 && this.goToProgramProcessNumber <= 99) {
                    return this.goToProgramProcessNumber;
                } else {
                    throw new DataValidatingException("\nGoToProgramProcessNumber property not between 0 and 99.", 
                        "GoToAndDo_GoToProgramProcessNumber");
                }
            }
        }

        public int GoToStepNumber {
            set {
                // Target step numbers run from 0 to 25 inclusive.
                if (value >= 0 && value <= 25) {
                    // With the range 0 to 25, 25 is stored and 26 is the first positive value that
                    // throws.
                    this.goToStepNumber = value;
                } else {
                    throw new DataValidatingException("\nGoToStepNumber set value not between 0 and 25. Value was " + value + ".", 
                        "GoToAndDo_GoToStepNumber");
                }
            }
            get {
                if (this.goToStepNumber >= 0 && this.goToStepNumber <= 25) {
                    return this.goToStepNumber;
                } else {
                    throw new DataValidatingException("\nGoToStepNumber property not between 0 and 25.", 
                        "GoToAndDo_GoToStepNumber");
                }
            }
        }

        public TimeSpan TimePeriode {
            set {
                // Only the Hours and Minutes components are checked. TimeSpan already keeps these
                // within 0..23 and 0..59 for positive spans, so a span of 2 days 03:15 is accepted
                // as well. A negative span has negative components and is rejected.
                if (value.Hours >= 0 && value.Hours <= 23 &&
                    value.Minutes >= 0 && value.Minutes <= 59) {
                    this.timePeriode = value;
                } else {
                    throw new DataValidatingException("\nTimePeriode set value not a valid TimeSpan objekt. Value was " + value + ".", 
                        "GoToAndDo_TimePeriode");
                }
            }
            get {
                if (this.timePeriode.Hours >= 0 && this.timePeriode.Hours <= 23 &&
                    this.timePeriode.Minutes >= 0 && this.timePeriode.Minutes <= 59)
                {
                    return this.timePeriode;
                } else {
                    throw new DataValidatingException("\nTimePeriode property not a valid TimeSpan objekt.", 
                        "GoToAndDo_TimePeriode");
                }
            }
        }

        public WhichDay WhichDay {
            set {
                // Enum.IsDefined rejects integer casts that match no named member, such as
                // (WhichDay)999.
                if (Enum.IsDefined(typeof(WhichDay), value)) {
                    this.whichDay = value;
                } else {
                    // Concatenating an enum prints its name when it is defined and its number
                    // otherwise, so the message for (WhichDay)999 reads "Value was 999.".
                    throw new DataValidatingException("\nWhichDay set value not a valid enum. Value was " + value + ".", 
                        "GoToAndDo_WhichDay");
                }
            }
            get {
                if (Enum.IsDefined(typeof(WhichDay), this.whichDay)) {
                    return this.whichDay;
                } else {
                    throw new DataValidatingException("\nWhichDay property not a valid enum.", "GoToAndDo_WhichDay");
                }
            }
        }

        public WhichTime WhichTime {
            set {
                // Same named-member check as WhichDay, applied to the WhichTime enum; the getter
                // below repeats it on the stored field.
                if (Enum.IsDefined(typeof(WhichTime), value)) {
                    this.whichTime = value;
                } else {
                    throw new DataValidatingException("\nWhichTime set value not a valid enum. Value was " + value + ".", 
                        "GoToAndDo_WhichTime");
                }
            }
            get {
                if (Enum.IsDefined(typeof(WhichTime), this.whichTime)) {
                    return this.whichTime;
                } else {
                    throw new DataValidatingException("\nWhichTime property not a valid enum.", 
                        "GoToAndDo_WhichTime");
                }
            }
        }

        public int SynchronizeRef {
            set {
                // Synchronization reference runs from 0 to 99.
                if (value >= 0 && value <= 99) {
                    this.synchronizeRef = value;
                } else {
                    throw new DataValidatingException("\nSynchronizeRef set value not between 0 and 99. Value was " + value + ".", 
                        "GoToAndDo_SynchronizeRef");
                }
            }
            get {
                // Same range as the setter, so a stored value is returned only if it is 0 to 99.
                if (this.synchronizeRef >= 0 && this.synchronizeRef <= 99) {
                    return this.synchronizeRef;
                } else {
                    throw new DataValidatingException("\nSynchronizeRef property not between 0 and 99.", 
                        "GoToAndDo_SynchronizeRef");
                }
            }
        }

        public int ProcessControllerId {
            set {
                // Process controller id runs from 0 to 999.
                if (value >= 0 && value <= 999) {
                    this.processControllerId = value;
                } else {
                    throw new DataValidatingException("\nProcessControllerId set value not between 0 and 999. Value was " + value + ".", 
                        "GoToAndDo_ProcessControllerId");
                }
            }
            get {
                // The upper bound is 999 here, not 99 as for the process and synchronization
                // numbers, so 500 is accepted by this property only.
                if (this.processControllerId >= 0 && this.processControllerId <= 999) {
                    return this.processControllerId;
                } else {
                    throw new DataValidatingException("\nProcessControllerId property not between 0 and 999.", 
                        "GoToAndDo_ProcessControllerId");
                }
            }
        }

        public int LogicId {
            set {
                // LogicId is either 0 or in 20000..29999. This is narrower than the 10000..50000
                // address range used by the valve classes.
                if (value >= 20000 && value <= 29999 || value == 0) {
                    this.logicId = value;
                } else {
                    throw new DataValidatingException("\nLogicId set value not between 20000 and 29999. Value was " + value + ".", 
                        "GoToAndDo_LogicId");
                }
            }
            get {
                // Uses the same grouping as the setter, so a stored 0 is returned rather than
                // rejected.
                if (this.logicId >= 20000 && this.logicId <= 29999 || this.logicId == 0) {
                    return this.logicId;
                } else {
                    throw new DataValidatingException("\nLogicalState property not between 20000 and 29999.", 
                        "GoToAndDo_LogicId");
                }
            }
        }

        public int LogicalState {
            set {
                // LogicalState is a binary flag: only 0 or 1 are accepted.
                if (value >= 0 && value <= 1) {
                    this.logicalState = value;
                } else {
                    throw new DataValidatingException("\nLogicalState set value not between 0 and 1. Value was " + value + ".", 
                        "GoToAndDo_LogicalState");
                }
            }
            get {
                if (this.logicalState >= 0 && this.logicalState <= 1) {
                    return this.logicalState;
                } else {
                    throw new DataValidatingException("\nLogicalState property not between 0 and 1.", 
                        "GoToAndDo_LogicalState");
                }
            }
        }
        #endregion

        #region Clone

        /// <summary>
        /// Copies through the full constructor using the inherited ProgramLine values as well. Each
        /// getter revalidates its field, so an invalid field throws here instead of being copied.
        /// </summary>
        public override ProgramLine clone() {
            // Arguments follow the constructor's positional order: six ProgramLine values, then
            // the nine GoToAndDo values. Adjacent int arguments such as GoToProgramProcessNumber
            // and GoToStepNumber would still compile if swapped, but would land in the wrong
            // property.
            GoToAndDo goToAndDo = new GoToAndDo(	this.Id, this.Type, 
                this.StepNumber, this.ScaleId, this.FK_ProgramProcess_Number, 
                this.IsActive, this.GoToProgramProcessNumber, this.GoToStepNumber, 
                this.TimePeriode, this.WhichDay, this.WhichTime, 
                this.SynchronizeRef, this.ProcessControllerId, 
                this.LogicId, this.LogicalState);
            // Activity and TypeStr are not constructor parameters, so they are assigned
            // afterwards. Without these two lines the copy would keep whatever the constructor
            // gives them.
            goToAndDo.Activity = this.Activity;
            goToAndDo.TypeStr = this.TypeStr;
            // The copy is returned as ProgramLine to match the override, so callers that need
            // GoToAndDo members must cast it.
            return (goToAndDo);
        }
        #endregion

        #region ISerializable Members

        /// <summary>
        /// The runtime's serializer calls this because the class is marked Serializable and
        /// implements ISerializable. info collects the named values to be written, and context is
        /// not used here.
        /// </summary>
        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, 
            System.Runtime.Serialization.StreamingContext context) 
        {
                // Fields are written by SerializationHelper from this object.
                SerializationHelper.serializeObject(info, this);
        }

        #endregion
    }
}
