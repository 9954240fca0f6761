/*
 * Holds one point of a humidity curve: a day number and a target value. Both setters store the
 * value, set the inherited Changed flag and, if the item is in a V_HumidityCurveList_Adv, raise
 * ItemChanged with the item's IndexOf position.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	/// <summary>Serializable wrapper class for HumidityCurve entity.</summary>
	[Serializable]
	public class V_HumidityCurve : V_Changed, ISerializable	{
        #region Collection members and contructors
		[NonSerialized()]
		public System.Collections.IList m_list = null;

		public V_HumidityCurve() : base() {
		}

		/// <summary>
		/// The list link is NonSerialized, so a restored item stays detached from any list until
		/// m_list is set.
		/// </summary>
		public V_HumidityCurve(SerializationInfo info, StreamingContext context) {
			storeCurrentValue(info, context);
			SerializationHelper.deserializeObject(info, this);
			restoreCurrentValue();
		}

		public void GetObjectData(SerializationInfo info, StreamingContext context) {
			SerializationHelper.serializeObject(info, this);
		}

		protected virtual void InvokeListChanged(ListChangedEventArgs e) {
			if (m_list != null) ((V_HumidityCurveList_Adv)m_list).InvokeOnListChanged(e);
		}
        #endregion Collection members and contructors

        /// <summary>
        /// Both fields start at 0, and neither setter checks a range. Target is a byte, so it is
        /// limited to 0 through 255 by its type alone.
        /// </summary>
        private short day;
        private byte target;

		/// <summary>Curve day.</summary>
        public short Day { get { return day; } 
            set { 
                day = value; 
                Changed = true; 
                if (m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this))); 
            }
        }

		/// <summary>Target set of humidity to specific day.</summary>
        public byte Target { get { return target; } 
            set { 
                target = value; 
                Changed = true; 
                if (m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this))); 
            }
        }

	}
}
