/*
 * Holds one climate entry: start and end temperature, a day and a hysteresis byte. Every setter
 * stores the value and raises the inherited Changed flag. When m_list is set, it also reports this
 * row's index to the owning V_ClimateList_Adv. Deserialization runs SerializationHelper between
 * storeCurrentValue and restoreCurrentValue.
 */
using System;
using System.Collections;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	[Serializable]
	public class V_Climate:V_Changed, ISerializable
	{
		/// <summary>
		/// No field here has an initializer, so all four start at 0 until they are set or
		/// deserialized.
		/// </summary>
		private short temperatureStart;
		public short TemperatureStart
		{
			get {return temperatureStart;}
			set 
			{
				temperatureStart = value;
				Changed = true;
				if (m_list != null)	  InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}
		/// <summary>
		/// No check ties TemperatureEnd to TemperatureStart, so the end may be set below the start.
		/// </summary>
		private short temperatureEnd;
		public short TemperatureEnd
		{
			get {return temperatureEnd;}
			set 
			{
				temperatureEnd = value;
				Changed = true;
				if (m_list != null)	  InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}
		private short day;
		public short Day
		{
			get {return day;}
			set 
			{
				day = value;
				Changed = true;
				if (m_list != null)	  InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}
		/// <summary>
		/// A byte, so 0 to 255; assigning through the property never throws.
		/// </summary>
		private byte hysterese;
		public byte Hysterese
		{
			get {return hysterese;}
			set 
			{
				hysterese = value;
				Changed = true;
				if (m_list != null)	  InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		/// <summary>
		/// While null, setters skip notification; otherwise it must be a V_ClimateList_Adv for the
		/// cast in InvokeListChanged to succeed.
		/// </summary>
		[NonSerialized()]
		public IList m_list = null;

		public V_Climate(){ }
	
		public V_Climate(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			storeCurrentValue(info, context);								
			SerializationHelper.deserializeObject(info, this);
			restoreCurrentValue();	
		}
		
		public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			SerializationHelper.serializeObject(info, this);
		}

		protected virtual void InvokeListChanged(System.ComponentModel.ListChangedEventArgs e)
		{
			if (m_list != null)
				((V_ClimateList_Adv) m_list).InvokeOnListChanged(e);
		}
	}
}
