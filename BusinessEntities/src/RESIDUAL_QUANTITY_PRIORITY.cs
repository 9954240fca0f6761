namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// RESIDUAL_QUANTITY_PRIORITY values, stored as ints; keep the numbers when adding members.
    /// </summary>
    public enum RESIDUAL_QUANTITY_PRIORITY
    {
        DISTRIBUTION_QUANTITY = 0,
        LAST_PIG_IS_SEEN_AS_EMPTY = 1,
        NONE = 2,
        RESIDUE_TANK_QUANTITY = 3,
        Residual_quantity_priority = 4,
        Subsequent_priority = 5,
        THIS_PEN_IS_SEEN_NOT_AS_EMPTY = 6
    }
}
