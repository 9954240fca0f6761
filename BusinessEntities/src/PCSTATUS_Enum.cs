namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// PCSTATUS values, stored as ints; keep the numbers when adding members.
    /// </summary>
    public enum PCSTATUS
    {
    }
}
