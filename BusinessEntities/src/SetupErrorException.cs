/*
 * Serializable exception that can carry a HARD_ALARM_DESCRIPTION_ENUM value. The whole object is
 * handed to SerializationHelper for serialization in both directions.
 */
using System;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	/// <summary>
	/// Summary description for SetupErrorException.
	/// </summary>
	[Serializable()]
	public class SetupErrorException : System.Exception, ISerializable
	{
		/// <summary>
		/// Stays DEFAULT when one of the constructors without a type argument is used.
		/// </summary>
		private HARD_ALARM_DESCRIPTION_ENUM setupErrorType = HARD_ALARM_DESCRIPTION_ENUM.DEFAULT;

		public SetupErrorException ( string message) : base (message)
		{
		}

		public SetupErrorException ( string message, HARD_ALARM_DESCRIPTION_ENUM setupErrorType) : base (message)
		{
			SetupErrorType = setupErrorType;
		}

		public SetupErrorException ( string message, Exception innerException) : base (message, innerException)
		{
		}

		public HARD_ALARM_DESCRIPTION_ENUM SetupErrorType
		{
			get {return setupErrorType;	}
			set {setupErrorType = value;}
		}

		/// <summary>
		/// Does not chain to the base serialization constructor; every field is filled by
		/// SerializationHelper from what GetObjectData wrote.
		/// </summary>
		public SetupErrorException(SerializationInfo info, StreamingContext context)
		{
			SerializationHelper.deserializeObject(info, this);
		}

		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			SerializationHelper.serializeObject(info, this);
		}
	}
}
