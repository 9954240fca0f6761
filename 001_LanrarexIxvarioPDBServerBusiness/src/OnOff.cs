namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// OnOff values, stored as ints; keep the numbers when adding members.
    /// </summary>
    public enum OnOff
    {
    }
}
