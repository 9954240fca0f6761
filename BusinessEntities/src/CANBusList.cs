using System;
using System.Collections;
namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	/// <summary>
	///	CAN property
	/// </summary>
	[Serializable]
	public class CANBusList
	{
		/// <summary>
		/// This is a plain serializable holder. The setter stores the list reference without
		/// copying it, and null is allowed.
		/// </summary>
		private ArrayList list = new ArrayList();
        /// <summary>
        /// default constructor
        /// </summary>
		public CANBusList(){}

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
