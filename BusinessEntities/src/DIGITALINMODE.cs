namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// DIGITALINMODE values, stored as ints; keep the numbers when adding members.
    /// </summary>
    public enum DIGITALINMODE
    {
        ONOFF = 0,
        OVERRIDE = 1,
        READ = 2
    }
}
