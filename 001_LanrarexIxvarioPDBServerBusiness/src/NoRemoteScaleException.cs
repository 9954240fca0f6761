using System;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	/// <summary>
	/// Summary description for NoRemoteScaleException.
	/// </summary>
	[Serializable()]
	public class NoRemoteScaleException : System.Exception, ISerializable
	{
		public NoRemoteScaleException ( string message) : base (message)
		{
		}

		public NoRemoteScaleException ( string message, Exception innerException) : base (message, innerException)
		{
		}

		/// <summary>
		/// Reads nothing back from the stream, even though GetObjectData writes the base exception
		/// data.
		/// </summary>
		public NoRemoteScaleException (SerializationInfo info, StreamingContext context)
		{
		}

		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);
		}
	}
}
