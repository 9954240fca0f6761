namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// WhichTime values, stored as ints; keep the numbers when adding members.
    /// </summary>
    public enum WhichTime
    {
        ALWAYS_WHEN_ARRIVE = 0,
        ONLY_AT_SPECIFIED_TIME = 1,
        ONLY_WHEN_ARRIVE = 2,
        Unknown = 3,
        Valid_from = 4,
        Valid_to = 5
    }
}
