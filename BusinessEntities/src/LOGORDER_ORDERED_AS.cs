namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// LOGORDER_ORDERED_AS values, stored as ints; keep the numbers when adding members.
    /// </summary>
    public enum LOGORDER_ORDERED_AS
    {
        FIXED_MIXTURE = 0
    }
}
