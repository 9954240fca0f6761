namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// MILL_SPEED values, stored as ints; keep the numbers when adding members.
    /// </summary>
    public enum MILL_SPEED
    {
        AN = 0,
        HI = 1,
        HIGH = 2,
        LO = 3,
        LOW = 4,
        MIDDLE = 5,
        STOP = 6
    }
}
