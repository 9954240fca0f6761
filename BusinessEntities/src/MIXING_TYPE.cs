namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// MIXING_TYPE values, stored as ints; keep the numbers when adding members.
    /// </summary>
    public enum MIXING_TYPE
    {
        BY_STEP = 0,
        BY_STOP = 1,
        Continious = 2,
        Discontinuous = 3,
        NORMAL = 4
    }
}
