using System;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	/// <summary>
	/// Pause step: waits PauseTimeInMinutes (0 to 99, two digits as entered) before the next step.
	/// </summary>
	[Serializable]
	public class Pause : ProgramLine, ISerializable
	{
		private int pauseTimeInMinutes = 0;

		public Pause() : base()
		{
		}

		public int PauseTimeInMinutes
		{
			get
			{
				if (0 > pauseTimeInMinutes || pauseTimeInMinutes > 99)
					throw new DataValidatingException("\nPauseTimeInMinutes property not between 0 and 99.", "Pause_PauseTimeInMinutes");
				return pauseTimeInMinutes;
			}
			set
			{
				if (0 > value || value > 99)
					throw new DataValidatingException("\nPauseTimeInMinutes set value not between 0 and 99. Value was " + value + ".", "Pause_PauseTimeInMinutes");
				pauseTimeInMinutes = value;
			}
		}

		/// <summary>
		/// All fields are values, so a member-wise copy shares nothing with this line.
		/// </summary>
		public override ProgramLine clone()
		{
			return (Pause)this.MemberwiseClone();
		}

		public Pause(SerializationInfo info, StreamingContext context)
		{
			SerializationHelper.deserializeObject(info, this);
		}

		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			SerializationHelper.serializeObject(info, this);
		}
	}
}
