namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// RELAY_TYPE values, stored as ints; keep the numbers when adding members. The members after
    /// NONE are the relay types the central exhaust relay combo offers (V_IOCC,
    /// V_CentralExhaust_RelyCC buildDictionaryEntryListWithEnumsRELAY_TYPE), in its order.
    /// </summary>
    public enum RELAY_TYPE
    {
        NONE = 0,
        FAN_1 = 1,
        FAN_2 = 2,
        FAN_3 = 3,
        FAN_4 = 4,
        FAN_5 = 5,
        EXTRA_SYSTEM = 6,
        ALARM = 7,
        TRIAC = 8
    }
}
