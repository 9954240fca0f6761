namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// TEMPERATURE_UNIT values, stored as ints; keep the numbers when adding members.
    /// </summary>
    public enum TEMPERATURE_UNIT
    {
        CELCIUS = 0
    }
}
