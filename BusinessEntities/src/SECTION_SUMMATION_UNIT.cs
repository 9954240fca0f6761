namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// SECTION_SUMMATION_UNIT values, stored as ints; keep the numbers when adding members.
    /// </summary>
    public enum SECTION_SUMMATION_UNIT
    {
        BOTH_GUI = 0,
        DAYS = 1,
        EMPTY_GUI = 2,
        EXIT = 3,
        HOURS = 4,
        KG = 5,
        MINUTES = 6,
        NONE = 7,
        SECONDS = 8,
        TIME = 9,
        WEIGHTING = 10
    }
}
