/*
 * Request parameter tagged GET_LOG_ORDERS_COUNT that carries a mix silo id, a pc id, a tank id and
 * a log order status. Serialization is delegated to SerializationHelper.
 */
using System;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	[Serializable]
	public class GetRemoteLogOrderCount : PCParam, ISerializable
	{
		private int mixsiloId = 0;
		public int MixsiloId
		{
			get { return mixsiloId; }
			set { mixsiloId = value; }
		}

		private int pcid = 0;
		public int Pcid
		{
			get { return pcid; }
			set { pcid = value; }
		}

		private int tankId = 0;
		public int TankId
		{
			get { return tankId; }
			set { tankId = value; }
		}

		/// <summary>
		/// The READY_FOR_INTAKE default is overwritten by the only regular constructor, which takes
		/// the status as an argument.
		/// </summary>
		private LOG_ORDER_STATUS logOrderStatus = LOG_ORDER_STATUS.READY_FOR_INTAKE;
		public LOG_ORDER_STATUS LogOrderStatus
		{
			get { return logOrderStatus; }
			set { logOrderStatus = value; }
		}

		/// <summary>
		/// The only non-serialization constructor requires all four values, so there is no
		/// parameterless way to build this request.
		/// </summary>
		public GetRemoteLogOrderCount(int mixsiloId, int pcid, int tankId, LOG_ORDER_STATUS logOrderStatus)
		{
			Type = REMOTE_PARAM.GET_LOG_ORDERS_COUNT;
			MixsiloId = mixsiloId;
			Pcid = pcid;
			TankId = tankId;
			LogOrderStatus = logOrderStatus;
		}

		// Needed for deserialization
		public  GetRemoteLogOrderCount(SerializationInfo info, StreamingContext context) 
		{
			SerializationHelper.deserializeObject(info, this);
		}  

		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			SerializationHelper.serializeObject(info, this);
		}

	}
}
