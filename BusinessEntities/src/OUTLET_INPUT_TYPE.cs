namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// OUTLET_INPUT_TYPE values, stored as ints; keep the numbers when adding members.
    /// </summary>
    public enum OUTLET_INPUT_TYPE
    {
        ALL = 0,
        All = 1,
        First_half = 2,
        SILO_LEVEL = 3,
        level = 4
    }
}
