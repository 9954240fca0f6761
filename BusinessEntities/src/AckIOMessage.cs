/*
 * Holds one AckType value as a serializable acknowledgement for IO messages. The serialization
 * constructor and GetObjectData both pass the whole object to SerializationHelper, so that helper
 * sets the stream layout and the two calls must stay paired.
 */
using System;
using System.Net.Sockets;
using System.Xml.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	/// <summary>
	/// Serilize to ACK event for IO messages.
	/// </summary>
	[Serializable()] 
	public class AckIOMessage : System.Runtime.Serialization.ISerializable
	{	
		private AckType ackType;

		public AckIOMessage (AckType ackType)
		{
			this.AckType	 = ackType;
		}

		public AckType AckType
		{
			get {return ackType;	}
			set {ackType = value;   }
		}

		public AckIOMessage (System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) 
		{
			SerializationHelper.deserializeObject (info, this);
		}

		public void GetObjectData (System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			SerializationHelper.serializeObject ( info, this); 
		}
	}
}
