using System;
using System.Collections;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	/// <summary>
	/// Summary description for UserList.
	/// </summary>
	[Serializable()]
	public class UserList
	{
		/// <summary>
		/// Serializable class around one untyped ArrayList, empty at start, that List returns or
		/// replaces entirely.
		/// </summary>
		public UserList()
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
