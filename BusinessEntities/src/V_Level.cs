/*
 * Holds one ventilation level: an Id plus fan speeds, inlet and vent openings, five function
 * outputs and a recirculation value, all as bytes. Every setter except Id's stores the value, sets
 * the inherited Changed flag and, when the item is in a V_LevelList_Adv, raises ItemChanged at its
 * IndexOf position. Id only wraps its field, so changing it neither marks the item changed nor
 * notifies the list. SerializationHelper handles serialization and leaves out the list link.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	/// <summary>Serializable wrapper class for Level entity.</summary>
	[Serializable]
	public class V_Level : V_Changed, ISerializable	{
        #region Collection members and contructors
		/// <summary>
		/// Set from outside; must be a V_LevelList_Adv for the cast in InvokeListChanged to
		/// succeed. It is null after deserialization.
		/// </summary>
		[NonSerialized()]
		public System.Collections.IList m_list = null;

		public V_Level() : base() {
		}

		/// <summary>
		/// storeCurrentValue runs before SerializationHelper fills the fields, and
		/// restoreCurrentValue runs after it.
		/// </summary>
		public V_Level(SerializationInfo info, StreamingContext context) {
			storeCurrentValue(info, context);
			SerializationHelper.deserializeObject(info, this);
			restoreCurrentValue();
		}

		public void GetObjectData(SerializationInfo info, StreamingContext context) {
			SerializationHelper.serializeObject(info, this);
		}

		protected virtual void InvokeListChanged(ListChangedEventArgs e) {
			if (m_list != null) ((V_LevelList_Adv)m_list).InvokeOnListChanged(e);
		}

        #endregion Collection members and contructors

        /// <summary>
        /// All values start at 0. The byte type bounds them to 0 through 255, and nothing here
        /// enforces the 0 to 100 percent range in the summaries, so a value such as 150 is stored
        /// as it is.
        /// </summary>
        private byte id = 0;
        private byte exhaust = 0;
        private byte outlet = 0;
        private byte inlet = 0;
        private byte vent = 0;
        private byte function1 = 0;
        private byte function2 = 0;
        private byte function3 = 0;
        private byte function4 = 0;
        private byte function5 = 0;
        private byte recirculation = 0;

        /// <summary>Contains the id of profilestep wich is currently active.</summary>
        public byte Id { get { return id; } set { id = value; } }

		/// <summary>Extractor fan speed (0 to 100%)</summary>
        public byte Exhaust { get { return exhaust; } 
            // ItemChanged is raised after the field and Changed are updated, so a handler reading
            // the item sees the new value.
            set { 
                exhaust = value; 
                Changed = true; 
                if (m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this))); 
            }

        }

		/// <summary>Exhaust fan speed (0 to 100%)</summary>
        public byte Outlet { get { return outlet; } 
            // Outlet and Exhaust are separate fields with the same pattern; setting one never
            // changes the other.
            set { 
                outlet = value; 
                Changed = true; 
                if (m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this))); 
            }
        }

		/// <summary>Inlet damper (0 to 100%).</summary>
        public byte Inlet { get { return inlet; } 
            set { 
                inlet = value; 
                Changed = true; 
                if (m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this))); 
            }
        }

		/// <summary>Vent(0 to 100%).</summary>
        public byte Vent { get { return vent; } 
            set { 
                vent = value; 
                Changed = true; 
                if (m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this))); 
            }
        }

		/// <summary>Function 1 (0 to 100%)</summary>
        public byte Function1 { get { return function1; } 
            // Function1 through Function5 are independent byte values. No setter relates them to
            // each other or to the fan values.
            set { 
                function1 = value; 
                Changed = true; 
                if (m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this))); 
            }
        }

		/// <summary>Function 2 (0 to 100%)</summary>
        public byte Function2 { get { return function2; } 
            set { 
                function2 = value; 
                Changed = true; 
                if (m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this))); 
            }
        }

		/// <summary>Function 3 (0 to 100%)</summary>
        public byte Function3 { get { return function3; } 
            set { 
                function3 = value; 
                Changed = true; 
                if (m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this))); 
            }
        }

		/// <summary>Function 4 (0 to 100%).</summary>
        public byte Function4 { get { return function4; } 
            set { 
                function4 = value; 
                Changed = true; 
                if (m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this))); 
            }
        }

		/// <summary>Function 5 (0 to 100%)</summary>
        public byte Function5 { get { return function5; } 
            set { 
                function5 = value; 
                Changed = true; 
                if (m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this))); 
            }
        }

		/// <summary>Damper to recirculation mode.</summary>
        public byte Recirculation { get { return recirculation; } 
            // Like the others, this setter takes any byte and marks the item changed on every
            // assignment.
            set { 
                recirculation = value; 
                Changed = true; 
                if (m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this))); 
            }
        }
	}
}
