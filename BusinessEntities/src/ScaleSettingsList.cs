using System;
using System.Collections;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	/// <summary>
	/// Summary description for ScaleSettingsList.
	/// </summary>
	[Serializable()]
	public class ScaleSettingsList
	{
		/// <summary>
		/// Serializable class around one untyped ArrayList, empty at construction, which the List
		/// property returns or replaces entirely.
		/// </summary>
		public ScaleSettingsList()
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
