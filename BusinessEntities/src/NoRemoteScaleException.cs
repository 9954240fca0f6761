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
		/// Reads back the base exception data that GetObjectData writes to the stream.
		/// </summary>
		public NoRemoteScaleException (SerializationInfo info, StreamingContext context) : base (info, context)
		{
		}

		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);
		}
	}
}
