namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// HARD_ALARM_STATUS values, stored as ints; keep the numbers when adding members.
    /// </summary>
    public enum HARD_ALARM_STATUS
    {
        AKNOW = 0,
        CLEAR = 1,
        ON = 2,
        P_VALUE_ENABLED_ALARM = 3,
        P_VALUE_ENABLED_INFORMATION = 4,
        P_VALUE_ENABLED_REDRESS = 5
    }
}
