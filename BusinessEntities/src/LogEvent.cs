/*
 * Holds one log record: a timestamp, entry type, log group, scale, process and step numbers, a
 * weight, five generic slots each of int, double, enum and long, and several strings. Setters
 * check ranges and enum membership and throw DataValidatingException on bad input, and each
 * checked getter repeats the same test on the stored field. The four value constructors assign
 * through these setters, so they validate the same way, while clone and ToString read back through
 * the getters. Whenever m_list is set, every setter reports an ItemChanged event with this item's
 * index to the owning LogEventList_Adv. Serialization in both directions is handed to
 * SerializationHelper.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	/// <summary>
	/// Because the class also implements ISerializable, the formatter calls GetObjectData and the
	/// (SerializationInfo, StreamingContext) constructor instead of copying fields itself.
	/// </summary>
	[Serializable()] 
	public class LogEvent : ISerializable
	{
		/// <summary>
		/// Stays at DateTime's default (tick 0) until a constructor or the DatoTid setter assigns
		/// it; the raw-tick constructor depends on that zero base.
		/// </summary>
		private DateTime datoTid;
		private int id = 0;
		private LOGEVENT_ENTRY_TYPE logEntryType;
		/// <summary>
		/// Starts at -1, which is the lowest value the RetAf check accepts, so an object that never
		/// sets it still reads without throwing.
		/// </summary>
		private int retAf = -1;
		private LOGEVENT_LOG_GROUP logGroup;
		/// <summary>
		/// These three defaults of 0 sit inside the ranges enforced by ScaleNo (0–5),
		/// ProgramProcessNo (0–99) and StepNo (0–25).
		/// </summary>
		private int scaleNo = 0;
		private int programProcessNo = 0;
		private int stepNo = 0;
		private double scaleActualWeight = 0.0;
		private int int1 = 0;
		private int int2 = 0;
		private int int3 = 0;
		private int int4 = 0;
		private int int5 = 0;
		private double double1 = 0.0;
		private double double2 = 0.0;
		private double double3 = 0.0;
		private double double4 = 0.0;
		private double double5 = 0.0;
		/// <summary>
		/// These enum fields start at the enum's zero value; if LOGEVENT_ENUM_DESCRIPTION has no
		/// member equal to 0, reading Enum1–Enum5 on an object that never set them throws.
		/// LogEntryType and LogGroup behave the same way for their own enums.
		/// </summary>
		private LOGEVENT_ENUM_DESCRIPTION enum1;
		private LOGEVENT_ENUM_DESCRIPTION enum2;
		private LOGEVENT_ENUM_DESCRIPTION enum3;
		private LOGEVENT_ENUM_DESCRIPTION enum4;
		private LOGEVENT_ENUM_DESCRIPTION enum5;
		private long long1 = 0;
		private long long2 = 0;
		private long long3 = 0;
		private long long4 = 0;
		private long long5 = 0;
		/// <summary>
		/// The string fields start non-null, so getters on a fresh object return an empty string
		/// rather than null.
		/// </summary>
		private string smsnumber = string.Empty;
		private string string1 = "";
		private string string2 = "";
		private string description = "";
		private string logGroup_Gui = "";
		/// <summary>
		/// Has no access modifier, so it is private like the other fields.
		/// </summary>
		string username = "";

		//Internal use only
		[NonSerialized()] internal System.Collections.IList m_list = null;

		/// <summary>
		/// Builds a full record from already-typed values. Every assignment goes through a property
		/// setter, so any out-of-range or undefined value throws DataValidatingException partway
		/// through construction. Description and LogGroup_Gui are not parameters and keep their
		/// empty defaults.
		/// </summary>
		public LogEvent( int dbId, DateTime dbDatoTid, LOGEVENT_ENTRY_TYPE dbLogEntryType, int dbRetAf, string dbUsername, LOGEVENT_LOG_GROUP dbLogGroup, int dbScaleNo, int dbProgramProcessNo, int dbStepNo, double dbScaleActualWeight, int dbInt1, int dbInt2, int dbInt3, int dbInt4, int dbInt5, double dbDouble1, double dbDouble2, double dbDouble3, double dbDouble4, double dbDouble5, LOGEVENT_ENUM_DESCRIPTION dbEnum1, LOGEVENT_ENUM_DESCRIPTION dbEnum2, LOGEVENT_ENUM_DESCRIPTION dbEnum3, LOGEVENT_ENUM_DESCRIPTION dbEnum4, LOGEVENT_ENUM_DESCRIPTION dbEnum5, long dbLong1, long dbLong2, long dbLong3, long dbLong4, long dbLong5, String dbSmsNumber, string dbString1, String dbString2 )
		{
			this.Id = dbId;
			this.DatoTid = new DateTime();
			this.DatoTid = dbDatoTid;
			this.LogEntryType = dbLogEntryType;
			this.RetAf = dbRetAf;
			// The Username setter calls Replace on its value, so a null would throw; skipping it
			// leaves username at its empty default instead.
			if( dbUsername != null )
			{
				this.Username = dbUsername;
			}
			this.LogGroup = dbLogGroup;
			this.ScaleNo = dbScaleNo;
			this.ProgramProcessNo = dbProgramProcessNo;
			this.StepNo = dbStepNo;
			this.ScaleActualWeight = dbScaleActualWeight;

			this.Int1 = dbInt1;
			this.Int2 = dbInt2;
			this.Int3 = dbInt3;
			this.Int4 = dbInt4;
			this.Int5 = dbInt5;
			this.Double1 = dbDouble1;
			this.Double2 = dbDouble2;
			this.Double3 = dbDouble3;
			this.Double4 = dbDouble4;
			this.Double5 = dbDouble5;
			this.Enum1 = dbEnum1;
			this.Enum2 = dbEnum2;
			this.Enum3 = dbEnum3;
			this.Enum4 = dbEnum4;
			this.Enum5 = dbEnum5;

			this.Long1 = dbLong1;
			this.Long2 = dbLong2;
			this.Long3 = dbLong3;
			this.Long4 = dbLong4;
			this.Long5 = dbLong5;
			// Unlike Username, these three are assigned even when the argument is null, and the
			// Replace call in each setter then throws a NullReferenceException.
			this.SMSNumber = dbSmsNumber;
			this.String1 = dbString1;
			this.String2 = dbString2;
		}

		/// <summary>
		/// Builds a record from raw numeric columns: the time as a tick count and each enum as its
		/// int value. Username is not a parameter and stays empty.
		/// </summary>
		public LogEvent( int dbId, long dbDatoTid, int dbLogEntryType, int dbRetAf, int dbLogGroup, int dbScaleNo, int dbProgramProcessNo, int dbStepNo, double dbScaleActualWeight, int dbInt1, int dbInt2, int dbInt3, int dbInt4, int dbInt5, double dbDouble1, double dbDouble2, double dbDouble3, double dbDouble4, double dbDouble5, int dbEnum1, int dbEnum2, int dbEnum3, int dbEnum4, int dbEnum5, long dbLong1, long dbLong2, long dbLong3, long dbLong4, long dbLong5, String dbSmsNumber, String dbString1, String dbString2 )
		{
			this.Id = dbId;
			// Resetting the field to tick 0 first means the next line's AddTicks yields a DateTime
			// whose Ticks equal dbDatoTid exactly; for example dbDatoTid = 0 gives midnight on 1
			// January of year 1. The result has an unspecified Kind.
			this.DatoTid = new DateTime();
			this.DatoTid = datoTid.AddTicks( dbDatoTid );
			// A plain cast accepts any int; membership is checked only by the LogEntryType setter,
			// so a number with no named member throws DataValidatingException here rather than
			// being stored.
			this.LogEntryType = ( LOGEVENT_ENTRY_TYPE )dbLogEntryType;
			this.RetAf = dbRetAf;
			this.LogGroup = ( LOGEVENT_LOG_GROUP )dbLogGroup;
			this.ScaleNo = dbScaleNo;
			this.ProgramProcessNo = dbProgramProcessNo;
			this.StepNo = dbStepNo;
			this.ScaleActualWeight = dbScaleActualWeight;

			this.Int1 = dbInt1;
			this.Int2 = dbInt2;
			this.Int3 = dbInt3;
			this.Int4 = dbInt4;
			this.Int5 = dbInt5;
			this.Double1 = dbDouble1;
			this.Double2 = dbDouble2;
			this.Double3 = dbDouble3;
			this.Double4 = dbDouble4;
			this.Double5 = dbDouble5;
			// The same applies to these five: each int is cast without checks and then rejected by
			// the Enum setter if it names no defined member.
			this.Enum1 = ( LOGEVENT_ENUM_DESCRIPTION )dbEnum1;
			this.Enum2 = ( LOGEVENT_ENUM_DESCRIPTION )dbEnum2;
			this.Enum3 = ( LOGEVENT_ENUM_DESCRIPTION )dbEnum3;
			this.Enum4 = ( LOGEVENT_ENUM_DESCRIPTION )dbEnum4;
			this.Enum5 = ( LOGEVENT_ENUM_DESCRIPTION )dbEnum5;

			this.Long1 = dbLong1;
			this.Long2 = dbLong2;
			this.Long3 = dbLong3;
			this.Long4 = dbLong4;
			this.Long5 = dbLong5;
			this.SMSNumber = dbSmsNumber;
			this.String1 = dbString1;
			this.String2 = dbString2;
		}

		/// <summary>
		/// Stamps the record with the current local time. Id stays 0, RetAf -1, Username empty and
		/// all generic slots at their defaults.
		/// </summary>
		public LogEvent( LOGEVENT_ENTRY_TYPE dbLogEntryType, LOGEVENT_LOG_GROUP dbLogGroup, int dbScaleNo, int dbProgramProcessNo, int dbStepNo, double dbScaleActualWeight )
		{
			this.DatoTid = DateTime.Now;
			this.LogEntryType = dbLogEntryType;
			this.LogGroup = dbLogGroup;
			this.ScaleNo = dbScaleNo;
			this.ProgramProcessNo = dbProgramProcessNo;
			this.StepNo = dbStepNo;
			this.ScaleActualWeight = dbScaleActualWeight;
		}

		/// <summary>
		/// Records a caller-supplied time with two int values; process, step, weight and the other
		/// slots stay at their defaults.
		/// </summary>
		public LogEvent( System.DateTime date, LOGEVENT_ENTRY_TYPE dbLogEntryType, LOGEVENT_LOG_GROUP dbLogGroup, int dbScaleNo, int dbRetAf, int int1, int int2 )
		{
			this.DatoTid = date;
			this.LogEntryType = dbLogEntryType;
			this.LogGroup = dbLogGroup;
			this.ScaleNo = dbScaleNo;

			this.Int1 = int1;
			this.Int2 = int2;
			this.RetAf = dbRetAf;
		}

		/// <summary>
		/// Leaves every field at its initializer; the enum fields then depend on their zero value
		/// being defined, as noted on the field declarations.
		/// </summary>
		public LogEvent()
		{
		}

		/// <exception cref="Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException"/>
		public System.Int32 Id
		{
			get
			{
				// The getter repeats the setter's rule so that a negative id that reached the
				// field without passing through the setter is still reported on read.
				if( this.id < 0 )
				{
					throw new DataValidatingException( "\nId property less than 0.", "LogEvent_Id" );
				}
				return this.id;
			}
			set
			{
				// Zero is accepted, and the value-only constructors leave Id at 0; only negatives
				// throw, e.g. -1.
				if( value < 0 )
				{
					throw new DataValidatingException( "\nId set value less than 0. Value was " + value + ".", "LogEvent_Id" );
				}
				this.id = value;
				// Notification runs only after the new value is stored, so a listener reading the
				// item sees the updated value. If the item is not actually in m_list, IndexOf
				// returns -1 and that index is sent.
				if( this.m_list != null )
				{
					this.InvokeListChanged( new ListChangedEventArgs( ListChangedType.ItemChanged, this.m_list.IndexOf( this ) ) );
				}
			}
		}

		/// <exception cref="Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException"/>
		public System.DateTime DatoTid
		{
			get
			{
				if( 0 > this.datoTid.Hour || this.datoTid.Hour > 23 || 0 > this.datoTid.Minute || this.datoTid.Minute > 59)
				{
					throw new DataValidatingException( "\nDatoTid property not a valid DateTime objekt.", "LogEvent_DatoTid" );
				}
				return this.datoTid;
			}
			set
			{
				if( 0 > value.Hour || value.Hour > 23 || 0 > value.Minute || value.Minute > 59)
				{
					throw new DataValidatingException( "\nDatoTid set value not a valid DateTime objekt. Value was " + value + ".", "LogEvent_DatoTid" );
				}
				this.datoTid = value;
				if( this.m_list != null )
				{
					this.InvokeListChanged( new ListChangedEventArgs( ListChangedType.ItemChanged, this.m_list.IndexOf( this ) ) );
				}
			}
		}

		/// <exception cref="Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException"/>
		public LOGEVENT_ENTRY_TYPE LogEntryType
		{
			get
			{
				// Enum.IsDefined succeeds only for a value equal to a single named member; any
				// other number cast to the enum fails.
				if( !Enum.IsDefined( typeof( LOGEVENT_ENTRY_TYPE ), this.logEntryType ) )
				{
					throw new DataValidatingException( "\nLogEntryType property not a valid enum. ", "LogEvent_LogEntryType" );
				}
				return this.logEntryType;

			}
			set
			{
				if( !Enum.IsDefined( typeof( LOGEVENT_ENTRY_TYPE ), value ) )
				{
					throw new DataValidatingException( "\nLogEntryType set value not a valid enum. Value was " + value + ".", "LogEvent_LogEntryType" );
				}
				this.logEntryType = value;
				if( this.m_list != null )
				{
					this.InvokeListChanged( new ListChangedEventArgs( ListChangedType.ItemChanged, this.m_list.IndexOf( this ) ) );
				}
			}
		}

		/// <exception cref="Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException"/>
		public System.Int32 RetAf
		{
			get
			{
				// RetAf allows -1 and upward; for example -1 and 0 pass, -2 throws.
				if( this.retAf < -1 )
				{
					throw new DataValidatingException( "\nRetAf property less than -1.", "LogEvent_RetAf" );
				}
				return this.retAf;
			}
			set
			{
				if( value < -1 )
				{
					throw new DataValidatingException( "\nRetAf set value less than -1. Value was " + value + ".", "LogEvent_RetAf" );
				}
				this.retAf = value;
				if( this.m_list != null )
				{
					this.InvokeListChanged( new ListChangedEventArgs( ListChangedType.ItemChanged, this.m_list.IndexOf( this ) ) );
				}
			}
		}

		public string Username
		{
			get
			{
				return this.username;
			}
			set
			{
				// Every single quote is removed before storing, so a'b becomes ab. A null value
				// throws here, because Replace is called on it.
				value = value.Replace( "'", "" );
				this.username = value;
				if( this.m_list != null )
				{
					this.InvokeListChanged( new ListChangedEventArgs( ListChangedType.ItemChanged, this.m_list.IndexOf( this ) ) );
				}
			}
		}

		public string SMSNumber
		{
			get
			{
				return this.smsnumber;
			}
			set
			{
				// Single quotes are stripped the same way as in Username, with the same exception
				// on null.
				value = value.Replace( "'", "" );
				this.smsnumber = value;
				if( this.m_list != null )
				{
					this.InvokeListChanged( new ListChangedEventArgs( ListChangedType.ItemChanged, this.m_list.IndexOf( this ) ) );
				}
			}
		}

		/// <exception cref="Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException"/>
		public LOGEVENT_LOG_GROUP LogGroup
		{
			get
			{
				if( !Enum.IsDefined( typeof( LOGEVENT_LOG_GROUP ), this.logGroup ) )
				{
					throw new DataValidatingException( "\nLogGroup property not a valid enum. ", "LogEvent_LogGroup" );
				}
				return this.logGroup;
			}
			set
			{
				if( !Enum.IsDefined( typeof( LOGEVENT_LOG_GROUP ), value ) )
				{
					throw new DataValidatingException( "\nLogGroup set value not a valid enum. Value was " + value + ".", "LogEvent_LogGroup" );
				}
				this.logGroup = value;
				if( this.m_list != null )
				{
					this.InvokeListChanged( new ListChangedEventArgs( ListChangedType.ItemChanged, this.m_list.IndexOf( this ) ) );
				}
			}
		}

		/// <exception cref="Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException"/>
		public System.Int32 ScaleNo
		{
			get
			{
				// ScaleNo is inclusive on both ends: 0 and 5 pass, 6 or -1 throws.
				if( 0 > this.scaleNo || this.scaleNo > 5 )
				{
					throw new DataValidatingException( "\nScaleNo property not between 0 and 5.", "LogEvent_ScaleNo" );
				}
				return this.scaleNo;
			}
			set
			{
				if( 0 > value || value > 5 )
				{
					throw new DataValidatingException( "\nScaleNo set value not between 0 and 5. Value was " + value + ".", "LogEvent_ScaleNo" );
				}
				this.scaleNo = value;
				if( this.m_list != null )
				{
					this.InvokeListChanged( new ListChangedEventArgs( ListChangedType.ItemChanged, this.m_list.IndexOf( this ) ) );
				}
			}
		}

		/// <exception cref="Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException"/>
		public System.Int32 ProgramProcessNo
		{
			get
			{
				// ProgramProcessNo accepts 0 through 99 inclusive; 100 throws.
				if( 0 > this.programProcessNo || this.programProcessNo > 99 )
				{
					throw new DataValidatingException( "\nProgramProcessNo property not between 0 and 99.", "LogEvent_ProgramProcessNo" );
				}
				return this.programProcessNo;
			}
			set
			{
				if( 0 > value || value > 99 )
				{
					throw new DataValidatingException( "\nProgramProcessNo set value not between 0 and 99. Value was " + value + ".", "LogEvent_ProgramProcessNo" );
				}
				this.programProcessNo = value;
				if( this.m_list != null )
				{
					this.InvokeListChanged( new ListChangedEventArgs( ListChangedType.ItemChanged, this.m_list.IndexOf( this ) ) );
				}
			}
		}

		/// <exception cref="Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException"/>
		public System.Int32 StepNo
		{
			get
			{
				// StepNo accepts 0 through 25 inclusive; 26 throws.
				if( 0 > this.stepNo || this.stepNo > 25 )
				{
					throw new DataValidatingException( "\nStepNo property not between 0 and 25.", "LogEvent_StepNo" );
				}
				return this.stepNo;
			}
			set
			{
				if( 0 > value || value > 25 )
				{
					throw new DataValidatingException( "\nStepNo set value not between 0 and 25. Value was " + value + ".", "LogEvent_StepNo" );
				}
				this.stepNo = value;
				if( this.m_list != null )
				{
					this.InvokeListChanged( new ListChangedEventArgs( ListChangedType.ItemChanged, this.m_list.IndexOf( this ) ) );
				}
			}
		}

		/// <exception cref="Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException"/>
		public System.Double ScaleActualWeight
		{
			get
			{
				// Only the upper limit is tested, so a negative weight such as -5.0 is returned
				// normally; NaN also passes because any comparison with NaN is false.
				if( this.scaleActualWeight > 99999.9999 )
				{
					throw new DataValidatingException( "\nScaleActualWeight property not between 0 and 99.999,9999.", "LogEvent_ScaleActualWeight" );
				}
				return this.scaleActualWeight;
			}
			set
			{
				// 99999.9999 itself is accepted; 100000.0 throws. Negative values and NaN are
				// stored without error.
				if( value > 99999.9999 )
				{
					throw new DataValidatingException( "\nScaleActualWeight set value not between 0 and 99.999,9999. Value was " + value + ".", "LogEvent_ScaleActualWeight" );
				}
				this.scaleActualWeight = value;
				if( this.m_list != null )
				{
					this.InvokeListChanged( new ListChangedEventArgs( ListChangedType.ItemChanged, this.m_list.IndexOf( this ) ) );
				}
			}
		}

		/// <summary>
		/// The Long, Int and Double slots carry no checks; any value is stored, and the setter
		/// still raises the list notification.
		/// </summary>
		public System.Int64 Long1
		{
			get
			{
				return this.long1;
			}
			set
			{
				this.long1 = value;
				if( this.m_list != null )
				{
					this.InvokeListChanged( new ListChangedEventArgs( ListChangedType.ItemChanged, this.m_list.IndexOf( this ) ) );
				}
			}
		}

		public System.Int64 Long2
		{
			get
			{
				return this.long2;
			}
			set
			{
				this.long2 = value;
				if( this.m_list != null )
				{
					this.InvokeListChanged( new ListChangedEventArgs( ListChangedType.ItemChanged, this.m_list.IndexOf( this ) ) );
				}
			}
		}

		public System.Int64 Long3
		{
			get
			{
				return this.long3;
			}
			set
			{
				this.long3 = value;
				if( this.m_list != null )
				{
					this.InvokeListChanged( new ListChangedEventArgs( ListChangedType.ItemChanged, this.m_list.IndexOf( this ) ) );
				}
			}
		}

		public System.Int64 Long4
		{
			get
			{
				return this.long4;
			}
			set
			{
				this.long4 = value;
				if( this.m_list != null )
				{
					this.InvokeListChanged( new ListChangedEventArgs( ListChangedType.ItemChanged, this.m_list.IndexOf( this ) ) );
				}
			}
		}

		public System.Int64 Long5
		{
			get
			{
				return this.long5;
			}
			set
			{
				this.long5 = value;
				if( this.m_list != null )
				{
					this.InvokeListChanged( new ListChangedEventArgs( ListChangedType.ItemChanged, this.m_list.IndexOf( this ) ) );
				}
			}
		}

		public System.Int32 Int1
		{
			get
			{
				return this.int1;
			}
			set
			{
				this.int1 = value;
				if( this.m_list != null )
				{
					this.InvokeListChanged( new ListChangedEventArgs( ListChangedType.ItemChanged, this.m_list.IndexOf( this ) ) );
				}
			}
		}

		public System.Int32 Int2
		{
			get
			{
				return this.int2;
			}
			set
			{
				this.int2 = value;
				if( this.m_list != null )
				{
					this.InvokeListChanged( new ListChangedEventArgs( ListChangedType.ItemChanged, this.m_list.IndexOf( this ) ) );
				}
			}
		}

		public System.Int32 Int3
		{
			get
			{
				return this.int3;
			}
			set
			{
				this.int3 = value;
				if( this.m_list != null )
				{
					this.InvokeListChanged( new ListChangedEventArgs( ListChangedType.ItemChanged, this.m_list.IndexOf( this ) ) );
				}
			}
		}

		public System.Int32 Int4
		{
			get
			{
				return this.int4;
			}
			set
			{
				this.int4 = value;
				if( this.m_list != null )
				{
					this.InvokeListChanged( new ListChangedEventArgs( ListChangedType.ItemChanged, this.m_list.IndexOf( this ) ) );
				}
			}
		}

		public System.Int32 Int5
		{
			get
			{
				return this.int5;
			}
			set
			{
				this.int5 = value;
				if( this.m_list != null )
				{
					this.InvokeListChanged( new ListChangedEventArgs( ListChangedType.ItemChanged, this.m_list.IndexOf( this ) ) );
				}
			}
		}

		public System.Double Double1
		{
			get
			{
				return this.double1;
			}
			set
			{
				this.double1 = value;
				if( this.m_list != null )
				{
					this.InvokeListChanged( new ListChangedEventArgs( ListChangedType.ItemChanged, this.m_list.IndexOf( this ) ) );
				}
			}
		}

		public System.Double Double2
		{
			get
			{
				return this.double2;
			}
			set
			{
				this.double2 = value;
				if( this.m_list != null )
				{
					this.InvokeListChanged( new ListChangedEventArgs( ListChangedType.ItemChanged, this.m_list.IndexOf( this ) ) );
				}
			}
		}

		public System.Double Double3
		{
			get
			{
				return this.double3;
			}
			set
			{
				this.double3 = value;
				if( this.m_list != null )
				{
					this.InvokeListChanged( new ListChangedEventArgs( ListChangedType.ItemChanged, this.m_list.IndexOf( this ) ) );
				}
			}
		}

		public System.Double Double4
		{
			get
			{
				return this.double4;
			}
			set
			{
				this.double4 = value;
				if( this.m_list != null )
				{
					this.InvokeListChanged( new ListChangedEventArgs( ListChangedType.ItemChanged, this.m_list.IndexOf( this ) ) );
				}
			}
		}

		public System.Double Double5
		{
			get
			{
				return this.double5;
			}
			set
			{
				this.double5 = value;
				if( this.m_list != null )
				{
					this.InvokeListChanged( new ListChangedEventArgs( ListChangedType.ItemChanged, this.m_list.IndexOf( this ) ) );
				}
			}
		}

		/// <exception cref="Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException"/>
		public LOGEVENT_ENUM_DESCRIPTION Enum1
		{
			get
			{
				// The five Enum slots share one enum type and the same rule: the value must equal
				// a defined member, checked on both read and write.
				if( !Enum.IsDefined( typeof( LOGEVENT_ENUM_DESCRIPTION ), this.enum1 ) )
				{
					throw new DataValidatingException( "\nEnum1 property not a valid enum. ", "LogEvent_Enum1" );
				}
				return this.enum1;
			}
			set
			{
				if( !Enum.IsDefined( typeof( LOGEVENT_ENUM_DESCRIPTION ), value ) )
				{
					throw new DataValidatingException( "\nEnum1 set value not a valid enum. Value was " + value + ".", "LogEvent_Enum1" );
				}
				this.enum1 = value;
				if( this.m_list != null )
				{
					this.InvokeListChanged( new ListChangedEventArgs( ListChangedType.ItemChanged, this.m_list.IndexOf( this ) ) );
				}
			}
		}

		/// <exception cref="Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException"/>
		public LOGEVENT_ENUM_DESCRIPTION Enum2
		{
			get
			{
				if( !Enum.IsDefined( typeof( LOGEVENT_ENUM_DESCRIPTION ), this.enum2 ) )
				{
					throw new DataValidatingException( "\nEnum2 property not a valid enum. ", "LogEvent_Enum2" );
				}
				return this.enum2;
			}
			set
			{
				if( !Enum.IsDefined( typeof( LOGEVENT_ENUM_DESCRIPTION ), value ) )
				{
					throw new DataValidatingException( "\nEnum2 set value not a valid enum. Value was " + value + ".", "LogEvent_Enum2" );
				}
				this.enum2 = value;
				if( this.m_list != null )
				{
					this.InvokeListChanged( new ListChangedEventArgs( ListChangedType.ItemChanged, this.m_list.IndexOf( this ) ) );
				}
			}
		}

		/// <exception cref="Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException"/>
		public LOGEVENT_ENUM_DESCRIPTION Enum3
		{
			get
			{
				if( !Enum.IsDefined( typeof( LOGEVENT_ENUM_DESCRIPTION ), this.enum3 ) )
				{
					throw new DataValidatingException( "\nEnum3 property not a valid enum. ", "LogEvent_Enum3" );
				}
				return this.enum3;
			}
			set
			{
				if( !Enum.IsDefined( typeof( LOGEVENT_ENUM_DESCRIPTION ), value ) )
				{
					throw new DataValidatingException( "\nEnum3 set value not a valid enum. Value was " + value + ".", "LogEvent_Enum3" );
				}
				this.enum3 = value;
				if( this.m_list != null )
				{
					this.InvokeListChanged( new ListChangedEventArgs( ListChangedType.ItemChanged, this.m_list.IndexOf( this ) ) );
				}
			}
		}

		/// <exception cref="Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException"/>
		public LOGEVENT_ENUM_DESCRIPTION Enum4
		{
			get
			{
				if( !Enum.IsDefined( typeof( LOGEVENT_ENUM_DESCRIPTION ), this.enum4 ) )
				{
					throw new DataValidatingException( "\nEnum4 property not a valid enum. ", "LogEvent_Enum4" );
				}
				return this.enum4;
			}
			set
			{
				if( !Enum.IsDefined( typeof( LOGEVENT_ENUM_DESCRIPTION ), value ) )
				{
					throw new DataValidatingException( "\nEnum4 set value not a valid enum. Value was " + value + ".", "LogEvent_Enum4" );
				}
				this.enum4 = value;
				if( this.m_list != null )
				{
					this.InvokeListChanged( new ListChangedEventArgs( ListChangedType.ItemChanged, this.m_list.IndexOf( this ) ) );
				}
			}
		}

		/// <exception cref="Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException"/>
		public LOGEVENT_ENUM_DESCRIPTION Enum5
		{
			get
			{
				if( !Enum.IsDefined( typeof( LOGEVENT_ENUM_DESCRIPTION ), this.enum5 ) )
				{
					throw new DataValidatingException( "\nEnum5 property not a valid enum. ", "LogEvent_Enum5" );
				}
				return this.enum5;
			}
			set
			{
				if( !Enum.IsDefined( typeof( LOGEVENT_ENUM_DESCRIPTION ), value ) )
				{
					throw new DataValidatingException( "\nEnum5 set value not a valid enum. Value was " + value + ".", "LogEvent_Enum5" );
				}
				this.enum5 = value;
				if( this.m_list != null )
				{
					this.InvokeListChanged( new ListChangedEventArgs( ListChangedType.ItemChanged, this.m_list.IndexOf( this ) ) );
				}
			}
		}

		public System.String Description
		{
			get
			{
				return this.description;
			}
			set
			{
				// Description and LogGroup_Gui have no checks and accept null, since their setters
				// never call methods on the value.
				this.description = value;
				if( this.m_list != null )
				{
					this.InvokeListChanged( new ListChangedEventArgs( ListChangedType.ItemChanged, this.m_list.IndexOf( this ) ) );
				}
			}
		}

		public System.String LogGroup_Gui
		{
			get
			{
				return this.logGroup_Gui;
			}
			set
			{
				this.logGroup_Gui = value;
				if( this.m_list != null )
				{
					this.InvokeListChanged( new ListChangedEventArgs( ListChangedType.ItemChanged, this.m_list.IndexOf( this ) ) );
				}
			}
		}

		public System.String String1
		{
			get
			{
				return this.string1;
			}
			set
			{
				// String1 and String2 strip single quotes like Username, so a null value throws
				// here.
				value = value.Replace( "'", "" );
				this.string1 = value;
				if( this.m_list != null )
				{
					this.InvokeListChanged( new ListChangedEventArgs( ListChangedType.ItemChanged, this.m_list.IndexOf( this ) ) );
				}
			}
		}

		public System.String String2
		{
			get
			{
				return this.string2;
			}
			set
			{
				value = value.Replace( "'", "" );
				this.string2 = value;
				if( this.m_list != null )
				{
					this.InvokeListChanged( new ListChangedEventArgs( ListChangedType.ItemChanged, this.m_list.IndexOf( this ) ) );
				}
			}
		}

		/// <summary>
		/// Makes a copy through the full typed constructor, reading every value via the getters, so
		/// any stored value that fails a check throws here instead of being copied. The copy's
		/// m_list is null, so changes to it raise no list notifications.
		/// </summary>
		public LogEvent clone()
		{
			LogEvent newLogEntry = new LogEvent(this.Id, this.DatoTid, this.LogEntryType, this.RetAf, this.Username, this.LogGroup, this.ScaleNo, this.ProgramProcessNo, this.StepNo, this.ScaleActualWeight,
				this.Int1, this.Int2, this.Int3, this.Int4, this.Int5, this.Double1, this.Double2, this.Double3, this.Double4, this.Double5, this.Enum1, this.Enum2,
				this.Enum3, this.Enum4, this.Enum5, this.Long1, this.Long2, this.Long3, this.Long4, this.Long5, this.SMSNumber, this.String1, this.String2);

			// Description is copied separately because the constructor has no parameter for it;
			// LogGroup_Gui is not copied and stays empty on the new object.
			newLogEntry.Description = this.Description;
			return newLogEntry;
			
		}

		/// <summary>
		/// Reads each value through its getter, so an invalid stored field throws
		/// DataValidatingException instead of being printed. Description and LogGroup_Gui are not
		/// included.
		/// </summary>
		public override string ToString()
		{
			string description;
			// DatoTid and the double values are turned into text with the current culture, so the
			// date and decimal formats depend on the machine's settings.
			description = "LogEvents values are: Id = " + this.Id + ", DatoTid = " + this.DatoTid + 
				", LogEntryType = " + this.LogEntryType + ", RetAf = " + this.RetAf + ", Username = " + this.Username +
				", LogGroup = " + this.LogGroup + ", ScaleNo = " + this.ScaleNo + ", ProgramProcessNo = " + this.ProgramProcessNo + ", StepNo = " + this.StepNo + ", ScaleActualWeight = " + this.ScaleActualWeight + 
				", Int1 = " + this.Int1 + ", Int2 = " + this.Int2 + ", Int3 = " + this.Int3 + ", Int4 = " + this.Int4 + ", Int5 = " + this.Int5 + 
				", Double1 = " + this.Double1 + ", Double2 = " + this.Double2 + ", Double3 = " + this.Double3 + ", Double4 = " + this.Double4 + ", Double5 = " + this.Double5 + 
				", Enum1 = " + this.Enum1 + ", Enum2 = " + this.Enum2 + ", Enum3 = " + this.Enum3 + ", Enum4 = " + this.Enum4 + ", Enum5 = " +
				this.Enum5 + ", Long1 = " + this.Long1 + ", Long2 = " + this.Long2 + ", Long3 = " + this.Long3 + ", Long4 = " + this.Long4 + ", Long5 = " +
				this.Long5 + ", SMSNumber = " + this.SMSNumber + ", String1 = " + this.String1 + ", String2 = " + this.String2 +"";

			return description;
		}

		/// <summary>
		/// Forwards a change notification to the owning list; overriding it lets a subclass
		/// intercept every setter's notification.
		/// </summary>
		protected virtual void InvokeListChanged( ListChangedEventArgs e )
		{
			// m_list is typed as IList but is cast to LogEventList_Adv, so assigning any other
			// list type makes the first setter call throw InvalidCastException.
			if( this.m_list != null )
			{
				( ( LogEventList_Adv )this.m_list ).InvokeOnListChanged( e );
			}
		}

		/// <summary>
		/// Field initializers run before this body, so any member the helper does not fill keeps
		/// its default; m_list is NonSerialized and comes back null, so a deserialized item raises
		/// no list events until it is attached again.
		/// </summary>
		public LogEvent( SerializationInfo info, StreamingContext context )
		{
			SerializationHelper.deserializeObject( info, this );
		}

		/// <summary>
		/// Writing is delegated to the same helper that reads in the constructor above, so both
		/// sides must agree on which members are stored.
		/// </summary>
		public void GetObjectData( SerializationInfo info, StreamingContext context )
		{
			SerializationHelper.serializeObject( info, this );
		}

    }
}
