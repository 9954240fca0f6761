namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// NOMINAL_SENSITIVITY values, stored as ints; keep the numbers when adding members. A name for a
    /// setting another member holds takes that member's value; the comment above it says where the code
    /// shows it. ToString() gives one of the names of a value.
    /// </summary>
    public enum NOMINAL_SENSITIVITY
    {
        // A new scale's nominal sensitivity, 2 mV/V (ScaleSettings.cs); Taring of scale offers the sensitivity 2 as
        // Type2, with the text NOMINAL_SENSITIVITY_2 (TaringOfScaleCC.cs:1413), the key the print gives a
        // sensitivity of 2 (AdvancedPrinter.ScaleComponentMixSiloDetailGrids.cs:327).
        NS_2mV_V = Type2,
        Type0 = 1,
        Type1 = 2,
        Type2 = 3,
        Type8 = 4
    }
}
