/*
 * Request parameter tagged GET_REMOTE_COMPONENT_BATCH that names a component batch together with a
 * PcId. Both regular constructors set the tag, and serialization is delegated to
 * SerializationHelper.
 */
using System;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	[Serializable]
	public class GetRemoteComponentBatch : PCParam, ISerializable
	{
		/// <summary>
		/// Both ids default to -1 rather than 0, so the parameterless constructor yields a request
		/// with -1 in each.
		/// </summary>
		private int componentBatchId = -1;
		private int pcId = -1;

		public GetRemoteComponentBatch()
		{
			Type = REMOTE_PARAM.GET_REMOTE_COMPONENT_BATCH;
		}

		public GetRemoteComponentBatch(int componentBatchId, int pcId)
		{
		// PcId is set before Type here. The setters only store values, so the order changes
		// nothing.
		PcId = pcId;
		Type = REMOTE_PARAM.GET_REMOTE_COMPONENT_BATCH;
		ComponentBatchId = componentBatchId;
		}

		public int ComponentBatchId
		{
			get { return componentBatchId; }
			set { componentBatchId = value; }
		}
		public int PcId
		{
			get { return pcId; }
			set { pcId = value; }
		}

		// Needed for deserialization
		public GetRemoteComponentBatch(SerializationInfo info, StreamingContext context) 
		{
			SerializationHelper.deserializeObject(info, this);
		}  

		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			SerializationHelper.serializeObject(info, this);
		}
	}
}
