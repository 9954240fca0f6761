namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// SOFT_ALARM_STATUS values, stored as ints; keep the numbers when adding members.
    /// </summary>
    public enum SOFT_ALARM_STATUS
    {
        AKNOW = 0,
        CLEAR = 1,
        P_VALUE_ENABLED = 2,
        P_VALUE_REDRESS = 3
    }
}
