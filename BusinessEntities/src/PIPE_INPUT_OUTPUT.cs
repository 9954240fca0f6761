/*
 * Lists pipe inputs, outputs and states with fixed int values 0 to 23. An unassigned field holds
 * 0, which is ALL, while the member named undefined is 22. Lower-case and upper-case names are
 * separate members with separate values.
 */
namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// PIPE_INPUT_OUTPUT values, stored as ints; keep the numbers when adding members.
    /// </summary>
    public enum PIPE_INPUT_OUTPUT
    {
        ALL = 0,
        INPUT_ASSISTANT_SEMI_AUTOMATIC = 1,
        INPUT_DIRECT_SIEMENS_GROUP = 2,
        INPUT_FOOD = 3,
        INPUT_OUTLET = 4,
        INPUT_SECTION = 5,
        OUTPUT_MIXING_SILO = 6,
        OUTPUT_WATER_INTAKE_OF_COMPONENTS = 7,
        OUTPUT_WATER_ONLY_TOUCH = 8,
        OUTPUT_WATER_PREPARATION_OF_COMPONENTS = 9,
        PL1 = 10,
        PL2 = 11,
        PL3 = 12,
        PL4 = 13,
        PL7 = 14,
        auger_follow_feed = 15,
        auger_non_movement = 16,
        counter = 17,
        empty_pipe_full = 18,
        follow_A = 19,
        non_movement = 20,
        ready_to_feed = 21,
        undefined = 22,
        unloading = 23
    }
}
