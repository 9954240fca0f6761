/*
 * Models a DatabaseBackupRestore program step as a ProgramLine entity with the same shape as the
 * other step classes: constructors take either raw integer codes or enum values, and clone makes a
 * copy. Serialization is delegated to SerializationHelper for both writing and reading.
 */
using System;
using System.Runtime.Serialization;
namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    [Serializable]
    public class DatabaseBackupRestore : ProgramLine, ISerializable
    {
        public DatabaseBackupRestore()
            : base()
        {
        }


        /// <summary>
        /// The integer type and digital agitator speed are cast straight to ProgramLineType and
        /// AgitatorSpeed. C# does not check the cast, so an unknown stored code still yields a
        /// value instead of failing.
        /// </summary>
        public DatabaseBackupRestore(int id, int type, int stepNumber, int scaleId, int digitalAgitatorSpeed, int analogAgitatorSpeed, int fK_ProgramProcess_Number, int isActive)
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


        public DatabaseBackupRestore(int id, ProgramLineType type, int stepNumber, int scaleId, AgitatorSpeed digitalAgitatorSpeed, int analogAgitatorSpeed, int fK_ProgramProcess_Number, int isActive)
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
        /// Id is not assigned here, so it stays at the ProgramLine base value.
        /// </summary>
        public DatabaseBackupRestore(ProgramLineType type, int stepNumber, int scaleId, AgitatorSpeed digitalAgitatorSpeed, int analogAgitatorSpeed, int fK_ProgramProcess_Number, int isActive)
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
            // The constructor copies the eight core fields; Activity and TypeStr must be set
            // separately or the clone would differ from the original.
            DatabaseBackupRestore d = new DatabaseBackupRestore(Id, Type, StepNumber, ScaleId, DigitalAgitatorSpeed, AnalogAgitatorSpeed, FK_ProgramProcess_Number, IsActive);
            d.Activity = this.Activity;
            d.TypeStr = this.TypeStr;
            return d;
        }

        /// <summary>
        /// Reading goes through this constructor and writing through GetObjectData, and both defer
        /// to SerializationHelper with this, so any change to one must be mirrored in the other.
        /// </summary>
        public DatabaseBackupRestore(SerializationInfo info, StreamingContext context)
        {
            SerializationHelper.deserializeObject(info, this);
        }
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            SerializationHelper.serializeObject(info, this);
        }

    }
}
