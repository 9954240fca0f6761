namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// FEED_DISTRIBUTION_TYPE values, stored as ints; keep the numbers when adding members.
    /// </summary>
    public enum FEED_DISTRIBUTION_TYPE
    {
        Additive_distribution = 0,
        COMPOSITE = 1,
        FIX_MIX = 2,
        Feed_distribution = 3,
        Micromix_distribution = 4,
        NWAY = 5,
        ONEWAY = 6,
        SIMPLE = 7,
        TWIN = 8
    }
}
