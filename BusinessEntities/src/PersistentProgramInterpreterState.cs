/*
 * Holds a checked snapshot of where an interpreter stands: the active process and line, a return
 * process and step, a free integer state and three flags. It can be rebuilt from database columns,
 * copied, printed and serialized. Both full constructors assign through the properties, so the
 * setters' range checks run during construction. The integer overload turns each flag column into
 * a bool, with 0 as false and anything else as true. Getters repeat the checks, so clone and
 * ToString, which read through them, throw DataValidatingException if a field ever holds an
 * out-of-range number.
 */
using System;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	/// <summary>
	/// Defines the state of the ProgramInterpreter class ie the 
	/// state of the execution of the unit logic that each curve executes.
	/// These values have been extended to help out multiple process numbers
	/// being launched in parallel, so they are more complicated than they previously were.
	/// </summary>
	[Serializable]
	public class PersistentProgramInterpreterState : ISerializable
	{

		#region private members

		/// <summary>
		/// Free integer with no range check in either accessor, so any int value passes through
		/// State unchanged.
		/// </summary>
		private int state = 0;

		private bool returnSet = false;

		/// <summary>
		/// The 0 defaults of the four process and step or line numbers lie inside the -1..99 and
		/// -1..25 ranges their properties enforce, so a default-built instance can be read, cloned
		/// and printed without throwing.
		/// </summary>
		private int returnProgramProcessNumber = 0; 

		private int returnProgramProcessStepNumber = 0; 

		private int activeProgramProcessNumber = 0;  

		private int activeProgramLineNumber = 0; 

		private bool programProcessExecutingStopped = false;

        private bool parallelActivatedOuts = false;

		#endregion private members


        /// <summary>
        /// Builds from integer database columns. The four numeric setters run first, so an
        /// out-of-range number aborts construction with DataValidatingException before any flag is
        /// looked at.
        /// </summary>
        public PersistentProgramInterpreterState
            (int dbReturnProgramProcessNumber,
            int dbReturnProgramProcessStepNumber,
            int dbState,
            int dbActiveProgramProcessNumber,
            int dbActiveProgramLineNumber,
            int dbProgramProcessExecutingStopped,
            int dbReturnSet,
            int dbParallelActivatedOuts)
        {
            this.ReturnProgramProcessNumber = dbReturnProgramProcessNumber;
            this.ReturnProgramProcessStepNumber = dbReturnProgramProcessStepNumber;
            this.State = dbState;
            this.ActiveProgramProcessNumber = dbActiveProgramProcessNumber;
            this.ActiveProgramLineNumber = dbActiveProgramLineNumber;

            // Only 0 maps to false; every other value, for example 1, -1 or 2, maps to true. The
            // same rule is applied to the two flags below.
            if (dbProgramProcessExecutingStopped == 0)
                this.ProgramProcessExecutingStopped = false;
            else
                this.ProgramProcessExecutingStopped = true;

            if (dbReturnSet == 0)
                this.ReturnSet = false;
            else
                this.ReturnSet = true;

            if (dbParallelActivatedOuts == 0)
                this.ParallelActivatedOuts = false;
            else
                this.ParallelActivatedOuts = true;
        }


        /// <summary>
        /// Same assignments as the integer overload, but the flags arrive as bools and are stored
        /// directly; clone builds its copy through this overload.
        /// </summary>
        public PersistentProgramInterpreterState
            (int dbReturnProgramProcessNumber, 
            int dbReturnProgramProcessStepNumber, 
            int dbState,
            int dbActiveProgramProcessNumber,
            int dbActiveProgramLineNumber,
            bool dbProgramProcessExecutingStopped,
            bool dbReturnSet,
            bool dbParallelActivatedOuts)
		{
			this.ReturnProgramProcessNumber = dbReturnProgramProcessNumber; 
			this.ReturnProgramProcessStepNumber = dbReturnProgramProcessStepNumber; 
			this.State = dbState;
			this.ActiveProgramProcessNumber = dbActiveProgramProcessNumber;   
			this.ActiveProgramLineNumber = dbActiveProgramLineNumber; 
			this.ProgramProcessExecutingStopped = dbProgramProcessExecutingStopped;
			this.ReturnSet = dbReturnSet;
            this.ParallelActivatedOuts = dbParallelActivatedOuts;
		}


        /// <summary>
        /// Leaves every field at its initializer: all numbers 0 and all flags false.
        /// </summary>
        public PersistentProgramInterpreterState() { }


		#region public Properties

		/// <summary>
		/// Valid range is -1 through 99 inclusive. For example, -1 and 99 are stored, while -2 or
		/// 100 throw DataValidatingException and the message carries the rejected value.
		/// </summary>
		public int  ReturnProgramProcessNumber 
		{
			get
			{
				// The getter repeats the setter's range test, so a field value that did not come
				// through the setter is reported here instead of being returned.
				if ( ( -1 > this.returnProgramProcessNumber ) ||
					 ( this.returnProgramProcessNumber > 99))
					throw new DataValidatingException("\nReturnProgramProcessNumber property not between -1 and 99.",
						"PersistentProgramInterpreterState_ReturnProgramProcessNumber");
				else
					return this.returnProgramProcessNumber;
			}
			set
			{
				if ( ( -1 > value ) ||
					 ( value > 99))
					throw new DataValidatingException("\nReturnProgramProcessNumber set value not between -1 and 99. Value was " + value + ".",
						"PersistentProgramInterpreterState_ReturnProgramProcessNumber");
				else
					this.returnProgramProcessNumber = value;
			}
		}

		/// <summary>
		/// Valid range is -1 through 25 inclusive. For example, 25 is stored and 26 throws
		/// DataValidatingException.
		/// </summary>
		public int  ReturnProgramProcessStepNumber 
		{
			get
			{
				if ( ( -1 > this.returnProgramProcessStepNumber ) ||
					 ( this.returnProgramProcessStepNumber > 25))
					throw new DataValidatingException("\nReturnProgramProcessStepNumber property not between -1 and 25.",
						"PersistentProgramInterpreterState_ReturnProgramProcessStepNumber");
				else
					return this.returnProgramProcessStepNumber;
			}
			set
			{
				if ( ( -1 > value ) ||
					( value > 25))
					throw new DataValidatingException("\nReturnProgramProcessStepNumber set value not between -1 and 25. Value was " + value + ".",
						"PersistentProgramInterpreterState_ReturnProgramProcessStepNumber");
				else
					this.returnProgramProcessStepNumber = value;
			}
		}

		public int State 
		{
			get
			{
				return this.state;
			}
			set
			{
				this.state = value;
			}
		}

		/// <summary>
		/// Same -1 to 99 rule as ReturnProgramProcessNumber, checked on both read and write.
		/// </summary>
		public int ActiveProgramProcessNumber
		{
			get
			{
				if ( ( -1 > this.activeProgramProcessNumber ) ||
					 ( this.activeProgramProcessNumber > 99))
					throw new DataValidatingException("\nActiveProgramProcessNumber property not between -1 and 99.",
						"PersistentProgramInterpreterState_ActiveProgramProcessNumber");
				else
					return this.activeProgramProcessNumber;
			}
			set
			{
				if ( ( -1 > value ) ||
					 ( value > 99))
					throw new DataValidatingException("\nActiveProgramProcessNumber set value not between -1 and 99. Value was " + value + ".",
						"PersistentProgramInterpreterState_ActiveProgramProcessNumber");
				else
					this.activeProgramProcessNumber = value;
			}
		}

		/// <summary>
		/// Same -1 to 25 rule as ReturnProgramProcessStepNumber, checked on both read and write.
		/// </summary>
		public int ActiveProgramLineNumber 
		{
			get
			{
				if ( ( -1 > this.activeProgramLineNumber ) ||
					 ( this.activeProgramLineNumber > 25))
					throw new DataValidatingException("\nActiveProgramLineNumber property not between -1 and 25.",
						"PersistentProgramInterpreterState_ActiveProgramLineNumber");
				else
					return this.activeProgramLineNumber;			
			}
			set
			{
				if ( ( -1 > value ) ||
					( value > 25))
					throw new DataValidatingException("\nActiveProgramLineNumber set value not between -1 and 25. Value was " + value + ".",
						"PersistentProgramInterpreterState_ActiveProgramLineNumber");
				else
					this.activeProgramLineNumber = value;
			}
		}
		
		public bool ProgramProcessExecutingStopped
		{
			get
			{
				return this.programProcessExecutingStopped;
			}
			set
			{
				this.programProcessExecutingStopped = value;
			}
		}

		public bool ReturnSet
		{
			get
			{
				return this.returnSet;
			}
			set
			{
				this.returnSet = value;
			}
		}

        public bool ParallelActivatedOuts
        {
            get
            {
                return this.parallelActivatedOuts;
            }
            set
            {
                this.parallelActivatedOuts = value;
            }
        }


        /// <summary>
        /// Reads every value through its getter and passes it to the bool constructor, so each
        /// range check runs twice and all eight values are copied. Because all of them are value
        /// types, changing the copy leaves the source untouched.
        /// </summary>
        public PersistentProgramInterpreterState clone()
        {
            return new PersistentProgramInterpreterState(
                this.ReturnProgramProcessNumber,
                this.ReturnProgramProcessStepNumber,
                this.State,
                this.ActiveProgramProcessNumber,
                this.ActiveProgramLineNumber,
                this.ProgramProcessExecutingStopped,
                this.ReturnSet,
                this.ParallelActivatedOuts);
        }

		#endregion public Properties

        /// <summary>
        /// Reads through the getters, so an out-of-range field makes this throw instead of
        /// producing text. Flags print as True or False.
        /// </summary>
        public override string ToString()
        {
            string retVal = 
                "PersistentProgramInterpreterStates values are: " +
                "ReturnProgramProcessNumber = " + this.ReturnProgramProcessNumber +
                ", ReturnProgramProcessStepNumber = " + this.ReturnProgramProcessStepNumber + 
                ", State = " + this.State +
                ", ActiveProgramProcessNumber = " + this.ActiveProgramProcessNumber +
                ", ActiveProgramLineNumber = " + this.ActiveProgramLineNumber +
                ", ProgramProcessExecutingStopped = " + this.ProgramProcessExecutingStopped +
                ", ReturnSet = " + this.ReturnSet +
                ", ParallelActivatedOuts = " + this.ParallelActivatedOuts + "" ;

            return retVal;
        }


        #region ISerializable code

        /// <summary>
        /// Called by runtime serialization to rebuild an instance from the SerializationInfo that
        /// GetObjectData filled; reading the values is handed to SerializationHelper.
        /// </summary>
        public PersistentProgramInterpreterState(SerializationInfo info, StreamingContext context)
        {
            SerializationHelper.deserializeObject(info, this);
        }

        /// <summary>
        /// Fills the SerializationInfo through SerializationHelper; the deserialization constructor
        /// above reads the same info back.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            SerializationHelper.serializeObject(info, this);
        }

        #endregion ISerializable code

    }
}
