/*
 * Declares four serializable exception types that add no members of their own and pass the message
 * and inner exception to their base class. Three derive from Exception and offer the usual
 * parameterless, message, message-with-inner and serialization constructors;
 * ObdeNixServerOfflineException derives from ApplicationException and offers no parameterless or
 * message-only form.
 */
using System;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.ObdeNixOnlinePda.SharedComponents.Exceptions
{
	/// <summary>
	/// Summary description for AgentOfflineException.
	/// </summary>
	[Serializable]
	public class FarmAgentOfflineException : Exception
	{
		public FarmAgentOfflineException() : base()
		{
		}

		public FarmAgentOfflineException(string message) : base(message)
		{
		}

		public FarmAgentOfflineException(string message, Exception innerException) : base(message, innerException)
		{
		}

		/// <summary>
		/// The protected serialization constructor lets a serialized instance be rebuilt, which
		/// exception types marked Serializable need.
		/// </summary>
		protected FarmAgentOfflineException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}

	[Serializable]
	public class PdbServerOfflineException : Exception
	{
		public PdbServerOfflineException() : base()
		{
		}

		public PdbServerOfflineException(string message) : base(message)
		{
		}

		public PdbServerOfflineException(string message, Exception innerException) : base(message, innerException)
		{
		}

		protected PdbServerOfflineException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}

	[Serializable]
	public class ObdeNixServerOfflineException : ApplicationException
	{
		public ObdeNixServerOfflineException(string message, string sender) : base(message){}
		protected ObdeNixServerOfflineException(SerializationInfo info, StreamingContext context) : base(info, context){}
		public ObdeNixServerOfflineException(string message, Exception innerException, string sender) : base(message, innerException){}
	}

	[Serializable]
	public class PdaServerOfflineException : Exception
	{
		public PdaServerOfflineException() : base()
		{
		}

		public PdaServerOfflineException(string message) : base(message)
		{
		}

		public PdaServerOfflineException(string message, Exception innerException) : base(message, innerException)
		{
		}

		protected PdaServerOfflineException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
