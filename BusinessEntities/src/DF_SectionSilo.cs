/*
 * Describes one section silo: its ids, name, empty, level and full sensor amounts, outlet id and
 * two positions on a disc. Most setters reject out-of-range values with a DataValidatingException
 * before storing them, and the matching getters check the stored field again. Once m_list refers
 * to a list holding this object, each setter that stores a value raises an ItemChanged event at
 * this object's index through that list, which must be a DF_SectionSiloList_Adv. The constructor
 * and clone leave m_list null, so no events fire while an object is being built or copied.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Collections;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	[Serializable()]
	public class DF_SectionSilo : ISerializable
	{
		/// <summary>
		/// Property for section silo id.
		/// </summary>
		public int SectionSiloId
		{
			get
			{
				// The getter checks the stored field again, so a value that reached the field
				// without going through the setter throws on read instead of being returned.
				if (0 > this.sectionSiloId || this.sectionSiloId > 99)
					throw new DataValidatingException("\nSectionSiloId property not between 0 and 99.", "DF_SectionSilo_SectionSiloId");
				
				return this.sectionSiloId;
			}
			set
			{
				// Range is 0 to 99 inclusive. Setting 100 throws, and the old value and the list
				// are left unchanged.
				if (0 > value || value > 99)
					throw new DataValidatingException("\nSectionSiloId set value not between 0 and 99. Value was " + value +".", "DF_SectionSilo_SectionSiloId");
				this.sectionSiloId = value;

				// The event is raised after the assignment, so listeners read the new value. The
				// index comes from IndexOf, which is -1 when this object is not in the list.
				if (m_list != null)
					InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		/// <summary>
		/// Name has no check, so an empty or null string is accepted and still raises the change
		/// event.
		/// </summary>
		public string Name
		{
			get
			{
				return this.name;
			}
			set
			{
				this.name = value;
				if (m_list != null)
					InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

	    /// <summary>
		/// Property for referense id to plant.
		/// </summary>
		public int SectionPlantId
		{
			get
			{
				if (0 > this.sectionPlantId || this.sectionPlantId > 99)
					throw new DataValidatingException("\nSectionPlantId property not between 0 and 99.", "DF_SectionSilo_SectionPlantId");
				
				return this.sectionPlantId;
			}
			set
			{
				if (0 > value || value > 99)
					throw new DataValidatingException("\nSectionPlantId set value not between 0 and 99. Value was " + value +".", "DF_SectionSilo_SectionPlantId");
				this.sectionPlantId = value;

				if (m_list != null)
					InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		/// <summary>
		/// Property for min amount in section.
		/// </summary>
		public int EmptySensorAmount
		{
			get
			{
				// Each sensor amount is checked on its own against 0 to 999999. No order between
				// the empty, level and full amounts is enforced.
				if (0 > this.emptySensorAmount || this.emptySensorAmount > 999999)
					throw new DataValidatingException("\nEmptySensorAmount property not between 0 and 999999.", "DF_SectionSilo_EmptySensorAmount");
				
				return this.emptySensorAmount;
			}
			set
			{
				if (0 > value || value > 999999)
					throw new DataValidatingException("\nEmptySensorAmount set value not between 0 and 999999. Value was " + value +".", "DF_SectionSilo_EmptySensorAmount");
				this.emptySensorAmount = value;

				if (m_list != null)
					InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		/// <summary>
		/// Property for level sensor amount in section.
		/// </summary>
		public int LevelSensorAmount
		{
			get
			{
				if (0 > this.levelSensorAmount || this.levelSensorAmount > 999999)
					throw new DataValidatingException("\nLevelSensorAmount property not between 0 and 999999.", "DF_SectionSilo_LevelSensorAmount");
				
				return this.levelSensorAmount;
			}
			set
			{
				if (0 > value || value > 999999)
					throw new DataValidatingException("\nLevelSensorAmount set value not between 0 and 999999. Value was " + value +".", "DF_SectionSilo_LevelSensorAmount");
				this.levelSensorAmount = value;

				if (m_list != null)
					InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		/// <summary>
		/// Property for full sensor amount in section.
		/// </summary>
		public int FullSensorAmount
		{
			get
			{
				if (0 > this.fullSensorAmount || this.fullSensorAmount > 999999)
					throw new DataValidatingException("\nFullSensorAmount property not between 0 and 999999.", "DF_SectionSilo_FullSensorAmount");
				
				return this.fullSensorAmount;
			}
			set
			{
				if (0 > value || value > 999999)
					throw new DataValidatingException("\nFullSensorAmount set value not between 0 and 999999. Value was " + value +".", "DF_SectionSilo_FullSensorAmount");
				this.fullSensorAmount = value;

				if (m_list != null)
					InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

	    /// <summary>
	    /// Property for outlet id.
	    /// </summary>
	    public int OutletId
	    {
	        get
	        {
	            // OutletId takes any int without a range check.
	            return this.outletId;
	        }
	        set
	        {
	            this.outletId = value;
				if (m_list != null)
							InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
            }
	    }

	    /// <summary>
	    /// Property for feed hopper position in disc.
	    /// </summary>
	    public int FeedhopperPositionInDisc
	    {
	        get
	        {
	            // Disc positions must lie between 0 and 5000 inclusive. Both this property and
	            // ReturnOutletPositionInDisc use the same bounds.
	            if (0 > this.feedhopperPositionInDisc || this.feedhopperPositionInDisc > 5000)
	                throw new DataValidatingException(
	                    "\nFeedhopperPositionInDisc property not between 0 and 5000.",
	                    "DF_SectionSilo_FeedhopperPositionInDisc");

	            return this.feedhopperPositionInDisc;
	        }
	        set
	        {
	            if (0 > value || value > 5000)
	                throw new DataValidatingException(
	                    "\nFeedhopperPositionInDisc set value not between 0 and 5000. Value was " + value + ".",
	                    "DF_SectionSilo_FeedhopperPositionInDisc");
	            this.feedhopperPositionInDisc = value;

				if (m_list != null)
					InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
            }
	    }

	    /// <summary>
	    /// Property for return outlet position in disc.
	    /// </summary>
	    public int ReturnOutletPositionInDisc
	    {
	        get
	        {
	            if (0 > this.returnOutletPositionInDisc || this.returnOutletPositionInDisc > 5000)
	                throw new DataValidatingException(
	                    "\nReturnOutletPositionInDisc property not between 0 and 5000.",
	                    "DF_SectionSilo_ReturnOutletPositionInDisc");

	            return this.returnOutletPositionInDisc;
	        }
	        set
	        {
	            if (0 > value || value > 5000)
	                throw new DataValidatingException(
	                    "\nReturnOutletPositionInDisc set value not between 0 and 5000. Value was " + value + ".",
	                    "DF_SectionSilo_ReturnOutletPositionInDisc");
	            this.returnOutletPositionInDisc = value;

				if (m_list != null)
					InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
	    }

		/// <summary>
		/// Every field starts at 0 or an empty name, and all of these lie inside their valid
		/// ranges, so a new object's getters do not throw.
		/// </summary>
		private int sectionSiloId = 0;
		private string name = "";
		private int sectionPlantId = 0;
		private int emptySensorAmount = 0;
		private int levelSensorAmount = 0;
		private int fullSensorAmount = 0;
        private int outletId = 0;
		private int feedhopperPositionInDisc = 0;
		private int returnOutletPositionInDisc = 0;

		/// <summary>
		/// Set from outside this class to the list that holds this object. While it is null, the
		/// setters raise no events. It must be a DF_SectionSiloList_Adv, because InvokeListChanged
		/// casts it to that type.
		/// </summary>
		[NonSerialized]
			public IList m_list = null;

		public DF_SectionSilo()  : base()
		{
		}

		/// <summary>
		/// Values pass through the setters, so each one is range-checked in this order. If one
		/// argument is bad, the exception leaves the fields after it at their defaults.
		/// </summary>
		public DF_SectionSilo(int sectionSiloId, string name, int sectionPlantId,
		    int emptySensorAmount, int levelSensorAmount, int fullSensorAmount, int outletId, int feedhopperPositionInDisc, int returnOutletPositionInDisc)
		{
			this.SectionSiloId = sectionSiloId;
			this.Name = name;
			this.SectionPlantId = sectionPlantId;
			this.EmptySensorAmount = emptySensorAmount;
			this.LevelSensorAmount = levelSensorAmount;
			this.FullSensorAmount = fullSensorAmount;
            this.OutletId = outletId;
		    this.FeedhopperPositionInDisc = feedhopperPositionInDisc;
		    this.ReturnOutletPositionInDisc = returnOutletPositionInDisc;
		}

		/// <summary>
		/// The copy is built through the constructor, so it has no list attached. It reads through
		/// the getters, so a stored out-of-range value throws here.
		/// </summary>
		public DF_SectionSilo clone()
		{
			return new DF_SectionSilo(this.SectionSiloId, this.Name, this.SectionPlantId, 
				this.EmptySensorAmount, this.LevelSensorAmount, this.FullSensorAmount, this.OutletId, this.FeedhopperPositionInDisc, ReturnOutletPositionInDisc);
		}

		/// <summary>
		/// Fills this instance from the serialized data through the shared helper. m_list is not
		/// set here.
		/// </summary>
		public DF_SectionSilo(SerializationInfo info, StreamingContext context)
		{
			SerializationHelper.deserializeObject(info, this);
		}

		/// <summary>
		/// Writes this instance's data through the same helper that the deserialization constructor
		/// reads with.
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			SerializationHelper.serializeObject(info, this);
		}


		/// <summary>
		/// Hands the event to the owning list. The cast throws InvalidCastException if m_list holds
		/// any other IList type. Subclasses can override this to change how events are raised.
		/// </summary>
		protected virtual void InvokeListChanged(ListChangedEventArgs e)
		{
			if (m_list != null)
				((DF_SectionSiloList_Adv)m_list).InvokeOnListChanged(e);
		}
	}
}
