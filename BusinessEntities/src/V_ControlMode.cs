/*
 * Holds control settings for four modes, pre-washing, washing, empty and heat. Each mode has the
 * same eight bytes: output, variable speed, heat, low alarm, high alarm, wash on, wash off and
 * alarm. All 32 setters store the byte and raise the inherited Changed flag. If m_list is set,
 * they then report this row's index to the owning V_ControlModeList_Adv. No setter validates a
 * value or relates it to another field or mode. Deserialization calls storeCurrentValue,
 * SerializationHelper and restoreCurrentValue in that order.
 */
using System;
using System.Collections;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	[Serializable]
	public class V_ControlMode:V_Changed, ISerializable
	{
	    /// <summary>
	    /// No field here has an initializer, so every byte starts at 0 until a setter or
	    /// deserialization writes it.
	    /// </summary>
	    private byte preWashingOutput;
		public byte PreWashingOutput
		{
			get {return preWashingOutput;}
			set 
			{
				// The field and Changed are updated before notifying, so a listener handling
				// ItemChanged reads the new value and sees the object as changed.
				preWashingOutput = value;
				Changed = true;
				// IndexOf supplies the row index; under the IList contract it is -1 when this
				// object is not in m_list, and that -1 is passed on as the changed index.
				if (m_list != null)	 InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}
		private byte preWashingVSpeed;
		public byte PreWashingVSpeed
		{
			get {return preWashingVSpeed;}
			set
			{
				preWashingVSpeed = value;
				Changed = true;
				if (m_list != null)	 InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}
		private byte preWashingHeat;
		public byte PreWashingHeat
		{
			get {return preWashingHeat;}
			set
			{
				preWashingHeat = value;
				Changed = true;
				if (m_list != null)	 InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		/// <summary>
		/// AlarmLow and AlarmHigh are separate bytes, and nothing keeps low at or below high.
		/// </summary>
		private byte preWashingAlarmLow;
		public byte PreWashingAlarmLow
		{
			get {return preWashingAlarmLow;}
			set
			{
				preWashingAlarmLow = value;
				Changed = true;
				if (m_list != null)	 InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}
		private byte preWashingAlarmHigh;
		public byte PreWashingAlarmHigh
		{
			get {return preWashingAlarmHigh;}
			set
			{
				preWashingAlarmHigh = value;
				Changed = true;
				if (m_list != null)	 InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}
		/// <summary>
		/// WashOn and WashOff are independent bytes, and nothing requires either one to be nonzero.
		/// </summary>
		private byte preWashingWashOn;
		public byte PreWashingWashOn
		{
			get {return preWashingWashOn;}
			set
			{
				preWashingWashOn = value;
				Changed = true;
				if (m_list != null)	 InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}
		private byte preWashingWashOff;
		public byte PreWashingWashOff
		{
			get {return preWashingWashOff;}
			set
			{
				preWashingWashOff = value;
				Changed = true;
				if (m_list != null)	 InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}
		/// <summary>
		/// This alarm byte is separate from the low and high alarm bytes; setting one does not
		/// touch the others.
		/// </summary>
		private byte preWashingAlarm;
		public byte PreWashingAlarm
		{
			get {return preWashingAlarm;}
			set
			{
				preWashingAlarm = value;
				Changed = true;
				if (m_list != null)	 InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}
		/// <summary>
		/// The washing group uses the same eight fields and setter pattern as pre-washing, with one
		/// list event per assignment.
		/// </summary>
		private byte washingOutput;
		public byte WashingOutput
		{
			get {return washingOutput;}
			set
			{
				washingOutput = value;
				Changed = true;
				if (m_list != null)	 InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}
		private byte washingVSpeed;
		public byte WashingVSpeed
		{
			get {return washingVSpeed;}
			set
			{
				washingVSpeed = value;
				Changed = true;
				if (m_list != null)	 InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}
		private byte washingHeat;
		public byte WashingHeat
		{
			get {return washingHeat;}
			set
			{
				washingHeat = value;
				Changed = true;
				if (m_list != null)	 InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}
		/// <summary>
		/// As with pre-washing, the low and high alarm values are not checked against each other.
		/// </summary>
		private byte washingAlarmLow;
		public byte WashingAlarmLow
		{
			get {return washingAlarmLow;}
			set
			{
				washingAlarmLow = value;
				Changed = true;
				if (m_list != null)	 InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}
		private byte washingAlarmHigh;
		public byte WashingAlarmHigh
		{
			get {return washingAlarmHigh;}
			set
			{
				washingAlarmHigh = value;
				Changed = true;
				if (m_list != null)	 InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}
		private byte washingWashOn;
		public byte WashingWashOn
		{
			get {return washingWashOn;}
			set
			{
				washingWashOn = value;
				Changed = true;
				if (m_list != null)	 InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}
		private byte washingWashOff;
		public byte WashingWashOff
		{
			get {return washingWashOff;}
			set
			{
				washingWashOff = value;
				Changed = true;
				if (m_list != null)	 InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}
		private byte washingAlarm;
		public byte WashingAlarm
		{
			get {return washingAlarm;}
			set
			{
				washingAlarm = value;
				Changed = true;
				if (m_list != null)	 InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}
		/// <summary>
		/// In the empty group, as everywhere here, assigning the same value again still raises
		/// Changed and fires an event, since no setter compares old and new values.
		/// </summary>
		private byte emptyOutput;
		public byte EmptyOutput
		{
			get {return emptyOutput;}
			set
			{
				emptyOutput = value;
				Changed = true;
				if (m_list != null)	 InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}
		private byte emptyVSpeed;
		public byte EmptyVSpeed
		{
			get {return emptyVSpeed;}
			set
			{
				emptyVSpeed = value;
				Changed = true;
				if (m_list != null)	 InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}
		private byte emptyHeat;
		public byte EmptyHeat
		{
			get {return emptyHeat;}
			set
			{
				emptyHeat = value;
				Changed = true;
				if (m_list != null)	 InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}
		private byte emptyAlarmLow;
		public byte EmptyAlarmLow
		{
			get {return emptyAlarmLow;}
			set
			{
				emptyAlarmLow = value;
				Changed = true;
				if (m_list != null)	 InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}
		private byte emptyAlarmHigh;
		public byte EmptyAlarmHigh
		{
			get {return emptyAlarmHigh;}
			set
			{
				emptyAlarmHigh = value;
				Changed = true;
				if (m_list != null)	 InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}
		private byte emptyWashOn;
		public byte EmptyWashOn
		{
			get {return emptyWashOn;}
			set
			{
				emptyWashOn = value;
				Changed = true;
				if (m_list != null)	 InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}
		private byte emptyWashOff;
		public byte EmptyWashOff
		{
			get {return emptyWashOff;}
			set
			{
				emptyWashOff = value;
				Changed = true;
				if (m_list != null)	  InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}
		private byte emptyAlarm;
		public byte EmptyAlarm
		{
			get {return emptyAlarm;}
			set
			{
				emptyAlarm = value;
				Changed = true;
				if (m_list != null)	 InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}
		/// <summary>
		/// The heat group is the last of the four. HeatHeat is this group's heat byte, named by the
		/// same prefix-plus-field pattern as the others.
		/// </summary>
		private byte heatOutput;
		public byte HeatOutput
		{
			get {return heatOutput;}
			set
			{
				heatOutput = value;
				Changed = true;
				if (m_list != null)	  InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}
		private byte heatVSpeed;
		public byte HeatVSpeed
		{
			get {return heatVSpeed;}
			set
			{
				heatVSpeed = value;
				Changed = true;
				if (m_list != null)	 InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}
		private byte heatHeat;
		public byte HeatHeat
		{
			get {return heatHeat;}
			set
			{
				heatHeat = value;
				Changed = true;
				if (m_list != null)	 InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}
		private byte heatAlarmLow;
		public byte HeatAlarmLow
		{
			get {return heatAlarmLow;}
			set
			{
				heatAlarmLow = value;
				Changed = true;
				if (m_list != null)	 InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}
		private byte heatAlarmHigh;
		public byte HeatAlarmHigh
		{
			get {return heatAlarmHigh;}
			set
			{
				heatAlarmHigh = value;
				Changed = true;
				if (m_list != null)	 InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}
		private byte heatWashOn;
		public byte HeatWashOn
		{
			get {return heatWashOn;}
			set
			{
				heatWashOn = value;
				Changed = true;
				if (m_list != null)	 InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}
		private byte heatWashOff;
		public byte HeatWashOff
		{
			get {return heatWashOff;}
			set
			{
				heatWashOff = value;
				Changed = true;
				if (m_list != null)	 InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}
		/// <summary>
		/// Last setter; like all the others, it notifies only when m_list is not null.
		/// </summary>
		private byte heatAlarm;
		public byte HeatAlarm
		{
			get {return heatAlarm;}
			set
			{
				heatAlarm = value;
				Changed = true;
				if (m_list != null)	 InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}


		/// <summary>
		/// Set by the owner. When not null it must be a V_ControlModeList_Adv, since
		/// InvokeListChanged casts to that type and any other IList throws InvalidCastException on
		/// the first setter call.
		/// </summary>
		[NonSerialized()]
		public IList m_list = null;

		/// <summary>
		/// Leaves all 32 bytes at 0 and m_list null, so setters on a fresh object raise Changed but
		/// notify no list.
		/// </summary>
		public V_ControlMode(){ }
	
		/// <summary>
		/// The fields are all 0 at this point, and deserializeObject fills them in between
		/// storeCurrentValue and restoreCurrentValue.
		/// </summary>
		public V_ControlMode(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			storeCurrentValue(info, context);			
			SerializationHelper.deserializeObject(info, this);
			restoreCurrentValue();	
		}
		
		/// <summary>
		/// The runtime calls this through ISerializable when serializing, and the whole state is
		/// written by SerializationHelper.
		/// </summary>
		public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			SerializationHelper.serializeObject(info, this);
		}

		
		/// <summary>
		/// Virtual, so a subclass can route the event elsewhere. The base version forwards it to
		/// InvokeOnListChanged on the owning list and does nothing while m_list is null.
		/// </summary>
		protected virtual void InvokeListChanged(System.ComponentModel.ListChangedEventArgs e)
		{
			if (m_list != null)
				((V_ControlModeList_Adv) m_list).InvokeOnListChanged(e);
		}


	}
}
