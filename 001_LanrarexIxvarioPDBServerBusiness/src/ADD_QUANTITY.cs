namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// Ways a quantity is applied; NONE = 0 is the default value of an unset field.
    /// </summary>
    public enum ADD_QUANTITY
    {
        NONE = 0,
        ADD = 1,
        MIN_QUANTITY = 2,
        DECREMENT = 3
    }
}
