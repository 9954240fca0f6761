/*
 * Request parameter carrying a single RefId and tagged REMOTE_REF by both regular constructors.
 * Serialization is delegated to SerializationHelper.
 */
using System;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	[Serializable]
	public class CheckRemoteRef : PCParam, ISerializable
	{
		private int refId = 0;

		public int RefId
		{
			get { return refId; }
			set { refId = value; }
		}

		public CheckRemoteRef(int refId)
		{
			Type = REMOTE_PARAM.REMOTE_REF;
			this.RefId = refId;
		}

		/// <summary>
		/// RefId stays 0 here and must be set through the property before the request carries a
		/// real reference.
		/// </summary>
		public CheckRemoteRef()
		{
			Type = REMOTE_PARAM.REMOTE_REF;
		}

		// Needed for deserialization
		public  CheckRemoteRef(SerializationInfo info, StreamingContext context) 
		{
			SerializationHelper.deserializeObject(info, this);
		}  

		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			SerializationHelper.serializeObject(info, this);
		}
	}
}
