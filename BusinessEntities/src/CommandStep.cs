/*
 * Holds one step of a command process: its owning process id, step number, step type and state,
 * the restart and execute-at conditions, seven generic int slots, four generic long slots and a
 * Time value. The database constructor casts raw ints to the two enums and fills everything but
 * Time. clone copies a step by passing every value back through that constructor.
 * CommandProcess.clone calls this method to copy each entry of its step table.
 */
using System;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    public class CommandStep
    {
        /// <summary>
        /// The -1 defaults on process id, step number, restart condition and execute-at condition
        /// mark values not yet set; a step built with the parameterless constructor keeps them, and
        /// CommandProcess.clone would key such a step under -1.
        /// </summary>
        private int commandProcessId = -1;
        private int commandStepNo = -1;
        private COMMAND_STEP_TYPE commandType = COMMAND_STEP_TYPE.SET_OUT;
        private COMMAND_STATE commandState = COMMAND_STATE.NOT_ACTIVE;
        private int restartCondition = -1;
        private int int1 = 0;
        private int int2 = 0;
        private int int3 = 0;
        private int int4 = 0;
        private int int5 = 0;
        private int int6 = 0;
        private int int7 = 0;
        private long long1 = 0;
        private long long2 = 0;
        private long long3 = 0;
        private long long4 = 0;
        private int executeAtCondition = -1;
        /// <summary>
        /// Time defaults to DateTime.MinValue and is set only through its property; no constructor
        /// takes it.
        /// </summary>
        private DateTime time = new DateTime();

        public CommandStep()
        {

        }

        /// <summary>
        /// The parameters are positional and not in field order: dbExecuteAtCondition follows
        /// dbInt5, the first three longs come next, then dbInt6, dbInt7 and dbLong4. Because an int
        /// converts to long implicitly, an int argument placed in a long slot still compiles, so
        /// callers must match this order exactly.
        /// </summary>
        public CommandStep(
            int dbCommandProcessId,
            int dbCommandStepNo,
            int dbCommandType,
            int dbCommandState,
            int dbRestartCondition,
            int dbInt1,
            int dbInt2,
            int dbInt3,
            int dbInt4,
            int dbInt5,
            int dbExecuteAtCondition,
            long dbLong1,
            long dbLong2,
            long dbLong3,
            int dbInt6,
            int dbInt7,
            long dbLong4)
        {

            this.CommandProcessId = dbCommandProcessId;
            this.CommandStepNo = dbCommandStepNo;
            // Both ints are cast straight to the enums; any int is accepted, even one with no
            // named member.
            this.CommandType = (COMMAND_STEP_TYPE)dbCommandType;
            this.CommandState = (COMMAND_STATE)dbCommandState;
            this.RestartCondition = dbRestartCondition;
            this.Int1 = dbInt1;
            this.Int2 = dbInt2;
            this.Int3 = dbInt3;
            this.Int4 = dbInt4;
            this.Int5 = dbInt5;
            this.Long1 = dbLong1;
            this.Long2 = dbLong2;
            this.Long3 = dbLong3;
            // ExecuteAtCondition is assigned after the longs here, unlike its place in the
            // parameter list; since the setters only store values, the order has no effect.
            this.ExecuteAtCondition = dbExecuteAtCondition;
            this.Int6 = dbInt6;
            this.Int7 = dbInt7;
            this.Long4 = dbLong4;

		}
		
		/// <summary>
        /// CommandProcessID property
        /// </summary>
        public int CommandProcessId
        {
            get
            {
                return commandProcessId;
            }
            set
            {
                commandProcessId = value;
            }
        }
        /// <summary>
        /// CommandStepNo property
        /// </summary>
        public int CommandStepNo
        {
            get
            {
                // CommandProcess.clone uses this number as the key of the copied step table, so
                // two steps of one process with the same number cannot be cloned together.
                return commandStepNo;
            }
            set
            {
                commandStepNo = value;
            }
        }
        /// <summary>
        /// command type
        /// </summary>
        public COMMAND_STEP_TYPE CommandType
        {
            get
            {
                return commandType;
            }
            set
            {
                commandType = value;
            }
        }
        /// <summary>
        /// State of CommandStep property
        /// </summary>
        public COMMAND_STATE CommandState
        {
            get
            {
                return commandState;
            }
            set
            {
                commandState = value;
            }
        }
        /// <summary>
        /// state number of the system that is reached before or simultaneously the command step could be executed
        /// </summary>
        public int RestartCondition
        {
            // The restart and execute-at conditions are plain ints; nothing in this class compares
            // them with any system state.
            get
            {
                return restartCondition;
            }
            set
            {
                restartCondition = value;
            }
        }

        /// <summary>
        /// first integer attribute
        /// </summary>
        public int Int1
        {
            get
            {
                return int1;
            }
            set
            {
                int1 = value;
            }
        }
        /// <summary>
        /// second integer attribute
        /// </summary>
        public int Int2
        {
            get
            {
                return int2;
            }
            set
            {
                int2 = value;
            }
        }
        /// <summary>
        /// third attribute
        /// </summary>
        public int Int3
        {
            get
            {
                return int3;
            }
            set
            {
                int3 = value;
            }
        }
        /// <summary>
        /// fourth attribute
        /// </summary>
        public int Int4
        {
            get
            {
                return int4;
            }
            set
            {
                int4 = value;
            }
        }

        /// <summary>
        /// fiveth attribute
        /// </summary>
        public int Int5
        {
            get
            {
                return int5;
            }
            set
            {
                int5 = value;
            }
        }
        /// <summary>
        /// sixth attribute
        /// </summary>
        public int Int6
        {
            get
            {
                return int6;
            }
            set
            {
                int6 = value;
            }
        }
        /// <summary>
        /// seventh attribute
        /// </summary>
        public int Int7
        {
            get
            {
                return int7;
            }
            set
            {
                int7 = value;
            }
        }
        /// <summary>
        /// if state times out, that is an error
        /// </summary>
        public DateTime Time
        {
            // Time is not part of the database constructor or clone, so a clone always carries the
            // default DateTime instead of this step's Time.
            get
            {
                return time;
            }
            set
            {
                time = value;
            }
        }
        /// <summary>
        /// state number of the system where this commandstep will start execution
        /// </summary>
        public int ExecuteAtCondition
        {
            get
            {
                return executeAtCondition;
            }
            set
            {
                executeAtCondition = value;
            }
        }

        /// <summary>
        /// Long1 to Long4 and Int1 to Int7 are generic slots with no meaning given here; whatever
        /// fills them decides what they hold.
        /// </summary>
        public long Long1
        {
            get
            {
                return long1;
            }
            set
            {
                long1 = value;
            }
        }

        public long Long2
        {
            get
            {
                return long2;
            }
            set
            {
                long2 = value;
            }
        }

        public long Long3
        {
            get
            {
                return long3;
            }
            set
            {
                long3 = value;
            }
        }


        public long Long4
        {
            get
            {
                return long4;
            }
            set
            {
                long4 = value;
            }
        }

        /// <summary>
        //will return a clone of this commanStep.
        /// </summary>
        /// <returns></returns>
        public CommandStep clone()
        {
            // Passes every value in the constructor's own order, so the copy matches this step in
            // all fields but Time; all fields are value types, so the copy shares nothing with the
            // original.
            CommandStep n = new CommandStep(this.CommandProcessId,
                                            this.CommandStepNo,
                                            (int)this.CommandType,
                                            (int)this.CommandState,
                                            this.RestartCondition,
                                            this.Int1,
                                            this.Int2,
                                            this.Int3,
                                            this.Int4,
                                            this.Int5,
                                            this.ExecuteAtCondition,
                                            this.Long1,
                                            this.Long2,
                                            this.Long3,
                                            this.Int6,
                                            this.Int7,
                                            this.Long4);

            return n;
        }
    }
}
