/*
 * Holds one cooling setting: a From/To time span, a temperature difference, ON and OFF minute
 * counts and a relative humidity. Each setter stores the value, sets the inherited Changed flag
 * and, when the item belongs to a list, raises ItemChanged through that list. SerializationHelper
 * handles both directions of serialization. The list link is not serialized, so a restored item
 * raises no list events until m_list is assigned again.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	/// <summary>Serializable wrapper class for Cooling entity.</summary>
	[Serializable]
	public class V_Cooling : V_Changed, ISerializable {
	#region Collection members and contructors
		/// <summary>
		/// Back-reference to the containing list, assigned from outside. It must be a
		/// V_CoolingList_Adv, or the cast in InvokeListChanged throws InvalidCastException.
		/// </summary>
		[NonSerialized()]
		public System.Collections.IList m_list = null;

		public V_Cooling() : base() {
		}

		public V_Cooling(SerializationInfo info, StreamingContext context) {
			// storeCurrentValue runs before SerializationHelper fills the fields, and
			// restoreCurrentValue runs after it.
			storeCurrentValue(info, context);
			SerializationHelper.deserializeObject(info, this);
			restoreCurrentValue();
		}

		public void GetObjectData(SerializationInfo info, StreamingContext context) {
			SerializationHelper.serializeObject(info, this);
		}

		protected virtual void InvokeListChanged(ListChangedEventArgs e) {
			if (m_list != null) ((V_CoolingList_Adv)m_list).InvokeOnListChanged(e);
		}

	#endregion Collection members and contructors

		/// <summary>
		/// from and to have no initializer, so they start as DateTime.MinValue.
		/// </summary>
		private DateTime from;
		private DateTime to;
		private float difference = 0;
		private short on = 0;
		private short off = 0;
		private byte rh = 0;
		
		/// <summary>
		/// Setters do not compare with the old value, so assigning an equal value still sets
		/// Changed and still raises an event.
		/// </summary>
		public DateTime From { get { return from; } 
            set { 
                from = value; 
                Changed = true; 
                if (m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this))); 
            }
        }

		public DateTime To { get { return to; } 
            set { 
                to = value; 
                Changed = true; 
                if (m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this))); 
            }
        }

		/// <summary>Difference(from 1 to 5 degrees).</summary>
		public float Difference { get { return difference; } 
            set {
                 difference = value; 
                 Changed = true; 
                 if (m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this))); 
            }
        }

		/// <summary>Number of minutes for ON(1 to 1440).</summary>
		public short On { get { return on; } 
            // On and Off are shorts and are not range-checked here, so the 1 to 1440 limits are up
            // to the caller.
            set { 
                on = value; 
                Changed = true; 
                if (m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this))); 
            }
        }

		/// <summary>Number of minutes for OFF(1 to 1440).</summary>
		public short Off { get { return off; } 
            set { 
                off = value; 
                Changed = true; 
                if (m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this))); 
            }
        }

		/// <summary>Relative humidity(0 to 100%).</summary>
		public byte RH { get { return rh; } 
			set { 
				rh = value; 
				Changed = true; 
                if (m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this))); 
			}
        }
	}
}
