/*
 * Defines the service contract that these shared entities pass through, together with the
 * OperationMode enum that it uses. Most calls name a process controller id, and most commands
 * report back through Result. The receive methods take a lastUpdated stamp and return a new stamp
 * through an out parameter, which a caller can pass as lastUpdated on its next call.
 */
using System;
using System.Collections;
using Lanrarex.Ixvario.ObdeNixOnlinePda.SharedComponents.BusinessEntities;
				
namespace Lanrarex.Ixvario.ObdeNixOnlinePda.SharedComponents.Misc
{
	#region OperationMode
	/// <summary>
	/// Auto is the first member and so the default value, which PdaEventObject also sets
	/// explicitly.
	/// </summary>
	public enum OperationMode
	{
		Auto,
		Stop,
		Manual
	}
	#endregion

	/// <summary>
	/// Summary description for PdaServiceInterface.
	/// </summary>
	public interface IPdaServiceInterface
	{
		ValidateLogOnResult LogOn(string userName, byte[] password,int farmId,int processControllerId);
		ArrayList ReturnAllProcessControllers();			
		PdaEventObject receivePdbEvents(String language, int processConttrollerId, long lastUpdated, out long newUpdatedTime,int activeAlarmId,DateTime currentProgramClock, DateTime currentClock, OperationMode currentOperationMode);
		Result changeSetPoint(int newSetpoint, int processControllerId);
		Result resetAlarm(int alarmId, int processControllerId);
		Result changeOperationMode(OperationMode operationMode,int processControllerId);
		Result TestConnection(int processControllerId);
		Result manualOperationKeepAlive(int processControllerId, string userName, string password);
		Result receiveEquipmentStatusChange(int processControllerId, long lastUpdated, out long newUpdated, out ArrayList listOfEquipmentStatusAL, int scaleId);
		Result changeManualOperation(int processControllerId, ManualEquipmentStatus manualEquipmentStatus, string userName, string password);
		Result receiveUpdatedPdaPens(int processControllerId, long lastUpdated, out long newUpdated, out ArrayList listOfPdaPensAL, out ArrayList listOfUpdatedSows);
		Result updatePen(PdaPen pdaPen); 
		Result updateWithPenlog(PdaPenlog pdaPenlog);
		/// <summary>
		/// Besides the overall Result, the pens that failed are handed back through the out list.
		/// </summary>
		Result updatePens(ArrayList pdaPenAL, out ArrayList listOfFailedPens);


	}
}
