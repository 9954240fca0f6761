namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// RESULT_EXTRA_MESSAGE values, stored as ints; keep the numbers when adding members.
    /// </summary>
    public enum RESULT_EXTRA_MESSAGE
    {
        NO_MESSAGE = 0
    }
}
