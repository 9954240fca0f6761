/*
 * Holds one program line record: the shared ProgramLine fields plus five plain integer settings
 * (intake and pause targets, a from/to id pair and a pcid). Instances are built from database
 * column values, copied with clone, and serialized through SerializationHelper via the
 * ISerializable constructor and GetObjectData.
 */
namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    using System;
    using System.Security.Permissions;
    using System.Runtime.Serialization;

    [Serializable]
    public class CheckOrderQueue : ProgramLine,ISerializable
    {

        #region members
        private int goToIntake = 0;
        private int goToPause = 0;
        private int checkFromId = 0;
        private int checkToId = 0;
        private int pcid = 0;
        #endregion

        public CheckOrderQueue()
        {
            
        }

        /// <summary>
        /// Maps one database row onto the line; dbType is cast to ProgramLineType without a range
        /// check, so an undefined number is kept as an unnamed enum value.
        /// </summary>
        public CheckOrderQueue(int dbId, int dbType, int dbStepNumber, int dbScaleId, int dbDigitalAgitatorSpeed, int dbAnalogAgitatorSpeed, int dbFK_ProgramProcess_Number, int dbIsActive,
            int dbGoToIntake, int dbGoToPause, int dbCheckFromId, int dbCheckToId, int dbPcid)
        {
            this.Id = dbId;
            this.Type = (ProgramLineType)dbType;
            this.StepNumber = dbStepNumber;
            this.ScaleId = dbScaleId;
            this.FK_ProgramProcess_Number = dbFK_ProgramProcess_Number;
            this.IsActive = dbIsActive;
            

            // The two speed arguments are not read, so every instance built here starts with the
            // digital agitator at STOP and an analog speed of 0.
            this.DigitalAgitatorSpeed = AgitatorSpeed.STOP;
            this.AnalogAgitatorSpeed = 0;

            this.GoToIntake = dbGoToIntake;
            this.GoToPause = dbGoToPause;
            this.CheckFromId = dbCheckFromId;
            this.CheckToId = dbCheckToId;
            this.Pcid = dbPcid;
        }

        #region properties
        public int GoToIntake
        {
            get { return this.goToIntake; }
            set { this.goToIntake = value; }
        }


        public int GoToPause
        {
            get { return this.goToPause; }
            set { this.goToPause = value; }
        }

        
        public int CheckFromId
        {
            get { return this.checkFromId; }
            set { this.checkFromId = value; }
        }

        public int CheckToId
        {
            get { return this.checkToId; }
            set { this.checkToId = value; }
        }


        public int Pcid
        {
            get { return this.pcid; }
            set { this.pcid = value; }
        }


        #endregion

        public override ProgramLine clone()
        {
            // Goes through the row constructor, so the copy's agitator speeds come out as STOP and
            // 0 rather than this line's values.
            CheckOrderQueue line = new CheckOrderQueue(this.Id, (int)this.Type,
                                this.StepNumber, this.ScaleId, (int)this.DigitalAgitatorSpeed,
                                this.AnalogAgitatorSpeed, this.FK_ProgramProcess_Number, this.IsActive,
                this.GoToIntake, this.GoToPause, this.CheckFromId, this.CheckToId, this.Pcid);
            
            // Activity and TypeStr are not constructor parameters, so they are copied separately
            // after construction.
            line.Activity = this.Activity;
            line.TypeStr = this.TypeStr;
            return line;
        }

        #region ISerializable implementation

        /// <summary>
        /// The runtime calls this constructor when deserializing, and field restoration is left to
        /// SerializationHelper.
        /// </summary>
        public CheckOrderQueue(SerializationInfo info, StreamingContext context)
        {
            SerializationHelper.deserializeObject(info, this);    
        }

        /// <summary>
        /// Pairs with the constructor above: both hand this instance to SerializationHelper, one to
        /// write and one to read.
        /// </summary>
        public void GetObjectData(SerializationInfo info,
            StreamingContext context)
        {
            SerializationHelper.serializeObject(info, this);
        }

        #endregion
    }
}
