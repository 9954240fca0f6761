/*
 * Receives callbacks pushed by remote process controllers over .NET remoting and raises each one
 * again as a local event, so GUI code subscribes to events instead of implementing IGuiCallback
 * itself. Each forwarding method checks for a subscriber first, so a callback that arrives before
 * anyone subscribes is dropped rather than throwing. pushEntityChanged is the one method that
 * routes: it checks the entity kind, runtime type and change status to pick which event, if any,
 * to raise.
 */
using System;
using ComInterfaces;
using FarmAgentInterface;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using System.Runtime.CompilerServices;


namespace Server_Communicator
{
    public class PDACallback : MarshalByRefObject, IGuiCallback
    {
        /// <summary>
        /// Raised from pushEntityChanged, where the second argument receives the pdbId given there.
        /// </summary>
        public delegate void ManualOperationChanged(ManualOperation manualOperation, int ProcessControllerId);
        public event ManualOperationChanged pdbManualOperationChanged;

        public delegate void ProgramClockChanged(DateTime time, int ProcessControllerId);
        public event ProgramClockChanged pdbProgramClockChanged;

        public delegate void ClockChanged(DateTime time, int ProcessControllerId);
        public event ClockChanged pdbClockChanged;

        public delegate void OperationModeChanged(OperationMode operationMode, int ProcessControllerId);
        public event OperationModeChanged pdbOperationModeChanged;

        /// <summary>
        /// Returning null gives this remoted object an infinite lease, so the server side can keep
        /// calling back for as long as the process runs instead of losing the proxy when a default
        /// lease expires.
        /// </summary>
        public override object InitializeLifetimeService()
        {
            return null;
        }

        public void programClockChanged(DateTime time, int processControllerId)
        {
            if (pdbProgramClockChanged != null)
                pdbProgramClockChanged(time, processControllerId);
        }

        public void clockChanged(DateTime time, int processControllerId)
        {
            if (pdbClockChanged != null)
                pdbClockChanged(time, processControllerId);
        }

        public void ack(string res)
        {

        }



        public delegate void AddNewHardAlarm(Lanrarex.Ixvario.PDBServer.BusinessEntities.HardAlarm hardAlarm, int processControllerId);

        public event AddNewHardAlarm addNewHardAlarm;

        public void addHardAlarm(Lanrarex.Ixvario.PDBServer.BusinessEntities.HardAlarm hardAlarm, int processControllerId)
        {
            if (addNewHardAlarm != null)
                this.addNewHardAlarm(hardAlarm, processControllerId);
        }

        public delegate void AddNewSoftAlarm(Lanrarex.Ixvario.PDBServer.BusinessEntities.SoftAlarm SoftAlarm, int processControllerId);

        public event AddNewSoftAlarm addNewSoftAlarm;

        public void addSoftAlarm(Lanrarex.Ixvario.PDBServer.BusinessEntities.SoftAlarm softAlarm, int processControllerId)
        {
            if (addNewSoftAlarm != null)
                this.addNewSoftAlarm(softAlarm, processControllerId);
        }

        public void pushNewScaleWeight(System.Collections.ArrayList scaleList)
        {
        }


        public void operationModeChanged(OperationMode operationMode, int processControllerId)
        {
            if (this.pdbOperationModeChanged != null)
                this.pdbOperationModeChanged(operationMode, processControllerId);
        }

        public void programLineStatus(Lanrarex.Ixvario.PDBServer.BusinessEntities.OperationMessage operationMessage, int processControllerId)
        {
            if (this.programlineStatusReceived != null)
                this.programlineStatusReceived(operationMessage, processControllerId);
        }

        /// <summary>
        /// Unlike the alarm and clock delegates, the pen and sow delegates take the controller id
        /// first and the entity second.
        /// </summary>
        public delegate void PenReceived(int pdbId, Pen pen);

        public event PenReceived penReceived;

        public delegate void SowUpdateReceived(int pdbId, Sow sow);

        public event SowUpdateReceived sowUpdateReceived;

        public delegate void SowInsertReceived(int pdbId, Sow sow);

        public event SowInsertReceived sowInsertReceived;

        public delegate void SowDeleteReceived(int pdbId, Sow sow);

        public event SowDeleteReceived sowDeleteReceived;

        public void forceGarbageCollectionOnClients()
        {
        }

        public delegate void ProgramlineStatusReceived(OperationMessage operationMessage, int processControllerId);

        public event ProgramlineStatusReceived programlineStatusReceived;

        /// <summary>
        /// The first matching branch wins and the rest are skipped. A branch whose subscriber is
        /// null fails its condition, so control falls to later branches, which cannot match the
        /// same entity kind and type, and the change is ignored. Example: a Sow with Status.UPDATED
        /// and no sowUpdateReceived subscriber raises nothing.
        /// </summary>
        public void pushEntityChanged(EntityType entityType, object entity, Status changeType, int pdbId)
        {
            // Counter changes raise no event.
            if (entityType == EntityType.COUNTER)
            {
            }
            else if (entityType == EntityType.PEN && entity is Pen && penReceived != null)
            {
                penReceived(pdbId, (Pen)entity);
            }
            else if (entityType == EntityType.SOW && entity is Sow && changeType == Status.DELETED && sowDeleteReceived != null)
            {
                sowDeleteReceived(pdbId, (Sow)entity);
            }
            else if (entityType == EntityType.SOW && entity is Sow && changeType == Status.UPDATED && sowUpdateReceived != null)
            {
                sowUpdateReceived(pdbId, (Sow)entity);
            }
            else if (entityType == EntityType.SOW && entity is Sow && changeType == Status.CREATED && sowInsertReceived != null)
            {
                sowInsertReceived(pdbId, (Sow)entity);
            }
            else if (entityType == EntityType.MANUAL_OPERATION && entity is ManualOperation)
            {
                if (pdbManualOperationChanged != null)
                    pdbManualOperationChanged((ManualOperation)entity, pdbId);
            }

        }



    }
}
