using System;
using System.Collections;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	[Serializable()]
	public class RemoteScaleList
	{
		/// <summary>
		/// Serializable holder of one untyped ArrayList, empty initially, read or replaced via
		/// List.
		/// </summary>
		public RemoteScaleList()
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
