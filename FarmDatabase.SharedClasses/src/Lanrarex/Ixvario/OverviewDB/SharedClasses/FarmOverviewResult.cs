using System;
using System.Collections;

namespace Lanrarex.Ixvario.OverviewDB.SharedClasses
{
	/// <summary>
	/// The answer to one overview search: per measurement a list of ResultSection (per section or
	/// scale) and of ResultGroup (per group). Every list starts out empty.
	/// </summary>
	[Serializable]
	public class FarmOverviewResult
	{
		private ArrayList feedingSections = new ArrayList();
		private ArrayList waterSections = new ArrayList();
		private ArrayList deadSections = new ArrayList();
		private ArrayList temperatureSections = new ArrayList();
		private ArrayList phScales = new ArrayList();
		private ArrayList feedingGroups = new ArrayList();
		private ArrayList waterGroups = new ArrayList();
		private ArrayList deadGroups = new ArrayList();
		private ArrayList temperatureGroups = new ArrayList();

		public FarmOverviewResult()
		{
		}

		public ArrayList FeedingSections
		{
			get{return this.feedingSections;}
			set{this.feedingSections = value;}
		}

		public ArrayList WaterSections
		{
			get{return this.waterSections;}
			set{this.waterSections = value;}
		}

		public ArrayList DeadSections
		{
			get{return this.deadSections;}
			set{this.deadSections = value;}
		}

		public ArrayList TemperatureSections
		{
			get{return this.temperatureSections;}
			set{this.temperatureSections = value;}
		}

		public ArrayList PhScales
		{
			get{return this.phScales;}
			set{this.phScales = value;}
		}

		public ArrayList FeedingGroups
		{
			get{return this.feedingGroups;}
			set{this.feedingGroups = value;}
		}

		public ArrayList WaterGroups
		{
			get{return this.waterGroups;}
			set{this.waterGroups = value;}
		}

		public ArrayList DeadGroups
		{
			get{return this.deadGroups;}
			set{this.deadGroups = value;}
		}

		public ArrayList TemperatureGroups
		{
			get{return this.temperatureGroups;}
			set{this.temperatureGroups = value;}
		}
	}

	/// <summary>
	/// The day results (DayResult subclasses) of one section or scale.
	/// </summary>
	[Serializable]
	public class ResultSection
	{
		private int id;
		private string name;
		private ArrayList values = new ArrayList();

		public ResultSection(int id, string name)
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

		public ArrayList Values
		{
			get{return this.values;}
			set{this.values = value;}
		}
	}

	/// <summary>
	/// The day results of one group, and in ReferenceData the averaged day results of its
	/// reference groups, keyed by group day (or "groupDay - clock" for clock readings).
	/// </summary>
	[Serializable]
	public class ResultGroup
	{
		private int id;
		private ArrayList values = new ArrayList();
		private Hashtable referenceData = new Hashtable();

		public ResultGroup(int id)
		{
			this.id = id;
		}

		public int Id
		{
			get{return this.id;}
			set{this.id = value;}
		}

		public ArrayList Values
		{
			get{return this.values;}
			set{this.values = value;}
		}

		public Hashtable ReferenceData
		{
			get{return this.referenceData;}
			set{this.referenceData = value;}
		}
	}
}
