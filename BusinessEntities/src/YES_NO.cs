namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// YES_NO values, stored as ints; keep the numbers when adding members.
    /// </summary>
    public enum YES_NO
    {
        NO = 0,
        YES = 1
    }
}
