namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// OUTLET_TYPE values, stored as ints; keep the numbers when adding members.
    /// </summary>
    public enum OUTLET_TYPE
    {
        OUTLET = 0,
        large = 1,
        small = 2
    }
}
