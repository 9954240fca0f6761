/*
 * Serializable wrapper around one untyped ArrayList, which its property exposes and lets callers
 * replace.
 */
using System;
using System.Collections;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	[Serializable]
	public class PCHaveCANBusList
	{
		private ArrayList list = new ArrayList();

		public PCHaveCANBusList()
		{
		}

		public ArrayList List    
		{
			get{return list;}
			set{list = value;}
		}
	}
}
