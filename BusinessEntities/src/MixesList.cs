/*
 * Serializable wrapper around one untyped ArrayList, which its property exposes and lets callers
 * replace.
 */
using System;
using System.Collections;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	[Serializable]
	public class MixesList
	{
		private ArrayList list = new ArrayList();

		public MixesList()
		{
		}

		public ArrayList List    
		{
			get{return list;}
			set{list = value;}
		}
	}
}
