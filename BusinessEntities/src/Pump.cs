using System;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	/// <summary>
	/// The pump of a scale (Scale.PumpObj). It carries no values of its own.
	/// </summary>
	[Serializable]
	public class Pump
	{
		public Pump clone()
		{
			return new Pump();
		}
	}
}
