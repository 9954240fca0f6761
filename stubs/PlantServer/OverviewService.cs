// Stands in for the farm overview service of the master plant server
// (FarmOverviewInterfaces.IFarmOverviewServiceInterface at gtcp://host:port/OverviewDatabaseTCP),
// which retrieves the farms' results into an SQL database and compares them. Not rebuilt: what
// it retrieved are the farms, controllers, groups, sections, scales and result rows (tagged with
// their FarmOverviewResult list and controller, "pc1") PlantServer.data holds. From them it builds
// the navigation tree (each controller's groups and sections filed under the groupings by group
// number) and answers the days of the asked sections, groups and scales within the asked dates;
// it keeps the groupings, settings and alarm limits the client sends. Reference groups are not
// worked out.
using System;
using System.Collections;
using System.Collections.Generic;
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

		/// <summary>
		/// The held farms by id, each controller with a copy of every grouping holding its groups
		/// and sections by group number (a section by the number of its group), and its scales.
		/// </summary>
		public FarmOverviewNavigation getOverviewNavigationTree()
		{
			Hashtable farms = new Hashtable();
			foreach (FarmOverviewNavigation.Farm held in data.Items(typeof(FarmOverviewNavigation.Farm)))
			{
				FarmOverviewNavigation.Farm farm = new FarmOverviewNavigation.Farm(held.Id, held.Name);
				foreach (FarmOverviewNavigation.ProcessController heldPc in held.ProcessControllers)
				{
					FarmOverviewNavigation.ProcessController pc = new FarmOverviewNavigation.ProcessController(heldPc.Id, heldPc.PcName, heldPc.FarmId);
					pc.Scales = heldPc.Scales;
					foreach (Grouping grouping in getGroupings())
						pc.Groupings.Add(new Grouping(grouping.Id, grouping.Name, grouping.StartGroupNo, grouping.EndGroupNo));
					Hashtable groupNos = GroupNumbers(data, pc.Id);
					foreach (FarmOverviewNavigation.Group group in data.Items(typeof(FarmOverviewNavigation.Group)))
					{
						if (group.PcId == pc.Id)
							pc.addGroup(group.Id, group);
					}
					foreach (FarmOverviewNavigation.Section section in data.Items(typeof(FarmOverviewNavigation.Section)))
					{
						if (section.PcId == pc.Id)
							pc.addSection(groupNos.ContainsKey(section.GroupId) ? (int)groupNos[section.GroupId] : -1, section);
					}
					farm.ProcessControllers.Add(pc);
				}
				farms[farm.Id] = farm;
			}
			return new FarmOverviewNavigation(farms);
		}

		/// <summary>The group numbers of the controller's groups by their row id (AutoId).</summary>
		internal static Hashtable GroupNumbers(PlantData data, int pcId)
		{
			Hashtable groupNos = new Hashtable();
			foreach (FarmOverviewNavigation.Group group in data.Items(typeof(FarmOverviewNavigation.Group)))
			{
				if (group.PcId == pcId)
					groupNos[group.AutoId] = group.Id;
			}
			return groupNos;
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

		/// <summary>
		/// Keeps the grouping in place of the one with its id; one with an id not held is added with
		/// the next free id.
		/// </summary>
		public bool addGrouping(Grouping grouping)
		{
			Grouping kept = new Grouping(grouping.Id, grouping.Name ?? "", grouping.StartGroupNo, grouping.EndGroupNo);
			lock (data)
			{
				if (data.Find(typeof(Grouping), "Id", grouping.Id) == null)
					kept.Id = data.NextId(typeof(Grouping), "Id");
				data.Put(kept, "Id");
			}
			return true;
		}

		public bool addGroupings(GroupingList groupingList)
		{
			foreach (Grouping grouping in groupingList)
				addGrouping(grouping);
			return true;
		}

		/// <summary>The held groupings in order of their first group number.</summary>
		public GroupingList getGroupings()
		{
			List<Grouping> held = new List<Grouping>();
			foreach (Grouping grouping in data.Items(typeof(Grouping)))
				held.Add(grouping);
			held.Sort((a, b) => a.StartGroupNo != b.StartGroupNo ? a.StartGroupNo.CompareTo(b.StartGroupNo) : a.Id.CompareTo(b.Id));
			GroupingList groupings = new GroupingList();
			foreach (Grouping grouping in held)
				groupings.Add(grouping);
			return groupings;
		}

		/// <summary>The pH days of the scales asked within the asked dates.</summary>
		public FarmOverviewResult getScaleResults(FarmOverviewSearchParams searchParams)
		{
			FarmOverviewResult result = new FarmOverviewResult();
			foreach (FarmOverviewNavigation.Scale scale in searchParams.Scales)
				result.PhScales.AddRange(sections("PhScales", scale.PcId, scale.ScaleId, searchParams));
			return result;
		}

		/// <summary>
		/// The days of the sections and groups asked within the asked dates, per kind of result; a
		/// group's days carry their day in the group.
		/// </summary>
		public FarmOverviewResult getSectionGroupResults(FarmOverviewSearchParams searchParams)
		{
			FarmOverviewResult result = new FarmOverviewResult();
			foreach (FarmOverviewNavigation.Section section in searchParams.Sections)
			{
				result.FeedingSections.AddRange(sections("FeedingSections", section.PcId, section.Id, searchParams));
				result.WaterSections.AddRange(sections("WaterSections", section.PcId, section.Id, searchParams));
				result.DeadSections.AddRange(sections("DeadSections", section.PcId, section.Id, searchParams));
				result.TemperatureSections.AddRange(sections("TemperatureSections", section.PcId, section.Id, searchParams));
			}
			foreach (FarmOverviewNavigation.Group group in searchParams.Groups)
			{
				result.FeedingGroups.AddRange(groups("FeedingGroups", group, searchParams));
				result.WaterGroups.AddRange(groups("WaterGroups", group, searchParams));
				result.DeadGroups.AddRange(groups("DeadGroups", group, searchParams));
				result.TemperatureGroups.AddRange(groups("TemperatureGroups", group, searchParams));
			}
			return result;
		}

		/// <summary>A copy of each held row of the kind for the section or scale, with the asked days.</summary>
		private ArrayList sections(string kind, int pcId, int id, FarmOverviewSearchParams searchParams)
		{
			ArrayList rows = new ArrayList();
			foreach (ResultSection held in Held(data, kind, pcId, id))
			{
				ResultSection row = new ResultSection(held.Id, held.Name);
				row.Values = days(held.Values, searchParams, DateTime.MinValue);
				rows.Add(row);
			}
			return rows;
		}

		private ArrayList groups(string kind, FarmOverviewNavigation.Group group, FarmOverviewSearchParams searchParams)
		{
			ArrayList rows = new ArrayList();
			foreach (ResultGroup held in Held(data, kind, group.PcId, group.Id))
			{
				ResultGroup row = new ResultGroup(held.Id);
				row.Values = days(held.Values, searchParams, group.StartDate.Date);
				rows.Add(row);
			}
			return rows;
		}

		/// <summary>
		/// The days dated From to To (by day); counted from groupStart when one is given (not
		/// DateTime.MinValue).
		/// </summary>
		private static ArrayList days(ArrayList values, FarmOverviewSearchParams searchParams, DateTime groupStart)
		{
			ArrayList days = new ArrayList();
			foreach (DayResult day in values)
			{
				if (day.Date.Date < searchParams.From.Date || day.Date.Date > searchParams.To.Date)
					continue;
				if (groupStart != DateTime.MinValue)
					day.GroupDay = (day.Date.Date - groupStart).Days;
				days.Add(day);
			}
			return days;
		}

		/// <summary>The held result rows of the kind for the section, group or scale id on the controller.</summary>
		internal static ArrayList Held(PlantData data, string kind, int pcId, int id)
		{
			ArrayList rows = new ArrayList();
			foreach (object row in data.Items(null, kind))
			{
				if ((int)PlantData.Get(row, "Id") == id && data.Tags(row).Contains("pc" + pcId))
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
