/*
 * Carries a set of service values: two temperatures with factors, humidity with a factor, minimum
 * motor speed, a freeze-protect flag, water and food per hour, and three text fields. Every setter
 * stores its value and sets the inherited Changed flag, and none raises a list event.
 * Serialization goes through SerializationHelper. The deserialization constructor brackets that
 * call with storeCurrentValue and restoreCurrentValue. m_list lets InvokeListChanged forward
 * events to an owning V_ServiceList_Adv.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	[Serializable]
	public class V_Service : V_Changed, ISerializable
	{
		// Holds current value.
		private double temperature1 = 0;
		private double temperatureFactor1 = 0;
		private double temperature2 = 0;
		private double temperatureFactor2 = 0;
		private double humidity = 0;
		private double humidityFactor = 0;
		private int minimumMotorSpeed = 0;
		private YES_NO freezeProtect = YES_NO.NO;
		private double waterPerHour = 0;
		private double foodPerHour = 0;
		/// <summary>
		/// The three strings start empty rather than null, so reading Software, U5 or U10 on a new
		/// object gives an empty string. Their setters store whatever they are given, null
		/// included, without checks.
		/// </summary>
		private string software = "";
		private string u5 = "";
		private string u10 = "";

		/// <summary>
		/// Holds the IList to which this object belongs.
		/// The IList is responsible of raising the necessary events.
		/// </summary>
		[NonSerialized]
		public IList m_list = null;

		#region <<====Properties====>>

		public double Temperature1
		{
			get 
			{
				return temperature1;
			}
			set 
			{
				temperature1 = value;
				// Every assignment marks the object changed, even when the value is the same,
				// because old and new values are never compared.
				Changed = true;
			}
		}
		public double TemperatureFactor1
		{
			get 
			{
				return temperatureFactor1;
			}
			set 
			{
				temperatureFactor1 = value;
				Changed = true;
			}
		}
		public double Temperature2
		{
			get 
			{
				return temperature2;
			}
			set 
			{
				temperature2 = value;
				Changed = true;
			}
		}
		public double TemperatureFactor2
		{
			get 
			{
				return temperatureFactor2;
			}
			set 
			{
				temperatureFactor2 = value;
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
		public double HumidityFactor
		{
			get 
			{
				return humidityFactor;
			}
			set 
			{
				humidityFactor = value;
				Changed = true;
			}
		}
		public int MinimumMotorSpeed
		{
			get 
			{
				return minimumMotorSpeed;
			}
			set 
			{
				minimumMotorSpeed = value;
				Changed = true;
			}
		}
		public YES_NO FreezeProtect
		{
			get 
			{
				return freezeProtect;
			}
			set 
			{
				freezeProtect = value;
				Changed = true;
			}
		}
		public double WaterPerHour
		{
			get 
			{
				return waterPerHour;
			}
			set 
			{
				waterPerHour = value;
				Changed = true;
			}
		}
		public double FoodPerHour
		{
			get 
			{
				return foodPerHour;
			}
			set 
			{
				foodPerHour = value;
				Changed = true;
			}
		}
		public string Software
		{
			get 
			{
				return software;
			}
			set 
			{
				software = value;
				Changed = true;
			}
		}
		public string U5
		{
			get 
			{
				return u5;
			}
			set 
			{
				u5 = value;
				Changed = true;
			}
		}
		public string U10
		{
			get 
			{
				return u10;
			}
			set 
			{
				u10 = value;
				Changed = true;
			}
		}
		#endregion

		#region <<====Constructor====>>
		public V_Service()
		{
		}
		#endregion

		#region <<====Serialization====>>

		/// <summary>
		/// Same order as the other deserialization constructors here: storeCurrentValue runs before
		/// the helper fills the fields from info, and restoreCurrentValue runs after, once the
		/// fields hold the read values.
		/// </summary>
		public V_Service ( SerializationInfo info, StreamingContext context )
		{
			storeCurrentValue( info, context );
			SerializationHelper.deserializeObject( info, this );
			restoreCurrentValue();
		}

		public void GetObjectData( SerializationInfo info, StreamingContext context )
		{
			// The whole write is delegated to the helper that the constructor above reads with.
			SerializationHelper.serializeObject( info, this );
		}

		/// <summary>
		/// Invokes OnListChangedEvent. This method should be overriden only by 
		/// PDB_Server generated objects.
		/// </summary>
		protected virtual void InvokeListChanged(System.ComponentModel.ListChangedEventArgs e)
		{
			// The cast requires m_list to be a V_ServiceList_Adv; any other IList throws
			// InvalidCastException, while null skips the call.
			if(m_list != null)
				((V_ServiceList_Adv)m_list).InvokeOnListChanged(e);
		}
		#endregion
	}
}
