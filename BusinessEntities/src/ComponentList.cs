using System;
using System.Collections;
namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	/// <summary>
	/// component properties
	/// </summary>
	[Serializable]
	public class ComponentList
	{
		/// <summary>
		/// This is a plain serializable holder. The setter replaces the list reference without
		/// copying it, and it accepts null.
		/// </summary>
		private ArrayList list = new ArrayList();
        /// <summary>
        /// default constructor
        /// </summary>
		public ComponentList(){}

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
