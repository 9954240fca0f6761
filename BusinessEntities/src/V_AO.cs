/*
 * Holds one analog output's settings: a number, an output type and a voltage range. The setters
 * for the type and the two voltages raise the Changed flag inherited from V_Changed. The Number
 * setter stores the value without touching that flag. Serialization goes through
 * SerializationHelper in both directions, and the deserializing constructor calls
 * storeCurrentValue before deserializeObject and restoreCurrentValue after it.
 */
using System;
using System.Collections;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	[Serializable()]
	public class V_AO:V_Changed, ISerializable
	{
	    private byte number = 0;
		public byte Number
		{
			get {return number;}
			set 
			{
				number = value;
			}
		}
		/// <summary>
		/// A field initializer, so NONE is also in place inside the deserializing constructor until
		/// deserializeObject writes the stored value.
		/// </summary>
		private ANALOG_OUTPUT_TYPE analogOutput = ANALOG_OUTPUT_TYPE.NONE;
		public ANALOG_OUTPUT_TYPE AnalogOutput
		{
			get {return analogOutput;}
			set 
			{
				analogOutput = value;
				Changed = true;
			}
		}			
		/// <summary>
		/// No check ties MinVoltage to MaxVoltage, so either can be set above the other.
		/// </summary>
		private float minVoltage = 0.0f;
		public float MinVoltage
		{
			get {return minVoltage;}
			set 
			{
				minVoltage = value;
				Changed = true;
			}
		}


		private float maxVoltage = 0.0f;
		public float MaxVoltage
		{
			get {return maxVoltage;}
			set 
			{
				maxVoltage = value;
				Changed = true;
			}
		}

		/// <summary>
		/// No setter in this class reads it; only InvokeListChanged does.
		/// </summary>
		[NonSerialized()]
		public IList m_list = null;

		public V_AO(){ }
	
		public V_AO(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			storeCurrentValue(info, context);							
			SerializationHelper.deserializeObject(info, this);
			restoreCurrentValue();	
		}
		
		public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			SerializationHelper.serializeObject(info, this);
		}

		/// <summary>
		/// Expects a V_AOList_Adv; nothing in this class calls it.
		/// </summary>
		protected virtual void InvokeListChanged(System.ComponentModel.ListChangedEventArgs e)
		{
			if (m_list != null)
				((V_AOList_Adv) m_list).InvokeOnListChanged(e);
		}
	}
}
