/*
 * Request parameter about a remote component, identified by ComponentId. Both regular constructors
 * tag it CHECK_REMOTE_COMPONENT, and serialization is delegated to SerializationHelper.
 */
using System;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	[Serializable]
	public class CheckRemoteComponent : PCParam, ISerializable
	{
		private int componentId = 0;

		public int ComponentId
		{
			get { return componentId; }
			set { componentId = value; }
		}


		public CheckRemoteComponent(int componentId)
		{
			ComponentId = componentId;
			Type = REMOTE_PARAM.CHECK_REMOTE_COMPONENT;
		}

		/// <summary>
		/// Leaves ComponentId at 0 until the caller sets it through the property, so a request sent
		/// without that step carries 0.
		/// </summary>
		public CheckRemoteComponent()
		{
			Type = REMOTE_PARAM.CHECK_REMOTE_COMPONENT;
		}

		// Needed for deserialization
		public  CheckRemoteComponent(SerializationInfo info, StreamingContext context) 
		{
			SerializationHelper.deserializeObject(info, this);
		}  

		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			SerializationHelper.serializeObject(info, this);
		}
	}
}
