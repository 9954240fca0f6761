namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// NOMINAL_SENSITIVITY values, stored as ints; keep the numbers when adding members.
    /// </summary>
    public enum NOMINAL_SENSITIVITY
    {
        NS_2mV_V = 0,
        Type0 = 1,
        Type1 = 2,
        Type2 = 3,
        Type8 = 4
    }
}
