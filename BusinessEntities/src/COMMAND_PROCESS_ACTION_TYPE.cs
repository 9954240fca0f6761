namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// COMMAND_PROCESS_ACTION_TYPE values, stored as ints; keep the numbers when adding members.
    /// </summary>
    public enum COMMAND_PROCESS_ACTION_TYPE
    {
        DEFAULT = 0
    }
}
