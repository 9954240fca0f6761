namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// Date formats a user can choose; the member name is stored.
    /// </summary>
    public enum GUI_DATE_FORMAT
    {
        DD_MM_YYYY = 0,
        MM_DD_YYYY = 1
    }
}
