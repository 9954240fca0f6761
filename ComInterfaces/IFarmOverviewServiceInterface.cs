/*
 * Declares the calls a client can make on the farm overview service. These cover reading the
 * navigation tree, alarms, events and results, changing alarm settings, groupings and the execute
 * clock, and starting a retrieval.
 */
using System;
using System.Collections;
using Lanrarex.Ixvario.OverviewDB.SharedClasses;

namespace FarmOverviewInterfaces
{
    /// <summary>
    /// Remote interface of the farm overview database service, reached through the farm agent
    /// (FarmAgentConnector.getOverviewDatabaseInstance).
    /// </summary>
    public interface IFarmOverviewServiceInterface
    {
        void connectionCheck();
        FarmOverviewNavigation getOverviewNavigationTree();
        /// <summary>
        /// getAlarms and getEvents return an untyped ArrayList, so callers must cast each element.
        /// </summary>
        ArrayList getAlarms();
        AlarmSettings getAlarmSettings();
        void setAlarmSettings(AlarmSettings alarmSettings);
        bool addGrouping(Grouping grouping);
        bool addGroupings(GroupingList groupingList);
        GroupingList getGroupings();
        FarmOverviewResult getScaleResults(FarmOverviewSearchParams searchParams);
        FarmOverviewResult getSectionGroupResults(FarmOverviewSearchParams searchParams);
        ArrayList getEvents();
        DateTime getExecuteClock();
        bool setExecuteClock(DateTime clock);
        bool runRetrievalNow();
    }
}
