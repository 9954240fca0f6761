using System;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	/// <summary>
	/// Base of the replies one PC sends back to another. Type names the reply.
	/// </summary>
	[Serializable]
	public class PCComObj
	{
		private REMOTE_RETURN_TYPE type;

		public REMOTE_RETURN_TYPE Type
		{
			get { return type; }
			set { type = value; }
		}
	}
}
