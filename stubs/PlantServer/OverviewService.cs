// Stands in for the farm overview service of the master plant server
// (FarmOverviewInterfaces.IFarmOverviewServiceInterface at gtcp://host:port/OverviewDatabaseTCP),
// which retrieves the farms' results into an SQL database and compares them. Not rebuilt: it
// answers with the navigation tree, result rows, alarms and events PlantServer.data holds, and
// keeps the settings and groupings the client sends.
using System;
using System.Collections;
using FarmOverviewInterfaces;
using Lanrarex.Ixvario.OverviewDB.SharedClasses;

namespace PlantServer
{
	public class OverviewService : MarshalByRefObject, IFarmOverviewServiceInterface
	{
		private readonly PlantData data;
		private AlarmSettings alarmSettings;
		private DateTime executeClock = DateTime.Today.AddHours(3);

		public OverviewService(PlantData data)
		{
			this.data = data;
			ArrayList settings = data.Items(typeof(AlarmSettings));
			alarmSettings = settings.Count > 0 ? (AlarmSettings)settings[0] : new AlarmSettings();
		}

		public override object InitializeLifetimeService()
		{
			return null;
		}

		public void connectionCheck()
		{
		}

		/// <summary>The held farms by id, each with its process controllers, groupings and scales.</summary>
		public FarmOverviewNavigation getOverviewNavigationTree()
		{
			Hashtable farms = new Hashtable();
			foreach (FarmOverviewNavigation.Farm farm in data.Items(typeof(FarmOverviewNavigation.Farm)))
				farms[farm.Id] = farm;
			return new FarmOverviewNavigation(farms);
		}

		public ArrayList getAlarms()
		{
			return data.Items(typeof(Alarm));
		}

		public AlarmSettings getAlarmSettings()
		{
			return alarmSettings;
		}

		public void setAlarmSettings(AlarmSettings alarmSettings)
		{
			this.alarmSettings = alarmSettings;
		}

		public bool addGrouping(Grouping grouping)
		{
			data.Put(grouping, "Id");
			return true;
		}

		public bool addGroupings(GroupingList groupingList)
		{
			foreach (Grouping grouping in groupingList)
				data.Put(grouping, "Id");
			return true;
		}

		public GroupingList getGroupings()
		{
			GroupingList groupings = new GroupingList();
			foreach (Grouping grouping in data.Items(typeof(Grouping)))
				groupings.Add(grouping);
			return groupings;
		}

		/// <summary>The pH rows held for the scales asked.</summary>
		public FarmOverviewResult getScaleResults(FarmOverviewSearchParams searchParams)
		{
			ArrayList scaleIds = new ArrayList();
			foreach (FarmOverviewNavigation.Scale scale in searchParams.Scales)
				scaleIds.Add(scale.ScaleId);
			FarmOverviewResult result = new FarmOverviewResult();
			result.PhScales = held(typeof(ResultSection), "PhScales", scaleIds);
			return result;
		}

		/// <summary>The rows held for the sections and groups asked, per kind of result.</summary>
		public FarmOverviewResult getSectionGroupResults(FarmOverviewSearchParams searchParams)
		{
			ArrayList sectionIds = new ArrayList();
			foreach (FarmOverviewNavigation.Section section in searchParams.Sections)
				sectionIds.Add(section.Id);
			ArrayList groupIds = new ArrayList();
			foreach (FarmOverviewNavigation.Group group in searchParams.Groups)
				groupIds.Add(group.Id);
			FarmOverviewResult result = new FarmOverviewResult();
			result.FeedingSections = held(typeof(ResultSection), "FeedingSections", sectionIds);
			result.WaterSections = held(typeof(ResultSection), "WaterSections", sectionIds);
			result.DeadSections = held(typeof(ResultSection), "DeadSections", sectionIds);
			result.TemperatureSections = held(typeof(ResultSection), "TemperatureSections", sectionIds);
			result.FeedingGroups = held(typeof(ResultGroup), "FeedingGroups", groupIds);
			result.WaterGroups = held(typeof(ResultGroup), "WaterGroups", groupIds);
			result.DeadGroups = held(typeof(ResultGroup), "DeadGroups", groupIds);
			result.TemperatureGroups = held(typeof(ResultGroup), "TemperatureGroups", groupIds);
			return result;
		}

		private ArrayList held(Type type, string kind, ArrayList ids)
		{
			ArrayList rows = new ArrayList();
			foreach (object row in data.Items(type, kind))
			{
				if (ids.Contains(PlantData.Get(row, "Id")))
					rows.Add(row);
			}
			return rows;
		}

		public ArrayList getEvents()
		{
			return data.Items(typeof(FarmOverviewEvent));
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
	}
}
