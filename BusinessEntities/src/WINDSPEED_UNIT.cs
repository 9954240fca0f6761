namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// WINDSPEED_UNIT values, stored as ints; keep the numbers when adding members.
    /// </summary>
    public enum WINDSPEED_UNIT
    {
        M_SEC = 0
    }
}
