/*
 * Pushes each manual-operation checkbox change on this control into the shared manualOperation
 * object and sends it through coh.updateManualOperation, undoing the change when the update
 * reports failure. One handler, valdateCheckBox, tells the checkboxes apart by comparing the
 * sender's Name with each known checkbox's Name. Each branch writes one boolean field, fills in
 * whichever context numbers that field needs from the scale, component, pipe circuit or remote
 * scale selectors, and passes a change code naming the field. manualOperation lives across calls,
 * so every update also carries the values that earlier branches left in it. isEditing is raised
 * for the whole dispatch and lowered in a finally block, and nothing runs at all unless cbScaleNo
 * is visible.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Windows.Forms;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.Util;

namespace Lanrarex.Ixvario.UI.Data
{
	public partial class ManuelCC : SuperCC
	{
		#region event changeValueCheckBoxObjetkt

		/// <summary>
		/// Dispatches one checkbox event to the branch for that checkbox. The sender is cast to
		/// CheckBox before every Name test, so a sender of another type throws InvalidCastException
		/// at the first test, and the outer catch reports it. The branches form an else-if chain,
		/// so only the first whose checkbox Name equals the sender's Name runs. Two checkboxes
		/// sharing a Name would both land in the earlier branch. A sender matching none leaves
		/// manualOperation and the server untouched and only toggles isEditing.
		/// </summary>
		private void valdateCheckBox(object sender, System.EventArgs e)
		{
			// The whole handler is gated on cbScaleNo being visible. When it is hidden, no branch
			// runs and isEditing is not touched, even for branches such as the LM_ ones that never
			// read cbScaleNo.
			if(cbScaleNo.Visible)
			{
				// This outer try covers what the per-branch try blocks do not: the casts and Name
				// comparisons of the else-if chain, and any exception thrown while an inner catch
				// is itself showing or logging an error. Its finally is what brings isEditing back
				// to false on every exit.
				try
				{
					// Raised before any field or checkbox is written and lowered only in the
					// finally below. It therefore stays true across the server call, the modal
					// error dialogs and the writes to Checked in the rollback paths.
					isEditing = true;
					// Co-functioning equipment flag. Like the next three branches, it does nothing
					// unless its checkbox is Enabled. From the LightIsOn branch onward, no branch
					// tests Enabled before sending the change.
					if(((CheckBox) sender).Name == chbCoFunc.Name)
					{
						//co-functioning equipment in operation
						if(chbCoFunc.Enabled)
						{
							// Per-branch try. An exception from the parses, from the server call
							// or from the rollback is handled by the catch directly below and does
							// not reach the outer catch.
							try
							{
								//store the old value for restoring in case of an error
								bool oldValue = manualOperation.CoFunctioningEquipmentInOperation;
								if(sender == null)
								{
									//no sender, should not happen
									manualOperation.CoFunctioningEquipmentInOperation = chbCoFunc.Checked;
								}
								else
								{
									// The new state is taken from the sender's Checked, which
									// already shows the user's click. oldValue was read from the
									// model, not from the checkbox, so the rollback restores what
									// manualOperation held, whatever the checkbox showed before.
									manualOperation.CoFunctioningEquipmentInOperation = ((CheckBox) sender).Checked;
								}
								// ComponentNo is read through Value.ToString() and int.Parse, so a
								// boxed 4 and the string "4" both give 4. A null Value throws
								// NullReferenceException, text such as "abc" throws
								// FormatException, and a number beyond int range throws
								// OverflowException. These parses run after the flag was already
								// assigned, so such an exception leaves the new value in
								// manualOperation. Only the Succeed == false path below restores
								// oldValue.
								manualOperation.ComponentNo = int.Parse(cbComponentNo.Value.ToString());
								// ScaleNo uses a direct string cast rather than ToString, so
								// cbScaleNo.Value must hold a string. "2" gives 2, a boxed int
								// throws InvalidCastException, and a null Value casts to null and
								// makes int.Parse throw ArgumentNullException.
								manualOperation.ScaleNo = int.Parse((string) cbScaleNo.Value);

								// Sends the whole manualOperation object, not just the changed
								// flag, together with a change code naming the co-functioning
								// field. Only the returned Result's Succeed decides whether the
								// change is kept.
								Result result = coh.updateManualOperation(manualOperation, 
									MANUAL_OPERATION_CHANGED.MANUAL_OPERATION_CoFunctioningEquipmentInOperation_CHANGED);
								// Only a reported failure triggers the rollback. An exception
								// thrown from inside updateManualOperation skips this block and
								// goes to the catch, which shows the error but restores nothing.
								if(result.Succeed == false)
								{
									// The error text is translated from the Result.
									// MessageBox.Show is modal, so the rollback below waits until
									// the user dismisses the dialog. The caption is empty here,
									// unlike the exception path, which uses "Error".
									MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "", 
										MessageBoxButtons.OK, MessageBoxIcon.Error);
									//restore the status:
									if(sender == null)
									{
										//no sender, should not happen
										chbCoFunc.Checked = oldValue;
									}
									else
									{
										((CheckBox) sender).Checked = oldValue;
									}
									// The model field is reset after the checkbox. Once both
									// writes are done, the UI and manualOperation again agree on
									// the value held before the click.
									manualOperation.CoFunctioningEquipmentInOperation = oldValue;
									
								}
							}
							catch(Exception ex)
							{
								// Validation failures go to GUI_Message's translated display and
								// are not written to the log.
								if(ex != null && ex is DataValidatingException)
								{
									GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
								}
								else if(ex != null && 
									ex.InnerException != null && 
									ex.InnerException is DataValidatingException)
								{
									// An exception that wraps a DataValidatingException also goes
									// to the translated display. The outer exception is passed
									// along here, not its InnerException.
									GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
								}
								else
								{
									// Anything else is logged as "Message: " plus the exception
									// text, a newline, then "StackTrace: " plus the trace, before
									// the user sees a dialog.
									GUI_Logger.Instance.logMessage( "Message: " +
										ex.Message +
										"\nStackTrace: " +
										ex.StackTrace);

									// The raw exception message is shown untranslated with the
									// caption "Error". The handler then returns normally, so no
									// exception propagates to whatever raised the event.
									MessageBox.Show( ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
								}
							}
						}
					}
					else if(((CheckBox) sender).Name == chbPreparation.Name)
					{
						//Preparation In Operation
						if(chbPreparation.Enabled)
						{
							// Same save, assign, fill-context, update and rollback sequence as the
							// co-functioning branch, applied to PreparationInOperation and guarded
							// by the same Enabled test.
							try
							{
								//store the old value for restoring in case of an error
								bool oldValue = manualOperation.PreparationInOperation;
								if(sender == null)
								{
									//no sender, should not happen
									manualOperation.PreparationInOperation = chbPreparation.Checked;
								}
								else
								{
									// Only PreparationInOperation changes in this step. Every
									// other flag in manualOperation keeps whatever earlier events
									// left there and is sent along unchanged.
									manualOperation.PreparationInOperation = ((CheckBox) sender).Checked;
								}
								// ComponentNo and ScaleNo are re-read from the selectors on each
								// click. A component or scale chosen since the last event is
								// therefore picked up here, even though nothing else in this
								// handler writes those numbers when the selectors change.
								manualOperation.ComponentNo = int.Parse(cbComponentNo.Value.ToString());
								manualOperation.ScaleNo = int.Parse((string) cbScaleNo.Value);

								// The change code tells the receiver that PreparationInOperation
								// is the field that changed, even though the full object travels
								// with it.
								Result result = coh.updateManualOperation(manualOperation, 
									MANUAL_OPERATION_CHANGED.MANUAL_OPERATION_PreparationInOperation_CHANGED);
								// A rejected update is not retried. The user sees the translated
								// reason and the flag goes back to its saved value.
								if(result.Succeed == false)
								{
									MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "", 
										MessageBoxButtons.OK, MessageBoxIcon.Error);
									//restore the status:
									if(sender == null)
									{
										//no sender, should not happen
										chbPreparation.Checked = oldValue;
									}
									else
									{
										((CheckBox) sender).Checked = oldValue;
									}
									// Restores the model to the saved value. Together with the
									// checkbox write just before it, a rejected change leaves no
									// trace in either the UI or manualOperation.
									manualOperation.PreparationInOperation = oldValue;									
								}
							}
							catch(Exception ex)
							{
								// Same three-way split as every other catch in this file: a
								// validation error, a wrapped validation error, or anything else.
								if(ex != null && ex is DataValidatingException)
								{
									GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
								}
								else if(ex != null && 
									ex.InnerException != null && 
									ex.InnerException is DataValidatingException)
								{
									GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
								}
								else
								{
									// The log entry is written before the dialog opens, so it
									// exists even while the modal message box is still waiting for
									// the user.
									GUI_Logger.Instance.logMessage( "Message: " +
										ex.Message +
										"\nStackTrace: " +
										ex.StackTrace);

									MessageBox.Show( ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
								}
							}
						}
					}
					else if(((CheckBox) sender).Name == chbIntakeInOperation.Name)
					{
						//intake in operation
						if(chbIntakeInOperation.Enabled)
						{
							// Intake-in-operation flag, the third of the four Enabled-guarded
							// branches that tie the change to a component and a scale.
							try
							{
								//store the old value for restoring in case of an error
								bool oldValue = manualOperation.IntakeInOperation;
								if(sender == null)
								{
									//no sender, should not happen
									manualOperation.IntakeInOperation = chbIntakeInOperation.Checked;
								}
								else
								{
									// IntakeInOperation follows the sender's new Checked value.
									// With the Enabled test above, a disabled intake checkbox
									// never reaches this assignment.
									manualOperation.IntakeInOperation = ((CheckBox) sender).Checked;
								}
								// As in the other component branches, a selector value that cannot
								// be parsed aborts here, after IntakeInOperation has already been
								// changed and before the server is called.
								manualOperation.ComponentNo = int.Parse(cbComponentNo.Value.ToString());
								// Both context numbers are set before the update. The receiver
								// gets the intake flag together with the component and scale it
								// applies to, as they stand in the selectors at this moment.
								manualOperation.ScaleNo = int.Parse((string) cbScaleNo.Value);

								// Passes the IntakeInOperation change code. Apart from that code
								// and the field it writes, this branch is the same as the
								// preparation and co-functioning branches.
								Result result = coh.updateManualOperation(manualOperation, 
								MANUAL_OPERATION_CHANGED.MANUAL_OPERATION_IntakeInOperation_CHANGED);
								// On a reported failure the message box comes first, then the
								// checkbox and model are set back to oldValue.
								if(result.Succeed == false)
								{
									MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "", 
										MessageBoxButtons.OK, MessageBoxIcon.Error);
									//restore the status:
									if(sender == null)
									{
										//no sender, should not happen
										chbIntakeInOperation.Checked = oldValue;
									}
									else
									{
										((CheckBox) sender).Checked = oldValue;
									}
									// After this reset, the next event on any checkbox sends the
									// pre-click intake value again, because manualOperation is
									// reused across events.
									manualOperation.IntakeInOperation = oldValue;
								}
							}
							catch(Exception ex)
							{
								// The exception is shown but not rethrown. The remaining else-if
								// tests are not evaluated, and the finally still lowers isEditing.
								if(ex != null && ex is DataValidatingException)
								{
									GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
								}
								else if(ex != null && 
									ex.InnerException != null && 
									ex.InnerException is DataValidatingException)
								{
									GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
								}
								else
								{
									// An unexpected exception from the intake branch is logged
									// with its full stack trace, which includes whether it came
									// from a parse or from the server call.
									GUI_Logger.Instance.logMessage( "Message: " +
										ex.Message +
										"\nStackTrace: " +
										ex.StackTrace);

									MessageBox.Show( ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
								}
							}
						}
					}
					else if(((CheckBox) sender).Name == chbMilIsRunning.Name)
					{
						//mill is running
						if(chbMilIsRunning.Enabled)
						{
							// Mill-running flag. It is the last branch guarded by Enabled and the
							// last one that fills ComponentNo from cbComponentNo.
							try
							{
								//store the old value for restoring in case of an error
								bool oldValue = manualOperation.MillIsRunning;
								if(sender == null)
								{
									//no sender, should not happen
									manualOperation.MillIsRunning = chbMilIsRunning.Checked;
								}
								else
								{
									// MillIsRunning is taken from the sender. The field name is
									// spelled differently from the checkbox name chbMilIsRunning,
									// so searches for one will not find the other.
									manualOperation.MillIsRunning = ((CheckBox) sender).Checked;
								}
								// Same parse rules as the other component branches:
								// cbComponentNo.Value of 7 or "7" gives 7, and an empty or
								// non-numeric value throws before the update.
								manualOperation.ComponentNo = int.Parse(cbComponentNo.Value.ToString());
								manualOperation.ScaleNo = int.Parse((string) cbScaleNo.Value);

								// Sends the object with the MillIsRunning change code. The
								// component and scale just parsed go along in the same object.
								Result result = coh.updateManualOperation(manualOperation, 
									MANUAL_OPERATION_CHANGED.MANUAL_OPERATION_MillIsRunning_CHANGED);
								if(result.Succeed == false)
								{
									MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "", 
										MessageBoxButtons.OK, MessageBoxIcon.Error);
									//restore the status:
									if(sender == null)
									{
										//no sender, should not happen
										chbMilIsRunning.Checked = oldValue;
									}
									else
									{
										((CheckBox) sender).Checked = oldValue;
									}
									// Model reset after the UI reset, so a refused mill change
									// leaves both showing the previous running state.
									manualOperation.MillIsRunning = oldValue;
								}
							}
							catch(Exception ex)
							{
								if(ex != null && ex is DataValidatingException)
								{
									GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
								}
								else if(ex != null && 
									ex.InnerException != null && 
									ex.InnerException is DataValidatingException)
								{
									GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
								}
								else
								{
									// Logged in the same two-part format as the other branches, so
									// every log entry from this handler has the same shape.
									GUI_Logger.Instance.logMessage( "Message: " +
										ex.Message +
										"\nStackTrace: " +
										ex.StackTrace);

									MessageBox.Show( ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
								}
							}
						}
					}
					else if(((CheckBox) sender).Name == chbLightIsOn.Name)
					{
						//light is on
						try
						{
							//store the old value for restoring in case of an error
							bool oldValue = manualOperation.LightIsOn;
							// Light flag. This is the first branch without an Enabled test, so its
							// change is sent whenever the checkbox raises the event.
							if(sender == null)
							{
								//no sender, should not happen
								manualOperation.LightIsOn = chbLightIsOn.Checked;
							}
							else
							{
								// LightIsOn is taken from the sender's Checked. No Enabled guard
								// stands before this assignment, unlike the four branches above.
								manualOperation.LightIsOn = ((CheckBox) sender).Checked;
							}
							// This branch and the five valve branches after it fill PipeCircuitNo
							// instead of ComponentNo, using the same ToString-then-parse rule:
							// cbPipeCircuitNo.Value of 1 or "1" gives 1. ComponentNo keeps
							// whatever value a component branch last put there and is sent along.
							manualOperation.PipeCircuitNo = int.Parse( cbPipeCircuitNo.Value.ToString() );
							// ScaleNo again needs cbScaleNo.Value to be a string. A non-string
							// value throws InvalidCastException before the server sees the light
							// change.
							manualOperation.ScaleNo = int.Parse( (string)cbScaleNo.Value );

							// The LightIsOn change code identifies the field. PipeCircuitNo and
							// ScaleNo just set tell which circuit and scale it belongs to.
							Result result = coh.updateManualOperation(manualOperation, 
								MANUAL_OPERATION_CHANGED.MANUAL_OPERATION_LightIsOn_CHANGED);
							// Failure path identical in shape to the component branches. Only the
							// restored field differs.
							if(result.Succeed == false)
							{
								MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "", 
									MessageBoxButtons.OK, MessageBoxIcon.Error);
								//restore the status:
								if(sender == null)
								{
									//no sender, should not happen
									chbLightIsOn.Checked = oldValue;
								}
								else
								{
									((CheckBox) sender).Checked = oldValue;
								}
								// Puts LightIsOn back to the saved value after the checkbox has
								// been reset.
								manualOperation.LightIsOn = oldValue;
							}
						}
						catch(Exception ex)
						{
							// A DataValidatingException raised by the parses or the update lands
							// here, shown translated but not logged.
							if(ex != null && ex is DataValidatingException)
							{
								GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
							}
							else if(ex != null && 
								ex.InnerException != null && 
								ex.InnerException is DataValidatingException)
							{
								GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
							}
							else
							{
								// Other exceptions, including an InvalidCastException from the
								// ScaleNo cast, are logged and then shown raw.
								GUI_Logger.Instance.logMessage( "Message: " +
									ex.Message +
									"\nStackTrace: " +
									ex.StackTrace);

								MessageBox.Show( ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
							}
						}
					}
					else if(((CheckBox) sender).Name == CHBrecirculationValveAboveMixingTankMix1Opened.Name)
					{
						//recirculation valve above mixing tank opened
						try
						{
							//store the old value for restoring in case of an error
							bool oldValue = manualOperation.RecirculationValveAboveMixingTankOpened;
							// Recirculation valve above the mixing tank. It uses the pipe-circuit
							// context like the light branch.
							if(sender == null)
							{
								//no sender, should not happen
								manualOperation.RecirculationValveAboveMixingTankOpened = CHBrecirculationValveAboveMixingTankMix1Opened.Checked;
							}
							else
							{
								// The checkbox name mentions Mix1, but it drives the general
								// RecirculationValveAboveMixingTankOpened field.
								manualOperation.RecirculationValveAboveMixingTankOpened = ((CheckBox) sender).Checked;
							}
							// PipeCircuitNo and ScaleNo are both required here. An exception from
							// either parse goes to this branch's catch, and the server is not
							// called.
							manualOperation.PipeCircuitNo = int.Parse( cbPipeCircuitNo.Value.ToString() );
							manualOperation.ScaleNo = int.Parse( (string)cbScaleNo.Value );

							// Sends the object with the change code for the recirculation valve
							// above the mixing tank.
							Result result = coh.updateManualOperation(manualOperation, 
								MANUAL_OPERATION_CHANGED.MANUAL_OPERATION_RecirculationValveAboveMixingTankOpened_CHANGED);
							if(result.Succeed == false)
							{
								MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "", 
									MessageBoxButtons.OK, MessageBoxIcon.Error);
								//restore the status:
								if(sender == null)
								{
									//no sender, should not happen
									CHBrecirculationValveAboveMixingTankMix1Opened.Checked = oldValue;
								}
								else
								{
									((CheckBox) sender).Checked = oldValue;
								}
								// Resets the model flag to the value read at the top of this
								// branch.
								manualOperation.RecirculationValveAboveMixingTankOpened = oldValue;
							}
						}
						catch(Exception ex)
						{
							// Validation errors from the valve update are shown translated.
							if(ex != null && ex is DataValidatingException)
							{
								GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
							}
							else if(ex != null && 
								ex.InnerException != null && 
								ex.InnerException is DataValidatingException)
							{
								GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
							}
							else
							{
								// Non-validation errors are logged with the stack trace before the
								// raw message is shown.
								GUI_Logger.Instance.logMessage( "Message: " +
									ex.Message +
									"\nStackTrace: " +
									ex.StackTrace);

								MessageBox.Show( ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
							}
						}
					}
					else if(((CheckBox) sender).Name == chbCentralFlowValveMix1.Name)
					{
						//central flow valve opened
						try
						{
							//store the old value for restoring in case of an error
							bool oldValue = manualOperation.CentralFlowValveMix1;
							// Central flow valve, third of the pipe-circuit branches.
							if(sender == null)
							{
								//no sender, should not happen
								manualOperation.CentralFlowValveMix1 = chbCentralFlowValveMix1.Checked;
							}
							else
							{
								// Assigns CentralFlowValveMix1 from the sender's Checked.
								manualOperation.CentralFlowValveMix1 = ((CheckBox) sender).Checked;
							}
							// Re-reads the pipe circuit on each click, so the update names
							// whichever circuit is selected now, not the one selected when the
							// form opened.
							manualOperation.PipeCircuitNo = int.Parse( cbPipeCircuitNo.Value.ToString() );
							manualOperation.ScaleNo = int.Parse( (string)cbScaleNo.Value );

							// The field is CentralFlowValveMix1, while the change code is the
							// CentralFlowValveOpened one. The code, not the field name, is what
							// this call passes to identify the change.
							Result result = coh.updateManualOperation(manualOperation, 
								MANUAL_OPERATION_CHANGED.MANUAL_OPERATION_CentralFlowValveOpened_CHANGED);
							if(result.Succeed == false)
							{
								MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "", 
									MessageBoxButtons.OK, MessageBoxIcon.Error);
								//restore the status:
								if(sender == null)
								{
									//no sender, should not happen
									chbCentralFlowValveMix1.Checked = oldValue;
								}
								else
								{
									((CheckBox) sender).Checked = oldValue;
								}
								// Resets CentralFlowValveMix1 after a reported failure.
								manualOperation.CentralFlowValveMix1 = oldValue;
							}
						}
						catch(Exception ex)
						{
							if(ex != null && ex is DataValidatingException)
							{
								GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
							}
							else if(ex != null && 
								ex.InnerException != null && 
								ex.InnerException is DataValidatingException)
							{
								GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
							}
							else
							{
								// Logged and shown like every other unexpected exception in this
								// file.
								GUI_Logger.Instance.logMessage( "Message: " +
									ex.Message +
									"\nStackTrace: " +
									ex.StackTrace);

								MessageBox.Show( ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
							}
						}
					}
					else if(((CheckBox) sender).Name == chbDecentralFlowValveMix1.Name)
					{
						//decentral flow valve is opened
						try
						{
							//store the old value for restoring in case of an error
							bool oldValue = manualOperation.DecentralFlowValveMix1;
							// Decentral flow valve, the counterpart of the central flow branch
							// above, with the same pipe-circuit context.
							if(sender == null)
							{
								//no sender, should not happen
								manualOperation.DecentralFlowValveMix1 = chbDecentralFlowValveMix1.Checked;
							}
							else
							{
								// Assigns DecentralFlowValveMix1. The central flow flag is not
								// touched, so both valves can be recorded as open at once.
								manualOperation.DecentralFlowValveMix1 = ((CheckBox) sender).Checked;
							}
							// Same PipeCircuitNo parse as the central branch. An unparsable
							// selector value stops this branch before the update.
							manualOperation.PipeCircuitNo = int.Parse( cbPipeCircuitNo.Value.ToString() );
							manualOperation.ScaleNo = int.Parse( (string)cbScaleNo.Value );

							// Like the central branch, the field name carries Mix1 while the
							// change code is the DecentralFlowValveOpened one.
							Result result = coh.updateManualOperation(manualOperation, 
								MANUAL_OPERATION_CHANGED.MANUAL_OPERATION_DecentralFlowValveOpened_CHANGED);
							if(result.Succeed == false)
							{
								MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "", 
									MessageBoxButtons.OK, MessageBoxIcon.Error);
								//restore the status:
								if(sender == null)
								{
									//no sender, should not happen
									chbDecentralFlowValveMix1.Checked = oldValue;
								}
								else
								{
									((CheckBox) sender).Checked = oldValue;
								}
								// Resets the decentral flow flag after a refused update.
								manualOperation.DecentralFlowValveMix1 = oldValue;
							}
						}
						catch(Exception ex)
						{
							if(ex != null && ex is DataValidatingException)
							{
								GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
							}
							else if(ex != null && 
								ex.InnerException != null && 
								ex.InnerException is DataValidatingException)
							{
								GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
							}
							else
							{
								GUI_Logger.Instance.logMessage( "Message: " +
									ex.Message +
									"\nStackTrace: " +
									ex.StackTrace);

								MessageBox.Show( ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
							}
						}
					}
					else if(((CheckBox) sender).Name == chbCentralRecirculationValveMix1.Name)
					{
						//central recirculation valve is opened
						try
						{
							//store the old value for restoring in case of an error
							bool oldValue = manualOperation.CentralRecirculationValveMix1;
							// Central recirculation valve. Here the change code carries the same
							// Mix1 suffix as the field.
							if(sender == null)
							{
								//no sender, should not happen
								manualOperation.CentralRecirculationValveMix1 = chbCentralRecirculationValveMix1.Checked;
							}
							else
							{
								// Assigns CentralRecirculationValveMix1 from the sender.
								manualOperation.CentralRecirculationValveMix1 = ((CheckBox) sender).Checked;
							}
							// Pipe circuit and scale are filled as in the other valve branches.
							manualOperation.PipeCircuitNo = int.Parse( cbPipeCircuitNo.Value.ToString() );
							manualOperation.ScaleNo = int.Parse( (string)cbScaleNo.Value );

							// Sends the update under the CentralRecirculationValveMix1 change
							// code.
							Result result = coh.updateManualOperation(manualOperation, 
								MANUAL_OPERATION_CHANGED.MANUAL_OPERATION_CentralRecirculationValveMix1_CHANGED);
							if(result.Succeed == false)
							{
								MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "", 
									MessageBoxButtons.OK, MessageBoxIcon.Error);
								//restore the status:
								if(sender == null)
								{
									//no sender, should not happen
									chbCentralRecirculationValveMix1.Checked = oldValue;
								}
								else
								{
									((CheckBox) sender).Checked = oldValue;
								}
								// Resets CentralRecirculationValveMix1 to the saved state.
								manualOperation.CentralRecirculationValveMix1 = oldValue;
							}
						}
						catch(Exception ex)
						{
							if(ex != null && ex is DataValidatingException)
							{
								GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
							}
							else if(ex != null && 
								ex.InnerException != null && 
								ex.InnerException is DataValidatingException)
							{
								GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
							}
							else
							{
								GUI_Logger.Instance.logMessage( "Message: " +
									ex.Message +
									"\nStackTrace: " +
									ex.StackTrace);

								MessageBox.Show( ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
							}
						}
					}
					else if(((CheckBox) sender).Name == chbDecentralRecirculationValveMix1.Name)
					{
						//decentral recirculation valve is opened
						try
						{
							//store the old value for restoring in case of an error
							bool oldValue = manualOperation.DecentralRecirculationValveMix1;
							// Decentral recirculation valve, the last branch that fills
							// PipeCircuitNo.
							if(sender == null)
							{
								//no sender, should not happen
								manualOperation.DecentralRecirculationValveMix1 = chbDecentralRecirculationValveMix1.Checked;
							}
							else
							{
								// Assigns DecentralRecirculationValveMix1. The central
								// recirculation flag stays as it is.
								manualOperation.DecentralRecirculationValveMix1 = ((CheckBox) sender).Checked;
							}
							// Last use of cbPipeCircuitNo in this handler. Branches below leave
							// PipeCircuitNo at the value the most recent pipe-circuit branch set.
							manualOperation.PipeCircuitNo = int.Parse( cbPipeCircuitNo.Value.ToString() );
							manualOperation.ScaleNo = int.Parse( (string)cbScaleNo.Value );

							// Sends the update under the DecentralRecirculationValveMix1 change
							// code.
							Result result = coh.updateManualOperation(manualOperation, 
								MANUAL_OPERATION_CHANGED.MANUAL_OPERATION_DecentralRecirculationValveMix1_CHANGED);
							if(result.Succeed == false)
							{
								MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "", 
									MessageBoxButtons.OK, MessageBoxIcon.Error);
								//restore the status:
								if(sender == null)
								{
									//no sender, should not happen
									chbDecentralRecirculationValveMix1.Checked = oldValue;
								}
								else
								{
									((CheckBox) sender).Checked = oldValue;
								}
								// Resets the decentral recirculation flag after a reported
								// failure.
								manualOperation.DecentralRecirculationValveMix1 = oldValue;
							}
						}
						catch(Exception ex)
						{
							if(ex != null && ex is DataValidatingException)
							{
								GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
							}
							else if(ex != null && 
								ex.InnerException != null && 
								ex.InnerException is DataValidatingException)
							{
								GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
							}
							else
							{
								GUI_Logger.Instance.logMessage( "Message: " +
									ex.Message +
									"\nStackTrace: " +
									ex.StackTrace);

								MessageBox.Show( ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
							}
						}
					}
					else if(((CheckBox) sender).Name == chbByPassValveOpened.Name)
					{
						//by pass valve is opened
						try
						{
							//store the old value for restoring in case of an error
							bool oldValue = manualOperation.ByPassValveOpened;
							// By-pass valve. From here the branches tie the change to a scale
							// only.
							if(sender == null)
							{
								//no sender, should not happen
								manualOperation.ByPassValveOpened = chbByPassValveOpened.Checked;
							}
							else
							{
								// Assigns ByPassValveOpened from the sender's Checked.
								manualOperation.ByPassValveOpened = ((CheckBox) sender).Checked;
							}
							// This branch and the nine that follow set only ScaleNo. ComponentNo
							// and PipeCircuitNo stay at whatever earlier branches left and are
							// sent with this update.
							manualOperation.ScaleNo = int.Parse( (string)cbScaleNo.Value );

							// Sends the update with the ByPassValveOpened change code.
							Result result = coh.updateManualOperation(manualOperation, 
								MANUAL_OPERATION_CHANGED.MANUAL_OPERATION_ByPassValveOpened_CHANGED);
							if(result.Succeed == false)
							{
								MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "", 
									MessageBoxButtons.OK, MessageBoxIcon.Error);
								//restore the status:
								if(sender == null)
								{
									//no sender, should not happen
									chbByPassValveOpened.Checked = oldValue;
								}
								else
								{
									((CheckBox) sender).Checked = oldValue;
								}
								// Restores ByPassValveOpened after the checkbox has been reset.
								manualOperation.ByPassValveOpened = oldValue;
							}
						}
						catch(Exception ex)
						{
							if(ex != null && ex is DataValidatingException)
							{
								GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
							}
							else if(ex != null && 
								ex.InnerException != null && 
								ex.InnerException is DataValidatingException)
							{
								GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
							}
							else
							{
								GUI_Logger.Instance.logMessage( "Message: " +
									ex.Message +
									"\nStackTrace: " +
									ex.StackTrace);

								MessageBox.Show( ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
							}
						}
					}
					else if(((CheckBox) sender).Name == chbFeedPumpByPass.Name)
					{
						//feed pump by pass valve is opened
						try
						{
							//store the old value for restoring in case of an error
							bool oldValue = manualOperation.FeedPumpBypassValveOpened;
							// Feed pump by-pass valve. It uses a separate field from the by-pass
							// valve branch above.
							if(sender == null)
							{
								//no sender, should not happen
								manualOperation.FeedPumpBypassValveOpened = chbFeedPumpByPass.Checked;
							}
							else
							{
								// Assigns FeedPumpBypassValveOpened. The lower-case p in Bypass
								// differs from the ByPassValveOpened field, and the two are
								// distinct fields.
								manualOperation.FeedPumpBypassValveOpened = ((CheckBox) sender).Checked;
							}
							// Only the scale is refreshed for this valve.
							manualOperation.ScaleNo = int.Parse( (string)cbScaleNo.Value );

							// Sends the update under the FeedPumpBypassValveOpened change code.
							Result result = coh.updateManualOperation(manualOperation, 
								MANUAL_OPERATION_CHANGED.MANUAL_OPERATION_FeedPumpBypassValveOpened_CHANGED);
							if(result.Succeed == false)
							{
								MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "", 
									MessageBoxButtons.OK, MessageBoxIcon.Error);
								//restore the status:
								if(sender == null)
								{
									//no sender, should not happen
									chbFeedPumpByPass.Checked = oldValue;
								}
								else
								{
									((CheckBox) sender).Checked = oldValue;
								}
								// Restores FeedPumpBypassValveOpened after a refused update.
								manualOperation.FeedPumpBypassValveOpened = oldValue;
							}
						}
						catch(Exception ex)
						{
							if(ex != null && ex is DataValidatingException)
							{
								GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
							}
							else if(ex != null && 
								ex.InnerException != null && 
								ex.InnerException is DataValidatingException)
							{
								GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
							}
							else
							{
								GUI_Logger.Instance.logMessage( "Message: " +
									ex.Message +
									"\nStackTrace: " +
									ex.StackTrace);

								MessageBox.Show( ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
							}
						}
					}
					else if(((CheckBox) sender).Name == chbValveUnderMixing.Name)
					{
						//valve under mixing tank is opened
						try
						{
							//store the old value for restoring in case of an error
							bool oldValue = manualOperation.ValveUnderMixingTankOpened;
							// Valve under the mixing tank. It uses the scale-only context.
							if(sender == null)
							{
								//no sender, should not happen
								manualOperation.ValveUnderMixingTankOpened = chbValveUnderMixing.Checked;
							}
							else
							{
								// Assigns ValveUnderMixingTankOpened from the sender.
								manualOperation.ValveUnderMixingTankOpened = ((CheckBox) sender).Checked;
							}
							manualOperation.ScaleNo = int.Parse( (string)cbScaleNo.Value );

							// Sends the object with the ValveUnderMixingTankOpened change code.
							Result result = coh.updateManualOperation(manualOperation, 
								MANUAL_OPERATION_CHANGED.MANUAL_OPERATION_ValveUnderMixingTankOpened_CHANGED);
							if(result.Succeed == false)
							{
								MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "", 
									MessageBoxButtons.OK, MessageBoxIcon.Error);
								//restore the status:
								if(sender == null)
								{
									//no sender, should not happen
									chbValveUnderMixing.Checked = oldValue;
								}
								else
								{
									((CheckBox) sender).Checked = oldValue;
								}
								// Resets the valve flag after a reported failure.
								manualOperation.ValveUnderMixingTankOpened = oldValue;
							}
						}
						catch(Exception ex)
						{
							if(ex != null && ex is DataValidatingException)
							{
								GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
							}
							else if(ex != null && 
								ex.InnerException != null && 
								ex.InnerException is DataValidatingException)
							{
								GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
							}
							else
							{
								GUI_Logger.Instance.logMessage( "Message: " +
									ex.Message +
									"\nStackTrace: " +
									ex.StackTrace);

								MessageBox.Show( ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
							}
						}
					}
					else if(((CheckBox) sender).Name == chbPumpDirectionForward.Name)
					{
						//pump direction forward is checked (sucking)
						try
						{
							//store the old value for restoring in case of an error
							bool oldValue = manualOperation.PumpDirectionForward;
							// Forward pump direction, described by the comment above as sucking.
							if(sender == null)
							{
								//no sender, should not happen
								manualOperation.PumpDirectionForward = chbPumpDirectionForward.Checked;
							}
							else
							{
								// Setting PumpDirectionForward here leaves PumpDirectionBackward
								// as it is. Each direction has its own checkbox, field and change
								// code, and this handler does not clear one when the other is set.
								manualOperation.PumpDirectionForward = ((CheckBox) sender).Checked;
							}
							manualOperation.ScaleNo = int.Parse( (string)cbScaleNo.Value );

							// Sends only the forward-direction change code. The backward flag
							// still travels in the object with its current value.
							Result result = coh.updateManualOperation(manualOperation, 
								MANUAL_OPERATION_CHANGED.MANUAL_OPERATION_PumpDirectionForward_CHANGED);
							if(result.Succeed == false)
							{
								MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "", 
									MessageBoxButtons.OK, MessageBoxIcon.Error);
								//restore the status:
								if(sender == null)
								{
									//no sender, should not happen
									chbPumpDirectionForward.Checked = oldValue;
								}
								else
								{
									((CheckBox) sender).Checked = oldValue;
								}
								// Resets the forward flag only. The backward checkbox and field
								// are unaffected by a refused forward change.
								manualOperation.PumpDirectionForward = oldValue;
							}
						}
						catch(Exception ex)
						{
							if(ex != null && ex is DataValidatingException)
							{
								GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
							}
							else if(ex != null && 
								ex.InnerException != null && 
								ex.InnerException is DataValidatingException)
							{
								GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
							}
							else
							{
								GUI_Logger.Instance.logMessage( "Message: " +
									ex.Message +
									"\nStackTrace: " +
									ex.StackTrace);

								MessageBox.Show( ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
							}
						}
					}
					else if(((CheckBox) sender).Name == chbPumpDirectionBackward.Name)
					{
						//pump direction backward is checked (feeding)
						try
						{
							//store the old value for restoring in case of an error
							bool oldValue = manualOperation.PumpDirectionBackward;
							// Backward pump direction, described by the comment above as feeding,
							// and independent of the forward branch.
							if(sender == null)
							{
								//no sender, should not happen
								manualOperation.PumpDirectionBackward = chbPumpDirectionBackward.Checked;
							}
							else
							{
								// Assigns PumpDirectionBackward. As with the forward branch, the
								// opposite direction flag is not changed here.
								manualOperation.PumpDirectionBackward = ((CheckBox) sender).Checked;
							}
							manualOperation.ScaleNo = int.Parse( (string)cbScaleNo.Value );

							// Sends the update under the PumpDirectionBackward change code.
							Result result = coh.updateManualOperation(manualOperation, 
								MANUAL_OPERATION_CHANGED.MANUAL_OPERATION_PumpDirectionBackward_CHANGED);
							if(result.Succeed == false)
							{
								MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "", 
									MessageBoxButtons.OK, MessageBoxIcon.Error);
								//restore the status:
								if(sender == null)
								{
									//no sender, should not happen
									chbPumpDirectionBackward.Checked = oldValue;
								}
								else
								{
									((CheckBox) sender).Checked = oldValue;
								}
								// Resets PumpDirectionBackward after a reported failure.
								manualOperation.PumpDirectionBackward = oldValue;
							}
						}
						catch(Exception ex)
						{
							if(ex != null && ex is DataValidatingException)
							{
								GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
							}
							else if(ex != null && 
								ex.InnerException != null && 
								ex.InnerException is DataValidatingException)
							{
								GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
							}
							else
							{
								GUI_Logger.Instance.logMessage( "Message: " +
									ex.Message +
									"\nStackTrace: " +
									ex.StackTrace);

								MessageBox.Show( ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
							}
						}
					}
					else if(((CheckBox) sender).Name == chbRelaySoftAlarmNC.Name)
					{
						//relay software alarm is NC
						try
						{
							//store the old value for restoring in case of an error
							bool oldValue = manualOperation.RelaySoftAlarmActiveNC;
							// Soft alarm relay, NC variant. This and the next three branches
							// handle the four soft/hard by NC/NO relay flags, each with its own
							// field.
							if(sender == null)
							{
								//no sender, should not happen
								manualOperation.RelaySoftAlarmActiveNC = chbRelaySoftAlarmNC.Checked;
							}
							else
							{
								// Assigns RelaySoftAlarmActiveNC. The NO variant is a separate
								// field, and checking one does not clear the other.
								manualOperation.RelaySoftAlarmActiveNC = ((CheckBox) sender).Checked;
							}
							// Refreshes ScaleNo. The mill copy of this branch further down writes
							// the same field without this step.
							manualOperation.ScaleNo = int.Parse( (string)cbScaleNo.Value );

							// Sends the update under the RelaySoftAlarmActiveNC change code, which
							// the mill copy also uses.
							Result result = coh.updateManualOperation(manualOperation, 
								MANUAL_OPERATION_CHANGED.MANUAL_OPERATION_RelaySoftAlarmActiveNC_CHANGED);
							if(result.Succeed == false)
							{
								MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "", 
									MessageBoxButtons.OK, MessageBoxIcon.Error);
								//restore the status:
								if(sender == null)
								{
									//no sender, should not happen
									chbRelaySoftAlarmNC.Checked = oldValue;
								}
								else
								{
									((CheckBox) sender).Checked = oldValue;
								}
								manualOperation.RelaySoftAlarmActiveNC = oldValue;
							}
						}
						catch(Exception ex)
						{
							if(ex != null && ex is DataValidatingException)
							{
								GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
							}
							else if(ex != null && 
								ex.InnerException != null && 
								ex.InnerException is DataValidatingException)
							{
								GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
							}
							else
							{
								GUI_Logger.Instance.logMessage( "Message: " +
									ex.Message +
									"\nStackTrace: " +
									ex.StackTrace);

								MessageBox.Show( ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
							}
						}
					}
					else if(((CheckBox) sender).Name == chbRelayHardAlarmNC.Name)
					{
						//relay hard alarm is NC
						try
						{
							//store the old value for restoring in case of an error
							bool oldValue = manualOperation.RelayHardAlarmActiveNC;
							// Hard alarm relay, NC variant.
							if(sender == null)
							{
								//no sender, should not happen
								manualOperation.RelayHardAlarmActiveNC = chbRelayHardAlarmNC.Checked;
							}
							else
							{
								// Assigns RelayHardAlarmActiveNC from the sender.
								manualOperation.RelayHardAlarmActiveNC = ((CheckBox) sender).Checked;
							}
							manualOperation.ScaleNo = int.Parse( (string)cbScaleNo.Value );

							// Sends the update under the RelayHardAlarmActiveNC change code.
							Result result = coh.updateManualOperation(manualOperation, 
								MANUAL_OPERATION_CHANGED.MANUAL_OPERATION_RelayHardAlarmActiveNC_CHANGED);
							if(result.Succeed == false)
							{
								MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "", 
									MessageBoxButtons.OK, MessageBoxIcon.Error);
								//restore the status:
								if(sender == null)
								{
									//no sender, should not happen
									chbRelayHardAlarmNC.Checked = oldValue;
								}
								else
								{
									((CheckBox) sender).Checked = oldValue;
								}
								// Restores RelayHardAlarmActiveNC after a reported failure.
								manualOperation.RelayHardAlarmActiveNC = oldValue;
							}
						}
						catch(Exception ex)
						{
							if(ex != null && ex is DataValidatingException)
							{
								GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
							}
							else if(ex != null && 
								ex.InnerException != null && 
								ex.InnerException is DataValidatingException)
							{
								GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
							}
							else
							{
								GUI_Logger.Instance.logMessage( "Message: " +
									ex.Message +
									"\nStackTrace: " +
									ex.StackTrace);

								MessageBox.Show( ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
							}
						}
					}
					else if(((CheckBox) sender).Name == chbRelaySoftAlarmNO.Name)
					{
						//relay software alarm is NO
						try
						{
							//store the old value for restoring in case of an error
							bool oldValue = manualOperation.RelaySoftAlarmActiveNO;
							// Soft alarm relay, NO variant.
							if(sender == null)
							{
								//no sender, should not happen
								manualOperation.RelaySoftAlarmActiveNO = chbRelaySoftAlarmNO.Checked;
							}
							else
							{
								// Assigns RelaySoftAlarmActiveNO. RelaySoftAlarmActiveNC is left
								// as it stands.
								manualOperation.RelaySoftAlarmActiveNO = ((CheckBox) sender).Checked;
							}
							manualOperation.ScaleNo = int.Parse( (string)cbScaleNo.Value );

							// Sends the update under the RelaySoftAlarmActiveNO change code.
							Result result = coh.updateManualOperation(manualOperation, 
								MANUAL_OPERATION_CHANGED.MANUAL_OPERATION_RelaySoftAlarmActiveNO_CHANGED);
							if(result.Succeed == false)
							{
								MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "", 
									MessageBoxButtons.OK, MessageBoxIcon.Error);
								//restore the status:
								if(sender == null)
								{
									//no sender, should not happen
									chbRelaySoftAlarmNO.Checked = oldValue;
								}
								else
								{
									((CheckBox) sender).Checked = oldValue;
								}
								manualOperation.RelaySoftAlarmActiveNO = oldValue;
							}
						}
						catch(Exception ex)
						{
							if(ex != null && ex is DataValidatingException)
							{
								GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
							}
							else if(ex != null && 
								ex.InnerException != null && 
								ex.InnerException is DataValidatingException)
							{
								GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
							}
							else
							{
								GUI_Logger.Instance.logMessage( "Message: " +
									ex.Message +
									"\nStackTrace: " +
									ex.StackTrace);

								MessageBox.Show( ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
							}
						}
					}
					else if(((CheckBox) sender).Name == chbRelayHardAlarmNO.Name)
					{
						//relay hard alarm is NO
						try
						{
							//store the old value for restoring in case of an error
							bool oldValue = manualOperation.RelayHardAlarmActiveNO;
							// Hard alarm relay, NO variant, the last of the four scale-context
							// relay branches.
							if(sender == null)
							{
								//no sender, should not happen
								manualOperation.RelayHardAlarmActiveNO = chbRelayHardAlarmNO.Checked;
							}
							else
							{
								// Assigns RelayHardAlarmActiveNO from the sender.
								manualOperation.RelayHardAlarmActiveNO = ((CheckBox) sender).Checked;
							}
							manualOperation.ScaleNo = int.Parse( (string)cbScaleNo.Value );

							// Sends the update under the RelayHardAlarmActiveNO change code.
							Result result = coh.updateManualOperation(manualOperation, 
								MANUAL_OPERATION_CHANGED.MANUAL_OPERATION_RelayHardAlarmActiveNO_CHANGED);
							if(result.Succeed == false)
							{
								MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "", 
									MessageBoxButtons.OK, MessageBoxIcon.Error);
								//restore the status:
								if(sender == null)
								{
									//no sender, should not happen
									chbRelayHardAlarmNO.Checked = oldValue;
								}
								else
								{
									((CheckBox) sender).Checked = oldValue;
								}
								// Restores RelayHardAlarmActiveNO after a refused update.
								manualOperation.RelayHardAlarmActiveNO = oldValue;
							}
						}
						catch(Exception ex)
						{
							if(ex != null && ex is DataValidatingException)
							{
								GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
							}
							else if(ex != null && 
								ex.InnerException != null && 
								ex.InnerException is DataValidatingException)
							{
								GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
							}
							else
							{
								GUI_Logger.Instance.logMessage( "Message: " +
									ex.Message +
									"\nStackTrace: " +
									ex.StackTrace);

								MessageBox.Show( ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
							}
						}
					}
					else if(((CheckBox) sender).Name == chbStartWhenFeedValveOpens.Name)
					{
						//start when feed valve opens
						try
						{
							//store the old value for restoring in case of an error
							bool oldValue = manualOperation.StartWhenFeedValveOpens;
							// Start-when-feed-valve-opens option, the last branch that refreshes
							// ScaleNo.
							if(sender == null)
							{
								//no sender, should not happen
								manualOperation.StartWhenFeedValveOpens = chbStartWhenFeedValveOpens.Checked;
							}
							else
							{
								// Assigns StartWhenFeedValveOpens from the sender's Checked.
								manualOperation.StartWhenFeedValveOpens = ((CheckBox) sender).Checked;
							}
							// Last read of cbScaleNo in a branch. Every branch below sends ScaleNo
							// as previously set.
							manualOperation.ScaleNo = int.Parse( (string)cbScaleNo.Value );

							// Sends the update under the StartWhenFeedValveOpens change code.
							Result result = coh.updateManualOperation(manualOperation, 
								MANUAL_OPERATION_CHANGED.MANUAL_OPERATION_StartWhenFeedValveOpens_CHANGED);
							if(result.Succeed == false)
							{
								MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "", 
									MessageBoxButtons.OK, MessageBoxIcon.Error);
								//restore the status:
								if(sender == null)
								{
									//no sender, should not happen
									chbStartWhenFeedValveOpens.Checked = oldValue;
								}
								else
								{
									((CheckBox) sender).Checked = oldValue;
								}
								// Restores StartWhenFeedValveOpens after a reported failure.
								manualOperation.StartWhenFeedValveOpens = oldValue;
							}
						}
						catch(Exception ex)
						{
							if(ex != null && ex is DataValidatingException)
							{
								GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
							}
							else if(ex != null && 
								ex.InnerException != null && 
								ex.InnerException is DataValidatingException)
							{
								GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
							}
							else
							{
								GUI_Logger.Instance.logMessage( "Message: " +
									ex.Message +
									"\nStackTrace: " +
									ex.StackTrace);

								MessageBox.Show( ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
							}
						}
					}
					else if(((CheckBox) sender).Name == chbRecirculationActiveValveOpened.Name)
					{
						//recirculation active valve opened
						try
						{
							//store the old value for restoring in case of an error
							bool oldValue = manualOperation.RecirculationActiveValveOpened;
							if(sender == null)
							{
								//no sender, should not happen
								manualOperation.RecirculationActiveValveOpened = chbRecirculationActiveValveOpened.Checked;
							}
							else
							{
								// Assigns RecirculationActiveValveOpened. No selector is read in
								// this branch before the update.
								manualOperation.RecirculationActiveValveOpened = ((CheckBox) sender).Checked;
							}

							// From this branch on, most updates carry no freshly read context
							// number. ScaleNo, ComponentNo and PipeCircuitNo are sent as earlier
							// branches left them. The change code belongs to the LM_ group.
							Result result = coh.updateManualOperation(manualOperation, 
								MANUAL_OPERATION_CHANGED.MANUAL_OPERATION_LM_RecirculationActiveValveOpened_CHANGED);
							if(result.Succeed == false)
							{
								MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "", 
									MessageBoxButtons.OK, MessageBoxIcon.Error);
								//restore the status:
								if(sender == null)
								{
									//no sender, should not happen
									chbLm_transferPumpRunning.Checked = oldValue;
								}
								else
								{
									((CheckBox) sender).Checked = oldValue;
								}
								// Resets RecirculationActiveValveOpened after a reported failure.
								manualOperation.RecirculationActiveValveOpened = oldValue;
							}
						}
						catch( Exception ex )
						{
							if(ex != null && ex is DataValidatingException)
							{
								GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
							}
							else if(ex != null && 
								ex.InnerException != null && 
								ex.InnerException is DataValidatingException)
							{
								GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
							}
							else
							{
								GUI_Logger.Instance.logMessage( "Message: " +
									ex.Message +
									"\nStackTrace: " +
									ex.StackTrace);

								MessageBox.Show( ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
							}
						}
					}
					else if(((CheckBox) sender).Name == chbIntakeValveOverMixingTankOpened.Name)
					{						
						//intake valve over mixing tank opened
						try
						{
							//store the old value for restoring in case of an error
							bool oldValue = manualOperation.IntakeValveOverMixingTankOpened;
							if(sender == null)
							{
								//no sender, should not happen
								manualOperation.IntakeValveOverMixingTankOpened = chbIntakeValveOverMixingTankOpened.Checked;
							}
							else
							{
								// This field is shared with the mill variant further down. Both
								// checkboxes write IntakeValveOverMixingTankOpened and send the
								// same change code.
								manualOperation.IntakeValveOverMixingTankOpened = ((CheckBox) sender).Checked;
							}

							// Sends the update under the LM_IntakeValveOverMixingTankOpened change
							// code without refreshing any context number.
							Result result = coh.updateManualOperation(manualOperation, 
								MANUAL_OPERATION_CHANGED.MANUAL_OPERATION_LM_IntakeValveOverMixingTankOpened_CHANGED);
							if(result.Succeed == false)
							{
								MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "", 
									MessageBoxButtons.OK, MessageBoxIcon.Error);
								//restore the status:
								if(sender == null)
								{
									//no sender, should not happen
									chbLm_transferPumpRunning.Checked = oldValue;
								}
								else
								{
									((CheckBox) sender).Checked = oldValue;
								}
								// Resets the shared intake valve field. The mill checkbox is not
								// reset here even though it drives the same field.
								manualOperation.IntakeValveOverMixingTankOpened = oldValue;
							}
						}
						catch( Exception ex )
						{
							if(ex != null && ex is DataValidatingException)
							{
								GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
							}
							else if(ex != null && 
								ex.InnerException != null && 
								ex.InnerException is DataValidatingException)
							{
								GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
							}
							else
							{
								GUI_Logger.Instance.logMessage( "Message: " +
									ex.Message +
									"\nStackTrace: " +
									ex.StackTrace);

								MessageBox.Show( ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
							}
						}
					}
					else if(((CheckBox) sender).Name == chbLm_componentIntakeInOperation.Name)
					{
						//component intake in operation
						try
						{
							//store the old value for restoring in case of an error
							bool oldValue = manualOperation.LM_ComponentIntakeInOperation;
							if(sender == null)
							{
								//no sender, should not happen
								manualOperation.LM_ComponentIntakeInOperation = chbLm_componentIntakeInOperation.Checked;
							}
							else
							{
								// Assigns LM_ComponentIntakeInOperation, separate from the
								// IntakeInOperation field of the Enabled-guarded intake branch.
								manualOperation.LM_ComponentIntakeInOperation = ((CheckBox) sender).Checked;
							}
							// This branch takes ComponentNo from cb_lm_ComponentNo rather than
							// cbComponentNo, parsed the same way: 3 or "3" gives 3, and null or
							// non-numeric values throw before the update. It does not refresh
							// ScaleNo.
							manualOperation.ComponentNo = int.Parse( cb_lm_ComponentNo.Value.ToString() );

							// Sends the update under the LM_ComponentIntakeInOperation change
							// code, with the component number just parsed.
							Result result = coh.updateManualOperation(manualOperation, 
								MANUAL_OPERATION_CHANGED.MANUAL_OPERATION_LM_ComponentIntakeInOperation_CHANGED);
							if(result.Succeed == false)
							{
								MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "", 
									MessageBoxButtons.OK, MessageBoxIcon.Error);
								//restore the status:
								if(sender == null)
								{
									//no sender, should not happen
									chbLm_componentIntakeInOperation.Checked = oldValue;
								}
								else
								{
									((CheckBox) sender).Checked = oldValue;
								}
								// Restores LM_ComponentIntakeInOperation. ComponentNo keeps the
								// value parsed above even after a refused update.
								manualOperation.LM_ComponentIntakeInOperation = oldValue;
							}
						}
						catch( Exception ex )
						{
							if(ex != null && ex is DataValidatingException)
							{
								GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
							}
							else if(ex != null && 
								ex.InnerException != null && 
								ex.InnerException is DataValidatingException)
							{
								GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
							}
							else
							{
								GUI_Logger.Instance.logMessage( "Message: " +
									ex.Message +
									"\nStackTrace: " +
									ex.StackTrace);

								MessageBox.Show( ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
							}
						}
					}
					else if(((CheckBox) sender).Name == chbLm_scaleDrainValveOpened.Name)
					{
						//scale drain valve opened
						try
						{
							//store the old value for restoring in case of an error
							bool oldValue = manualOperation.LM_ScaleDrainValveOpened;
							if(sender == null)
							{
								//no sender, should not happen
								manualOperation.LM_ScaleDrainValveOpened = chbLm_scaleDrainValveOpened.Checked;
							}
							else
							{
								// Assigns LM_ScaleDrainValveOpened from the sender.
								manualOperation.LM_ScaleDrainValveOpened = ((CheckBox) sender).Checked;
							}

							// Sends the update under the LM_ScaleDrainValveOpened change code,
							// with no context number refreshed.
							Result result = coh.updateManualOperation(manualOperation, 
								MANUAL_OPERATION_CHANGED.MANUAL_OPERATION_LM_ScaleDrainValveOpened_CHANGED);
							if(result.Succeed == false)
							{
								MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "", 
									MessageBoxButtons.OK, MessageBoxIcon.Error);
								//restore the status:
								if(sender == null)
								{
									//no sender, should not happen
									chbLm_scaleDrainValveOpened.Checked = oldValue;
								}
								else
								{
									((CheckBox) sender).Checked = oldValue;
								}
								// Resets the scale drain flag after a reported failure.
								manualOperation.LM_ScaleDrainValveOpened = oldValue;
							}
						}
						catch( Exception ex )
						{
							if(ex != null && ex is DataValidatingException)
							{
								GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
							}
							else if(ex != null && 
								ex.InnerException != null && 
								ex.InnerException is DataValidatingException)
							{
								GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
							}
							else
							{
								GUI_Logger.Instance.logMessage( "Message: " +
									ex.Message +
									"\nStackTrace: " +
									ex.StackTrace);

								MessageBox.Show( ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
							}
						}
					}
					else if(((CheckBox) sender).Name == chbLm_scaleRinseValveOpened.Name)
					{
						//scale rinse valve opend
						try
						{
							//store the old value for restoring in case of an error
							bool oldValue = manualOperation.LM_ScaleRinseValveOpened;
							if(sender == null)
							{
								//no sender, should not happen
								manualOperation.LM_ScaleRinseValveOpened = chbLm_scaleRinseValveOpened.Checked;
							}
							else
							{
								// Assigns LM_ScaleRinseValveOpened, a field separate from the tank
								// rinse valve.
								manualOperation.LM_ScaleRinseValveOpened = ((CheckBox) sender).Checked;
							}

							// Sends the update under the LM_ScaleRinseValveOpened change code.
							Result result = coh.updateManualOperation(manualOperation, 
								MANUAL_OPERATION_CHANGED.MANUAL_OPERATION_LM_ScaleRinseValveOpened_CHANGED);
							if(result.Succeed == false)
							{
								MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "", 
									MessageBoxButtons.OK, MessageBoxIcon.Error);
								//restore the status:
								if(sender == null)
								{
									//no sender, should not happen
									chbLm_scaleRinseValveOpened.Checked = oldValue;
								}
								else
								{
									((CheckBox) sender).Checked = oldValue;
								}
								manualOperation.LM_ScaleRinseValveOpened = oldValue;
							}
						}
						catch( Exception ex )
						{
							if(ex != null && ex is DataValidatingException)
							{
								GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
							}
							else if(ex != null && 
								ex.InnerException != null && 
								ex.InnerException is DataValidatingException)
							{
								GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
							}
							else
							{
								GUI_Logger.Instance.logMessage( "Message: " +
									ex.Message +
									"\nStackTrace: " +
									ex.StackTrace);

								MessageBox.Show( ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
							}
						}
					}
					else if(((CheckBox) sender).Name == chbLm_tankRinseValveOpened.Name)
					{
						//tank rinse valve opend
						try
						{
							//store the old value for restoring in case of an error
							bool oldValue = manualOperation.LM_TankRinseValveOpened;
							if(sender == null)
							{
								//no sender, should not happen
								manualOperation.LM_TankRinseValveOpened = chbLm_tankRinseValveOpened.Checked;
							}
							else
							{
								// Assigns LM_TankRinseValveOpened from the sender.
								manualOperation.LM_TankRinseValveOpened = ((CheckBox) sender).Checked;
							}

							// Sends the update under the LM_TankRinseValveOpened change code.
							Result result = coh.updateManualOperation(manualOperation, 
								MANUAL_OPERATION_CHANGED.MANUAL_OPERATION_LM_TankRinseValveOpened_CHANGED);
							if(result.Succeed == false)
							{
								MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "", 
									MessageBoxButtons.OK, MessageBoxIcon.Error);
								//restore the status:
								if(sender == null)
								{
									//no sender, should not happen
									chbLm_tankRinseValveOpened.Checked = oldValue;
								}
								else
								{
									((CheckBox) sender).Checked = oldValue;
								}
								// Resets the tank rinse flag after a refused update.
								manualOperation.LM_TankRinseValveOpened = oldValue;
							}
						}
						catch( Exception ex )
						{
							if(ex != null && ex is DataValidatingException)
							{
								GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
							}
							else if(ex != null && 
								ex.InnerException != null && 
								ex.InnerException is DataValidatingException)
							{
								GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
							}
							else
							{
								GUI_Logger.Instance.logMessage( "Message: " +
									ex.Message +
									"\nStackTrace: " +
									ex.StackTrace);

								MessageBox.Show( ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
							}
						}
					}
					else if(((CheckBox) sender).Name == chbLm_valveOverRemoteTankOpened.Name)
					{

						// Valve over the remote tank. Besides the flag, this branch turns the
						// remote scale selected by text in cbRemoteScale into its numeric id
						// before the update.
						try
						{
							//store the old value for restoring in case of an error
							bool oldValue = manualOperation.LM_ValveOverRemoteTankOpened;
							if(sender == null)
							{
								//no sender, should not happen
								manualOperation.LM_ValveOverRemoteTankOpened = chbLm_valveOverRemoteTankOpened.Checked;
							}
							else
							{
								// The flag is assigned before the lookup, so an exception during
								// the lookup leaves it set to the new value.
								manualOperation.LM_ValveOverRemoteTankOpened = ((CheckBox) sender).Checked;
							}

							// Locks the ArrayList's SyncRoot while walking it, so the search does
							// not interleave with other code that locks the same root.
							// cbRemoteScale.DataSource must be an ArrayList: another type throws
							// InvalidCastException, and a null DataSource throws
							// NullReferenceException on SyncRoot. Either exception is reported by
							// this branch's catch.
							lock( ( (ArrayList)cbRemoteScale.DataSource ).SyncRoot )
							{
								// Each element must be a DictionaryEntry whose Key matches the
								// text shown in the combo box and whose Value is the scale id. An
								// element of another type throws InvalidCastException in the
								// foreach.
								foreach( DictionaryEntry detail in (ArrayList)cbRemoteScale.DataSource )
								{
									// The match is an exact, case-sensitive string comparison
									// between the combo box's displayed Text and the entry key's
									// ToString().
									if( cbRemoteScale.Text == detail.Key.ToString() )
									{
										// Worked example: with Text "2" and an entry whose Key is
										// "2" and Value is "15", LM_RemoteScaleId becomes 15. A
										// Value that is not numeric text throws FormatException
										// here.
										manualOperation.LM_RemoteScaleId = int.Parse( detail.Value.ToString() );
										// Stops at the first match, so with duplicate keys the
										// earliest entry wins. If no entry matches,
										// LM_RemoteScaleId keeps its previous value and the update
										// is still sent.
										break;
									}
								}
							}

							// Sends the update under the LM_ValveOverRemoteTankOpened change code,
							// with the remote scale id resolved above.
							Result result = coh.updateManualOperation(manualOperation, 
								MANUAL_OPERATION_CHANGED.MANUAL_OPERATION_LM_ValveOverRemoteTankOpened_CHANGED);
							if(result.Succeed == false)
							{
								MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "", 
									MessageBoxButtons.OK, MessageBoxIcon.Error);
								//restore the status:
								if(sender == null)
								{
									//no sender, should not happen
									chbLm_valveOverRemoteTankOpened.Checked = oldValue;
								}
								else
								{
									((CheckBox) sender).Checked = oldValue;
								}
								// Resets the remote-tank valve flag. LM_RemoteScaleId keeps the id
								// resolved above.
								manualOperation.LM_ValveOverRemoteTankOpened = oldValue;
							}
						}
						catch( Exception ex )
						{
							if(ex != null && ex is DataValidatingException)
							{
								GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
							}
							else if(ex != null && 
								ex.InnerException != null && 
								ex.InnerException is DataValidatingException)
							{
								GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
							}
							else
							{
								GUI_Logger.Instance.logMessage( "Message: " +
									ex.Message +
									"\nStackTrace: " +
									ex.StackTrace);

								MessageBox.Show( ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
							}
						}
					}
					else if(((CheckBox) sender).Name == chbLm_transferPumpRunning.Name)
					{
						//lm_transferpump Running
						try
						{
							//store the old value for restoring in case of an error
							bool oldValue = manualOperation.LM_TransferPumpRunning;
							if(sender == null)
							{
								//no sender, should not happen
								manualOperation.LM_TransferPumpRunning = chbLm_transferPumpRunning.Checked;
							}
							else
							{
								// Assigns LM_TransferPumpRunning from the sender.
								manualOperation.LM_TransferPumpRunning = ((CheckBox) sender).Checked;
							}

							// Sends the update under the LM_TransferPumpRunning change code, with
							// no context number refreshed.
							Result result = coh.updateManualOperation(manualOperation, 
								MANUAL_OPERATION_CHANGED.MANUAL_OPERATION_LM_TransferPumpRunning_CHANGED);
							if(result.Succeed == false)
							{
								MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "", 
									MessageBoxButtons.OK, MessageBoxIcon.Error);
								//restore the status:
								if(sender == null)
								{
									//no sender, should not happen
									chbLm_transferPumpRunning.Checked = oldValue;
								}
								else
								{
									((CheckBox) sender).Checked = oldValue;
								}
								// Resets the transfer pump flag after a reported failure.
								manualOperation.LM_TransferPumpRunning = oldValue;
							}
						}
						catch( Exception ex )
						{
							if(ex != null && ex is DataValidatingException)
							{
								GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
							}
							else if(ex != null && 
								ex.InnerException != null && 
								ex.InnerException is DataValidatingException)
							{
								GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
							}
							else
							{
								GUI_Logger.Instance.logMessage( "Message: " +
									ex.Message +
									"\nStackTrace: " +
									ex.StackTrace);

								MessageBox.Show( ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
							}
						}
					}
					else if(((CheckBox) sender).Name == chbIntakeValveOverMixingTankOpenedMill.Name)
					{						
						// (mill)intake valve over mixing tank opened
						try
						{
							//store the old value for restoring in case of an error
							bool oldValue = manualOperation.IntakeValveOverMixingTankOpened;
							if(sender == null)
							{
								//no sender, should not happen
								manualOperation.IntakeValveOverMixingTankOpened = chbIntakeValveOverMixingTankOpenedMill.Checked;
							}
							else
							{
								// Writes the same IntakeValveOverMixingTankOpened field as the
								// non-mill intake valve branch, so the last of the two checkboxes
								// to change decides the value sent.
								manualOperation.IntakeValveOverMixingTankOpened = ((CheckBox) sender).Checked;
							}

							// Same change code as the non-mill intake valve branch, so the
							// receiver cannot tell which of the two checkboxes caused the change.
							Result result = coh.updateManualOperation(manualOperation, 
								MANUAL_OPERATION_CHANGED.MANUAL_OPERATION_LM_IntakeValveOverMixingTankOpened_CHANGED);
							if(result.Succeed == false)
							{
								MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "", 
									MessageBoxButtons.OK, MessageBoxIcon.Error);
								//restore the status:
								if(sender == null)
								{
									//no sender, should not happen
									chbIntakeValveOverMixingTankOpenedMill.Checked = oldValue;
								}
								else
								{
									((CheckBox) sender).Checked = oldValue;
								}
								// Restores the shared intake valve field. Only the mill checkbox
								// is reset on screen.
								manualOperation.IntakeValveOverMixingTankOpened = oldValue;
							}
						}
						catch( Exception ex )
						{
							if(ex != null && ex is DataValidatingException)
							{
								GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
							}
							else if(ex != null && 
								ex.InnerException != null && 
								ex.InnerException is DataValidatingException)
							{
								GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
							}
							else
							{
								GUI_Logger.Instance.logMessage( "Message: " +
									ex.Message +
									"\nStackTrace: " +
									ex.StackTrace);

								MessageBox.Show( ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
							}
						}
					}
					else if(((CheckBox) sender).Name == chbRelaySoftAlarmNCMill.Name)
					{
						//relay software alarm is NC (mill)
						try
						{
							//store the old value for restoring in case of an error
							bool oldValue = manualOperation.RelaySoftAlarmActiveNC;
							if(sender == null)
							{
								//no sender, should not happen
								manualOperation.RelaySoftAlarmActiveNC = chbRelaySoftAlarmNCMill.Checked;
							}
							else
							{
								// Writes the same RelaySoftAlarmActiveNC field as the non-mill
								// relay branch, but unlike that branch it does not refresh ScaleNo
								// from cbScaleNo before the update.
								manualOperation.RelaySoftAlarmActiveNC = ((CheckBox) sender).Checked;
							}

							// Same change code as the non-mill soft NC branch.
							Result result = coh.updateManualOperation(manualOperation, 
								MANUAL_OPERATION_CHANGED.MANUAL_OPERATION_RelaySoftAlarmActiveNC_CHANGED);
							if(result.Succeed == false)
							{
								MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "", 
									MessageBoxButtons.OK, MessageBoxIcon.Error);
								//restore the status:
								if(sender == null)
								{
									//no sender, should not happen
									chbRelaySoftAlarmNCMill.Checked = oldValue;
								}
								else
								{
									((CheckBox) sender).Checked = oldValue;
								}
								// Resets the shared soft NC field. The non-mill soft NC checkbox
								// is not touched.
								manualOperation.RelaySoftAlarmActiveNC = oldValue;
							}
						}
						catch( Exception ex )
						{
							if(ex != null && ex is DataValidatingException)
							{
								GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
							}
							else if(ex != null && 
								ex.InnerException != null && 
								ex.InnerException is DataValidatingException)
							{
								GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
							}
							else
							{
								GUI_Logger.Instance.logMessage( "Message: " +
									ex.Message +
									"\nStackTrace: " +
									ex.StackTrace);

								MessageBox.Show( ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
							}
						}
					}
					else if(((CheckBox) sender).Name == chbRelayHardAlarmNCMill.Name)
					{
						//relay hard alarm is NC (mill)
						try
						{
							//store the old value for restoring in case of an error
							bool oldValue = manualOperation.RelayHardAlarmActiveNC;
							if(sender == null)
							{
								//no sender, should not happen
								manualOperation.RelayHardAlarmActiveNC = chbRelayHardAlarmNCMill.Checked;
							}
							else
							{
								// Shares RelayHardAlarmActiveNC with the non-mill hard NC branch
								// and, like the other mill relays, skips the ScaleNo refresh.
								manualOperation.RelayHardAlarmActiveNC = ((CheckBox) sender).Checked;
							}

							// Sends the hard NC change code that the non-mill branch also uses.
							Result result = coh.updateManualOperation(manualOperation, 
								MANUAL_OPERATION_CHANGED.MANUAL_OPERATION_RelayHardAlarmActiveNC_CHANGED);
							if(result.Succeed == false)
							{
								MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "", 
									MessageBoxButtons.OK, MessageBoxIcon.Error);
								//restore the status:
								if(sender == null)
								{
									//no sender, should not happen
									chbRelayHardAlarmNCMill.Checked = oldValue;
								}
								else
								{
									((CheckBox) sender).Checked = oldValue;
								}
								// Resets the shared hard NC field after a refused update.
								manualOperation.RelayHardAlarmActiveNC = oldValue;
							}
						}
						catch( Exception ex )
						{
							if(ex != null && ex is DataValidatingException)
							{
								GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
							}
							else if(ex != null && 
								ex.InnerException != null && 
								ex.InnerException is DataValidatingException)
							{
								GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
							}
							else
							{
								GUI_Logger.Instance.logMessage( "Message: " +
									ex.Message +
									"\nStackTrace: " +
									ex.StackTrace);

								MessageBox.Show( ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
							}
						}
					}
					else if(((CheckBox) sender).Name == chbRelaySoftAlarmNOMill.Name)
					{
						//relay software alarm is NO (mill)
						try
						{
							//store the old value for restoring in case of an error
							bool oldValue = manualOperation.RelaySoftAlarmActiveNO;
							if(sender == null)
							{
								//no sender, should not happen
								manualOperation.RelaySoftAlarmActiveNO = chbRelaySoftAlarmNOMill.Checked;
							}
							else
							{
								// Shares RelaySoftAlarmActiveNO with the non-mill soft NO branch.
								manualOperation.RelaySoftAlarmActiveNO = ((CheckBox) sender).Checked;
							}

							// Sends the soft NO change code, with ScaleNo as previously set.
							Result result = coh.updateManualOperation(manualOperation, 
								MANUAL_OPERATION_CHANGED.MANUAL_OPERATION_RelaySoftAlarmActiveNO_CHANGED);
							if(result.Succeed == false)
							{
								MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "", 
									MessageBoxButtons.OK, MessageBoxIcon.Error);
								//restore the status:
								if(sender == null)
								{
									//no sender, should not happen
									chbRelaySoftAlarmNOMill.Checked = oldValue;
								}
								else
								{
									((CheckBox) sender).Checked = oldValue;
								}
								// Resets the shared soft NO field.
								manualOperation.RelaySoftAlarmActiveNO = oldValue;
							}
						}
						catch( Exception ex )
						{
							if(ex != null && ex is DataValidatingException)
							{
								GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
							}
							else if(ex != null && 
								ex.InnerException != null && 
								ex.InnerException is DataValidatingException)
							{
								GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
							}
							else
							{
								GUI_Logger.Instance.logMessage( "Message: " +
									ex.Message +
									"\nStackTrace: " +
									ex.StackTrace);

								MessageBox.Show( ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
							}
						}
					}
					else if(((CheckBox) sender).Name == chbRelayHardAlarmNOMill.Name)
					{
						//relay hard alarm is NO (mill)
						try
						{
							//store the old value for restoring in case of an error
							bool oldValue = manualOperation.RelayHardAlarmActiveNO;
							if(sender == null)
							{
								//no sender, should not happen
								manualOperation.RelayHardAlarmActiveNO = chbRelayHardAlarmNOMill.Checked;
							}
							else
							{
								// Shares RelayHardAlarmActiveNO with the non-mill hard NO branch.
								manualOperation.RelayHardAlarmActiveNO = ((CheckBox) sender).Checked;
							}

							// Sends the hard NO change code, with ScaleNo as previously set.
							Result result = coh.updateManualOperation(manualOperation, 
								MANUAL_OPERATION_CHANGED.MANUAL_OPERATION_RelayHardAlarmActiveNO_CHANGED);
							if(result.Succeed == false)
							{
								MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "", 
									MessageBoxButtons.OK, MessageBoxIcon.Error);
								//restore the status:
								if(sender == null)
								{
									//no sender, should not happen
									chbRelayHardAlarmNOMill.Checked = oldValue;
								}
								else
								{
									((CheckBox) sender).Checked = oldValue;
								}
								// Resets the shared hard NO field after a reported failure.
								manualOperation.RelayHardAlarmActiveNO = oldValue;
							}
						}
						catch( Exception ex )
						{
							if(ex != null && ex is DataValidatingException)
							{
								GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
							}
							else if(ex != null && 
								ex.InnerException != null && 
								ex.InnerException is DataValidatingException)
							{
								GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
							}
							else
							{
								GUI_Logger.Instance.logMessage( "Message: " +
									ex.Message +
									"\nStackTrace: " +
									ex.StackTrace);

								MessageBox.Show( ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
							}
						}
					}
					else if(((CheckBox) sender).Name == chbScaleOutletOpen.Name)
					{
						//scale outlet open
						try
						{
							//store the old value for restoring in case of an error
							bool oldValue = manualOperation.ScaleOutletOpen;
							if(sender == null)
							{
								//no sender, should not happen
								manualOperation.ScaleOutletOpen = chbScaleOutletOpen.Checked;
							}
							else
							{
								// Assigns ScaleOutletOpen, a field separate from the OutletOpen
								// field of the next branch.
								manualOperation.ScaleOutletOpen = ((CheckBox) sender).Checked;
							}

							// Sends the update under the ScaleOutletOpen change code.
							Result result = coh.updateManualOperation(manualOperation, 
								MANUAL_OPERATION_CHANGED.MANUAL_OPERATION_ScaleOutletOpen_CHANGED);
							if(result.Succeed == false)
							{
								MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "", 
									MessageBoxButtons.OK, MessageBoxIcon.Error);
								//restore the status:
								if(sender == null)
								{
									//no sender, should not happen
									chbScaleOutletOpen.Checked = oldValue;
								}
								else
								{
									((CheckBox) sender).Checked = oldValue;
								}
								// Resets ScaleOutletOpen after a refused update.
								manualOperation.ScaleOutletOpen = oldValue;
							}
						}
						catch( Exception ex )
						{
							if(ex != null && ex is DataValidatingException)
							{
								GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
							}
							else if(ex != null && 
								ex.InnerException != null && 
								ex.InnerException is DataValidatingException)
							{
								GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
							}
							else
							{
								GUI_Logger.Instance.logMessage( "Message: " +
									ex.Message +
									"\nStackTrace: " +
									ex.StackTrace);

								MessageBox.Show( ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
							}
						}
					}
					else if(((CheckBox) sender).Name == chbOutletOpen.Name)
					{
						//outlet open
						try
						{
							//store the old value for restoring in case of an error
							bool oldValue = manualOperation.OutletOpen;
							if(sender == null)
							{
								//no sender, should not happen
								manualOperation.OutletOpen = chbOutletOpen.Checked;
							}
							else
							{
								// Assigns OutletOpen from the sender.
								manualOperation.OutletOpen = ((CheckBox) sender).Checked;
							}

							// Sends the update under the OutletOpen change code.
							Result result = coh.updateManualOperation(manualOperation, 
								MANUAL_OPERATION_CHANGED.MANUAL_OPERATION_OutletOpen_CHANGED);
							if(result.Succeed == false)
							{
								MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "", 
									MessageBoxButtons.OK, MessageBoxIcon.Error);
								//restore the status:
								if(sender == null)
								{
									//no sender, should not happen
									chbOutletOpen.Checked = oldValue;
								}
								else
								{
									((CheckBox) sender).Checked = oldValue;
								}
								// Resets OutletOpen after a reported failure.
								manualOperation.OutletOpen = oldValue;
							}
						}
						catch( Exception ex )
						{
							if(ex != null && ex is DataValidatingException)
							{
								GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
							}
							else if(ex != null && 
								ex.InnerException != null && 
								ex.InnerException is DataValidatingException)
							{
								GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
							}
							else
							{
								GUI_Logger.Instance.logMessage( "Message: " +
									ex.Message +
									"\nStackTrace: " +
									ex.StackTrace);

								MessageBox.Show( ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
							}
						}
					}
					else if(((CheckBox) sender).Name == chbAugerActive.Name)
					{
						//auger active
						try
						{
							//store the old value for restoring in case of an error
							bool oldValue = manualOperation.AugerActive;
							if(sender == null)
							{
								//no sender, should not happen
								manualOperation.AugerActive = chbAugerActive.Checked;
							}
							else
							{
								// Assigns AugerActive from the sender's Checked.
								manualOperation.AugerActive = ((CheckBox) sender).Checked;
							}

							// Sends the update under the AugerActive change code, with no context
							// number refreshed.
							Result result = coh.updateManualOperation(manualOperation, 
								MANUAL_OPERATION_CHANGED.MANUAL_OPERATION_AugerActive_CHANGED);
							if(result.Succeed == false)
							{
								MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "", 
									MessageBoxButtons.OK, MessageBoxIcon.Error);
								//restore the status:
								if(sender == null)
								{
									//no sender, should not happen
									chbAugerActive.Checked = oldValue;
								}
								else
								{
									((CheckBox) sender).Checked = oldValue;
								}
								// Resets AugerActive after a refused update.
								manualOperation.AugerActive = oldValue;
							}
						}
						catch( Exception ex )
						{
							if(ex != null && ex is DataValidatingException)
							{
								GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
							}
							else if(ex != null && 
								ex.InnerException != null && 
								ex.InnerException is DataValidatingException)
							{
								GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
							}
							else
							{
								GUI_Logger.Instance.logMessage( "Message: " +
									ex.Message +
									"\nStackTrace: " +
									ex.StackTrace);

								MessageBox.Show( ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
							}
						}
					}
					else if(((CheckBox) sender).Name == chbDeliveryPassageActive.Name)
					{
						//delivery passage active
						try
						{
							//store the old value for restoring in case of an error
							bool oldValue = manualOperation.DeliveryPassageActive;
							if(sender == null)
							{
								//no sender, should not happen
								manualOperation.DeliveryPassageActive = chbStartingDeliveryPassage.Checked;
							}
							else
							{
								// Assigns DeliveryPassageActive from the sender. This is the last
								// branch of the chain; a sender whose Name matches no branch falls
								// through to the finally.
								manualOperation.DeliveryPassageActive = ((CheckBox) sender).Checked;
							}

							// Sends the update under the DeliveryPassageActive change code.
							Result result = coh.updateManualOperation(manualOperation, 
								MANUAL_OPERATION_CHANGED.MANUAL_OPERATION_DeliveryPassageActive_CHANGED);
							if(result.Succeed == false)
							{
								MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "", 
									MessageBoxButtons.OK, MessageBoxIcon.Error);
								//restore the status:
								if(sender == null)
								{
									//no sender, should not happen
									chbDeliveryPassageActive.Checked = oldValue;
								}
								else
								{
									((CheckBox) sender).Checked = oldValue;
								}
								// Resets DeliveryPassageActive after a reported failure.
								manualOperation.DeliveryPassageActive = oldValue;
							}
						}
						catch( Exception ex )
						{
							if(ex != null && ex is DataValidatingException)
							{
								GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
							}
							else if(ex != null && 
								ex.InnerException != null && 
								ex.InnerException is DataValidatingException)
							{
								GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
							}
							else
							{
								GUI_Logger.Instance.logMessage( "Message: " +
									ex.Message +
									"\nStackTrace: " +
									ex.StackTrace);

								MessageBox.Show( ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
							}
						}
					}
				}
				catch(Exception ex)
				{
					// Reached only by exceptions the per-branch catches did not handle, such as an
					// InvalidCastException from the sender cast in the else-if chain.
					if(ex != null && ex is DataValidatingException)
					{
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					}
					else if(ex != null && 
						ex.InnerException != null && 
						ex.InnerException is DataValidatingException)
					{
						// As in the branch catches, a wrapped validation error is shown through
						// the translated display with the outer exception passed along.
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					}
					else
					{
						// Logged in the same format as the branch catches.
						GUI_Logger.Instance.logMessage( "Message: " +
							ex.Message +
							"\nStackTrace: " +
							ex.StackTrace);

						// The exception is shown and then dropped, so the handler completes and
						// the finally runs.
						MessageBox.Show( ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
					}
				}
				finally
				{
					// Runs on every exit from the dispatch, whether a branch succeeded, rolled
					// back or threw, so isEditing never stays true after the handler returns.
					isEditing = false;
				}
			}
		}	
		
		#endregion
	}
}
