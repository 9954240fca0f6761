using System;
using System.Collections;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	/// <summary>
	/// Summary description for ThrottleValveTablePointList.
	/// </summary>
	[Serializable()]
	public class ThrottleValveTablePointList
	{
		/// <summary>
		/// Serializable holder for a single ArrayList of untyped items; it is created empty and
		/// read or replaced whole via List.
		/// </summary>
		public ThrottleValveTablePointList()
		{
		}
		private ArrayList list = new ArrayList();
    
		public ArrayList List
		{
			get 
			{
				return list;
			}
			set 
			{
				list = value;
			}
		}
	}
}
