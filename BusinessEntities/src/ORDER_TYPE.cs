namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// ORDER_TYPE values, stored as ints; keep the numbers when adding members.
    /// </summary>
    public enum ORDER_TYPE
    {
    }
}
