namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// HARD_ALARM_DESCRIPTION values, stored as ints; keep the numbers when adding members.
    /// </summary>
    public enum HARD_ALARM_DESCRIPTION
    {
        ALARM_FIXED_CODE = 0,
        PATIENT_OVERLAP_BBOX = 1
    }
}
