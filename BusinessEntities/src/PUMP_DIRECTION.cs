/*
 * Lists pump directions with fixed int values 0 to 28. Names that differ only in case are separate
 * members: FORWARD is 0 but forward is 26, and REVERSE is 1 but reverse is 27. Comparisons must
 * therefore use the exact member.
 */
namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// Pump direction. 0 = forward, 1 = reverse, 2 and 3 are the "read next step" variants.
    /// </summary>
    public enum PUMP_DIRECTION
    {
        FORWARD = 0,
        REVERSE = 1,
        ALTERNATING = 2,
        A_TON_FRONT = 3,
        BAG1_FRONT = 4,
        BAG2_FRONT = 5,
        BYPASS = 6,
        B_TON_FRONT = 7,
        Baglaens = 8,
        CARRIER = 9,
        CONSTANT_LEVEL = 10,
        CONTINUOUS = 11,
        Fremad = 12,
        INWARD = 13,
        None = 14,
        OFF = 15,
        OUTWARD = 16,
        PIPE_TO_PIPE = 17,
        PIPE_TO_TANK = 18,
        STAND_STILL = 19,
        STEERING = 20,
        STOP = 21,
        TANK_TO_PIPE = 22,
        TANK_TO_TANK = 23,
        Ukendt = 24,
        all_off = 25,
        forward = 26,
        reverse = 27,
        use_program_header = 28
    }
}
