/*
 * Reply object, a PCComObj tagged CHECK_REMOTE_MIXSILO_COMPONENT_RESULT, that wraps a single
 * Result for the mix-silo component check. Both regular constructors set the tag, and
 * serialization is delegated to SerializationHelper.
 */
using System;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	[Serializable]
	public class CheckRemoteMixSiloComponentBatchResult : PCComObj, ISerializable
	{
		private Result result = null;

		public Result TheResult
		{
			get{ return result; }
			set{ result = value; }
		}

		public CheckRemoteMixSiloComponentBatchResult()
		{
			Type = REMOTE_RETURN_TYPE.CHECK_REMOTE_MIXSILO_COMPONENT_RESULT;
		}

		public CheckRemoteMixSiloComponentBatchResult(Result result)
		{
			Type = REMOTE_RETURN_TYPE.CHECK_REMOTE_MIXSILO_COMPONENT_RESULT;
			TheResult = result;
		}

		/// <summary>
		/// Dereferences TheResult. After the parameterless constructor it is still null, so this
		/// call throws NullReferenceException unless TheResult is set first.
		/// </summary>
		public override string ToString()
		{
			return "CheckRemoteMixSiloComponentResult: " + this.TheResult.ToString();
		}

		// Needed for deserialization
		public  CheckRemoteMixSiloComponentBatchResult(SerializationInfo info, StreamingContext context) 
		{
			SerializationHelper.deserializeObject(info, this);
		}  

		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			SerializationHelper.serializeObject(info, this);
		}
	}
}
