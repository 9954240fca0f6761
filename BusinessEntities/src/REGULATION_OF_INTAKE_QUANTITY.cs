namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// REGULATION_OF_INTAKE_QUANTITY values, stored as ints; keep the numbers when adding members.
    /// </summary>
    public enum REGULATION_OF_INTAKE_QUANTITY
    {
        MINIMUM_AMOUNT = 0
    }
}
