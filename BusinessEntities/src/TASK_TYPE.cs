namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// TASK_TYPE values, stored as ints; keep the numbers when adding members.
    /// </summary>
    public enum TASK_TYPE
    {
        MIDNIGHT_CALCULATION_TASK = 0
    }
}
