/*
 * Holds installation-wide setup: language, units for temperature, pressure and wind speed, a clock
 * time, and byte settings such as number of rooms and baud rate. Every setter raises the inherited
 * Changed flag. Unlike the per-row types, no setter here notifies a list, and m_list is not read
 * in this class. Serialization goes through SerializationHelper, with deserialization calling
 * storeCurrentValue first and restoreCurrentValue last.
 */
using System;
using System.Collections;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	[Serializable]
	public class V_CenterSetup:V_Changed, ISerializable
	{
		private LANGUAGE language = LANGUAGE.ENGLISH;
		public LANGUAGE Language
		{
			get {return language;}
			set 
			{
				language = value;
				Changed = true;
			}
		}
		private TEMPERATURE_UNIT temperatureUnit = TEMPERATURE_UNIT.CELCIUS;
		public TEMPERATURE_UNIT TemperatureUnit
		{
			get {return temperatureUnit;}
			set 
			{
				temperatureUnit = value;
				Changed = true;
			}
		}
		private PRESSURE_UNIT pressureUnit = PRESSURE_UNIT.MILIBAR;
		public PRESSURE_UNIT PressureUnit
		{
			get {return pressureUnit;}
			set 
			{
				pressureUnit = value;
				Changed = true;
			}
		}

		private WINDSPEED_UNIT windspeedUnit = WINDSPEED_UNIT.M_SEC;
		public WINDSPEED_UNIT WindspeedUnit
		{
			get {return windspeedUnit;}
			set 
			{
				windspeedUnit = value;
				Changed = true;
			}
		}

		/// <summary>
		/// Has no initializer, so it stays default(DateTime) until it is set or deserialized.
		/// </summary>
		private DateTime time;
		public DateTime Time
		{
			get {return time;}
			set 
			{
				time = value;
				Changed = true;
			}
		}


		/// <summary>
		/// The byte fields from here on take 0 to 255, and no setter bounds them further.
		/// </summary>
		private byte numberOfRooms = 0;
		public byte NumberOfRooms
		{
			get {return numberOfRooms;}
			set 
			{
				numberOfRooms = value;
				Changed = true;
			}
		}
		private byte outdoorTemperature = 0;
		public byte OutdoorTemperature
		{
			get {return outdoorTemperature;}
			set 
			{
				outdoorTemperature = value;
				Changed = true;
			}
		}
		private byte exhaust = 0;
		public byte Exhaust
		{
			get {return exhaust;}
			set 
			{
				exhaust = value;
				Changed = true;
			}
		}
		private byte unit = 0;
		public byte Unit
		{
			get {return unit;}
			set 
			{
				unit = value;
				Changed = true;
			}
		}
		/// <summary>
		/// Assigning the same value again still raises Changed, because no setter compares the old
		/// and new values.
		/// </summary>
		private byte baudRate = 0;
		public byte BaudRate
		{
			get {return baudRate;}
			set 
			{
				baudRate = value;
				Changed = true;
			}
		}

		[NonSerialized()]
		public IList m_list = null;

		public V_CenterSetup(){ }
	
		/// <summary>
		/// Field initializers such as ENGLISH, CELCIUS and MILIBAR have already run, so they remain
		/// for any value that deserializeObject does not set.
		/// </summary>
		public V_CenterSetup(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{

			storeCurrentValue(info, context);					
			SerializationHelper.deserializeObject(info, this);
			restoreCurrentValue();	
		}


		public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			SerializationHelper.serializeObject(info, this);
		}

	}
}
