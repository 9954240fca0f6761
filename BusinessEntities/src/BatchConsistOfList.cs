using System;
using System.Collections;
namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	/// <summary>
	/// This is a plain serializable holder. The setter stores the given list reference as it is,
	/// and null is accepted.
	/// </summary>
	[Serializable]
	public class BatchConsistOfList
	{
		private ArrayList list = new ArrayList();
        /// <summary>
        /// default constructor
        /// </summary>
		public BatchConsistOfList(){}

        /// <summary>
        /// array list references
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
