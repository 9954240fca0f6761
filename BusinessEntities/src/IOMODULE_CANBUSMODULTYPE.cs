namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// Stored as an int. Only NOT_SET (0), the value of an unset field, is known.
    /// </summary>
    public enum IOMODULE_CANBUSMODULTYPE
    {
        NOT_SET = 0
    }
}
