namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// DF_ORDER_CONDITION values, stored as ints; keep the numbers when adding members.
    /// </summary>
    public enum DF_ORDER_CONDITION
    {
        ADD_IF_NO_DOUGH = 0,
        ADD_IF_SLOW_DOUGH = 1,
        ALWAYS = 2,
        COMPLETE_MIXTURE_TRANSFERRED = 3,
        LOW_OUT_OF_SPEC_S_WATER = 4,
        NORMAL = 5,
        NOT_BUSY_RECEIVER = 6,
        NUMBER_START_PROGRAM_PROCESS_AHEAD = 7,
        PART_OF_MIXTURE_TRANSFERRED = 8
    }
}
