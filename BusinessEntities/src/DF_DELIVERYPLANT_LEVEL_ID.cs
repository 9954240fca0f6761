namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// DF_DELIVERYPLANT_LEVEL_ID values, stored as ints; keep the numbers when adding members.
    /// </summary>
    public enum DF_DELIVERYPLANT_LEVEL_ID
    {
    }
}
