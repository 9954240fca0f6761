namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// ORDER_STATUS values, stored as ints; keep the numbers when adding members.
    /// </summary>
    public enum ORDER_STATUS
    {
        NOT_SET = 0
    }
}
