/*
 * Request parameter tagged REMOTE_COMPONENT_SYNC that carries one ComponentId. Both regular
 * constructors set the tag, and serialization is delegated to SerializationHelper.
 */
using System;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	[Serializable]
	public class GetRemoteComponentData : PCParam, ISerializable
	{
		/// <summary>
		/// Defaults to -1, which the parameterless constructor leaves in place until the property
		/// is set.
		/// </summary>
		private int componentId = -1;

		public GetRemoteComponentData()
		{
			Type = REMOTE_PARAM.REMOTE_COMPONENT_SYNC;
		}

		public GetRemoteComponentData(int componentId)
		{
			Type = REMOTE_PARAM.REMOTE_COMPONENT_SYNC;
			ComponentId = componentId;
		}

		public int ComponentId
		{
			get { return componentId; }
			set { componentId = value; }
		}

		// Needed for deserialization
		public GetRemoteComponentData(SerializationInfo info, StreamingContext context) 
		{
			SerializationHelper.deserializeObject(info, this);
		}  

		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			SerializationHelper.serializeObject(info, this);
		}
	}
}
