namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// DF_MIXSILO_INPUT_OUTPUT_TYPE values, stored as ints; keep the numbers when adding members.
    /// </summary>
    public enum DF_MIXSILO_INPUT_OUTPUT_TYPE
    {
        ALL = 0,
        MIXSILO_DELIVERY_PLANT_ONE_RETURN_OUTLET = 1,
        undefined = 2
    }
}
