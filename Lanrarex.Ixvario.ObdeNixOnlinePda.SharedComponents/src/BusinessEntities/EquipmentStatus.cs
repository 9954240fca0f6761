/*
 * Carries the answer to an equipment status query: a Result, an untyped list of equipment entries
 * and a long NewUpdated stamp, all settable after construction. The parameterless constructor
 * leaves the list null and Result at Succeeded, the first enum member.
 */
using System;
using System.Collections;
using Lanrarex.Ixvario.ObdeNixOnlinePda.SharedComponents.Misc;

namespace Lanrarex.Ixvario.ObdeNixOnlinePda.SharedComponents.BusinessEntities
{
	/// <summary>
	/// Summary description for EquipmentStatus.
	/// </summary>
	[Serializable]
	public class EquipmentStatus
	{
		private long newUpdated;
		private ArrayList equipmentList;
		private Result result;

		public long NewUpdated
		{
			get
			{
				return newUpdated;
			}
			set
			{
				newUpdated = value;
			}
		}

		public ArrayList EquipmentList
		{
			get
			{
				return equipmentList;
			}
			set
			{
				equipmentList = value;
			}
		}

		public Result Result
		{
			get
			{
				return result;
			}
			set
			{
				result = value;
			}
		}
		/// <summary>
		/// Stores the caller's list by reference, so later changes the caller makes to it show
		/// through EquipmentList.
		/// </summary>
		public EquipmentStatus(long newUpdated, ArrayList equipmentList, Result result)
		{
			this.newUpdated = newUpdated;
			this.equipmentList = equipmentList;
			this.result = result;
		}

		public EquipmentStatus(){}
	}
}
