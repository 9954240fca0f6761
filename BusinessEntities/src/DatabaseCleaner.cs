using System;
using System.Runtime.Serialization;


namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// DatabaseCleaner. A ProgramLine as an logically entety for the dbfile where we clears the user table.
    /// </summary>
    [Serializable]
    public class DatabaseCleaner : ProgramLine, ISerializable
    {

        #region Constructors
        public DatabaseCleaner()
            : base()
        {

        }

        /// <summary>
        /// Constructor with all the attributes.
        /// </summary>
        /// <param name="id">The primary id.</param>
        /// <param name="type">The type of the program line.</param>
        /// <param name="stepNumber">Sequence number for the ProgramLine.</param>
        /// <param name="fK_ProgramProcess_Number">Which ProgramProcess this ProgramLine is connected to (foreign key).</param>
        /// <param name="isActive">If the program line is active or not.</param>
        public DatabaseCleaner(int id, int type, int stepNumber, int fK_ProgramProcess_Number, int isActive)
        {
            // Sets Id, Type, StepNumber, FK_ProgramProcess_Number and IsActive and forces the
            // agitator to STOP; the base-class setters do any validation.
            this.Id = id;
            // Casting an int to the enum does not check it; any check belongs to the Type setter.
            this.Type = (ProgramLineType)type;
            this.DigitalAgitatorSpeed = AgitatorSpeed.STOP;
            this.StepNumber = stepNumber;
            this.FK_ProgramProcess_Number = fK_ProgramProcess_Number;
            this.IsActive = isActive;
        }


        /// <summary>
        /// Constructor with all the attributes.
        /// </summary>
        /// <param name="id">The primary id.</param>
        /// <param name="type">The type of the program line.</param>
        /// <param name="stepNumber">Sequence number for the ProgramLine.</param>
        /// <param name="fK_ProgramProcess_Number">Which ProgramProcess this ProgramLine is connected to (foreign key).</param>
        /// <param name="isActive">If the program line is active or not.</param>
        public DatabaseCleaner(int id, ProgramLineType type, int stepNumber, int fK_ProgramProcess_Number, int isActive)
        {
            this.Id = id;
            this.Type = type;
            this.DigitalAgitatorSpeed = AgitatorSpeed.STOP;
            this.StepNumber = stepNumber;
            this.FK_ProgramProcess_Number = fK_ProgramProcess_Number;
            this.IsActive = isActive;
        }


        #endregion

        #region clone
        /// <summary>
        /// The copy always gets the agitator set to STOP through the constructor, not this line's
        /// own DigitalAgitatorSpeed.
        /// </summary>
        public override ProgramLine clone()
        {
            DatabaseCleaner databaseCleaner = new DatabaseCleaner(this.Id, this.Type, this.StepNumber, this.FK_ProgramProcess_Number, this.IsActive);

            databaseCleaner.Activity = this.Activity;
            databaseCleaner.TypeStr = this.TypeStr;
            return databaseCleaner;
        }
        #endregion



        #region  Methods
        /// <summary>
        /// Calls base() first for the base defaults, then overwrites the fields from the stream.
        /// </summary>
        public DatabaseCleaner(SerializationInfo info, StreamingContext context)
            : base()
        {
            SerializationHelper.deserializeObject(info, this);
        }


        /// <summary>
        /// 'new' only hides the base method; code that calls GetObjectData through a ProgramLine or
        /// ISerializable reference may reach a different implementation.
        /// </summary>
        public new void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            SerializationHelper.serializeObject(info, this);
        }
        #endregion
    }
}
