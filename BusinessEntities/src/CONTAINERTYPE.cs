namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// CONTAINERTYPE values, stored as ints; keep the numbers when adding members.
    /// </summary>
    public enum CONTAINERTYPE
    {
        ALTERNATIVE = 0,
        HORISONTAL_INTAKE_TANK = 1,
        INTAKE_TANK = 2,
        NONE = 3,
        NOT_USED = 4,
        PRIMARY = 5,
        PRIMARY_INTAKE_BIN = 6,
        SATELLITE = 7
    }
}
