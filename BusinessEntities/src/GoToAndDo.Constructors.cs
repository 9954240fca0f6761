/*
 * Creates a GoToAndDo program line empty, from its full set of values, or from serialized data.
 * Unlike the dry-feed constructors, the full constructor takes ProgramLineType, WhichDay and
 * WhichTime already as enums and TimePeriode as a TimeSpan. It stores every value through its
 * property in parameter order.
 */
using System;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// Constructors of the go-to-and-do step.
    /// </summary>
    public partial class GoToAndDo
    {
        public GoToAndDo()
        {
        }

        /// <summary>
        /// Takes the values in the order clone() passes them; each goes through its property.
        /// </summary>
        public GoToAndDo(int id, ProgramLineType type, int stepNumber, int scaleId,
            int fK_ProgramProcess_Number, int isActive, int goToProgramProcessNumber, int goToStepNumber,
            TimeSpan timePeriode, WhichDay whichDay, WhichTime whichTime, int synchronizeRef,
            int processControllerId, int logicId, int logicalState)
        {
            Id = id;
            Type = type;
            StepNumber = stepNumber;
            ScaleId = scaleId;
            FK_ProgramProcess_Number = fK_ProgramProcess_Number;
            // IsActive and LogicalState stay ints here; no conversion to bool is made.
            IsActive = isActive;
            GoToProgramProcessNumber = goToProgramProcessNumber;
            GoToStepNumber = goToStepNumber;
            TimePeriode = timePeriode;
            WhichDay = whichDay;
            WhichTime = whichTime;
            SynchronizeRef = synchronizeRef;
            ProcessControllerId = processControllerId;
            LogicId = logicId;
            LogicalState = logicalState;
        }

        /// <summary>
        /// Delegates all field restoration to SerializationHelper.deserializeObject.
        /// </summary>
        public GoToAndDo(SerializationInfo info, StreamingContext context)
        {
            SerializationHelper.deserializeObject(info, this);
        }
    }
}
