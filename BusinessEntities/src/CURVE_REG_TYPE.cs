namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// CURVE_REG_TYPE values, stored as ints; keep the numbers when adding members.
    /// </summary>
    public enum CURVE_REG_TYPE
    {
        DAYS = 0,
        TIME = 1,
        WEIGHT = 2
    }
}
