namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// PREPARATIONTYPE values, stored as ints; keep the numbers when adding members.
    /// </summary>
    public enum PREPARATIONTYPE
    {
        AFTER_INTAKE = 0,
        BEFORE_INTAKE = 1,
        BUFFERINTAKE_1 = 2,
        BUFFERINTAKE_2 = 3,
        CRUSHED = 4,
        Dilution = 5,
        INITIALIZE = 6,
        INTAKE = 7,
        NONE = 8,
        PREPARE = 9,
        Premix = 10,
        READY = 11,
        UnKnown = 12
    }
}
