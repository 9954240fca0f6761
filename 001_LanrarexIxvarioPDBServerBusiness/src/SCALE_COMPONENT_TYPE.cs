namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// SCALE_COMPONENT_TYPE values, stored as ints; keep the numbers when adding members.
    /// </summary>
    public enum SCALE_COMPONENT_TYPE
    {
        ALL = 0,
        ANA_IN = 1,
        ANA_OUT = 2,
        BWI = 3,
        Component = 4,
        DIGITAL = 5,
        DIGI_IN = 6,
        DIGI_OUT = 7,
        FCS = 8,
        Feed = 9,
        Medicine = 10,
        SPEED_REF = 11,
        Scale = 12,
        Water = 13,
        analogInput = 14,
        analogOutput = 15,
        digitalInput = 16,
        digitalOutput = 17
    }
}
