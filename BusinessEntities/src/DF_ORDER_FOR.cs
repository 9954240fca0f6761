namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// DF_ORDER_FOR values, stored as ints; keep the numbers when adding members.
    /// </summary>
    public enum DF_ORDER_FOR
    {
        ANY_OF_RECEIVERS = 0,
        CURRENT_ONLY = 1,
        FUTURE_CURRENT_OLD = 2,
        FUTURE_OLD_ONLY = 3,
        INTAKE = 4,
        LEFT_RECEIVER = 5,
        RECIPE = 6,
        RIGHT_RECEIVER = 7,
        TERTIARY = 8
    }
}
