/*
 * Describes one delivery plant by id, name and speed settings: a speed in discs per minute and two
 * minimum speed values, one in discs and one in seconds. The properties only store values, clone
 * builds a new instance from them, and serialization goes through SerializationHelper.
 */
using System;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	/// <summary>
	/// Summary description for DF_DeliveryPlant.
	/// </summary>
	[Serializable]
	public class DF_DeliveryPlant
	{
		private int id = 0;
		private int speedInDiscPrMin = 0;
		/// <summary>
		/// Starts as an empty string rather than null with the parameterless constructor; the other
		/// constructor and the setter can still store null.
		/// </summary>
		private string name = "";
		private int minimumSpeedInDisc = 0;
		private int minimumSpeedInSec = 0;

		public DF_DeliveryPlant(){}
		/// <summary>
		/// Stores values as given, with no check for zero or negative speeds.
		/// </summary>
		public DF_DeliveryPlant(
			int id
			,int speedInDiscPrMin
			,string name
			,int minimumSpeedInDisc
			,int minimumSpeedInSec
			)
		{
			Id = id;
			SpeedInDiscPrMin = speedInDiscPrMin;
			Name = name;
			MinimumSpeedInDisc = minimumSpeedInDisc;
			MinimumSpeedInSec = minimumSpeedInSec;
		}
		public int Id { get{return id;} set{id = value;} }
		public string Name { get{return name;} set{name = value;} }
		public int SpeedInDiscPrMin { get{return speedInDiscPrMin;} set{speedInDiscPrMin = value;} }
		public int MinimumSpeedInDisc { get{return minimumSpeedInDisc;} set{minimumSpeedInDisc = value;} }
		public int MinimumSpeedInSec { get{return minimumSpeedInSec;} set{minimumSpeedInSec = value;} }
		

		#region ISerializable Members

		/// <summary>
		/// Deserialization fills the fields through SerializationHelper, not through the
		/// constructors above.
		/// </summary>
		public DF_DeliveryPlant(SerializationInfo info, StreamingContext context)
			{SerializationHelper.deserializeObject(info, this);}

		public void GetObjectData(SerializationInfo info, StreamingContext context)
			{SerializationHelper.serializeObject(info, this);}

		#endregion ISerializable Members
		/// <summary>
		/// The copy shares the same Name string, which cannot change in place because strings are
		/// immutable.
		/// </summary>
		public DF_DeliveryPlant clone()
			{return new DF_DeliveryPlant(Id, SpeedInDiscPrMin, Name, MinimumSpeedInDisc, MinimumSpeedInSec);}
	}
}
