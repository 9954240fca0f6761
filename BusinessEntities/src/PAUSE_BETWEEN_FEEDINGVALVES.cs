/*
 * Lists pause settings between feeding valves with fixed int values 0 to 31, and an unassigned
 * field holds AFTER_1. NO, NONE and NOT_USED are three separate values (15, 16, 17). AFTER_n and
 * VALVE_n are separate series: AFTER_n is n - 1 and VALVE_n is n + 24, so VALVE_3 is 27.
 */
namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// PAUSE_BETWEEN_FEEDINGVALVES values, stored as ints; keep the numbers when adding members.
    /// </summary>
    public enum PAUSE_BETWEEN_FEEDINGVALVES
    {
        AFTER_1 = 0,
        AFTER_2 = 1,
        AFTER_3 = 2,
        AFTER_4 = 3,
        AFTER_5 = 4,
        AFTER_6 = 5,
        AFTER_7 = 6,
        FEED_VALVE0_TIME = 7,
        FEED_VALVE2_TIME = 8,
        FEED_VALVE3_TIME = 9,
        FEED_VALVE4_TIME = 10,
        FEED_VALVE5_TIME = 11,
        FEED_VALVE6_TIME = 12,
        FEED_VALVE7_TIME = 13,
        Intet_stop = 14,
        NO = 15,
        NONE = 16,
        NOT_USED = 17,
        Stop_mellem_alle_foderventiler = 18,
        Stop_mellem_forskellige_foderventiler = 19,
        Stop_ved_skift_op_i_foderrate = 20,
        Stop_ved_skift_op_i_foderrate_og_skift_mellem_forskellige_foderventiler = 21,
        Stop_ved_start_foder_og_mellem_alle_foderventiler = 22,
        Stop_ved_start_foder_og_ved_skift_mellem_foderventiler = 23,
        Stop_ved_start_foder_og_ved_skift_op_i_foderrate = 24,
        VALVE_1 = 25,
        VALVE_2 = 26,
        VALVE_3 = 27,
        VALVE_4 = 28,
        VALVE_5 = 29,
        VALVE_6 = 30,
        VALVE_7 = 31
    }
}
