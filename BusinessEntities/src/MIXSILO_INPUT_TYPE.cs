namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// MIXSILO_INPUT_TYPE values, stored as ints; keep the numbers when adding members.
    /// </summary>
    public enum MIXSILO_INPUT_TYPE
    {
        ALL = 0,
        BOTTOM = 1,
        Follow_feed = 2,
        Mixing = 3,
        No_movement = 4,
        SILO_CONTENT = 5,
        level = 6
    }
}
