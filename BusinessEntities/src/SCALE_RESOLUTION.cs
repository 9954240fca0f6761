namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// SCALE_RESOLUTION values, stored as ints; keep the numbers when adding members.
    /// </summary>
    public enum SCALE_RESOLUTION
    {
        SCALE_RESOLUTION_16_bit = 0
    }
}
