namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// DELIVERY_TO_MIXSILO_STATE values, stored as ints; keep the numbers when adding members.
    /// </summary>
    public enum DELIVERY_TO_MIXSILO_STATE
    {
        INIT = 0
    }
}
