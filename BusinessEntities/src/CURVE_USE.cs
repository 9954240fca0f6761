namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// CURVE_USE values, stored as ints; keep the numbers when adding members.
    /// </summary>
    public enum CURVE_USE
    {
        FOR_PIGS = 0,
        NO = 1,
        USED = 2,
        YES = 3
    }
}
