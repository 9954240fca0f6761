/*
 * Serializable class with only a parameterless constructor and no data.
 */
using System;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	[Serializable]
	public class MixesList_Adv
	{
		public MixesList_Adv()
		{
		}		
	}
}
