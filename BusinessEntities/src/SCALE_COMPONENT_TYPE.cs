namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// SCALE_COMPONENT_TYPE values, stored as ints; keep the numbers when adding members. A name the code
    /// uses for one of the four signal kinds the I/O screen's Scales task filters its rows by (digitalInput,
    /// digitalOutput, analogInput, analogOutput: InputOutputCC.cs getCurrentScaleComponentType, and the
    /// scale component type of the plant's I/O) takes that kind's value; the comment above it says where the
    /// code shows it. ToString() gives one of the names of a value.
    /// </summary>
    public enum SCALE_COMPONENT_TYPE
    {
        ALL = 0,
        // Print > Input-Output's Analog in (PrintEntityDialog.cs:1612) filters the rows the Scales task
        // shows for Analog in (InputOutputCC.buildGrid, SCALE).
        ANA_IN = analogInput,
        // Print > Input-Output's Analog out (PrintEntityDialog.cs:1606), as ANA_IN.
        ANA_OUT = analogOutput,
        // No code uses this name; it stays because dropping it changes the names ToString() gives.
        BWI = digitalInput,
        // No code uses this name; ToString() gives it for digitalOutput.
        Component = digitalOutput,
        // No code uses this name; it stays because dropping it changes the names ToString() gives.
        DIGITAL = digitalOutput,
        // Print > Input-Output's Digital in, its choice when none is checked (PrintEntityDialog.cs:1549, 1600),
        // as ANA_IN.
        DIGI_IN = digitalInput,
        // Print > Input-Output's Digital out (PrintEntityDialog.cs:1594), as ANA_IN.
        DIGI_OUT = digitalOutput,
        // No code uses this name; it stays because dropping it changes the names ToString() gives.
        FCS = analogInput,
        Feed = 9,
        // No code uses this name; it stays because dropping it changes the names ToString() gives.
        Medicine = analogInput,
        // No code uses this name; it stays because dropping it changes the names ToString() gives.
        SPEED_REF = analogOutput,
        // The Scales task hides columns for this type as for the exit type FeedValveGroup (InputOutputCC.BuildGrid.cs:915),
        // which reaches no column set in hideGridColumns; it keeps its value.
        Scale = 12,
        // No code uses this name; ToString() gives it for digitalInput.
        Water = digitalInput,
        analogInput = 14,
        analogOutput = 15,
        digitalInput = 16,
        digitalOutput = 17
    }
}
