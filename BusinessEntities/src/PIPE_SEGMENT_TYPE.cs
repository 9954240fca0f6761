namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// PIPE_SEGMENT_TYPE values, stored as ints; keep the numbers when adding members.
    /// </summary>
    public enum PIPE_SEGMENT_TYPE
    {
        ALL = 0,
        FLOW = 1,
        PIPE = 2,
        RECIRCULATION = 3,
        SCALE = 4
    }
}
