/*
 * Receives push notifications from the server side over .NET Remoting and hands each one to the
 * GuiDelegates singleton, which raises the matching GUI event. Every callback has the same shape:
 * it forwards the payload, and if a required payload is null it logs a NULL_REF line instead of
 * forwarding. On any exception it logs the message and stack trace, then rethrows so the failure
 * reaches the remote caller. Scale lists in pushEntityChanged are also sent out one scale at a
 * time before the generic entity-changed event fires.
 */
using System;
using System.Collections;

using ComInterfaces;

using Lanrarex.Ixvario.UI.Util;

using Lanrarex.Ixvario.PDBServer.BusinessEntities;
namespace Lanrarex.Ixvario.UI.ComInterface
{
	/// <summary>
	/// Derives from MarshalByRefObject so remote callers reach this instance by reference rather
	/// than receiving a serialized copy.
	/// </summary>
	public class GuiCallback : MarshalByRefObject, IGuiCallback
	{
		private ClientObjectHolder coh = ClientObjectHolder.Instance;
		private GuiDelegates guiDelegate = GuiDelegates.Instance;

		public GuiCallback()
		{
		}

		public override object InitializeLifetimeService()
		{
			// Returning null gives this remoting object an unlimited lease, so the callback stays
			// connected as long as the GUI runs instead of expiring after the default lease time.
			return null;
		}

		public void programClockChanged(DateTime time, int processControllerI)
		{
			try
			{
				guiDelegate.callProgramClockEvent(time);
			}
			catch(Exception e)
			{
				GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
				// A bare throw keeps the original stack trace for the remote caller after the
				// local log entry is written.
				throw;
			}
		}

		public void clockChanged(DateTime time, int processControllerI)
		{
			try
			{
				guiDelegate.callActualClockEvent(time);
			}
			catch(Exception e)
			{
				GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
				throw;
			}
		}


		public void ack(string res)
		{
		}

		
		public void addHardAlarm(HardAlarm hardAlarm, int processControllerID)
		{
			try
			{
				// A null alarm raises no event; it is only logged, and the call returns normally
				// without an exception.
				if(hardAlarm != null)
				{
					guiDelegate.callAddHardAlarmEvent(hardAlarm);
				}
				else
				{
					GUI_Logger.Instance.logMessage(LOG_TYPE.NULL_REF + " GuiCallback - callAddHardAlarmEvent: hardAlarm is null");
				}
			}
			catch(Exception e)
			{
				GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
				throw;
			}
		}

		public void addSoftAlarm(SoftAlarm softAlarm, int processControllerID)
		{
			try
			{
				if(softAlarm != null)
				{
					guiDelegate.callAddSoftAlarmEvent(softAlarm);
				}	
				else
				{
					GUI_Logger.Instance.logMessage(LOG_TYPE.NULL_REF + " GuiCallback - addSoftAlarm: softAlarm is null");
				}			
			}
			catch(Exception e)
			{
				GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
				throw;
			}
		}

		
		public void operationModeChanged(OperationMode operationMode, int processControllerID)
		{
			try
			{
				guiDelegate.callOperationModeChangedEvent(operationMode);
			}
			catch(Exception e)
			{
				GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
				throw;
			}
		}


		public void programLineStatus(OperationMessage operationMessage, int processControllerID)
		{
			try
			{
				if(operationMessage != null)
				{
					guiDelegate.callProgramLineStatusEvent(operationMessage);
				}
				else
				{
					GUI_Logger.Instance.logMessage(LOG_TYPE.NULL_REF + " GuiCallback - programLineStatus: operationMessage is null");
				}
			}
			catch(Exception e)
			{
				GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
				throw;
			}
		}

				
		public void forceGarbageCollectionOnClients()
		{
			try
			{
				guiDelegate.callForceGarbageCollectionOnClientsEvent();
			}
			catch(Exception e)
			{
				GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
				throw;
			}
		}


		public void pushEntityChanged(EntityType entityType, object entity, Status changeType, int processControllerID)
		{
			try
			{
				if(entity != null)
				{
					// Scale updates arrive as an ArrayList of Scale objects. An element that is
					// not a Scale makes the foreach cast throw InvalidCastException, which is
					// logged and rethrown by the catch below.
					if(entityType == EntityType.SCALE && entity is ArrayList)
					{
						foreach (Scale scale in (ArrayList)entity)
						{
							// Used by Stald_Vejning
							// to update the weight
							guiDelegate.callPushNewScaleWeightEvent(scale.Id, scale.ActualContentKg, scale.ADSignal, scale.FlowActual);

							// These two calls must be in sync (used in riser tanks)
							guiDelegate.callPushNewScaleWeightEventRealScaleObj(scale); 
						}
					}
					// Runs for every non-null entity, including a scale list after its per-scale
					// events, so listeners get both the single-scale and the whole-list
					// notifications.
					guiDelegate.callChangedEntityEvent(entityType, entity, changeType);
				}
				else
				{
					// Deleting histtags does not send any entities
					if (entityType != EntityType.SELECTED_HISTTAGS && entityType != EntityType.DELETE_HISTTAGS_FROMTO && entityType != EntityType.EXCHANGEHISTTAG && entityType != EntityType.MOVEHISTTAG)
					{
						// A null entity never raises an event; only entity types outside the four
						// histtag cases produce a log line.
						GUI_Logger.Instance.logMessage(LOG_TYPE.NULL_REF + " GuiCallback - pushEntityChanged: entity is null - " + entityType.ToString());
					}
				}
			}
			catch(Exception e)
			{
				GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
				throw;
			}
		}
	}
}
