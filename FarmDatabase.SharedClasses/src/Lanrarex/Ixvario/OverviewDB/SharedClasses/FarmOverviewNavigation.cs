using System;
using System.Collections;

namespace Lanrarex.Ixvario.OverviewDB.SharedClasses
{
	/// <summary>
	/// The tree the overview client browses: farms, their process controllers, and under each
	/// controller its groupings (holding sections and groups) and its scales. FarmsHt is keyed by
	/// the farm id.
	/// </summary>
	[Serializable]
	public class FarmOverviewNavigation
	{
		private Hashtable farmsHt;

		public FarmOverviewNavigation(Hashtable farms)
		{
			this.farmsHt = farms;
		}

		public Hashtable FarmsHt
		{
			get{return this.farmsHt;}
			set{this.farmsHt = value;}
		}

		[Serializable]
		public class Farm
		{
			private int id;
			private string name;
			private ArrayList processControllers = new ArrayList();

			public Farm(int id, string name)
			{
				this.id = id;
				this.name = name;
			}

			public int Id
			{
				get{return this.id;}
				set{this.id = value;}
			}

			public string Name
			{
				get{return this.name;}
				set{this.name = value;}
			}

			public ArrayList ProcessControllers
			{
				get{return this.processControllers;}
				set{this.processControllers = value;}
			}

			/// <summary>
			/// The farm is listed in a combo box, which shows this text.
			/// </summary>
			public override string ToString()
			{
				return name == "" ? id.ToString() : id + " - " + name;
			}
		}

		/// <summary>
		/// Groupings hold the controller's sections and groups. A section or group is filed under
		/// the first grouping whose StartGroupNo..EndGroupNo covers its group number; one that no
		/// grouping covers goes to the grouping with Id -1, which is added on first use.
		/// </summary>
		[Serializable]
		public class ProcessController
		{
			private int id;
			private string pcName;
			private int farmId;
			private ArrayList groupings = new ArrayList();
			private ArrayList scales = new ArrayList();

			public ProcessController(int id, string pcName, int farmId)
			{
				this.id = id;
				this.pcName = pcName;
				this.farmId = farmId;
			}

			public int Id
			{
				get{return this.id;}
				set{this.id = value;}
			}

			public string PcName
			{
				get{return this.pcName;}
				set{this.pcName = value;}
			}

			public int FarmId
			{
				get{return this.farmId;}
				set{this.farmId = value;}
			}

			public ArrayList Groupings
			{
				get{return this.groupings;}
				set{this.groupings = value;}
			}

			public ArrayList Scales
			{
				get{return this.scales;}
				set{this.scales = value;}
			}

			public void addSection(int groupId, Section section)
			{
				getGrouping(groupId).Sections.Add(section);
			}

			/// <summary>
			/// The group keeps the bounds of its grouping; they limit which earlier groups serve as
			/// its reference groups.
			/// </summary>
			public void addGroup(int groupId, Group group)
			{
				Grouping grouping = getGrouping(groupId);
				group.GroupingStartId = grouping.StartGroupNo;
				group.GroupingEndId = grouping.EndGroupNo;
				grouping.Groups.Add(group);
			}

			private Grouping getGrouping(int groupId)
			{
				Grouping noGrouping = null;
				foreach (Grouping grouping in groupings)
				{
					if (grouping.Id == -1)
						noGrouping = grouping;
					else if (groupId >= grouping.StartGroupNo && groupId <= grouping.EndGroupNo)
						return grouping;
				}
				if (noGrouping == null)
				{
					noGrouping = new Grouping(-1, "", -1, -1);
					groupings.Add(noGrouping);
				}
				return noGrouping;
			}
		}

		[Serializable]
		public class Section
		{
			private int id;
			private string name;
			private int pcId;
			private int farmId;
			private int autoId;
			private int groupId;

			/// <summary>
			/// id is the section number on its controller, autoId the row id in the overview
			/// database and groupId the row id of the section's group (Group.AutoId).
			/// </summary>
			public Section(int id, string name, int pcId, int farmId, int autoId, int groupId)
			{
				this.id = id;
				this.name = name;
				this.pcId = pcId;
				this.farmId = farmId;
				this.autoId = autoId;
				this.groupId = groupId;
			}

			public int Id
			{
				get{return this.id;}
				set{this.id = value;}
			}

			public string Name
			{
				get{return this.name;}
				set{this.name = value;}
			}

			public int PcId
			{
				get{return this.pcId;}
				set{this.pcId = value;}
			}

			public int FarmId
			{
				get{return this.farmId;}
				set{this.farmId = value;}
			}

			public int AutoId
			{
				get{return this.autoId;}
				set{this.autoId = value;}
			}

			public int GroupId
			{
				get{return this.groupId;}
				set{this.groupId = value;}
			}
		}

		/// <summary>
		/// GroupingStartId and GroupingEndId are the group numbers of the grouping the group is
		/// filed under; -1 leaves that side open.
		/// </summary>
		[Serializable]
		public class Group
		{
			private int id;
			private int pcId;
			private int farmId;
			private int groupDay;
			private DateTime startDate;
			private DateTime endDate;
			private int autoId;
			private int groupingStartId = -1;
			private int groupingEndId = -1;

			/// <summary>
			/// id is the group number, autoId the row id of the group in the overview database.
			/// </summary>
			public Group(int id, int pcId, int farmId, int groupDay, DateTime startDate, DateTime endDate, int autoId)
			{
				this.id = id;
				this.pcId = pcId;
				this.farmId = farmId;
				this.groupDay = groupDay;
				this.startDate = startDate;
				this.endDate = endDate;
				this.autoId = autoId;
			}

			public int Id
			{
				get{return this.id;}
				set{this.id = value;}
			}

			public int PcId
			{
				get{return this.pcId;}
				set{this.pcId = value;}
			}

			public int FarmId
			{
				get{return this.farmId;}
				set{this.farmId = value;}
			}

			public int GroupDay
			{
				get{return this.groupDay;}
				set{this.groupDay = value;}
			}

			public DateTime StartDate
			{
				get{return this.startDate;}
				set{this.startDate = value;}
			}

			public DateTime EndDate
			{
				get{return this.endDate;}
				set{this.endDate = value;}
			}

			public int AutoId
			{
				get{return this.autoId;}
				set{this.autoId = value;}
			}

			public int GroupingStartId
			{
				get{return this.groupingStartId;}
				set{this.groupingStartId = value;}
			}

			public int GroupingEndId
			{
				get{return this.groupingEndId;}
				set{this.groupingEndId = value;}
			}
		}

		[Serializable]
		public class Scale
		{
			private int id;
			private int pcId;
			private int scaleId;

			/// <summary>
			/// id is the row id in the overview database, scaleId the scale number on its controller.
			/// </summary>
			public Scale(int id, int pcId, int scaleId)
			{
				this.id = id;
				this.pcId = pcId;
				this.scaleId = scaleId;
			}

			public int Id
			{
				get{return this.id;}
				set{this.id = value;}
			}

			public int PcId
			{
				get{return this.pcId;}
				set{this.pcId = value;}
			}

			public int ScaleId
			{
				get{return this.scaleId;}
				set{this.scaleId = value;}
			}
		}
	}
}
