/*
 * Request parameter about the component batch in a remote mix silo, identified by MixSiloId. Both
 * regular constructors tag it CHECK_REMOTE_MIXSILO_COMPONENT, and serialization is delegated to
 * SerializationHelper.
 */
using System;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	[Serializable]
	public class CheckRemoteMixSiloComponentBatch : PCParam, ISerializable
	{
		private int mixSiloId = 0;

		public int MixSiloId
		{
			get { return mixSiloId; }
			set { mixSiloId = value; }
		}


		public CheckRemoteMixSiloComponentBatch(int mixSiloId)
		{
			MixSiloId = mixSiloId;
			Type = REMOTE_PARAM.CHECK_REMOTE_MIXSILO_COMPONENT;
		}

		/// <summary>
		/// MixSiloId keeps its default of 0 unless it is set afterwards through the property.
		/// </summary>
		public CheckRemoteMixSiloComponentBatch()
		{
			Type = REMOTE_PARAM.CHECK_REMOTE_MIXSILO_COMPONENT;
		}

		// Needed for deserialization
		public  CheckRemoteMixSiloComponentBatch(SerializationInfo info, StreamingContext context) 
		{
			SerializationHelper.deserializeObject(info, this);
		}  

		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			SerializationHelper.serializeObject(info, this);
		}
	}
}
