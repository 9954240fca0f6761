/*
 * Declares two serializable exceptions. One serializes its whole object through
 * SerializationHelper; the other derives from ApplicationException and also records a sender
 * string.
 */
using System;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	/// <summary>
	/// Summary description for StopProgramLineException.
	/// </summary>
	[Serializable()]
	public class StopProgramLineException : System.Exception, ISerializable
	{
		public StopProgramLineException ( string message) : base (message)
		{
		}

		public StopProgramLineException ( string message, Exception innerException) : base (message, innerException)
		{
		}

		/// <summary>
		/// Pairs with GetObjectData below; both pass the whole object to SerializationHelper.
		/// </summary>
		public StopProgramLineException(SerializationInfo info, StreamingContext context)
		{
			SerializationHelper.deserializeObject(info, this);
		}

		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			SerializationHelper.serializeObject(info, this);
		}
	}

	[Serializable()]
	public class VersionCompatibilityException : System.ApplicationException, ISerializable
	{
		/// <summary>
		/// Empty until a constructor sets it; it travels through serialization under the key
		/// "info".
		/// </summary>
		private string validationSender = "";

		public VersionCompatibilityException (string message, string sender) : base (message)
		{
			ValidationSender = sender;
		}

		/// <summary>
		/// The base constructor restores the exception data first, then the sender is read from
		/// "info"; a missing key makes GetString throw SerializationException.
		/// </summary>
		public VersionCompatibilityException(SerializationInfo info, StreamingContext context) : base (info, context)
		{
			ValidationSender = info.GetString ("info");
		}
		
		public VersionCompatibilityException (string message, Exception innerException, string sender) 
			: base (message, innerException)
		{
			ValidationSender = sender;
		}

		/// <summary>
		/// Writes the same key that the deserialization constructor reads.
		/// </summary>
		public override void GetObjectData (SerializationInfo info, StreamingContext context) 
		{
			base.GetObjectData (info, context);
			info.AddValue ("info", ValidationSender);
		}

		public string ValidationSender
		{ 
			get { return validationSender;  }
			set { validationSender = value; }
		}
	}
}
