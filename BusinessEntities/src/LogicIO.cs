using System;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	/// <summary>
	/// One logic signal of a physical I/O point: its LogicId and its current LogicState. The
	/// holders (Agitator, Mill, PhysicIO) check the id range themselves.
	/// </summary>
	[Serializable]
	public class LogicIO : ISerializable
	{
		private int logicId = 0;
		private int logicState = 0;

		public LogicIO()
		{
		}

		public LogicIO(int dbLogicId, int dbLogicState)
		{
			LogicId = dbLogicId;
			LogicState = dbLogicState;
		}

		public int LogicId
		{
			get { return logicId; }
			set { logicId = value; }
		}

		public int LogicState
		{
			get { return logicState; }
			set { logicState = value; }
		}

		public LogicIO clone()
		{
			return new LogicIO(LogicId, LogicState);
		}

		#region ISerializable Members
		public LogicIO(SerializationInfo info, StreamingContext context)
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
