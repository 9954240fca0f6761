/*
 * Commits operator edits on a manual-operation screen to the server one field at a time. Text
 * boxes carry analog speeds and the outlet, auger and mix silo numbers, and check boxes carry
 * dry-feed, outlet and equipment flags. Each commit writes the new value into the shared
 * manualOperation object, then calls coh.updateManualOperation with the whole object and a
 * MANUAL_OPERATION_CHANGED value that names the field. A rejected Result or a thrown exception
 * puts both the control and that model field back to the value captured before the change, and
 * then shows an error. The isEditing flag is raised for each commit and lowered in a finally, and
 * controls are told apart by comparing Name strings.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Lanrarex.Ixvario.UI.Data
{
    public partial class ManuelCC : SuperCC
    {
        /// <summary>
        /// Key release on the agitation speed box hands a Return press to valdateText, which picks
        /// the field by the sender's Name. This method's own finally lowers isEditing after
        /// valdateText returns, so the flag ends false even on the path where valdateText skips its
        /// body because cbScaleNo is hidden.
        /// </summary>
        private void txtAgitationSpeedAnalog_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // isEditing is raised for the whole key handling. valdateText also clears it in
                // its own finally, so it may already be false again before this finally runs.
                isEditing = true;

                // Only the Return key commits the typed value. Other keys just edit the text.
                if (e.KeyCode == System.Windows.Forms.Keys.Return || e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    // The cancel slot gets null and the key event goes last; valdateText reads
                    // neither of them.
                    valdateText(sender, null, e);
                }
            }
            finally
            {
                // Runs whether valdateText returns normally or lets an exception out, so isEditing
                // is false after every key release on this box.
                isEditing = false;
            }
        }

        /// <summary>
        /// Does nothing, so typing alone never touches manualOperation. A value reaches the server
        /// only when the KeyUp handler above sees Return.
        /// </summary>
        private void txtAgitationSpeedAnalog_TextChanged(object sender, EventArgs e)
        {

        }



        /// <summary>
        /// Handles the dry-feed hopper speed box only. ScaleNo is neither read nor restored here,
        /// unlike valdateText.
        /// </summary>
        private void valdateTextDryfeed(object sender, CancelEventArgs cancelEventArgs, KeyEventArgs keyEventArgs)
        {
            {
                // Monitor locks are re-entrant. A nested call on the UI thread passes straight
                // through. The lock only serializes against other threads that lock this same
                // instance.
                lock (this)
                {
                    // Set inside the lock and cleared in the finally below, which is still inside
                    // the lock, so another thread locking this form never sees the flag change in
                    // between.
                    isEditing = true;
                    // oldValue starts at 0 and is overwritten with the model field before the
                    // parse. Example: with DF_AnalogFeedhopperSpeed at 30 and the box reading
                    // "abc", oldValue becomes 30 and int.Parse throws FormatException before the
                    // model changes. The catch then writes 30 back, leaving the model as it was.
                    int oldValue = 0;
                    try
                    {
                        // The Result is only inspected for Succeed here. When Succeed is false it
                        // is passed whole to getTranslatedErrorCode to build the dialog text.
                        Lanrarex.Ixvario.PDBServer.BusinessEntities.Result ret;
                        

                        // Controls are matched by Name, not by reference. Two controls sharing a
                        // name would both take this branch.
                        if (((AdvTextBox)sender).Name == txtAnalogFeedhopperSpeed.Name)
                        {
                            // Captured before the parse, so the rejected path and the catch can
                            // both restore the value the model held before this call.
                            oldValue = manualOperation.DF_AnalogFeedhopperSpeed;
                            // The model is changed before the send because updateManualOperation
                            // takes the whole object. int.Parse accepts an optional sign and
                            // surrounding whitespace but throws for empty text, letters or values
                            // beyond Int32, such as "3000000000". In that case the assignment
                            // never happens.
                            manualOperation.DF_AnalogFeedhopperSpeed = int.Parse(((AdvTextBox)sender).Text);
                            // Sent with the DF_AnalogFeedhopperSpeed enum value, which must match
                            // the property assigned on the line above.
                            ret = coh.updateManualOperation(manualOperation, Lanrarex.Ixvario.PDBServer.BusinessEntities.MANUAL_OPERATION_CHANGED.DF_AnalogFeedhopperSpeed);
                            // A rejection comes back in Result.Succeed, not as an exception. This
                            // is the path that shows the server's translated error code.
                            if (!ret.Succeed)
                            {
                                ((AdvTextBox)sender).Undo();
                                ((AdvTextBox)sender).ClearUndo();

                                // The text is undone and the model restored before the dialog
                                // opens, so the box already shows the old value behind the
                                // message. The check box handlers below use the opposite order.
                                manualOperation.DF_AnalogFeedhopperSpeed = oldValue;
                                // The dialog has an empty caption and the server's translated code
                                // as its text. It is modal, so the lock is still held until the
                                // operator closes it.
                                MessageBox.Show(Util.GUI_Message.Instance.getTranslatedErrorCode(ret), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        ((AdvTextBox)sender).Undo();
                        ((AdvTextBox)sender).ClearUndo();
                        // Only this one field can have been changed by this method, so only it is
                        // restored. A sender with any other name leaves every model field as it
                        // was.
                        if (((AdvTextBox)sender).Name == txtAnalogFeedhopperSpeed.Name)
                            manualOperation.DF_AnalogFeedhopperSpeed = oldValue;
                        // A DataValidatingException may arrive directly or wrapped as the inner
                        // exception. In both cases the outer exception is handed to the translated
                        // display.
                        if (ex != null && ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                        {
                            // The is test also matches any subclass of DataValidatingException.
                            Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                        }
                        else if (ex != null && ex.InnerException != null && ex.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                        {
                            // Only one level of wrapping is examined. A validation error nested
                            // two levels deep falls through to the logged raw message below.
                            Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                        }
                        else
                        {
                            // Any other error is logged with its stack trace and shown
                            // untranslated. The raw message is what the operator sees.
                            Util.GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                            // The dialog shows ex.Message under the caption "Error". The log line
                            // above keeps the stack trace, which the dialog leaves out.
                            MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    finally
                    {
                        // isEditing is reset in finally, so an exception cannot leave the screen
                        // stuck in editing mode.
                        isEditing = false;
                    }
                }
            }
        }

        /// <summary>
        /// Sends a changed agitator, pump, outlet, auger or mix silo value to the server. Nothing
        /// is sent while cbScaleNo is hidden: the whole body sits inside that visibility check. A
        /// box whose name matches no branch is ignored. The old value is captured before parsing.
        /// If int.Parse throws on empty, non-numeric or out-of-range text, the catch undoes the
        /// text box and writes the captured old value and ScaleNo back.
        /// </summary>
        private void valdateText(object sender, CancelEventArgs cancelEventArgs, KeyEventArgs keyEventArgs)
        {
            {
                // The lock is on the form instance and is held for the whole commit, including
                // while any error dialog is open. Another thread that locks this form waits until
                // the operator closes that dialog.
                lock (this)
                {
                    // Raised before the visibility test, so it is set even on calls that end up
                    // sending nothing.
                    isEditing = true;
                    // With cbScaleNo hidden, no text is parsed, no request is sent and no dialog
                    // appears. The text box keeps whatever the operator typed, and nothing undoes
                    // it.
                    if (cbScaleNo.Visible)
                    {
                        // Both start at 0. They hold the captured model values once the first
                        // statement of the try has run, and the catch writes them back.
                        int oldValueScaleNo = 0, oldValue = 0;
                        try
                        {
                            Lanrarex.Ixvario.PDBServer.BusinessEntities.Result ret;
                            // ScaleNo is captured once, before any branch. Every failure path can
                            // then put it back to what it was before this call, whichever field
                            // changed.
                            oldValueScaleNo = manualOperation.ScaleNo;

                            // Branches are tried in order and the first Name match wins. The
                            // agitator branch is the only one that does not copy ScaleNo from
                            // cbScaleNo before the send.
                            if (((AdvTextBox)sender).Name == txtAgitationSpeedAnalog.Name)
                            {
                                // Example: with AnalogAgitatorSpeed at 40 and the box reading 55,
                                // oldValue is 40 and the model gets 55 before it is sent. If
                                // Succeed is false, the model goes back to 40 and the text is
                                // undone.
                                oldValue = manualOperation.AnalogAgitatorSpeed;
                                // A parse failure throws before the assignment, so the catch finds
                                // the model still at oldValue and rewrites the same number.
                                manualOperation.AnalogAgitatorSpeed = int.Parse(((AdvTextBox)sender).Text);
                                // The whole manualOperation object goes to the server. The enum
                                // value tells the server which single field this call changes, so
                                // the other fields travel along unchanged.
                                ret = coh.updateManualOperation(manualOperation, Lanrarex.Ixvario.PDBServer.BusinessEntities.MANUAL_OPERATION_CHANGED.AnalogAgitatorSpeed);
                                // A false Succeed is not an exception, so the catch below does not
                                // run for it. This block does its own restore and message.
                                if (!ret.Succeed)
                                {
                                    ((AdvTextBox)sender).Undo();
                                    ((AdvTextBox)sender).ClearUndo();

                                    // This branch never reads ScaleNo from the combo, so restoring
                                    // it just writes back the value captured above.
                                    manualOperation.AnalogAgitatorSpeed = oldValue; manualOperation.ScaleNo = oldValueScaleNo;
                                    // Shown only after both fields are back, so the dialog never
                                    // sits over a model that still holds the rejected speed.
                                    MessageBox.Show(Util.GUI_Message.Instance.getTranslatedErrorCode(ret), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                            else if (((AdvTextBox)sender).Name == txtFeedPumpSpeed.Name)
                            {
                                // Example: captured pump speed 20 and ScaleNo 1, box 25 and combo
                                // "2". The model is sent as 25 and 2, and a rejection leaves it at
                                // 20 and 1.
                                oldValue = manualOperation.AnalogFeedPumpSpeed;
                                // The field is assigned first and ScaleNo second. If
                                // cbScaleNo.Value is null or not numeric, the parse of ScaleNo
                                // throws after the speed has already been stored in
                                // manualOperation.
                                manualOperation.AnalogFeedPumpSpeed = int.Parse(((AdvTextBox)sender).Text); manualOperation.ScaleNo = int.Parse((string)cbScaleNo.Value);
                                // The server receives the pump speed together with the ScaleNo
                                // chosen in cbScaleNo. MANUAL_OPERATION_CHANGED still names only
                                // AnalogFeedPumpSpeed.
                                ret = coh.updateManualOperation(manualOperation, Lanrarex.Ixvario.PDBServer.BusinessEntities.MANUAL_OPERATION_CHANGED.AnalogFeedPumpSpeed);
                                // On rejection both the speed and ScaleNo are reset, so the model
                                // again matches what it held before the Return press.
                                if (!ret.Succeed)
                                {
                                    ((AdvTextBox)sender).Undo();
                                    ((AdvTextBox)sender).ClearUndo();

                                    // ScaleNo goes back to the value captured at the top of the
                                    // try, not to whatever cbScaleNo now shows. The combo itself
                                    // is not changed.
                                    manualOperation.AnalogFeedPumpSpeed = oldValue; manualOperation.ScaleNo = oldValueScaleNo;
                                    MessageBox.Show(Util.GUI_Message.Instance.getTranslatedErrorCode(ret), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                            else if (((AdvTextBox)sender).Name == txtOutletId.Name)
                            {
                                // Same capture-parse-send order as the pump branch, with OutletId
                                // as the changed field.
                                oldValue = manualOperation.OutletId;
                                // The outlet number and ScaleNo are both taken from the screen
                                // before the send. On rejection both are put back.
                                manualOperation.OutletId = int.Parse(((AdvTextBox)sender).Text); manualOperation.ScaleNo = int.Parse((string)cbScaleNo.Value);
                                // Reached only if both parses and the (string) cast of
                                // cbScaleNo.Value succeed. The cast throws InvalidCastException
                                // when Value holds another type, and that lands in the catch like
                                // a parse error.
                                ret = coh.updateManualOperation(manualOperation, Lanrarex.Ixvario.PDBServer.BusinessEntities.MANUAL_OPERATION_CHANGED.OutletId);
                                // A rejected outlet number restores both OutletId and ScaleNo
                                // before reporting, as in the branches above.
                                if (!ret.Succeed)
                                {
                                    ((AdvTextBox)sender).Undo();
                                    ((AdvTextBox)sender).ClearUndo();

                                    manualOperation.OutletId = oldValue; manualOperation.ScaleNo = oldValueScaleNo;
                                    // The operator sees the translated server message with the
                                    // outlet box already showing its previous text.
                                    MessageBox.Show(Util.GUI_Message.Instance.getTranslatedErrorCode(ret), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                            else if (((AdvTextBox)sender).Name == txtAugerId.Name)
                            {
                                // Captured before anything is parsed, so a failure on either parse
                                // finds the true prior AugerId in oldValue.
                                oldValue = manualOperation.AugerId;
                                // The auger number follows the same order: field first, then
                                // ScaleNo, then the send.
                                manualOperation.AugerId = int.Parse(((AdvTextBox)sender).Text); manualOperation.ScaleNo = int.Parse((string)cbScaleNo.Value);
                                // The changed-field value AugerId must stay paired with the
                                // property assigned just above, or the server applies a different
                                // field.
                                ret = coh.updateManualOperation(manualOperation, Lanrarex.Ixvario.PDBServer.BusinessEntities.MANUAL_OPERATION_CHANGED.AugerId);
                                if (!ret.Succeed)
                                {
                                    ((AdvTextBox)sender).Undo();
                                    ((AdvTextBox)sender).ClearUndo();

                                    // Both fields go back together, so a rejected auger change
                                    // cannot leave a changed ScaleNo behind in the model.
                                    manualOperation.AugerId = oldValue; manualOperation.ScaleNo = oldValueScaleNo;
                                    MessageBox.Show(Util.GUI_Message.Instance.getTranslatedErrorCode(ret), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                            else if (((AdvTextBox)sender).Name == txtMixsiloId.Name)
                            {
                                // The last branch. A sender that matches no name falls out here
                                // with nothing parsed or sent, and only isEditing is touched.
                                oldValue = manualOperation.MixsiloId;
                                // The mix silo number follows the same order: field first, then
                                // ScaleNo, then the send.
                                manualOperation.MixsiloId = int.Parse(((AdvTextBox)sender).Text); manualOperation.ScaleNo = int.Parse((string)cbScaleNo.Value);
                                // Sent with MixsiloId as the changed field and the ScaleNo just
                                // read from the combo.
                                ret = coh.updateManualOperation(manualOperation, Lanrarex.Ixvario.PDBServer.BusinessEntities.MANUAL_OPERATION_CHANGED.MixsiloId);
                                if (!ret.Succeed)
                                {
                                    ((AdvTextBox)sender).Undo();
                                    ((AdvTextBox)sender).ClearUndo();

                                    // Mirrors the other branches: restore the mix silo number and
                                    // ScaleNo, then show the translated error.
                                    manualOperation.MixsiloId = oldValue; manualOperation.ScaleNo = oldValueScaleNo;
                                    MessageBox.Show(Util.GUI_Message.Instance.getTranslatedErrorCode(ret), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            ((AdvTextBox)sender).Undo();
                            ((AdvTextBox)sender).ClearUndo();
                            // ScaleNo is restored for every sender. For the agitator branch, which
                            // never changed it, this just rewrites the captured value.
                            manualOperation.ScaleNo = oldValueScaleNo;
                            // The Name is read once and decides which single field gets oldValue
                            // back.
                            string name = ((AdvTextBox)sender).Name;
                            // Uses the same name order as the try block, so the field restored is
                            // the one the try changed. A sender matching no name has only ScaleNo
                            // rewritten.
                            if (name == txtAgitationSpeedAnalog.Name) manualOperation.AnalogAgitatorSpeed = oldValue;
                            else if (name == txtFeedPumpSpeed.Name) manualOperation.AnalogFeedPumpSpeed = oldValue;
                            else if (name == txtOutletId.Name) manualOperation.OutletId = oldValue;
                            else if (name == txtAugerId.Name) manualOperation.AugerId = oldValue;
                            else if (name == txtMixsiloId.Name) manualOperation.MixsiloId = oldValue;
                            // Validation errors, direct or wrapped, get the translated display.
                            // Everything else is logged and shown raw.
                            if (ex != null && ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                            {
                                // A direct DataValidatingException, including a subclass, goes to
                                // the translated display with no log entry.
                                Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                            }
                            else if (ex != null && ex.InnerException != null && ex.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                            {
                                // The wrapper is passed, not its InnerException. Only the inner
                                // type is used to choose this path.
                                Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                            }
                            else
                            {
                                // The log text is "Message: " plus ex.Message, a newline, then
                                // "StackTrace: " plus the trace, so one entry holds both.
                                Util.GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                                // The raw message is shown only after the text box, ScaleNo and
                                // the changed field have all been restored.
                                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        finally
                        {
                            // This finally sits inside the visibility check. When cbScaleNo is
                            // hidden, isEditing stays true after this method returns, unless the
                            // caller clears it.
                            isEditing = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Space and a left mouse release are the two ways the operator toggles a box. Both send
        /// the current state through the same method.
        /// </summary>
        private void chbCoFunc_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Only the Space key commits. Return and every other key released on the box do
            // nothing here.
            if (e.KeyCode == System.Windows.Forms.Keys.Space)
            {
                // Name dispatch in valdateCheckBox decides which field this box maps to.
                valdateCheckBox(sender, null);
            }
        }

        /// <summary>
        /// Only the left button commits. Right and middle releases are ignored.
        /// </summary>
        private void chbCoFunc_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                // Same call as the Space path, so the mouse and the keyboard send through one
                // method with identical rules.
                valdateCheckBox(sender, null);
            }
        }

        /// <summary>
        /// Serves every dry-feed box wired to it, since the field is chosen later from the sender's
        /// Name rather than from the handler.
        /// </summary>
        private void chbFeedHopperActivate_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Space)
            {
                // Dry-feed boxes go through valdateCheckBoxDryfeed. Each box there maps to exactly
                // one manualOperation field.
                valdateCheckBoxDryfeed(sender, null);
            }
        }

        /// <summary>
        /// The left-button counterpart of the Space handler above. Any box wired to both goes
        /// through one code path.
        /// </summary>
        private void chbFeedHopperActivate_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                // The null second argument matches the Space path, so both callers pass the same
                // arguments apart from the sender.
                valdateCheckBoxDryfeed(sender, null);
            }
        }

        /// <summary>
        /// Sends one check box's state to the server. The sender must be a CheckBox: the cast
        /// happens before any other check, so anything else throws into the outer catch. A disabled
        /// box sends nothing. The value sent is whatever Checked holds when the mouse-up or key-up
        /// handler runs.
        /// </summary>
        private void valdateCheckBoxDryfeed(object sender, EventArgs e)
        {
            // The outer try covers the cast and the Name reads used to choose a branch, and each
            // branch's inner try covers the send. Example: a null sender throws
            // NullReferenceException at the first Name read and goes straight to the outer catch,
            // where it is logged and shown raw. No field changes.
            try
            {
                // Raised before any branch is chosen, so it is set even for a sender that matches
                // no box.
                isEditing = true;
                // Eight else-if branches, one per box, tried in order. A name matching none of
                // them sends nothing and shows nothing.
                if (((System.Windows.Forms.CheckBox)sender).Name == chbFeedHopperActivate.Name)
                {
                    // Read before the Enabled test and read again inside the try. Both reads give
                    // the same value unless something else changes the model in between.
                    bool oldValue = manualOperation.DF_FeedhopperActive;
                    // When the box is disabled the branch ends here, with no model change, no
                    // request and no dialog.
                    if (chbFeedHopperActivate.Enabled)
                        try
                        {
                            Lanrarex.Ixvario.PDBServer.BusinessEntities.Result ret;
                            oldValue = manualOperation.DF_FeedhopperActive;
                            // At this point sender has already been cast and its Name read, so it
                            // is not null here. The else branch reads the same control through its
                            // field.
                            if (sender != null)
                                manualOperation.DF_FeedhopperActive = ((System.Windows.Forms.CheckBox)sender).Checked;
                            else
                                manualOperation.DF_FeedhopperActive = chbFeedHopperActivate.Checked;

                            // The changed-field enum must match the property assigned just above.
                            // Otherwise the server applies the wrong field.
                            ret = coh.updateManualOperation(manualOperation, Lanrarex.Ixvario.PDBServer.BusinessEntities.MANUAL_OPERATION_CHANGED.DF_FeedhopperActive);
                            // A false Succeed does not throw, so the catch below is skipped and
                            // this block restores the state and reports.
                            if (!ret.Succeed)
                            {
                                MessageBox.Show(Util.GUI_Message.Instance.getTranslatedErrorCode(ret), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                // The error box is shown before the check box is reverted. While
                                // the dialog is open, the box still shows the state the server
                                // rejected.
                                if (sender != null)
                                    ((System.Windows.Forms.CheckBox)sender).Checked = oldValue;
                                else
                                    chbFeedHopperActivate.Checked = oldValue;

                                // The model is reset after the control. Both end up showing the
                                // value from before the click.
                                manualOperation.DF_FeedhopperActive = oldValue;
                            }
                        }
                        catch (Exception ex)
                        {
                            ((System.Windows.Forms.CheckBox)sender).Checked = oldValue;
                            // By this point the control has already been set back, so in the catch
                            // both the control and the model show the old state before any dialog
                            // appears. This is the reverse of the rejected-Succeed path above.
                            manualOperation.DF_FeedhopperActive = oldValue;
                            // Exceptions from the send are sorted the same way as in the text
                            // methods: translated for validation errors, logged and raw for
                            // everything else.
                            if (ex != null && ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                            {
                                Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                            }
                            else if (ex != null && ex.InnerException != null && ex.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                            {
                                Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                            }
                            else
                            {
                                Util.GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                }
                else if (((System.Windows.Forms.CheckBox)sender).Name == chbOpenOutlet.Name)
                {
                    // The outlet-open flag follows the hopper pattern: capture, copy Checked into
                    // the model, send, and revert on failure.
                    bool oldValue = manualOperation.OutletOpen;
                    // Checked only on this box, not on the sender object, which is matched here by
                    // Name alone.
                    if (chbOpenOutlet.Enabled)
                        try
                        {
                            Lanrarex.Ixvario.PDBServer.BusinessEntities.Result ret;
                            oldValue = manualOperation.OutletOpen;
                            if (sender != null)
                                manualOperation.OutletOpen = ((System.Windows.Forms.CheckBox)sender).Checked;
                            else
                                manualOperation.OutletOpen = chbOpenOutlet.Checked;

                            // Same pattern as the hopper box: send, and on rejection show the
                            // error, then revert the control and then the model.
                            ret = coh.updateManualOperation(manualOperation, Lanrarex.Ixvario.PDBServer.BusinessEntities.MANUAL_OPERATION_CHANGED.OutletOpen);
                            // On rejection the dialog comes first, then the control and then
                            // OutletOpen are reset.
                            if (!ret.Succeed)
                            {
                                MessageBox.Show(Util.GUI_Message.Instance.getTranslatedErrorCode(ret), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                // Setting Checked in code does not raise MouseUp or KeyUp, so this
                                // revert does not come back into this method through the handlers
                                // above.
                                if (sender != null)
                                    ((System.Windows.Forms.CheckBox)sender).Checked = oldValue;
                                else
                                    chbOpenOutlet.Checked = oldValue;

                                manualOperation.OutletOpen = oldValue;
                            }
                        }
                        catch (Exception ex)
                        {
                            ((System.Windows.Forms.CheckBox)sender).Checked = oldValue;
                            // If anything in this catch throws, including the cast on the line
                            // above, the error reaches the outer catch, which restores nothing.
                            manualOperation.OutletOpen = oldValue;
                            if (ex != null && ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                            {
                                Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                            }
                            else if (ex != null && ex.InnerException != null && ex.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                            {
                                Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                            }
                            else
                            {
                                Util.GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                }
                else if (((System.Windows.Forms.CheckBox)sender).Name == chbFeedhopperRunning.Name)
                {
                    // Maps the box to SectionSiloFeedhopperRunning. Example: the flag is false,
                    // the operator ticks the box and true is sent. A false Succeed shows the
                    // message, then sets the box and the model back to false.
                    bool oldValue = manualOperation.SectionSiloFeedhopperRunning;
                    if (chbFeedhopperRunning.Enabled)
                        try
                        {
                            Lanrarex.Ixvario.PDBServer.BusinessEntities.Result ret;
                            oldValue = manualOperation.SectionSiloFeedhopperRunning;
                            if (sender != null)
                                manualOperation.SectionSiloFeedhopperRunning = ((System.Windows.Forms.CheckBox)sender).Checked;
                            else
                                manualOperation.SectionSiloFeedhopperRunning = chbFeedhopperRunning.Checked;

                            // Same send-and-revert pattern for the section silo feed hopper
                            // running flag.
                            ret = coh.updateManualOperation(manualOperation, Lanrarex.Ixvario.PDBServer.BusinessEntities.MANUAL_OPERATION_CHANGED.SectionSiloFeedhopperRunning);
                            if (!ret.Succeed)
                            {
                                MessageBox.Show(Util.GUI_Message.Instance.getTranslatedErrorCode(ret), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                if (sender != null)
                                    ((System.Windows.Forms.CheckBox)sender).Checked = oldValue;
                                else
                                    chbFeedhopperRunning.Checked = oldValue;

                                // Resetting the model last means that, for the whole time the
                                // dialog is open, the model still holds the rejected value.
                                manualOperation.SectionSiloFeedhopperRunning = oldValue;
                            }
                        }
                        catch (Exception ex)
                        {
                            ((System.Windows.Forms.CheckBox)sender).Checked = oldValue;
                            // The model is restored here even when the failure came from the
                            // request itself rather than from a rejection.
                            manualOperation.SectionSiloFeedhopperRunning = oldValue;
                            if (ex != null && ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                            {
                                Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                            }
                            else if (ex != null && ex.InnerException != null && ex.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                            {
                                Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                            }
                            else
                            {
                                Util.GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                }
                else if (((System.Windows.Forms.CheckBox)sender).Name == chbActivateBottomBamper.Name)
                {
                    // Maps the box to ActivateBottomBamper, with the same capture, send and revert
                    // steps as the branches above.
                    bool oldValue = manualOperation.ActivateBottomBamper;
                    if (chbActivateBottomBamper.Enabled)
                        try
                        {
                            Lanrarex.Ixvario.PDBServer.BusinessEntities.Result ret;
                            oldValue = manualOperation.ActivateBottomBamper;
                            if (sender != null)
                                manualOperation.ActivateBottomBamper = ((System.Windows.Forms.CheckBox)sender).Checked;
                            else
                                manualOperation.ActivateBottomBamper = chbActivateBottomBamper.Checked;

                            // Same send-and-revert pattern for the bottom bamper flag.
                            ret = coh.updateManualOperation(manualOperation, Lanrarex.Ixvario.PDBServer.BusinessEntities.MANUAL_OPERATION_CHANGED.ActivateBottomBamper);
                            // The server's answer decides the outcome. A true Succeed leaves both
                            // the box and ActivateBottomBamper at the new state.
                            if (!ret.Succeed)
                            {
                                MessageBox.Show(Util.GUI_Message.Instance.getTranslatedErrorCode(ret), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                if (sender != null)
                                    ((System.Windows.Forms.CheckBox)sender).Checked = oldValue;
                                else
                                    chbActivateBottomBamper.Checked = oldValue;

                                // After this line the model again holds the pre-click value, which
                                // the box was set to just before.
                                manualOperation.ActivateBottomBamper = oldValue;
                            }
                        }
                        catch (Exception ex)
                        {
                            ((System.Windows.Forms.CheckBox)sender).Checked = oldValue;
                            // Restored after the control, as in every catch of this method.
                            manualOperation.ActivateBottomBamper = oldValue;
                            if (ex != null && ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                            {
                                Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                            }
                            else if (ex != null && ex.InnerException != null && ex.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                            {
                                Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                            }
                            else
                            {
                                Util.GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                }
                else if (((System.Windows.Forms.CheckBox)sender).Name == chbOpenReturnOutlet.Name)
                {
                    // Maps the box to OpenReturnOutlet. This flag is kept apart from OutletOpen,
                    // which the outlet box above sets.
                    bool oldValue = manualOperation.OpenReturnOutlet;
                    if (chbOpenReturnOutlet.Enabled)
                        try
                        {
                            Lanrarex.Ixvario.PDBServer.BusinessEntities.Result ret;
                            oldValue = manualOperation.OpenReturnOutlet;
                            if (sender != null)
                                manualOperation.OpenReturnOutlet = ((System.Windows.Forms.CheckBox)sender).Checked;
                            else
                                manualOperation.OpenReturnOutlet = chbOpenReturnOutlet.Checked;

                            // Same send-and-revert pattern for the return outlet flag.
                            ret = coh.updateManualOperation(manualOperation, Lanrarex.Ixvario.PDBServer.BusinessEntities.MANUAL_OPERATION_CHANGED.OpenReturnOutlet);
                            // A rejection shows the translated code, then unticks or reticks the
                            // box to its captured state.
                            if (!ret.Succeed)
                            {
                                MessageBox.Show(Util.GUI_Message.Instance.getTranslatedErrorCode(ret), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                if (sender != null)
                                    ((System.Windows.Forms.CheckBox)sender).Checked = oldValue;
                                else
                                    chbOpenReturnOutlet.Checked = oldValue;

                                // The model reset comes after the control reset and after the
                                // operator has closed the dialog.
                                manualOperation.OpenReturnOutlet = oldValue;
                            }
                        }
                        catch (Exception ex)
                        {
                            ((System.Windows.Forms.CheckBox)sender).Checked = oldValue;
                            // Restored before any error is shown, so a translated validation
                            // message appears over an already reverted box.
                            manualOperation.OpenReturnOutlet = oldValue;
                            if (ex != null && ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                            {
                                Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                            }
                            else if (ex != null && ex.InnerException != null && ex.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                            {
                                Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                            }
                            else
                            {
                                Util.GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                }
                else if (((System.Windows.Forms.CheckBox)sender).Name == chbDFCoFunctionEquipActivate.Name)
                {
                    // Maps the box to CoFunctioningEquipmentInOperation, sending the whole
                    // manualOperation with that field named.
                    bool oldValue = manualOperation.CoFunctioningEquipmentInOperation;
                    if (chbDFCoFunctionEquipActivate.Enabled)
                        try
                        {
                            Lanrarex.Ixvario.PDBServer.BusinessEntities.Result ret;
                            oldValue = manualOperation.CoFunctioningEquipmentInOperation;
                            if (sender != null)
                                manualOperation.CoFunctioningEquipmentInOperation = ((System.Windows.Forms.CheckBox)sender).Checked;
                            else
                                manualOperation.CoFunctioningEquipmentInOperation = chbDFCoFunctionEquipActivate.Checked;

                            // Same send-and-revert pattern for the co-functioning equipment flag.
                            ret = coh.updateManualOperation(manualOperation, Lanrarex.Ixvario.PDBServer.BusinessEntities.MANUAL_OPERATION_CHANGED.CoFunctioningEquipmentInOperation);
                            // A true Succeed ends the branch with no dialog, and the new state
                            // stays in both the box and the model.
                            if (!ret.Succeed)
                            {
                                MessageBox.Show(Util.GUI_Message.Instance.getTranslatedErrorCode(ret), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                if (sender != null)
                                    ((System.Windows.Forms.CheckBox)sender).Checked = oldValue;
                                else
                                    chbDFCoFunctionEquipActivate.Checked = oldValue;

                                // Brings the model back in line with the box, which was reverted
                                // just above.
                                manualOperation.CoFunctioningEquipmentInOperation = oldValue;
                            }
                        }
                        catch (Exception ex)
                        {
                            ((System.Windows.Forms.CheckBox)sender).Checked = oldValue;
                            // The model is reset here whatever the exception type, before the type
                            // decides how it is reported.
                            manualOperation.CoFunctioningEquipmentInOperation = oldValue;
                            if (ex != null && ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                            {
                                Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                            }
                            else if (ex != null && ex.InnerException != null && ex.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                            {
                                Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                            }
                            else
                            {
                                Util.GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                }
                else if (((System.Windows.Forms.CheckBox)sender).Name == chbDFPrepEquipActiv.Name)
                {
                    // Maps the box to PreparationInOperation. Only one branch runs per call, so a
                    // single click never sends two flags.
                    bool oldValue = manualOperation.PreparationInOperation;
                    if (chbDFPrepEquipActiv.Enabled)
                        try
                        {
                            Lanrarex.Ixvario.PDBServer.BusinessEntities.Result ret;
                            oldValue = manualOperation.PreparationInOperation;
                            if (sender != null)
                                manualOperation.PreparationInOperation = ((System.Windows.Forms.CheckBox)sender).Checked;
                            else
                                manualOperation.PreparationInOperation = chbDFPrepEquipActiv.Checked;

                            // Same send-and-revert pattern for the preparation flag.
                            ret = coh.updateManualOperation(manualOperation, Lanrarex.Ixvario.PDBServer.BusinessEntities.MANUAL_OPERATION_CHANGED.PreparationInOperation);
                            // A false Succeed shows the error and reverts, as in the other boxes.
                            if (!ret.Succeed)
                            {
                                MessageBox.Show(Util.GUI_Message.Instance.getTranslatedErrorCode(ret), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                if (sender != null)
                                    ((System.Windows.Forms.CheckBox)sender).Checked = oldValue;
                                else
                                    chbDFPrepEquipActiv.Checked = oldValue;

                                // The model goes back to the value read at the start of this
                                // branch's try.
                                manualOperation.PreparationInOperation = oldValue;
                            }

                        }
                        catch (Exception ex)
                        {
                            ((System.Windows.Forms.CheckBox)sender).Checked = oldValue;
                            // Same revert order as the other catches: the control first, then
                            // PreparationInOperation.
                            manualOperation.PreparationInOperation = oldValue;
                            if (ex != null && ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                            {
                                Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                            }
                            else if (ex != null && ex.InnerException != null && ex.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                            {
                                Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                            }
                            else
                            {
                                Util.GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                }
                else if (((System.Windows.Forms.CheckBox)sender).Name == chbDFIntakeActiv.Name)
                {
                    // The last branch maps the box to IntakeInOperation. Past it, an unmatched
                    // name just reaches the finally.
                    bool oldValue = manualOperation.IntakeInOperation;
                    if (chbDFIntakeActiv.Enabled)
                        try
                        {
                            Lanrarex.Ixvario.PDBServer.BusinessEntities.Result ret;
                            oldValue = manualOperation.IntakeInOperation;
                            if (sender != null)
                                manualOperation.IntakeInOperation = ((System.Windows.Forms.CheckBox)sender).Checked;
                            else
                                manualOperation.IntakeInOperation = chbDFIntakeActiv.Checked;

                            // Same send-and-revert pattern for the intake flag.
                            ret = coh.updateManualOperation(manualOperation, Lanrarex.Ixvario.PDBServer.BusinessEntities.MANUAL_OPERATION_CHANGED.IntakeInOperation);
                            // A rejected intake change is reported with the server's translated
                            // error code before the box is reverted.
                            if (!ret.Succeed)
                            {
                                MessageBox.Show(Util.GUI_Message.Instance.getTranslatedErrorCode(ret), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                if (sender != null)
                                    ((System.Windows.Forms.CheckBox)sender).Checked = oldValue;
                                else
                                    chbDFIntakeActiv.Checked = oldValue;

                                // After this the intake flag in the model and the box both show
                                // the value from before the click.
                                manualOperation.IntakeInOperation = oldValue;
                            }

                        }
                        catch (Exception ex)
                        {
                            ((System.Windows.Forms.CheckBox)sender).Checked = oldValue;
                            // A failed send leaves IntakeInOperation at its captured value,
                            // whatever the exception was.
                            manualOperation.IntakeInOperation = oldValue;
                            if (ex != null && ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                            {
                                Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                            }
                            else if (ex != null && ex.InnerException != null && ex.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                            {
                                Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                            }
                            else
                            {
                                Util.GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                }
            }
            catch (Exception ex)
            {
                // Reached for errors outside the inner tries, such as a failed cast to CheckBox,
                // and for errors thrown inside an inner catch. No control or model field is
                // restored here.
                if (ex != null && ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                {
                    Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else if (ex != null && ex.InnerException != null && ex.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                {
                    Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else
                {
                    // The outer path logs the message and the stack trace the same way the inner
                    // catches do, then shows only the message.
                    Util.GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            finally
            {
                // Cleared in finally, so isEditing is false again even after an error.
                isEditing = false;
            }
        }
    }
}
