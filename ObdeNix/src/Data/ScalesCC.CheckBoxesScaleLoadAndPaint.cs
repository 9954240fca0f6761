/*
 * Turns the scale form's checkbox clicks into server updates. Each click writes one field of the
 * held scale entity, sends the entity with coh.sendChangedEntity, and then either keeps the entity
 * the server returns or puts the field and the box back. A depth counter keeps the nested change
 * event that a restore can raise from sending anything. getScaleObj picks which scale entityHolder
 * holds from the plant type and the selected scale number. panel2_Paint draws a fixed outline and
 * two filled triangles, and the delegate methods move a scale update onto the UI thread with
 * BeginInvoke.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

using Janus.Windows.GridEX;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.Util;

namespace Lanrarex.Ixvario.UI.Data
{
    public partial class ScalesCC : SuperCC
    {
        /// <summary>
        /// Nesting depth of valdateCheckBox. It is 1 during a user-driven call and 2 when restoring
        /// a box re-enters the handler. The finally block brings it back down on every exit path,
        /// including the early return and any exception.
        /// </summary>
        private int checkBoxDepth;

        /// <summary>
        /// Returns the state a box had before the user's click; the handlers run after the click
        /// has toggled it.
        /// </summary>
        private CheckState originalCheckState(CheckBox checkBox)
        {
            // Any state other than Checked, Indeterminate included, maps to Checked. For example,
            // a box the user has just checked reads Checked, so the state it had before was
            // Unchecked.
            return checkBox.CheckState == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked;
        }

        /// <summary>
        /// Finds the clicked box by comparing the sender's Name with eleven known boxes. The first
        /// six have their update written out inline; the other five go through
        /// checkChangedBoxHelper. A box with a name not on the list does nothing. The sender is
        /// cast to CheckBox for each comparison; an InvalidCastException from that cast is not
        /// caught here, and only the finally block runs.
        /// </summary>
        private void valdateCheckBox(object sender, EventArgs e)
        {
            // The counter goes up before the depth check, so a nested call sees 2 and returns at
            // once, while the outer call sees 1.
            checkBoxDepth++;
            try
            {
            // Restoring a box after a rejected change can raise its change event again; that
            // nested call sends nothing.
            if (checkBoxDepth > 1)
                return;
            // Both locks are taken with the list first and then the scale. lock holds the object
            // M_Scale referred to on entry; giving M_Scale a new entity inside the block does not
            // change which object is locked.
            lock (entityHolder.M_ScaleList)
            {
                lock (entityHolder.M_Scale)
                {
                    if (((CheckBox)sender).Name == cbLogLine.Name)
                    {
                        try
                        {
                            // Must be read before anything writes the box, because it is worked
                            // out from the box's current, already toggled, state.
                            CheckState orgState = originalCheckState((CheckBox)sender);
                            // The previous field value is kept so a failed send can put the
                            // in-memory entity back as it was.
                            int orgLogLinePer = entityHolder.M_Scale.LogLinePer;
                            // The box's current state decides the new value: Checked writes 1 and
                            // Unchecked writes 0.
                            if (cbLogLine.CheckState == CheckState.Checked)
                            {
                                entityHolder.M_Scale.LogLinePer = 1;
                                // The held entity has already been changed before it is sent. On
                                // success the server's returned entity replaces the held one, so
                                // later edits start from the server's copy.
                                Result result = coh.sendChangedEntity(Lanrarex.Ixvario.PDBServer.BusinessEntities.EntityType.SCALE, entityHolder.M_Scale, Lanrarex.Ixvario.PDBServer.BusinessEntities.Status.Updated);
                                if (result.Succeed == true)
                                {
                                    entityHolder.M_Scale = (Scale)result.EntityObject;
                                }
                                else
                                {
                                    // On a failed result the server's error code is translated and
                                    // shown, and the in-memory scale and the box get their values
                                    // back.
                                    entityHolder.M_Scale.LogLinePer = orgLogLinePer;
                                    // The dialog blocks until the user closes it. After that the
                                    // box is set back to its earlier state, and the resulting
                                    // nested event is dropped by the depth check.
                                    MessageBox.Show(Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.getTranslatedErrorCode(result), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    ((CheckBox)sender).CheckState = orgState;
                                }
                            }
                            else
                            {
                                // Unchecking writes 0 and sends the same update as the checked
                                // branch.
                                entityHolder.M_Scale.LogLinePer = 0;
                                Result result = coh.sendChangedEntity(Lanrarex.Ixvario.PDBServer.BusinessEntities.EntityType.SCALE, entityHolder.M_Scale, Lanrarex.Ixvario.PDBServer.BusinessEntities.Status.Updated);
                                if (result.Succeed == true)
                                {
                                    entityHolder.M_Scale = (Scale)result.EntityObject;
                                }
                                else
                                {
                                    entityHolder.M_Scale.LogLinePer = orgLogLinePer;
                                    MessageBox.Show(Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.getTranslatedErrorCode(result), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    ((CheckBox)sender).CheckState = orgState;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // A DataValidatingException, either thrown directly or wrapped one
                            // level down as InnerException, goes to the translated display. The
                            // outer exception is passed even when it was the inner one that
                            // matched. Every other exception is logged with its message and stack
                            // trace and then shown as it is. This path leaves the field and the
                            // box as they were set above.
                            if (ex != null && ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                                GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                            else if (ex != null && ex.InnerException != null && ex.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                                GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                            else
                            {
                                GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }
                    else if (((CheckBox)sender).Name == cbAlarmOverflow.Name)
                    {
                        try
                        {
                            CheckState orgState = originalCheckState((CheckBox)sender);
                            // cbAlarmOverflow follows the same pattern as cbLogLine, but it writes
                            // the AlarmAfterflow field with 1 or 0.
                            int orgAlarmAfterflow = entityHolder.M_Scale.AlarmAfterflow;
                            if (cbAlarmOverflow.CheckState == CheckState.Checked)
                            {
                                entityHolder.M_Scale.AlarmAfterflow = 1;
                                Result result = coh.sendChangedEntity(Lanrarex.Ixvario.PDBServer.BusinessEntities.EntityType.SCALE, entityHolder.M_Scale, Lanrarex.Ixvario.PDBServer.BusinessEntities.Status.Updated);
                                if (result.Succeed == true)
                                {
                                    entityHolder.M_Scale = (Scale)result.EntityObject;
                                }
                                else
                                {
                                    entityHolder.M_Scale.AlarmAfterflow = orgAlarmAfterflow;
                                    MessageBox.Show(Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.getTranslatedErrorCode(result), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    ((CheckBox)sender).CheckState = orgState;
                                }
                            }
                            else
                            {
                                entityHolder.M_Scale.AlarmAfterflow = 0;
                                Result result = coh.sendChangedEntity(Lanrarex.Ixvario.PDBServer.BusinessEntities.EntityType.SCALE, entityHolder.M_Scale, Lanrarex.Ixvario.PDBServer.BusinessEntities.Status.Updated);
                                if (result.Succeed == true)
                                {
                                    entityHolder.M_Scale = (Scale)result.EntityObject;
                                }
                                else
                                {
                                    entityHolder.M_Scale.AlarmAfterflow = orgAlarmAfterflow;
                                    MessageBox.Show(Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.getTranslatedErrorCode(result), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    ((CheckBox)sender).CheckState = orgState;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            if (ex != null && ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                                GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                            else if (ex != null && ex.InnerException != null && ex.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                                GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                            else
                            {
                                GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }
                    else if (((CheckBox)sender).Name == cbCloseValve.Name)
                    {
                        try
                        {
                            CheckState orgState = originalCheckState((CheckBox)sender);
                            // cbCloseValve writes ClOffValBfSt, again with 1 for checked and 0 for
                            // unchecked.
                            int orgClOffValBfSt = entityHolder.M_Scale.ClOffValBfSt;
                            if (cbCloseValve.CheckState == CheckState.Checked)
                            {
                                entityHolder.M_Scale.ClOffValBfSt = 1;
                                Result result = coh.sendChangedEntity(Lanrarex.Ixvario.PDBServer.BusinessEntities.EntityType.SCALE, entityHolder.M_Scale, Lanrarex.Ixvario.PDBServer.BusinessEntities.Status.Updated);
                                if (result.Succeed == true)
                                {
                                    entityHolder.M_Scale = (Scale)result.EntityObject;
                                }
                                else
                                {
                                    entityHolder.M_Scale.ClOffValBfSt = orgClOffValBfSt;
                                    MessageBox.Show(Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.getTranslatedErrorCode(result), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    ((CheckBox)sender).CheckState = orgState;
                                }
                            }
                            else
                            {
                                entityHolder.M_Scale.ClOffValBfSt = 0;
                                Result result = coh.sendChangedEntity(Lanrarex.Ixvario.PDBServer.BusinessEntities.EntityType.SCALE, entityHolder.M_Scale, Lanrarex.Ixvario.PDBServer.BusinessEntities.Status.Updated);
                                if (result.Succeed == true)
                                {
                                    entityHolder.M_Scale = (Scale)result.EntityObject;
                                }
                                else
                                {
                                    entityHolder.M_Scale.ClOffValBfSt = orgClOffValBfSt;
                                    MessageBox.Show(Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.getTranslatedErrorCode(result), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    ((CheckBox)sender).CheckState = orgState;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            if (ex != null && ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                                GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                            else if (ex != null && ex.InnerException != null && ex.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                                GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                            else
                            {
                                GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }
                    else if (((CheckBox)sender).Name == chSCALE_WITH_LOADCELL.Name)
                    {
                        try
                        {
                            CheckState orgState = originalCheckState((CheckBox)sender);
                            // ScaleWithLoadCell is a bool, so this branch writes true or false
                            // instead of 1 or 0.
                            bool orgScaleWithLoadCell = entityHolder.M_Scale.ScaleWithLoadCell;
                            if (chSCALE_WITH_LOADCELL.CheckState == CheckState.Checked)
                            {
                                entityHolder.M_Scale.ScaleWithLoadCell = true;
                                Result result = coh.sendChangedEntity(Lanrarex.Ixvario.PDBServer.BusinessEntities.EntityType.SCALE, entityHolder.M_Scale, Lanrarex.Ixvario.PDBServer.BusinessEntities.Status.Updated);
                                if (result.Succeed == true)
                                {
                                    entityHolder.M_Scale = (Scale)result.EntityObject;
                                }
                                else
                                {
                                    entityHolder.M_Scale.ScaleWithLoadCell = orgScaleWithLoadCell;
                                    MessageBox.Show(Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.getTranslatedErrorCode(result), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    ((CheckBox)sender).CheckState = orgState;
                                }
                            }
                            else
                            {
                                entityHolder.M_Scale.ScaleWithLoadCell = false;
                                Result result = coh.sendChangedEntity(Lanrarex.Ixvario.PDBServer.BusinessEntities.EntityType.SCALE, entityHolder.M_Scale, Lanrarex.Ixvario.PDBServer.BusinessEntities.Status.Updated);
                                if (result.Succeed == true)
                                {
                                    entityHolder.M_Scale = (Scale)result.EntityObject;
                                }
                                else
                                {
                                    entityHolder.M_Scale.ScaleWithLoadCell = orgScaleWithLoadCell;
                                    MessageBox.Show(Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.getTranslatedErrorCode(result), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    ((CheckBox)sender).CheckState = orgState;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            if (ex != null && ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                                GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                            else if (ex != null && ex.InnerException != null && ex.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                                GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                            else
                            {
                                GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }
                    else if (((CheckBox)sender).Name == chSCALE_WITH_LOADCELLMill.Name)
                    {
                        try
                        {
                            CheckState orgState = originalCheckState((CheckBox)sender);
                            // chSCALE_WITH_LOADCELLMill writes the same ScaleWithLoadCell property
                            // as chSCALE_WITH_LOADCELL. Both boxes therefore change one field of
                            // the held scale.
                            bool orgScaleWithLoadCell = entityHolder.M_Scale.ScaleWithLoadCell;
                            if (chSCALE_WITH_LOADCELLMill.CheckState == CheckState.Checked)
                            {
                                entityHolder.M_Scale.ScaleWithLoadCell = true;
                                Result result = coh.sendChangedEntity(Lanrarex.Ixvario.PDBServer.BusinessEntities.EntityType.SCALE, entityHolder.M_Scale, Lanrarex.Ixvario.PDBServer.BusinessEntities.Status.Updated);
                                if (result.Succeed == true)
                                {
                                    entityHolder.M_Scale = (Scale)result.EntityObject;
                                }
                                else
                                {
                                    entityHolder.M_Scale.ScaleWithLoadCell = orgScaleWithLoadCell;
                                    MessageBox.Show(Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.getTranslatedErrorCode(result), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    ((CheckBox)sender).CheckState = orgState;
                                }
                            }
                            else
                            {
                                entityHolder.M_Scale.ScaleWithLoadCell = false;
                                Result result = coh.sendChangedEntity(Lanrarex.Ixvario.PDBServer.BusinessEntities.EntityType.SCALE, entityHolder.M_Scale, Lanrarex.Ixvario.PDBServer.BusinessEntities.Status.Updated);
                                if (result.Succeed == true)
                                {
                                    entityHolder.M_Scale = (Scale)result.EntityObject;
                                }
                                else
                                {
                                    entityHolder.M_Scale.ScaleWithLoadCell = orgScaleWithLoadCell;
                                    MessageBox.Show(Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.getTranslatedErrorCode(result), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    ((CheckBox)sender).CheckState = orgState;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            if (ex != null && ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                                GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                            else if (ex != null && ex.InnerException != null && ex.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                                GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                            else
                            {
                                GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }
                    else if (((CheckBox)sender).Name == cbAlarmOverflowMill.Name)
                    {
                        try
                        {
                            CheckState orgState = originalCheckState((CheckBox)sender);
                            // cbAlarmOverflowMill writes the same AlarmAfterflow field as
                            // cbAlarmOverflow.
                            int orgAlarmAfterflow = entityHolder.M_Scale.AlarmAfterflow;
                            if (cbAlarmOverflowMill.CheckState == CheckState.Checked)
                            {
                                entityHolder.M_Scale.AlarmAfterflow = 1;
                                Result result = coh.sendChangedEntity(Lanrarex.Ixvario.PDBServer.BusinessEntities.EntityType.SCALE, entityHolder.M_Scale, Lanrarex.Ixvario.PDBServer.BusinessEntities.Status.Updated);
                                if (result.Succeed == true)
                                {
                                    entityHolder.M_Scale = (Scale)result.EntityObject;
                                }
                                else
                                {
                                    entityHolder.M_Scale.AlarmAfterflow = orgAlarmAfterflow;
                                    MessageBox.Show(Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.getTranslatedErrorCode(result), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    ((CheckBox)sender).CheckState = orgState;
                                }
                            }
                            else
                            {
                                entityHolder.M_Scale.AlarmAfterflow = 0;
                                Result result = coh.sendChangedEntity(Lanrarex.Ixvario.PDBServer.BusinessEntities.EntityType.SCALE, entityHolder.M_Scale, Lanrarex.Ixvario.PDBServer.BusinessEntities.Status.Updated);
                                if (result.Succeed == true)
                                {
                                    entityHolder.M_Scale = (Scale)result.EntityObject;
                                }
                                else
                                {
                                    entityHolder.M_Scale.AlarmAfterflow = orgAlarmAfterflow;
                                    MessageBox.Show(Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.getTranslatedErrorCode(result), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    ((CheckBox)sender).CheckState = orgState;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            if (ex != null && ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                                GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                            else if (ex != null && ex.InnerException != null && ex.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                                GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                            else
                            {
                                GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }
                    else if (((CheckBox)sender).Name == cbDFAlarmAfterflow.Name)
                    {
                        // The boxed value has to match the property's type, because
                        // checkChangedBoxHelper sets it by reflection. AlarmAfterflow takes int,
                        // so the value passed is 1 or 0.
                        checkChangedBoxHelper(sender, "AlarmAfterflow", cbDFAlarmAfterflow.Checked ? 1 : 0);
                    }
                    else if (((CheckBox)sender).Name == cbDFLogPerPen.Name)
                    {
                        // LogLinePer takes an int, so checked becomes 1 and unchecked becomes 0.
                        checkChangedBoxHelper(sender, "LogLinePer", cbDFLogPerPen.Checked ? 1 : 0);
                    }
                    else if (((CheckBox)sender).Name == cbDFWithLoadCell.Name)
                    {
                        // This one passes a bool, because ScaleWithLoadCell is a bool property.
                        checkChangedBoxHelper(sender, "ScaleWithLoadCell", cbDFWithLoadCell.Checked);
                    }
                    else if (((CheckBox)sender).Name == cbDFLogPerPen2.Name)
                    {
                        // cbDFLogPerPen2 writes the same LogLinePer property as cbDFLogPerPen.
                        checkChangedBoxHelper(sender, "LogLinePer", cbDFLogPerPen2.Checked ? 1 : 0);
                    }
                    else if (((CheckBox)sender).Name == cbStopAgitatorAtHaralarm.Name)
                    {
                        // StopAgitatorDuringHardAlarm is given an int, 1 for checked and 0 for
                        // unchecked.
                        checkChangedBoxHelper(sender, "StopAgitatorDuringHardAlarm", cbStopAgitatorAtHaralarm.Checked ? 1 : 0);
                    }
                }
            }
            }
            finally
            {
                // Matches the increment at the top of the method, so the early return for nested
                // calls also leaves the counter balanced.
                checkBoxDepth--;
            }
        }

        /// <summary>
        /// Does the same update-and-restore cycle as the inline branches, but finds the scale
        /// property by name through reflection. If the name matches no public property, GetProperty
        /// returns null, and the NullReferenceException that follows is caught below and shown as a
        /// general error. A value whose type does not fit the property makes SetValue throw, and
        /// that ends up in the same catch.
        /// </summary>
        private void checkChangedBoxHelper(object sender, string propertyName, object propertyVal)
        {
            try
            {
                CheckBox checkBox = ((CheckBox)sender);
                // Must run while the box still shows the user's new state, because the earlier
                // state is worked out by inverting the current one.
                CheckState orgState = originalCheckState(checkBox);
                Type type = entityHolder.M_Scale.GetType();
                // The old value is read by reflection and kept boxed, so it can be written back
                // without knowing its type.
                object orgVal = type.GetProperty(propertyName).GetValue(entityHolder.M_Scale, null);

                // The held entity is changed in place before it is sent. If sendChangedEntity
                // throws, the catch below does not undo this write.
                type.GetProperty(propertyName).SetValue(entityHolder.M_Scale, propertyVal, null);
                Result result = coh.sendChangedEntity(Lanrarex.Ixvario.PDBServer.BusinessEntities.EntityType.SCALE, entityHolder.M_Scale, Lanrarex.Ixvario.PDBServer.BusinessEntities.Status.Updated);

                // On failure the translated error is shown, and the held scale and the box get
                // their values back.
                if (result.Succeed == true)
                    entityHolder.M_Scale = (Scale)result.EntityObject;
                else
                {
                    // Puts the saved boxed value back into the same property, so the held entity
                    // is the same as before the click.
                    type.GetProperty(propertyName).SetValue(entityHolder.M_Scale, orgVal, null);
                    MessageBox.Show(Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.getTranslatedErrorCode(result), "",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    ((CheckBox)sender).CheckState = orgState;
                }
            }
            catch (Exception ex)
            {
                // Sorts exceptions the same way as the inline branches: a validation exception,
                // either direct or wrapped one level down, goes to the translated display, and
                // anything else is logged and shown as it is.
                if (ex != null && ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                else if (ex != null && ex.InnerException != null && ex.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    MessageBox.Show(ex.Message, "Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Selects the scale that entityHolder holds, based on coh.Plant_type. Each successful
        /// selection resets globalTextChanged to false. A plant type not listed in the switch, a
        /// null entityHolder, or no matching scale number leaves both the selection and the flag
        /// unchanged.
        /// </summary>
        private void getScaleObj()
        {
            try
            {
                switch(coh.Plant_type)
                {
                    // Dry feeding plants always use scale number 1. There is no scale selector
                    // involved.
                    case PLANT_TYPE.DRY_FEEDING:
                        {   
                            // With a null entityHolder nothing is selected and globalTextChanged
                            // is not reset.
                            if (entityHolder != null)
                            {
                                entityHolder.setScale(1);
                                globalTextChanged = false;
                            }
                            break;
                        }
                    case PLANT_TYPE.SINGLEPATH:
                        {
                             // Liquid feeding plants pick the scale from cbScaleNo. Its DataSource must
                             // be an ArrayList of DictionaryEntry items, or the cast throws and
                             // the catch below reports it.
                             if (cbScaleNo != null && cbScaleNo.DataSource != null)
                            {
                                ArrayList arrayList = ((ArrayList)(cbScaleNo.DataSource));
                                // The data source list is locked while it is enumerated.
                                lock (arrayList.SyncRoot)
                                {
                                    foreach (DictionaryEntry de in arrayList)
                                    {
                                        // An entry matches when its key's string equals the
                                        // selected value's string. A null or blank selection never
                                        // matches anything. For example, a Value of 3 becomes "3",
                                        // which matches the entry with key "3".
                                        if (cbScaleNo.Value != null && cbScaleNo.Value.ToString().Trim() != string.Empty && de.Key.ToString() == cbScaleNo.Value.ToString() && entityHolder != null)
                                        {
                                            // The key is cast to string and parsed as a number. A
                                            // key "3" selects scale 3. A key that is not a string
                                            // throws InvalidCastException, and a string that is
                                            // not numeric throws FormatException; both go to the
                                            // catch below.
                                            entityHolder.setScale(Int32.Parse((string)de.Key));
                                            globalTextChanged = false;
                                            // Only the first matching entry is used. If several
                                            // entries have the same key, later ones are ignored.
                                            break;
                                        }
                                    }
                                }
                            }
                            break;
                        }
                    // Mineral plants also always use scale number 1.
                    case PLANT_TYPE.LIQUID_MINERALS:
                        {   
                            if (entityHolder != null)
                            {
                                entityHolder.setScale(1);
                                globalTextChanged = false;
                            }
                            break;
                        }
                    // Mill plants use the same lookup as liquid feeding, but on cbScaleNo_Mill.
                    case PLANT_TYPE.Mill:
                        {
                            // Same lookup as the SINGLEPATH case, on the mill combo's data source
                            // and selected value.
                            if (cbScaleNo_Mill != null && cbScaleNo_Mill.DataSource != null)
                            {
                                ArrayList arrayList = ((ArrayList)(cbScaleNo_Mill.DataSource));
                                lock (arrayList.SyncRoot)
                                {
                                    foreach (DictionaryEntry de in arrayList)
                                    {
                                        if (cbScaleNo_Mill.Value != null && cbScaleNo_Mill.Value.ToString().Trim() != string.Empty && de.Key.ToString() == cbScaleNo_Mill.Value.ToString() && entityHolder != null)
                                        {
                                            // The same parsing rules apply here: the key must be a
                                            // string holding an integer.
                                            entityHolder.setScale(Int32.Parse((string)de.Key));
                                            globalTextChanged = false;
                                            break;
                                        }
                                    }
                                }
                            }
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the casts and the parse above end up here. Non-validation
                // exceptions are logged and shown in a dialog.
                if (ex != null && ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                else if (ex != null && ex.InnerException != null && ex.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    MessageBox.Show(ex.Message, "Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        
        /// <summary>
        /// Calls setStatusMode before drawing, then draws with penBlackWidth1 and blackBrush at
        /// fixed pixel coordinates. Those coordinates do not change with the panel's size. The
        /// shared fields graphicsObj, point1 to point4 and curvePoints are overwritten on every
        /// paint.
        /// </summary>
        private void panel2_Paint(object sender, PaintEventArgs e)
        {
            try 
            {
                setStatusMode();

                // The Graphics object from PaintEventArgs can only be used during this paint
                // event, so the graphicsObj field must not be used once this handler has returned.
                graphicsObj = e.Graphics ;
                // These six lines make one closed outline. The top edge runs from x 45 to 175 at y
                // 20, the sides go down to y 120, they slant inward to x 90 and 135 at y 160, and
                // a bottom edge joins those two points.
                graphicsObj.DrawLine(penBlackWidth1, new Point(45, 20), new Point(175, 20));
                graphicsObj.DrawLine(penBlackWidth1, new Point(45, 20), new Point(45, 120));
                graphicsObj.DrawLine(penBlackWidth1, new Point(175, 20), new Point(175, 120));
                graphicsObj.DrawLine(penBlackWidth1, new Point(45, 120), new Point(90, 160));
                graphicsObj.DrawLine(penBlackWidth1, new Point(175, 120), new Point(135, 160));
                graphicsObj.DrawLine(penBlackWidth1, new Point(90, 160), new Point(135, 160)) ;

                // Two short horizontal segments at y 335, one from x 465 to 490 and one from x 580
                // to 605. The two lines after the blank line draw the same segments a second time.
                graphicsObj.DrawLine(penBlackWidth1, new Point(465, 335), new Point(490, 335));
                graphicsObj.DrawLine(penBlackWidth1, new Point(580, 335), new Point(605, 335));

                graphicsObj.DrawLine(penBlackWidth1, new Point(465, 335), new Point(490, 335));
                graphicsObj.DrawLine(penBlackWidth1, new Point(580, 335), new Point(605, 335));

                // Outlines of two triangles with their tips at (478, 335) and (592, 335) and a
                // base 10 pixels wide at y 345. They are filled in below.
                graphicsObj.DrawLine(penBlackWidth1, new Point(473, 345), new Point(483, 345)) ;
                graphicsObj.DrawLine(penBlackWidth1, new Point(473, 345), new Point(478, 335)) ;
                graphicsObj.DrawLine(penBlackWidth1, new Point(483, 345), new Point(478, 335)) ;
                graphicsObj.DrawLine(penBlackWidth1, new Point(587, 345), new Point(597, 345)) ;
                graphicsObj.DrawLine(penBlackWidth1, new Point(587, 345), new Point(592, 335)) ;
                graphicsObj.DrawLine(penBlackWidth1, new Point(597, 345), new Point(592, 335)) ;

                // point4 repeats point1. FillPolygon closes the shape anyway, so the filled area
                // is just the triangle drawn around the tip at (592, 335).
                point1 = new Point(592, 335);
                point2 = new Point(597, 345);
                point3 = new Point(587, 345);
                point4 = new Point(592, 335);
                curvePoints = new Point[] { point1, point2, point3, point4 };

                graphicsObj.FillPolygon(blackBrush, curvePoints,
                    System.Drawing.Drawing2D.FillMode.Alternate);

                // Fills the left triangle around the tip at (478, 335) the same way, reusing the
                // shared point fields.
                point1 = new Point(478, 335);
                point2 = new Point(483, 345);
                point3 = new Point(473, 345);
                point4 = new Point(478, 335);
                curvePoints = new Point[] { point1, point2, point3, point4 };

                graphicsObj.FillPolygon(blackBrush, curvePoints,
                    System.Drawing.Drawing2D.FillMode.Alternate);
            }
            catch (Exception ex)
            {
                // Any exception raised while painting, including one from setStatusMode, is sorted
                // the same way as in the other handlers.
                if (ex != null && ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                else if (ex != null && ex.InnerException != null && ex.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    MessageBox.Show(ex.Message, "Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        #region delegate methods
        /// <summary>
        /// Hands the update to the UI thread with BeginInvoke, which queues methodInvoker and
        /// returns without waiting for it to run. Without a window handle, BeginInvoke would throw
        /// InvalidOperationException, so in that case the update is dropped.
        /// </summary>
        void guiDelegate_scaleUpdateEvent()
        {
            if (this.IsHandleCreated)
                this.BeginInvoke(methodInvoker);
        }
        #endregion

        #region private methods
        
        /// <summary>
        /// Takes no arguments and simply forwards to internalSafeGuiUpdater.
        /// </summary>
        void buildGridInvoker()
        {
            internalSafeGuiUpdater();
        }
        #endregion
    }
}
