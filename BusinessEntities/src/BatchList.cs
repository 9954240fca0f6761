using System;
using System.Collections;
namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	/// <summary>
	/// This is a plain serializable holder. The setter stores the list reference as it is, and it
	/// accepts null.
	/// </summary>
	[Serializable]
	public class BatchList
	{
		private ArrayList list = new ArrayList();
        /// <summary>
        /// default contructor
        /// </summary>
		public BatchList(){}

        /// <summary>
        /// array list reference
        /// </summary> 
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
