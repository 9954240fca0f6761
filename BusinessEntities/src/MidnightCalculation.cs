using System.Runtime.Serialization;
using System;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// Represents a midnight calculation program line.
    /// </summary>
    [Serializable]
    public class MidnightCalculation : ProgramLine, ISerializable
    {        
      #region Konstructoren
        public MidnightCalculation()
        {
        }

        /// <summary>
        /// Takes the line type as a raw int and casts it to ProgramLineType without checking, so
        /// undefined values are kept as they are.
        /// </summary>
        public MidnightCalculation(int id, int type, int stepNumber, int fK_ProgramProcess_Number, int isActive)
        {
            this.Id = id;
            // Every midnight-calculation line starts with the agitator speed set to STOP.
            this.DigitalAgitatorSpeed = AgitatorSpeed.STOP;
            this.Type = (ProgramLineType)type;
            this.StepNumber = stepNumber;
            this.FK_ProgramProcess_Number = fK_ProgramProcess_Number;
            this.IsActive = isActive;
        }

        public MidnightCalculation(int id, ProgramLineType type, int stepNumber, int fK_ProgramProcess_Number, int isActive)
        {
            this.Id = id;
            this.DigitalAgitatorSpeed = AgitatorSpeed.STOP;
            this.Type = type;
            this.StepNumber = stepNumber;
            this.FK_ProgramProcess_Number = fK_ProgramProcess_Number;
            this.IsActive = isActive;
        }
      #endregion
        private bool deleteSoftAlarms = false;
        public bool DeleteSoftAlarms { get { return deleteSoftAlarms; } set { deleteSoftAlarms = value; } }

        /// <summary>
        /// Clones object instance
        /// </summary>
        public override ProgramLine clone()
        {            
            // Only the id, type, step, process number, active flag, soft-alarm flag and texts are
            // copied. The agitator speed is reset to STOP by the constructor.
            var clone = new MidnightCalculation(Id, Type, StepNumber, FK_ProgramProcess_Number, IsActive);
            clone.DeleteSoftAlarms = this.DeleteSoftAlarms;
            clone.Activity = this.Activity;
            clone.TypeStr = this.TypeStr;
            return clone;
        }

        #region GetxData / SetxData interface
        public MidnightCalculation(SerializationInfo info, StreamingContext context)
        {
            // deserialize all properties and fields
            SerializationHelper.deserializeObject(info, this);
         }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // serialize all properties and fields

            SerializationHelper.serializeObject(info, this);
        }
        #endregion

    }
}
