namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// ERROR_CODE values, stored as ints; keep the numbers when adding members.
    /// </summary>
    public enum ERROR_CODE
    {
        CONTROL_ERROR = 0,
        ERROR_SOME_PROPERTIES_IS_EMPTY = 1,
        NONE = 2,
        SUPPLIER_BATCH_ALREADY_IN_DATABASE = 3,
        USERNAME_USER_ID_ALREADY_EXIST = 4,
        WAS_ALREADY_STARTED = 5
    }
}
