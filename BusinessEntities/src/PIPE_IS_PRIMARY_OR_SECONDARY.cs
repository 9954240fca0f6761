namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// PIPE_IS_PRIMARY_OR_SECONDARY values, stored as ints; keep the numbers when adding members.
    /// </summary>
    public enum PIPE_IS_PRIMARY_OR_SECONDARY
    {
        NO = 0,
        PRIMARY = 1,
        SECONDARY = 2,
        YES = 3
    }
}
