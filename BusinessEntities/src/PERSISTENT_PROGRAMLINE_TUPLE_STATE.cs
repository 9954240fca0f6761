namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// Stored as an int. Only NOT_SET (0), the value of an unset field, is known.
    /// </summary>
    public enum PERSISTENT_PROGRAMLINE_TUPLE_STATE
    {
        NOT_SET = 0
    }
}
