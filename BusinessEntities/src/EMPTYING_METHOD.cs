namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// EMPTYING_METHOD values, stored as ints; keep the numbers when adding members.
    /// </summary>
    public enum EMPTYING_METHOD
    {
        AMOUNT = 0,
        COMPLETELY = 1,
        UPTO_MINIMUM = 2
    }
}
