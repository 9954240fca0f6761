/*
 * Serializable exception with a message and an optional inner exception. SerializationHelper
 * handles both writing and reading it, so the deserialization constructor and GetObjectData must
 * stay in step.
 */
using System;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	/// <summary>
	/// Summary description for NoReturnPointException.
	/// </summary>
	[Serializable]
	public class NoReturnPointException : System.Exception, ISerializable
	{
		public NoReturnPointException ( string message) : base (message)
		{
		}

		public NoReturnPointException ( string message, Exception innerException) : base (message, innerException)
		{
		}

		public NoReturnPointException(SerializationInfo info, StreamingContext context)
		{
			SerializationHelper.deserializeObject(info, this);
		}

		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			SerializationHelper.serializeObject(info, this);
		}
	}
}
