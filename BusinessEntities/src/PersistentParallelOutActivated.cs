using System;


namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	/// <summary>
	/// This class handles the relation between the program, step, and the parallell output it is activated with.
	/// </summary>
	public class PersistentParallelOutActivated : System.Runtime.Serialization.ISerializable
	{
		/// <summary>
		/// Constructs a PersistentParallelOutActivated object.
		/// <exception cref="Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException">
		/// Input value is out of bounds according to the specification.
		/// </exception>
		/// </summary>
		public PersistentParallelOutActivated(int programProcessNumber, int stepNumber, ACTIVATIONMETHOD activationMode, int timeLeft,
			PERSISTENT_PROGRAMLINE_TUPLE_STATE tupleState, int logicalout1, int logicalout2, int logicalout3, int logicalout4, int logicalout5,
			int logicalout6, int logicalout7, int logicalout8, int logicalout9, int logicalout10)
		{
			// Each assignment goes through its property setter, so an out-of-range argument throws
			// DataValidatingException and leaves the object partly filled with the values assigned
			// before it.
			this.ProgramProcessNumber = programProcessNumber;
			this.StepNumber = stepNumber;
			this.ActivationMode = activationMode;
			this.TimeLeft = timeLeft;
			this.TupleState = tupleState;
			this.Logicalout1 = logicalout1;
			this.Logicalout2 = logicalout2;
			this.Logicalout3 = logicalout3;
			this.Logicalout4 = logicalout4;
			this.Logicalout5 = logicalout5;
			this.Logicalout6 = logicalout6;
			this.Logicalout7 = logicalout7;
			this.Logicalout8 = logicalout8;
			this.Logicalout9 = logicalout9;
			this.Logicalout10 = logicalout10;
		}

		/// <summary>
		/// Constructs a PersistentParallelOutActivated object.
		/// <exception cref="Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException">
		/// Input value is out of bounds according to the specification.
		/// </exception>
		/// </summary>
		public PersistentParallelOutActivated(int programProcessNumber, int stepNumber, int activationMode, int timeLeft,
			int tupleState, int logicalout1, int logicalout2, int logicalout3, int logicalout4, int logicalout5,
			int logicalout6, int logicalout7, int logicalout8, int logicalout9, int logicalout10)
		{
			// Overload for raw integer columns. The enum casts on the lines below never fail by
			// themselves; an undefined number such as -1 is rejected only by the ActivationMode
			// and TupleState setters.
			this.ProgramProcessNumber = programProcessNumber;
			this.StepNumber = stepNumber;
			// A cast integer that matches no declared ACTIVATIONMETHOD member reaches the setter,
			// where Enum.IsDefined rejects it.
			this.ActivationMode = (ACTIVATIONMETHOD)activationMode;
			this.TimeLeft = timeLeft;
			this.TupleState = (PERSISTENT_PROGRAMLINE_TUPLE_STATE)tupleState;
			this.Logicalout1 = logicalout1;
			this.Logicalout2 = logicalout2;
			this.Logicalout3 = logicalout3;
			this.Logicalout4 = logicalout4;
			this.Logicalout5 = logicalout5;
			this.Logicalout6 = logicalout6;
			this.Logicalout7 = logicalout7;
			this.Logicalout8 = logicalout8;
			this.Logicalout9 = logicalout9;
			this.Logicalout10 = logicalout10;
		}
		/// <summary>
		/// Constructs an empty PersistentParallelOutActivated object.
		/// </summary>
		public PersistentParallelOutActivated() {}
		#region readWrite properties
		/// <summary>
		/// Mandatory not null.
		/// <exception cref="Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException">
		/// On getting: Returned value is out of bounds according to the specification.
		/// On setting: Input value is out of bounds according to the specification.
		/// </exception>
		/// </summary>
		public int ProgramProcessNumber
		{
			get 
			{
				// The getter checks the range again because the deserializing constructor and the
				// parameterless constructor can leave the field without passing through the
				// setter; 0 and 99 are both valid.
				if (0 > programProcessNumber || programProcessNumber > 99)
					throw new DataValidatingException("\nProgramProcessNumber property not between 0 and 99.",
						"PersistentParallelOutActivated_ProgramProcessNumber");
				return programProcessNumber;
			}
			set 
			{
				if (0 > value || value > 99)
					throw new DataValidatingException("\nProgramProcessNumber set value not between 0 and 99. Value was " + value + ".",
						"PersistentParallelOutActivated_ProgramProcessNumber");
				programProcessNumber = value;
			}
		}
		private int programProcessNumber = 0;

		/// <summary>
		/// Mandatory not null.
		/// <exception cref="Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException">
		/// On getting: Returned value is out of bounds according to the specification.
		/// On setting: Input value is out of bounds according to the specification.
		/// </exception>
		/// </summary>
		public int StepNumber
		{
			get 
			{
				// Valid steps run from 0 to 25, both ends included, so 26 throws on set and on
				// get.
				if (0 > stepNumber || stepNumber > 25)
					throw new DataValidatingException("\nStepNumber property not between 0 and 25.",
						"PersistentParallelOutActivated_StepNumber");
				return stepNumber;
			}
			set 
			{
				if (0 > value || value > 25)
					throw new DataValidatingException("\nStepNumber set value not between 0 and 25. Value was " + value + ".",
						"PersistentParallelOutActivated_StepNumber");
				stepNumber = value;
			}
		}
		private int stepNumber = 0;

		/// <summary>
		/// Mandatory not null.
		/// <exception cref="Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException">
		/// On getting: Returned value is not a enum of type ACTIVATIONMETHOD.
		/// On setting: Input value is not a enum of type ACTIVATIONMETHOD.
		/// </exception>
		/// </summary>
		public ACTIVATIONMETHOD ActivationMode
		{
			get 
			{
				// Enum.IsDefined matches only declared members, so a combination of flag values is
				// rejected even when each part is defined.
				if (!Enum.IsDefined(typeof(ACTIVATIONMETHOD), activationMode))
					throw new DataValidatingException("\nActivationMode property not a valid enum. ",
						"PersistentParallelOutActivated_ActivationMode");
				return activationMode;
			}
			set 
			{
				if (!Enum.IsDefined(typeof(ACTIVATIONMETHOD), value))
					throw new DataValidatingException("\nActivationMode set value not a valid enum. Value was " + value + ".",
						"PersistentParallelOutActivated_ActivationMode");
				activationMode = value;
			}
		}
		/// <summary>
		/// This field starts at the default value 0 of its enum type. If ACTIVATIONMETHOD declares
		/// no member with value 0, ActivationMode on a new empty object throws until it is set.
		/// </summary>
		private ACTIVATIONMETHOD activationMode;

		/// <summary>
		/// Mandatory not null.
		/// <exception cref="Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException">
		/// On getting: Returned value is out of bounds according to the specification.
		/// On setting: Input value is out of bounds according to the specification.
		/// </exception>
		/// </summary>
		public int TimeLeft
		{
			get 
			{
				// TimeLeft must be between 0 and 999, both included; negative counts are rejected.
				if (0 > timeLeft || timeLeft > 999)
					throw new DataValidatingException("\nTimeLeft property not between 0 and 999.",
						"PersistentParallelOutActivated_TimeLeft");
				return timeLeft;
			}
			set 
			{
				if (0 > value || value > 999)
					throw new DataValidatingException("\nTimeLeft set value not between 0 and 999. Value was " + value + ".",
						"PersistentParallelOutActivated_TimeLeft");
				timeLeft = value;
			}
		}
		private int timeLeft = 0;

		/// <summary>
		/// Mandatory not null.
		/// <exception cref="Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException">
		/// On getting: Returned value is not a enum of type PERSISTENT_PROGRAMLINE_TUPLE_STATE.
		/// On setting: Input value is not a enum of type PERSISTENT_PROGRAMLINE_TUPLE_STATE.
		/// </exception>
		/// </summary>
		public PERSISTENT_PROGRAMLINE_TUPLE_STATE TupleState
		{
			get 
			{
				// The same check runs here as in the setter, so a stored undefined value throws on
				// every read, including in ToString and clone.
				if (!Enum.IsDefined(typeof(PERSISTENT_PROGRAMLINE_TUPLE_STATE), tupleState))
					throw new DataValidatingException("\nTupleState property not a valid enum. ",
						"PersistentParallelOutActivated_TupleState");
				return tupleState;
			}
			set 
			{
				if (!Enum.IsDefined(typeof(PERSISTENT_PROGRAMLINE_TUPLE_STATE), value))
					throw new DataValidatingException("\nTupleState set value not a valid enum. Value was " + value + ".",
						"PersistentParallelOutActivated_TupleState");
				tupleState = value;
			}
		}
		/// <summary>
		/// This field also starts at 0; reading it throws unless PERSISTENT_PROGRAMLINE_TUPLE_STATE
		/// has a member with value 0.
		/// </summary>
		private PERSISTENT_PROGRAMLINE_TUPLE_STATE tupleState;


		/// <summary>
		/// Mandatory not null.
		/// <exception cref="Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException">
		/// On getting: Returned value is out of bounds according to the specification.
		/// On setting: Input value is out of bounds according to the specification.
		/// </exception>
		/// </summary>
		public int Logicalout1
		{
			get 
			{
				// Zero is accepted as well as 10000 to 50000. Any other value throws, for example
				// 9999 or 50001, while 0, 10000 and 50000 pass. The same rule applies to
				// Logicalout2 to Logicalout10.
				if (10000 > logicalout1 || logicalout1 > 50000)
					if (logicalout1 != 0) 
						throw new DataValidatingException("\nLogicalout1 property not 0 or between 10.000 and 50.000.",
							"PersistentParallelOutActivated_Logicalout1");
				return logicalout1;
			}
			set 
			{
				// The nested if makes 0 the one exception to the 10000 to 50000 range; removing it
				// would also reject the default value of an empty object.
				if (10000 > value || value > 50000)
					if (value != 0)
						throw new DataValidatingException("\nLogicalout1 set value not 0 or between 10.000 and 50.000. Value was " + value + ".",
							"PersistentParallelOutActivated_Logicalout1");
				logicalout1 = value;
			}
		}
		private int logicalout1 = 0;

		/// <summary>
		/// Mandatory not null.
		/// <exception cref="Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException">
		/// On getting: Returned value is out of bounds according to the specification.
		/// On setting: Input value is out of bounds according to the specification.
		/// </exception>
		/// </summary>
		public int Logicalout2
		{
			get 
			{
				if (10000 > logicalout2 || logicalout2 > 50000)
					if (logicalout2 != 0) 
						throw new DataValidatingException("\nLogicalout2 property not 0 or between 10.000 and 50.000.",
							"PersistentParallelOutActivated_Logicalout2");
				return logicalout2;
			}
			set 
			{
				if (10000 > value || value > 50000)
					if (value != 0)
						throw new DataValidatingException("\nLogicalout2 set value not 0 or between 10.000 and 50.000. Value was " + value + ".",
							"PersistentParallelOutActivated_Logicalout2");
				logicalout2 = value;
			}
		}
		private int logicalout2 = 0;

		/// <summary>
		/// Mandatory not null.
		/// <exception cref="Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException">
		/// On getting: Returned value is out of bounds according to the specification.
		/// On setting: Input value is out of bounds according to the specification.
		/// </exception>
		/// </summary>
		public int Logicalout3
		{
			get 
			{
				if (10000 > logicalout3 || logicalout3 > 50000)
					if (logicalout3 != 0) 
						throw new DataValidatingException("\nLogicalout3 property not 0 or between 10.000 and 50.000.",
							"PersistentParallelOutActivated_Logicalout3");
				return logicalout3;
			}
			set 
			{
				if (10000 > value || value > 50000)
					if (value != 0)
						throw new DataValidatingException("\nLogicalout3 set value not 0 or between 10.000 and 50.000. Value was " + value + ".",
							"PersistentParallelOutActivated_Logicalout3");
				logicalout3 = value;
			}
		}
		private int logicalout3 = 0;

		/// <summary>
		/// Mandatory not null.
		/// <exception cref="Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException">
		/// On getting: Returned value is out of bounds according to the specification.
		/// On setting: Input value is out of bounds according to the specification.
		/// </exception>
		/// </summary>
		public int Logicalout4
		{
			get 
			{
				if (10000 > logicalout4 || logicalout4 > 50000)
					if (logicalout4 != 0) 
						throw new DataValidatingException("\nLogicalout4 property not 0 or between 10.000 and 50.000.",
							"PersistentParallelOutActivated_Logicalout4");
				return logicalout4;
			}
			set 
			{
				if (10000 > value || value > 50000)
					if (value != 0)
						throw new DataValidatingException("\nLogicalout4 set value not 0 or between 10.000 and 50.000. Value was " + value + ".",
							"PersistentParallelOutActivated_Logicalout4");
				logicalout4 = value;
			}
		}
		private int logicalout4 = 0;

		/// <summary>
		/// Mandatory not null.
		/// <exception cref="Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException">
		/// On getting: Returned value is out of bounds according to the specification.
		/// On setting: Input value is out of bounds according to the specification.
		/// </exception>
		/// </summary>
		public int Logicalout5
		{
			get 
			{
				if (10000 > logicalout5 || logicalout5 > 50000)
					if (logicalout5 != 0) 
						throw new DataValidatingException("\nLogicalout5 property not 0 or between 10.000 and 50.000.",
							"PersistentParallelOutActivated_Logicalout5");
				return logicalout5;
			}
			set 
			{
				if (10000 > value || value > 50000)
					if (value != 0)
						throw new DataValidatingException("\nLogicalout5 set value not 0 or between 10.000 and 50.000. Value was " + value + ".",
							"PersistentParallelOutActivated_Logicalout5");
				logicalout5 = value;
			}
		}
		private int logicalout5 = 0;

		/// <summary>
		/// Mandatory not null.
		/// <exception cref="Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException">
		/// On getting: Returned value is out of bounds according to the specification.
		/// On setting: Input value is out of bounds according to the specification.
		/// </exception>
		/// </summary>
		public int Logicalout6
		{
			get 
			{
				if (10000 > logicalout6 || logicalout6 > 50000)
					if (logicalout6 != 0) 
						throw new DataValidatingException("\nLogicalout6 property not 0 or between 10.000 and 50.000.",
							"PersistentParallelOutActivated_Logicalout6");
				return logicalout6;
			}
			set 
			{
				if (10000 > value || value > 50000)
					if (value != 0)
						throw new DataValidatingException("\nLogicalout6 set value not 0 or between 10.000 and 50.000. Value was " + value + ".",
							"PersistentParallelOutActivated_Logicalout6");
				logicalout6 = value;
			}
		}
		private int logicalout6 = 0;
			
		/// <summary>
		/// Mandatory not null.
		/// <exception cref="Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException">
		/// On getting: Returned value is out of bounds according to the specification.
		/// On setting: Input value is out of bounds according to the specification.
		/// </exception>
		/// </summary>
		public int Logicalout7
		{
			get 
			{
				if (10000 > logicalout7 || logicalout7 > 50000)
					if (logicalout7 != 0) 
						throw new DataValidatingException("\nLogicalout7 property not 0 or between 10.000 and 50.000.",
							"PersistentParallelOutActivated_Logicalout7");
				return logicalout7;
			}
			set 
			{
				if (10000 > value || value > 50000)
					if (value != 0)
						throw new DataValidatingException("\nLogicalout7 set value not 0 or between 10.000 and 50.000. Value was " + value + ".",
							"PersistentParallelOutActivated_Logicalout7");
				logicalout7 = value;
			}
		}
		private int logicalout7 = 0;
			
		/// <summary>
		/// Mandatory not null.
		/// <exception cref="Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException">
		/// On getting: Returned value is out of bounds according to the specification.
		/// On setting: Input value is out of bounds according to the specification.
		/// </exception>
		/// </summary>
		public int Logicalout8
		{
			get 
			{
				if (10000 > logicalout8 || logicalout8 > 50000)
					if (logicalout8 != 0) 
						throw new DataValidatingException("\nLogicalout8 property not 0 or between 10.000 and 50.000.",
							"PersistentParallelOutActivated_Logicalout8");
				return logicalout8;
			}
			set 
			{
				if (10000 > value || value > 50000)
					if (value != 0)
						throw new DataValidatingException("\nLogicalout8 set value not 0 or between 10.000 and 50.000. Value was " + value + ".",
							"PersistentParallelOutActivated_Logicalout8");
				logicalout8 = value;
			}
		}
		private int logicalout8 = 0;
			
		/// <summary>
		/// Mandatory not null.
		/// <exception cref="Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException">
		/// On getting: Returned value is out of bounds according to the specification.
		/// On setting: Input value is out of bounds according to the specification.
		/// </exception>
		/// </summary>
		public int Logicalout9
		{
			get 
			{
				if (10000 > logicalout9 || logicalout9 > 50000)
					if (logicalout9 != 0) 
						throw new DataValidatingException("\nLogicalout9 property not 0 or between 10.000 and 50.000.",
							"PersistentParallelOutActivated_Logicalout9");
				return logicalout9;
			}
			set 
			{
				if (10000 > value || value > 50000)
					if (value != 0)
						throw new DataValidatingException("\nLogicalout9 set value not 0 or between 10.000 and 50.000. Value was " + value + ".",
							"PersistentParallelOutActivated_Logicalout9");
				logicalout9 = value;
			}
		}
		private int logicalout9 = 0;
			
		/// <summary>
		/// Mandatory not null.
		/// <exception cref="Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException">
		/// On getting: Returned value is out of bounds according to the specification.
		/// On setting: Input value is out of bounds according to the specification.
		/// </exception>
		/// </summary>
		public int Logicalout10
		{
			get 
			{
				if (10000 > logicalout10 || logicalout10 > 50000)
					if (logicalout10 != 0) 
						throw new DataValidatingException("\nLogicalout10 property not 0 or between 10.000 and 50.000.",
							"PersistentParallelOutActivated_Logicalout10");
				return logicalout10;
			}
			set 
			{
				if (10000 > value || value > 50000)
					if (value != 0)
						throw new DataValidatingException("\nLogicalout10 set value not 0 or between 10.000 and 50.000. Value was " + value + ".",
							"PersistentParallelOutActivated_Logicalout10");
				logicalout10 = value;
			}
		}
		private int logicalout10 = 0;
		#endregion readWrite properties
			
		/// <summary>
		/// Clone method that object a safe (deep) copy of this object.
		/// </summary>
		/// <returns>Returns a deep copy of this object.</returns>
		public PersistentParallelOutActivated clone()
		{
			// The copy reads every property getter and passes the values through the validating
			// constructor, so an object holding an invalid field throws here instead of being
			// copied. All fields are value types, so the copy shares no state with this object.
			return new PersistentParallelOutActivated (
				this.ProgramProcessNumber, 
				this.StepNumber, 
				this.ActivationMode, 
				this.TimeLeft,
				this.TupleState, 
				this.Logicalout1,
				this.Logicalout2,
				this.Logicalout3, 
				this.Logicalout4,
				this.Logicalout5, 
				this.Logicalout6, 
				this.Logicalout7, 
				this.Logicalout8, 
				this.Logicalout9, 
				this.Logicalout10);
		}

		/// <summary>
		/// Generates a string representation of this class.
		/// </summary>
		public override string ToString()
		{
			// Every getter runs its validation here too, so ToString throws on an object with an
			// invalid field.
			string retString =
				"PersistentParallelOutActivateds values are: ProgramProcessNumber = " + ProgramProcessNumber +
				", StepNumber = " + StepNumber +
				", ActivationMode = " + ActivationMode +
				", TimeLeft = " + TimeLeft +
				", TupleState = " + TupleState +
				", Logicalout1 = " + Logicalout1 +
				", Logicalout2 = " + Logicalout2 +
				", Logicalout3 = " + Logicalout3 +
				", Logicalout4 = " + Logicalout4 +
				", Logicalout5 = " + Logicalout5 +
				", Logicalout6 = " + Logicalout6 +
				", Logicalout7 = " + Logicalout7 +
				", Logicalout8 = " + Logicalout8 +
				", Logicalout9 = " + Logicalout9 +
				", Logicalout10 = " + Logicalout10 +
				"";
			return retString;
		}


		#region Serialize / deserialisera
		/// <summary>
		/// Special constructor that is called when the runtime deserializes object.
		/// </summary>
		public PersistentParallelOutActivated(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			// Fields are filled by SerializationHelper, not by this class's setters, which is why
			// the getters check their values again.
			SerializationHelper.deserializeObject(info, this);
		}
	
		/// <summary>
		/// This method returns all parameters that can be serialized about this PersistentParallelOutActivated object.
		/// </summary>
		public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			// What is written to the stream is decided by SerializationHelper; this method passes
			// it the object and nothing else.
			SerializationHelper.serializeObject(info, this);
		}
		#endregion Serialize / deserialisera	
	}
}
