namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// TWO_WAY_DISTRIBUTOR_POSITION values, stored as ints; keep the numbers when adding members.
    /// </summary>
    public enum TWO_WAY_DISTRIBUTOR_POSITION
    {
        DeliveryOutlet = 0,
        FeedingHopper = 1,
        STOP = 2,
        Trough = 3
    }
}
