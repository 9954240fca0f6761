namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// DF_DELIVERY_FOR values, stored as ints; keep the numbers when adding members.
    /// </summary>
    public enum DF_DELIVERY_FOR
    {
        BOTH = 0,
        DOUGH_MASH = 1,
        Drying_S610 = 2,
        Drying_S65 = 3,
        Drying_S66 = 4,
        GATE = 5,
        LEFT_RECEIVER = 6,
        MIXER = 7,
        PEN = 8,
        PREMIXER = 9,
        RIGHT_RECEIVER = 10,
        TERTIARY = 11,
        WITHOUT_RECEIVER = 12
    }
}
