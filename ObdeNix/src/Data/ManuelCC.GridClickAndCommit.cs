/*
 * Handles clicks on three boolean cells of the delivery plant level grid. Each click toggles the
 * matching flag on the cached level, copies that level into manualOperation and sends the
 * operation through coh.updateManualOperation. On success the server's copy of that level replaces
 * the cached one; on an unsuccessful result or an exception the flag is set back and the error is
 * shown. A commit request for manual operation also validates an AdvTextBox that has focus.
 */
using System;
using System.Windows.Forms;
using Lanrarex.Ixvario.UI.Util;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.List;
using Xceed.Grid;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.Grid;
using System.Diagnostics;




namespace Lanrarex.Ixvario.UI.Data
{
    public partial class ManuelCC : SuperCC
    {


        #region grid events

        /// <summary>
        /// The clicked row's Index addresses both M_ManualOperationDeliveryPlantLeveList_Adv and
        /// manualOperation.DeliveryplantlevelList, so grid row order must match the order of both
        /// lists.
        /// </summary>
        private void grid1_dataCellClickEvent(object sender, EventArgs e)
        {
            object sth = ((DataCell)sender).Value;
            try
            {
                String FieldName = ((DataCell)sender).FieldName.ToString();
                // Clicks on any other column change nothing here and only end the current row's
                // edit.
                if (FieldName == "DriveUnitActive" || FieldName == "DeliveryplantReturnOutletOpen" || FieldName == "DeliveryplantOultetOpen")
                {
                    int index = ((DataRow)((DataCell)sender).ParentRow).Index;
                    ManualOperationDeliveryPlantLevel DPL_Info = entityHolder.M_ManualOperationDeliveryPlantLeveList_Adv[index];
                    // The previous flag value is kept so it can be put back if the update throws
                    // or fails, e.g. DriveUnitActive true becomes false, the server refuses, and
                    // it is set back to true.
                    Object oldValue = null;
                    if (FieldName == "DriveUnitActive")
                    {
                        oldValue = DPL_Info.DriveUnitActive;
                        DPL_Info.DriveUnitActive = (!DPL_Info.DriveUnitActive);
                    }
                    else if (FieldName == "DeliveryplantReturnOutletOpen")
                    {
                        oldValue = DPL_Info.DeliveryplantReturnOutletOpen;
                        DPL_Info.DeliveryplantReturnOutletOpen = (!DPL_Info.DeliveryplantReturnOutletOpen);
                    }
                    else if (FieldName == "DeliveryplantOultetOpen")
                    {
                        oldValue = DPL_Info.DeliveryplantOultetOpen;
                        DPL_Info.DeliveryplantOultetOpen = (!DPL_Info.DeliveryplantOultetOpen);
                    }

                    // The lock is taken on the list held by EntityHolder.Instance, so writers to
                    // that list must lock the same object.
                    lock (Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.M_ManualOperationDeliveryPlantLeveList_Adv)
                    {
                        // The toggled level is placed into manualOperation before sending, so the
                        // server receives the new flag value.
                        manualOperation.DeliveryplantlevelList[index] = entityHolder.M_ManualOperationDeliveryPlantLeveList_Adv[index];

                        Lanrarex.Ixvario.PDBServer.BusinessEntities.Result res;
                        try
                        {
                            // The change kind tells the server that only a delivery plant level
                            // changed.
                            res = coh.updateManualOperation(manualOperation, Lanrarex.Ixvario.PDBServer.BusinessEntities.MANUAL_OPERATION_CHANGED.DELIVERY_PLANT_LEVEL_CHANGED);
                        }
                        catch
                        {
                            if (FieldName == "DriveUnitActive") DPL_Info.DriveUnitActive = (bool)oldValue;
                            else if (FieldName == "DeliveryplantReturnOutletOpen") DPL_Info.DeliveryplantReturnOutletOpen = (bool)oldValue;
                            else if (FieldName == "DeliveryplantOultetOpen") DPL_Info.DeliveryplantOultetOpen = (bool)oldValue;
                            // After the flag is restored, the exception is rethrown with its stack
                            // intact and reaches the outer catch, which reports it.
                            throw;
                        }

                        if (res.Succeed)
                        {
                            // The server's level is taken only when the result carries a
                            // ManualOperation; otherwise the locally toggled value stays in the
                            // cache.
                            if (res.EntityObject is ManualOperation)
                            {
                                // Locking the same object again on the same thread succeeds,
                                // because Monitor locks are reentrant.
                                lock (Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.M_ManualOperationDeliveryPlantLeveList_Adv)
                                {
                                    entityHolder.M_ManualOperationDeliveryPlantLeveList_Adv[index] = ((ManualOperation)res.EntityObject).DeliveryplantlevelList[index];
                                }
                            }
                        }
                        else
                        {
                            if (FieldName == "DriveUnitActive") DPL_Info.DriveUnitActive = (bool)oldValue;
                            else if (FieldName == "DeliveryplantReturnOutletOpen") DPL_Info.DeliveryplantReturnOutletOpen = (bool)oldValue;
                            else if (FieldName == "DeliveryplantOultetOpen") DPL_Info.DeliveryplantOultetOpen = (bool)oldValue;

                            // The result is turned into a translated error text for the user.
                            MessageBox.Show(Util.GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
                ((CellRow)(DataRow)grid1.gridControl1.CurrentRow).EndEdit();

            }
            catch (Exception ex)
            {
                // A DataValidatingException, thrown directly or wrapped as the inner exception,
                // gets the translated validation message. Any other exception is logged with its
                // stack trace and shown with its raw message.
                if (ex != null &&
                    ex is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else if (ex != null &&
                    ex.InnerException != null &&
                    ex.InnerException is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    System.Windows.Forms.MessageBox.Show(ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                }
            }
        }
        #endregion //grid events


        #region txt leave

        /// <summary>
        /// Only requests for the manual operation type act here. When the focused control is an
        /// AdvTextBox, its text is validated so a pending edit is committed.
        /// </summary>
        private void Instance_commitAnyActiveControlEvent(COMMIT_ANY_ACTIVE_CONTROL_TYPE type)
        {
            if (type == COMMIT_ANY_ACTIVE_CONTROL_TYPE.MANUAL_OPERATION)
            {
                if (this.ActiveControl != null && this.ActiveControl is AdvTextBox)
                {
                    valdateText(this.ActiveControl, null, null);
                }
            }
        }

        #endregion //txt leave


        #region chb,num changed

        private void chbLm_scaleDrainValveOpened_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void numMixSiloId_ValueChanged(object sender, EventArgs e)
        {

        }

        #endregion //chb,num changed


        private delegate void UpdateGuiDelegate(ManualOperation mo);
    }
}
