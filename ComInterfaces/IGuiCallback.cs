using System;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;

namespace ComInterfaces
{
    /// <summary>
    /// Callbacks the plant server makes on a client after IGuiServiceInterface.attach. Each call
    /// names the process controller it comes from.
    /// </summary>
    public interface IGuiCallback
    {
        void programClockChanged(DateTime time, int processControllerId);
        void clockChanged(DateTime time, int processControllerId);
        void ack(string res);
        void addHardAlarm(HardAlarm hardAlarm, int processControllerId);
        void addSoftAlarm(SoftAlarm softAlarm, int processControllerId);
        void operationModeChanged(OperationMode operationMode, int processControllerId);
        void programLineStatus(OperationMessage operationMessage, int processControllerId);
        void forceGarbageCollectionOnClients();
        void pushEntityChanged(EntityType entityType, object entity, Status changeType, int processControllerId);
    }
}
