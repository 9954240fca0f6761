namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// SHUTOFF_VALVE values, stored as ints; keep the numbers when adding members.
    /// </summary>
    public enum SHUTOFF_VALVE
    {
        NEITHEROPEN = 0,
        OPENA = 1,
        OPENB = 2,
        STOP = 3
    }
}
