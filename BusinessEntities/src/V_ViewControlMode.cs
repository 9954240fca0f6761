/*
 * Holds the control-mode settings of one room, identified by RoomNo. These are the active
 * VentilationMode plus four blocks named PreWashing, Washing, Empty and Heat. Each block has the
 * same eight members: Output, VSpeed, Heat, AlarmLow, AlarmHigh, WashOn, WashOff and Alarm. Unlike
 * the other classes in these files, no setter here sets Changed or raises a list event. The
 * deserialization constructor calls SerializationHelper alone, without storeCurrentValue or
 * restoreCurrentValue. m_list and InvokeListChanged connect the object to an owning
 * V_ViewControlModeList_Adv in the same way as the other classes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	[Serializable]
	public class V_ViewControlMode : V_Changed, ISerializable
	{
		
		/// <summary>
		/// 0 when the parameterless constructor is used, since that constructor assigns nothing.
		/// </summary>
		private byte roomNo;

		/// <summary>
		/// No field here has an initializer, so every byte starts at 0 and the other fields at
		/// their type's default value.
		/// </summary>
		private VentilationMode activeMode;
		/// <summary>
		/// The four blocks are separate fields and properties, not a shared structure, so a setting
		/// added to one block exists only there until it is added to the other three as well.
		/// </summary>
		private byte preWashingOutput;
		private OnOff preWashingVSpeed;
		private byte preWashingHeat;
		private byte preWashingAlarmLow;
		private byte preWashingAlarmHigh;
		private byte preWashingWashOn;
		private byte preWashingWashOff;
		private OnOff preWashingAlarm;
		private byte washingOutput;
		private OnOff washingVSpeed;
		private byte washingHeat;
		private byte washingAlarmLow;
		private byte washingAlarmHigh;
		private byte washingWashOn;
		private byte washingWashOff;
		private OnOff washingAlarm;
		private byte emptyOutput;
		private OnOff emptyVSpeed;
		private byte emptyHeat;
		private byte emptyAlarmLow;
		private byte emptyAlarmHigh;
		private byte emptyWashOn;
		private byte emptyWashOff;
		private OnOff emptyAlarm;
		private byte heatOutput;
		private OnOff heatVSpeed;
		private byte heatHeat;
		private byte heatAlarmLow;
		private byte heatAlarmHigh;
		private byte heatWashOn;
		private byte heatWashOff;
		private OnOff heatAlarm;

		/// <summary>
		/// Leaves RoomNo at 0 and every setting at its default; the room number can be assigned
		/// afterwards through RoomNo.
		/// </summary>
		public V_ViewControlMode()
		{

		}

		/// <summary>
		/// Constructor.
		/// </summary>
		public V_ViewControlMode(byte roomNo)
		{
			// Only the room number is taken; every mode setting stays at its default until
			// assigned through its property.
			this.roomNo = roomNo;
		}

		/// <summary>
		/// Holds the IList to which this object belongs.
		/// The IList is responsible of raising the necessary events.
		/// </summary>
		[NonSerialized]
		public IList m_list = null;

		#region <<====Properties====>>

		/// <summary>
		/// Like every property in this class, the setter only stores the value. Because Changed is
		/// never set, checks based on Changed will not notice edits made through these properties.
		/// </summary>
		public VentilationMode ActiveMode
		{
			get 
			{
				return activeMode;
			}
			set 
			{
				activeMode = value;
			}
		}

		public byte PreWashingOutput
		{
			get 
			{
				return preWashingOutput;
			}
			set 
			{
				preWashingOutput = value;
			}
		}

		public OnOff PreWashingVSpeed
		{
			get 
			{
				return preWashingVSpeed;
			}
			set 
			{
				preWashingVSpeed = value;
			}
		}

		public byte PreWashingHeat
		{
			get 
			{
				return preWashingHeat;
			}
			set 
			{
				preWashingHeat = value;
			}
		}

		public byte PreWashingAlarmLow
		{
			get 
			{
				return preWashingAlarmLow;
			}
			set 
			{
				preWashingAlarmLow = value;
			}
		}

		public byte PreWashingAlarmHigh
		{
			get 
			{
				return preWashingAlarmHigh;
			}
			set 
			{
				preWashingAlarmHigh = value;
			}
		}

		public byte PreWashingWashOn
		{
			get 
			{
				return preWashingWashOn;
			}
			set 
			{
				preWashingWashOn = value;
			}
		}

		public byte PreWashingWashOff
		{
			get 
			{
				return preWashingWashOff;
			}
			set 
			{
				preWashingWashOff = value;
			}
		}

		public OnOff PreWashingAlarm
		{
			get 
			{
				return preWashingAlarm;
			}
			set 
			{
				preWashingAlarm = value;
			}
		}

		public byte WashingOutput
		{
			get 
			{
				return washingOutput;
			}
			set 
			{
				washingOutput = value;
			}
		}

		public OnOff WashingVSpeed
		{
			get 
			{
				return washingVSpeed;
			}
			set 
			{
				washingVSpeed = value;
			}
		}

		public byte WashingHeat
		{
			get 
			{
				return washingHeat;
			}
			set 
			{
				washingHeat = value;
			}
		}

		public byte WashingAlarmLow
		{
			get 
			{
				return washingAlarmLow;
			}
			set 
			{
				washingAlarmLow = value;
			}
		}

		public byte WashingAlarmHigh
		{
			get 
			{
				return washingAlarmHigh;
			}
			set 
			{
				washingAlarmHigh = value;
			}
		}

		public byte WashingWashOn
		{
			get 
			{
				return washingWashOn;
			}
			set 
			{
				washingWashOn = value;
			}
		}

		public byte WashingWashOff
		{
			get 
			{
				return washingWashOff;
			}
			set 
			{
				washingWashOff = value;
			}
		}

		public OnOff WashingAlarm
		{
			get 
			{
				return washingAlarm;
			}
			set 
			{
				washingAlarm = value;
			}
		}

		public byte EmptyOutput
		{
			get 
			{
				return emptyOutput;
			}
			set 
			{
				emptyOutput = value;
			}
		}

		public OnOff EmptyVSpeed
		{
			get 
			{
				return emptyVSpeed;
			}
			set 
			{
				emptyVSpeed = value;
			}
		}

		public byte EmptyHeat
		{
			get 
			{
				return emptyHeat;
			}
			set 
			{
				emptyHeat = value;
			}
		}

		public byte EmptyAlarmLow
		{
			get 
			{
				return emptyAlarmLow;
			}
			set 
			{
				emptyAlarmLow = value;
			}
		}

		public byte EmptyAlarmHigh
		{
			get 
			{
				return emptyAlarmHigh;
			}
			set 
			{
				emptyAlarmHigh = value;
			}
		}

		public byte EmptyWashOn
		{
			get 
			{
				return emptyWashOn;
			}
			set 
			{
				emptyWashOn = value;
			}
		}

		public byte EmptyWashOff
		{
			get 
			{
				return emptyWashOff;
			}
			set 
			{
				emptyWashOff = value;
			}
		}

		public OnOff EmptyAlarm
		{
			get 
			{
				return emptyAlarm;
			}
			set 
			{
				emptyAlarm = value;
			}
		}

		public byte HeatOutput
		{
			get 
			{
				return heatOutput;
			}
			set 
			{
				heatOutput = value;
			}
		}

		public OnOff HeatVSpeed
		{
			get 
			{
				return heatVSpeed;
			}
			set 
			{
				heatVSpeed = value;
			}
		}

		public byte HeatHeat
		{
			get 
			{
				return heatHeat;
			}
			set 
			{
				heatHeat = value;
			}
		}

		public byte HeatAlarmLow
		{
			get 
			{
				return heatAlarmLow;
			}
			set 
			{
				heatAlarmLow = value;
			}
		}

		public byte HeatAlarmHigh
		{
			get 
			{
				return heatAlarmHigh;
			}
			set 
			{
				heatAlarmHigh = value;
			}
		}

		public byte HeatWashOn
		{
			get 
			{
				return heatWashOn;
			}
			set 
			{
				heatWashOn = value;
			}
		}

		public byte HeatWashOff
		{
			get 
			{
				return heatWashOff;
			}
			set 
			{
				heatWashOff = value;
			}
		}

		public OnOff HeatAlarm
		{
			get 
			{
				return heatAlarm;
			}
			set 
			{
				heatAlarm = value;
			}
		}

		/// <summary>
		/// RoomNo is settable after construction like any other setting, and changing it sets no
		/// flag and raises no event.
		/// </summary>
		public byte RoomNo
		{
			get 
			{
				return roomNo;
			}
			set 
			{
				roomNo = value;
			}
		}

		#endregion

		#region <<====Serialization====>>

		/// <summary>
		/// Unlike the other deserialization constructors in these files, this one calls only
		/// SerializationHelper. storeCurrentValue and restoreCurrentValue from V_Changed are not
		/// invoked, so only the helper sets state beyond the field defaults.
		/// </summary>
		public V_ViewControlMode ( SerializationInfo info, StreamingContext context )
		{
			SerializationHelper.deserializeObject( info, this );
		}

		public void GetObjectData( SerializationInfo info, StreamingContext context )
		{
			// The write side matches the read side: the same helper handles both, with nothing
			// added here.
			SerializationHelper.serializeObject( info, this );
		}

		/// <summary>
		/// Invokes OnListChangedEvent. This method should be overriden only by 
		/// PDB_Server generated objects.
		/// </summary>
		protected virtual void InvokeListChanged(System.ComponentModel.ListChangedEventArgs e)
		{
			// m_list must be a V_ViewControlModeList_Adv when set, or the cast throws
			// InvalidCastException; a null m_list makes this call do nothing.
			if(m_list != null)
				((V_ViewControlModeList_Adv)m_list).InvokeOnListChanged(e);
		}
		#endregion
	}
}
