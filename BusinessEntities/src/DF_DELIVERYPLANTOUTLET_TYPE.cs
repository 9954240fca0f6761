namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// DF_DELIVERYPLANTOUTLET_TYPE values, stored as ints; keep the numbers when adding members.
    /// </summary>
    public enum DF_DELIVERYPLANTOUTLET_TYPE
    {
        NORMAL_OUTLET = 0
    }
}
