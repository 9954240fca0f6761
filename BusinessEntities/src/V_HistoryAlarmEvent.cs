/*
 * Holds one alarm or event record for the history: list and day numbers, a timestamp, a code byte,
 * an attribute byte and an ALARM_EVENT type. The Code setter also sets AlarmEvents from the same
 * byte, so the two match unless AlarmEvents is assigned directly afterwards. Unlike V_ExtraSystem,
 * these setters never set Changed. Serialization runs through SerializationHelper, and m_list
 * links the record to an owning list for change notices.
 */
using System;
namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	/// <summary>
	/// a message to be saved in the history
	/// </summary>
    [System.Serializable]
    public class V_HistoryAlarmEvent : V_Changed, System.Runtime.Serialization.ISerializable
    {
		private ushort list =0;
		private ushort day = 0;
        private DateTime time = new DateTime();
        private byte code = 0;
		private byte attribute = 0;
	    private ALARM_EVENT type = ALARM_EVENT.ALARM;
		private ALARMS_EVENTS_MESSAGE alarmEvents = ALARMS_EVENTS_MESSAGE.UNKNOWN;

		public V_HistoryAlarmEvent()
		{
		}

		public V_HistoryAlarmEvent(ushort list, ushort day, System.DateTime time, byte code, byte attribute, ALARM_EVENT type)
		{
            this.List = list;
            this.Day = day;
            this.Time = time;
			// Code is set through its property, so AlarmEvents is set from it here as well.
			this.Code = code;
			this.Attribute = attribute;
			this.Type = type;
		}
		public V_HistoryAlarmEvent(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			storeCurrentValue(info, context);
			SerializationHelper.deserializeObject(info, this);
			restoreCurrentValue();
		}

		public ushort List
        {
			get { return list; }
			set { list = value; }
		}

		public ushort Day
		{
			get { return day; }
			set { day = value; }
		}

		
        public DateTime Time
        {
			get { return time; }
            set { time = value; }
        }

        public byte Code
		{
			get { return code; }
			set
			{ 
                code = value;
                // The byte is cast straight to the enum; for example, code 3 gives the
                // ALARMS_EVENTS_MESSAGE value 3. If the cast throws, the catch sets UNKNOWN.
                try 
				{
					alarmEvents = (ALARMS_EVENTS_MESSAGE) code ;
				}
				catch
				{
					alarmEvents = ALARMS_EVENTS_MESSAGE.UNKNOWN;
				}
			}
		}

		public byte Attribute
		{
			get { return attribute; }
			set { attribute = value; }
		}
		
		public ALARM_EVENT Type
		{
			get {return type;}
			set {type = value;}
		}
		
		public  ALARMS_EVENTS_MESSAGE AlarmEvents
		{
			get {return alarmEvents;}
			set {alarmEvents = value;}
		}

        #region ISerializable Members
		[NonSerialized]
		public System.Collections.IList m_list = null;

		public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			SerializationHelper.serializeObject(info, this);
		}

		protected virtual void InvokeListChanged(System.ComponentModel.ListChangedEventArgs e)
		{
			// This forwards only when m_list is set, and then m_list must be a
			// V_HistoryAlarmEventList_Adv, or the cast throws.
			if (m_list != null)
				((V_HistoryAlarmEventList_Adv)m_list).InvokeOnListChanged(e);
		}
        #endregion

    }
}
