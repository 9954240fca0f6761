/*
 * Request parameter tagged GET_REMOTE_CHECK_IF_TANK_IS_DELIVERING_TO_WANTED_MIXSILO that names a
 * tank by the pair TankId and TankPcid, plus a target MixsiloId. Both regular constructors set the
 * tag, and serialization is delegated to SerializationHelper.
 */
using System;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	[Serializable]
	public class GetRemoteCheckIfTankIsDeliveringToWantedMixsilo : PCParam, ISerializable
	{
		private int tankId = 0;
		private int tankPcid = 0;
		private int mixsiloId = 0;

		/// <summary>
		/// All three ids stay 0 until they are set through the properties declared below.
		/// </summary>
		public GetRemoteCheckIfTankIsDeliveringToWantedMixsilo()
		{
			Type = REMOTE_PARAM.GET_REMOTE_CHECK_IF_TANK_IS_DELIVERING_TO_WANTED_MIXSILO;
		}

		/// <summary>
		/// The arguments pass through the property setters, which only store them, so each field
		/// ends up equal to its argument.
		/// </summary>
		public GetRemoteCheckIfTankIsDeliveringToWantedMixsilo(int tankId, int tankPcid, int mixsiloId)
		{
			Type = REMOTE_PARAM.GET_REMOTE_CHECK_IF_TANK_IS_DELIVERING_TO_WANTED_MIXSILO;
			TankId = tankId;
			TankPcid = tankPcid;
			MixsiloId = mixsiloId;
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

		
		public int MixsiloId
		{
			get { return mixsiloId; }
			set { mixsiloId = value; }
		}


		// Needed for deserialization
		public GetRemoteCheckIfTankIsDeliveringToWantedMixsilo(SerializationInfo info, StreamingContext context) 
		{
			SerializationHelper.deserializeObject(info, this);
		}  

		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			SerializationHelper.serializeObject(info, this);
		}
	}
}
