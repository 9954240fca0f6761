using System;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	/// <summary>
	/// Overview to each operation. Structure each process
	/// </summary>
	[Serializable]
	public class PCOverview : ISerializable
	{
		/// <summary>
		/// May be null when nothing has been assigned; readers should check before iterating.
		/// </summary>
		private PCStatus[] pcStatus;
		private DateTime received;

		/// <summary>
		/// Each process will have a PCStatus
		/// </summary>
		public PCStatus[] PcStatus { get => pcStatus; set => pcStatus = value; }
		/// <summary>
		/// When PDB have received status of each SynchronizedProgramOperation  (Production line)
		/// </summary>
		public DateTime Received { get => received; set => received = value; }

		#region public ISerializable Members
		public PCOverview()
		{
		}

		public PCOverview(SerializationInfo info, StreamingContext context)
		{
			SerializationHelper.deserializeObject(info, this);
		}

		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			SerializationHelper.serializeObject(info, this);
		}
		#endregion
	}
}
