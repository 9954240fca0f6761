namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// VentilationMode values, stored as ints; keep the numbers when adding members.
    /// </summary>
    public enum VentilationMode
    {
        Normal = 0
    }
}
