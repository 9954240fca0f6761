namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// MILL_DIRECTION values, stored as ints; keep the numbers when adding members.
    /// </summary>
    public enum MILL_DIRECTION
    {
        EAST = 0,
        STOP = 1,
        STOPPED = 2,
        WEST = 3
    }
}
