/*
 * Holds one timestamped reading for a section: a section number from 1 to 99, a temperature from
 * -50 to 100 inclusive, and a water usage with no check. The range checks sit in both the getter
 * and the setter, so an out-of-range value is reported when written and again on any read. The
 * four-argument constructor and clone pass through the setters, and serialization goes through
 * SerializationHelper.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

// Skal modellere SectionValues tabelen i Databasen!

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities {
	/// <summary>
	/// Summary description for SectionValues.
	/// </summary>
	[Serializable]
	public class SectionValues : ISerializable
	{
		int					sectionId = 0;
		public int SectionId
		{
			get
			{
				if    (1 > sectionId
					|| sectionId > 99)
					throw new DataValidatingException
						("\nSectionId property not 0 or between 1 and 99.",
						"SectionValues_SectionId");
				return sectionId;
			}
			set
			{
				if    (1 > value
					|| value > 99)
					throw new DataValidatingException
						("\nSectionId set value not 0 or between 1 and 99. Value was "
						+ value
						+ ".",
						"SectionValues_SectionId");
				sectionId = value;
			}
		}

		DateTime			time;
		public DateTime Time
		{
			get
			{
				return time;
			}
			set
			{
				time = value;
			}
		}

		double					temperature = 0;
		public double Temperature
		{
			get
			{
				// The bounds are inclusive: -50 and 100 are returned as stored, while 100.5 or
				// -50.1 throw.
				if    (-50 > temperature
					|| temperature > 100)
					throw new DataValidatingException
						("\nTemperature property not 0 or between -50 and 100.",
						"SectionValues_Temperature");
				return temperature;
			}
			set
			{
				if    (-50 > value
					|| value > 100)
					throw new DataValidatingException
						("\nTemperature set value not 0 or between -50 and 100. Value was "
						+ value
						+ ".",
						"SectionValues_Temperature");
				temperature = value;
			}
		}

		double					waterUsage = 0;
		public double WaterUsage
		{
			get
			{
				return waterUsage;
			}
			set
			{
				waterUsage = value;
			}
		}

		// Constructors
		public SectionValues()
		{}

		public SectionValues(
			int sectionId,
			DateTime time,
			double temperature,
			double waterUsage
			)
		{
			this.SectionId = sectionId;
			this.Time = time;
			// The order decides which check fails first: an invalid SectionId throws before
			// Temperature is examined.
			this.Temperature = temperature;
			this.WaterUsage = waterUsage;
		}

		// Cloning.
		public SectionValues clone()
		{
			SectionValues clone = new SectionValues(
				this.SectionId,
				this.Time,
				this.Temperature,
				this.WaterUsage
				);
			return clone;
		}

		// Serialization
		public SectionValues(
			SerializationInfo info,
			StreamingContext context
			)
		{
			// Both directions go through SerializationHelper, so this constructor and
			// GetObjectData must stay paired for a round trip to restore the same values.
			SerializationHelper.deserializeObject(
				info,
				this
				);
		}
		[SecurityPermissionAttribute(SecurityAction.Demand, SerializationFormatter=true)]
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			SerializationHelper.serializeObject(
				info,
				this
				);
		}
	}
}
