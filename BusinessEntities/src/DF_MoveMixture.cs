using System;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	/// <summary>
	/// Dry-feed step that moves a mixture on. It carries the common step settings and adds no fields
	/// of its own.
	/// </summary>
	[Serializable]
	public class DF_MoveMixture : ProgramLine, ISerializable
	{

		public DF_MoveMixture() : base()
		{
		}

		/// <summary>
		/// The line has only value fields, so a member-wise copy is a full copy.
		/// </summary>
		public override ProgramLine clone()
		{
			return (DF_MoveMixture)this.MemberwiseClone();
		}

		public DF_MoveMixture(SerializationInfo info, StreamingContext context)
		{
			SerializationHelper.deserializeObject(info, this);
		}

		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			SerializationHelper.serializeObject(info, this);
		}
	}
}
