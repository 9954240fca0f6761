namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// DELIVERYPLANT_OUTLET_DESCRIPTION values, stored as ints; keep the numbers when adding members.
    /// </summary>
    public enum DELIVERYPLANT_OUTLET_DESCRIPTION
    {
    }
}
