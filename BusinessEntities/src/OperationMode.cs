namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// OperationMode values, stored as ints; keep the numbers when adding members.
    /// </summary>
    public enum OperationMode
    {
        AUTO = 0,
        KONTROLL = 1,
        LOCAL = 2,
        MANUAL = 3,
        // setStatusMode (ManuelCC.SetupAndComboHelpers.cs:106-124) shows the Auto, Manual and Stop buttons' texts for these three;
        // those buttons send AUTO, MANUAL and STOP (ManuelCC.ModeButtonsAndUpdates.cs:65, 97, 131; ScalesCC.PanelsButtonsAndTextEvents.cs:170-232), the modes
        // getOperationMode then answers.
        ModeAuto = AUTO,
        ModeManual = MANUAL,
        ModeStop = STOP,
        NORMAL = 7,
        STOP = 8
    }
}
