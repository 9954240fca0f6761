/*
 * Serializable wrapper for one untyped ArrayList that its property exposes and can replace.
 */
using System;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	using System.Collections;
	[Serializable]
	public class PenList
	{
		private ArrayList list = new ArrayList();

		public PenList()
		{
		}

		public ArrayList List    
		{
			get{return list;}
			set{list = value;}
		}
	}
}
