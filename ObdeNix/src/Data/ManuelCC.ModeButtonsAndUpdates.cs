using System;
using System.Collections;
using System.Windows.Forms;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.Util;
using gr = Lanrarex.Ixvario.PDBServer.BusinessEntities;
namespace Lanrarex.Ixvario.UI.Data
{
    public partial class ManuelCC : Lanrarex.Ixvario.UI.Data.SuperCC
    {
        /// <summary>
        /// The mode passed in is not used; setStatusMode reads whatever state it needs itself. It
        /// runs only while a window handle exists, so an event that arrives before the control is
        /// shown, or after its handle is destroyed, is silently dropped.
        /// </summary>
        private void guiDelegate_operationModeChangedEvent(Lanrarex.Ixvario.PDBServer.BusinessEntities.OperationMode operationMode)
        {
            // IsHandleCreated is false both before first display and after the handle is
            // destroyed, and in both cases the call is skipped.
            if (this.IsHandleCreated)
            {
                try
                {
                    setStatusMode();
                }
                catch (Exception ee)
                {
                    // This is the shared error pattern. A DataValidatingException, either thrown
                    // directly or wrapped one level deep as InnerException, goes to the translated
                    // validation message, and the outer exception is passed in both cases.
                    // Anything else is logged with its stack trace and shown raw in an error box.
                    if ((ee != null) && (ee is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException))
                    {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(ee);
                    }
                    else if ((ee != null) && (ee.InnerException != null) && (ee.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException))
                    {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(ee);
                    }
                    else
                    {
                        // The log line carries both message and stack trace, but the box shows
                        // only the message, so the stack trace lives only in the log.
                        GUI_Logger.Instance.logMessage("Message: " + ee.Message + "\nStackTrace: " + ee.StackTrace);
                        MessageBox.Show(ee.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        #region Esemény kezelők

        /// <summary>
        /// unsubscribeFromEntity runs before Hide, and the control is hidden, not disposed, so it
        /// stays alive and can be shown again later.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            unsubscribeFromEntity();
            Hide();
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            // The help text is looked up by constant key in the current user's language, so the
            // text changes with the logged-in user.
            MessageBox.Show(coh.getConstText(CLIENT_LANGUAGE.MANUAL_OPERATIONS_HELP_TEXT_1, coh.getUser().Language), "", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Kezelneve a Stop gombot.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnStop_Click(object sender, EventArgs e)
        {
            // Order matters here. The server mode is set first, so if setOperationMode throws, the
            // caption in txtOperationmode and the enabled state of the controls keep showing the
            // previous mode.
            try
            {
                coh.setOperationMode(OperationMode.STOP);
                txtOperationmode.Text = btnStop.Text;
                // checkOperationMode reads the mode back from the server rather than trusting the
                // button, so the enabled state reflects whatever the server accepted.
                checkOperationMode();
            }
            catch (Exception ee)
            {
                if ((ee != null) && (ee is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException))
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ee);
                }
                else if ((ee != null) && (ee.InnerException != null) && (ee.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException))
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ee);
                }
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ee.Message + "\nStackTrace: " + ee.StackTrace);
                    MessageBox.Show(ee.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

        }

        /// <summary>
        /// Kezelnni a Manual gombot.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnManual_Click(object sender, EventArgs e)
        {
            try
            {
                // If the server rejects MANUAL, the exception skips the caption change and the
                // data load below.
                coh.setOperationMode(OperationMode.MANUAL);
                txtOperationmode.Text = btnManual.Text;
                // The manual-operation data for the selected scale is loaded before
                // checkOperationMode enables the controls, so the newly enabled inputs are
                // populated through init() when the load succeeds.
                getManualOperationObj();
                checkOperationMode();
            }
            catch (Exception ee)
            {
                if ((ee != null) && (ee is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException))
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ee);
                }
                else if ((ee != null) && (ee.InnerException != null) && (ee.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException))
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ee);
                }
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ee.Message + "\nStackTrace: " + ee.StackTrace);
                    MessageBox.Show(ee.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Kezelnni az Auto gombot.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAuto_Click(object sender, EventArgs e)
        {
            try
            {
                // The AUTO path mirrors Stop. No manual-operation data is fetched, because
                // checkOperationMode disables all manual inputs for any mode other than MANUAL.
                coh.setOperationMode(OperationMode.AUTO);
                txtOperationmode.Text = btnAuto.Text;
                checkOperationMode();
            }

            catch (Exception ee)
            {
                if ((ee != null) && (ee is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException))
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ee);
                }
                else if ((ee != null) && (ee.InnerException != null) && (ee.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException))
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ee);
                }
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ee.Message + "\nStackTrace: " + ee.StackTrace);
                    MessageBox.Show(ee.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Asks the server to reset the running operation. A Result with Succeed false shows a
        /// localized error, and an exception goes through the shared catch pattern. Neither the
        /// mode caption nor the control states are refreshed here.
        /// </summary>
        private void btnResetOperation_Click(object sender, EventArgs e)
        {
            try
            {
                Result result = coh.operationReset();
                // The server's own error code is not shown here. The user gets only the fixed
                // ERROR_WHILE_OPERATION_RESET text in their language.
                if (!result.Succeed)
                {
                    MessageBox.Show(coh.getConstText(CLIENT_LANGUAGE.ERROR_WHILE_OPERATION_RESET, coh.getUser().Language),
                        "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ee)
            {
                if ((ee != null) && (ee is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException))
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ee);
                }
                else if ((ee != null) && (ee.InnerException != null) && (ee.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException))
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ee);
                }
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ee.Message + "\nStackTrace: " + ee.StackTrace);
                    MessageBox.Show(ee.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        #endregion

        #region ENABLE / DISABLE METHODOK
        /// <summary>
        /// Ellen?rzi az éppen aktuális Operation Mode-ot, és Enable / Disable-vá teszi a felületet.
        /// </summary>
        private void checkOperationMode()
        {
            // With no coh connection nothing changes, so the controls keep whatever enabled state
            // they last had.
            if (coh != null)
            {
                try
                {
                    // The mode is fetched from the server on every call, and ManuelCC_Paint calls
                    // this method, so each repaint costs a server round trip.
                    Lanrarex.Ixvario.PDBServer.BusinessEntities.OperationMode om = coh.getOperationMode();
                    // The mode-changed event is raised before the controls are toggled, and it is
                    // raised on every call, including repaints, even when the mode has not
                    // changed.
                    guiDelegate.callOperationModeChangedEvent(om);
                    // Only MANUAL enables the inputs. For example, STOP, AUTO or any other value
                    // all take the else branch and disable the same set of controls.
                    if (om == Lanrarex.Ixvario.PDBServer.BusinessEntities.OperationMode.MANUAL)
                    {
                        // The MANUAL branch and the else branch list exactly the same controls
                        // with opposite values. Add a new manual input to both branches, or it
                        // will stay stuck in one state. txtDistributedQuantity is in neither
                        // branch.
                        cbScaleNo.Enabled = true;
                        cbValveSensorAct.Enabled = true;
                        cbFeedPumpSpeed.Enabled = true;
                        cbMillDirection.Enabled = true;
                        cbAgitationSpeed.Enabled = true;
                        cbShutOffValve.Enabled = true;
                        cbThrottleValves.Enabled = true;
                        cbComponentNo.Enabled = true;
                        cbPenNo.Enabled = true;
                        cbPipeCircuitNo.Enabled = true;


                        txtFeedPumpSpeed.Enabled = true;
                        txtAgitationSpeedAnalog.Enabled = true;
                        chbMilIsRunning.Enabled = true;
                        chbCoFunc.Enabled = true;
                        chbPreparation.Enabled = true;
                        chbIntakeInOperation.Enabled = true;
                        chbLightIsOn.Enabled = true;
                        CHBrecirculationValveAboveMixingTankMix1Opened.Enabled = true;
                        chbCentralFlowValveMix1.Enabled = true;
                        chbDecentralFlowValveMix1.Enabled = true;
                        chbCentralRecirculationValveMix1.Enabled = true;
                        chbDecentralRecirculationValveMix1.Enabled = true;
                        chbByPassValveOpened.Enabled = true;
                        chbFeedPumpByPass.Enabled = true;
                        chbValveUnderMixing.Enabled = true;
                        chbPumpDirectionForward.Enabled = true;
                        chbPumpDirectionBackward.Enabled = true;
                        chbRelaySoftAlarmNC.Enabled = true;
                        chbRelayHardAlarmNC.Enabled = true;
                        chbRelaySoftAlarmNO.Enabled = true;
                        chbRelayHardAlarmNO.Enabled = true;
                        chbStartWhenFeedValveOpens.Enabled = true;
                        chbRecirculationActiveValveOpened.Enabled = true;
                        chbIntakeValveOverMixingTankOpened.Enabled = true;
                        chbLm_componentIntakeInOperation.Enabled = true;
                        chbLm_scaleDrainValveOpened.Enabled = true;
                        chbLm_scaleRinseValveOpened.Enabled = true;
                        chbLm_tankRinseValveOpened.Enabled = true;
                        chbLm_valveOverRemoteTankOpened.Enabled = true;
                        chbLm_transferPumpRunning.Enabled = true;
                        cb_lm_ComponentNo.Enabled = true;
                        cbRemoteScale.Enabled = true;
                        lblComponentNo.Enabled = true;
                        lblScaleNo.Enabled = true;
                        lblPenNo.Enabled = true;
                        lblValveSensorAct.Enabled = true;
                        lblDistributedQuantity.Enabled = true;
                        lblAgitationSpeedAnalog.Enabled = true;
                        lblAgitationSpeedDigital.Enabled = true;
                        lblShutOffValve.Enabled = true;
                        lblThrottleValves.Enabled = true;
                        lblFeedPumpSpeedAnalog.Enabled = true;
                        lblFeedPumpSpeed.Enabled = true;
                        lblMillDirection.Enabled = true;
                        lblPipeCircuitNo.Enabled = true;
                        chbIntakeValveOverMixingTankOpenedMill.Enabled = true;
                        chbRelaySoftAlarmNCMill.Enabled = true;
                        chbRelayHardAlarmNCMill.Enabled = true;
                        chbRelaySoftAlarmNOMill.Enabled = true;
                        chbRelayHardAlarmNOMill.Enabled = true;
                        chbScaleOutletOpen.Enabled = true;
                        chbOutletOpen.Enabled = true;
                        txtOutletId.Enabled = true;
                        txtAugerId.Enabled = true;
                        chbAugerActive.Enabled = true;
                        chbDeliveryPassageActive.Enabled = true;
                        txtMixsiloId.Enabled = true;
                        lblOutletId.Enabled = true;
                        lblAugerId.Enabled = true;
                        lblMixsiloId.Enabled = true;

                        // The panels are toggled as a whole, which also affects the enabled state
                        // of every control placed on them.
                        pnlDeliveryplantGrid.Enabled = true;
                        pnlMixSilo.Enabled = true;
                        pnlFeedHopper.Enabled = true;
                        pnlTwoWayDistr.Enabled = true;
                        pnlSection.Enabled = true;
                        pnlTwoWaySensor.Enabled = true;
                        pnlSectionSilo.Enabled = true;
                        pnlDFOutlet.Enabled = true;
                        pnlDFComponentNo.Enabled = true;
                        pnlDFPen.Enabled = true;
                    }
                    else
                    {
                        // Same controls as the MANUAL branch, in a slightly different order. The
                        // order does not matter, because each assignment is independent.
                        cbScaleNo.Enabled = false;
                        cbValveSensorAct.Enabled = false;
                        cbAgitationSpeed.Enabled = false;
                        cbShutOffValve.Enabled = false;
                        cbThrottleValves.Enabled = false;
                        cbFeedPumpSpeed.Enabled = false;
                        cbMillDirection.Enabled = false;
                        cbComponentNo.Enabled = false;
                        cbPenNo.Enabled = false;
                        cbPipeCircuitNo.Enabled = false;

                        txtFeedPumpSpeed.Enabled = false;
                        txtAgitationSpeedAnalog.Enabled = false;
                        chbCoFunc.Enabled = false;
                        chbPreparation.Enabled = false;
                        chbIntakeInOperation.Enabled = false;
                        chbMilIsRunning.Enabled = false;
                        chbLightIsOn.Enabled = false;
                        CHBrecirculationValveAboveMixingTankMix1Opened.Enabled = false;
                        chbCentralFlowValveMix1.Enabled = false;
                        chbDecentralFlowValveMix1.Enabled = false;
                        chbCentralRecirculationValveMix1.Enabled = false;
                        chbDecentralRecirculationValveMix1.Enabled = false;
                        chbByPassValveOpened.Enabled = false;
                        chbFeedPumpByPass.Enabled = false;
                        chbValveUnderMixing.Enabled = false;
                        chbPumpDirectionForward.Enabled = false;
                        chbPumpDirectionBackward.Enabled = false;
                        chbRelaySoftAlarmNC.Enabled = false;
                        chbRelayHardAlarmNC.Enabled = false;
                        chbRelaySoftAlarmNO.Enabled = false;
                        chbRelayHardAlarmNO.Enabled = false;
                        chbStartWhenFeedValveOpens.Enabled = false;
                        chbRecirculationActiveValveOpened.Enabled = false;
                        chbIntakeValveOverMixingTankOpened.Enabled = false;
                        chbLm_componentIntakeInOperation.Enabled = false;
                        chbLm_scaleDrainValveOpened.Enabled = false;
                        chbLm_scaleRinseValveOpened.Enabled = false;
                        chbLm_tankRinseValveOpened.Enabled = false;
                        chbLm_valveOverRemoteTankOpened.Enabled = false;
                        chbLm_transferPumpRunning.Enabled = false;
                        cb_lm_ComponentNo.Enabled = false;
                        cbRemoteScale.Enabled = false;
                        lblComponentNo.Enabled = false;
                        lblScaleNo.Enabled = false;
                        lblPenNo.Enabled = false;
                        lblValveSensorAct.Enabled = false;
                        lblDistributedQuantity.Enabled = false;
                        lblAgitationSpeedAnalog.Enabled = false;
                        lblAgitationSpeedDigital.Enabled = false;
                        lblShutOffValve.Enabled = false;
                        lblThrottleValves.Enabled = false;
                        lblFeedPumpSpeedAnalog.Enabled = false;
                        lblFeedPumpSpeed.Enabled = false;
                        lblMillDirection.Enabled = false;
                        lblPipeCircuitNo.Enabled = false;
                        chbIntakeValveOverMixingTankOpenedMill.Enabled = false;
                        chbRelaySoftAlarmNCMill.Enabled = false;
                        chbRelayHardAlarmNCMill.Enabled = false;
                        chbRelaySoftAlarmNOMill.Enabled = false;
                        chbRelayHardAlarmNOMill.Enabled = false;
                        chbScaleOutletOpen.Enabled = false;
                        chbOutletOpen.Enabled = false;
                        txtOutletId.Enabled = false;
                        txtAugerId.Enabled = false;
                        chbAugerActive.Enabled = false;
                        chbDeliveryPassageActive.Enabled = false;
                        txtMixsiloId.Enabled = false;
                        lblOutletId.Enabled = false;
                        lblAugerId.Enabled = false;
                        lblMixsiloId.Enabled = false;
                        pnlDeliveryplantGrid.Enabled = false;
                        pnlMixSilo.Enabled = false;
                        pnlFeedHopper.Enabled = false;
                        pnlTwoWayDistr.Enabled = false;
                        pnlSection.Enabled = false;
                        pnlTwoWaySensor.Enabled = false;
                        pnlSectionSilo.Enabled = false;
                        pnlDFOutlet.Enabled = false;
                        pnlDFComponentNo.Enabled = false;
                        pnlDFPen.Enabled = false;
                    }
                }
                catch (Exception ee)
                {
                    // Failures of getOperationMode or of the event handlers land here, and they
                    // leave the controls in a partly updated state if the failure came mid-way.
                    if ((ee != null) && (ee is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException))
                    {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(ee);
                    }
                    else if ((ee != null) && (ee.InnerException != null) && (ee.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException))
                    {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(ee);
                    }
                    else
                    {
                        GUI_Logger.Instance.logMessage("Message: " + ee.Message + "\nStackTrace: " + ee.StackTrace);
                        MessageBox.Show(ee.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }
        #endregion

        #region SEGED METODUSOK
        /// <summary>
        /// CC-n megjelenítend? ManualOperation objektum lekérése.
        /// </summary>
        private void getManualOperationObj()
        {
            // Loads the ManualOperation to display into the manualOperation field and refreshes
            // the view through init(). On a non-Diagonalmixer plant the scale number comes from
            // cbScaleNo. A Diagonalmixer plant has no scale choice, so scale 1 is always used. A
            // server failure replaces the field with a new empty ManualOperation and does not call
            // init().
            try
            {
                // The combo's DataSource must be an ArrayList of ThreeValDictionaryEntry. A null
                // DataSource makes the lock below throw, and that exception is handled by the
                // shared catch.
                ArrayList al = (ArrayList)cbScaleNo.DataSource;
                // Locking SyncRoot only holds off other code that also locks this list's SyncRoot
                // while the scan runs. It does not stop plain writers.
                lock (al.SyncRoot)
                {
                    // mer?legmixeres helyzetben nincs mérleg választó combo, bals? adataival dolgozunk
                    if (coh.Plant_type != PLANT_TYPE.Diagonalmixer)
                    {
                        Lanrarex.Ixvario.PDBServer.BusinessEntities.Result result;
                        // A linear scan for the entry whose key text equals the combo's selected
                        // value. If nothing matches, manualOperation is left as it was and init()
                        // is not called.
                        for (int i = 0; i < al.Count; i++)
                        {
                            ThreeValDictionaryEntry tvde = (ThreeValDictionaryEntry)al[i];

                            // The comparison is done on strings, so key "2" matches a selected
                            // value whose ToString() is "2". For example, with keys "1", "2" and
                            // "3" and a selected value of 2, the match comes at i = 1.
                            if (tvde.Key.ToString() == cbScaleNo.Value.ToString())
                            {
                                // The key must be a string that holds an integer. A non-string key
                                // fails the cast, a non-numeric one fails Int32.Parse, and both go
                                // to the catch below.
                                result = coh.getManualOperation(Int32.Parse((string)tvde.Key));
                                if (result.Succeed)
                                {
                                    manualOperation = (ManualOperation)result.EntityObject;
                                    init();
                                }
                                else
                                {
                                    // On failure the field is reset to an empty object rather than
                                    // keeping stale data from another scale, and the server's code
                                    // is shown translated.
                                    manualOperation = new Lanrarex.Ixvario.PDBServer.BusinessEntities.ManualOperation();
                                    MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                                // Only the first matching entry is used, even if keys repeat.
                                break;
                            }
                        }
                    }
                    else
                    {
                        // Scale number 1 is hard-wired for this plant type.
                        Result result2 = coh.getManualOperation(1);
                        if (result2.Succeed)
                        {
                            manualOperation = (ManualOperation)result2.EntityObject;
                            init();
                        }
                        else
                        {
                            manualOperation = new Lanrarex.Ixvario.PDBServer.BusinessEntities.ManualOperation();
                            MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result2), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }
            catch (Exception ee)
            {
                if ((ee != null) && (ee is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException))
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ee);
                }
                else if ((ee != null) && (ee.InnerException != null) && (ee.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException))
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ee);
                }
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ee.Message + "\nStackTrace: " + ee.StackTrace);
                    MessageBox.Show(ee.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        #endregion

        /// <summary>
        /// Re-evaluates the operation mode on every paint, so the controls' enabled state catches
        /// up with mode changes made elsewhere, at the cost of a server call and a mode-changed
        /// event on each repaint. Exceptions are mostly handled inside checkOperationMode already.
        /// </summary>
        private void ManuelCC_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                checkOperationMode();

            }
            catch (Exception ee)
            {
                if ((ee != null) && (ee is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException))
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ee);
                }
                else if ((ee != null) && (ee.InnerException != null) && (ee.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException))
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ee);
                }
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ee.Message + "\nStackTrace: " + ee.StackTrace);
                    MessageBox.Show(ee.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        #region Seged metodusok
        /// <summary>
        /// Runs on the UI thread through BeginInvoke from invokeGuiCall. It adopts the incoming
        /// ManualOperation only when it belongs to the scale currently shown, copies its values
        /// into the text boxes the user is not typing in, and then calls init().
        /// </summary>
        private void internalSafeGuiUpdater(ManualOperation mo)
        {
            try
            {
                // lock(this) serializes this update with any other code that locks on this control
                // instance.
                lock (this)
                {
                    // isEditing is true for the whole rewrite and is reset in the finally block,
                    // so it never stays set after an exception.
                    isEditing = true;
                    // Updates for another scale are ignored. For example, if ScaleNo 1 is shown
                    // and an entity for ScaleNo 2 arrives, no field changes, but init() below
                    // still runs.
                    if (manualOperation.ScaleNo == mo.ScaleNo)
                    {
                        manualOperation = mo;
                        // A focused box is skipped so that a value the user is typing is not
                        // overwritten by a pushed update. That box keeps its text until the next
                        // update arrives after focus leaves it.
                        if (!txtAgitationSpeedAnalog.Focused)
                        {
                            txtAgitationSpeedAnalog.Text = manualOperation.AnalogAgitatorSpeed.ToString();
                        }


                        if (!txtFeedPumpSpeed.Focused)
                        {
                            txtFeedPumpSpeed.Text = manualOperation.AnalogFeedPumpSpeed.ToString();
                        }


                        // txtDistributedQuantity is refreshed here, although checkOperationMode
                        // never toggles it.
                        if (!txtDistributedQuantity.Focused)
                        {
                            txtDistributedQuantity.Text = manualOperation.DistributedQuantityKg.ToString();
                        }


                        if (!txtOutletId.Focused)
                        {
                            txtOutletId.Text = manualOperation.OutletId.ToString();
                        }


                        if (!txtAugerId.Focused)
                        {
                            txtAugerId.Text = manualOperation.AugerId.ToString();
                        }


                        if (!txtMixsiloId.Focused)
                        {
                            txtMixsiloId.Text = manualOperation.MixsiloId.ToString();
                        }
                    }
                    // init() runs whether or not the scale matched, so the view is re-initialized
                    // from the current manualOperation after every incoming update.
                    init();

                }
            }
            catch (Exception ee)
            {
                if ((ee != null) && (ee is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException))
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ee);
                }
                else if ((ee != null) && (ee.InnerException != null) && (ee.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException))
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ee);
                }
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ee.Message + "\nStackTrace: " + ee.StackTrace);
                    MessageBox.Show(ee.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            finally
            {
                isEditing = false;
            }
        }


        /// <summary>
        /// Marshals the update onto the UI thread. BeginInvoke queues the call and returns at once,
        /// so the caller never waits for the text boxes to change. Without a window handle,
        /// BeginInvoke cannot be used, and the update is dropped.
        /// </summary>
        private void invokeGuiCall(ManualOperation mo)
        {
            try
            {
                if (this.IsHandleCreated)
                {
                    // The argument array must match UpdateGuiDelegate's signature: a single
                    // ManualOperation.
                    object[] delegateParameters = new object[] { mo };
                    BeginInvoke(new UpdateGuiDelegate(internalSafeGuiUpdater), delegateParameters);
                }
            }
            catch (Exception ee)
            {
                if ((ee != null) && (ee is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException))
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ee);
                }
                else if ((ee != null) && (ee.InnerException != null) && (ee.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException))
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ee);
                }
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ee.Message + "\nStackTrace: " + ee.StackTrace);
                    MessageBox.Show(ee.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }


        /// <summary>
        /// A thin wrapper. Because the work is queued asynchronously, exceptions thrown inside
        /// internalSafeGuiUpdater are caught there, not here.
        /// </summary>
        private void updateGUI(ManualOperation mo)
        {
            try
            {
                invokeGuiCall(mo);
            }
            catch (Exception ee)
            {
                if ((ee != null) && (ee is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException))
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ee);
                }
                else if ((ee != null) && (ee.InnerException != null) && (ee.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException))
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ee);
                }
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ee.Message + "\nStackTrace: " + ee.StackTrace);
                    MessageBox.Show(ee.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }


        #endregion


        #region AZ ADDIG ÁLLÍTOTT KÉPERNYOELEM KÖVETESÉRE


        private void Instance_changedEntityEvent(EntityType entityType, object entity, Status changeType)
        {
            // Only non-null MANUAL_OPERATION entities are handled, and changeType is ignored, so
            // every kind of change is treated alike.
            if (entity != null && entityType == EntityType.MANUAL_OPERATION)
            {
                // updateGUI only queues the text-box refresh, whereas the list merge on the next
                // line runs right away on the thread that raised the event. The holder's rows
                // therefore change before the text boxes do.
                updateGUI((ManualOperation)entity);
                DetermineWhatToUpdateInDeliveryPlantLevelList(((ManualOperation)entity).DeliveryplantlevelList);
            }
            else
            {
                return;
            }
        }

        /// <summary>
        /// Merges the incoming delivery-plant level rows into entityHolder's list by position. A
        /// row is replaced only when at least one of its three flags differs: outlet open, return
        /// outlet open, or drive unit active. The holder's list must have at least as many entries
        /// as the incoming one, because index i is used on it directly.
        /// </summary>
        private void DetermineWhatToUpdateInDeliveryPlantLevelList(Lanrarex.Ixvario.PDBServer.BusinessEntities.ManualOperationDeliveryPlantLevelList_Adv DeliveryPlantLevelList)
        {
            int i = 0;
            foreach (Lanrarex.Ixvario.PDBServer.BusinessEntities.ManualOperationDeliveryPlantLevel mode in DeliveryPlantLevelList)
            {
                // For example, if incoming row 0 has DriveUnitActive true and the held row 0 has
                // false, held row 0 is replaced by the incoming object. A row that differs only in
                // other fields keeps its old object.
                if (mode.DeliveryplantOultetOpen != entityHolder.M_ManualOperationDeliveryPlantLeveList_Adv[i].DeliveryplantOultetOpen || mode.DeliveryplantReturnOutletOpen != entityHolder.M_ManualOperationDeliveryPlantLeveList_Adv[i].DeliveryplantReturnOutletOpen || mode.DriveUnitActive != entityHolder.M_ManualOperationDeliveryPlantLeveList_Adv[i].DriveUnitActive)
                {
                    entityHolder.M_ManualOperationDeliveryPlantLeveList_Adv[i] = mode;
                }
                i++;
            }


        }

        #endregion

        /// <summary>
        /// Be?ll?tuk hogy ne változzon meg az érték.
        /// Ha valaki ugyan is m?dosítaná, akkor mindig az auto-ból kiolvasott érétket adja vissza.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grid1_cellValidationErrorEvent(object sender, Xceed.Grid.CellValidationErrorEventArgs e)
        {
            // Responds to a cell validation failure by setting the event's CancelEdit to false and
            // showing the localized "manual edit not allowed" text. If that fails, for example
            // because the text lookup throws, the raw exception text is shown instead of going
            // through the shared pattern.
            try
            {
                // CancelEdit is set explicitly on the event arguments before the message box
                // opens.
                e.CancelEdit = false;
                MessageBox.Show(coh.getConstText(CLIENT_LANGUAGE.MANUAL_EDIT_NOTALLOWED, coh.getUser().Language), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Be?ll?tuk hogy ne változzon meg az érték.
        /// Ha valaki ugyan is m?dosítaná, akkor mindig az auto-ból kiolvasott érétket adja vissza.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grid1_rowValidationErrorEvent(object sender, Xceed.Grid.RowValidationErrorEventArgs e)
        {
            // The row-level counterpart of the cell handler above, with the same CancelEdit
            // setting, the same message and the same fallback.
            try
            {
                e.CancelEdit = false;
                MessageBox.Show(coh.getConstText(CLIENT_LANGUAGE.MANUAL_EDIT_NOTALLOWED, coh.getUser().Language), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Sends one edited delivery-plant level row to the server. The held row at the edited
        /// index is copied into manualOperation's list, the whole object is sent flagged
        /// DELIVERYPLANTLEVELLIST, and the server's version of that row is stored back into the
        /// holder. On failure, the cell's pre-edit value is put back into e.NewValue.
        /// </summary>
        private void grid1_cellValueChangedEvent(object sender, Xceed.Grid.ValueChangingEventArgs e)
        {
            // The cell's value is captured before any server call. It is the value restored into
            // e.NewValue on both failure paths below.
            Object oO = ((Xceed.Grid.DataCell)sender).Value;
            int RowIndex;
            try
            {
                // Getting the number of the edited row.
                RowIndex = grid1._getEditedRowIndex();
                // The holder's list stays locked for the whole server round trip, so other code
                // locking the same list waits until the update returns.
                lock (EntityHolder.Instance.M_ManualOperationDeliveryPlantLeveList_Adv)
                {
                    string FieldName = ((Xceed.Grid.DataCell)sender).FieldName;

                    // Positions must line up: RowIndex indexes both
                    // manualOperation.DeliveryplantlevelList and the holder's list. For example,
                    // an edit in row 3 copies held row 3 into slot 3 before the update.
                    manualOperation.DeliveryplantlevelList[RowIndex] = entityHolder.M_ManualOperationDeliveryPlantLeveList_Adv[RowIndex];

                    // Only the DELIVERYPLANTLEVELLIST part is flagged as changed, but the full
                    // manualOperation object is passed to the server.
                    Lanrarex.Ixvario.PDBServer.BusinessEntities.Result result = coh.updateManualOperation(manualOperation, gr.MANUAL_OPERATION_CHANGED.DELIVERYPLANTLEVELLIST);

                    if (result.Succeed)
                    {
                        if (result.EntityObject is ManualOperation)
                        {
                            // This takes the same lock again on the same thread. C# lock is
                            // re-entrant, so the nested lock does not deadlock.
                            lock (EntityHolder.Instance.M_ManualOperationDeliveryPlantLeveList_Adv)
                            {
                                // The stored row is the server's returned row at the same index,
                                // not the locally edited one. A success whose EntityObject is not
                                // a ManualOperation leaves the holder untouched.
                                entityHolder.M_ManualOperationDeliveryPlantLeveList_Adv[RowIndex] = ((ManualOperation)result.EntityObject).DeliveryplantlevelList[RowIndex];
                            }
                        }
                    }
                    else
                    {
                        // The pre-edit value goes back into the event, and Cancel is left false
                        // before the translated server error is shown.
                        e.NewValue = oO;
                        e.Cancel = false;
                        MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception ee)
            {
                // An exception, including an invalid RowIndex or a failed update, also restores
                // the pre-edit value before the shared error pattern runs.
                e.NewValue = oO;
                e.Cancel = false;
                if ((ee != null) && (ee is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException))
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ee);
                }
                else if ((ee != null) && (ee.InnerException != null) && (ee.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException))
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ee);
                }
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ee.Message + "\nStackTrace: " + ee.StackTrace);
                    MessageBox.Show(ee.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Empty body: the event is accepted, and nothing is changed on the detail grid being
        /// initialized.
        /// </summary>
        private void grid1_initializingDetailGridEvent(object sender, Xceed.Grid.InitializingDetailGridEventArgs e)
        {

        }

    }
}
