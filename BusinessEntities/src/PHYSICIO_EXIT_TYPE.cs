namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// PHYSICIO_EXIT_TYPE values, stored as ints; keep the numbers when adding members. A name the code
    /// uses for one of the four signal kinds the I/O screen filters its rows by (digitalInput, digitalOutput,
    /// analogInput, analogOutput: its radio buttons, InputOutputCC.cs getCurrentPhysicio_exit_type, and the
    /// exit type of the plant's I/O) takes that kind's value; the comment above it says where the code shows
    /// it. DIGITAL names no one kind and keeps a value of its own. ToString() gives one of the names of a
    /// value.
    /// </summary>
    public enum PHYSICIO_EXIT_TYPE
    {
        ALL = 0,
        // hideGridColumns' analog column set (InputOutputCC.ColumnVisibility.cs:289), the one Light reaches: its columns
        // match PHYSIC_DI's, those of an input.
        ANALOG = analogInput,
        // Set by the Analog out radio button of the I/O screen (InputOutputCC.TaskClicksAndFilterEvents.cs:362), which
        // getCurrentPhysicio_exit_type maps to analogOutput.
        ANALOG_EXIT = analogOutput,
        // Set by the Analog in radio button (InputOutputCC.TaskClicksAndFilterEvents.cs:388); getCurrentPhysicio_exit_type: analogInput.
        ANALOG_INPUT = analogInput,
        // Print > Input-Output's Analog in (PrintEntityDialog.cs:1611) filters the rows the I/O screen
        // shows for Analog in (InputOutputCC.buildGrid).
        ANA_IN = analogInput,
        // Print > Input-Output's Analog out (PrintEntityDialog.cs:1605), as ANA_IN.
        ANA_OUT = analogOutput,
        // Inverting a component equipment I/O is offered for this exit type of a row (InputOutputCC.Event.cs:711),
        // as PhysicIO inverts the state of a digital input (DIGITAL_IN).
        DI = digitalInput,
        DIGITAL = 7,
        // Set by the Digital out radio button (InputOutputCC.TaskClicksAndFilterEvents.cs:277); getCurrentPhysicio_exit_type: digitalOutput.
        DIGITAL_EXIT = digitalOutput,
        // PhysicIO.PhysicState inverts an inverted I/O of this exit type (PhysicIO.cs:292): a digital input's state.
        DIGITAL_IN = digitalInput,
        // Set by the Digital in radio button (InputOutputCC.TaskClicksAndFilterEvents.cs:311); getCurrentPhysicio_exit_type: digitalInput.
        DIGITAL_INPUT = digitalInput,
        // Print > Input-Output's Digital in, its choice when none is checked (PrintEntityDialog.cs:1548, 1599),
        // filters the rows the I/O screen shows for Digital in (InputOutputCC.buildGrid).
        DIGI_IN = digitalInput,
        // Print > Input-Output's Digital out (PrintEntityDialog.cs:1593), as DIGI_IN.
        DIGI_OUT = digitalOutput,
        // Inverting a preparation of components I/O is offered for this exit type of a row (InputOutputCC.ComponentValveLightCellClicks.cs:166),
        // the digital outputs whose IsInverted column PHYSIC_DO shows (InputOutputCC.ColumnVisibility.cs:237).
        DOUT = digitalOutput,
        // The analog outputs ask for this one's column set (InputOutputCC.BuildGrid.cs:186), yet it keeps a value of its
        // own: the one column set left, ALL's, is also the value 0 and buildGrid's default filter
        // (InputOutputCC.ColumnVisibility.cs:346).
        FeedValveGroup = 14,
        // No code uses this name; it stays because dropping it changes the names ToString() gives.
        Light = analogInput,
        NONE_OF_THE_ABOVE = 16,
        NOT_EXIT = 17,
        // hideGridColumns picks the columns of a row's own exit type (InputOutputCC.GridHelpersAndComponentEdits.cs:49, 65) from ALL,
        // PHYSIC_DI, PHYSIC_DO and ANALOG (InputOutputCC.ColumnVisibility.cs:190): the digital inputs' columns.
        PHYSIC_DI = digitalInput,
        // As PHYSIC_DI: the digital outputs' columns, with IsInverted and DigitalInMode (InputOutputCC.ColumnVisibility.cs:237).
        PHYSIC_DO = digitalOutput,
        // No code uses this name; it stays because dropping it changes the names ToString() gives.
        Pipe = digitalOutput,
        // No code uses this name; ToString() gives it for digitalInput.
        Silo = digitalInput,
        Silo_Exit = 22,
        Utilization = 23,
        VALVE_POSITION = 24,
        analogInput = 25,
        analogOutput = 26,
        digitalInput = 27,
        digitalOutput = 28,
        undefined = 29
    }
}
