/*
 * Serializable holder for one untyped ArrayList; it starts empty and callers read it or replace it
 * whole through List.
 */
using System;
using System.Collections;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	[Serializable()]
	public class LanrarexSysList
	{
		public LanrarexSysList()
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
