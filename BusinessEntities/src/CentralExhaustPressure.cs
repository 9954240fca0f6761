namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// Columns of the central exhaust pressure view; the member name is the column suffix.
    /// </summary>
    public enum CentralExhaustPressure
    {
        _Actual = 0,
        _Alarm = 1,
        _Setpoint = 2
    }
}
