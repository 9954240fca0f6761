using System;
using System.Collections;

namespace Lanrarex.Ixvario.OverviewDB.SharedClasses
{
	/// <summary>
	/// A named range of group numbers, StartGroupNo to EndGroupNo, both included. In the
	/// navigation tree it holds the sections and groups of its controller that fall in the range;
	/// Id -1 is the grouping for those no range covers.
	/// </summary>
	[Serializable]
	public class Grouping
	{
		private int id;
		private string name;
		private int startGroupNo;
		private int endGroupNo;
		private ArrayList sections = new ArrayList();
		private ArrayList groups = new ArrayList();

		public Grouping(int id, string name, int startGroupNo, int endGroupNo)
		{
			this.id = id;
			this.name = name;
			this.startGroupNo = startGroupNo;
			this.endGroupNo = endGroupNo;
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

		public int StartGroupNo
		{
			get{return this.startGroupNo;}
			set{this.startGroupNo = value;}
		}

		public int EndGroupNo
		{
			get{return this.endGroupNo;}
			set{this.endGroupNo = value;}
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
	}

	[Serializable]
	public class GroupingList : CollectionBase
	{
		public GroupingList()
		{
		}

		public void Add(Grouping grouping)
		{
			List.Add(grouping);
		}

		public Grouping this[int index]
		{
			get{return (Grouping)List[index];}
			set{List[index] = value;}
		}
	}
}
