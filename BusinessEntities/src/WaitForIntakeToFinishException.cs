/*
 * Serializable application exception that records a sender string alongside its message and
 * optional inner exception.
 */
using System;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	/// <summary>
	/// Summary description for WaitForIntakeToFinishException.
	/// </summary>
	[Serializable()]
	public class WaitForIntakeToFinishException : System.ApplicationException, ISerializable
	{
		private string validationSender = "";

		public WaitForIntakeToFinishException (string message, string sender) : base (message)
		{
			ValidationSender = sender;
		}

		/// <summary>
		/// The base constructor restores the message and inner exception first, then the sender is
		/// read from the "info" entry.
		/// </summary>
		public WaitForIntakeToFinishException(SerializationInfo info, StreamingContext context) : base (info, context)
		{
			ValidationSender = info.GetString ("info");
		}
		
		public WaitForIntakeToFinishException (string message, Exception innerException, string sender) 
			: base (message, innerException)
		{
			ValidationSender = sender;
		}

		/// <summary>
		/// The base data is written first, then the sender under "info", the key the
		/// deserialization constructor reads.
		/// </summary>
		public override void GetObjectData (SerializationInfo info, StreamingContext context) 
		{
			base.GetObjectData (info, context);
			info.AddValue("info", ValidationSender);
		}

		public string ValidationSender
		{ 
			get { return validationSender;  }
			set { validationSender = value; }
		}
	}
}
