/*
 * Holds one pressure-control row: byte settings Pid, Wind and MinVent, a short Inlet, alarm,
 * target and band values kept as strings, and warm and cold temperatures as floats. Every setter
 * stores the value, sets the inherited Changed flag and, when the item belongs to a
 * V_PressureList_Adv, raises ItemChanged with its IndexOf position. SerializationHelper handles
 * serialization. The list link is excluded, so it is null after deserialization.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	/// <summary>Serializable wrapper class for Pressure entity.</summary>
	[Serializable]
	public class V_Pressure : V_Changed, ISerializable	{
        #region Collection members and contructors
		/// <summary>
		/// InvokeListChanged casts this to V_PressureList_Adv, so any other list type throws
		/// InvalidCastException there.
		/// </summary>
		[NonSerialized()]
		public System.Collections.IList m_list = null;

		public V_Pressure() : base() {
		}

		/// <summary>
		/// storeCurrentValue runs before SerializationHelper fills the fields, and
		/// restoreCurrentValue runs after it.
		/// </summary>
		public V_Pressure(SerializationInfo info, StreamingContext context) {
			storeCurrentValue(info, context);
			SerializationHelper.deserializeObject(info, this);
			restoreCurrentValue();
		}

		public void GetObjectData(SerializationInfo info, StreamingContext context) {
			SerializationHelper.serializeObject(info, this);
		}

		protected virtual void InvokeListChanged(ListChangedEventArgs e) {
			if (m_list != null) ((V_PressureList_Adv)m_list).InvokeOnListChanged(e);
		}
        #endregion Collection members and contructors

        /// <summary>
        /// None of these fields has an initializer. The numeric fields start at 0, and the five
        /// string fields read null until set.
        /// </summary>
        private byte pid;
        private byte wind;
        private byte minVent;
        private short inlet;
        /// <summary>
        /// Alarm, target and band values are strings, not numbers. Nothing here parses or validates
        /// them, so any text, including null or empty, is stored and marks the item changed.
        /// </summary>
        private string alarmLow;
        private string alarmHigh;
        private string targetWarm;
        private string targetCold;
        private string band;
        private float tempWarm;
        private float tempCold;

        public byte Pid { 
            get { return pid; } 
            set { 
                pid = value; 
                Changed = true; 
                if (m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this))); 
            }
        }

        public byte Wind { 
            get { return wind; } 
            set { 
                wind = value; 
                Changed = true; 
                if (m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this))); 
            }
        }

        public byte MinVent { 
            get { return minVent; } 
            set { 
                minVent = value; 
                Changed = true; 
                if (m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this))); 
            }
        }

        /// <summary>
        /// Inlet is a short, unlike the byte settings above, so it can hold negative values and
        /// values above 255.
        /// </summary>
        public short Inlet { 
            get { return inlet; } 
            set { 
                inlet = value; 
                Changed = true; 
                if (m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this))); 
            }
        }

        public string AlarmLow { 
            get { return alarmLow; } 
            set { 
                alarmLow = value; 
                Changed = true; 
                if (m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this))); 
            }
        }

        public string AlarmHigh { 
            get { return alarmHigh; } 
            set { 
                alarmHigh = value; 
                Changed = true; 
                if (m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this))); 
            }
        }

        public string TargetWarm { 
            get { return targetWarm; } 
            set { 
                targetWarm = value; 
                Changed = true; 
                if (m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this))); 
            }
        }

        public string TargetCold { 
            get { return targetCold; } 
            set { 
                targetCold = value; 
                Changed = true; 
                if (m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this))); 
            }
        }

        public string Band { 
            get { return band; } 
            set { 
                band = value; 
                Changed = true; 
                if (m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this))); 
            }
        }

        /// <summary>
        /// TempWarm and TempCold are independent; no setter checks that one is above the other.
        /// </summary>
        public float TempWarm { 
            get { return tempWarm; } 
            set { 
                tempWarm = value; 
                Changed = true; 
                if (m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this))); 
            }
        }

        /// <summary>
        /// Like the rest, this setter assigns Changed before notifying the list.
        /// </summary>
        public float TempCold { 
            get { return tempCold; } 
            set { 
                tempCold = value; 
                Changed = true; 
                if (m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this))); 
            }
        }
	}
}
