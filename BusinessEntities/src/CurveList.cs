using System;
using System.Collections;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	/// <summary>
	/// Serializable holder for an untyped ArrayList of curves.
	/// </summary>
	[Serializable()]
	public class CurveList
	{
		/// <summary>
		/// Serializable holder. Callers change the returned ArrayList directly.
		/// </summary>
		public CurveList()
		{
		}
		private ArrayList list = new ArrayList();
    
		public ArrayList List
		{
			get 
			{
				return list;
			}
			// The list can be replaced, including with null.
			set 
			{
				list = value;
			}
		}
	}
}
