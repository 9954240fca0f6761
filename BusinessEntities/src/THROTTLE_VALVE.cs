/*
 * Lists throttle valve positions and settings with fixed int values 0 to 40, and an unassigned
 * field holds ZERO. Three valve series coexist: THROTTLE_VALVEn is 19 + n for n from 0 to 7,
 * THROTTLE_VALVE_n is 26 + n for n from 1 to 7, and VALVE_n is 34 + n for n from 0 to 6. Example:
 * THROTTLE_VALVE3 is 22 but THROTTLE_VALVE_3 is 29.
 */
namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// THROTTLE_VALVE values, stored as ints; keep the numbers when adding members.
    /// </summary>
    public enum THROTTLE_VALVE
    {
        ZERO = 0,
        ALL_THROTTLE_VALVES = 1,
        CLOGGEDBOTHPIGS = 2,
        CLOGGEDNORTHPIG = 3,
        CLOGGEDSOUTHPIG = 4,
        CLOSED = 5,
        CLOSEDTOWARDSEAST = 6,
        CLOSEDTOWARDSWEST = 7,
        Check_for_foderstop = 8,
        Fra_a_til_a_ganges_med_channel_no = 9,
        Fra_a_til_b = 10,
        Fra_a_til_b_og_fra_a_til_b_b_til_c = 11,
        Fra_a_til_b_og_fra_b_til_a = 12,
        Fra_a_til_b_og_fra_b_til_c = 13,
        Fra_c_til_c_ganges_med_channel_no = 14,
        Ingen_ventiler_i_brug = 15,
        NEUTRALPOSITION = 16,
        OPENTOWARDSEAST = 17,
        OPENTOWARDSWEST = 18,
        THROTTLE_VALVE0 = 19,
        THROTTLE_VALVE1 = 20,
        THROTTLE_VALVE2 = 21,
        THROTTLE_VALVE3 = 22,
        THROTTLE_VALVE4 = 23,
        THROTTLE_VALVE5 = 24,
        THROTTLE_VALVE6 = 25,
        THROTTLE_VALVE7 = 26,
        THROTTLE_VALVE_1 = 27,
        THROTTLE_VALVE_2 = 28,
        THROTTLE_VALVE_3 = 29,
        THROTTLE_VALVE_4 = 30,
        THROTTLE_VALVE_5 = 31,
        THROTTLE_VALVE_6 = 32,
        THROTTLE_VALVE_7 = 33,
        VALVE_0 = 34,
        VALVE_1 = 35,
        VALVE_2 = 36,
        VALVE_3 = 37,
        VALVE_4 = 38,
        VALVE_5 = 39,
        VALVE_6 = 40
    }
}
