/*
 * Serializable exception that can also carry a component id. The id stays 0 unless the
 * three-argument constructor or the setter assigns it.
 */
using System;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	/// <summary>
	/// Summary description for RemoteComponentHasNoSilo.
	/// </summary>
	[Serializable()]
	public class RemoteComponentHasNoSiloException : System.Exception, ISerializable
	{
   		private int componentId = 0;

		public int ComponentId
		{
			get { return componentId;  }
			set { componentId = value; }
		}
		
		public RemoteComponentHasNoSiloException (string message) : base (message)
		{
		}

		public RemoteComponentHasNoSiloException (string message, Exception innerException) : base (message, innerException)
		{
		}

		public RemoteComponentHasNoSiloException (string message, Exception innerException, int componentId) : base (message, innerException)
		{
			ComponentId = componentId;
		}

		/// <summary>
		/// Restores the id under the "componentId" key that GetObjectData writes, so an exception
		/// thrown with id 12 arrives with 12 after a round trip; the base constructor restores the
		/// message.
		/// </summary>
		public RemoteComponentHasNoSiloException (SerializationInfo info, StreamingContext context) : base (info, context)
		{
			componentId = 0;
			int i = 0;
			componentId = (int)info.GetValue ("componentId", i.GetType());
		}

		/// <summary>
		/// The key string here must match the one read in the deserialization constructor.
		/// </summary>
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("componentId", componentId, componentId.GetType());
			base.GetObjectData(info, context);
		}
	}
}
