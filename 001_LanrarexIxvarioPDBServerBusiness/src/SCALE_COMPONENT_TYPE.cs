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
        // Set by the Digital in radio button (InputOutputCC.TaskClicksAndFilterEvents.cs:312); getCurrentScaleComponentType: digitalInput.
        BWI = digitalInput,
        // The Scales task picks Pipe's column set for this type (InputOutputCC.BuildGrid.cs:905): the digital outputs'.
        Component = digitalOutput,
        // Set by the Digital out radio button (InputOutputCC.TaskClicksAndFilterEvents.cs:278); getCurrentScaleComponentType: digitalOutput.
        DIGITAL = digitalOutput,
        // Print > Input-Output's Digital in, its choice when none is checked (PrintEntityDialog.cs:1549, 1600),
        // as ANA_IN.
        DIGI_IN = digitalInput,
        // Print > Input-Output's Digital out (PrintEntityDialog.cs:1594), as ANA_IN.
        DIGI_OUT = digitalOutput,
        // Set by the Analog in radio button (InputOutputCC.TaskClicksAndFilterEvents.cs:389); getCurrentScaleComponentType: analogInput.
        FCS = analogInput,
        Feed = 9,
        // As Component: Light's column set (InputOutputCC.BuildGrid.cs:907), the analog inputs'.
        Medicine = analogInput,
        // Set by the Analog out radio button (InputOutputCC.TaskClicksAndFilterEvents.cs:363); getCurrentScaleComponentType: analogOutput.
        SPEED_REF = analogOutput,
        Scale = 12,
        // As Component: Silo's column set (InputOutputCC.BuildGrid.cs:903), the digital inputs'. Scale asks for
        // FeedValveGroup's (InputOutputCC.BuildGrid.cs:909), which reaches no column set, and keeps its value.
        Water = digitalInput,
        analogInput = 14,
        analogOutput = 15,
        digitalInput = 16,
        digitalOutput = 17
    }
}
