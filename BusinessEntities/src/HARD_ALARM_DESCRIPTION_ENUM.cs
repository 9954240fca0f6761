namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// HARD_ALARM_DESCRIPTION_ENUM values, stored as ints; keep the numbers when adding members.
    /// </summary>
    public enum HARD_ALARM_DESCRIPTION_ENUM
    {
        DEFAULT = 0,
        FEEDHOPPER = 1
    }
}
