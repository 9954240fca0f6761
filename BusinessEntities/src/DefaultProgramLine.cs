/*
 * Provides a program line of type DEFAULT whose Id comes from a static counter that every
 * construction advances by one. The counter is shared by all instances, so the first line created
 * gets Id 1 and the next gets Id 2.
 */
using System;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// DefaultProgramLine. Description of DefaultProgramLine
    /// </summary>
    [Serializable]
    public class DefaultProgramLine : ProgramLine, ISerializable
	{
        #region static members
        /// <summary>
        /// The counter starts at 1 and lives for the whole process.
        /// </summary>
        private static int defaultId = 1;
        #endregion

        #region Constructors
        /// <summary>
        /// DefaultProgramLine.
        /// </summary>
        public DefaultProgramLine(int stepNumber, int fK_ProgramProcess_Number)
            : base()
        {
            this.Id = defaultId;
            this.Type = ProgramLineType.DEFAULT;
            this.StepNumber = stepNumber;
            this.FK_ProgramProcess_Number = fK_ProgramProcess_Number;
            defaultId++;
        }
        #endregion

        #region clone
        /// <summary>
        /// The constructor call below takes and advances a counter value even though Id is
        /// overwritten right after. If two lines have Ids 1 and 2, cloning the first gives a copy
        /// with Id 1, and the next new line gets Id 4, not 3.
        /// </summary>
        public override ProgramLine clone()
        {
            DefaultProgramLine defaultProgramLine = new DefaultProgramLine(this.StepNumber, this.FK_ProgramProcess_Number);
            defaultProgramLine.Id = this.Id;
            defaultProgramLine.Type = this.Type;

            defaultProgramLine.Activity = this.Activity;
            defaultProgramLine.TypeStr = this.TypeStr;
            return defaultProgramLine;
        }
        #endregion

        #region Methods

        /// <summary>
        /// The formatter calls this constructor. Unlike the other one it does not advance
        /// defaultId.
        /// </summary>
        public DefaultProgramLine(SerializationInfo info, StreamingContext context)
            : base()
        {
            SerializationHelper.deserializeObject(info, this);
        }


        public new void GetObjectData( SerializationInfo info, StreamingContext context )
		{
			SerializationHelper.serializeObject(info , this );
		}
        #endregion

    }
}
