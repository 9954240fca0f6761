/*
 * Stores one program line as a flat set of typed slots. A header holds tuple state, line type,
 * state, process number, step number, scale id and transfer id. After it come fifteen ints,
 * fifteen doubles, five strings, ten bools and five longs. Every constructor assigns through the
 * properties, so the enum and range checks and the apostrophe removal in the string setters apply
 * on construction. The integer-column constructor casts the two enum codes and maps each bool
 * column to false for 0 and true otherwise. Getters repeat the header checks, so clone and
 * ToString, which read through them, throw DataValidatingException on a bad stored value.
 */
using System;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	/// <summary>
	/// This class defines a snapshot of data that is derived from the current state 
	/// of the ProgramProcessEditor.
	/// </summary>
    [Serializable]
    public class PersistentProgramLineState : ISerializable
	{

		#region Private members

		/// <summary>
		/// Both enum fields have no initializer, so they start at the enum value 0. Whether that
		/// value is valid is checked only when TupleState or ProgramLineType is read.
		/// </summary>
		private PERSISTENT_PROGRAMLINE_TUPLE_STATE tupleState;

		private ProgramLineType programLineType;

		/// <summary>
		/// Free integer with no range check in either accessor.
		/// </summary>
		private int state = 0;

		/// <summary>
		/// The 0 defaults of the process, step and scale fields lie inside the ranges their
		/// properties enforce (-1..99, -1..25 and -1..5), so reading them on a default-built
		/// instance does not throw.
		/// </summary>
		private int programProcessNumber = 0;

		private int stepNumber = 0;

		private int scaleId = 0;

		/// <summary>
		/// Not range-checked; it is the last parameter of both full constructors and is set only by
		/// them or through TransferId.
		/// </summary>
		private long transferId = 0;

		private int int1 = 0;

		private int int2 = 0;
		
		private int int3 = 0;
		
		private int int4 = 0;
		
		private int int5 = 0;
		
		private int int6 = 0;
		
		private int int7 = 0;
		
		private int int8 = 0;
		
		private int int9 = 0;
		
		private int int10 = 0;
		
		private double double1 = (double)0;
		
		private double double2 = (double)0;
		
		private double double3 = (double)0;
		
		private double double4 = (double)0;
		
		private double double5 = (double)0;
		
		private double double6 = (double)0;
		
		private double double7 = (double)0;
		
		private double double8 = (double)0;
		
		private double double9 = (double)0;
		
		private double double10 = (double)0;
		
		/// <summary>
		/// String slots start as empty strings rather than null, so reading them on a partly built
		/// instance returns "" and ToString prints nothing after their labels.
		/// </summary>
		private string string1 = "";
		
		private string string2 = "";
		
		private string string3 = "";
		
		private string string4 = "";
		
		private string string5 = "";
		
		private bool bool1 = false;
		
		private bool bool2 = false;
		
		private bool bool3 = false;
		
		private bool bool4 = false;
		
		private bool bool5 = false;

		private long long1 = 0;
		
		private long long2 = 0;
		
		private long long3 = 0;
		
		private long long4 = 0;
		
		private long long5 = 0;

		/// <summary>
		/// These second groups of ints, doubles and bools extend the first groups. In both full
		/// constructors and in clone they come after the five longs in the argument order, not next
		/// to Int10, Double10 or Bool5.
		/// </summary>
		private int int11 = 0;

		private int int12 = 0;

		private int int13 = 0;

		private int int14 = 0;

		private int int15 = 0;

		private double double11 = 0;

		private double double12 = 0;
		
		private double double13 = 0;
		
		private double double14 = 0;
		
		private double double15 = 0;
		
		private bool bool6 = false;
		
		private bool bool7 = false;
		
		private bool bool8 = false;
		
		private bool bool9 = false;
		
		private bool bool10 = false;

        #endregion


        /// <summary>
        /// Leaves every field at its initializer: numbers 0, strings empty, bools false, and enum
        /// fields at value 0.
        /// </summary>
        public PersistentProgramLineState() { }

        /// <summary>
        /// Builds from raw database columns. Enum codes arrive as ints, bools as ints, and the
        /// transfer id comes last. Arguments are matched by position across 57 parameters, so a
        /// caller that swaps two of the same type gets no compile error, just misplaced values.
        /// </summary>
        public PersistentProgramLineState(
            int dbTupleState,
            int dbProgramLineType,
            int dbState,
            int dbProgramProcessNumber,
            int dbStepNumber,
            int dbScaleId,
            int dbInt1,
            int dbInt2,
            int dbInt3,
            int dbInt4,
            int dbInt5,
            int dbInt6,
            int dbInt7,
            int dbInt8,
            int dbInt9,
            int dbInt10,
            double dbDouble1,
            double dbDouble2,
            double dbDouble3,
            double dbDouble4,
            double dbDouble5,
            double dbDouble6,
            double dbDouble7,
            double dbDouble8,
            double dbDouble9,
            double dbDouble10,
            string dbString1,
            string dbString2,
            string dbString3,
            string dbString4,
            string dbString5,
            int dbBool1,
            int dbBool2,
            int dbBool3,
            int dbBool4,
            int dbBool5,
            long dbLong1,
            long dbLong2,
            long dbLong3,
            long dbLong4,
            long dbLong5,
            int dbInt11,
            int dbInt12,
            int dbInt13,
            int dbInt14,
            int dbInt15,
            double dbDouble11,
            double dbDouble12,
            double dbDouble13,
            double dbDouble14,
            double dbDouble15,
            int dbBool6,
            int dbBool7,
            int dbBool8,
            int dbBool9,
            int dbBool10,
            long dbTransferId)
        {
            // A cast from int to an enum always succeeds in C#, even for a number with no named
            // member. Validity is decided by the setter's Enum.IsDefined test, which throws
            // DataValidatingException for such a number.
            this.TupleState = (PERSISTENT_PROGRAMLINE_TUPLE_STATE)dbTupleState;
            this.ProgramLineType = (ProgramLineType)dbProgramLineType;
            this.State = dbState;
            // The header setters run before any slot is assigned, so a process number outside
            // -1..99, a step outside -1..25 or a scale id outside -1..5 aborts construction here.
            this.ProgramProcessNumber = dbProgramProcessNumber;
            this.StepNumber = dbStepNumber;
            this.ScaleId = dbScaleId;
            this.Int1 = dbInt1;
            this.Int2 = dbInt2;
            this.Int3 = dbInt3;
            this.Int4 = dbInt4;
            this.Int5 = dbInt5;
            this.Int6 = dbInt6;
            this.Int7 = dbInt7;
            this.Int8 = dbInt8;
            this.Int9 = dbInt9;
            this.Int10 = dbInt10;
            this.Int11 = dbInt11;
            this.Int12 = dbInt12;
            this.Int13 = dbInt13;
            this.Int14 = dbInt14;
            this.Int15 = dbInt15;
            this.Double1 = dbDouble1;
            this.Double2 = dbDouble2;
            this.Double3 = dbDouble3;
            this.Double4 = dbDouble4;
            this.Double5 = dbDouble5;
            this.Double6 = dbDouble6;
            this.Double7 = dbDouble7;
            this.Double8 = dbDouble8;
            this.Double9 = dbDouble9;
            this.Double10 = dbDouble10;
            this.Double11 = dbDouble11;
            this.Double12 = dbDouble12;
            this.Double13 = dbDouble13;
            this.Double14 = dbDouble14;
            this.Double15 = dbDouble15;
            // Each string setter calls Replace on its value, so a null column value throws
            // NullReferenceException at this point. Any apostrophes are removed before storing,
            // for example "it's" becomes "its".
            this.String1 = dbString1;
            this.String2 = dbString2;
            this.String3 = dbString3;
            this.String4 = dbString4;
            this.String5 = dbString5;

            // Only 0 maps to false; any other column value, for example 1 or -1, maps to true. The
            // same rule is repeated for Bool2 through Bool10.
            if (dbBool1 == 0)
                this.Bool1 = false;
            else
                this.Bool1 = true;

            if (dbBool2 == 0)
                this.Bool2 = false;
            else
                this.Bool2 = true;

            if (dbBool3 == 0)
                this.Bool3 = false;
            else
                this.Bool3 = true;

            if (dbBool4 == 0)
                this.Bool4 = false;
            else
                this.Bool4 = true;

            if (dbBool5 == 0)
                this.Bool5 = false;
            else
                this.Bool5 = true;
            if (dbBool6 == 0)
                this.Bool6 = false;
            else
                this.Bool6 = true;
            if (dbBool7 == 0)
                this.Bool7 = false;
            else
                this.Bool7 = true;
            if (dbBool8 == 0)
                this.Bool8 = false;
            else
                this.Bool8 = true;
            if (dbBool9 == 0)
                this.Bool9 = false;
            else
                this.Bool9 = true;
            if (dbBool10 == 0)
                this.Bool10 = false;
            else
                this.Bool10 = true;
            this.Long1 = dbLong1;
            this.Long2 = dbLong2;
            this.Long3 = dbLong3;
            this.Long4 = dbLong4;
            this.Long5 = dbLong5;
            // Assigned last even though it is declared among the header fields; with no check on
            // it, its position does not affect validation.
            this.TransferId = dbTransferId;
        }



        /// <summary>
        /// Sets only the header. Every slot and TransferId keep their initializers: zeros, false
        /// and empty strings. The enum parameters are still checked by their setters.
        /// </summary>
        public PersistentProgramLineState(
            PERSISTENT_PROGRAMLINE_TUPLE_STATE dbTupleState,
            ProgramLineType dbProgramLineType, 
            int dbState,
            int dbProgramProcessNumber,
            int dbStepNumber,
            int dbScaleId )
        {
            this.TupleState = dbTupleState;
            this.ProgramLineType = dbProgramLineType;
            this.State = dbState;
            this.ProgramProcessNumber = dbProgramProcessNumber;
            this.StepNumber = dbStepNumber;
            this.ScaleId = dbScaleId;
        }

        
        /// <summary>
        /// Typed counterpart of the integer-column constructor. Enums and bools are passed
        /// directly, and parameter order and count are identical, with the same trailing transfer
        /// id. Clone builds its copy through this overload.
        /// </summary>
        public PersistentProgramLineState(
            PERSISTENT_PROGRAMLINE_TUPLE_STATE dbTupleState,
            ProgramLineType dbProgramLineType,
            int dbState,
            int dbProgramProcessNumber,
            int dbStepNumber,
            int dbScaleId,
            int dbInt1,
            int dbInt2,
            int dbInt3,
            int dbInt4,
            int dbInt5,
            int dbInt6,
            int dbInt7,
            int dbInt8,
            int dbInt9,
            int dbInt10,
            double dbDouble1,
            double dbDouble2,
            double dbDouble3,
            double dbDouble4,
            double dbDouble5,
            double dbDouble6,
            double dbDouble7,
            double dbDouble8,
            double dbDouble9,
            double dbDouble10,
            string dbString1,
            string dbString2,
            string dbString3,
            string dbString4,
            string dbString5,
            bool dbBool1,
            bool dbBool2,
            bool dbBool3,
            bool dbBool4,
            bool dbBool5,
            long dbLong1,
            long dbLong2,
            long dbLong3,
            long dbLong4,
            long dbLong5,
            int dbInt11,
            int dbInt12,
            int dbInt13,
            int dbInt14,
            int dbInt15,
            double dbDouble11,
            double dbDouble12,
            double dbDouble13,
            double dbDouble14,
            double dbDouble15,
            bool dbBool6,
            bool dbBool7,
            bool dbBool8,
            bool dbBool9,
            bool dbBool10,
            long dbTransferId)
        {
            this.TupleState = dbTupleState;
            this.ProgramLineType = dbProgramLineType;
            this.State = dbState;
            this.ProgramProcessNumber = dbProgramProcessNumber;
            this.StepNumber = dbStepNumber;
            this.ScaleId = dbScaleId;
            this.Int1 = dbInt1;
            this.Int2 = dbInt2;
            this.Int3 = dbInt3;
            this.Int4 = dbInt4;
            this.Int5 = dbInt5;
            this.Int6 = dbInt6;
            this.Int7 = dbInt7;
            this.Int8 = dbInt8;
            this.Int9 = dbInt9;
            this.Int10 = dbInt10;
            this.Int11 = dbInt11;
            this.Int12 = dbInt12;
            this.Int13 = dbInt13;
            this.Int14 = dbInt14;
            this.Int15 = dbInt15;
            this.Double1 = dbDouble1;
            this.Double2 = dbDouble2;
            this.Double3 = dbDouble3;
            this.Double4 = dbDouble4;
            this.Double5 = dbDouble5;
            this.Double6 = dbDouble6;
            this.Double7 = dbDouble7;
            this.Double8 = dbDouble8;
            this.Double9 = dbDouble9;
            this.Double10 = dbDouble10;
            this.Double11 = dbDouble11;
            this.Double12 = dbDouble12;
            this.Double13 = dbDouble13;
            this.Double14 = dbDouble14;
            this.Double15 = dbDouble15;
            this.String1 = dbString1;
            this.String2 = dbString2;
            this.String3 = dbString3;
            this.String4 = dbString4;
            this.String5 = dbString5;
            // Bools are stored as given; no 0-or-nonzero mapping is needed on this path.
            this.Bool1 = dbBool1;
            this.Bool2 = dbBool2;
            this.Bool3 = dbBool3;
            this.Bool4 = dbBool4;
            this.Bool5 = dbBool5;
            this.Bool6 = dbBool6;
            this.Bool7 = dbBool7;
            this.Bool8 = dbBool8;
            this.Bool9 = dbBool9;
            this.Bool10 = dbBool10;
            this.Long1 = dbLong1;
            this.Long2 = dbLong2;
            this.Long3 = dbLong3;
            this.Long4 = dbLong4;
            this.Long5 = dbLong5;
            this.TransferId = dbTransferId;
        }

        #region public Properties

        /// <summary>
		/// Each row in the datbase is really two rows. This tells which one this one represents.
		/// </summary>
		public PERSISTENT_PROGRAMLINE_TUPLE_STATE TupleState
		{
			// The getter repeats the IsDefined test, so a value that reached the field without
			// passing the setter is reported when it is read rather than returned.
			get
			{
				if (Enum.IsDefined(typeof(PERSISTENT_PROGRAMLINE_TUPLE_STATE),this.tupleState) == false)
					throw new DataValidatingException("\nTupleState property not a valid enum. ",
						"PersistentProgramLineState_TupleState");
				else
					return this.tupleState;
			}
			set
			{
				// Enum.IsDefined matches the value against the enum's declared members, so a
				// number cast from an int that has no member is refused here.
				if (Enum.IsDefined(typeof(PERSISTENT_PROGRAMLINE_TUPLE_STATE),value) == false)
					throw new DataValidatingException("\nTupleState set value not a valid enum. Value was " + value + ".",
						"PersistentProgramLineState_TupleState");
				else
					this.tupleState = value;
			}
		}
		

		/// <summary>
		/// Validated exactly like TupleState, on both read and write, against the members of
		/// ProgramLineType.
		/// </summary>
		public ProgramLineType ProgramLineType
		{
			get
			{
				if (Enum.IsDefined(typeof(ProgramLineType),this.programLineType) == false)
					throw new DataValidatingException("\nProgramLineType property not a valid enum. ",
						"PersistentProgramLineState_ProgramLineType");
				else
					return this.programLineType;
			}
			set
			{
				if (Enum.IsDefined(typeof(ProgramLineType),value) == false)
					throw new DataValidatingException("\nProgramLineType set value not a valid enum. Value was " + value + ".",
						"PersistentProgramLineState_ProgramLineType");
				else
					this.programLineType = value;
			}			
		}


		public int State
		{
			get
			{
				return this.state;
			}
			set
			{
				this.state = value;
			}
		}


		/// <summary>
		/// Valid range is -1 through 99 inclusive. For example, -1 and 99 are stored, while 100
		/// throws with the value in the message.
		/// </summary>
		public int ProgramProcessNumber
		{
			get
			{
				if ( ( -1 > this.programProcessNumber ) ||
					 ( this.programProcessNumber > 99))
					throw new DataValidatingException("\nProgramProcessNumber property not between -1 and 99.",
						"PersistentProgramLineState_ProgramProcessNumber");
				else
					return this.programProcessNumber;
			}
			set
			{
				if ( ( -1 > value ) ||
					 ( value > 99))
					throw new DataValidatingException("\nProgramProcessNumber set value not between -1 and 99. Value was " + value + ".",
						"PersistentProgramLineState_ProgramProcessNumber");
				else
					this.programProcessNumber = value;
			}
		}


		/// <summary>
		/// Valid range is -1 through 25 inclusive. For example, 26 or -2 throws
		/// DataValidatingException.
		/// </summary>
		public int StepNumber
		{
			get
			{
				if ( (-1 > this.stepNumber) || 
					(this.stepNumber > 25))
					throw new DataValidatingException("\nStepNumber property not between -1 and 25.",
						"PersistentProgramLineState_StepNumber");
				else
					return this.stepNumber;
			}
			set
			{
				if ((-1 > value) || 
					(value > 25) )
					throw new DataValidatingException("\nStepNumber set value not between -1 and 25. Value was " + value + ".",
						"PersistentProgramLineState_StepNumber");
				else
					this.stepNumber = value;
			}
		}

		
		/// <summary>
		/// The test admits -1 through 5 inclusive. For example, 5 and -1 are stored, while 6 or -2
		/// throw.
		/// </summary>
		public int ScaleId
		{
			get
			{
				if ( (-1 > this.scaleId) || (this.scaleId > 5))
				{
					throw new DataValidatingException("\nScaleId property not between 0 and 5.",
						"PersistentProgramLineState_ScaleId");
				}
				else
				{
					return this.scaleId;
				}
			}
			set
			{
				if ( (-1 > value) || (value > 5))
				{
					throw new DataValidatingException("\nScaleId set value not between 0 and 5. Value was " + value + ".",
						"PersistentProgramLineState_ScaleId");
				}
				else
				{
					this.scaleId = value;
				}
			}
		}


        /// <summary>
        /// Any long is accepted. The class applies no uniqueness or sign rule to it.
        /// </summary>
        public long TransferId
        {
            get
            {
                return this.transferId;
            }
            set
            {
                this.transferId = value;
            }
        }

        /// <summary>
        /// Int1 to Int15 are free slots with no range check, so any int round-trips unchanged.
        /// </summary>
        public int Int1
        {
            get
            {
                return this.int1;
            }
            set
            {
                this.int1 = value;
            }
        }


        public int Int2
        {
            get
            {
                return this.int2;
            }
            set
            {
                this.int2 = value;
            }
        }


        public int Int3
        {
            get
            {
                return this.int3;
            }
            set
            {
                this.int3 = value;
            }
        }


        public int Int4
        {
            get
            {
                return this.int4;
            }
            set
            {
                this.int4 = value;
            }
        }

        public int Int5
        {
            get
            {
                return this.int5;
            }
            set
            {
                this.int5 = value;
            }
        }

        public int Int6
        {
            get
            {
                return this.int6;
            }
            set
            {
                this.int6 = value;
            }
        }

        public int Int7
        {
            get
            {
                return this.int7;
            }
            set
            {
                this.int7 = value;
            }
        }


        public int Int8
        {
            get
            {
                return this.int8;
            }
            set
            {
                this.int8 = value;
            }
        }


        public int Int9
        {
            get
            {
                return this.int9;
            }
            set
            {
                this.int9 = value;
            }
        }


        public int Int10
        {
            get
            {
                return this.int10;
            }
            set
            {
                this.int10 = value;
            }
        }

        /// <summary>
        /// Second int group. Its parameters sit after Long5 in both full constructors.
        /// </summary>
        public int Int11
        {
            get
            {
                return this.int11;
            }
            set
            {
                this.int11 = value;
            }
        }


        public int Int12
        {
            get
            {
                return this.int12;
            }
            set
            {
                this.int12 = value;
            }
        }


        public int Int13
        {
            get
            {
                return this.int13;
            }
            set
            {
                this.int13 = value;
            }
        }


        public int Int14
        {
            get
            {
                return this.int14;
            }
            set
            {
                this.int14 = value;
            }
        }

        public int Int15
        {
            get
            {
                return this.int15;
            }
            set
            {
                this.int15 = value;
            }
        }

        /// <summary>
        /// Double slots store any double as given, including NaN and infinities, since no accessor
        /// checks them.
        /// </summary>
        public double Double1
        {
            get
            {
                return this.double1;
            }
            set
            {
                this.double1 = value;
            }
        }


        public double Double2
        {
            get
            {
                return this.double2;
            }
            set
            {
                this.double2 = value;
            }
        }


        public double Double3
        {
            get
            {
                return this.double3;
            }
            set
            {
                this.double3 = value;
            }
        }


        public double Double4
        {
            get
            {
                return this.double4;
            }
            set
            {
                this.double4 = value;
            }
        }


        public double Double5
        {
            get
            {
                return this.double5;
            }
            set
            {
                this.double5 = value;
            }
        }


        public double Double6
        {
            get
            {
                return this.double6;
            }
            set
            {
                this.double6 = value;
            }
        }


        public double Double7
        {
            get
            {
                return this.double7;
            }
            set
            {
                this.double7 = value;
            }
        }


        public double Double8
        {
            get
            {
                return this.double8;
            }
            set
            {
                this.double8 = value;
            }
        }


        public double Double9
        {
            get
            {
                return this.double9;
            }
            set
            {
                this.double9 = value;
            }
        }


        public double Double10
        {
            get
            {
                return this.double10;
            }
            set
            {
                this.double10 = value;
            }
        }

        /// <summary>
        /// Second double group. Its parameters sit after Int15 in both full constructors.
        /// </summary>
        public double Double11
        {
            get
            {
                return this.double11;
            }
            set
            {
                this.double11 = value;
            }
        }

        public double Double12
        {
            get
            {
                return this.double12;
            }
            set
            {
                this.double12 = value;
            }
        }

        public double Double13
        {
            get
            {
                return this.double13;
            }
            set
            {
                this.double13 = value;
            }
        }

        public double Double14
        {
            get
            {
                return this.double14;
            }
            set
            {
                this.double14 = value;
            }
        }

        public double Double15
        {
            get
            {
                return this.double15;
            }
            set
            {
                this.double15 = value;
            }
        }

        /// <summary>
        /// Replace removes every apostrophe anywhere in the value, not just at the ends, so the
        /// getter returns the stripped text and a later read never shows one. A null value throws
        /// NullReferenceException before anything is stored, leaving the old value in place.
        /// </summary>
        public string String1
        {
            get
            {
                return this.string1;
            }
            set
            {
                // quotes are not allowed as they interfere with the storing of programlines in the db
                value = value.Replace("'", "");
                this.string1 = value;
            }
        }


        /// <summary>
        /// Same apostrophe stripping and null behaviour as String1.
        /// </summary>
        public string String2
        {
            get
            {
                return this.string2;
            }
            set
            {
                // quotes are not allowed as they interfere with the storing of programlines in the db
                value = value.Replace("'", "");
                this.string2 = value;
            }
        }


        /// <summary>
        /// Same apostrophe stripping and null behaviour as String1.
        /// </summary>
        public string String3
        {
            get
            {
                return this.string3;
            }
            set
            {
                // quotes are not allowed as they interfere with the storing of programlines in the db
                value = value.Replace("'", "");
                this.string3 = value;
            }
        }


        /// <summary>
        /// Same apostrophe stripping and null behaviour as String1.
        /// </summary>
        public string String4
        {
            get
            {
                return this.string4;
            }
            set
            {
                // quotes are not allowed as they interfere with the storing of programlines in the db
                value = value.Replace("'", "");
                this.string4 = value;
            }
        }


        /// <summary>
        /// Same apostrophe stripping and null behaviour as String1.
        /// </summary>
        public string String5
        {
            get
            {
                return this.string5;
            }
            set
            {
                // quotes are not allowed as they interfere with the storing of programlines in the db
                value = value.Replace("'", "");
                this.string5 = value;
            }
        }

        
        /// <summary>
        /// Bool slots are stored as given. The 0 or nonzero mapping happens only in the
        /// integer-column constructor.
        /// </summary>
        public bool Bool1
        {
            get
            {
                return this.bool1;
            }
            set
            {
                this.bool1 = value;
            }
        }


        public bool Bool2
        {
            get
            {
                return this.bool2;
            }
            set
            {
                this.bool2 = value;
            }
        }


        public bool Bool3
        {
            get
            {
                return this.bool3;
            }
            set
            {
                this.bool3 = value;
            }
        }

        
        public bool Bool4
        {
            get
            {
                return this.bool4;
            }
            set
            {
                this.bool4 = value;
            }
        }

        
        public bool Bool5
        {
            get
            {
                return this.bool5;
            }
            set
            {
                this.bool5 = value;
            }
        }

        /// <summary>
        /// Second bool group. Its parameters sit after Double15 in both full constructors.
        /// </summary>
        public bool Bool6
        {
            get
            {
                return this.bool6;
            }
            set
            {
                this.bool6 = value;
            }
        }


        public bool Bool7
        {
            get
            {
                return this.bool7;
            }
            set
            {
                this.bool7 = value;
            }
        }

        public bool Bool8
        {
            get
            {
                return this.bool8;
            }
            set
            {
                this.bool8 = value;
            }
        }

        
        public bool Bool9
        {
            get
            {
                return this.bool9;
            }
            set
            {
                this.bool9 = value;
            }
        }


        public bool Bool10
        {
            get
            {
                return this.bool10;
            }
            set
            {
                this.bool10 = value;
            }
        }

        /// <summary>
        /// Long slots store any long unchanged; none are checked.
        /// </summary>
        public long Long1
        {
            get
            {
                return this.long1;
            }
            set
            {
                this.long1 = value;
            }
        }


        public long Long2
        {
            get
            {
                return this.long2;
            }
            set
            {
                this.long2 = value;
            }
        }


        public long Long3
        {
            get
            {
                return this.long3;
            }
            set
            {
                this.long3 = value;
            }
        }


        public long Long4
        {
            get
            {
                return this.long4;
            }
            set
            {
                this.long4 = value;
            }
        }


        public long Long5
        {
            get
            {
                return this.long5;
            }
            set
            {
                this.long5 = value;
            }
        }
		
		#endregion public Properties

        /// <summary>
        /// Reads every value through its getter and passes it to the typed full constructor. The
        /// header checks therefore run on read and again on write. The strings, already stripped,
        /// pass through Replace unchanged, and since strings are immutable, sharing them is
        /// harmless. Values must follow that constructor's parameter order, with the second groups
        /// after the longs and TransferId last.
        /// </summary>
        public PersistentProgramLineState clone()
        {
            PersistentProgramLineState retVal = new PersistentProgramLineState(
                this.TupleState,
                this.ProgramLineType,
                this.State,
                this.ProgramProcessNumber,
                this.StepNumber,
                this.ScaleId,
                this.Int1,
                this.Int2,
                this.Int3,
                this.Int4,
                this.Int5,
                this.Int6,
                this.Int7,
                this.Int8,
                this.Int9,
                this.Int10,
                 this.Double1,
                 this.Double2,
                 this.Double3,
                 this.Double4,
                 this.Double5,
                 this.Double6,
                 this.Double7,
                 this.Double8,
                this.Double9,
                this.Double10,
                this.String1,
                this.String2,
                this.String3,
                this.String4,
                this.String5,
                this.Bool1,
                this.Bool2,
                this.Bool3,
                this.Bool4,
                this.Bool5,
                 this.Long1,
                  this.Long2,
                   this.Long3,
                    this.Long4,
                     this.Long5,
                     Int11,
                     Int12,
                     Int13,
                     Int14,
                     Int15,
                     Double11,
                     Double12,
                     Double13,
                     Double14,
                     Double15,
                     Bool6,
                     Bool7,
                     Bool8,
                     Bool9,
                     Bool10,
                     TransferId);
            return retVal;
        }

        /// <summary>
        /// Reads through the getters, so an invalid stored header value makes this throw instead of
        /// producing text. Enums print as member names and bools as True or False. Doubles use the
        /// current culture's format, so 1.5 may appear as 1,5.
        /// </summary>
        public override string ToString()
        {
            string retVal =
                "PersistentProgramLineStates values are: " +
                "TupleState = " + this.TupleState +
                ", ProgramLineType = " + this.ProgramLineType +
                ", State = " + this.State +
                ", ProgramProcessNumber = " + this.ProgramProcessNumber +
                ", StepNumber = " + this.StepNumber +
                ", ScaleId = " + this.ScaleId +
                ", Int1 = " + this.Int1 +
                ", Int2 = " + this.Int2 +
                ", Int3 = " + this.Int3 +
                ", Int4 = " + this.Int4 +
                ", Int5 = " + this.Int5 +
                ", Int6 = " + this.Int6 +
                ", Int7 = " + this.Int7 +
                ", Int8 = " + this.Int8 +
                ", Int9 = " + this.Int9 +
                ", Int10 = " + this.Int10 +
                ", Int11 = " + this.Int11 +
                ", Int12 = " + this.Int12 +
                ", Int13 = " + this.Int13 +
                ", Int14 = " + this.Int14 +
                ", Int15 = " + this.Int15 +
                ", Double1 = " + this.Double1 +
                ", Double2 = " + this.Double2 +
                ", Double3 = " + this.Double3 +
                ", Double4 = " + this.Double4 +
                ", Double5 = " + this.Double5 +
                ", Double6 = " + this.Double6 +
                ", Double7 = " + this.Double7 +
                ", Double8 = " + this.Double8 +
                ", Double9 = " + this.Double9 +
                ", Double10 = " + this.Double10 +
                ", Double11 = " + this.Double11 +
                ", Double12 = " + this.Double12 +
                ", Double13 = " + this.Double13 +
                ", Double14 = " + this.Double14 +
                ", Double15 = " + this.Double15 +
                ", String1 = " + this.String1 +
                ", String2 = " + this.String2 +
                ", String3 = " + this.String3 +
                ", String4 = " + this.String4 +
                ", String5 = " + this.String5 +
                ", Bool1 = " + this.Bool1 +
                ", Bool2 = " + this.Bool2 +
                ", Bool3 = " + this.Bool3 +
                ", Bool4 = " + this.Bool4 +
                ", Bool5 = " + this.Bool5 +
                ", Bool6 = " + this.Bool6 +
                ", Bool7 = " + this.Bool7 +
                ", Bool8 = " + this.Bool8 +
                ", Bool9 = " + this.Bool9 +
                ", Bool10 = " + this.Bool10 +
                ", Long1 = " + this.Long1 +
                ", Long2 = " + this.Long2 +
                ", Long3 = " + this.Long3 +
                ", Long4 = " + this.Long4 +
                ", Long5 = " + this.Long5 +
                ", TransferId = " + this.TransferId + "";

            return retVal;
        }




        #region ISerializable code

        /// <summary>
        /// Called by runtime serialization to rebuild an instance from the SerializationInfo that
        /// GetObjectData filled; reading the values is handed to SerializationHelper.
        /// </summary>
        public PersistentProgramLineState(SerializationInfo info, StreamingContext context)
        {
            SerializationHelper.deserializeObject(info, this);
        }

        /// <summary>
        /// Fills the SerializationInfo through SerializationHelper; the deserialization constructor
        /// above reads the same info back.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            SerializationHelper.serializeObject(info, this);
        }

        #endregion ISerializable code


    }
}
