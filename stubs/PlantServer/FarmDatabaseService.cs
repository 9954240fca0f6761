// Stands in for the farm database service (FarmInterfaces.IFarmServiceInterface at
// gtcp://host:port/FarmDatabaseTCP), which gathers the plants' data into its own database and
// sums it up per farm. Not rebuilt: the results it answers with are the rows PlantServer.data
// holds under the result's FARM_DB_RESULT name, within the asked dates (the group report's totals
// are worked out from those rows); farms, sows and components come from the plant held there.
using System;
using System.Collections;
using FarmDatabase.SharedClasses;
using FarmInterfaces;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;

namespace PlantServer
{
	public class FarmDatabaseService : MarshalByRefObject, IFarmServiceInterface
	{
		private static readonly string[] totals = { "SumKg", "SumFEsv", "SumFEdr", "SumPrice" };

		private readonly PlantData data;
		private ArrayList currentFarmIds;
		private DateTime executeClock = DateTime.Today.AddHours(2);

		public FarmDatabaseService(PlantData data)
		{
			this.data = data;
			currentFarmIds = getFarms();
		}

		public override object InitializeLifetimeService()
		{
			return null;
		}

		/// <summary>
		/// The rows held for resultType dated within the parameters' dates, with their sums.
		/// </summary>
		public FarmDatabaseResult getData(FilterParameters parameters, FARM_DB_RESULT resultType)
		{
			if (resultType == FARM_DB_RESULT.GROUP_REPORT_TOTALS)
				return groupReportTotals(parameters);
			ArrayList rows = new ArrayList();
			double[] sums = new double[totals.Length];
			foreach (object row in data.Items(null, resultType.ToString()))
			{
				System.Reflection.PropertyInfo date = row.GetType().GetProperty("Date", typeof(DateTime));
				if (date != null && ((DateTime)date.GetValue(row, null) < parameters.DateFrom.Date || (DateTime)date.GetValue(row, null) > parameters.DateTo))
					continue;
				rows.Add(row);
				for (int i = 0; i < totals.Length; i++)
				{
					System.Reflection.PropertyInfo total = row.GetType().GetProperty(totals[i], typeof(double));
					if (total != null)
						sums[i] += (double)total.GetValue(row, null);
				}
			}
			return new FarmDatabaseResult(rows, sums[0], sums[1], sums[2], sums[3]);
		}

		/// <summary>
		/// The group report's figures over the rows within the dates, in the order the report reads
		/// them: first and last feeding day and the pigs inserted (group periods), the dead pigs and
		/// their average weight, and the FEsv fed (component consumption) per pig inserted.
		/// </summary>
		private FarmDatabaseResult groupReportTotals(FilterParameters parameters)
		{
			DateTime first = DateTime.MaxValue, last = DateTime.MinValue;
			int inserted = 0, dead = 0;
			double deadWeight = 0;
			foreach (GroupPeriod period in getData(parameters, FARM_DB_RESULT.GROUP_PERIOD).ResultList)
			{
				if (period.Date < first)
					first = period.Date;
				if (period.Date > last)
					last = period.Date;
				inserted = Math.Max(inserted, period.PigCount);
			}
			foreach (FarmDatabase.SharedClasses.DeadPigs pigs in getData(parameters, FARM_DB_RESULT.DEAD_PIGS).ResultList)
			{
				dead += pigs.SumDead;
				deadWeight += pigs.SumDead * pigs.AvgWeight;
			}
			double fesv = getData(parameters, FARM_DB_RESULT.SUM_USAGE_FOR_COMPONENTS).TotalFEsv;
			ArrayList totals = new ArrayList { first, last, inserted, dead, dead > 0 ? deadWeight / dead : 0.0, inserted > 0 ? fesv / inserted : 0.0 };
			return new FarmDatabaseResult(totals, 0, 0, 0, 0);
		}

		/// <summary>The ids of the farms held.</summary>
		public ArrayList getFarms()
		{
			ArrayList ids = new ArrayList();
			foreach (FarmList farm in data.Items(typeof(FarmList)))
				ids.Add(farm.Id);
			return ids;
		}

		/// <summary>The ids of the sows in the pens of the plants on farmId.</summary>
		public ArrayList getSows(int farmId)
		{
			ArrayList sows = new ArrayList();
			foreach (Pen pen in data.Items(typeof(Pen)))
			{
				if (onFarm(pen.PcId, farmId))
					sows.AddRange(pen.SowHT.Keys);
			}
			sows.Sort();
			return sows;
		}

		public ArrayList getComponents(int farmId)
		{
			ArrayList components = new ArrayList();
			foreach (Component component in data.Items(typeof(Component)))
				components.Add(new ComponentInfo(component.Id, component.Name));
			return components;
		}

		/// <summary>The batches held for the component (tagged with its id); null when none.</summary>
		public ArrayList getComponentBatch(int farmId, int componentId)
		{
			ArrayList batches = data.Items(typeof(ComponentBatchInfo), componentId.ToString());
			return batches.Count > 0 ? batches : null;
		}

		public ArrayList getEvents()
		{
			return data.Items(typeof(FarmDatabaseEvent));
		}

		public ArrayList getCurrentFarmIds()
		{
			return currentFarmIds;
		}

		public void setFarmIds(ArrayList farmIds)
		{
			currentFarmIds = farmIds;
		}

		public DateTime getExecuteClock()
		{
			return executeClock;
		}

		public bool setExecuteClock(DateTime clock)
		{
			executeClock = clock;
			return true;
		}

		public bool runRetrievalNow()
		{
			return true;
		}

		public FarmOverviewData getFarmOverviewData(int farmId, ArrayList pcRetrievalDates)
		{
			return new FarmOverviewData();
		}

		private bool onFarm(int pcId, int farmId)
		{
			object pc = data.Find(typeof(ProcessController), "Id", pcId);
			return pc != null && ((ProcessController)pc).FK_Farm_ID == farmId;
		}
	}
}
