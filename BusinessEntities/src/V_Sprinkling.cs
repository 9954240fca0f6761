/*
 * Describes one sprinkling period: From and To times, a set percentage, and the On, MinOff and
 * MaxOff values. Each setter stores the value and sets Changed. When the object belongs to a list,
 * the setter also raises an ItemChanged event carrying the object's position in that list.
 * Serialization runs through SerializationHelper, bracketed by storeCurrentValue and
 * restoreCurrentValue on the way in.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	[Serializable]
	public class V_Sprinkling : V_Changed, ISerializable
	{
		// Holds current value.
		private DateTime from;
		private DateTime to;
		/// <summary>
		/// A byte, so SetPercent holds 0 to 255; nothing in this class limits it to 100.
		/// </summary>
		private byte setPercent = 0;
		private short on = 0;
		private short minOff = 0;
		private short maxOff = 0;

		/// <summary>
		/// Holds the IList to which this object belongs.
		/// The IList is responsible of raising the necessary events.
		/// </summary>
		[NonSerialized]
		public IList m_list = null;

		#region <<====Properties====>>

		public DateTime From
		{
			get 
			{
				return from;
			}
			set 
			{
				// Changed is set before the event, so a handler that reads Changed already sees
				// the object marked. The index comes from m_list.IndexOf(this): for example, 2
				// when this is the third item, or -1 if the list no longer contains it. One event
				// fires per assignment, even when the value is unchanged.
				from = value;
				Changed = true;
				// Raise ListChanged event.
				if(m_list != null)
					InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		public DateTime To
		{
			get 
			{
				return to;
			}
			set 
			{
				to = value;
				Changed = true;
				// Raise ListChanged event.
				if(m_list != null)
					InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		public byte SetPercent
		{
			get 
			{
				return setPercent;
			}
			set 
			{
				setPercent = value;
				Changed = true;
				// Raise ListChanged event.
				if(m_list != null)
					InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		public short On
		{
			get 
			{
				return on;
			}
			set 
			{
				on = value;
				Changed = true;
				// Raise ListChanged event.
				if(m_list != null)
					InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		public short MinOff
		{
			get 
			{
				return minOff;
			}
			set 
			{
				minOff = value;
				Changed = true;
				// Raise ListChanged event.
				if(m_list != null)
					InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		public short MaxOff
		{
			get 
			{
				return maxOff;
			}
			set 
			{
				maxOff = value;
				Changed = true;
				// Raise ListChanged event.
				if(m_list != null)
					InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		#endregion

		#region <<====Constructor====>>
		public V_Sprinkling()
		{
		}
		#endregion

		#region <<====Serialization====>>

		/// <summary>
		/// Field initializers run before storeCurrentValue, then the helper fills the fields, then
		/// restoreCurrentValue runs on the filled object.
		/// </summary>
		public V_Sprinkling ( SerializationInfo info, StreamingContext context )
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
			// Any IList other than a V_SprinklingList_Adv in m_list makes this cast throw
			// InvalidCastException. The setters check m_list for null before calling, and this
			// method checks it again.
			if(m_list != null)
				((V_SprinklingList_Adv)m_list).InvokeOnListChanged(e);
		}
		#endregion
	}
}
