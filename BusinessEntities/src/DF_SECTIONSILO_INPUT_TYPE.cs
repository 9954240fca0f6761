namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// DF_SECTIONSILO_INPUT_TYPE values, stored as ints; keep the numbers when adding members.
    /// </summary>
    public enum DF_SECTIONSILO_INPUT_TYPE
    {
        ALL = 0,
        None = 1,
        SECTIONSILO_FULL_SENSOR = 2
    }
}
