namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// WhichDay values, stored as ints; keep the numbers when adding members.
    /// </summary>
    public enum WhichDay
    {
        EVERY_DAY = 0,
        EveryDay = 1,
        FRIDAY = 2,
        Friday = 3,
        MONDAY = 4,
        Monday = 5,
        SATURDAY = 6,
        SUNDAY = 7,
        Saturday = 8,
        Sunday = 9,
        THURSDAY = 10,
        TUESDAY = 11,
        Thursday = 12,
        Tuesday = 13,
        WEDNESDAY = 14,
        Wednesday = 15
    }
}
