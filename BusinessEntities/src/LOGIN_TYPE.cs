namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// LOGIN_TYPE values, stored as ints; keep the numbers when adding members.
    /// </summary>
    public enum LOGIN_TYPE
    {
        NORMAL_GUI = 0
    }
}
