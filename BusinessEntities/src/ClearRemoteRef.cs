/*
 * Request parameter tagged CLEAR_REMOTE_REF that carries the RefId to act on. Serialization is
 * delegated to SerializationHelper.
 */
using System;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	[Serializable]
	public class ClearRemoteRef : PCParam, ISerializable
	{
		private int refId = 0;

		public int RefId
		{
			get { return refId; }
			set { refId = value; }
		}

		public ClearRemoteRef()
		{
			Type = REMOTE_PARAM.CLEAR_REMOTE_REF;
		}

		public ClearRemoteRef(int refId)
		{
			Type = REMOTE_PARAM.CLEAR_REMOTE_REF;
			// Writes the field directly instead of going through RefId. The setter has no extra
			// logic, so the result is the same.
			this.refId = refId;
		}

		// Needed for deserialization
		public ClearRemoteRef(SerializationInfo info, StreamingContext context) 
		{
			SerializationHelper.deserializeObject(info, this);
		}  

		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			SerializationHelper.serializeObject(info, this);
		}
	}
}
