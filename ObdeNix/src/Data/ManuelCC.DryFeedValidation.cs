/*
 * Pushes edits from the dry-feed controls of the manual-operation form into the shared
 * manualOperation entity. Each change is sent through coh.updateManualOperation together with a
 * MANUAL_OPERATION_CHANGED code. validateNumForDryfeed picks a branch by comparing the sender's
 * Name with each known control: numeric combos are parsed to an int, while enum combos are looked
 * up by display text in their ArrayList of DictionaryEntry items. A failed result puts the entity
 * field back to its previous value and shows the translated error; enum combos are also reset
 * through setOldComboValue. The isEditing flag is shared with the key and validating handlers: it
 * is set while a handler runs, and validateNumForDryfeed does nothing while it is set.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Lanrarex.Ixvario.UI.Util;
using Janus.Windows.GridEX;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;

namespace Lanrarex.Ixvario.UI.Data
{
    public partial class ManuelCC : SuperCC
    {

        /// <summary>
        /// Takes both CancelEventArgs and EventArgs so it can be wired to different event types.
        /// Neither is read in the body, so either may be null, and a failed update never sets
        /// Cancel, so focus is free to leave the control.
        /// </summary>
        private void validateNumForDryfeed(Object sender,
                    System.ComponentModel.CancelEventArgs cancelEventArgs,
                   System.EventArgs eventArgs)
        {
            // Returns before touching isEditing when another handler already holds the flag or the
            // form is not visible. A change raised in either case sends nothing to the server.
            if (this.isEditing || !this.Visible)
                return;

            try
            {
                // Set inside the try so the finally clears it even when a branch throws.
                this.isEditing = true;

                // The branches are separate ifs, not else-ifs, each matched by Name; a sender
                // whose Name matches none of the controls falls through with no update. A sender
                // that is not a Control makes this cast throw, and the outer catch reports it.
                if (((Control)sender).Name == cmbFeedHopperId.Name)
                {
                    // Kept so a rejected update can put the entity field back to its value before
                    // this edit.
                    int iTempValue = manualOperation.DF_FeedhopperId;
                    if (cmbFeedHopperId.Enabled)
                    {
                        // Int32.Parse runs before the assignment, so a null Value or non-numeric
                        // text throws into the outer catch with the field unchanged; a Value of 3
                        // sets DF_FeedhopperId to 3 before the call.
                        manualOperation.DF_FeedhopperId = System.Int32.Parse(cmbFeedHopperId.Value.ToString());

                        PDBServer.BusinessEntities.Result res = null;

                        // The whole entity is passed together with a code naming the field that
                        // was edited.
                        res = this.coh.updateManualOperation(manualOperation, MANUAL_OPERATION_CHANGED.CHG_MANUAL_DF_FEEDHOPPER_ID);

                        // Only the entity field is rolled back here; the combo keeps showing the
                        // rejected value, whereas the enum branches also call setOldComboValue.
                        if (!res.Succeed)
                        {
                            manualOperation.DF_FeedhopperId = iTempValue;
                            System.Windows.Forms.MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }

                    }
                }
                // Same save, parse, update and roll-back steps as the feed hopper branch, applied
                // to PenNo with CHG_FEEDING_PEN_NO.
                if (((Control)sender).Name == cbDFPenNo.Name)
                {
                    int iTempValue = manualOperation.PenNo;
                    if (cbDFPenNo.Enabled)
                    {
                        manualOperation.PenNo = System.Int32.Parse(cbDFPenNo.Value.ToString());

                        PDBServer.BusinessEntities.Result res = null;

                        res = this.coh.updateManualOperation(manualOperation, MANUAL_OPERATION_CHANGED.CHG_FEEDING_PEN_NO);

                        if (!res.Succeed)
                        {
                            manualOperation.PenNo = iTempValue;
                            System.Windows.Forms.MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }

                    }
                }

                // Enum branch: the DataSource is an ArrayList of DictionaryEntry items whose Key
                // is an AgitatorSpeed and whose Value is its display text. The selected speed is
                // found by matching the control's Text against each Value.ToString().
                if (((Control)sender).Name == this.cmbScaleAgitatorSpeed.Name)
                {

                    if (this.cmbScaleAgitatorSpeed.Enabled)
                    {

                        // This inner try reports failures of this branch itself, so they never
                        // reach the outer catch.
                        try
                        {
                            PDBServer.BusinessEntities.AgitatorSpeed tempValue = manualOperation.DigitalAgitatorSpeed;

                            // A DataSource that is not an ArrayList makes this cast throw, which
                            // the inner catch reports. Locking SyncRoot keeps other code that
                            // locks the same root from changing the list during the scan.
                            ArrayList dataSourceList = (ArrayList)cmbScaleAgitatorSpeed.DataSource;
                            lock (dataSourceList.SyncRoot)
                            {
                                foreach (DictionaryEntry a in dataSourceList)
                                {
                                    // Only the first entry with matching text is used. If none
                                    // matches, for example when the Text was typed rather than
                                    // picked, nothing is sent and the entity keeps its old speed.
                                    if (((Control)sender).Text == a.Value.ToString())
                                    {
                                        AgitatorSpeed speed = (AgitatorSpeed)a.Key;

                                        manualOperation.DigitalAgitatorSpeed = speed;

                                        PDBServer.BusinessEntities.Result res = null;

                                        res = this.coh.updateManualOperation(manualOperation, MANUAL_OPERATION_CHANGED.CHG_SCALE_BETON);

                                        // Both outcomes break out of the loop, so at most one
                                        // update is sent per event.
                                        if (res.Succeed)
                                            break;
                                        else
                                        {
                                            System.Windows.Forms.MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            // The combo is given the previous enum value so its
                                            // display matches the rolled-back entity again.
                                            this.setOldComboValue((Janus.Windows.GridEX.EditControls.MultiColumnCombo)sender, tempValue);
                                            manualOperation.DigitalAgitatorSpeed = tempValue;
                                            break;
                                        }

                                    }
                                }
                            }

                        }
                        catch (Exception ex)
                        {
                            // A DataValidatingException, thrown directly or wrapped as the
                            // InnerException, is shown translated, and the outer exception is
                            // passed in both cases. Any other error is logged with its stack trace
                            // and its raw message is shown.
                            if (ex is DataValidatingException)
                            {
                                GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                            }
                            else if (ex.InnerException != null && ex.InnerException is DataValidatingException)
                            {
                                GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                            }
                            else
                            {
                                GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                                System.Windows.Forms.MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }

                    }
                }
                if (((Control)sender).Name == this.cbDFFeedingValve.Name)
                {

                    if (this.cbDFFeedingValve.Enabled)
                    {

                        try
                        {
                            // Same text-to-key lookup as the agitator branch, here for the feeding
                            // valve's VALVE_TROUGH_SENSOR_ACT value and CHG_FEEDING_FEEDING.
                            PDBServer.BusinessEntities.VALVE_TROUGH_SENSOR_ACT tempValue = manualOperation.ValveTroughSensorAct;

                            ArrayList dataSourceList = (ArrayList)cbDFFeedingValve.DataSource;
                            lock (dataSourceList.SyncRoot)
                            {
                                foreach (DictionaryEntry a in dataSourceList)
                                {
                                    if (((Control)sender).Text == a.Value.ToString())
                                    {
                                        PDBServer.BusinessEntities.VALVE_TROUGH_SENSOR_ACT speed = (PDBServer.BusinessEntities.VALVE_TROUGH_SENSOR_ACT)a.Key;

                                        manualOperation.ValveTroughSensorAct = speed;

                                        PDBServer.BusinessEntities.Result res = null;

                                        res = this.coh.updateManualOperation(manualOperation, MANUAL_OPERATION_CHANGED.CHG_FEEDING_FEEDING);

                                        if (res.Succeed)
                                        {
                                            // On success the returned entity replaces the local
                                            // manualOperation when it is a ManualOperation, so
                                            // later edits start from it; a null or other
                                            // EntityObject keeps the local object. No other branch
                                            // replaces the object.
                                            if (res.EntityObject != null && res.EntityObject is ManualOperation)
                                                this.manualOperation = (ManualOperation)res.EntityObject;
                                            break;
                                        }
                                        else
                                        {
                                            System.Windows.Forms.MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            this.setOldComboValue((Janus.Windows.GridEX.EditControls.MultiColumnCombo)sender, tempValue);
                                            manualOperation.ValveTroughSensorAct = tempValue;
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
                            else if (ex.InnerException != null && ex.InnerException is DataValidatingException)
                            {
                                GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                            }
                            else
                            {
                                GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                                System.Windows.Forms.MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }

                    }
                }
                // Reads the old value inside the Enabled check rather than before it, unlike the
                // feed hopper and pen branches; in both layouts it is used only on failure.
                if (((Control)sender).Name == cmbFeedhopperDeliveryplantId.Name)
                {
                    if (cmbFeedhopperDeliveryplantId.Enabled)
                    {
                        
                        int iTempValue = manualOperation.FeedhopperDeliveryPlantId;
                        manualOperation.FeedhopperDeliveryPlantId = System.Int32.Parse(cmbFeedhopperDeliveryplantId.Value.ToString());

                        PDBServer.BusinessEntities.Result res = null;

                        res = this.coh.updateManualOperation(manualOperation, MANUAL_OPERATION_CHANGED.CHG_MANUAL_DF_FEEDHOPPER_DELIVERYPLANT);

                        if (!res.Succeed)
                        {
                            manualOperation.FeedhopperDeliveryPlantId = iTempValue;
                            System.Windows.Forms.MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }

                    }
                }
                // Outlet, component number and mix silo follow the same integer steps, each
                // passing its own change code.
                if (((Control)sender).Name == cbDFOutletId.Name)
                {
                    if (cbDFOutletId.Enabled)
                    {
                        
                        
                            int iTempValue = manualOperation.OutletId;
                            manualOperation.OutletId = System.Int32.Parse(cbDFOutletId.Value.ToString());

                            PDBServer.BusinessEntities.Result res = null;

                            res = this.coh.updateManualOperation(manualOperation, MANUAL_OPERATION_CHANGED.CHG_MANUAL_OUTLET);
                            if (!res.Succeed)
                            {
                                manualOperation.OutletId = iTempValue;
                                System.Windows.Forms.MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                    }
                }

                // ComponentNo is parsed straight from the combo's Value, with the same roll-back
                // on a failed result.
                if (((Control)sender).Name == cbDFComponentNo.Name)
                {
                    if (cbDFComponentNo.Enabled)
                    {
                        int iTempValue = manualOperation.ComponentNo;
                        manualOperation.ComponentNo = System.Int32.Parse(cbDFComponentNo.Value.ToString());



                        PDBServer.BusinessEntities.Result res = null;

                        res = this.coh.updateManualOperation(manualOperation, MANUAL_OPERATION_CHANGED.CHG_MANUAL_COMPONENT_NO);

                        if (!res.Succeed)
                        {
                            manualOperation.ComponentNo = iTempValue;
                            System.Windows.Forms.MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }

                // MixsiloId is updated with CHG_MANUAL_MIXSILO; a rejected id is put back and the
                // error is shown.
                if (((Control)sender).Name == cmbMixSiloId.Name)
                {
                    if (cmbMixSiloId.Enabled)
                    {
                        int iTempValue = manualOperation.MixsiloId;
                        manualOperation.MixsiloId = System.Int32.Parse(cmbMixSiloId.Value.ToString());

                        PDBServer.BusinessEntities.Result res = null;

                        res = this.coh.updateManualOperation(manualOperation, MANUAL_OPERATION_CHANGED.CHG_MANUAL_MIXSILO);

                        if (!res.Succeed)
                        {
                            manualOperation.MixsiloId = iTempValue;
                            System.Windows.Forms.MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }

                // Mix silo delivery plant: on success the returned entity supplies the
                // ReturnOutletOpen and ReturnOutletClosed flags. These are copied into
                // manualOperation and mirrored in the two checkboxes.
                if (((Control)sender).Name == cmbDeliveryPlantId.Name)
                {
                    if (cmbDeliveryPlantId.Enabled)
                    {
                        int iTempValue = manualOperation.MixsiloDeliveryPlantId;
                        manualOperation.MixsiloDeliveryPlantId = System.Int32.Parse(cmbDeliveryPlantId.Value.ToString());


                        PDBServer.BusinessEntities.Result res = null;
                        res = this.coh.updateManualOperation(manualOperation, MANUAL_OPERATION_CHANGED.CHG_MANUAL_MIXSILO_DELIVERYPLANT);

                        if (res.Succeed)
                        {
                            // Direct cast: a null EntityObject makes the next line throw
                            // NullReferenceException, and a different type throws
                            // InvalidCastException. The outer catch reports either one after the
                            // update has already reported success.
                            ManualOperation mtempOp = (ManualOperation)res.EntityObject;
                            manualOperation.ReturnOutletOpen = mtempOp.ReturnOutletOpen;
                           manualOperation.ReturnOutletClosed = mtempOp.ReturnOutletClosed;
                            
                            // Each flag maps explicitly to Checked or Unchecked, so an
                            // Indeterminate state left on the checkbox is replaced.
                            if (manualOperation.ReturnOutletOpen )
                                chbRetunOutletOpen.CheckState = CheckState.Checked;
                            else
                                chbRetunOutletOpen.CheckState = CheckState.Unchecked;


                            if (manualOperation.ReturnOutletClosed)
                                chbRetunOutletClosed.CheckState = CheckState.Checked;
                            else
                                chbRetunOutletClosed.CheckState = CheckState.Unchecked;
                         }
                        else
                        {
                            manualOperation.MixsiloDeliveryPlantId = iTempValue;
                            System.Windows.Forms.MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);

                        }
                    }
                }

                    // Section branch: on success the returned entity's SectionForwardFull and
                    // SectionBackwardFull set chbForward and chbFullBackwards directly. Unlike the
                    // delivery plant branch, these values are not copied into manualOperation.
                    if (((Control)sender).Name == cmbSectionId.Name)
                    {
                        if (cmbSectionId.Enabled)
                        {


                            int iTempValue = manualOperation.SectionId;
                            manualOperation.SectionId = System.Int32.Parse(cmbSectionId.Value.ToString());
                            Result res = null;
                            res = this.coh.updateManualOperation(manualOperation, MANUAL_OPERATION_CHANGED.CHG_MANUAL_SECTION);    

                        if (res.Succeed)
                        {
                            // Casts EntityObject twice without a type check; a null or
                            // non-ManualOperation result throws into the outer catch.
                            chbForward.Checked = ((ManualOperation)res.EntityObject).SectionForwardFull;
                            chbFullBackwards.Checked = ((ManualOperation)res.EntityObject).SectionBackwardFull;
                        }
                        else 
                        {
                            manualOperation.SectionId = iTempValue;
                            System.Windows.Forms.MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }

                if (((Control)sender).Name == cmbSectionSiloId.Name)
                {
                    // The guard reads cmbSectionId.Enabled, so this update runs whenever the
                    // section combo is enabled, whatever the enabled state of cmbSectionSiloId.
                    if (cmbSectionId.Enabled)
                    {
                        int iTempValue = manualOperation.SectionsiloId;
                        manualOperation.SectionsiloId = System.Int32.Parse(cmbSectionSiloId.Value.ToString());

                        PDBServer.BusinessEntities.Result res = null;


                        res = this.coh.updateManualOperation(manualOperation, MANUAL_OPERATION_CHANGED.CHG_MANUAL_SECTIONSILO);


                        if (!res.Succeed)
                        {
                            manualOperation.SectionsiloId = iTempValue;
                            System.Windows.Forms.MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }

                // Same text-to-key lookup, here mapping the primary or secondary choice to a
                // FEEDHOPPER_RUNNING_AS value sent with CHG_MANUAL_DF_FEED_RUNNING.
                if (((Control)sender).Name == cmbPrimarySecondary.Name)
                {        

                    if (cmbPrimarySecondary.Enabled)
                    {


                        try
                        {
                           PDBServer.BusinessEntities.FEEDHOPPER_RUNNING_AS tempValue = manualOperation.DF_FeedhopperRunningAs;

                            ArrayList dataSourceList = (ArrayList)cmbPrimarySecondary.DataSource;
                            lock (dataSourceList.SyncRoot)
                            {
                                foreach (DictionaryEntry a in dataSourceList)
                                {
                                    if (((Control)sender).Text == a.Value.ToString())
                                    {
                                        PDBServer.BusinessEntities.FEEDHOPPER_RUNNING_AS speed = (PDBServer.BusinessEntities.FEEDHOPPER_RUNNING_AS)a.Key;

                                        manualOperation.DF_FeedhopperRunningAs = speed;

                                        PDBServer.BusinessEntities.Result res = null;

                                        res = this.coh.updateManualOperation(manualOperation, MANUAL_OPERATION_CHANGED.CHG_MANUAL_DF_FEED_RUNNING);

                                        if (res.Succeed)
                                            break;
                                        else
                                        {
                                            System.Windows.Forms.MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            // The sender is cast to MultiColumnCombo here; if that
                                            // cast fails, the inner catch reports it after the
                                            // error box has already been shown, and the entity
                                            // keeps the rejected value.
                                            this.setOldComboValue((Janus.Windows.GridEX.EditControls.MultiColumnCombo)sender, tempValue);
                                            manualOperation.DF_FeedhopperRunningAs = tempValue;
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
                            else if (ex.InnerException != null && ex.InnerException is DataValidatingException)
                            {
                                GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                            }
                            else
                            {
                                GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                                System.Windows.Forms.MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }
                }
                // Same lookup for the two-way distributor position, with
                // CHG_MANUAL_TWO_WAY_DISTRIBUTOR and the same roll-back on failure.
                if (((Control)sender).Name == cmbTwoWayDistributor.Name)
                {

                    if (cmbTwoWayDistributor.Enabled)
                    {

                        try
                        {
                            PDBServer.BusinessEntities.TWO_WAY_DISTRIBUTOR_POSITION tempValue = manualOperation.TwoWayDistributorPosition;

                            ArrayList dataSourceList = (ArrayList)cmbTwoWayDistributor.DataSource;
                            lock (dataSourceList.SyncRoot)
                            {
                                foreach (DictionaryEntry a in dataSourceList)
                                {
                                    if (((Control)sender).Text == a.Value.ToString())
                                    {
                                        PDBServer.BusinessEntities.TWO_WAY_DISTRIBUTOR_POSITION twodisp = (PDBServer.BusinessEntities.TWO_WAY_DISTRIBUTOR_POSITION)a.Key;

                                        manualOperation.TwoWayDistributorPosition = twodisp;

                                        PDBServer.BusinessEntities.Result res = null;

                                        res = this.coh.updateManualOperation(manualOperation, MANUAL_OPERATION_CHANGED.CHG_MANUAL_TWO_WAY_DISTRIBUTOR);

                                        if (res.Succeed)
                                            break;
                                        else
                                        {
                                            System.Windows.Forms.MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            this.setOldComboValue((Janus.Windows.GridEX.EditControls.MultiColumnCombo)sender, tempValue);
                                            manualOperation.TwoWayDistributorPosition = tempValue;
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
                            else if (ex.InnerException != null && ex.InnerException is DataValidatingException)
                            {
                                GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                            }
                            else
                            {
                                GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                                System.Windows.Forms.MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }
                }

                // Same lookup for the section direction, sent with CHG_DIRECTION.
                if (((Control)sender).Name == cmbDirection.Name)
                {

                    if (cmbDirection.Enabled)
                    {

                        try
                        {

                            PDBServer.BusinessEntities.SECTION_DELIVERYPLANT_DIRECTION tempValue = manualOperation.SectionDirection;
                            ArrayList dataSourceList = (ArrayList)cmbDirection.DataSource;
                            lock (dataSourceList.SyncRoot)
                            {
                                foreach (DictionaryEntry a in dataSourceList)
                                {
                                    if (((Control)sender).Text == a.Value.ToString())
                                    {

                                        PDBServer.BusinessEntities.SECTION_DELIVERYPLANT_DIRECTION sectiondirection = (PDBServer.BusinessEntities.SECTION_DELIVERYPLANT_DIRECTION)a.Key;

                                        manualOperation.SectionDirection = sectiondirection;

                                        PDBServer.BusinessEntities.Result res = null;

                                        res = this.coh.updateManualOperation(manualOperation, MANUAL_OPERATION_CHANGED.CHG_DIRECTION);

                                        if (res.Succeed)
                                            break;
                                        else
                                        {
                                            System.Windows.Forms.MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            this.setOldComboValue((Janus.Windows.GridEX.EditControls.MultiColumnCombo)sender, tempValue);
                                            manualOperation.SectionDirection = tempValue;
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
                            else if (ex.InnerException != null && ex.InnerException is DataValidatingException)
                            {
                                GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                            }
                            else
                            {
                                GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                                System.Windows.Forms.MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }
                }
            }
            catch (Exception ex) 
            {
                // Reached by the integer, delivery plant and section branches (parse, cast or
                // update errors), since the enum branches catch their own exceptions. Reporting
                // follows the same translated-or-logged rule as the inner handlers.
                if (ex is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else if (ex.InnerException != null && ex.InnerException is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else 
                {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message +"\nStackTrace: " +ex.StackTrace);
                   System.Windows.Forms.MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            finally 
            {
                // Cleared on every exit, including after an exception, so a failed edit does not
                // keep later events from being handled.
                this.isEditing = false;
            
            }
        }

        /// <summary>
        /// Returns the Name at index id in entityHolder.M_componentList_Adv, or an empty string
        /// when id is out of range. With 4 components, id 3 gives the fourth name, while -1 and 4
        /// both give "".
        /// </summary>
        private string GetComponentName(int id)
        {
            if (id > -1 && id < this.entityHolder.M_componentList_Adv.Count)
            {
                return this.entityHolder.M_componentList_Adv[id].Name;
            }
            return "";
        }

        private void txtAnalogFeedhopperSpeed_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Characters not in allowedKeyPress are marked Handled, so the text box never
                // receives them; allowed characters pass through unchanged.
                isEditing = true;
                if (!allowedKeyPress.Contains(e.KeyChar))
                {
                    e.Handled = true;
                    return;
                }
            }
            catch (Exception exc)
            {
                if (exc is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
                }
                else if (exc.InnerException != null && exc.InnerException is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
                }
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + exc.Message + "\nStackTrace: " + exc.StackTrace);
                    System.Windows.Forms.MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            finally
            {
                // Cleared rather than restored, so the flag is false after this handler even if it
                // was set when the key arrived.
                isEditing = false;
            }
        }

        private void txtAnalogFeedhopperSpeed_KeyUp(object sender, KeyEventArgs e)
        {
            // There is no catch here: an exception from valdateTextDryfeed leaves the handler,
            // though the finally still clears isEditing.
            try
            {
                isEditing = true;


                //Check for the return key
                if (e.KeyCode == System.Windows.Forms.Keys.Return ||
                    e.KeyCode == System.Windows.Forms.Keys.Enter)
                {
                    // Enter commits the typed value at once, without waiting for focus to leave.
                    // The CancelEventArgs is null because no Validating event is in progress.
                    // Keys.Return and Keys.Enter share one key code, so the check matches either
                    // name.
                    valdateTextDryfeed(sender, null, e);
                }



            }
            finally
            {
                isEditing = false;
            }
        }

        /// <summary>
        /// Empty handler: the text is checked only on Enter or on validation.
        /// </summary>
        private void txtAnalogFeedhopperSpeed_TextChanged(object sender, EventArgs e)
        {

        }

        private void txtAnalogFeedhopperSpeed_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                isEditing = true;
                // Passes the event's CancelEventArgs through and null for the EventArgs, so
                // valdateTextDryfeed receives the Cancel flag of the Validating event.
                valdateTextDryfeed(sender, e, null);
            }
            finally
            {
                isEditing = false;
            }
        }

        private void txtAgitationSpeedAnalog_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                isEditing = true;
                // The analog agitation speed goes to valdateText, not to the dry-feed variant used
                // for the feed hopper speed.
                valdateText(sender, e, null);
            }
            finally
            {
                isEditing = false;
            }
        }

        private void txtAgitationSpeedAnalog_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                isEditing = true;
                // Same character filter as the analog feed hopper speed box; rejected keys are
                // swallowed by setting Handled.
                if (!allowedKeyPress.Contains(e.KeyChar))
                {
                    e.Handled = true;
                    return;
                }
            }
            catch (Exception exc)
            {
                if (exc is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
                }
                else if (exc.InnerException != null && exc.InnerException is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
                }
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + exc.Message + "\nStackTrace: " + exc.StackTrace);
                    System.Windows.Forms.MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            finally
            {
                // Cleared unconditionally, as in the other key handlers, whether or not the key
                // was accepted.
                isEditing = false;
            }
        }
    }
}
