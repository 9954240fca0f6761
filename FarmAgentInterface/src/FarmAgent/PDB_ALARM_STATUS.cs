namespace FarmAgent
{
    /// <summary>
    /// The alarm state a server reports through the agent; the login screen colours its node by it.
    /// </summary>
    public enum PDB_ALARM_STATUS
    {
        NO_ALARM,
        WARNING,
        ALARM
    }
}
