namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// DF_SECTION_INPUT_OUTPUT_TYPE values, stored as ints; keep the numbers when adding members.
    /// </summary>
    public enum DF_SECTION_INPUT_OUTPUT_TYPE
    {
        ALL = 0,
        None = 1,
        SECTION_FEEDHOPPER = 2
    }
}
