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
        ModeAuto = 4,
        ModeManual = 5,
        ModeStop = 6,
        NORMAL = 7,
        STOP = 8
    }
}
