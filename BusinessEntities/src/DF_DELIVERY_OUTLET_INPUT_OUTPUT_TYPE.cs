namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// DF_DELIVERY_OUTLET_INPUT_OUTPUT_TYPE values, stored as ints; keep the numbers when adding members.
    /// </summary>
    public enum DF_DELIVERY_OUTLET_INPUT_OUTPUT_TYPE
    {
        ALL = 0,
        DELIVERY_OUTLET_OPEN = 1,
        None = 2
    }
}
