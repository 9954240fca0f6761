namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// CURVE_FEEDING_TYPE values, stored as ints; keep the numbers when adding members.
    /// </summary>
    public enum CURVE_FEEDING_TYPE
    {
        BASIC_FIX = 0,
        BASIC_MIX = 1,
        CURVE_Both = 2,
        DRY_FEED = 3,
        LIQUID_FEED = 4,
        MULTI_PHASE = 5
    }
}
