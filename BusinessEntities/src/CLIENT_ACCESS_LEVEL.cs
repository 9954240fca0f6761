namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// Access level of a user on a dialog (the P_ settings): 1 = read only.
    /// </summary>
    public enum CLIENT_ACCESS_LEVEL
    {
        USER_ACCESS_READ_ONLY = 1
    }
}
