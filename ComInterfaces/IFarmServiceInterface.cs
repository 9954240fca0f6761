using System;
using System.Collections;
using FarmDatabase.SharedClasses;

namespace FarmInterfaces
{
    /// <summary>
    /// Remote interface of the farm database service, reached through the farm agent
    /// (FarmAgentConnector.farmDatabaseInstance). getFarmOverviewData is what the overview Master
    /// fetches: the farm's data newer than each controller's PcIdFetchDate.
    /// </summary>
    public interface IFarmServiceInterface
    {
        FarmDatabaseResult getData(FilterParameters parameters, FARM_DB_RESULT resultType);
        ArrayList getFarms();
        ArrayList getSows(int farmId);
        ArrayList getComponents(int farmId);
        ArrayList getComponentBatch(int farmId, int componentId);
        ArrayList getEvents();
        ArrayList getCurrentFarmIds();
        DateTime getExecuteClock();
        void setFarmIds(ArrayList farmIds);
        bool setExecuteClock(DateTime clock);
        bool runRetrievalNow();
        FarmOverviewData getFarmOverviewData(int farmId, ArrayList pcRetrievalDates);
    }
}
