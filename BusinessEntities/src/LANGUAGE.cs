namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// LANGUAGE values, stored as ints; keep the numbers when adding members.
    /// </summary>
    public enum LANGUAGE
    {
        ENGLISH = 0
    }
}
