/*
 * Holds one snapshot of a room's readings and outputs as a serializable object: temperatures,
 * humidity, pressure, actuator levels, on/off states, daily feed and water counters, an alarm flag
 * with its alarm list, and the ventilation mode. Most setters store the value and set the
 * inherited Changed flag. The ON_OFF_MULTI states, AlarmList and Mode only store theirs.
 * Serialization is handed to SerializationHelper in both directions, and the deserialization
 * constructor places that call between storeCurrentValue and restoreCurrentValue from V_Changed.
 * When the object belongs to a V_RoomViewList_Adv, m_list points at that list so InvokeListChanged
 * can forward events to it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	/// <summary>
	/// Room data.
	/// </summary>
	[Serializable]
	public class V_RoomView : V_Changed, ISerializable
	{
		// Holds current value.
		private int growthDay = 0;
		/// <summary>
		/// The parameterless constructor does not assign this, so it stays at the default DateTime
		/// value until Time is set.
		/// </summary>
		private DateTime time;
		private double averageTemperature = 0;
		private double targetTemperature = 0;
		private double outsideTemperature = 0;
		private double temperatureSensor1 = 0;
		private double temperatureSensor2 = 0;
		private double humidity = 0;
		private double targetHumidity = 0;
		private double pressure = 0;
		private double targetPressure = 0;
		private int vent = 0;
		private int heat = 0;
		private int variableFanSpeed = 0;
		private int outletDumper = 0;
		private int inletDumper = 0;
		private int winch = 0;
		private int extraFunction1 = 0;
		private int extraFunction2 = 0;
		private int extraFunction3 = 0;
		private int extraFunction4 = 0;
		private int extraFunction5 = 0;
		/// <summary>
		/// The ON_OFF_MULTI fields have no initializer and start at their type's default value.
		/// </summary>
		private ON_OFF_MULTI fan1;
		private ON_OFF_MULTI fan2;
		private ON_OFF_MULTI fan3;
		private ON_OFF_MULTI fan4;
		private ON_OFF_MULTI fan5;
		private ON_OFF_MULTI cycleHeat;
		private ON_OFF_MULTI contHeat;
		private ON_OFF_MULTI cool;
		private ON_OFF_MULTI sprinkler;
		private int feedDaily = 0;
		private int feedDailyChange = 0;
		private int feedDailyTotal = 0;
		private int waterDaily = 0;
		private int waterDailyChange = 0;
		private int waterTotal = 0;
		private YES_NO alarm = YES_NO.NO;
		private ON_OFF_MULTI extraSystem;
		/// <summary>
		/// Created up front so AlarmList is not null on a new object. Field initializers run in
		/// every constructor, so the deserialization constructor also starts from this empty list
		/// before SerializationHelper runs.
		/// </summary>
		private V_AlarmList_Adv alarmList = new V_AlarmList_Adv();
		private VentilationMode mode = VentilationMode.Normal;

		/// <summary>
		/// Holds the IList to which this object belongs.
		/// The IList is responsible of raising the necessary events.
		/// </summary>
		[NonSerialized]
		public IList m_list = null;

		#region <<====Properties====>>
		/// <summary>
		/// Like the other numeric, date and alarm-flag properties here, the setter sets Changed on
		/// every assignment. It does this even when the new value equals the old one, since no
		/// comparison is made.
		/// </summary>
		public int GrowthDay
		{
			get 
			{
				return growthDay;
			}
			set 
			{
				growthDay = value;
				Changed = true;
			}
		}
		public DateTime Time
		{
			get 
			{
				return time;
			}
			set 
			{
				time = value;
				Changed = true;
			}
		}
		public double AverageTemperature
		{
			get 
			{
				return averageTemperature;
			}
			set 
			{
				averageTemperature = value;
				Changed = true;
			}
		}
		public double TargetTemperature
		{
			get 
			{
				return targetTemperature;
			}
			set 
			{
				targetTemperature = value;
				Changed = true;
			}
		}
		public double OutsideTemperature
		{
			get 
			{
				return outsideTemperature;
			}
			set 
			{
				outsideTemperature = value;
				Changed = true;
			}
		}
		public double TemperatureSensor1
		{
			get 
			{
				return temperatureSensor1;
			}
			set 
			{
				temperatureSensor1 = value;
				Changed = true;
			}
		}
		public double TemperatureSensor2
		{
			get 
			{
				return temperatureSensor2;
			}
			set 
			{
				temperatureSensor2 = value;
				Changed = true;
			}
		}
		public double Humidity
		{
			get 
			{
				return humidity;
			}
			set 
			{
				humidity = value;
				Changed = true;
			}
		}
		public double TargetHumidity
		{
			get 
			{
				return targetHumidity;
			}
			set 
			{
				targetHumidity = value;
				Changed = true;
			}
		}
		public double Pressure
		{
			get 
			{
				return pressure;
			}
			set 
			{
				pressure = value;
				Changed = true;
			}
		}
		public double TargetPressure
		{
			get 
			{
				return targetPressure;
			}
			set 
			{
				targetPressure = value;
				Changed = true;
			}
		}
		public int Vent
		{
			get 
			{
				return vent;
			}
			set 
			{
				vent = value;
				Changed = true;
			}
		}
		public int Heat
		{
			get 
			{
				return heat;
			}
			set 
			{
				heat = value;
				Changed = true;
			}
		}
		public int VariableFanSpeed
		{
			get 
			{
				return variableFanSpeed;
			}
			set 
			{
				variableFanSpeed = value;
				Changed = true;
			}
		}
		public int OutletDumper
		{
			get 
			{
				return outletDumper;
			}
			set 
			{
				outletDumper = value;
				Changed = true;
			}
		}
		public int InletDumper
		{
			get 
			{
				return inletDumper;
			}
			set 
			{
				inletDumper = value;
				Changed = true;
			}
		}
		public int Winch
		{
			get 
			{
				return winch;
			}
			set 
			{
				winch = value;
				Changed = true;
			}
		}
		public int ExtraFunction1
		{
			get 
			{
				return extraFunction1;
			}
			set 
			{
				extraFunction1 = value;
				Changed = true;
			}
		}
		public int ExtraFunction2
		{
			get 
			{
				return extraFunction2;
			}
			set 
			{
				extraFunction2 = value;
				Changed = true;
			}
		}
		public int ExtraFunction3
		{
			get 
			{
				return extraFunction3;
			}
			set 
			{
				extraFunction3 = value;
				Changed = true;
			}
		}
		public int ExtraFunction4
		{
			get 
			{
				return extraFunction4;
			}
			set 
			{
				extraFunction4 = value;
				Changed = true;
			}
		}
		public int ExtraFunction5
		{
			get 
			{
				return extraFunction5;
			}
			set 
			{
				extraFunction5 = value;
				Changed = true;
			}
		}
		/// <summary>
		/// Unlike the measurement properties, the Fan1 to Fan5 setters only store the state and
		/// leave Changed as it is. A caller that alters only these states will not find the object
		/// marked as changed.
		/// </summary>
		public ON_OFF_MULTI Fan1
		{
			get 
			{
				return fan1;
			}
			set 
			{
				fan1 = value;
			}
		}
		public ON_OFF_MULTI Fan2
		{
			get 
			{
				return fan2;
			}
			set 
			{
				fan2 = value;
			}
		}
		public ON_OFF_MULTI Fan3
		{
			get 
			{
				return fan3;
			}
			set 
			{
				fan3 = value;
			}
		}
		public ON_OFF_MULTI Fan4
		{
			get 
			{
				return fan4;
			}
			set
			{
				fan4 = value;
			}
		}
		public ON_OFF_MULTI Fan5
		{
			get 
			{
				return fan5;
			}
			set
			{
				fan5 = value;
			}
		}
		/// <summary>
		/// CycleHeat, ContHeat, Cool, Sprinkler and ExtraSystem follow the same pattern as the
		/// fans: the setter stores the value without touching Changed.
		/// </summary>
		public ON_OFF_MULTI CycleHeat
		{
			get 
			{
				return cycleHeat;
			}
			set
			{
				cycleHeat = value;
			}
		}
		public ON_OFF_MULTI ContHeat
		{
			get 
			{
				return contHeat;
			}
			set
			{
				contHeat = value;
			}
		}
		public ON_OFF_MULTI Cool
		{
			get 
			{
				return cool;
			}
			set
			{
				cool = value;
			}
		}
		public ON_OFF_MULTI Sprinkler
		{
			get 
			{
				return sprinkler;
			}
			set
			{
				sprinkler = value;
			}
		}
		public ON_OFF_MULTI ExtraSystem
		{
			get 
			{
				return extraSystem;
			}
			set
			{
				extraSystem = value;
			}
		}
		public int FeedDaily
		{
			get 
			{
				return feedDaily;
			}
			set 
			{
				feedDaily = value;
				Changed = true;
			}
		}
		public int FeedDailyChange
		{
			get 
			{
				return feedDailyChange;
			}
			set 
			{
				feedDailyChange = value;
				Changed = true;
			}
		}
		public int FeedDailyTotal
		{
			get 
			{
				return feedDailyTotal;
			}
			set 
			{
				feedDailyTotal = value;
				Changed = true;
			}
		}
		public int WaterDaily
		{
			get 
			{
				return waterDaily;
			}
			set 
			{
				waterDaily = value;
				Changed = true;
			}
		}
		public int WaterDailyChange
		{
			get 
			{
				return waterDailyChange;
			}
			set 
			{
				waterDailyChange = value;
				Changed = true;
			}
		}
		public int WaterTotal
		{
			get 
			{
				return waterTotal;
			}
			set 
			{
				waterTotal = value;
				Changed = true;
			}
		}
		public YES_NO Alarm
		{
			get
			{
				return alarm;
			}
			set 
			{
				alarm = value;
				Changed = true;
			}
		}
		/// <summary>
		/// Assigning a new alarm list leaves Changed untouched, and so does assigning Mode below.
		/// </summary>
		public V_AlarmList_Adv AlarmList
		{
			get 
			{
				return alarmList;
			}
			set
			{
				alarmList = value;
			}
		}
		public VentilationMode Mode
		{
			get
			{
				return mode;
			}
			set
			{
				mode = value;
			}
		}
		#endregion

		#region <<====Constructor====>>
		/// <summary>
		/// Leaves every field at its initializer value: zero for the counters and readings,
		/// YES_NO.NO for Alarm, VentilationMode.Normal for Mode and an empty alarm list.
		/// </summary>
		public V_RoomView()
		{
		}
		#endregion

		#region <<====Serialization====>>

		/// <summary>
		/// Field initializers run first. Then storeCurrentValue receives the incoming info and
		/// context, and SerializationHelper fills this instance from info. restoreCurrentValue runs
		/// last, so it is the only call that sees the deserialized field values; keep this order
		/// when editing.
		/// </summary>
		public V_RoomView ( SerializationInfo info, StreamingContext context )
		{
			storeCurrentValue( info, context );
			SerializationHelper.deserializeObject( info, this );
			restoreCurrentValue();
		}

		/// <summary>
		/// Delegates the whole write to SerializationHelper, the counterpart of the
		/// deserializeObject call in the constructor above; no entries are added to info here.
		/// </summary>
		public void GetObjectData( SerializationInfo info, StreamingContext context )
		{
			SerializationHelper.serializeObject( info, this );
		}

		/// <summary>
		/// Invokes OnListChangedEvent. This method should be overriden only by 
		/// PDB_Server generated objects.
		/// </summary>
		protected virtual void InvokeListChanged(System.ComponentModel.ListChangedEventArgs e)
		{
			// m_list must be a V_RoomViewList_Adv when it is set, because the cast throws
			// InvalidCastException for any other IList. A null m_list skips the event entirely.
			if(m_list != null)
				((V_RoomViewList_Adv)m_list).InvokeOnListChanged(e);
		}
		#endregion
	}
}
