using System;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	/// <summary>
	/// This is the class that represents the information that the database is storing for the program clock state.
	/// </summary>
	[Serializable()]
	public class PersistentProgramClockState : System.Runtime.Serialization.ISerializable
	{
		/// <summary>
		/// Constructs a PersistentProgramClockState object.
		/// <exception cref="Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException">
		/// Input value is out of bounds according to the specification.
		/// </exception>
		/// </summary>
		public PersistentProgramClockState (System.DateTime dbProgramClockTime, System.DateTime dbLastCheckedMinut, bool dbRunningProgram)
		{
			// Only the hour and minute of each DateTime are checked; the date part is stored
			// without any check.
			this.ProgramClockTime = dbProgramClockTime;
			this.LastCheckedMinut = dbLastCheckedMinut;
			this.RunningProgram = dbRunningProgram;
		}

		/// <summary>
		/// Constructs a PersistentProgramClockState object.
		/// <exception cref="Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException">
		/// Input value is out of bounds according to the specification.
		/// </exception>
		/// </summary>
		public PersistentProgramClockState (long dbProgramClockTime, long dbLastCheckedMinut, int dbRunningProgram)
		{
            // Overload for values stored as ticks. Setting new DateTime() first resets the field
            // to tick 0 so that AddTicks on the next line counts from zero; for example,
            // 36000000000 ticks gives 01:00 on the first day.
            ProgramClockTime = new DateTime ();
			// AddTicks reads the private field, not the property, so the line above must run first
			// when this instance is reused. A negative or too large tick count makes AddTicks
			// throw ArgumentOutOfRangeException, not DataValidatingException.
			ProgramClockTime = programClockTime.AddTicks (dbProgramClockTime);


		    // Resets lastCheckedMinut to tick 0 before the ticks are added on the next line, as is
		    // done for ProgramClockTime above.
		    LastCheckedMinut = new DateTime();
		    LastCheckedMinut = lastCheckedMinut.AddTicks(dbLastCheckedMinut);

		    // Any value other than 0 counts as running, including negative values.
		    if (dbRunningProgram == 0)
				this.RunningProgram = false;
			else
				this.RunningProgram = true;
		}

		/// <summary>
		/// Constructs an empty PersistentProgramClockState object.
		/// </summary>
		public PersistentProgramClockState() {}
	
		#region readWrite properties
		/// <summary>
		/// Mandatory not null.
		/// It is possible to only use the hour and minute part of this DateTime object.	
		/// <exception cref="Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException">
		/// On getting: Returned value is not a legal DateTime.
		/// On setting: Input value is not a legal DateTime.
		/// </exception>
		/// </summary>
		public System.DateTime ProgramClockTime
		{
			get 
			{
				// Hour and Minute of a DateTime are always between 0 and 23 and between 0 and 59,
				// so this check never throws; any DateTime, including default(DateTime), passes.
				if (0 > programClockTime.Hour || programClockTime.Hour > 23 || 0 > programClockTime.Minute || programClockTime.Minute > 59)
					throw new DataValidatingException("\nProgramClockTime property not a valid DateTime objekt.",
						"PersistentProgramClockState_ProgramClockTime");
				return programClockTime;
			}
			set 
			{
				if (0 > value.Hour || value.Hour > 23 || 0 > value.Minute || value.Minute > 59)
					throw new DataValidatingException("\nProgramClockTime set value not a valid DateTime objekt.",
						"PersistentProgramClockState_ProgramClockTime");
				programClockTime = value;
			}
		}
		private System.DateTime programClockTime;

		/// <summary>
		/// Mandatory not null.
		/// It is possible to only use the hour and minute part of this DateTime object.
		/// <exception cref="Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException">
		/// On getting: Returned value is not a legal DateTime.
		/// On setting: Input value is not a legal DateTime.
		/// </exception>
		/// </summary>
		public System.DateTime LastCheckedMinut
		{
			get 
			{
				if (0 > lastCheckedMinut.Hour || lastCheckedMinut.Hour > 23 || 0 > lastCheckedMinut.Minute || lastCheckedMinut.Minute > 59)
					throw new DataValidatingException("\nLastCheckedMinut property not a valid DateTime objekt.",
						"PersistentProgramClockState_LastCheckedMinut");
				return lastCheckedMinut;
			}
			set 
			{
				if (0 > value.Hour || value.Hour > 23 || 0 > value.Minute || value.Minute > 59)
					throw new DataValidatingException("\nLastCheckedMinut set value not a valid DateTime objekt.",
						"PersistentProgramClockState_LastCheckedMinut");
				lastCheckedMinut = value;
			}
		}
		private System.DateTime lastCheckedMinut;

		/// <summary>
		/// Mandatory not null.
		/// </summary>
		public bool RunningProgram
		{
			// No validation is done; every bool is a valid value.
			get { return runningProgram; }
			set { runningProgram = value; }
		}
		private bool runningProgram = false;
		#endregion readWrite properties
	
		#region methods
		/// <summary>
		/// Clone method that object a safe (deep) copy of this object.
		/// </summary>
		/// <returns>Returns a deep copy of this object.</returns>
		public PersistentProgramClockState clone()
		{
			// DateTime and bool are value types, so passing the values to the constructor gives an
			// independent copy.
			return new PersistentProgramClockState (
				this.ProgramClockTime, 
				this.LastCheckedMinut, 
				this.RunningProgram);
		}

		/// <summary>
		/// Generates a string representation of this class.
		/// </summary>
		public override string ToString()
		{
			string retString =
				"PersistentProgramClockStates values are: " + ProgramClockTime +
				", " + LastCheckedMinut +
				", " + RunningProgram +
				"";
			return retString;
		}
		#endregion methods


		#region Serialize / deserialisera
		/// <summary>
		/// Special constructor that is called when the runtime deserializes object.
		/// </summary>
		public PersistentProgramClockState(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			// The fields are filled directly by SerializationHelper, so the rules in the setters
			// are not enforced when an object is deserialized.
			SerializationHelper.deserializeObject(info, this);
		}
	
		/// <summary>
		/// This method returns all parameters that can be serialized about this PersistentProgramClockState object.
		/// </summary>
		public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			SerializationHelper.serializeObject(info, this);
		}
		#endregion Serialize / deserialisera	
	}
}
