/*
 * Request parameter tagged GET_OUTLET_CLOSE_AND_TANK_EMPTY that names one tank by TankId and
 * TankPcid. Both regular constructors set the tag, and serialization is delegated to
 * SerializationHelper.
 */
using System;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	[Serializable]
	public class GetRemoteCheckOutletAndTankEmpty : PCParam, ISerializable
	{
		private int tankId = 0;
		private int tankPcid = 0;

		/// <summary>
		/// Both ids stay 0 until set through the properties.
		/// </summary>
		public GetRemoteCheckOutletAndTankEmpty()
		{
			Type = REMOTE_PARAM.GET_OUTLET_CLOSE_AND_TANK_EMPTY;
		}

		public GetRemoteCheckOutletAndTankEmpty(int tankId, int tankPcid)
		{
			Type = REMOTE_PARAM.GET_OUTLET_CLOSE_AND_TANK_EMPTY;
			TankId = tankId;
			TankPcid = tankPcid;
		}

		public int TankId
		{
			get { return tankId; }
			set { tankId = value; }
		}
		public int TankPcid
		{
			get { return tankPcid; }
			set { tankPcid = value; }
		}

		// Needed for deserialization
		public GetRemoteCheckOutletAndTankEmpty(SerializationInfo info, StreamingContext context) 
		{
			SerializationHelper.deserializeObject(info, this);
		}  

		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			SerializationHelper.serializeObject(info, this);
		}
	}
}
