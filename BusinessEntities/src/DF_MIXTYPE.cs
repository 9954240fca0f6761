namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// DF_MIXTYPE values, stored as ints; keep the numbers when adding members.
    /// </summary>
    public enum DF_MIXTYPE
    {
        BATCH_DIRECT_INJECTION = 0,
        BATCH_PREMIXING = 1,
        FIXED_MIX = 2,
        FOR_EACH = 3,
        MIOVULES = 4,
        MIX = 5,
        MIXTURE = 6,
        QUANTITY = 7
    }
}
