namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// SECTION_STATUS values, stored as ints; keep the numbers when adding members.
    /// </summary>
    public enum SECTION_STATUS
    {
        V0_FEED_VALVE_FREE_FOR_DELIVERY = 0
    }
}
