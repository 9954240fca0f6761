/*
 * Holds one expected mix consumption record: an id, mix id and name, kg, and a start and end date.
 * The record can report its own changes to the list that contains it. Every setter stores its
 * value and then, if m_list is set, raises an ItemChanged event with this item's position, which
 * InvokeListChanged passes to ExpectedConsumptionOfMixList_Adv.InvokeOnListChanged. Values are not
 * checked, and SerializationHelper does all serialization.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// Encapsulate all expected consumption on a specific farm.
    /// </summary>
    [Serializable()]
	public class ExpectedConsumptionOfMix : ISerializable
	{
        #region Class Member Declarations
		/// <summary>
		/// The ids and kg start at -1, and the dates start at DateTime.MinValue.
		/// </summary>
		private int id = -1,
			kg = -1,
			mixId = -1;

		private String mixName = ""; 

        /// <summary>
        /// The owning list is assigned from outside; NonSerialized excludes it from field-based
        /// serialization, and a null value turns off change notification.
        /// </summary>
        [NonSerialized]
        public IList m_list = null;

        private DateTime startDate = new DateTime(), endDate = new DateTime();
        #endregion

        #region Constructors - Instantiation of Objects

        public ExpectedConsumptionOfMix()
            : base()
        {
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets/Sets id
        /// </summary>
        public int Id
        {
            get
            {
                return this.id;
            }
            set
            {
                // Assigning first and notifying second lets a listener see the new value; a
                // notification is raised even for an equal value.
                this.id = value;

                // The index comes from IndexOf, which gives -1 if this item is not found in
                // m_list.
                if (this.m_list != null)
                    InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, this.m_list.IndexOf(this)));
            }
        }

        /// <summary>
        /// Gets/Sets mixName
        /// </summary>
        public String MixName
        {
            get
            {
                return this.mixName;
            }
            set
            {
                this.mixName = value;

                if (this.m_list != null)
                    InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, this.m_list.IndexOf(this)));
            }
        }

        /// <summary>
        /// Gets/Sets kg
        /// </summary>
        public int Kg
        {
            get
            {
                return this.kg;
            }
            set
            {
                this.kg = value;
                if (this.m_list != null)
                    InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, this.m_list.IndexOf(this)));
            }
        }

		/// <summary>
		/// Gets/Sets mixId
		/// </summary>
		public int MixId
		{
			get
			{
				return this.mixId;
			}
			set
			{
				this.mixId = value;

				if (this.m_list != null)
					InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, this.m_list.IndexOf(this)));
			}
		}
 
		/// <summary>
		/// Gets/Sets startDate
		/// </summary>
		public DateTime StartDate
		{
			get
			{
				return this.startDate;
			}
			set
			{
				this.startDate = value;

				if (this.m_list != null)
					InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, this.m_list.IndexOf(this)));
			}
		}

        public DateTime EndDate
        {
            get
            {
                return this.endDate;
            }
            set
            {
                // Nothing ties EndDate to StartDate; either can be set to any DateTime.
                this.endDate = value;

                if (this.m_list != null)
                    InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, this.m_list.IndexOf(this)));
            }
        }
        #endregion

        #region utilities

        public virtual void InvokeListChanged(ListChangedEventArgs e)
        {
            // The cast requires m_list to be an ExpectedConsumptionOfMixList_Adv; any other IList
            // throws InvalidCastException here.
            if (this.m_list != null)
                ((ExpectedConsumptionOfMixList_Adv)this.m_list).InvokeOnListChanged(e);
        }

        #endregion

		#region Serialization (ISerializable)

		//
		// Summary:			
		//     The special deserialize constructor for this class.
		public ExpectedConsumptionOfMix(SerializationInfo info, StreamingContext context)
		{
    		// Runs during deserialization after the field initializers, then lets the helper fill
    		// the fields from info.
    		SerializationHelper.deserializeObject(info, this);
		}


		//
		// Summary:			
		//     This method serializes members of the this class.
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
    		// Serializes through the helper that the constructor above uses for reading.
    		SerializationHelper.serializeObject(info, this);
		}
		#endregion
	}
}
