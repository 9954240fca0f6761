/*
 * Holds a record with a non-negative Tid and a phone number that must parse as a 64-bit integer.
 * Every value goes through a property setter that throws DataValidatingException on bad input. The
 * two-argument constructor and clone both use those setters, so a copy is validated again.
 * Serialization hands the whole object to SerializationHelper in both directions.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

// Skal modellere SMSGateWay tabelen i Databasen!

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities {
	/// <summary>
	/// Summary description for SMSGateWay.
	/// </summary>
	[Serializable]
	public class SMSGateWay : ISerializable
	{
		// Der er Properties i denne klasse (og ikke kun fields) af den årsag,
		// at der skal valideres inputs til disse felter.
		int					tid = 0;
		public int Tid
		{
			get
			{
				if (tid < 0)
					throw new DataValidatingException(
						"\nTid property less than 0.",
						"SMSGateWay_Tid");
				return tid;
			}
			set
			{
				if (value < 0)
					throw new DataValidatingException(
						"\nTid set value less than 0. Value was "
						+ value
						+ ".",
						"SMSGateWay_Tid");
				tid = value;
			}
		}

		string				phoneNum = "";
		public string PhoneNum
		{
			get
			{
				return phoneNum;
			}
			set
			{
				phoneNum = value;
				// An empty string skips the check. Null does not: Int64.Parse then throws, and
				// that is reported like any other bad input. With its default style, Parse accepts
				// a sign and surrounding spaces, so " +4512" passes while "45 12" or a value
				// beyond Int64.MaxValue fails.
				if (phoneNum != String.Empty)
				{
					try
					{
						long longValue = Int64.Parse(phoneNum);
					}
					catch (Exception)
					{
						throw new DataValidatingException(
							"\nPhoneNum set value not a valid number. Value was "
							+ value
							+ ".",
							"SMSGateWay_PhoneNum");
					}
				}
			}
		}

		// Constructors
		public SMSGateWay()
		{}

		public SMSGateWay(int dbTid, string dbPhoneNum)
		{
			this.Tid = dbTid;
			this.PhoneNum = dbPhoneNum;
		}

		// Cloning.
		public SMSGateWay clone()
		{
			SMSGateWay clone = new SMSGateWay(
				this.Tid,
				this.PhoneNum
				);
			return clone;
		}

		// Overrides 
		public override string ToString()
		{
			string msg =
				"SMSGateWay values are: "
				+ "Tid = "
				+ this.Tid
				+ ", "
				+ "PhoneNum = "
				+ this.PhoneNum
				+ "";
			return msg;
		}

		// Serialization
		public SMSGateWay(
			SerializationInfo info,
			StreamingContext context
			)
		{
			SerializationHelper.deserializeObject(
				info,
				this
				);
		}
		[SecurityPermissionAttribute(SecurityAction.Demand, SerializationFormatter=true)]
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			SerializationHelper.serializeObject(
				info,
				this
				);
		}
	}
}
