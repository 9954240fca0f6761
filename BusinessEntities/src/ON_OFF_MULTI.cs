namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// ON_OFF_MULTI values, stored as ints; keep the numbers when adding members.
    /// </summary>
    public enum ON_OFF_MULTI
    {
    }
}
