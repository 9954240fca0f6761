namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// PCTYPE values, stored as ints; keep the numbers when adding members.
    /// </summary>
    public enum PCTYPE
    {
        PDB_SERVER = 0
    }
}
