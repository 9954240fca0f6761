namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// Kind of a ventilation I/O point; the member name is the key of its text.
    /// </summary>
    public enum IO_TYPE
    {
        AnalogInput = 0,
        AnalogOutput = 1,
        DigitalInput = 2,
        RELAY_TYPE = 3,
        Relay = 4
    }
}
