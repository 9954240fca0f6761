namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// NOTCH_FILTER values, stored as ints; keep the numbers when adding members. A name for a setting
    /// another member holds takes that member's value; the comment above it says where the code shows it.
    /// ToString() gives one of the names of a value.
    /// </summary>
    public enum NOTCH_FILTER
    {
        HZ_50 = 0,
        HZ_60 = 1,
        // A new scale's notch filter, 50 Hz (ScaleSettings.cs); Taring of scale offers 50 Hz as HZ_50, with the
        // text NOTCH_1 (TaringOfScaleCC.cs:1520).
        NOTCH_FILTER_50_HZ = HZ_50
    }
}
