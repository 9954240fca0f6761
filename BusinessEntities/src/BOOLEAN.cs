namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// Flag stored as an int: False = 0, True = 1.
    /// </summary>
    public enum BOOLEAN
    {
        False = 0,
        True = 1
    }
}
