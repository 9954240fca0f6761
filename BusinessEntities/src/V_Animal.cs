/*
 * Tracks one animal group: placed count, added mortality, a derived current count, growth day and
 * group number. Setting AnimalPlaced or AddMortality recomputes AnimalUpdate from baselines kept
 * in the OrgValue fields. NewGroupChange swaps the set out for a fresh group and back again. Every
 * setter raises the inherited Changed flag, but none of them sends a list notification.
 */
using System;
using System.Collections;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	[Serializable]
	public class V_Animal:V_Changed, ISerializable
	{
		private short addMortality = 0;
		public short AddMortality
		{
			get {return addMortality;}
			set
			{
				// Also becomes the mortality baseline. With NewGroup YES the count is placed minus
				// mortality, floored at 0; for example 1000 - 30 = 970, and 1000 - 1200 gives 0.
				// Otherwise it is the update baseline plus growth in placed minus mortality, for
				// example 900 + (1050 - 1000) - 20 = 930.
				addMortality = value;
				addMortalityOrgValue = value;
				// The ushort and short operands are promoted to int, so the subtraction cannot
				// wrap below zero before the floor at 0 is applied.
				if (newGroup == YES_NO.YES)
					animalUpdate = (ushort)((animalPlaced - addMortality) > 0 ? animalPlaced - addMortality : 0);
				else
					animalUpdate = (ushort) (((animalUpdateOrgValue + (animalPlaced - animalPlacedOrgValue)) - addMortality) > 0 ? (animalUpdateOrgValue + (animalPlaced - animalPlacedOrgValue)) - addMortality : 0);
				Changed = true;
			}
		}
		private ushort animalPlaced = 0;
		public ushort AnimalPlaced
		{
			get {return animalPlaced;}
			set
			{
				// The first assignment only records the value and its baseline without recomputing
				// AnimalUpdate. Later assignments recompute it with the same two formulas as
				// AddMortality.
				if (!firstTime)
				{
					animalPlaced = value;
					if (newGroup == YES_NO.YES)
						animalUpdate = (ushort)((animalPlaced - addMortality) > 0 ? animalPlaced - addMortality : 0);
					else
						animalUpdate = (ushort)(((animalUpdateOrgValue + (animalPlaced - animalPlacedOrgValue)) - addMortality) > 0 ? (animalUpdateOrgValue + (animalPlaced - animalPlacedOrgValue)) - addMortality : 0);
				}
				else
				{
					firstTime = false;
					animalPlaced = value;
					animalPlacedOrgValue = value;
				}
				Changed = true;
			}
		}
		private ushort animalUpdate = 0;
		public ushort AnimalUpdate
		{
			get {return animalUpdate;}
			set
			{
				// A direct assignment also resets the baseline that the NO formula adds
				// placed-count growth to.
				animalUpdate = value;
				animalUpdateOrgValue = value;
				Changed = true;
			}
		}
		private short growthDay = 0;
		public short GrowthDay
		{
			get {return growthDay;}
			set
			{
				growthDay = value;
				growthDayOrgValue = value;
				Changed = true;
			}
		}
		/// <summary>
		/// Setting NewGroup through this property only switches which formula the setters use.
		/// Saving and restoring values happens in NewGroupChange.
		/// </summary>
		private YES_NO newGroup = YES_NO.NO;
		public YES_NO NewGroup
		{
			get {return newGroup;}
			set
			{
				newGroup = value;
				Changed = true;
			}
		}
		private int groupNumber = 0;		
		public int GroupNumber
		{
			get {return groupNumber;}
			set
			{
				groupNumber = value;
				Changed = true;
			}
		}

		private short addMortalityOrgValue = 0;
		private ushort animalPlacedOrgValue = 0;
		private ushort animalUpdateOrgValue = 0;
		private short growthDayOrgValue = 0;
		/// <summary>
		/// Written only by NewGroupChange(YES); the GroupNumber setter does not update it.
		/// </summary>
		private int groupNumberOrgValue = 0;
		// The counts as YES found them, for NO to put back.
		private short addMortalityNewGroupValue = 0;
		private ushort animalPlacedNewGroupValue = 0;
		private ushort animalUpdateNewGroupValue = 0;

		/// <summary>
		/// YES saves growth day, group number and the counts, zeroes the counts, and starts group
		/// number + 1 at day 1. NO puts back saved values, but only those greater than zero. The
		/// fields are written directly, so Changed is not set here.
		/// </summary>
		public void NewGroupChange(YES_NO val)
		{
			newGroup = val;

			if(newGroup == YES_NO.YES)
			{
				growthDayOrgValue = growthDay;
				groupNumberOrgValue = groupNumber;
				addMortalityNewGroupValue = addMortality;
				animalPlacedNewGroupValue = animalPlaced;
				animalUpdateNewGroupValue = animalUpdate;
				addMortality = 0;
				animalPlaced = 0;
				animalUpdate = 0;
				growthDay = 1;
				groupNumber = groupNumber + 1;
			}
			else
			{
				// Example: growth day 35, group 4 and placed 1000 before YES become day 1, group 5
				// and placed 0; a later NO brings back 35, 4 and 1000. A saved value of 0 leaves
				// the current value in place.
				if(growthDayOrgValue > 0)
					growthDay = growthDayOrgValue;

				if(groupNumberOrgValue > 0)
					groupNumber = groupNumberOrgValue;

				if(animalPlacedNewGroupValue > 0)
					animalPlaced = animalPlacedNewGroupValue;

				if(animalUpdateNewGroupValue > 0)
					animalUpdate = animalUpdateNewGroupValue;

				if(addMortalityNewGroupValue > 0)
					addMortality = addMortalityNewGroupValue;

			}
		}
		/// <summary>
		/// Starts true, so only the first AnimalPlaced assignment on an instance skips the
		/// recompute.
		/// </summary>
		private bool firstTime = true;


		[NonSerialized()]
		public IList m_list = null;

		public V_Animal(){ }
	
		public V_Animal(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			storeCurrentValue(info, context);							
			SerializationHelper.deserializeObject(info, this);
			restoreCurrentValue();	
		}
		
		public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			SerializationHelper.serializeObject(info, this);
		}

		/// <summary>
		/// Casts m_list to V_RoomViewList_Adv.
		/// </summary>
		protected virtual void InvokeListChanged(System.ComponentModel.ListChangedEventArgs e)
		{
			if (m_list != null)
				((V_RoomViewList_Adv) m_list).InvokeOnListChanged(e);
		}


	}
}
