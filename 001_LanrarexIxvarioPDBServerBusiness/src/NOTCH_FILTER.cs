namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// NOTCH_FILTER values, stored as ints; keep the numbers when adding members.
    /// </summary>
    public enum NOTCH_FILTER
    {
        HZ_50 = 0,
        HZ_60 = 1,
        NOTCH_FILTER_50_HZ = 2
    }
}
