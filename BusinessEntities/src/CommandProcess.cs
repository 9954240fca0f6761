/*
 * Holds one command process as loaded from the database: its identifiers, enum-typed state, scale
 * and mix silo references, transfer amount, start time and a Hashtable of its CommandStep objects.
 * The database constructor takes raw ints and a tick count and turns them into enums and a
 * DateTime. clone walks the step table, clones each CommandStep and feeds everything back through
 * that same constructor. Callers can read and overwrite every value through plain get/set
 * properties, which do no checking.
 */
using System;
using System.Collections;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    public class CommandProcess
    {
        /// <summary>
        /// The -1 defaults on this id and on the two restart fields mark values not yet set; the
        /// parameterless constructor keeps them, and the database constructor overwrites them all.
        /// </summary>
        private int commandProcessId = -1;
        private COMMAND_PROCESS_TYPE commandProcessType = COMMAND_PROCESS_TYPE.NORMAL_PROCESS;
        private COMMAND_STATE commandState = COMMAND_STATE.NOT_ACTIVE;
        private COMMAND_PROCESS_ACTION_TYPE actionType = COMMAND_PROCESS_ACTION_TYPE.DEFAULT;
        private int scaleId = 0;
        private int mixsiloId = 0;
        private double transferAmountKg = 0.0;
        private DateTime commandProcessStartTime = new DateTime();
        private int createdByProgramProcessId = 0;
        private int createdByProgramProcessStepNo = 0;
        private int restartCommandProcessId = -1;
        private int restartCommandStepNo = -1;
        private int mixId = 0;
        private int mixId1 = 0;
        private int mixId2 = 0;
        /// <summary>
        /// Starts as an empty table, so a process built with the parameterless constructor can be
        /// cloned and yields an empty step table; clone expects every value to be a CommandStep.
        /// </summary>
        private Hashtable commandStepHT = new Hashtable();

        public CommandProcess()
        {
        }

        public CommandProcess(
            int dbCommandProcessId,
            int dbCommandProcessType,
            int dbCommandState,         
            int dbCreatedByProgramProcessId,
            int dbCreatedByProgramProcessStepNo,
            int dbRestartCommandProcessId,
            int dbRestartCommandStepNo,
            int dbActionType,
            int dbScaleId,
            int dbMixsiloId,
            long dbCommandProcessStartTime,
            double dbTransferAmountKg,
            int mixId,
            int mixId1,
            int mixId2,
            Hashtable dbCommandStepHT)
        {

            // Each property setter only stores its value, so the order of these assignments does
            // not matter.
            this.CommandProcessId = dbCommandProcessId;
            // The ints are cast straight to the enums; a number with no named member still becomes
            // a value of the enum type without an error.
            this.CommandProcessType = (COMMAND_PROCESS_TYPE)dbCommandProcessType;
            this.CommandState = (COMMAND_STATE)dbCommandState;
            this.CreatedByProgramProcessId = dbCreatedByProgramProcessId;
            this.CreatedByProgramProcessStepNo = dbCreatedByProgramProcessStepNo;
            this.RestartCommandProcessId = dbRestartCommandProcessId;
            this.RestartCommandStepNo = dbRestartCommandStepNo;
            this.ActionType = (COMMAND_PROCESS_ACTION_TYPE) dbActionType;			
            this.ScaleId = dbScaleId;
            this.MixsiloId = dbMixsiloId;
            // The long is read as DateTime ticks in 100-nanosecond units from DateTime.MinValue,
            // so 0 gives DateTime.MinValue; a value outside the DateTime range makes this
            // constructor throw ArgumentOutOfRangeException.
            this.CommandProcessStartTime = new DateTime(dbCommandProcessStartTime);
            this.TransferAmountKg = dbTransferAmountKg;
            this.MixId = mixId;
            this.MixId1 = mixId1;
            this.MixId2 = mixId2;
			// The caller's table is stored by reference, not copied, so later changes through
			// either reference are seen by both; a null table is stored as given and makes clone
			// throw when it reads Values.
			this.CommandStepHT = dbCommandStepHT;
			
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
        /// commanProcesss type property
        /// </summary>
        public COMMAND_PROCESS_TYPE CommandProcessType
        {
            get
            {
                return commandProcessType;
            }
            set
            {
                commandProcessType = value;
            }
        }
        /// <summary>
        /// State of CommandProcess property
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

        public COMMAND_PROCESS_ACTION_TYPE ActionType
        {
            get
            {
                return actionType;
            }
            set
            {
                actionType = value;
            }
        }

        public int ScaleId
        {
            get
            {
                return scaleId;
            }
            set
            {
                scaleId = value;
            }
        }

        public int MixsiloId
        {
            get
            {
                return mixsiloId;
            }
            set
            {
                mixsiloId = value;
            }
        }

        
        /// <summary>
        /// Time when process is started.
        /// </summary>
        public DateTime CommandProcessStartTime
        {
            get
            {
                return commandProcessStartTime;
            }
            set
            {
                commandProcessStartTime = value;
            }
        }

        public int CreatedByProgramProcessId
        {
            get
            {
                return createdByProgramProcessId;
            }
            set
            {
                createdByProgramProcessId = value;
            }
        }

        public int CreatedByProgramProcessStepNo
        {
            get
            {
                return createdByProgramProcessStepNo;
            }
            set
            {
                createdByProgramProcessStepNo = value;
            }
        }
        /// <summary>
        /// RestartCommandProcessId and RestartCommandStepNo stay at -1 unless set; this class only
        /// stores and copies them.
        /// </summary>
        public int RestartCommandProcessId
        {
            get
            {
                return restartCommandProcessId;
            }
            set
            {
                restartCommandProcessId = value;
            }
        }

        public int RestartCommandStepNo
        {
            get
            {
                return restartCommandStepNo;
            }
            set
            {
                restartCommandStepNo = value;
            }
        }

        /// <summary>
        /// TransferAmountKg property
        /// </summary>
        public double TransferAmountKg
        {
            get
            {
                return transferAmountKg;
            }
            set
            {
                transferAmountKg = value;
            }
        }

        public int MixId
        {
            get
            {
                return mixId;
            }
            set
            {
                mixId = value;
            }
        }

        public int MixId1
        {
            get
            {
                return mixId1;
            }
            set
            {
                mixId1 = value;
            }
        }
        public int MixId2
        {
            get
            {
                return mixId2;
            }
            set
            {
                mixId2 = value;
            }
        }

        /// <summary>
        /// Replacing the table swaps the whole step collection; the setter does not check the
        /// contents or null.
        /// </summary>
        public Hashtable CommandStepHT
        {
            get
            {
                return commandStepHT;
            }
            set
            {
                commandStepHT = value;
            }
        }

        /// <summary>
        //will return a clone of this commanProcess.
        //This creates a deep clone, but it might be an idea to have shallow clone also for STATE-Module
        /// </summary>
        /// <returns></returns>
        public CommandProcess clone()
        {
            // Builds a new table, so the copy shares no step objects with this process.
            Hashtable d = new Hashtable();

            foreach (CommandStep c in this.CommandStepHT.Values)
            {
                // The copy is keyed by each step's CommandStepNo, whatever key the source table
                // used; two steps with the same number make Hashtable.Add throw ArgumentException,
                // and a value that is not a CommandStep fails the foreach cast.
                d.Add(c.CommandStepNo, c.clone());
            }


            // Goes back through the database constructor, so enums are passed as ints and the
            // start time as Ticks; the round trip keeps the time value, but the rebuilt DateTime
            // has Kind Unspecified whatever Kind the source had.
            CommandProcess n = new CommandProcess(this.CommandProcessId,
                                                  (int)CommandProcessType,
                                                  (int)this.CommandState,
                                                  this.CreatedByProgramProcessId,
                                                  this.CreatedByProgramProcessStepNo,
                                                  this.RestartCommandProcessId,
                                                  this.RestartCommandStepNo,
                                                  (int)this.ActionType,
                                                  this.ScaleId,
                                                  this.MixsiloId,
                                                  this.CommandProcessStartTime.Ticks,
                                                  this.TransferAmountKg,
                                                  this.MixId,
                                                  this.MixId1,
                                                  this.MixId2,
                                                  (Hashtable)d);
            return n;
        }
    }
}
