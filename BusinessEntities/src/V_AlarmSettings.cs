/*
 * Holds one alarm-settings record: delay, aux, water and food limits, compensation, high
 * temperature and a variable-speed stop flag. Every setter stores the value and raises the
 * inherited Changed flag. When m_list is set, it also reports the item's row to its
 * V_AlarmSettingsList_Adv through InvokeListChanged. Compensate is the only property whose setter
 * validates its input. Deserialization calls storeCurrentValue, then SerializationHelper, then
 * restoreCurrentValue.
 */
using System;
using System.Collections;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	[Serializable]
	public class V_AlarmSettings:V_Changed, ISerializable
	{
        private short delay = 0;
		public short Delay
		{
			get {return delay;}
			set 
			{
				delay = value;
				Changed = true;
				// The field and Changed are updated before the list is told, so a listener reading
				// the row sees the new value and the set flag.
				if (m_list != null)	  InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemChanged, m_list.IndexOf(this)));

			}
		}

		private AUX aux = AUX.NONE;
		public AUX Aux
		{
			get {return aux;}
			set 
			{
				aux = value;
				Changed = true;
				if (m_list != null)	  InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		private short maxWater = 0;
		public short MaxWater
		{
			get {return maxWater;}
			set 
			{
				maxWater = value;
				Changed = true;
				if (m_list != null)	  InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		private short maxFood = 0;
		public short MaxFood
		{
			get {return maxFood;}
			set 
			{
				maxFood = value;
				Changed = true;
				if (m_list != null)	  InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}
		/// <summary>
		/// The range check runs before assignment, so a rejected value leaves compensate and
		/// Changed untouched and fires no list event.
		/// </summary>
		private float compensate = 0.0f;
		public float Compensate
		{
			get {return compensate;}
			set 
			{
				// The float is widened to double for the comparison. 9.9f is slightly below 9.9 as
				// a double, so it passes, while 10.0 throws. NaN fails both comparisons and is
				// stored.
				if (value < 0.0 || value > 9.9)
					throw new Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException("\nCompensate value not between 0 and 9.9. Value was "+ value + ".", "V_AlarmSettings_Compensate");

				compensate = value;
				Changed = true;
				if (m_list != null)	  InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}


        private float highTemperature = 0.0f;
		public float HighTemperature
		{
			get {return highTemperature;}
			set 
			{
				highTemperature = value;
				Changed = true;
				if (m_list != null)	  InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		private YES_NO variableSpeedStop = YES_NO.NO;
		public YES_NO VariableSpeedStop
		{
			get {return variableSpeedStop;}
			set 
			{
				variableSpeedStop = value;
				Changed = true;
				if (m_list != null)	  InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		/// <summary>
		/// While null, setters skip notification; otherwise it must be a V_AlarmSettingsList_Adv,
		/// or the cast in InvokeListChanged throws.
		/// </summary>
		[NonSerialized()]
		public IList m_list = null;

		public V_AlarmSettings(){ }
	
		/// <summary>
		/// Field initializers such as AUX.NONE and YES_NO.NO run before this body, so they hold
		/// until deserializeObject writes the stored values.
		/// </summary>
		public V_AlarmSettings(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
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
				((V_AlarmSettingsList_Adv) m_list).InvokeOnListChanged(e);
		}



	}
}
