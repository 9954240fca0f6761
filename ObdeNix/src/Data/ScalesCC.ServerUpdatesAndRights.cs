/*
 * Keeps the scale panel in step with the program's data and with the user's rights.
 * internalSafeGuiUpdater first selects a scale from the scale combo box that matches the plant
 * type. It then copies that scale's values, its content batch, its container batches and the two
 * delivery plants into the liquid feeding, mill, liquid minerals and dry-feed fields, leaving
 * alone each focus-guarded field that has focus. The operation mode handler refreshes the status
 * through setStatusMode once a window handle exists, and the commit handler sends a focused
 * AdvTextBox through validateTextFields. checkUserRights makes the two mill boost limit boxes
 * editable only for the user name "admin". The updater and the mode handler catch and report every
 * exception themselves.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.Util;


namespace Lanrarex.Ixvario.UI.Data {
    public partial class ScalesCC : SuperCC {

        /// <summary>
        /// Copies the selected scale's values into the panel on each scale update event. Every
        /// field is written only while it lacks focus, so an update never overwrites a value the
        /// user is typing. Any exception is reported instead of thrown.
        /// </summary>
        private void internalSafeGuiUpdater() {
            try {
                // Mill plants pick the scale from their own combo box; every other plant type uses
                // cbScaleNo. An empty or blank selection leaves the current scale unchanged.
                if (coh.Plant_type != PLANT_TYPE.MILL_PLANT) {
                    // The null check must come before ToString, because calling ToString on a null
                    // Value would throw before the blank test is reached.
                    if (cbScaleNo.Value != null && !cbScaleNo.Value.ToString().Trim().Equals(String.Empty)) {
                        // Int32.Parse throws on non-numeric text, and the cast throws if Value is
                        // not a string; both end in the catch below.
                        entityHolder.setScale(Int32.Parse((System.String)cbScaleNo.Value));
                    }
                }
                else {
                    // setScale is called before M_Scale is read below, so any change it makes to
                    // the current scale is seen by every field this method fills.
                    if (cbScaleNo_Mill.Value != null && !cbScaleNo_Mill.Value.ToString().Trim().Equals(String.Empty)) {
                        entityHolder.setScale(Int32.Parse((System.String)cbScaleNo_Mill.Value));
                    }
                }

                // With no scale selected, nothing is written and the fields keep their last
                // values.
                if (entityHolder.M_Scale != null) {
                    // Only the actual weight is tested for NaN. For the other doubles passed to
                    // the decimal constructor below, a NaN or out-of-range value throws an
                    // OverflowException, which ends in the catch and leaves every later field
                    // unchanged.
                    if (!txtActualWeigth.Focused) {
                        // A NaN weight means no reading, so the field keeps its last shown value
                        // rather than showing "NaN".
                        if (!double.IsNaN(entityHolder.M_Scale.ActualContentKg)) {
                            // Rounding to 4 places before converting to decimal keeps binary noise
                            // out of the text, so 12.300000001 shows as 12.3.
                            txtActualWeigth.Text =
                                new decimal(Math.Round(entityHolder.M_Scale.ActualContentKg, 4)).ToString();
                        }
                    }

                    // The tank limits and the other plain values are written with their own
                    // ToString and no rounding, so they show in the format of the value's type and
                    // the current culture.
                    if (!txtMaximumTank.Focused) {
                        txtMaximumTank.Text = entityHolder.M_Scale.MaxInTank.ToString();
                    }

                    if (!txtMinTank.Focused) {
                        txtMinTank.Text = entityHolder.M_Scale.MinInTank.ToString();
                    }

                    if (!txtAlarmMin.Focused) {
                        txtAlarmMin.Text = entityHolder.M_Scale.AlarmMin.ToString();
                    }

                    if (!txtStopAgitator.Focused) {
                        txtStopAgitator.Text = entityHolder.M_Scale.StopAgitator.ToString();
                    }

                    if (!txtMinWeighingRateKg.Focused) {
                        txtMinWeighingRateKg.Text = entityHolder.M_Scale.MinWeighingKg.ToString();
                    }

                    if (!txtMinWeighingRateSek.Focused) {
                        txtMinWeighingRateSek.Text = entityHolder.M_Scale.MinWeighingSec.ToString();
                    }

                    if (!txtAnalogChangeFactor.Focused) {
                        txtAnalogChangeFactor.Text = entityHolder.M_Scale.AnalogChangeFactor.ToString();
                    }

                    // The same mill values fill both the normal and the _Mill text boxes, so the
                    // panel shows the same figures whichever plant layout is visible.
                    if (!txtMillSetpoint.Focused) {
                        // Mill power values are rounded to one decimal before display, so an
                        // optimum consumption of 45.67 shows as 45.7.
                        txtMillSetpoint.Text =
                            new decimal(Math.Round(entityHolder.M_Scale.OptimumMillPowerconsumption, 1)).ToString();
                    }

                    if (!txtMaxDeviationMill.Focused) {
                        txtMaxDeviationMill.Text =
                            new decimal(Math.Round(entityHolder.M_Scale.MillPowerconsumptionHysterese, 1)).ToString();
                    }

                    if (!txtMillBoostLimit.Focused) {
                        txtMillBoostLimit.Text =
                            new decimal(Math.Round(entityHolder.M_Scale.MaxMillPowerconsumption, 1)).ToString();
                    }

                    if (!txtComponentAnalogChangeFactor.Focused) {
                        txtComponentAnalogChangeFactor.Text = entityHolder.M_Scale.IntakeRateChangeFactor.ToString();
                    }

                    if (!txtActualMillPower.Focused) {
                        txtActualMillPower.Text =
                            new decimal(Math.Round(entityHolder.M_Scale.ActualMillPowerConsumption, 1)).ToString();
                    }

                    if (!txtComponentAnalogIntakeSpeed.Focused) {
                        txtComponentAnalogIntakeSpeed.Text =
                            entityHolder.M_Scale.AnalogComponentIntakeSpeedInProcent.ToString();
                    }

                    // These _Mill boxes repeat the six values just written, each with its own
                    // focus guard, so the mill layout shows the same figures.
                    if (!txtMillSetpoint_Mill.Focused) {
                        txtMillSetpoint_Mill.Text =
                            new decimal(Math.Round(entityHolder.M_Scale.OptimumMillPowerconsumption, 1)).ToString();
                    }

                    if (!txtMaxDeviationMill_Mill.Focused) {
                        txtMaxDeviationMill_Mill.Text =
                            new decimal(Math.Round(entityHolder.M_Scale.MillPowerconsumptionHysterese, 1)).ToString();
                    }

                    if (!txtMillBoostLimit_Mill.Focused) {
                        txtMillBoostLimit_Mill.Text =
                            new decimal(Math.Round(entityHolder.M_Scale.MaxMillPowerconsumption, 1)).ToString();
                    }

                    if (!txtComponentAnalogChangeFactor_Mill.Focused) {
                        txtComponentAnalogChangeFactor_Mill.Text =
                            entityHolder.M_Scale.IntakeRateChangeFactor.ToString();
                    }

                    if (!txtActualMillPower_Mill.Focused) {
                        txtActualMillPower_Mill.Text =
                            new decimal(Math.Round(entityHolder.M_Scale.ActualMillPowerConsumption, 1)).ToString();
                    }

                    if (!txtComponentAnalogIntakeSpeed_Mill.Focused) {
                        txtComponentAnalogIntakeSpeed_Mill.Text =
                            entityHolder.M_Scale.AnalogComponentIntakeSpeedInProcent.ToString();
                    }

                    // The flow setpoint keeps four decimals, so 3.14159 shows as 3.1416. The
                    // actual feed below keeps only one, so 12.34 shows as 12.3.
                    if (!txtSetpoint.Focused) {
                        txtSetpoint.Text = new decimal(Math.Round(entityHolder.M_Scale.FlowSetpoint, 4)).ToString();
                    }

                    if (!txtActualFeed.Focused) {
                        txtActualFeed.Text = new decimal(Math.Round(entityHolder.M_Scale.FlowActual, 1)).ToString();
                    }

                    if (!txtBalancingFactor.Focused) {
                        txtBalancingFactor.Text = entityHolder.M_Scale.FlowBalancing.ToString();
                    }

                    // The pulse length box is filled from FlowActive, rounded to four decimals
                    // like the setpoint.
                    if (!txtPulseLength.Focused) {
                        txtPulseLength.Text = new decimal(Math.Round(entityHolder.M_Scale.FlowActive, 4)).ToString();
                    }

                    if (!txtMaxDeviation.Focused) {
                        txtMaxDeviation.Text =
                            new decimal(Math.Round(entityHolder.M_Scale.FlowHysterese, 4)).ToString();
                    }

                    if (!txtAfterflowBalancing.Focused) {
                        txtAfterflowBalancing.Text =
                            entityHolder.M_Scale.AfterflowBalancing.ToString();
                    }

                    if (!txtPumpDelayStart.Focused) {
                        txtPumpDelayStart.Text = entityHolder.M_Scale.PumpStartDelay.ToString();
                    }

                    if (!txtPumpDelayStop.Focused) {
                        txtPumpDelayStop.Text = entityHolder.M_Scale.PumpStopDelay.ToString();
                    }

                    // The name is copied as stored, with no formatting or rounding.
                    if (!txtName.Focused) {
                        txtName.Text = entityHolder.M_Scale.Name;
                    }

                    // Act content batch
                    if (entityHolder.M_Scale.ActualContentBatch != null) {
                        // Batch number and pH have no focus check; these are read-only readings
                        // and are always overwritten.
                        txtBatchNo.Text = entityHolder.M_Scale.ActualContentBatch.BatchNo.ToString();
                        txtCurrentPH.Text = new decimal(Math.Round(entityHolder.M_Scale.CurrentPH, 1)).ToString();
                        // A nonzero FK_ifMix_ID names a single mix. Otherwise the batch is a blend
                        // shown as "IfMixID1 + IfMixID2", e.g. "4 + 7", and "0" when both are
                        // zero.
                        if (entityHolder.M_Scale.ActualContentBatch.FK_ifMix_ID != 0) {
                            // Both the liquid and the mill batch boxes get the same text in each
                            // branch, so the two layouts never disagree.
                            txtActualContentBatch.Text =
                                entityHolder.M_Scale.ActualContentBatch.FK_ifMix_ID.ToString();
                            txtActualContentBatchMill.Text =
                                entityHolder.M_Scale.ActualContentBatch.FK_ifMix_ID.ToString();
                        }
                        else {
                            // The blend text is built from the two ids as they are, so with
                            // IfMixID1 = 4 and IfMixID2 = 0 the box shows "4 + 0". Only both being
                            // zero gives the single "0".
                            if (entityHolder.M_Scale.ActualContentBatch.IfMixID1 == 0 &&
                                entityHolder.M_Scale.ActualContentBatch.IfMixID2 == 0) {
                                txtActualContentBatch.Text = "0";
                                txtActualContentBatchMill.Text = "0";
                            }
                            else {
                                txtActualContentBatch.Text = entityHolder.M_Scale.ActualContentBatch.IfMixID1 +
                                                             " + " +
                                                             entityHolder.M_Scale.ActualContentBatch.IfMixID2;
                                txtActualContentBatchMill.Text = entityHolder.M_Scale.ActualContentBatch.IfMixID1 +
                                                                 " + " +
                                                                 entityHolder.M_Scale.ActualContentBatch.IfMixID2;
                            }
                        }
                    }

                    // The scale stores flags as integers: only 1 checks the box, and any other
                    // value clears it.
                    if (!cbCloseValve.Focused) {
                        if (entityHolder.M_Scale.ClOffValBfSt == 1) {
                            cbCloseValve.CheckState = CheckState.Checked;
                        }
                        else {
                            cbCloseValve.CheckState = CheckState.Unchecked;
                        }
                    }

                    // The log line flag follows the same rule: 1 checks the box, and any other
                    // value, including 2 or -1, clears it.
                    if (!cbLogLine.Focused) {
                        if (entityHolder.M_Scale.LogLinePer == 1) {
                            cbLogLine.CheckState = CheckState.Checked;
                        }
                        else {
                            cbLogLine.CheckState = CheckState.Unchecked;
                        }
                    }

                    // The afterflow alarm flag uses the same rule, where only 1 means checked.
                    if (!cbAlarmOverflow.Focused) {
                        if (entityHolder.M_Scale.AlarmAfterflow == 1) {
                            cbAlarmOverflow.CheckState = CheckState.Checked;
                        }
                        else {
                            cbAlarmOverflow.CheckState = CheckState.Unchecked;
                        }
                    }

                    // Unlike the integer flags above, ScaleWithLoadCell is a bool and maps
                    // straight to the check state.
                    if (!chSCALE_WITH_LOADCELL.Focused) {
                        if (entityHolder.M_Scale.ScaleWithLoadCell) {
                            chSCALE_WITH_LOADCELL.CheckState = CheckState.Checked;
                        }
                        else {
                            chSCALE_WITH_LOADCELL.CheckState = CheckState.Unchecked;
                        }
                    }

                    // The liquid minerals timing and rinse values are plain ToString copies, each
                    // skipped while its own box has focus.
                    if (!txtLMMaxIndicationTime.Focused) {
                        txtLMMaxIndicationTime.Text = entityHolder.M_Scale.MaxIndicationTime.ToString();
                    }

                    if (!txtLMMaxInScale.Focused) {
                        txtLMMaxInScale.Text = entityHolder.M_Scale.MaxInScale.ToString();
                    }

                    if (!txtLMMaxIntake.Focused) {
                        txtLMMaxIntake.Text = entityHolder.M_Scale.MaxIntake.ToString();
                    }

                    if (!txtLMScalePostRinseTime.Focused) {
                        txtLMScalePostRinseTime.Text = entityHolder.M_Scale.ScalePostRinseTime.ToString();
                    }

                    if (!txtLMScalePostTransferPauseTime.Focused) {
                        txtLMScalePostTransferPauseTime.Text = entityHolder.M_Scale.ScalePostTransferPauseTime.ToString
                            ();
                    }

                    if (!txtLMScalePreRinseTime.Focused) {
                        txtLMScalePreRinseTime.Text = entityHolder.M_Scale.ScalePreRinseTime.ToString();
                    }

                    if (!txtLMScaleRinseFlowRateGPerSec.Focused) {
                        txtLMScaleRinseFlowRateGPerSec.Text = entityHolder.M_Scale.ScaleRinseFlowRateGPerSec.ToString();
                    }

                    if (!txtLMTankPostRinseTime.Focused) {
                        txtLMTankPostRinseTime.Text = entityHolder.M_Scale.TankPostRinseTime.ToString();
                    }

                    if (!txtLMTankPostTransferPauseTime.Focused) {
                        txtLMTankPostTransferPauseTime.Text = entityHolder.M_Scale.TankPostTransferPauseTime.ToString();
                    }

                    if (!txtLMTankPreRinseTime.Focused) {
                        txtLMTankPreRinseTime.Text = entityHolder.M_Scale.TankPreRinseTime.ToString();
                    }

                    if (!txtLMTankRinseFlowRateGPerSec.Focused) {
                        txtLMTankRinseFlowRateGPerSec.Text = entityHolder.M_Scale.TankRinseFlowRateGPerSec.ToString();
                    }

                    // MaxInTank also fills txtMaximumTank and txtDFMaxInTank; each copy is
                    // focus-guarded on its own, so editing one does not block refresh of the
                    // others.
                    if (!txtLMMaxInTank.Focused) {
                        txtLMMaxInTank.Text = entityHolder.M_Scale.MaxInTank.ToString();
                    }

                    // Dry feeding
                    txtCurrentPH.Text = new decimal(Math.Round(entityHolder.M_Scale.CurrentPH, 1)).ToString();
                    // Act content batch
                    if (entityHolder.M_Scale.ActualContentBatch != null) {
                        // The dry-feed mix number uses the same three-way rule as the content
                        // batch box above: a single FK_ifMix_ID, "IfMixID1 + IfMixID2", or "0".
                        if (entityHolder.M_Scale.ActualContentBatch.FK_ifMix_ID != 0) {
                            txtDFMixNo.Text = entityHolder.M_Scale.ActualContentBatch.FK_ifMix_ID.ToString();
                        }
                        else {
                            if (entityHolder.M_Scale.ActualContentBatch.IfMixID1 == 0 &&
                                entityHolder.M_Scale.ActualContentBatch.IfMixID2 == 0) {
                                txtDFMixNo.Text = "0";
                            }
                            else {
                                txtDFMixNo.Text = entityHolder.M_Scale.ActualContentBatch.IfMixID1 + " + " +
                                                  entityHolder.M_Scale.ActualContentBatch.IfMixID2;
                            }
                        }
                        // The dry-feed batch number has no focus guard and is overwritten on every
                        // update while a content batch exists.
                        txtDFBatchNo.Text = entityHolder.M_Scale.ActualContentBatch.BatchNo.ToString();
                    }

                    // A local alias for the same scale object, used by the dry-feed fields below.
                    Scale scale = entityHolder.M_Scale;

                    // GroupBox: Main tank:
                    if (!txtDFMaxInTank.Focused) {
                        // txtDFMaxInTank is the third box filled from MaxInTank.
                        txtDFMaxInTank.Text = scale.MaxInTank.ToString();
                    }
                    if (!txtDFTankEmptyAtKg.Focused) {
                        txtDFTankEmptyAtKg.Text = scale.DryfeedTankEmptyAtKg.ToString();
                    }
                    if (!txtDFPostIntakePauseTime.Focused) {
                        txtDFPostIntakePauseTime.Text = scale.ScalePostIntakePauseTime.ToString();
                    }
                    if (!txtDFMaxIndicationTime.Focused) {
                        txtDFMaxIndicationTime.Text = scale.MaxIndicationTime.ToString();
                    }

                    // GroupBox: SubContainer:
                    if (scale.ScaleContainerBatch != null) {
                        // When a container batch is null its batch and amount boxes are not
                        // cleared, so they keep whatever the last update wrote.
                        txtDFSubcontainerBatch1.Text = scale.ScaleContainerBatch.BatchNo.ToString();
                        txtDFSubcontainerActualAmount1.Text = scale.ScaleContainerBatch.Amount.ToString();
                    }
                    if (scale.TankContainerBatch != null) {
                        txtDFSubcontainerBatch2.Text = scale.TankContainerBatch.BatchNo.ToString();
                        txtDFSubcontainerActualAmount2.Text = scale.TankContainerBatch.Amount.ToString();
                    }
                    // Order ids are written whether or not a container batch exists.
                    txtDFSubcontainerOrderId1.Text = scale.OrderIdDeliveryPlantOneBufferContainer.ToString();
                    // When neither container batch exists, these order ids are the only
                    // subcontainer fields that still change.
                    txtDFSubcontainerOrderId2.Text = scale.OrderIdDeliveryPlantTwoBufferContainer.ToString();

                    // GroupBox Disc adjustments:
                    Hashtable htDeliveryPlants = entityHolder.DeliveryPlants;
                    // Keys are boxed Int32 1 and 2, so the lookup must use Int32 keys. With a
                    // nonempty table lacking either key, the cast gives null and the .Name access
                    // below throws into the catch.
                    if (htDeliveryPlants.Count > 0) {
                        DF_DeliveryPlant df_DeliveryPlant1 = (DF_DeliveryPlant)entityHolder.DeliveryPlants[(Int32)1];
                        DF_DeliveryPlant df_DeliveryPlant2 = (DF_DeliveryPlant)entityHolder.DeliveryPlants[(Int32)2];

                        // Plant 1 and plant 2 fields are filled in pairs, each box with its own
                        // focus guard.
                        if (!txtDFDeliveryPlantName1.Focused) {
                            txtDFDeliveryPlantName1.Text = df_DeliveryPlant1.Name;
                        }
                        if (!txtDFDeliveryPlantName2.Focused) {
                            txtDFDeliveryPlantName2.Text = df_DeliveryPlant2.Name;
                        }
                        if (!txtDFDeliveryPlantSpeedInDiscPrMin1.Focused) {
                            txtDFDeliveryPlantSpeedInDiscPrMin1.Text = df_DeliveryPlant1.SpeedInDiscPrMin.ToString();
                        }
                        if (!txtDFDeliveryPlantSpeedInDiscPrMin2.Focused) {
                            txtDFDeliveryPlantSpeedInDiscPrMin2.Text = df_DeliveryPlant2.SpeedInDiscPrMin.ToString();
                        }
                        if (!txtDFDeliveryPlantMinimumSpeedInSec1.Focused) {
                            txtDFDeliveryPlantMinimumSpeedInSec1.Text = df_DeliveryPlant1.MinimumSpeedInSec.ToString();
                        }
                        if (!txtDFDeliveryPlantMinimumSpeedInSec2.Focused) {
                            txtDFDeliveryPlantMinimumSpeedInSec2.Text = df_DeliveryPlant2.MinimumSpeedInSec.ToString();
                        }
                        if (!txtDFDeliveryPlantMinimumSpeedInDiscs1.Focused) {
                            txtDFDeliveryPlantMinimumSpeedInDiscs1.Text = df_DeliveryPlant1.MinimumSpeedInDisc.ToString();
                        }
                        if (!txtDFDeliveryPlantMinimumSpeedInDiscs2.Focused) {
                            txtDFDeliveryPlantMinimumSpeedInDiscs2.Text = df_DeliveryPlant2.MinimumSpeedInDisc.ToString();
                        }
                    }
                }
            }
            catch (Exception ex) {
                // Validation errors, direct or wrapped one level deep, get the translated message;
                // everything else is logged with its stack trace and shown as a plain error box.
                if ((ex != null) &&
                    (ex is DataValidatingException)) {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else if ((ex != null) &&
                         (ex.InnerException != null) &&
                         (ex.InnerException is DataValidatingException)) {
                    // The outer exception, not its inner validation exception, is passed to the
                    // message helper, the same as in the direct case.
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else {
                    // Only exceptions that are not validation errors reach here. Their raw message
                    // is shown untranslated after being logged.
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    MessageBox.Show(ex.Message,
                                    "Error",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Stop);
                }
            }
            finally {
            }
        }

        /// <summary>
        /// Without a window handle the control is not yet shown, so status updates are skipped
        /// rather than touching controls that do not exist yet.
        /// </summary>
        private void guiDelegate_operationModeChangedEvent(OperationMode operationMode) {
            if (IsHandleCreated) {
                try {
                    // setStatusMode is called with no argument, so the status it shows comes from
                    // what it reads itself and not from the mode passed to this handler.
                    this.setStatusMode();
                }
                catch (Exception ex) {
                    if ((ex != null) &&
                        (ex is DataValidatingException)) {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                    }
                    else if ((ex != null) &&
                             (ex.InnerException != null) &&
                             (ex.InnerException is DataValidatingException)) {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                    }
                    else {
                        GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                        MessageBox.Show(ex.Message,
                                        "Error",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Stop);
                    }
                }
                finally {
                }
            }
        }

        /// <summary>
        /// Lets another part of the program force a pending edit in this panel to be validated, for
        /// example before a save. Only SCALE requests apply, and only when an AdvTextBox holds
        /// focus.
        /// </summary>
        private void Instance_commitAnyActiveControlEvent(COMMIT_ANY_ACTIVE_CONTROL_TYPE type) {
            // Requests of any other COMMIT_ANY_ACTIVE_CONTROL_TYPE are ignored by this panel.
            if (type == COMMIT_ANY_ACTIVE_CONTROL_TYPE.SCALE) {
                // A focused control of any other type, or no focused control, means nothing is
                // validated.
                if (ActiveControl != null && ActiveControl is AdvTextBox) {
                    // Both event argument slots are null, so, as with the Enter key path, this
                    // validation has no cancel arguments and cannot keep focus in the field.
                    validateTextFields(ActiveControl, null, null);
                }
            }
        }

        /// <summary>
        /// Only the user named "admin" may edit the mill boost limit text boxes; for anyone else
        /// they become read-only. A null user leaves ReadOnly as it was, and all other boxes are
        /// not touched.
        /// </summary>
        private void checkUserRights(AdvTextBox advTextBox) {
            // The user is read once per call, and both boxes are checked against that same user.
            UserData user = coh.getUser();

            if (user != null) {
                // The match is on the control's Name string, so renaming the control stops the
                // rule from applying to it.
                if (advTextBox.Name == "txtMillBoostLimit") {
                    // The comparison is exact and case-sensitive, so a user named "Admin" gets a
                    // read-only box.
                    if (user.UserName != "admin") {
                        advTextBox.ReadOnly = true;
                    }
                    else {
                        advTextBox.ReadOnly = false;
                    }
                }
                else if (advTextBox.Name == "txtMillBoostLimit_Mill") {
                    // The _Mill box follows the same rule, so both layouts grant the same edit
                    // right to the same user.
                    if (user.UserName != "admin") {
                        advTextBox.ReadOnly = true;
                    }
                    else {
                        advTextBox.ReadOnly = false;
                    }
                }
            }
        }

        /// <summary>
        /// CheckedChanged fires for check state changes made in code as well as by the user, and
        /// each one is passed on with the sender and a null second argument.
        /// </summary>
        private void cbStopAgitatorAtHaralarm_CheckedChanged(object sender, EventArgs e) {
            valdateCheckBox(sender, null);
        }
    }
}
