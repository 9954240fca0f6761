namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// COMMAND_STEP_TYPE values, stored as ints; keep the numbers when adding members.
    /// </summary>
    public enum COMMAND_STEP_TYPE
    {
        SET_OUT = 0
    }
}
