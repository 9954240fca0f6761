namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// IO_MESSAGE_TYPE values, stored as ints; keep the numbers when adding members.
    /// </summary>
    public enum IO_MESSAGE_TYPE
    {
        CYCLIC_APPLICATION = 0
    }
}
