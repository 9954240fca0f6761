namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// SILO_SENSOR values, stored as ints; keep the numbers when adding members.
    /// </summary>
    public enum SILO_SENSOR
    {
        BOTTOM = 0,
        HIGH_SENSOR = 1,
        LOW_SENSOR = 2,
        MAX_SENSOR = 3,
        MEDIUM_SENSOR = 4,
        SENSOR_1 = 5,
        SENSOR_2 = 6
    }
}
