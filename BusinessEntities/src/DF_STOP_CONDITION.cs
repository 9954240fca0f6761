namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// DF_STOP_CONDITION values, stored as ints; keep the numbers when adding members.
    /// </summary>
    public enum DF_STOP_CONDITION
    {
        AFTER_DELIVERY = 0,
        DELIVERY_ERROR = 1,
        Dry_weight = 2,
        EMPTY_SENSOR = 3,
        FIXED_POINT = 4,
        Line_Ready = 5,
        Time = 6
    }
}
