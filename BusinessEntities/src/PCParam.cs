using System;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	/// <summary>
	/// Base of the requests one PC sends another. Every request sets Type in its constructors, so
	/// the receiver can tell which request it holds.
	/// </summary>
	[Serializable]
	public class PCParam
	{
		private REMOTE_PARAM type;

		public REMOTE_PARAM Type
		{
			get { return type; }
			set { type = value; }
		}
	}
}
