namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// FEEDING_VALVE_DESCRIPTION values, stored as ints; keep the numbers when adding members.
    /// </summary>
    public enum FEEDING_VALVE_DESCRIPTION
    {
    }
}
