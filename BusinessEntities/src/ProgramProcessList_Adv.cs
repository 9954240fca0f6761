using System;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	/// <summary>
	/// Summary description for ProgramProcessList_Adv.
	/// </summary>
	[Serializable()]
	public class ProgramProcessList_Adv
	{
		/// <summary>
		/// This type has no members besides the constructor and holds no items.
		/// </summary>
		public ProgramProcessList_Adv()
		{
		}
	}
}
