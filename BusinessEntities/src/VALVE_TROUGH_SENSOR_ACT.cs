namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// VALVE_TROUGH_SENSOR_ACT values, stored as ints; keep the numbers when adding members.
    /// </summary>
    public enum VALVE_TROUGH_SENSOR_ACT
    {
        FEEDING_SENSOR = 0,
        FEEDING_TROUGH_LEVEL = 1,
        NO = 2,
        NOTFEEDING = 3,
        PACK_DEFAULT_OUTLET = 4,
        RECIRC_PIGVALVE = 5
    }
}
