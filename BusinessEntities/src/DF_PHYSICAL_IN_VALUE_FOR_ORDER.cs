namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// DF_PHYSICAL_IN_VALUE_FOR_ORDER values, stored as ints; keep the numbers when adding members.
    /// </summary>
    public enum DF_PHYSICAL_IN_VALUE_FOR_ORDER
    {
        DIRECTLY_AFTER_THROTTLE_VALVES = 0,
        HIGH = 1,
        OFF = 2,
        ON = 3,
        PIPE_VALUE = 4
    }
}
