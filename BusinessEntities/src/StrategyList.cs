using System;
using System.Collections;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	/// <summary>
	/// Summary description for StrategyList.
	/// </summary>
	[Serializable()]
	public class StrategyList
	{
		/// <summary>
		/// Serializable class holding one untyped ArrayList, empty initially, which List returns or
		/// replaces whole.
		/// </summary>
		public StrategyList()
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
