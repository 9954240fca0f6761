using System;
using System.Threading;
using System.Collections;
using FarmAgent;
using FarmInterfaces;
using FarmDatabase.SharedClasses;

namespace Master.Logic
{
	public partial class Retreiver
	{
		/// <summary>
		/// Body of the polling thread. It registers with the farm agent and loads the events, then
		/// fetches at once and after that each day at SystemSettingsHolder.NextExecuteTime;
		/// InterruptRetreiver cuts the wait short.
		/// </summary>
		private void GetObjectsFromFarmDatabases()
		{
			SystemSettingsHolder settings = SystemSettingsHolder.Instance;
			obdeNixOverviewHandler.init();
			settings.LoadEvents();
			while (true)
			{
				try
				{
					// setExecuteClock can move NextExecuteTime during the wait, so it is read
					// again every minute.
					if (firstCallAchieved)
						while (DateTime.Now < settings.NextExecuteTime)
							Thread.Sleep(60000);
				}
				catch (ThreadInterruptedException)
				{
				}
				try
				{
					getObjectsFromFarmDatabases(settings);
				}
				catch (Exception e)
				{
					logger.LogALineToFile("GetObjectsFromFarmDatabases in class Retreiver catched an Exception:", true);
					logger.LogALineToFile(e.Message + e.StackTrace, true);
				}
				firstCallAchieved = true;
				// The next round is at the stored time of day, or without a readable setup a day
				// from now.
				if (!settings.LoadSetup())
					settings.NextExecuteTime = DateTime.Now.AddDays(1);
			}
		}

		/// <summary>
		/// One round: every farm database the farm agent lists is asked, farm by farm, for the
		/// overview data newer than each controller's last retrieval date; all of a farm
		/// database's data is stored in one transaction and an event (SUCCES or FAILED) is added
		/// for it.
		/// </summary>
		private void getObjectsFromFarmDatabases(SystemSettingsHolder settings)
		{
			newestTime = DateTime.Now;
			farmDatabases = obdeNixOverviewHandler.ServerCom.getFarmDatabases();
			foreach (PDBServer farmDatabase in farmDatabases)
			{
				// This server registers as a farm database too, with no farms.
				if (farmDatabase.FarmIds == null || farmDatabase.FarmIds.Count == 0)
					continue;
				string farmIds = "";
				foreach (int farmId in farmDatabase.FarmIds)
					farmIds += (farmIds == "" ? "" : ",") + farmId;
				try
				{
					ArrayList queries = new ArrayList();
					ArrayList pcRetrievalDates = settings.getPcRetrievalDates();
					foreach (int farmId in farmDatabase.FarmIds)
					{
						IFarmServiceInterface farmService = obdeNixOverviewHandler.ServerCom.getFarmDatabase(farmId);
						FarmOverviewData data = farmService.getFarmOverviewData(farmId, pcRetrievalDates);
						ResultProcessor.Instance.generateSQLCommandForFarmOverviewData(queries, data);
					}
					if (queries.Count > 0)
						DataAccessLogicComponents.Connection.Instance.transaction_Command(queries);
					settings.addEvent(Lanrarex.Ixvario.OverviewDB.SharedClasses.EVENT_TYPE.SUCCES, farmIds, newestTime);
					logger.LogALineToFile("Fetched the overview data of farm(s) " + farmIds, true);
				}
				catch (Exception e)
				{
					logger.LogALineToFile("Fetching the overview data of farm(s) " + farmIds + " failed: " + e.Message, true);
					settings.addEvent(Lanrarex.Ixvario.OverviewDB.SharedClasses.EVENT_TYPE.FAILED, farmIds, newestTime);
				}
			}
		}
	}
}
