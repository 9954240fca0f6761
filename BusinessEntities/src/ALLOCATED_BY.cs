/*
 * Who made an allocation: manual controller, process controller or remote.
 */
namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    public enum ALLOCATED_BY
    {
        MANUAL_CONTROLLER = 0,
        PROCESS_CONTROLLER = 1,
        REMOTE = 2
    }
}
