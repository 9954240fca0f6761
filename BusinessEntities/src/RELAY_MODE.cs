namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// RELAY_MODE values, stored as ints; keep the numbers when adding members.
    /// </summary>
    public enum RELAY_MODE
    {
        NORM_CLOSED = 0
    }
}
