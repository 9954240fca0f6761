/*
 * Request parameter tagged GET_REMOTE_CHECK_ROOM_IN_TANK that names a tank by TankId and TankPcid
 * and carries the amount to be transferred. Both regular constructors set the tag, and
 * serialization is delegated to SerializationHelper.
 */
using System;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	[Serializable]
	public class GetRemoteCheckRoomInTank : PCParam, ISerializable
	{
		private int tankId = 0;
		private int tankPcid = 0;
		/// <summary>
		/// A double, so fractional amounts pass through. No range is enforced, and zero or negative
		/// values are stored as given.
		/// </summary>
		private double amountToBeTransfered = 0;

		/// <summary>
		/// The ids and the amount all stay 0 until set through the properties.
		/// </summary>
		public GetRemoteCheckRoomInTank()
		{
			Type = REMOTE_PARAM.GET_REMOTE_CHECK_ROOM_IN_TANK;
		}

		public GetRemoteCheckRoomInTank(int tankId, int tankPcid, double amountToBeTransfered)
		{
			Type = REMOTE_PARAM.GET_REMOTE_CHECK_ROOM_IN_TANK;
			TankId = tankId;
			TankPcid = tankPcid;
			AmountToBeTransfered = amountToBeTransfered;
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

		public double  AmountToBeTransfered
		{
			get { return amountToBeTransfered; }
			set { amountToBeTransfered = value; }
		}

		// Needed for deserialization
		public GetRemoteCheckRoomInTank(SerializationInfo info, StreamingContext context) 
		{
			SerializationHelper.deserializeObject(info, this);
		}  

		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			SerializationHelper.serializeObject(info, this);
		}
	}
}
