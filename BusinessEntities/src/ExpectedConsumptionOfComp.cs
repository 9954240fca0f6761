/*
 * Holds one expected component consumption record: an id, component number and name, kg, and a
 * start and end date. The record can notify the list that holds it. Whenever a setter stores a
 * value while m_list is set, it raises an ItemChanged event carrying this item's index in that
 * list. InvokeListChanged forwards the event to
 * ExpectedConsumptionOfCompList_Adv.InvokeOnListChanged. No setter validates its value, and
 * serialization is handed to SerializationHelper.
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
    public class ExpectedConsumptionOfComp : ISerializable
    {
        #region Class Member Declarations
        /// <summary>
        /// The int fields start at -1, not 0, and both dates start at DateTime.MinValue.
        /// </summary>
        private int id = -1,
            kg = -1,
            componentNo = -1;

        private String componentName = "";

        /// <summary>
        /// This is a public link to the owning list and is set from outside; NonSerialized keeps it
        /// out of field-based serialization. While it is null, setters only store the value and
        /// raise no event.
        /// </summary>
        [NonSerialized]
        public IList m_list = null;

        private DateTime startDate = new DateTime(), endDate = new DateTime();
        #endregion

        #region Constructors - Instantiation of Objects

        public ExpectedConsumptionOfComp()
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
                // The value is stored before the event is raised, so a handler that reads the item
                // sees the new value; the event fires even when the value is unchanged.
                this.id = value;

                // IndexOf returns -1 when the item is not in m_list, and that index is passed on
                // as it is.
                if (this.m_list != null)
                    InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, this.m_list.IndexOf(this)));
            }
        }

        /// <summary>
        /// Gets/Sets componentName
        /// </summary>
        public String ComponentName
        {
            get
            {
                return this.componentName;
            }
            set
            {
                this.componentName = value;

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
        /// Gets/Sets componentNo
        /// </summary>
        public int ComponentNo
        {
            get
            {
                return this.componentNo;
            }
            set
            {
                this.componentNo = value;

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
                // Start and end dates are stored independently, and nothing checks that the end
                // falls after the start.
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
                this.endDate = value;

                if (this.m_list != null)
                    InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, this.m_list.IndexOf(this)));
            }
        }
        #endregion

        #region utilities

        public virtual void InvokeListChanged(ListChangedEventArgs e)
        {
            // m_list must be an ExpectedConsumptionOfCompList_Adv, because any other IList
            // implementation makes this cast throw InvalidCastException; the method is virtual, so
            // a derived class can route the event elsewhere.
            if (this.m_list != null)
                ((ExpectedConsumptionOfCompList_Adv)this.m_list).InvokeOnListChanged(e);
        }

        #endregion

		#region Serialization (ISerializable)

		//
		// Summary:			
		//     The special deserialize constructor for this class.
		public ExpectedConsumptionOfComp(SerializationInfo info, StreamingContext context)
		{
    		// Field initializers have already run when the helper fills this instance from info
    		// during deserialization.
    		SerializationHelper.deserializeObject(info, this);
		}


		//
		// Summary:			
		//     This method serializes members of the this class.
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
    		// Writes this instance's data for serialization through the same helper the
    		// constructor above reads with.
    		SerializationHelper.serializeObject(info, this);
		}
		#endregion
	}
}
