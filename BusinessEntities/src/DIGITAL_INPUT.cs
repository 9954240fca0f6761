namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// DIGITAL_INPUT values, stored as ints; keep the numbers when adding members.
    /// </summary>
    public enum DIGITAL_INPUT
    {
        NONE = 0
    }
}
