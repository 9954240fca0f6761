// Stands in for the farm database service (FarmInterfaces.IFarmServiceInterface at
// gtcp://host:port/FarmDatabaseTCP), which gathers the plants' data into its own database and
// sums it up per farm. Not rebuilt: what it gathered are the rows PlantServer.data holds under
// their FARM_DB_RESULT name and farm ("farm1"; a row with a FarmId of its own needs no tag): the
// components' and mixes' days, the group and batch periods (batch periods tagged with their
// batch, "batch1") and the dead pigs. From them it answers the rows of the asked farm, dates,
// groups, pens, components and batches, by day, week or month (the components' and mixes' days
// summed, the periods' pig counts averaged and their weights weighted by the pigs), and works
// out the sums over the days, the nutrients (from the analyses of the component batches in use),
// the period and group report totals and the overview data; sows come from the plant held there.
using System;
using System.Collections;
using System.Globalization;
using System.Reflection;
using FarmDatabase.SharedClasses;
using FarmInterfaces;
using Lanrarex.Ixvario.OverviewDB.SharedClasses;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using OverviewDB = Lanrarex.Ixvario.OverviewDB.SharedClasses;

namespace PlantServer
{
	public class FarmDatabaseService : MarshalByRefObject, IFarmServiceInterface
	{
		private static readonly string[] totals = { "SumKg", "SumFEsv", "SumFEdr", "SumPrice" };
		private static readonly MethodInfo copy = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);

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
		/// The rows of resultType that fit the parameters, with their totals; the sums of components
		/// and mixes and the nutrients are worked out from the days, the rows over time and the
		/// periods by the parameters' day, week or month.
		/// </summary>
		public FarmDatabaseResult getData(FilterParameters parameters, FARM_DB_RESULT resultType)
		{
			switch (resultType)
			{
				case FARM_DB_RESULT.GROUP_REPORT_TOTALS:
					return groupReportTotals(parameters);
				case FARM_DB_RESULT.SUM_USAGE_FOR_COMPONENTS:
					return withSums(sumsPer(rows(parameters, FARM_DB_RESULT.USAGE_COMPONENT_OVER_TIME), "Component", "CompName", typeof(ResultComponentsSum)));
				case FARM_DB_RESULT.SUM_USAGE_MIXES:
					return mixSums(withSums(sumsPer(rows(parameters, FARM_DB_RESULT.USAGE_MIXES_OVER_TIME), "Mixid", "MixName", typeof(ResultMixSum))));
				case FARM_DB_RESULT.SUM_ANALYSE_VALUES:
					return nutrients(parameters);
				case FARM_DB_RESULT.GROUP_PERIOD:
				case FARM_DB_RESULT.COMPONENTBATCH_PERIOD:
					FarmDatabaseResult periods = periodTotals(rows(parameters, resultType));
					periods.ResultList = perInterval(periods.ResultList, parameters.ResultInterval, resultType == FARM_DB_RESULT.GROUP_PERIOD ? "ComponentBatchId" : "Group", mean);
					return periods;
				case FARM_DB_RESULT.USAGE_COMPONENT_OVER_TIME:
					return withSums(perInterval(rows(parameters, resultType), parameters.ResultInterval, "Component", sum));
				case FARM_DB_RESULT.USAGE_MIXES_OVER_TIME:
					return withSums(perInterval(rows(parameters, resultType), parameters.ResultInterval, "Mixid", sum));
			}
			return withSums(rows(parameters, resultType));
		}

		/// <summary>
		/// The held rows of resultType of the parameters' farm, dated within its dates (by day), of
		/// its groups and pens (-1: no bound), components and batches (none listed: all), in order.
		/// </summary>
		private ArrayList rows(FilterParameters parameters, FARM_DB_RESULT resultType)
		{
			ArrayList rows = new ArrayList();
			foreach (object row in data.Items(null, resultType.ToString()))
			{
				PropertyInfo date = row.GetType().GetProperty("Date", typeof(DateTime));
				DateTime day = date != null ? ((DateTime)date.GetValue(row, null)).Date : parameters.DateFrom.Date;
				int group = Math.Max(number(row, "GroupId", null), number(row, "Group", null));
				if (number(row, "FarmId", "farm") == parameters.FarmId && day >= parameters.DateFrom.Date && day <= parameters.DateTo.Date
					&& within(group, parameters.GroupIdFrom, parameters.GroupIdTo) && within(number(row, "PenId", null), parameters.PenIdFrom, parameters.PenIdTo)
					&& listed(number(row, "ComponentId", null), parameters.ComponentIds) && listed(number(row, "ComponentBatchId", "batch"), parameters.ComponentBatchNos))
					rows.Add(row);
			}
			if (rows.Count > 0 && rows[0] is IComparable)
				rows.Sort();
			return rows;
		}

		/// <summary>
		/// The int property of the row, else the number of its tag starting with tagPrefix; -1 when
		/// it has neither.
		/// </summary>
		private int number(object row, string property, string tagPrefix)
		{
			PropertyInfo info = row.GetType().GetProperty(property, typeof(int));
			if (info != null)
				return (int)info.GetValue(row, null);
			foreach (string tag in tagPrefix != null ? data.Tags(row) : new ArrayList())
			{
				int value;
				if (tag.StartsWith(tagPrefix) && int.TryParse(tag.Substring(tagPrefix.Length), out value))
					return value;
			}
			return -1;
		}

		private static bool within(int value, int from, int to)
		{
			return value == -1 || ((from == -1 || value >= from) && (to == -1 || value <= to));
		}

		private static bool listed(int value, ArrayList chosen)
		{
			return value == -1 || chosen == null || chosen.Count == 0 || chosen.Contains(value);
		}

		/// <summary>The rows with the totals of their SumKg, SumFEsv, SumFEdr and SumPrice.</summary>
		private static FarmDatabaseResult withSums(ArrayList rows)
		{
			double[] sums = new double[totals.Length];
			foreach (object row in rows)
			{
				for (int i = 0; i < totals.Length; i++)
				{
					PropertyInfo total = row.GetType().GetProperty(totals[i], typeof(double));
					if (total != null)
						sums[i] += (double)total.GetValue(row, null);
				}
			}
			return new FarmDatabaseResult(rows, sums[0], sums[1], sums[2], sums[3]);
		}

		/// <summary>
		/// One row of sumType (id, name, SumKg, SumFEsv, SumFEdr, SumPrice) per id of the days, each
		/// summing the days of its id; in order of id.
		/// </summary>
		private static ArrayList sumsPer(ArrayList days, string id, string name, Type sumType)
		{
			SortedList sums = new SortedList();
			foreach (object day in days)
			{
				object key = PlantData.Get(day, id);
				if (!sums.ContainsKey(key))
					sums[key] = Activator.CreateInstance(sumType, key, PlantData.Get(day, name), 0.0, 0.0, 0.0, 0.0);
				foreach (string total in totals)
				{
					PropertyInfo sum = sumType.GetProperty(total);
					sum.SetValue(sums[key], (double)sum.GetValue(sums[key], null) + (double)PlantData.Get(day, total), null);
				}
			}
			return new ArrayList(sums.Values);
		}

		/// <summary>
		/// The days (in order of key and date) as they are for DAY, else one row per key and week
		/// (from Monday) or month: a copy of its first day dated on the first day of its week or
		/// month, its TimeInterval the week of the year or the month, its figures worked out from
		/// its days by combine.
		/// </summary>
		private static ArrayList perInterval(ArrayList days, RESULT_INTERVAL interval, string key, Action<object, ArrayList> combine)
		{
			if (interval == RESULT_INTERVAL.DAY)
				return days;
			ArrayList rows = new ArrayList(), rowsDays = new ArrayList(), rowDays = null;
			object row = null;
			foreach (object day in days)
			{
				DateTime date = ((DateTime)PlantData.Get(day, "Date")).Date;
				DateTime start = interval == RESULT_INTERVAL.WEEK ? date.AddDays(-(((int)date.DayOfWeek + 6) % 7)) : new DateTime(date.Year, date.Month, 1);
				if (row == null || !Equals(PlantData.Get(row, key), PlantData.Get(day, key)) || (DateTime)PlantData.Get(row, "Date") != start)
				{
					rows.Add(row = copy.Invoke(day, null));
					row.GetType().GetProperty("Date").SetValue(row, start, null);
					row.GetType().GetProperty("TimeInterval").SetValue(row, interval == RESULT_INTERVAL.WEEK ? CultureInfo.InvariantCulture.Calendar.GetWeekOfYear(start, CalendarWeekRule.FirstFourDayWeek, DayOfWeek.Monday) : start.Month, null);
					rowsDays.Add(rowDays = new ArrayList());
				}
				rowDays.Add(day);
			}
			for (int i = 0; i < rows.Count; i++)
				combine(rows[i], (ArrayList)rowsDays[i]);
			return rows;
		}

		/// <summary>The row's SumKg, SumFEsv, SumFEdr and SumPrice: the totals of its days.</summary>
		private static void sum(object row, ArrayList days)
		{
			FarmDatabaseResult sums = withSums(days);
			double[] values = { sums.TotalKg, sums.TotalFEsv, sums.TotalFEdr, sums.TotalPrice };
			for (int i = 0; i < totals.Length; i++)
				row.GetType().GetProperty(totals[i]).SetValue(row, values[i], null);
		}

		/// <summary>
		/// The period's PigCount and AvgWeight: the mean of its days' pig counts and their average
		/// weight weighted by the pigs, as periodTotals works them out.
		/// </summary>
		private static void mean(object period, ArrayList days)
		{
			FarmDatabaseResult means = periodTotals(days);
			period.GetType().GetProperty("PigCount").SetValue(period, (int)Math.Round(means.TotalFEsv), null);
			period.GetType().GetProperty("AvgWeight").SetValue(period, means.TotalKg, null);
		}

		/// <summary>Each mix's share in percent of the totals.</summary>
		private static FarmDatabaseResult mixSums(FarmDatabaseResult result)
		{
			foreach (ResultMixSum mix in result.ResultList)
			{
				mix.ProcentSumKg = percent(mix.SumKg, result.TotalKg);
				mix.ProcentSumFEsv = percent(mix.SumFEsv, result.TotalFEsv);
				mix.ProcentSumFEdr = percent(mix.SumFEdr, result.TotalFEdr);
				mix.ProcentSumPrice = percent(mix.SumPrice, result.TotalPrice);
			}
			return result;
		}

		private static double percent(double part, double total)
		{
			return total > 0 ? part * 100 / total : 0;
		}

		/// <summary>
		/// The analysis values (1-13) of the feed the components' days consumed: per value, the
		/// average over the kg of the days whose batch in use has that value analysed (not 0).
		/// </summary>
		private FarmDatabaseResult nutrients(FilterParameters parameters)
		{
			double[] amounts = new double[14], kgs = new double[14];
			foreach (ResultComponentsSumOverTime day in rows(parameters, FARM_DB_RESULT.USAGE_COMPONENT_OVER_TIME))
			{
				ComponentBatchInfo inUse = null;
				foreach (ComponentBatchInfo batch in getComponentBatch(parameters.FarmId, day.Component) ?? new ArrayList())
				{
					if (batch.DeliveryDate.Date <= day.Date && (inUse == null || batch.DeliveryDate > inUse.DeliveryDate))
						inUse = batch;
				}
				for (int i = 1; inUse != null && i < amounts.Length; i++)
				{
					double analysed = (double)PlantData.Get(inUse, "Ana_v_" + i);
					if (analysed != 0)
					{
						amounts[i] += day.SumKg * analysed;
						kgs[i] += day.SumKg;
					}
				}
			}
			ArrayList values = new ArrayList();
			for (int i = 1; i < amounts.Length; i++)
			{
				if (kgs[i] > 0)
					values.Add(new AnaValue(i, amounts[i] / kgs[i]));
			}
			return new FarmDatabaseResult(values, 0, 0, 0, 0);
		}

		/// <summary>
		/// The periods (group or batch periods) with the totals the screens show in place of the
		/// sums: the pigs' average weight, the average pig count and the feeding days.
		/// </summary>
		private static FarmDatabaseResult periodTotals(ArrayList periods)
		{
			double weight = 0, pigs = 0;
			ArrayList days = new ArrayList();
			foreach (object period in periods)
			{
				int count = (int)PlantData.Get(period, "PigCount");
				weight += count * (double)PlantData.Get(period, "AvgWeight");
				pigs += count;
				DateTime day = ((DateTime)PlantData.Get(period, "Date")).Date;
				if (!days.Contains(day))
					days.Add(day);
			}
			return new FarmDatabaseResult(periods, pigs > 0 ? weight / pigs : 0, periods.Count > 0 ? pigs / periods.Count : 0, days.Count, 0);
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

		/// <summary>The components the farm's days hold, in order of id.</summary>
		public ArrayList getComponents(int farmId)
		{
			SortedList components = new SortedList();
			foreach (ResultComponentsSumOverTime day in data.Items(typeof(ResultComponentsSumOverTime)))
			{
				if (number(day, "FarmId", "farm") == farmId)
					components[day.Component] = new ComponentInfo(day.Component, day.CompName);
			}
			return new ArrayList(components.Values);
		}

		/// <summary>The batches held for the component (tagged with its id) on the farm; null when none.</summary>
		public ArrayList getComponentBatch(int farmId, int componentId)
		{
			ArrayList batches = new ArrayList();
			foreach (ComponentBatchInfo batch in data.Items(typeof(ComponentBatchInfo), componentId.ToString()))
			{
				if (number(batch, "FarmId", "farm") == farmId)
					batches.Add(batch);
			}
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

		/// <summary>
		/// A retrieval from the controllers of the current farms, done at once: each controller's
		/// fetch goes into the log, newest first.
		/// </summary>
		public bool runRetrievalNow()
		{
			ArrayList events = new ArrayList();
			foreach (FarmOverviewNavigation.Farm farm in data.Items(typeof(FarmOverviewNavigation.Farm)))
			{
				foreach (FarmOverviewNavigation.ProcessController pc in currentFarmIds.Contains(farm.Id) ? farm.ProcessControllers : new ArrayList())
					events.Add(new FarmDatabaseEvent(FarmDatabase.SharedClasses.EVENT_TYPE.SUCCES, farm.Id, pc.Id, DateTime.Now));
			}
			events.AddRange(getEvents());
			data.Replace(typeof(FarmDatabaseEvent), "", events);
			return true;
		}

		/// <summary>
		/// What the overview master retrieves of the farm: the groups and sections of its
		/// controllers (each section with the number of its group, pig counts from the newest
		/// feeding day) and their scales, with their days newer than the controller's date in
		/// pcRetrievalDates (all days when it has none), and the controllers as retrieved now.
		/// </summary>
		public FarmOverviewData getFarmOverviewData(int farmId, ArrayList pcRetrievalDates)
		{
			FarmOverviewData overview = new FarmOverviewData();
			Hashtable fetched = new Hashtable();
			foreach (PcIdFetchDate date in pcRetrievalDates ?? new ArrayList())
				fetched[date.PcId] = date.LastFetchDate;
			foreach (FarmOverviewNavigation.Farm farm in data.Items(typeof(FarmOverviewNavigation.Farm)))
			{
				foreach (FarmOverviewNavigation.ProcessController pc in farm.Id == farmId ? farm.ProcessControllers : new ArrayList())
				{
					DateTime since = fetched.ContainsKey(pc.Id) ? (DateTime)fetched[pc.Id] : DateTime.MinValue;
					foreach (FarmOverviewNavigation.Group group in data.Items(typeof(FarmOverviewNavigation.Group)))
					{
						if (group.PcId == pc.Id)
							overview.Groups.Add(new OverviewDB.Group(group.AutoId, group.Id, DateTime.Now, pigCount(days("FeedingGroups", pc.Id, group.Id, DateTime.MinValue)), group.StartDate, group.EndDate));
					}
					Hashtable groupNos = OverviewService.GroupNumbers(data, pc.Id);
					foreach (FarmOverviewNavigation.Section section in data.Items(typeof(FarmOverviewNavigation.Section)))
					{
						if (section.PcId != pc.Id)
							continue;
						int groupNo = groupNos.ContainsKey(section.GroupId) ? (int)groupNos[section.GroupId] : -1;
						overview.Sections.Add(new OverviewDB.Section(section.AutoId, DateTime.Now, farmId, pc.Id, section.Id, section.Name, pigCount(days("FeedingSections", pc.Id, section.Id, DateTime.MinValue)), groupNo));
						foreach (DayFeedingResult day in days("FeedingSections", pc.Id, section.Id, since))
							overview.FeedingUsage.Add(new OverviewDB.FeedingUsage(-1, groupNo, section.Id, day.Date, day.Kg, day.Fesv, day.Fedr, pc.Id, farmId));
						foreach (DayClockResult day in days("WaterSections", pc.Id, section.Id, since))
							overview.WaterUsage.Add(new OverviewDB.WaterUsage(-1, groupNo, section.Id, pc.Id, day.Date, day.Clock, day.Val));
						foreach (DayDeadResult day in days("DeadSections", pc.Id, section.Id, since))
							overview.DeadPigs.Add(new OverviewDB.DeadPigs(-1, pc.Id, groupNo, section.Id, day.Date, day.DeadPigCount, day.Val));
						foreach (DayClockResult day in days("TemperatureSections", pc.Id, section.Id, since))
							overview.Temperaturs.Add(new OverviewDB.Temperature(-1, section.Id, pc.Id, day.Date, day.Clock, day.Val));
					}
					foreach (FarmOverviewNavigation.Scale scale in pc.Scales)
					{
						overview.Scales.Add(new OverviewDB.Scale(scale.Id, pc.Id, scale.ScaleId, ""));
						foreach (DayClockResult day in days("PhScales", pc.Id, scale.ScaleId, since))
							overview.PhValues.Add(new OverviewDB.ScalePH(-1, farmId, pc.Id, scale.ScaleId, day.Date, day.Clock, day.Val));
					}
					overview.PcidList.Add(new OverviewDB.ProcessControllerRetrievalDate(farmId, pc.Id, DateTime.Now));
				}
			}
			return overview;
		}

		/// <summary>The days of the overview's result rows of the kind for the id on the controller, newer than since.</summary>
		private ArrayList days(string kind, int pcId, int id, DateTime since)
		{
			ArrayList days = new ArrayList();
			foreach (object row in OverviewService.Held(data, kind, pcId, id))
			{
				foreach (DayResult day in (ArrayList)PlantData.Get(row, "Values"))
				{
					if (day.Date > since)
						days.Add(day);
				}
			}
			return days;
		}

		/// <summary>The pig count of the newest of the feeding days; 0 when there are none.</summary>
		private static int pigCount(ArrayList feedingDays)
		{
			DayFeedingResult newest = null;
			foreach (DayFeedingResult day in feedingDays)
			{
				if (newest == null || day.Date > newest.Date)
					newest = day;
			}
			return newest != null ? newest.PigCount : 0;
		}

		private bool onFarm(int pcId, int farmId)
		{
			object pc = data.Find(typeof(ProcessController), "Id", pcId);
			return pc != null && ((ProcessController)pc).FK_Farm_ID == farmId;
		}
	}
}
