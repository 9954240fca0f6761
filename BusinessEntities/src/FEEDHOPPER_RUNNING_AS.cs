namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// FEEDHOPPER_RUNNING_AS values, stored as ints; keep the numbers when adding members.
    /// </summary>
    public enum FEEDHOPPER_RUNNING_AS
    {
        ASPRIMARY = 0,
        ASSECONDARY = 1,
        PRIMARY = 2
    }
}
