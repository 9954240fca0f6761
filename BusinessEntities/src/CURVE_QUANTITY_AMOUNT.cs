namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// CURVE_QUANTITY_AMOUNT values, stored as ints; keep the numbers when adding members.
    /// </summary>
    public enum CURVE_QUANTITY_AMOUNT
    {
        AMOUNT = 0,
        CURVE_DOSAGE_FOR_WATER = 1,
        DIFFERENCE_IN_PERCENTAGE = 2,
        GRAMS = 3,
        KG = 4,
        LBS = 5,
        PERCENT = 6,
        PERCENTAGE = 7,
        Res3 = 8,
        UNIT = 9
    }
}
