/*
 * Request parameter tagged GET_REMOTE_INTAKE_AMOUNT that carries an untyped list of component
 * batch-consist-of entries. Its only regular constructor requires that list, and serialization is
 * delegated to SerializationHelper.
 */
using System;
using System.Runtime.Serialization;
using System.Collections;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	[Serializable]
	public class GetIntakeAmount : PCParam, ISerializable
	{
		private ArrayList componentBCOAL = null;

		public ArrayList ComponentBCOAL
		{
			get { return componentBCOAL; }
			set { componentBCOAL = value; }
		}

		/// <summary>
		/// The list is stored as given, so null or empty lists pass through unchanged.
		/// </summary>
		public GetIntakeAmount(ArrayList componentBCOAL)
		{
			this.Type = REMOTE_PARAM.GET_REMOTE_INTAKE_AMOUNT;
			this.ComponentBCOAL = componentBCOAL;
		}
		// Needed for deserialization
		public GetIntakeAmount(SerializationInfo info, StreamingContext context) 
		{
			SerializationHelper.deserializeObject(info, this);
		}  

		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			SerializationHelper.serializeObject(info, this);
		}
	}
}
