/*
 * Holds one minimum-ventilation row keyed by a day number, with ON and OFF values, a ventilation
 * percentage and a maximum. Every setter stores the value, sets the inherited Changed flag and,
 * while the item is in a V_MinimumVentList_Adv, raises ItemChanged with the item's IndexOf
 * position. SerializationHelper handles serialization, and the list link is not carried across.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	/// <summary>Serializable wrapper class for MinimumVent entity.</summary>
	[Serializable]
	public class V_MinimumVent : V_Changed, ISerializable	{
        #region Collection members and contructors
		[NonSerialized()]
		public System.Collections.IList m_list = null;

		public V_MinimumVent() : base() {
		}

		/// <summary>
		/// storeCurrentValue runs before SerializationHelper fills the fields, and
		/// restoreCurrentValue runs after it.
		/// </summary>
		public V_MinimumVent(SerializationInfo info, StreamingContext context) {
			storeCurrentValue(info, context);
			SerializationHelper.deserializeObject(info, this);
			restoreCurrentValue();
		}

		public void GetObjectData(SerializationInfo info, StreamingContext context) {
			SerializationHelper.serializeObject(info, this);
		}

		protected virtual void InvokeListChanged(ListChangedEventArgs e) {
			if (m_list != null) ((V_MinimumVentList_Adv)m_list).InvokeOnListChanged(e);
		}
        #endregion Collection members and contructors

        /// <summary>
        /// day starts at 1, while the other fields start at 0.
        /// </summary>
        private short day = 1;
        private short on = 0;
        private short off = 0;
        private byte percentOfVentilation = 0;
        private byte max = 0;

        /// <summary>
        /// No setter checks range or uniqueness, so two rows in the same list may carry the same
        /// Day.
        /// </summary>
        public short Day { 
            get { return day; } 
            set { 
                day = value; 
                Changed = true; 
                if (m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this))); 
            }
        }

        /// <summary>
        /// On and Off are separate shorts. Nothing keeps them consistent with each other or with
        /// Day.
        /// </summary>
        public short On { 
            get { return on; } 
            set { 
            on = value; 
            Changed = true; 
            if (m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this))); 
            }
        }

        public short Off { 
            get { return off; } 
            set { 
                off = value; 
                Changed = true; 
                if (m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this))); 
            }
        }

        public byte PercentOfVentilation { get { return percentOfVentilation; } 
            set { 
                percentOfVentilation = value; 
                Changed = true; 
                if (m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this))); 
            }
        }

        /// <summary>
        /// Max is not compared against PercentOfVentilation, so a percentage above Max is accepted.
        /// </summary>
        public byte Max { 
            get { return max; } 
            set { 
                max = value; 
                Changed = true; 
                if (m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this))); 
            }
        }
	}
}
