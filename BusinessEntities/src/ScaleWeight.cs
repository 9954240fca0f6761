/*
 * Holds one scale reading as a scale id, a weight in kg and a raw AD signal. The values are set
 * only by the constructor or by deserialization, because the properties have no setters.
 * Serialization in both directions is handled by SerializationHelper.
 */
using System;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{

	/// <summary>
	/// class that holds raw AD data, actualContentKg for a scale
	/// </summary>
	[Serializable]
	public class ScaleWeight : ISerializable
	{
		private int scaleId;
		private double actualContentKg;
		private int aDSignal;
		/// <summary>
		/// This is the only public way to give the fields values. There is no parameterless
		/// constructor, so a plain new ScaleWeight() does not compile.
		/// </summary>
		public ScaleWeight(int scaleId, double actualContentKg, int aDSignal)
		{
			this.scaleId = scaleId;
			this.actualContentKg = actualContentKg;
			this.aDSignal = aDSignal;
		}
		public int ScaleId { get => scaleId; }
		public double ActualContentKg { get => actualContentKg; }
		public int ADSignal { get => aDSignal; }

		#region public ISerializable Members
		/// <summary>
		/// This constructor has no field initializers, so any field the helper leaves untouched
		/// reads as 0.
		/// </summary>
		public ScaleWeight(SerializationInfo info, StreamingContext context)
		{
			SerializationHelper.deserializeObject(info, this);
		}
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			SerializationHelper.serializeObject(info, this);
		}
		#endregion
	}
}
