namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// COMMAND_STATE values, stored as ints; keep the numbers when adding members.
    /// </summary>
    public enum COMMAND_STATE
    {
        NOT_ACTIVE = 0
    }
}
