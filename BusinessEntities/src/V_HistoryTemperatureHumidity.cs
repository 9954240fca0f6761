/*
 * Holds one day's minimum, maximum and average values, filled either by the four-value constructor
 * or by SerializationHelper during deserialization. Unlike most entities here, its setters only
 * store the value. They neither set the inherited Changed flag nor raise list events.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	/// <summary>Serializable wrapper class for HistoryTemperatureHumidity entity.</summary>
	[Serializable]
	public class V_HistoryTemperatureHumidity : V_Changed, ISerializable	{
        #region Collection members and contructors
		[NonSerialized()]
		public System.Collections.IList m_list = null;

		public V_HistoryTemperatureHumidity() : base() {
		}

		/// <summary>
		/// Sets all four fields in one call, bypassing the properties. The base class's
		/// parameterless constructor runs implicitly first.
		/// </summary>
		public V_HistoryTemperatureHumidity(ushort day, float min, float max, float average) {
            this.day = day;
            this.min = min;
            this.max = max;
            this.average = average;
		}
    
		/// <summary>
		/// storeCurrentValue runs before SerializationHelper fills the fields, and
		/// restoreCurrentValue runs after it.
		/// </summary>
		public V_HistoryTemperatureHumidity(SerializationInfo info, StreamingContext context) {
			storeCurrentValue(info, context);
			SerializationHelper.deserializeObject(info, this);
			restoreCurrentValue();
		}

		public void GetObjectData(SerializationInfo info, StreamingContext context) {
			SerializationHelper.serializeObject(info, this);
		}

		protected virtual void InvokeListChanged(ListChangedEventArgs e) {
			// Casts m_list to V_HistoryTemperatureHumidityList_Adv, so any other list type throws
			// InvalidCastException.
			if (m_list != null) ((V_HistoryTemperatureHumidityList_Adv)m_list).InvokeOnListChanged(e);
		}
        #endregion Collection members and contructors

        private ushort day = 0;
        private float min = 0;
        private float max = 0;
        private float average = 0;

		/// <summary>From 1 up to number of days saved in database.</summary>
        public ushort Day { get { return day; } set { day = value; } }

		/// <summary>Minimum humidity for the day.</summary>
        public float Min { get { return min; } set { min = value; } }

		/// <summary>Maximum humidity for the day.</summary>
        public float Max { get { return max; } set { max = value; } }

		/// <summary>Average humidity for the day.</summary>
        public float Average { get { return average; } set { average = value; } }
	}
}
