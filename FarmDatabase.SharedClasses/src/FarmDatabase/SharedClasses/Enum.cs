/*
 * Shared enumerations for result kinds, time intervals, summing mode and event outcome; all use
 * implicit numbering starting at zero.
 */
namespace FarmDatabase.SharedClasses
{
    /// <summary>
    /// The trailing numbers record each member's implicit value, so inserting a member mid-list
    /// shifts every later one.
    /// </summary>
    public enum FARM_DB_RESULT
    {
        SUM_USAGE_FOR_COMPONENTS,           // 0
        SUM_ANALYSE_VALUES,                 // 1
        SUM_USAGE_MIXES,                    // 2
        USAGE_MIXES_OVER_TIME ,             // 3
        USAGE_COMPONENT_OVER_TIME,          // 4
        COMPONENTBATCH_PERIOD,              // 5
        GROUP_PERIOD,                       // 6
        DEAD_PIGS,                          // 7
        GROUP_REPORT_TOTALS                 // 8
    }

    public enum RESULT_INTERVAL
    {
        DAY,
        WEEK,
        MONTH
    }
    public enum RESULT_SUM_BY
    {
        SUM_BY_PEN,
        SUM_BY_PIG
    }

    public enum EVENT_TYPE
    {
        SUCCES,
        FAILED
    }
}
