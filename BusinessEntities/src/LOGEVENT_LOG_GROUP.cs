namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// LOGEVENT_LOG_GROUP values, stored as ints; keep the numbers when adding members.
    /// </summary>
    public enum LOGEVENT_LOG_GROUP
    {
        ALARM = 0,
        HARD_ALARM = 1,
        MANUAL_OPERATION = 2,
        NORMAL = 3,
        OPERATION_STATUS = 4,
        SOFT_ALARM = 5,
        SYSTEM = 6,
        WARNING = 7,
        _0_LOGGROUP_NOT_ACTIVE = 8,
        _1_LOGGROUP_MESSAGE = 9,
        _2_LOGGROUP_WARNING = 10,
        _3_LOGGROUP_BAD = 11
    }
}
