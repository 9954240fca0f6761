/*
 * Request parameter tagged DELETE_TEMP_BATCHCONSISTOF that names one batch-consist-of record by a
 * long id. Serialization is delegated to SerializationHelper.
 */
using System;
using System.Runtime.Serialization;
namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	[Serializable]
	public class DeleteTempBatchConsistOf : PCParam, ISerializable
	{
		private long batchConsistOfId = 0;

		public long BatchConsistOfId
		{
			get { return batchConsistOfId; }
			set { batchConsistOfId = value; }
		}

		public DeleteTempBatchConsistOf(long batchConsistOfId)
		{
			Type = REMOTE_PARAM.DELETE_TEMP_BATCHCONSISTOF;
			BatchConsistOfId = batchConsistOfId;
		}

		/// <summary>
		/// BatchConsistOfId stays 0 until the property is set, so the request carries 0 if that
		/// step is skipped.
		/// </summary>
		public DeleteTempBatchConsistOf()
		{
			Type = REMOTE_PARAM.DELETE_TEMP_BATCHCONSISTOF;
		}

		// Needed for deserialization
		public  DeleteTempBatchConsistOf(SerializationInfo info, StreamingContext context) 
		{
			SerializationHelper.deserializeObject(info, this);
		}  

		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			SerializationHelper.serializeObject(info, this);
		}
	}
}
