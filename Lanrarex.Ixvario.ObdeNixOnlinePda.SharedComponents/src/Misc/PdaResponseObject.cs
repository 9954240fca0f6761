/*
 * Defines responses that pair a ResponseStatus with an untyped payload, plus two subclasses: one
 * that adds a log-on result and one whose payload is read back as an ArrayList through
 * ProcessControllerAL. The parameterless constructor gives status Ok and a null payload.
 */
using System;
using System.Collections;
using Lanrarex.Ixvario.ObdeNixOnlinePda.SharedComponents.BusinessEntities;


namespace Lanrarex.Ixvario.ObdeNixOnlinePda.SharedComponents.Misc
{
	#region PdaResponseObject
	/// <summary>
	/// Summary description for PdaServerResponse.
	/// </summary>
	[Serializable]
	public class PdaResponseObject
	{
		private ResponseStatus responseStatus;
		private object entityObj;
		
		public PdaResponseObject(){}
		public PdaResponseObject(ResponseStatus responseStatus)
		{
			this.ResponseStatus = responseStatus;
		}

		public PdaResponseObject(ResponseStatus responseStatus, object entityObj)
		{
			this.responseStatus = responseStatus;
			this.entityObj = entityObj;
		}

		public ResponseStatus ResponseStatus
		{
			get
			{
				return responseStatus;
			}
			set
			{
				responseStatus = value;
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

	#region PdaLogOnResponse
	public class PdaLogOnResponse: PdaResponseObject
	{
		/// <summary>
		/// The only constructor takes nothing, so the status stays Ok and LogOnResult stays Valid
		/// until they are set.
		/// </summary>
		private ValidateLogOnResult logOnResult;

		public PdaLogOnResponse(){}
		
		public ValidateLogOnResult LogOnResult
		{
			get
			{
				return logOnResult;
			}
			set
			{
				logOnResult = value;
			}
		}
	}

	#endregion
	
	#region PdaProcessControllerInfoALResponse
	public class PdaProcessControllerInfoALResponse:PdaResponseObject
	{
		public PdaProcessControllerInfoALResponse(ResponseStatus responseStatus, ArrayList processControllerInfoAL)
		{
			this.ResponseStatus = responseStatus;
			EntityObj = processControllerInfoAL;
		}

		public ArrayList ProcessControllerAL
		{
			// Casts the payload on each read: null gives null, and anything other than an
			// ArrayList set through EntityObj throws InvalidCastException.
			get{ return ((ArrayList)EntityObj);}
		}

	}
	#endregion
}
