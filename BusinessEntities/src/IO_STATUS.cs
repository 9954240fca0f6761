namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// IO_STATUS values, stored as ints; keep the numbers when adding members.
    /// </summary>
    public enum IO_STATUS
    {
        UNCERTAIN = 0
    }
}
