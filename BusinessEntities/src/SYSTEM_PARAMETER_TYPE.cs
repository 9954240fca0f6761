namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// Group of a ventilation system parameter; the member name is its key.
    /// </summary>
    public enum SYSTEM_PARAMETER_TYPE
    {
        HEAT = 0,
        HUMIDITY = 1,
        OUTTEMP = 2,
        REGULATION = 3,
        VENTILATION = 4
    }
}
