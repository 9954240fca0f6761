namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// TRANSFER values, stored as ints; keep the numbers when adding members.
    /// </summary>
    public enum TRANSFER
    {
        COMPLETE_MIX = 0,
        ONE_LEVEL_MIX = 1,
        QUANTITY = 2,
        TO_MINIMUM_LEVEL = 3,
        abort_transfer = 4,
        mix = 5,
        water_down = 6
    }
}
