/*
 * Serializable exception holding a message and an optional inner exception. Both serialization
 * directions pass the whole object to SerializationHelper instead of the base Exception members,
 * so the constructor and GetObjectData form one pair.
 */
using System;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	/// <summary>
	/// Summary description for MoreThanOnePipeSegmentExeption.
	/// </summary>
	[Serializable]
	public class MoreThanOnePipeSegmentExeption : System.Exception, ISerializable
	{
		public MoreThanOnePipeSegmentExeption ( string message) : base (message)
		{
		}

		public MoreThanOnePipeSegmentExeption ( string message, Exception innerException) : base (message, innerException)
		{
		}

		public MoreThanOnePipeSegmentExeption(SerializationInfo info, StreamingContext context)
		{
			SerializationHelper.deserializeObject(info, this);
		}

		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			SerializationHelper.serializeObject(info, this);
		}
	}
}
