/*
 * Stores one point of a throttle valve table: an Id from 1 to 10, a flow rate from 0 to 9.9 and a
 * THROTTLE_VALVE setting. It has no base class and no parameterless constructor, so a point is
 * made through one of the two value constructors, through clone, or through deserialization. Every
 * property validates on both get and set, so clone and ToString throw if any stored value is
 * outside its range.
 */
using System;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	[Serializable()]
	public class ThrottleValveTablePoint : ISerializable
	{
		#region Attributes

        /// <summary>
        /// id starts at 0, which is outside the 1 to 10 range that Id accepts. Id therefore throws
        /// on read until a constructor or SerializationHelper has assigned a valid number.
        /// </summary>
        private int id = 0;
        private double flowRate = 0;
        private THROTTLE_VALVE throttleValve = THROTTLE_VALVE.ZERO;

		#endregion Attributes

		#region Constructors

		/// <summary>
		/// The int is cast to THROTTLE_VALVE without a check, and the ThrottleValve setter then
		/// rejects a number that names no declared member.
		/// </summary>
		public ThrottleValveTablePoint(int DB_Id, double DB_FlowRate, int DB_ThrottleValve)
		{
			this.Id = DB_Id;
			this.FlowRate = DB_FlowRate;			
			this.ThrottleValve = (THROTTLE_VALVE)DB_ThrottleValve;
		}

		public ThrottleValveTablePoint(int DB_Id, double DB_FlowRate, THROTTLE_VALVE DB_ThrottleValve)
		{
			this.Id = DB_Id;
			this.FlowRate = DB_FlowRate;
			this.ThrottleValve = DB_ThrottleValve;
		}

		#endregion Constructors

		#region Properties

		public int Id
		{
			get
			{
                if ((this.id < 1) || (this.id > 10))
					throw new DataValidatingException("\nId property not between 1 and 10.", "ThrottleValveTablePoint_Id");
				else
					return this.id;
			}
			set
			{
                if ((value < 1) || (value > 10))
					throw new DataValidatingException("\nId set value not between 1 and 10. Value was " + value + ".", "ThrottleValveTablePoint_Id");
				else
					this.id = value;
			}
		}

		/// <summary>
		/// Both bounds are inclusive: 9.9 is stored, while 9.91 and -0.1 throw.
		/// </summary>
		public double FlowRate
		{
			get
			{
                if ((this.flowRate < 0) || (this.flowRate > 9.9))
					throw new DataValidatingException("\nFlowRate property not between 0 and 9,9.", "ThrottleValveTablePoint_FlowRate");
				else
					return this.flowRate;
			}
			set
			{
                if ((value < 0) || (value > 9.9))
					throw new DataValidatingException("\nFlowRate set value not between 0 and 9,9. Value was " + value + ".", "ThrottleValveTablePoint_FlowRate");
				else
					this.flowRate = value;
			}
		}

		public THROTTLE_VALVE ThrottleValve
		{
			get
			{
                if (!Enum.IsDefined(typeof(THROTTLE_VALVE), this.throttleValve))
					throw new DataValidatingException("\nThrottleValve property not a valid enum.", "ThrottleValveTablePoint_ThrottleValve");
				else
					return this.throttleValve;
			}
			set
			{
                if (!Enum.IsDefined(typeof(THROTTLE_VALVE), value))
					throw new DataValidatingException("\nThrottleValve set value not a valid enum. Value was " + value + ".", "ThrottleValveTablePoint_ThrottleValve");
				else
					this.throttleValve = value;
			}
		}

		#endregion Properties

        #region Methods

        #region public ThrottleValveTablePoint clone ()
        /// <summary>
        /// The copy is rebuilt through the typed constructor, so each of the three values is
        /// validated twice: once by its getter here and once by its setter in the constructor.
        /// </summary>
        public ThrottleValveTablePoint clone()
        {
            return new ThrottleValveTablePoint(this.Id, this.FlowRate, this.ThrottleValve);
        }
		#endregion public ThrottleValveTablePoint clone ()	

		#region public String ToString ()
		public override string ToString()
		{
			// Reads through the getters, so calling ToString on a point with an invalid field
			// throws DataValidatingException instead of returning text.
			return "ThrottleValveTablePoint values are: Id = " + this.Id + ", FlowRate = " + this.FlowRate + ", ThrottleValve = " + this.ThrottleValve + ("");
		}
		#endregion public String ToString ()
		
		#region public ThrottleValveTablePoint (SerializationInfo info, StreamingContext context)

		/// <summary>
		/// Used when the object is deserialized. Creates a new object and copies all values from
		/// the serialized instance into the new instance.
		/// </summary>
		/// <param name="info">Serialization information.</param>
		/// <param name="context">Serialization context.</param>
		public ThrottleValveTablePoint (SerializationInfo info, StreamingContext context)
        {
            // Field initializers have already run, leaving id at 0, flowRate at 0 and
            // throttleValve at ZERO until the helper writes them.
            SerializationHelper.deserializeObject(info, this);
        }
		#endregion public ThrottleValveTablePoint (SerializationInfo info, StreamingContext context)
		
		#region public void GetObjectData (SerializationInfo info, StreamingContext context)
		/// <summary>
		/// Copies all data values from this instance into the serializable container.
		/// </summary>
		/// <param name="info">Serialization information.</param>
		/// <param name="context">Serialization context.</param>
		public void GetObjectData (SerializationInfo info, StreamingContext context)
        {
            SerializationHelper.serializeObject(info, this);
        }
		#endregion public void GetObjectData (SerializationInfo info, StreamingContext context)

        #endregion Methods

    }
}
