/*
 * Holds a run-empty program line with three range-checked ints: a first section, a last section
 * and a time, all starting at 0. Each property checks 0 to 999 on set and again on get. clone
 * makes a member-wise copy, and the two serialization members hand the whole object to
 * SerializationHelper in both directions.
 */
using System;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	/// <summary>
	/// Dry-feed step that runs the sections SectionFrom to SectionTo empty for RunEmptyTime. Ids and
	/// time share the 0 to 999 range of the other dry-feed steps.
	/// </summary>
	[Serializable]
	public class DF_RunEmpty : ProgramLine, ISerializable
	{
		private int sectionFrom = 0;
		private int sectionTo = 0;
		private int runEmptyTime = 0;

		public DF_RunEmpty() : base()
		{
		}

		public int SectionFrom
		{
			get
			{
				// Re-checking on read means a field value that reached sectionFrom without the
				// setter still throws here rather than being returned.
				if (0 > sectionFrom || sectionFrom > 999)
					throw new DataValidatingException("\nSectionFrom property not between 0 and 999.", "DF_RunEmpty_SectionFrom");
				return sectionFrom;
			}
			set
			{
				// Example: 1000 or -1 throws DataValidatingException with key
				// DF_RunEmpty_SectionFrom and leaves the old value, while 999 is accepted.
				// SectionFrom is never compared with SectionTo.
				if (0 > value || value > 999)
					throw new DataValidatingException("\nSectionFrom set value not between 0 and 999. Value was " + value + ".", "DF_RunEmpty_SectionFrom");
				sectionFrom = value;
			}
		}

		public int SectionTo
		{
			get
			{
				if (0 > sectionTo || sectionTo > 999)
					throw new DataValidatingException("\nSectionTo property not between 0 and 999.", "DF_RunEmpty_SectionTo");
				return sectionTo;
			}
			set
			{
				if (0 > value || value > 999)
					throw new DataValidatingException("\nSectionTo set value not between 0 and 999. Value was " + value + ".", "DF_RunEmpty_SectionTo");
				sectionTo = value;
			}
		}

		public int RunEmptyTime
		{
			get
			{
				if (0 > runEmptyTime || runEmptyTime > 999)
					throw new DataValidatingException("\nRunEmptyTime property not between 0 and 999.", "DF_RunEmpty_RunEmptyTime");
				return runEmptyTime;
			}
			set
			{
				if (0 > value || value > 999)
					throw new DataValidatingException("\nRunEmptyTime set value not between 0 and 999. Value was " + value + ".", "DF_RunEmpty_RunEmptyTime");
				runEmptyTime = value;
			}
		}

		/// <summary>
		/// All fields are values, so a member-wise copy shares nothing with this line.
		/// </summary>
		public override ProgramLine clone()
		{
			// MemberwiseClone returns object; the cast to DF_RunEmpty is then widened back to
			// ProgramLine, the return type of the override.
			return (DF_RunEmpty)this.MemberwiseClone();
		}

		public DF_RunEmpty(SerializationInfo info, StreamingContext context)
		{
			SerializationHelper.deserializeObject(info, this);
		}

		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			SerializationHelper.serializeObject(info, this);
		}
	}
}
