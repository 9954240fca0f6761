namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// SECTION_DELIVERYPLANT_DIRECTION values, stored as ints; keep the numbers when adding members.
    /// </summary>
    public enum SECTION_DELIVERYPLANT_DIRECTION
    {
        Both = 0,
        Left = 1,
        Right = 2,
        STOP = 3
    }
}
