namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// PRESSURE_UNIT values, stored as ints; keep the numbers when adding members.
    /// </summary>
    public enum PRESSURE_UNIT
    {
        MILIBAR = 0
    }
}
