namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// Text ids of the feed valve states, passed to getConstText as ints.
    /// </summary>
    public enum VALVES_CONSTS
    {
        T_DEF_VALVES_FEEDVALVE_CLOSE = 0,
        T_DEF_VALVES_FEEDVALVE_CLOSE_IN = 1,
        T_DEF_VALVES_FEEDVALVE_CLOSE_LEFT = 2,
        T_DEF_VALVES_FEEDVALVE_CLOSE_OUT = 3,
        T_DEF_VALVES_FEEDVALVE_CLOSE_RIGHT = 4,
        T_DEF_VALVES_FEEDVALVE_OPEN = 5,
        T_DEF_VALVES_FEEDVALVE_OPEN_IN = 6,
        T_DEF_VALVES_FEEDVALVE_OPEN_LEFT = 7,
        T_DEF_VALVES_FEEDVALVE_OPEN_OUT = 8,
        T_DEF_VALVES_FEEDVALVE_OPEN_RIGHT = 9
    }
}
