/*
 * Models a ClearOrderQueue program step as a ProgramLine entity that can be built from raw integer
 * codes or from typed enum values, and can be copied with clone. The constructors only assign
 * inherited ProgramLine properties. Custom serialization passes the whole object to
 * SerializationHelper in both directions.
 */
using System;
using System.Runtime.Serialization;
namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    [Serializable]
    public class ClearOrderQueue : ProgramLine, ISerializable
    {
        public ClearOrderQueue()
            : base()
        {
        }


        /// <summary>
        /// In this integer overload, type and digitalAgitatorSpeed are cast to their enums with no
        /// range check. A code such as 99 that has no matching member becomes an undefined enum
        /// value instead of raising an error.
        /// </summary>
        public ClearOrderQueue(int id, int type, int stepNumber, int scaleId, int digitalAgitatorSpeed, int analogAgitatorSpeed, int fK_ProgramProcess_Number, int isActive)
        {
            Id = id;
            Type = (ProgramLineType)type;
            StepNumber = stepNumber;
            ScaleId = scaleId;
            DigitalAgitatorSpeed = (AgitatorSpeed)digitalAgitatorSpeed;
            AnalogAgitatorSpeed = analogAgitatorSpeed;
            FK_ProgramProcess_Number = fK_ProgramProcess_Number;
            IsActive = isActive;
        }


        public ClearOrderQueue(int id, ProgramLineType type, int stepNumber, int scaleId, AgitatorSpeed digitalAgitatorSpeed, int analogAgitatorSpeed, int fK_ProgramProcess_Number, int isActive)
        {
            Id = id;
            Type = type;
            StepNumber = stepNumber;
            ScaleId = scaleId;
            DigitalAgitatorSpeed = digitalAgitatorSpeed;
            AnalogAgitatorSpeed = analogAgitatorSpeed;
            FK_ProgramProcess_Number = fK_ProgramProcess_Number;
            IsActive = isActive;
        }

        /// <summary>
        /// This overload takes no id, so Id keeps whatever value the ProgramLine base leaves it
        /// with.
        /// </summary>
        public ClearOrderQueue(ProgramLineType type, int stepNumber, int scaleId, AgitatorSpeed digitalAgitatorSpeed, int analogAgitatorSpeed, int fK_ProgramProcess_Number, int isActive)
        {
            Type = type;
            StepNumber = stepNumber;
            ScaleId = scaleId;
            DigitalAgitatorSpeed = digitalAgitatorSpeed;
            AnalogAgitatorSpeed = analogAgitatorSpeed;
            FK_ProgramProcess_Number = fK_ProgramProcess_Number;
            IsActive = isActive;
        }
        public override ProgramLine clone()
        {
            // Activity and TypeStr are not constructor parameters, so they are copied after
            // construction; without the next two lines the copy would lose them.
            ClearOrderQueue d = new ClearOrderQueue(Id, Type, StepNumber, ScaleId, DigitalAgitatorSpeed, AnalogAgitatorSpeed, FK_ProgramProcess_Number, IsActive);
            d.Activity = this.Activity;
            d.TypeStr = this.TypeStr;
            return d;
        }

        /// <summary>
        /// The formatter calls this constructor when reading and GetObjectData when writing. Both
        /// hand the object to SerializationHelper, so the two must stay symmetric.
        /// </summary>
        public ClearOrderQueue(SerializationInfo info, StreamingContext context)
        {
            SerializationHelper.deserializeObject(info, this);
        }
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            SerializationHelper.serializeObject(info, this);
        }

    }
}
