namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// CODE_FIP values, stored as ints; keep the numbers when adding members.
    /// </summary>
    public enum CODE_FIP
    {
        ACTIVE = 0,
        F = 1,
        N = 2,
        NOT_ACTIVE = 3
    }
}
