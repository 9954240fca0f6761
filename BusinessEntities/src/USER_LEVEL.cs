namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// Access level of a user on a screen (the P_ settings): 2 = advanced, the level the maintenance user gets.
    /// </summary>
    public enum USER_LEVEL
    {
        ADVIDE = 2
    }
}
