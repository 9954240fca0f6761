namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// RECIRCULATION_TYPE values, stored as ints; keep the numbers when adding members.
    /// </summary>
    public enum RECIRCULATION_TYPE
    {
        BY_STEP = 0,
        BY_STOP = 1,
        MULTI_SCALE_ON_PIPECIRCUIT = 2,
        NORMAL = 3,
        SINGLE_SCALE = 4
    }
}
