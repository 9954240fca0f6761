namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// LOG_ORDER_STATUS values, stored as ints; keep the numbers when adding members.
    /// </summary>
    public enum LOG_ORDER_STATUS
    {
        IN_FILLING = 0,
        IN_FILL_COMP = 1,
        IN_MIXER_FILL_COMP = 2,
        IN_MIXER_IN_FILLING = 3,
        IN_MIXER_MIXING = 4,
        IN_PENDING = 5,
        IN_PROGRESS = 6,
        OUT_LEAD_WEIGH = 7,
        OUT_POST_MIX = 8,
        READY_FOR_INTAKE = 9
    }
}
