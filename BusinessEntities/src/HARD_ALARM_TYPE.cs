namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// Stored as an int. Only NOT_SET (0), the value of an unset field, is known.
    /// </summary>
    public enum HARD_ALARM_TYPE
    {
        NOT_SET = 0
    }
}
