namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// LIQUID_SYSTEM_SETTINGS values, stored as ints; keep the numbers when adding members.
    /// </summary>
    public enum LIQUID_SYSTEM_SETTINGS
    {
        TEMPERATURE_REFRESH_RATE = 0
    }
}
