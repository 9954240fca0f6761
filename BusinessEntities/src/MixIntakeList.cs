using System;
using System.Collections;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	/// <summary>
	/// Serializable holder for an untyped ArrayList of mix intakes.
	/// </summary>
	[Serializable]
	public class MixIntakeList
	{
		private ArrayList list = new ArrayList();

		public MixIntakeList()
		{
		}

		public ArrayList List    
		{
			get{return list;}
			// Replaces the whole list; null is accepted as it stands.
			set{list = value;}
		}
	}
}
