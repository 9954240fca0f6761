using System;
using System.Collections;

namespace Lanrarex.Ixvario.OverviewDB.SharedClasses
{
	/// <summary>
	/// One overview search: the period and the selected sections, groups and scales
	/// (FarmOverviewNavigation.Section, .Group and .Scale). The lists are kept by reference, so
	/// the caller's lists and these are the same objects.
	/// </summary>
	[Serializable]
	public class FarmOverviewSearchParams
	{
		private DateTime from;
		private DateTime to;
		private ArrayList sections;
		private ArrayList groups;
		private ArrayList scales;

		public FarmOverviewSearchParams(DateTime from, DateTime to, ArrayList sections, ArrayList groups, ArrayList scales)
		{
			this.from = from;
			this.to = to;
			this.sections = sections;
			this.groups = groups;
			this.scales = scales;
		}

		public DateTime From
		{
			get{return this.from;}
			set{this.from = value;}
		}

		public DateTime To
		{
			get{return this.to;}
			set{this.to = value;}
		}

		public ArrayList Sections
		{
			get{return this.sections;}
			set{this.sections = value;}
		}

		public ArrayList Groups
		{
			get{return this.groups;}
			set{this.groups = value;}
		}

		public ArrayList Scales
		{
			get{return this.scales;}
			set{this.scales = value;}
		}
	}
}
