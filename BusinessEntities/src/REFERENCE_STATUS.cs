namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// REFERENCE_STATUS values, stored as ints; keep the numbers when adding members.
    /// </summary>
    public enum REFERENCE_STATUS
    {
        Active = 0,
        Inactive = 1
    }
}
