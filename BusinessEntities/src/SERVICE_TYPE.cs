namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// Kind of a ventilation service value; the member name is its key.
    /// </summary>
    public enum SERVICE_TYPE
    {
        AIR_SPEED = 0,
        FEED = 1,
        HUMIDITY = 2,
        SOFTWARE = 3,
        TEMPERATURE = 4
    }
}
