/*
 * Serializable wrapper for one ArrayList of untyped items, created empty, which the List property
 * returns or replaces as a whole.
 */
using System;
using System.Collections;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	/// <summary>
	/// Summary description for PhysicIOList.
	/// </summary>
	[Serializable()]
	public class PhysicIOList
	{
		public PhysicIOList()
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
