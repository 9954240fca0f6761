namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// Access level of a user on a screen (the P_ settings): 0 = none, 1 = read.
    /// </summary>
    public enum UserAccessMask
    {
        NONE = 0,
        READ = 1
    }
}
