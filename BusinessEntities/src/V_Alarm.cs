/*
 * Pairs a room number with an alarm message and has no change flag, since it does not derive from
 * V_Changed. Setting either property while the alarm is in a list tells that list, a
 * V_AlarmList_Adv, which row changed. The two-argument constructor writes the fields directly, so
 * it raises no notification. Serialization is delegated to SerializationHelper.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	[Serializable]
	public class V_Alarm: ISerializable
	{
        private byte room = 0;
		public byte Room
		{
			get {return room;}
			set 
			{
				room = value;
				// IndexOf supplies the row index for the ListChangedEventArgs; under the IList
				// contract it is -1 when this object is not in m_list, and that -1 is passed on.
				if (m_list != null)	  InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

        private ALARMS_EVENTS_MESSAGE alarmMessage = ALARMS_EVENTS_MESSAGE.UNKNOWN;
        public ALARMS_EVENTS_MESSAGE AlarmMessage
		{
			get {return alarmMessage;}
			set 
			{
				alarmMessage = value;
				if (m_list != null)	  InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

 
		/// <summary>
		/// Set from outside. While it is null the setters skip notification; otherwise
		/// InvokeListChanged casts it to V_AlarmList_Adv, and any other IList type makes that cast
		/// throw InvalidCastException.
		/// </summary>
		[NonSerialized()]
		public IList m_list = null;

		public V_Alarm(){ }

		public V_Alarm(byte room, ALARMS_EVENTS_MESSAGE alarmMessage)
		{
			this.room = room;
			this.alarmMessage = alarmMessage;
		}
	
		/// <summary>
		/// Unlike the V_Changed types, nothing is stored or restored around deserializeObject here.
		/// </summary>
		public V_Alarm(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{		
			SerializationHelper.deserializeObject(info, this);
		}
		
		public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			SerializationHelper.serializeObject(info, this);
		}
		
		protected virtual void InvokeListChanged(System.ComponentModel.ListChangedEventArgs e)
		{
			if (m_list != null)
				((V_AlarmList_Adv) m_list).InvokeOnListChanged(e);
		}
	}
}
