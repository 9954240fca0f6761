/*
 * Serializable container exposing a single untyped ArrayList, empty at construction, that callers
 * can read or replace entirely.
 */
using System;
using System.Collections;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	[Serializable()]
	public class PersistentParallelOutActivatedList
	{
		public PersistentParallelOutActivatedList()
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
