namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// FEED_DISTRIBUTION_STATE values, stored as ints; keep the numbers when adding members.
    /// </summary>
    public enum FEED_DISTRIBUTION_STATE
    {
    }
}
