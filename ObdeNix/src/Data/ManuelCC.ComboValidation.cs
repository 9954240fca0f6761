/*
 * Pushes edits made in the manual-operation combos back through coh.updateManualOperation, one
 * property at a time. The combo and number handlers each map the edited control to one field of
 * the shared manualOperation object. They remember the field's old value, write the new one, and
 * send the whole object with a MANUAL_OPERATION_CHANGED code that names the field. They restore
 * the old value when the returned Result reports failure. The shared isEditing flag is set while a
 * handler works and cleared in finally, so change events raised while the form updates its own
 * controls return at once, and valdateCombo and validateNum do nothing while cbScaleNo is hidden.
 * Errors end in message boxes: DataValidatingException goes to a translated display, and anything
 * else is logged before it is shown.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.Util;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;

namespace Lanrarex.Ixvario.UI.Data
{
    public partial class ManuelCC : SuperCC
    {
        /// <summary>
        /// TextChanged logic shared by the enumerated combos. The sender's Name picks one of seven
        /// branches, and inside a branch the combo's current text is looked up among the
        /// DictionaryEntry items of its ArrayList DataSource to find the typed value to store. Only
        /// the first matching entry is used. If no entry matches, nothing is written and no update
        /// is sent. A disabled combo is ignored, and a sender whose Name matches none of the seven
        /// combos passes through with only the flag toggled.
        /// </summary>
        private void valdateCombo(Object sender, EventArgs e)
        {
            // Skips the work when another handler is mid-update, so any TextChanged raised while
            // this call resets or refreshes controls returns immediately instead of sending a
            // second update. It also skips while the scale combo is hidden.
            if (!isEditing && cbScaleNo.Visible)
            {
                try
                {
                    // Set before any control or model field is touched. The finally block at the
                    // end clears it even when an exception escapes, so later edits are processed
                    // again.
                    isEditing = true;
                    // This cast sits outside the branch try blocks, so a sender that is not a
                    // MultiColumnCombo throws InvalidCastException straight into the outer catch.
                    // Branches are chosen by comparing control names, so the first branch whose
                    // name matches wins.
                    if (((MultiColumnCombo)sender).Name == cbAgitationSpeed.Name)
                    {
                        // A disabled combo's text change is ignored, leaving the model and the
                        // server untouched.
                        if (cbAgitationSpeed.Enabled)
                        {
                            try
                            {
                                // Captured before the scan so that a rejected update can put both
                                // the combo display and the model field back to what they were.
                                AgitatorSpeed oldValue = this.manualOperation.DigitalAgitatorSpeed;
                                // DataSource must be an ArrayList of DictionaryEntry items whose
                                // Key is an AgitatorSpeed and whose Value's ToString is the
                                // displayed text. Any other source type throws
                                // InvalidCastException here, and a null source makes the lock
                                // below throw. Both are handled by this branch's catch.
                                ArrayList qValues = (ArrayList)((MultiColumnCombo)sender).DataSource;
                                // Locking SyncRoot only excludes other code that locks the same
                                // object, so this enumeration cannot interleave with such code
                                // while it changes the list.
                                lock (qValues.SyncRoot)
                                {
                                    foreach (DictionaryEntry d in qValues)
                                    {

                                        // Matching uses exact, case-sensitive string equality on
                                        // the display text: with entries (k1, "A") and (k2, "B")
                                        // and Text "B", the second entry is chosen and k2 is
                                        // stored. An entry whose Value is null throws
                                        // NullReferenceException here.
                                        if (((MultiColumnCombo)sender).Text == d.Value.ToString())
                                        {

                                            // Unboxing cast: the Key must be an AgitatorSpeed,
                                            // otherwise InvalidCastException goes to this branch's
                                            // catch before the model is changed.
                                            AgitatorSpeed newAgitatorSpeedVal = (AgitatorSpeed)d.Key;
                                            // The new value is written into the shared object
                                            // before the call because updateManualOperation
                                            // receives the whole manualOperation, and the change
                                            // code tells it which field moved.
                                            this.manualOperation.DigitalAgitatorSpeed = newAgitatorSpeedVal;

                                            Result r = coh.updateManualOperation(this.manualOperation, MANUAL_OPERATION_CHANGED.DIGITAL_AGITATION_SPEED);

                                            // Either outcome ends the scan after the first match,
                                            // so a later entry with the same display text is never
                                            // reached.
                                            if (r.Succeed)
                                                break;
                                            else
                                            {

                                                // The failure path runs in a fixed order: show the
                                                // translated error, reset the combo's display, then
                                                // restore the model field. isEditing is still true,
                                                // so if resetting the combo raises TextChanged,
                                                // valdateCombo returns immediately rather than
                                                // sending the old value as a fresh update.
                                                MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(r), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                setOldComboValue(((MultiColumnCombo)sender), oldValue);
                                                this.manualOperation.DigitalAgitatorSpeed = oldValue;
                                                break;

                                            }
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // A DataValidatingException, thrown directly or wrapped one level
                                // deep as InnerException, goes to the translated display. The
                                // outer exception object is passed in both cases.
                                if (ex is DataValidatingException)
                                {
                                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                                }
                                else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
                                {
                                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                                }
                                else
                                {
                                    // Any other failure is logged with its message and stack
                                    // trace, then shown as raw text. The exception is swallowed
                                    // here, so the outer finally still clears isEditing.
                                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                        }

                    }
                    else if (((MultiColumnCombo)sender).Name == cbShutOffValve.Name)
                    {
                        if (cbShutOffValve.Enabled)
                        {
                            try
                            {
                                // Same lookup as the agitation branch, applied to ShutOffValve:
                                // DataSource keys must be SHUTOFF_VALVE values, and the change
                                // code sent is SHUTOFF_VALVE.
                                SHUTOFF_VALVE oldValue = this.manualOperation.ShutOffValve;
                                ArrayList qValues = (ArrayList)((MultiColumnCombo)sender).DataSource;
                                lock (qValues.SyncRoot)
                                {
                                    foreach (DictionaryEntry d in qValues)
                                    {
                                        // Picks the first entry whose Value text equals the combo
                                        // text. With no match, ShutOffValve stays unchanged and
                                        // nothing is sent.
                                        if (((MultiColumnCombo)sender).Text == d.Value.ToString())
                                        {
                                            SHUTOFF_VALVE newShuttOffValveVal = (SHUTOFF_VALVE)d.Key;
                                            this.manualOperation.ShutOffValve = newShuttOffValveVal;
                                            Result r = coh.updateManualOperation(this.manualOperation, MANUAL_OPERATION_CHANGED.SHUTOFF_VALVE);

                                            if (r.Succeed)
                                                break;
                                            else
                                            {
                                                // A rejected update resets the combo to oldValue and
                                                // then restores ShutOffValve, in that order, while
                                                // isEditing still blocks re-entry.
                                                MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(r), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                setOldComboValue(((MultiColumnCombo)sender), oldValue);
                                                this.manualOperation.ShutOffValve = oldValue;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // Validation errors, direct or wrapped once, are shown translated;
                                // other errors are logged and then shown.
                                if (ex is DataValidatingException)
                                {
                                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                                }
                                else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
                                {
                                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                                }
                                else
                                {
                                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                        }
                    }
                    else if (((MultiColumnCombo)sender).Name == cbThrottleValves.Name)
                    {
                        if (cbThrottleValves.Enabled)
                        {
                            try
                            {
                                // Same pattern for ThrottleValve: DataSource keys must be
                                // THROTTLE_VALVE values, and the change code sent is
                                // THROTTLE_VALVE.
                                THROTTLE_VALVE oldValue = this.manualOperation.ThrottleValve;

                                ArrayList qValues = (ArrayList)((MultiColumnCombo)sender).DataSource;
                                lock (qValues.SyncRoot)
                                {
                                    foreach (DictionaryEntry d in qValues)
                                    {

                                        if (((MultiColumnCombo)sender).Text == d.Value.ToString())
                                        {
                                            // The key is unboxed as THROTTLE_VALVE; a key of
                                            // another type throws InvalidCastException into this
                                            // branch's catch before the model is touched.
                                            THROTTLE_VALVE newThrottleValveVal = (THROTTLE_VALVE)d.Key;
                                            this.manualOperation.ThrottleValve = newThrottleValveVal;
                                            Result r = coh.updateManualOperation(this.manualOperation, MANUAL_OPERATION_CHANGED.THROTTLE_VALVE);

                                            if (r.Succeed)
                                                break;
                                            else
                                            {

                                                // On rejection the translated error is shown, the
                                                // combo display is reset, and ThrottleValve is
                                                // restored to oldValue.
                                                MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(r), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                setOldComboValue(((MultiColumnCombo)sender), oldValue);
                                                this.manualOperation.ThrottleValve = oldValue;
                                                break;

                                            }
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                if (ex is DataValidatingException)
                                {
                                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                                }
                                else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
                                {
                                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                                }
                                else
                                {
                                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                        }
                    }
                    else if (((MultiColumnCombo)sender).Name == cbValveSensorAct.Name)
                    {
                        if (cbValveSensorAct.Enabled)
                        {
                            try
                            {
                                // This branch differs from the others in two ways: it also sends
                                // the current pen number, and on success it adopts the object the
                                // update returns.
                                VALVE_TROUGH_SENSOR_ACT oldValue = this.manualOperation.ValveTroughSensorAct;

                                ArrayList qValues = (ArrayList)((MultiColumnCombo)sender).DataSource;
                                lock (qValues.SyncRoot)
                                {
                                    foreach (DictionaryEntry d in qValues)
                                    {

                                        if (((MultiColumnCombo)sender).Text == d.Value.ToString())
                                        {
                                            VALVE_TROUGH_SENSOR_ACT newValveTroughSensorActValue = (VALVE_TROUGH_SENSOR_ACT)d.Key;
                                            this.manualOperation.ValveTroughSensorAct = newValveTroughSensorActValue;
                                            // PenNo is read from cbPenNo just before sending, so
                                            // the update carries the pen currently shown in that
                                            // combo. A null Value throws NullReferenceException
                                            // and non-numeric text throws FormatException, and
                                            // either one is handled by this branch's catch.
                                            this.manualOperation.PenNo = Int32.Parse(cbPenNo.Value.ToString());
                                            Result r = coh.updateManualOperation(this.manualOperation, MANUAL_OPERATION_CHANGED.VALVE_TROUGH_SENSOR_ACT);

                                            if (r.Succeed)
                                            {
                                                // On success, a returned EntityObject that is a
                                                // ManualOperation replaces the local object, and
                                                // setTextFields refreshes the form from it while
                                                // isEditing still suppresses change events. A null
                                                // or differently typed EntityObject leaves the local
                                                // object, already holding the new value, in place.
                                                if (r.EntityObject != null && r.EntityObject is ManualOperation)
                                                {
                                                    this.manualOperation = (ManualOperation)r.EntityObject;
                                                    setTextFields();
                                                }
                                                break;
                                            }
                                            else
                                            {

                                                MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(r), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                // On rejection the combo is reset to oldValue and
                                                // ValveTroughSensorAct is restored after the
                                                // translated error is shown.
                                                setOldComboValue(((MultiColumnCombo)sender), oldValue);
                                                this.manualOperation.ValveTroughSensorAct = oldValue;
                                                break;

                                            }
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                if (ex is DataValidatingException)
                                {
                                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                                }
                                else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
                                {
                                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                                }
                                else
                                {
                                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                        }

                    }
                    else if (((MultiColumnCombo)sender).Name == cbFeedPumpSpeed.Name)
                    {
                        if (cbFeedPumpSpeed.Enabled)
                        {
                            try
                            {
                                // Same pattern for DigitalFeedPumpSpeed: keys must be
                                // FEED_PUMP_SPEED values, and the change code sent is
                                // DIGITAL_FEED_PUMP_SPEED.
                                FEED_PUMP_SPEED oldValue = this.manualOperation.DigitalFeedPumpSpeed;

                                ArrayList qValues = (ArrayList)((MultiColumnCombo)sender).DataSource;
                                lock (qValues.SyncRoot)
                                {
                                    foreach (DictionaryEntry d in qValues)
                                    {

                                        if (((MultiColumnCombo)sender).Text == d.Value.ToString())
                                        {
                                            // The first entry whose display text matches supplies
                                            // the new FEED_PUMP_SPEED, which is written before the
                                            // update call so the sent object carries it.
                                            FEED_PUMP_SPEED newFeedPumpSpeedVal = (FEED_PUMP_SPEED)d.Key;
                                            this.manualOperation.DigitalFeedPumpSpeed = newFeedPumpSpeedVal;
                                            Result r = coh.updateManualOperation(this.manualOperation, MANUAL_OPERATION_CHANGED.DIGITAL_FEED_PUMP_SPEED);

                                            if (r.Succeed)
                                                break;
                                            else
                                            {
                                                // On rejection the combo is reset and
                                                // DigitalFeedPumpSpeed goes back to oldValue after
                                                // the error is shown.
                                                MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(r), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                setOldComboValue(((MultiColumnCombo)sender), oldValue);
                                                this.manualOperation.DigitalFeedPumpSpeed = oldValue;
                                                break;

                                            }
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                if (ex is DataValidatingException)
                                {
                                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                                }
                                else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
                                {
                                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                                }
                                else
                                {
                                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                        }

                    }
                    else if (((MultiColumnCombo)sender).Name == cbMillDirection.Name)
                    {
                        if (cbMillDirection.Enabled)
                        {
                            try
                            {
                                // Same pattern for MillDirection: keys must be MILL_DIRECTION
                                // values, and the change code sent is MILL_DIRECTION.
                                MILL_DIRECTION oldValue = this.manualOperation.MillDirection;

                                ArrayList qValues = (ArrayList)((MultiColumnCombo)sender).DataSource;
                                lock (qValues.SyncRoot)
                                {
                                    foreach (DictionaryEntry d in qValues)
                                    {

                                        if (((MultiColumnCombo)sender).Text == d.Value.ToString())
                                        {
                                            MILL_DIRECTION newMillDirectionVal = (MILL_DIRECTION)d.Key;
                                            this.manualOperation.MillDirection = newMillDirectionVal;
                                            Result r = coh.updateManualOperation(this.manualOperation, MANUAL_OPERATION_CHANGED.MILL_DIRECTION);

                                            if (r.Succeed)
                                                break;
                                            else
                                            {
                                                // On rejection the combo is reset and MillDirection
                                                // is restored to oldValue after the translated error
                                                // is shown.
                                                MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(r), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                setOldComboValue(((MultiColumnCombo)sender), oldValue);
                                                this.manualOperation.MillDirection = oldValue;
                                                break;

                                            }

                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                if (ex is DataValidatingException)
                                {
                                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                                }
                                else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
                                {
                                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                                }
                                else
                                {
                                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                        }
                    }

                    else if (((MultiColumnCombo)sender).Name == cbRemoteScale.Name)
                    {
                        if (cbRemoteScale.Enabled)
                        {
                            try
                            {
                                // The remote scale is stored as a plain int id rather than an
                                // enum. Its DataSource entries are laid out the other way round:
                                // the Key holds the displayed text and the Value holds the id.
                                int oldValue = this.manualOperation.LM_RemoteScaleId;
                                ArrayList qValues = (ArrayList)((MultiColumnCombo)sender).DataSource;
                                lock (qValues.SyncRoot)
                                {
                                    foreach (DictionaryEntry d in qValues)
                                    {

                                        // Text is compared with the Key here. For an entry ("Scale
                                        // A", 7) and Text "Scale A", Value.ToString() gives "7"
                                        // and Int32.Parse stores 7. A Value that does not parse as
                                        // an int throws FormatException, which the catch below
                                        // handles before LM_RemoteScaleId changes.
                                        if (((MultiColumnCombo)sender).Text == d.Key.ToString())
                                        {
                                            int newRemoteScaleVal = Int32.Parse(d.Value.ToString());
                                            this.manualOperation.LM_RemoteScaleId = newRemoteScaleVal;
                                            Result r = coh.updateManualOperation(this.manualOperation, MANUAL_OPERATION_CHANGED.REMOTE_SCALE);

                                            if (r.Succeed)
                                                break;
                                            else
                                            {

                                                MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(r), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                // setOldComboValue receives the previous int id here
                                                // rather than an enum value; the id is then written
                                                // back to LM_RemoteScaleId.
                                                setOldComboValue(((MultiColumnCombo)sender), oldValue);
                                                this.manualOperation.LM_RemoteScaleId = oldValue;
                                                break;

                                            }
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                if (ex is DataValidatingException)
                                {
                                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                                }
                                else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
                                {
                                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                                }
                                else
                                {
                                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Reached by failures outside the branch try blocks, such as the sender cast
                    // or the Name comparisons. Such errors are always logged before being shown
                    // and are never routed to the translated validation display.
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    // Cleared whether the branch succeeded, was rejected or threw, so the next
                    // edit is processed again.
                    isEditing = false;
                }
            }
        }

        /// <summary>
        /// Forwards unchanged to valdateCombo, whose Name comparison routes a sender named like
        /// cbValveSensorAct to the valve-sensor branch.
        /// </summary>
        private void cbValveSensorAct_TextChanged(object sender, EventArgs e)
        {
            valdateCombo(sender, e);

        }

        /// <summary>
        /// Unlike the other handlers, this one neither checks isEditing nor the scale combo's
        /// visibility, and it always calls getManualOperationObj. Setting the flag while that runs
        /// makes valdateCombo and validateNum ignore any change events it raises.
        /// </summary>
        private void cbScaleNo_TextChanged(object sender, EventArgs e)
        {
            try
            {
                isEditing = true;
                getManualOperationObj();
            }
            catch (Exception ex)
            {
                // A DataValidatingException, direct or wrapped once as InnerException, is shown
                // translated; any other exception is logged and shown raw, and isEditing is still
                // cleared in finally.
                if (ex is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            finally
            {
                isEditing = false;
            }
        }


        #region <<Info>> dryFeed Manual Parameters
        /// <summary>
        /// Changes are handled only when no update is in progress. This handler passes the
        /// EventArgs and a null CancelEventArgs, and the Validating handler below passes the
        /// reverse, so one method body serves both events.
        /// </summary>
        private void cmbFeedHopperId_ValueChanged(object sender, EventArgs e)
        {
            if (!isEditing)
                validateNumForDryfeed(sender, null, e);
        }

        /// <summary>
        /// Validating route into the same dry-feed method: CancelEventArgs is set and EventArgs is
        /// null.
        /// </summary>
        private void cmbFeedHopperId_Validating(object sender, CancelEventArgs e)
        {
            if (!isEditing)
                validateNumForDryfeed(sender, e, null);
        }
        #endregion

        #region <<Info>> Remote Lab Manual Parameters
        /// <summary>
        /// The Validating and ValueChanged handlers both route to validateNum, each filling the
        /// event-args slot it has and passing null for the other.
        /// </summary>
        private void numComponentNo_Validating(object sender, CancelEventArgs e)
        {
            if (!isEditing)
                validateNum(sender, e, null);
        }

        private void numComponentNo_ValueChanged(object sender, EventArgs e)
        {
            if (!isEditing)
                validateNum(sender, null, e);
        }

        /// <summary>
        /// The pen number is pushed on Validating; validateNum's cbPenNo branch sends it with the
        /// PEN_NO change code.
        /// </summary>
        private void numPenNo_Validating(object sender, CancelEventArgs e)
        {
            if (!isEditing)
                validateNum(sender, e, null);
        }

        /// <summary>
        /// Pushes a numeric selection from one of four MultiColumnCombo controls into
        /// manualOperation and sends it with the matching change code. The sender's type is
        /// compared exactly with GetType, so a subclass instance does not match and only toggles
        /// isEditing. cbComponentNo and cb_lm_ComponentNo both write ComponentNo and send
        /// COMPONENTNO. Neither event-args parameter is read.
        /// </summary>
        private void validateNum(Object sender, CancelEventArgs cancelEventArgs, EventArgs eventArgs)
        {
            if (!isEditing && cbScaleNo.Visible)
            {
                try
                {
                    isEditing = true;
                    if (sender.GetType() == typeof(MultiColumnCombo))
                    {
                        if (((MultiColumnCombo)sender).Name == cbComponentNo.Name)
                        {
                            // The old value is captured before the Enabled check; a disabled combo
                            // leaves both the model and the server untouched.
                            Int32 tempValue = this.manualOperation.ComponentNo;
                            if (cbComponentNo.Enabled)
                            {
                                // The combo's Value is turned into text and parsed, so a Value of
                                // 12 or "12" becomes 12. A null Value throws
                                // NullReferenceException and non-numeric text throws
                                // FormatException, both before the field changes, and both are
                                // handled by the catch below.
                                this.manualOperation.ComponentNo = Int32.Parse(cbComponentNo.Value.ToString());
                                Result result = coh.updateManualOperation(this.manualOperation, MANUAL_OPERATION_CHANGED.COMPONENTNO);
                                // When the Result reports failure, the model field goes back to
                                // tempValue before the translated error is shown.
                                if (!result.Succeed)
                                {
                                    this.manualOperation.ComponentNo = tempValue;
                                    MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                        }
                        else if (((MultiColumnCombo)sender).Name == cbPenNo.Name)
                        {
                            // Same steps for the pen number: capture PenNo, parse the combo's
                            // Value, and send PEN_NO.
                            Int32 tempValue = this.manualOperation.PenNo;
                            if (cbPenNo.Enabled)
                            {
                                this.manualOperation.PenNo = Int32.Parse(cbPenNo.Value.ToString());
                                Result result = coh.updateManualOperation(this.manualOperation, MANUAL_OPERATION_CHANGED.PEN_NO);
                                if (!result.Succeed)
                                {
                                    this.manualOperation.PenNo = tempValue;
                                    MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                        }
                        else if (((MultiColumnCombo)sender).Name == cbPipeCircuitNo.Name)
                        {
                            // Same steps for the pipe circuit: capture PipeCircuitNo, parse the
                            // combo's Value, and send PIPE_CIRCUIT_NO.
                            Int32 tempValue = this.manualOperation.PipeCircuitNo;
                            if (cbPipeCircuitNo.Enabled)
                            {
                                this.manualOperation.PipeCircuitNo = Int32.Parse(cbPipeCircuitNo.Value.ToString());
                                Result result = coh.updateManualOperation(this.manualOperation, MANUAL_OPERATION_CHANGED.PIPE_CIRCUIT_NO);
                                if (!result.Succeed)
                                {
                                    this.manualOperation.PipeCircuitNo = tempValue;
                                    MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                        }
                        else if (((MultiColumnCombo)sender).Name == cb_lm_ComponentNo.Name)
                        {
                            // This second component combo writes the same ComponentNo field and
                            // sends the same COMPONENTNO code as cbComponentNo, so whichever of
                            // the two was edited last sets the value sent.
                            Int32 tempValue = this.manualOperation.ComponentNo;
                            if (cb_lm_ComponentNo.Enabled)
                            {
                                this.manualOperation.ComponentNo = Int32.Parse(cb_lm_ComponentNo.Value.ToString());
                                Result result = coh.updateManualOperation(this.manualOperation, MANUAL_OPERATION_CHANGED.COMPONENTNO);
                                if (!result.Succeed)
                                {
                                    this.manualOperation.ComponentNo = tempValue;
                                    MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                } 
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A DataValidatingException, direct or wrapped once, is shown translated; any
                    // other exception is logged with its stack trace and shown as raw text.
                    if (ex is DataValidatingException)
                    {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                    }
                    else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
                    {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                    }
                    else
                    {
                        GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                        MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                finally
                {
                    // Cleared on every path out of the try, including after a caught exception, so
                    // later value changes are processed again.
                    isEditing = false;
                }
            }
        }
        #endregion
    }
}
