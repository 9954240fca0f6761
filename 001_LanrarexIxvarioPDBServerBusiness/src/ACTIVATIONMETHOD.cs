namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// Activation methods; the numeric values are fixed, so keep them when adding members.
    /// </summary>
    public enum ACTIVATIONMETHOD
    {
        RELEASE = 0,
        PULL = 1,
        HOLD = 2,
        CONTINUE = 3
    }
}
