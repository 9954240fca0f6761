namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// RELAY_TYPE values, stored as ints; keep the numbers when adding members.
    /// </summary>
    public enum RELAY_TYPE
    {
        NONE = 0
    }
}
