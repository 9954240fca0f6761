/*
 * Lists feeding valve states with fixed int values 0 to 40. The zero value, which any unassigned
 * field holds, is V0_FEED_VALVE_FREE_FOR_INTAKE. Near-identical names such as CLOSE (6) and CLOSED
 * (7), or OPEN (25) and OPEN_IN (26), are separate values, so a comparison against one never
 * matches the other.
 */
namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// FEEDINGVALVE_STATUS values, stored as ints; keep the numbers when adding members.
    /// </summary>
    public enum FEEDINGVALVE_STATUS
    {
        V0_FEED_VALVE_FREE_FOR_INTAKE = 0,
        ALL_DISABLED = 1,
        ALL_ENABLED = 2,
        ALL_ENABLED_MAX_OUT = 3,
        ALL_ENABLED_MIN_OUT = 4,
        BLOCKED = 5,
        CLOSE = 6,
        CLOSED = 7,
        CLOSE_IN = 8,
        CLOSE_LEFT = 9,
        CLOSE_OUT = 10,
        CLOSE_RIGHT = 11,
        COOKING = 12,
        EMPTY = 13,
        EMPTY_TO_SILO = 14,
        FORCEOPENED = 15,
        GRIP_FEEDER = 16,
        INPUT_ENABLED = 17,
        INPUT_ENABLED_OUTPUT_MAX = 18,
        INPUT_ENABLED_OUTPUT_MIN = 19,
        INPUT_MID_REGULATION = 20,
        IN_OPERATION = 21,
        MOVE_ORDER_ACTIVE = 22,
        MOVE_ORDER_ACTIVE_STANDBY = 23,
        NOTSEEDED = 24,
        OPEN = 25,
        OPEN_IN = 26,
        OPEN_LEFT = 27,
        OPEN_OUT = 28,
        OPEN_RIGHT = 29,
        OUTPUT_ENABLED = 30,
        OUTPUT_MID_REGULATION = 31,
        READVALUE = 32,
        RUNNINGCALI = 33,
        SEEDED = 34,
        SELECTING = 35,
        SILO = 36,
        STARTCALI = 37,
        STOPCALI = 38,
        WAIT_NEXT = 39,
        WAIT_WATER = 40
    }
}
