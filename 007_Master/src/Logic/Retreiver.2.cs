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
		/// Body of the polling thread. It registers with the farm agent, loads the setup and the
		/// events, and then fetches at once and after that each day at
		/// SystemSettingsHolder.NextExecuteTime; InterruptRetreiver cuts the wait short.
		/// </summary>
		private void GetObjectsFromFarmDatabases()
		{
			SystemSettingsHolder settings = SystemSettingsHolder.Instance;
			obdeNixOverviewHandler.init();
			settings.LoadSetup();
			settings.LoadEvents();
			while (true)
			{
				try
				{
					if (firstCallAchieved)
					{
						TimeSpan wait = settings.NextExecuteTime - DateTime.Now;
						if (wait > TimeSpan.Zero)
							Thread.Sleep(wait);
						// Moves NextExecuteTime on to the next day.
						settings.LoadSetup();
					}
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
