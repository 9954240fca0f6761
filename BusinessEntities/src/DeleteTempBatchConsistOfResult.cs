/*
 * Reply to a temporary batch-consist-of deletion, a PCComObj tagged
 * RETURN_DELETE_TEMP_BATCHCONSISTOF. It returns a success flag together with an optional
 * BatchConsistOf. Serialization is delegated to SerializationHelper.
 */
using System;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	[Serializable]
	public class DeleteTempBatchConsistOfResult : PCComObj, ISerializable
	{
		private bool registrationOk = false;
		public bool RegistrationOk
		{
			get { return registrationOk; }
			set { registrationOk = value; }
		}
		private BatchConsistOf newComponent = null;
		public BatchConsistOf NewComponent
		{
			get { return newComponent; }
			set { newComponent = value; }
		}

		/// <summary>
		/// Leaves RegistrationOk false and NewComponent null.
		/// </summary>
		public DeleteTempBatchConsistOfResult()
		{
			Type = REMOTE_RETURN_TYPE.RETURN_DELETE_TEMP_BATCHCONSISTOF;
		}

		public DeleteTempBatchConsistOfResult(bool registrationOk, BatchConsistOf newComponent)
		{
			Type = REMOTE_RETURN_TYPE.RETURN_DELETE_TEMP_BATCHCONSISTOF;
			RegistrationOk = registrationOk;
			NewComponent = newComponent;
		}

		/// <summary>
		/// Includes only the flag and not NewComponent. For example, with registrationOk true the
		/// text is "RegisterMoveMixtureResult: True". A null NewComponent therefore cannot make
		/// this throw.
		/// </summary>
		public override string ToString()
		{
			return "RegisterMoveMixtureResult: " + registrationOk; 
		}

		// Needed for deserialization
		public  DeleteTempBatchConsistOfResult(SerializationInfo info, StreamingContext context) 
		{
			SerializationHelper.deserializeObject(info, this);
		}  

		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			SerializationHelper.serializeObject(info, this);
		}
	}
}
