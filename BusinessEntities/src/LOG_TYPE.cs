namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// Kinds of client log messages; the member name starts the logged text.
    /// </summary>
    public enum LOG_TYPE
    {
        GDI_ERROR = 0,
        NULL_REF = 1
    }
}
