/*
 * Defines request objects: an abstract base that carries a RequestType and an untyped payload, and
 * one subclass per request kind that sets RequestType in its constructor and adds its own fields.
 * Code that gets a PdaRequestObject can switch on RequestType and cast to the matching subclass.
 */
using System;

namespace Lanrarex.Ixvario.ObdeNixOnlinePda.SharedComponents.Misc
{
	
	#region PdaRequestObject

	/// <summary>
	/// Summary description for PdaServerRequest.
	/// </summary>
	[Serializable]
	public abstract class PdaRequestObject
	{
		private RequestType requestType;
		/// <summary>
		/// Neither subclass fills it, so it stays null unless a caller sets EntityObj.
		/// </summary>
		private Object entityObj;
		//Property declarations

		public RequestType RequestType
		{
			get
			{
				return requestType;
			}
			set
			{
				requestType = value;
			}
		}
		public Object EntityObj
		{
			get
			{
				return entityObj;
			}
			set
			{
				entityObj = value;
			}
		}
	}
	#endregion

	#region PdaRequestLogOn
	public class PdaRequestLogOn : PdaRequestObject
	{
		private String username = "";
		private String password = "";
		private int farmId;
		private int processControllerId;

		public PdaRequestLogOn(String userName, String password, int farmId, int processControllerId) : base()
		{
			// Sets the kind to LogOn; the four values are stored unchecked, with the password as a
			// plain string.
			RequestType = RequestType.LogOn;
			UserName = userName;
			Password = password;
			FarmId = farmId;
			ProcessControllerId = processControllerId;
		}

		public String UserName
		{
			get
			{
				return username;
			}
			set
			{
				username=value;
			}
		}
		public String Password
		{
			get
			{
				return password;
			}
			set
			{
				password = value;
			}
		}
		public int FarmId
		{
			get
			{
				return farmId;
			}
			set
			{
				farmId = value;
			}
		}
		public int ProcessControllerId
		{
			get
			{
				return processControllerId;
			}
			set
			{
				processControllerId = value;
			}
		}
	}
	#endregion
	
	#region PdaRequestProcessControllerNames
	
	public class PdaRequestProcessControllerInfoAL : PdaRequestObject
	{
		private int farmId;

		public PdaRequestProcessControllerInfoAL(int farmId):base()
		{
			// Writes farmId to the field directly; the FarmId property has no check, so this
			// matches going through it.
			this.RequestType = RequestType.ProcessControllerInfoAL;
			this.farmId = farmId;
		}

		public int FarmId
		{
			get{ return farmId;}
			set{ farmId = value;}
		}
	}

	#endregion
}
