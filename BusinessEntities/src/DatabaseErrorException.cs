/*
 * Declares two serializable exceptions: a database error whose stream layout is left to
 * SerializationHelper, and a sealed validation exception that also records a sender string, which
 * BatchInPipe sets to a tag naming the failed check.
 */
using System;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	/// <summary>
	/// Summary description for DatabaseErrorException.
	/// </summary>
	[Serializable()]
	public class DatabaseErrorException : System.Exception, ISerializable
	{
		public DatabaseErrorException ( string message) : base (message)
		{
		}

		public DatabaseErrorException ( string message, Exception innerException) : base (message, innerException)
		{
		}

		public DatabaseErrorException(SerializationInfo info, StreamingContext context)
		{
			SerializationHelper.deserializeObject(info, this);
		}

		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			SerializationHelper.serializeObject(info, this);
		}
	}

	[Serializable()]
	public sealed class DataValidatingException : System.ApplicationException, ISerializable
	{
		private string validationSender = "";

		public DataValidatingException (string message, string sender) : base (message)
		{
			ValidationSender = sender;
		}

		/// <summary>
		/// Reads the sender back under the "info" key that GetObjectData writes; a stream without
		/// that key makes GetString throw SerializationException.
		/// </summary>
		public DataValidatingException(SerializationInfo info, StreamingContext context) : base (info, context)
		{
			ValidationSender = info.GetString ("info");
		}
		
		public DataValidatingException (string message, Exception innerException, string sender) 
			: base (message, innerException)
		{
			ValidationSender = sender;
		}

		/// <summary>
		/// Adds the sender next to the base exception data; the key must match the one read in the
		/// deserialization constructor.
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
