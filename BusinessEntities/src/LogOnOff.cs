using System;
using System.Resources;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	/// <summary>
	/// This is a logon log entity class.
	/// </summary>
	[Serializable]
	public class LogOnOff :ISerializable
	{
		/// <summary>
		/// Zero here and in userId is a valid value for the property checks; only negatives are
		/// rejected, and only when read through the properties.
		/// </summary>
		private int	tid = 0;
		private int	userId = 0;
		private DateTime logTime;
		private LOGONOFF_STATUS	status;

		/// <summary>
		/// This is a constructor.
		///	</summary>
		public LogOnOff ( int dbTid, int dbUserId, DateTime dbLogTime, LOGONOFF_STATUS dbStatus )
		{
			tid = dbTid;
			userId = dbUserId;
			logTime = dbLogTime;
			status = dbStatus;
		}

		/// <summary>
		/// This is a constructor.
		/// </summary>
		public LogOnOff ( int dbTid, int dbUserId, long dbLogTime, int dbStatus )
		{
			tid = dbTid;
			userId = dbUserId;
			// Starts from DateTime.MinValue, so dbLogTime is taken as ticks since 0001-01-01; e.g.
			// 36000000000 ticks gives 01:00 on that day. AddTicks throws if the sum leaves the
			// DateTime range.
			logTime = new DateTime() ;
			logTime = logTime.AddTicks( dbLogTime );
			// The cast accepts any int without a check; an undefined value is only caught when
			// Status is read.
			status = (LOGONOFF_STATUS) dbStatus;
		}

		/// <summary>
		/// This is a constructor.
		/// </summary>
		public LogOnOff ( )
		{
		}

		/// <summary>
		/// Get or set Tid for (if tid < 0) -> Raise exception.
		///	</summary>
		public int Tid
		{
			get 
			{
				if (tid < 0)
					throw new DataValidatingException ("\nTid property less than 0.", "LogOnOff_Tid");

				return tid;
			}
			set 
			{
				if (value < 0)
					throw new DataValidatingException ("\nTid set value less than 0. Value was " + value + ".", "LogOnOff_Tid");

				tid = value;
			}
		}
		/// <summary>
		/// Get or set UserId for (if userId < 0) -> Raise exception.
		///	</summary>
		public int UserId
		{
			get 
			{
				if (userId < 0)
					throw new DataValidatingException ("\nUserId property less than 0.", "LogOnOff_UserId");

				return userId;
			}
			set 
			{
				if (value < 0)
					throw new DataValidatingException ("\nUserId set value less than 0. Value was " + value + ".", "LogOnOff_UserId");

				userId = value;
			}
		}
		/// <summary>
		/// Get or set LogTime for a validation.
		///	</summary>
		public DateTime LogTime
		{
			get 
			{
				// DateTime always keeps Hour in 0..23 and Minute in 0..59, so for any value this
				// test is false and no exception is thrown here.
				if ( logTime.Hour < 0 || logTime.Hour > 23 || logTime.Minute < 0 || logTime.Minute > 59 )
					throw new DataValidatingException ("\nLogTime property not a valid DateTime objekt.", "LogOnOff_LogTime");

				return logTime;
			}
			set 
			{
				if ( value.Hour < 0 || value.Hour > 23 || value.Minute < 0 || value.Minute > 59 )
					throw new DataValidatingException ("\nLogTime set value not a valid DateTime objekt.", "LogOnOff_LogTime");

				logTime = value;
			}
		}		/// <summary>
		/// Get or set Status for a validation. 
		/// </summary>
		public LOGONOFF_STATUS Status
		{
			get
			{
				// A status set by a constructor skips the setter check, so the getter checks it
				// again before returning it.
				if (!Enum.IsDefined(typeof(LOGONOFF_STATUS), status))
					throw new DataValidatingException ("\nStatus property not a valid enum.", "LogOnOff_Status");

				return status;
			}
			set 
			{
				if (!Enum.IsDefined(typeof(LOGONOFF_STATUS), value))
					throw new DataValidatingException ("\nStatus set value not a valid enum. Value was " + value + ".", "LogOnOff_Status");

				status = value;
			}
		}
		/// <summary>
		/// Convert values to a string
		/// </summary>
		/// <returns>string</returns>
		public override string ToString()
		{
			// Goes through the properties rather than the fields, so an invalid stored value makes
			// ToString throw DataValidatingException.
			string text = "LogOnOffs values are: Tid = "+ Tid +", UserId = "+ UserId +", LogTime = "+ LogTime +", Status = "+ Status +"";

			return text;
		}

		/// <summary>
		/// This constructor is used when .Net framework deserialize (Marshall) the Class. 
		/// The "SerializationInfo" parameter contains the informations about the object.
		/// </summary>
		public LogOnOff ( SerializationInfo info,  StreamingContext context ) 
		{	
			// All field restoring is left to SerializationHelper; this must pair with the
			// serializeObject call in GetObjectData.
			SerializationHelper.deserializeObject ( info, this );
		} 

		/// <summary>
		/// This method is called when .Net framework serialize (Marshall) the Class.
		/// The "SerializationInfo" parameter contains the informations about the object.
		/// </summary>
		public void GetObjectData ( SerializationInfo info,  StreamingContext context ) 
		{
			SerializationHelper.serializeObject ( info, this );
		} 
	}
}
