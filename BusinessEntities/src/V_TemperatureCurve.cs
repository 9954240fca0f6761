/*
 * Represents one point of a temperature curve: a day, a target temperature, and low and high alarm
 * bytes. Setters set Changed and raise ItemChanged through the owning V_TemperatureCurveList_Adv
 * when m_list is set. CompareTo orders points by Day first, then Target, LowAlarm and HighAlarm,
 * so sorting puts points in ascending day order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	[Serializable]
	public class V_TemperatureCurve : V_Changed, ISerializable, IComparable
	{
		// Holds current value.
		private short day = 1;
		private float target = 0;
		private byte lowAlarm = 0;
		private byte highAlarm = 0;

		/// <summary>
		/// Holds the IList to which this object belongs.
		/// The IList is responsible of raising the necessary events.
		/// </summary>
		[NonSerialized]
		public IList m_list = null;

		#region <<====Properties====>>

		public short Day
		{
			get 
			{
				return day;
			}
			set 
			{
				day = value;
				// Changed is set before the ItemChanged event, whose index is this object's
				// position in m_list, or -1 if absent.
				Changed = true;
				// Raise ListChanged event.
				if(m_list != null)
					InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		public float Target
		{
			get 
			{
				return target;
			}
			set 
			{
				target = value;
				Changed = true;
				// Raise ListChanged event.
				if(m_list != null)
					InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		public byte LowAlarm
		{
			get 
			{
				return lowAlarm;
			}
			set 
			{
				lowAlarm = value;
				Changed = true;
				// Raise ListChanged event.
				if(m_list != null)
					InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		public byte HighAlarm
		{
			get 
			{
				return highAlarm;
			}
			set 
			{
				highAlarm = value;
				Changed = true;
				// Raise ListChanged event.
				if(m_list != null)
					InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}
		#endregion

		#region <<====Constructor====>>
		public V_TemperatureCurve()
		{
		}
		#endregion

		#region <<====Serialization====>>

		public V_TemperatureCurve ( SerializationInfo info, StreamingContext context )
		{
			storeCurrentValue( info, context );
			SerializationHelper.deserializeObject( info, this );
			restoreCurrentValue();
		}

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
			if(m_list != null)
				((V_TemperatureCurveList_Adv)m_list).InvokeOnListChanged(e);
		}
		#endregion



		#region IComparable Members

		/// <summary>
		/// Throws InvalidCastException for an argument that is not a V_TemperatureCurve, and
		/// NullReferenceException for null once c.Day is read. Example: Day 3 against Day 5 gives a
		/// negative result. With both on Day 4, Target 20.5 against 19.0 gives a positive one. The
		/// opening equality check returns 0 early, which is what the chain below gives for equal
		/// fields anyway.
		/// </summary>
		public int CompareTo(object obj)
		{
			V_TemperatureCurve c = (V_TemperatureCurve)obj;
			if (this.Day == c.Day && this.HighAlarm == c.HighAlarm && this.LowAlarm == c.LowAlarm && this.Target == c.Target)
				return 0;
			int r = this.Day.CompareTo(c.Day);
			// float.CompareTo is used instead of relational operators, so NaN targets still get a
			// consistent order: NaN sorts before every number, and two NaN targets compare equal.
			if (r == 0) r = this.Target.CompareTo(c.Target);
			if (r == 0) r = this.LowAlarm.CompareTo(c.LowAlarm);
			if (r == 0) r = this.HighAlarm.CompareTo(c.HighAlarm);
			return r;
		}

		#endregion
	}
}
