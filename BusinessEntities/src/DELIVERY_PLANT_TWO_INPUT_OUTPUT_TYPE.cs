namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// DELIVERY_PLANT_TWO_INPUT_OUTPUT_TYPE values, stored as ints; keep the numbers when adding members.
    /// </summary>
    public enum DELIVERY_PLANT_TWO_INPUT_OUTPUT_TYPE
    {
        ALL = 0,
        DELIVERY_PLANT_TWO_OUTLET = 1,
        None = 2
    }
}
