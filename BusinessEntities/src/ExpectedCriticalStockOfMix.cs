/*
 * Holds the expected critical stock date of one mix: an id, mix id and name, and a date. Each
 * setter stores its value and, while m_list is set, announces an ItemChanged event with this
 * item's index in that list. InvokeListChanged hands the event to
 * ExpectedCriticalStockOfMixList_Adv.InvokeOnListChanged. There is no validation, and
 * serialization goes through SerializationHelper.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// Encapsulate the expected critical stock of a mix on a specific farm.
    /// </summary>
    [Serializable()]
    public class ExpectedCriticalStockOfMix : ISerializable
    {
        #region Class Member Declarations
        /// <summary>
        /// Both ids start at -1, and the date starts at DateTime.MinValue.
        /// </summary>
        private int id = -1,
            mixId = -1;

        private string mixName = "";

        /// <summary>
        /// The link to the containing list is set from outside and skipped by field-based
        /// serialization; when it is null, setters raise no event.
        /// </summary>
        [NonSerialized]
        public IList m_list = null;

        private DateTime date = new DateTime();

        #endregion

        #region Constructors - Instantiation of Objects

        public ExpectedCriticalStockOfMix()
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
                // The new value is stored before notifying, so listeners read it; setting an equal
                // value still raises an event.
                this.id = value;

                // The position comes from IndexOf and is -1 if the item is not found in m_list.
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
        /// Gets/Sets mixName
        /// </summary>
        public string MixName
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
            // The cast needs m_list to be an ExpectedCriticalStockOfMixList_Adv; with any other
            // IList it throws InvalidCastException.
            if (this.m_list != null)
                ((ExpectedCriticalStockOfMixList_Adv)this.m_list).InvokeOnListChanged(e);
        }
        #endregion

        #region Serialization (ISerializable)

        //
        // Summary:			
        //     The special deserialize constructor for this class.
        public ExpectedCriticalStockOfMix(SerializationInfo info, StreamingContext context)
        {
            // Called during deserialization after the field initializers, so fields the helper
            // leaves alone keep those initial values.
            SerializationHelper.deserializeObject(info, this);
        }


        //
        // Summary:			
        //     This method serializes members of the this class.
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Serializes through the helper that the constructor above reads with.
            SerializationHelper.serializeObject(info, this);
        }
        #endregion
    }
}
