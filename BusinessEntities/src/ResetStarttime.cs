using System;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	/// <summary>
	/// Step that resets the start time of its program process. It carries the common step settings
	/// and adds no fields of its own.
	/// </summary>
	[Serializable]
	public class ResetStarttime : ProgramLine, ISerializable
	{

		public ResetStarttime() : base()
		{
		}

		/// <summary>
		/// The line has only value fields, so a member-wise copy is a full copy.
		/// </summary>
		public override ProgramLine clone()
		{
			return (ResetStarttime)this.MemberwiseClone();
		}

		public ResetStarttime(SerializationInfo info, StreamingContext context)
		{
			SerializationHelper.deserializeObject(info, this);
		}

		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			SerializationHelper.serializeObject(info, this);
		}
	}
}
