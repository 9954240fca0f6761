/*
 * Holds the expected critical stock date of one component: an id, component id and name, and a
 * date. While m_list refers to the containing list, each setter stores its value and then reports
 * an ItemChanged event with this item's index. The event goes through InvokeListChanged to
 * ExpectedCriticalStockOfCompList_Adv.InvokeOnListChanged. Setters accept any value, and
 * SerializationHelper handles serialization.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// Encapsulate the expected critical stock of a component on a specific farm.
    /// </summary>
    [Serializable()]
    public class ExpectedCriticalStockOfComp : ISerializable
    {
        #region Class Member Declarations
        /// <summary>
        /// Both ids start at -1, and the date starts at DateTime.MinValue.
        /// </summary>
        private int id = -1,
            componentId = -1;

        private String componentName = "";

        /// <summary>
        /// The owning list is set from outside and excluded from field-based serialization by
        /// NonSerialized; while it is null, no events are raised.
        /// </summary>
        [NonSerialized]
        public IList m_list = null;

        private DateTime date = new DateTime();

        #endregion

        #region Constructors - Instantiation of Objects

        public ExpectedCriticalStockOfComp()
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
                // The field is written before the event fires, so a handler reads the new value;
                // the event is raised even if the value did not change.
                this.id = value;

                // IndexOf yields -1 for an item that is not in m_list, and that value goes into
                // the event unchanged.
                if (this.m_list != null)
                    InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, this.m_list.IndexOf(this)));
            }
        }

        /// <summary>
        /// Gets/Sets componentId
        /// </summary>
        public int ComponentId
        {
            get
            {
                return this.componentId;
            }
            set
            {
                this.componentId = value;

                if (this.m_list != null)
                    InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, this.m_list.IndexOf(this)));
            }
        }

        /// <summary>
        /// Gets/Sets componentName
        /// </summary>
        public string ComponentName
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
        /// Gets/Sets date
        /// </summary>
        public DateTime Date
        {
            get
            {
                return this.date;
            }
            set
            {
                this.date = value;

                if (this.m_list != null)
                    InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, this.m_list.IndexOf(this)));
            }
        }
        #endregion

        #region utilities

        public virtual void InvokeListChanged(ListChangedEventArgs e)
        {
            // Only an ExpectedCriticalStockOfCompList_Adv works here; any other IList in m_list
            // makes the cast throw InvalidCastException.
            if (this.m_list != null)
                ((ExpectedCriticalStockOfCompList_Adv)this.m_list).InvokeOnListChanged(e);
        }
        #endregion

        #region Serialization (ISerializable)

        //
        // Summary:			
        //     The special deserialize constructor for this class.
        public ExpectedCriticalStockOfComp(SerializationInfo info, StreamingContext context)
        {
            // Field initializers run first, and then the helper fills the fields from info.
            SerializationHelper.deserializeObject(info, this);
        }


        //
        // Summary:			
        //     This method serializes members of the this class.
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Uses the same helper as the deserializing constructor, so the data written here is
            // what that constructor reads back.
            SerializationHelper.serializeObject(info, this);
        }
        #endregion
    }
}
