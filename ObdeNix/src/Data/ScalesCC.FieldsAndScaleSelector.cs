/*
 * Connects the scale panel's text boxes and check boxes to the scale entities held in
 * entityHolder. setTextFields and setCheckBoxes copy values from the selected scale, the second
 * scale in the scale list and the two delivery plants into the controls. validateTextFields goes
 * the other way: it looks up the edited box's name in the static property table, converts the text
 * and hands off to textChangeHelper, which sets the property by reflection and sends the entity
 * through coh. buildScaleComboBox fills scaleNoList, which both scale-number combos bind to. A
 * change of scale number reloads the scale and refreshes every box, and globalTextChanged is
 * cleared after each send and each reload.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.Util;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;

namespace Lanrarex.Ixvario.UI.Data {
    public partial class ScalesCC : SuperCC {

        /// <summary>
        /// Writes one property on an entity and sends the whole entity with status CHANGED. If the
        /// send fails, the property and the text box are put back as they were. On success the
        /// assignment replaces only the local parameter with the returned entity; the caller's
        /// reference and entityHolder are not updated by this method. sender must be an AdvTextBox
        /// whenever either event argument is non-null, or the cast throws. When both event
        /// arguments are null, a rejected value is rolled back on the entity but the box keeps the
        /// typed text.
        /// </summary>
        private void textChangeHelper(object objectToChange, 
                                    EntityType entityType, 
                                    string propertyName, 
                                    object propertyVal, 
                                    object sender, 
                                    KeyEventArgs keyEventArgs, 
                                    CancelEventArgs cancelEventArgs) {
            Type type;
            type = objectToChange.GetType();
            // GetProperty matches a public property by exact, case-sensitive name. A name the type
            // lacks returns null, and the next line throws NullReferenceException before anything
            // is sent.
            System.Reflection.PropertyInfo propInfo = type.GetProperty(propertyName);
            // The old value is read before the write so that a rejected send can restore the
            // entity to its last accepted state.
            object previousVal = propInfo.GetValue(objectToChange, null);
            propInfo.SetValue(objectToChange, propertyVal, null);

            // The entity is sent with the new value already set, so the value coh sends is the
            // converted text.
            Result result =
                coh.sendChangedEntity(entityType, objectToChange, Status.CHANGED);
            if (result.Succeed) {
                objectToChange = result.EntityObject;
            } else {
                // Restoring the property keeps the in-memory entity consistent with what was last
                // accepted.
                propInfo.SetValue(objectToChange, previousVal, null);
                // Undo reverts the box's last edit, and ClearUndo empties the undo buffer so a
                // later Undo cannot reapply the rejected text. The key and cancel paths do the
                // same thing. If both arguments are set, the second Undo runs after ClearUndo.
                if(keyEventArgs != null){
                    ((AdvTextBox) sender).Undo();
                    ((AdvTextBox) sender).ClearUndo();
                }
                if (cancelEventArgs != null) {
                    ((AdvTextBox) sender).Undo();
                    ((AdvTextBox) sender).ClearUndo();
                }
                // The text comes from the Result's error code, translated by GUI_Message, and is
                // shown only after the rollback.
                MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result),"",MessageBoxButtons.OK,MessageBoxIcon.Error);    
            }
        }

        /// <summary>
        /// The property each text box of the panel edits, as setTextFields fills them. A path
        /// with a dot names a property of a batch the scale holds.
        /// </summary>
        private static readonly Hashtable scaleTextFieldProperties = new Hashtable();

        /// <summary>
        /// Runs once, before the first use of ScalesCC, and fills the table that validateTextFields
        /// reads. Keys must match the controls' Name values exactly. Several boxes on different
        /// panels map to one property: txtMaximumTank, txtLMMaxInTank, txtMaximumTankMill and
        /// txtDFMaxInTank all set MaxInTank, so editing any of them changes the same scale field.
        /// An indexer assignment to a key already present overwrites it rather than throwing.
        /// </summary>
        static ScalesCC()
        {
            scaleTextFieldProperties["txtMaximumTank"] = "MaxInTank";
            scaleTextFieldProperties["txtMinTank"] = "MinInTank";
            scaleTextFieldProperties["txtAlarmMin"] = "AlarmMin";
            scaleTextFieldProperties["txtStopAgitator"] = "StopAgitator";
            scaleTextFieldProperties["txtMinWeighingRateKg"] = "MinWeighingKg";
            scaleTextFieldProperties["txtMinWeighingRateSek"] = "MinWeighingSec";
            scaleTextFieldProperties["txtAnalogChangeFactor"] = "AnalogChangeFactor";
            scaleTextFieldProperties["txtBalancingFactor"] = "FlowBalancing";
            scaleTextFieldProperties["txtPulseLength"] = "FlowActive";
            scaleTextFieldProperties["txtMaxDeviation"] = "FlowHysterese";
            scaleTextFieldProperties["txtAfterflowBalancing"] = "AfterflowBalancing";
            scaleTextFieldProperties["txtMillSetpoint"] = "OptimumMillPowerconsumption";
            scaleTextFieldProperties["txtMaxDeviationMill"] = "MillPowerconsumptionHysterese";
            scaleTextFieldProperties["txtMillBoostLimit"] = "MaxMillPowerconsumption";
            scaleTextFieldProperties["txtComponentAnalogChangeFactor"] = "IntakeRateChangeFactor";
            // The _Mill boxes repeat the properties of the plain boxes above them. Both sets write
            // to the selected scale, except txtName_Mill, which validateTextFields routes to the
            // second scale in the list.
            scaleTextFieldProperties["txtMillSetpoint_Mill"] = "OptimumMillPowerconsumption";
            scaleTextFieldProperties["txtActualMillPower_Mill"] = "ActualMillPowerConsumption";
            scaleTextFieldProperties["txtMaxDeviationMill_Mill"] = "MillPowerconsumptionHysterese";
            scaleTextFieldProperties["txtMillBoostLimit_Mill"] = "MaxMillPowerconsumption";
            scaleTextFieldProperties["txtComponentAnalogIntakeSpeed_Mill"] = "AnalogComponentIntakeSpeedInProcent";
            scaleTextFieldProperties["txtComponentAnalogChangeFactor_Mill"] = "IntakeRateChangeFactor";
            scaleTextFieldProperties["txtPumpDelayStart"] = "PumpStartDelay";
            scaleTextFieldProperties["txtPumpDelayStop"] = "PumpStopDelay";
            scaleTextFieldProperties["txtName"] = "Name";
            scaleTextFieldProperties["txtName_Mill"] = "Name";
            scaleTextFieldProperties["txtLMMaxIndicationTime"] = "MaxIndicationTime";
            scaleTextFieldProperties["txtLMMaxInScale"] = "MaxInScale";
            scaleTextFieldProperties["txtLMMaxIntake"] = "MaxIntake";
            scaleTextFieldProperties["txtLMScalePostRinseTime"] = "ScalePostRinseTime";
            scaleTextFieldProperties["txtLMScalePostTransferPauseTime"] = "ScalePostTransferPauseTime";
            scaleTextFieldProperties["txtLMScalePreRinseTime"] = "ScalePreRinseTime";
            scaleTextFieldProperties["txtLMScaleRinseFlowRateGPerSec"] = "ScaleRinseFlowRateGPerSec";
            scaleTextFieldProperties["txtLMTankPostRinseTime"] = "TankPostRinseTime";
            scaleTextFieldProperties["txtLMTankPostTransferPauseTime"] = "TankPostTransferPauseTime";
            scaleTextFieldProperties["txtLMTankPreRinseTime"] = "TankPreRinseTime";
            scaleTextFieldProperties["txtLMTankRinseFlowRateGPerSec"] = "TankRinseFlowRateGPerSec";
            scaleTextFieldProperties["txtLMMaxInTank"] = "MaxInTank";
            scaleTextFieldProperties["txtMaximumTankMill"] = "MaxInTank";
            scaleTextFieldProperties["txtMinTankMill"] = "MinInTank";
            scaleTextFieldProperties["txtOutletIdMill"] = "OutletId";
            scaleTextFieldProperties["txtMillTankEmptyAtKgMill"] = "MillTankEmptyAtKg";
            scaleTextFieldProperties["txtTankPostTransferPauseTimeMill"] = "TankPostTransferPauseTime";
            scaleTextFieldProperties["txtMaxIntakeMill"] = "MaxIntake";
            scaleTextFieldProperties["txtMaxTimeForEmptyingTankMin"] = "MaxTimeForEmptyingTankMin";
            scaleTextFieldProperties["txtMinWeighingKg"] = "MinWeighingKg";
            scaleTextFieldProperties["txtMinWeighingSec"] = "MinWeighingSec";
            scaleTextFieldProperties["txtDFMaxInTank"] = "MaxInTank";
            scaleTextFieldProperties["txtDFTankEmptyAtKg"] = "DryfeedTankEmptyAtKg";
            scaleTextFieldProperties["txtDFPostIntakePauseTime"] = "ScalePostIntakePauseTime";
            scaleTextFieldProperties["txtDFMaxIndicationTime"] = "MaxIndicationTime";
            scaleTextFieldProperties["txtSubcontainerEmptyingTime"] = "ExtraEmptyingSubcontainerTimeInSec";
            scaleTextFieldProperties["txtDFSubcontainerOrderId1"] = "OrderIdDeliveryPlantOneBufferContainer";
            scaleTextFieldProperties["txtDFSubcontainerOrderId2"] = "OrderIdDeliveryPlantTwoBufferContainer";
            // Dotted paths are split at the first dot by validateTextFields. The part before the
            // dot is read from the scale as the batch object, and the part after it is set on that
            // batch, which is sent as a BATCH entity.
            scaleTextFieldProperties["txtDFMixNo"] = "ActualContentBatch.FK_ifMix_ID";
            scaleTextFieldProperties["txtDFBatchNo"] = "ActualContentBatch.BatchNo";
            scaleTextFieldProperties["txtDFSubcontainerBatch1"] = "ScaleContainerBatch.BatchNo";
            scaleTextFieldProperties["txtDFSubcontainerActualAmount1"] = "ScaleContainerBatch.Amount";
            scaleTextFieldProperties["txtDFSubcontainerBatch2"] = "TankContainerBatch.BatchNo";
            scaleTextFieldProperties["txtDFSubcontainerActualAmount2"] = "TankContainerBatch.Amount";
            // These Name entries, and the entries below them, go to a delivery plant and not to
            // the scale, because validateTextFields checks the txtDFDeliveryPlant prefix before
            // anything else except txtName_Mill.
            scaleTextFieldProperties["txtDFDeliveryPlantName1"] = "Name";
            scaleTextFieldProperties["txtDFDeliveryPlantName2"] = "Name";
            scaleTextFieldProperties["txtDFDeliveryPlantSpeedInDiscPrMin1"] = "SpeedInDiscPrMin";
            scaleTextFieldProperties["txtDFDeliveryPlantSpeedInDiscPrMin2"] = "SpeedInDiscPrMin";
            scaleTextFieldProperties["txtDFDeliveryPlantMinimumSpeedInSec1"] = "MinimumSpeedInSec";
            scaleTextFieldProperties["txtDFDeliveryPlantMinimumSpeedInSec2"] = "MinimumSpeedInSec";
            scaleTextFieldProperties["txtDFDeliveryPlantMinimumSpeedInDiscs1"] = "MinimumSpeedInDisc";
            scaleTextFieldProperties["txtDFDeliveryPlantMinimumSpeedInDiscs2"] = "MinimumSpeedInDisc";
        }

        /// <summary>
        /// Sends the value of an edited text box. The box's property is set on the selected scale,
        /// on the mill scale (txtName_Mill, the second scale in the list), on delivery plant 1 or
        /// 2 (txtDFDeliveryPlant...1/2) or on a batch of the scale; the text is converted to the
        /// property's type. Rejected values are rolled back by textChangeHelper.
        /// </summary>
        private void validateTextFields(object sender, KeyEventArgs keyEventArgs, CancelEventArgs cancelEventArgs)
        {
            // sender must be a Control. Its Name is the only key used to decide what gets edited.
            string name = ((Control)sender).Name;
            string propertyName = (string)scaleTextFieldProperties[name];
            // Boxes missing from the table, such as txtActualWeigth or txtCurrentPH that
            // setTextFields fills, return here, so editing them sends nothing.
            if (propertyName == null)
                return;

            // Defaults to the selected scale as a SCALE entity. The branches below replace the
            // target only for the mill name, delivery-plant boxes and dotted paths.
            object objectToChange = entityHolder.M_Scale;
            EntityType entityType = EntityType.SCALE;
            // Compared before the prefix and dot checks. The scale list must hold at least two
            // entries, or the index access throws. The entity type stays SCALE.
            if (name == txtName_Mill.Name)
            {
                objectToChange = entityHolder.M_ScaleList.List[1];
            }
            else if (name.StartsWith("txtDFDeliveryPlant"))
            {
                // The key comes from the last character of the name: a name ending in "1" uses key
                // 1, and any other ending uses key 2. For example,
                // txtDFDeliveryPlantMinimumSpeedInSec2 edits plant 2. The Hashtable is keyed by
                // int, as setTextFields reads it with li[1] and li[2]. A missing key yields null,
                // and the GetType call below then throws.
                objectToChange = entityHolder.DeliveryPlants[name.EndsWith("1") ? 1 : 2];
                entityType = EntityType.DELIVERY_PLANT;
            }
            else if (propertyName.IndexOf('.') > 0)
            {
                objectToChange = objectToChange.GetType().GetProperty(propertyName.Substring(0, propertyName.IndexOf('.'))).GetValue(objectToChange, null);
                propertyName = propertyName.Substring(propertyName.IndexOf('.') + 1);
                entityType = EntityType.BATCH;
            }

            // Convert.ChangeType parses with the current culture. Empty or non-numeric text for a
            // numeric property throws FormatException here, before textChangeHelper runs. Nothing
            // is sent, the box is not rolled back, and the exception is not caught in this method.
            Type propertyType = objectToChange.GetType().GetProperty(propertyName).PropertyType;
            object propertyVal = Convert.ChangeType(((AdvTextBox)sender).Text, propertyType);
            textChangeHelper(objectToChange, entityType, propertyName, propertyVal, sender, keyEventArgs, cancelEventArgs);
            // The flag is cleared only when textChangeHelper returns, whether the value was
            // accepted or rejected. A conversion exception leaves it set.
            globalTextChanged = false;
        }

        /// <summary>
        /// Rebuilds scaleNoList, which both scale combos use as their data source. On a mill plant
        /// the entries come from the visible plant definitions; otherwise they are the numbers 1 to
        /// noOfScales. Each entry's key is the scale number as a string.
        /// </summary>
        public void buildScaleComboBox() {
            try {
                // -1 marks an unknown scale count. When the holder reports it, the list is left
                // empty and neither combo is rebound.
                int noOfScales = -1;

                scaleNoList.Clear();

                noOfScales = ClientObjectHolder.Instance.NoOfActiveScalesOnPlant;
                if (noOfScales != -1) {
                    // On a mill plant the reported count is not used beyond the -1 check. Only
                    // definitions of the current plant type with Visible equal to 1 and a
                    // recognised component name add an entry.
                    if (coh.Plant_type == PLANT_TYPE.MILL) {
                        PlantDefinitionList plantDefinitionList = null;
                        Result result = ClientObjectHolder.Instance.getPlantDefinition((int) PLANT_TYPE.MILL);
                        if (result.Succeed) {
                            plantDefinitionList = (PlantDefinitionList) result.EntityObject;
                            for (int i = 0; i < plantDefinitionList.List.Count; i++) {
                                PlantDefinition pdef = (PlantDefinition) plantDefinitionList.List[i];
                                if (pdef.PlantType == coh.Plant_type) {
                                    if (pdef.Visible == 1) {
                                        // Names are upper-cased and compared with the enum member
                                        // names. WEIGHER1 and MAINLINE1 both produce key "1", so
                                        // if both are visible the list holds two entries with key
                                        // "1". The shown text is the number, a dash and the
                                        // component name translated into the user's language.
                                        if (pdef.ComponentName.ToUpper() == CLIENT_LANGUAGE.WEIGHER1.ToString() ||
                                            pdef.ComponentName.ToUpper() == CLIENT_LANGUAGE.MAINLINE1.ToString())
                                            scaleNoList.Add(new DictionaryEntry("1", "1 - " + coh.getConstText(pdef.ComponentName.Trim(), ClientObjectHolder.Instance.getUser().Language)));
                                        else if (pdef.ComponentName.ToUpper() == CLIENT_LANGUAGE.WEIGHER2.ToString())
                                            scaleNoList.Add(new DictionaryEntry("2", "2 - " + coh.getConstText(pdef.ComponentName.Trim(), ClientObjectHolder.Instance.getUser().Language)));
                                        else if (pdef.ComponentName.ToUpper() == CLIENT_LANGUAGE.WEIGHER3.ToString())
                                            scaleNoList.Add(new DictionaryEntry("3", "3 - " + coh.getConstText(pdef.ComponentName.Trim(), ClientObjectHolder.Instance.getUser().Language)));
                                    }
                                }
                            }
                            // Sorted with ComparerDictionaryEntry before it is bound. On a mill
                            // plant, positions in the list therefore follow that ordering rather
                            // than the order of the definitions.
                            scaleNoList.Sort(new ComparerDictionaryEntry());
                        } else {
                            MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result),"",MessageBoxButtons.OK,MessageBoxIcon.Error);    
                        }
                    } else {
                        // Keys and shown text are both the plain number. A count of 0 or above 5
                        // adds nothing, so the combos keep their previous binding.
                        switch (noOfScales) {
                            case 1:
                                scaleNoList.Add(new DictionaryEntry("1", "1"));
                                break;
                            case 2:
                                scaleNoList.Add(new DictionaryEntry("1", "1"));
                                scaleNoList.Add(new DictionaryEntry("2", "2"));
                                break;
                            case 3:
                                scaleNoList.Add(new DictionaryEntry("1", "1"));
                                scaleNoList.Add(new DictionaryEntry("2", "2"));
                                scaleNoList.Add(new DictionaryEntry("3", "3"));
                                break;
                            case 4:
                                scaleNoList.Add(new DictionaryEntry("1", "1"));
                                scaleNoList.Add(new DictionaryEntry("2", "2"));
                                scaleNoList.Add(new DictionaryEntry("3", "3"));
                                scaleNoList.Add(new DictionaryEntry("4", "4"));
                                break;
                            case 5:
                                scaleNoList.Add(new DictionaryEntry("1", "1"));
                                scaleNoList.Add(new DictionaryEntry("2", "2"));
                                scaleNoList.Add(new DictionaryEntry("3", "3"));
                                scaleNoList.Add(new DictionaryEntry("4", "4"));
                                scaleNoList.Add(new DictionaryEntry("5", "5"));
                                break;
                        }
                    }
                    if (scaleNoList.Count > 0) {
                        // cbScaleNo shows the Key column and hides Value. cbScaleNo_Mill shows
                        // Value ("1 - name") and hides Key. Both use Key as the value member, so
                        // either combo yields the scale number as a string. Both bind the same
                        // ArrayList instance.
                        cbScaleNo.DropDownList.DataSource = scaleNoList;
                        cbScaleNo.DropDownList.DisplayMember = "Key";
                        cbScaleNo.DropDownList.ValueMember = "Key";
                        cbScaleNo.DropDownList.RetrieveStructure();
                        cbScaleNo.DropDownList.Columns[0].Width = 84;
                        cbScaleNo.DropDownList.Columns[1].Visible = false;
                        cbScaleNo_Mill.DropDownList.DataSource = scaleNoList;
                        cbScaleNo_Mill.DropDownList.DisplayMember = "Value";
                        cbScaleNo_Mill.DropDownList.ValueMember = "Key";
                        cbScaleNo_Mill.DropDownList.RetrieveStructure();
                        cbScaleNo_Mill.DropDownList.Columns[1].Width = 120;
                        cbScaleNo_Mill.DropDownList.Columns[0].Visible = false;
                        // ActiveTabOnStartForm is treated as a 1-based position to preselect. The
                        // count check and the range 1–5 keep the index number - 1 inside the list.
                        // For example, number 3 with three entries selects index 2, key "3". With
                        // number 4 and three entries, nothing is preselected.
                        if (scaleNoList.Count >= coh.ActiveTabOnStartForm) {
                            int number = coh.ActiveTabOnStartForm;
                            if (number > 0 && number < 6) {
                                if (coh.Plant_type != PLANT_TYPE.MILL) {
                                    // The preselection goes to the combo that matches the plant
                                    // type. cbScaleNo is used for non-mill plants, and
                                    // cbScaleNo_Mill for mills.
                                    if (((ArrayList)cbScaleNo.DataSource)[number - 1] != null)
                                        if (((DictionaryEntry)((ArrayList)cbScaleNo.DataSource)[number - 1]).Key != null)
                                            cbScaleNo.Value = ((DictionaryEntry)((ArrayList)cbScaleNo.DataSource)[number - 1]).Key;
                                } else {
                                    if (((ArrayList)cbScaleNo_Mill.DataSource)[number - 1] != null)
                                        if (((DictionaryEntry)((ArrayList)cbScaleNo_Mill.DataSource)[number - 1]).Key != null)
                                            cbScaleNo_Mill.Value = ((DictionaryEntry)((ArrayList)cbScaleNo_Mill.DataSource)[number - 1]).Key;
                                }
                            }
                        }
                    }
                }
            } catch (Exception ex) {
                
                // An exception that is, or directly wraps, a DataValidatingException is shown
                // translated. The outer exception is passed in both cases. Only the first inner
                // level is checked.
                if (ex != null &&
                    ex is DataValidatingException) {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                } else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException) {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                } else {

                    // Any other exception is logged with its stack trace and its raw message is
                    // shown. The other handlers in this class repeat the same three-way split.
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Copies the selected scale into every box on all panel variants. If M_Scale is null,
        /// nothing is written and the boxes keep their previous text. An exception stops the
        /// copying partway, so boxes after the failing line keep stale values.
        /// </summary>
        public void setTextFields() {
            try {
                if (entityHolder.M_Scale != null) {
                    // Casting NaN to Decimal throws OverflowException, so the actual weight box is
                    // skipped in that case and keeps its old text. The other rounded values below
                    // are cast without this check.
                    if (!Double.IsNaN(entityHolder.M_Scale.ActualContentKg))
                        txtActualWeigth.Text = ((Decimal) Math.Round(entityHolder.M_Scale.ActualContentKg, 4)).ToString();
                    txtMaximumTank.Text = entityHolder.M_Scale.MaxInTank.ToString();
                    txtMinTank.Text = entityHolder.M_Scale.MinInTank.ToString();
                    txtAlarmMin.Text = entityHolder.M_Scale.AlarmMin.ToString();
                    txtStopAgitator.Text = entityHolder.M_Scale.StopAgitator.ToString();
                    txtMinWeighingRateKg.Text = entityHolder.M_Scale.MinWeighingKg.ToString();
                    txtMinWeighingRateSek.Text = entityHolder.M_Scale.MinWeighingSec.ToString();
                    txtAnalogChangeFactor.Text = entityHolder.M_Scale.AnalogChangeFactor.ToString();
                    txtCurrentPH.Text = ((Decimal) Math.Round(entityHolder.M_Scale.CurrentPH, 1)).ToString();
                    txtSetpoint.Text = ((Decimal) Math.Round(entityHolder.M_Scale.FlowSetpoint, 4)).ToString();
                    txtActualFeed.Text = ((Decimal) Math.Round(entityHolder.M_Scale.FlowActual, 1)).ToString();
                    txtBalancingFactor.Text = entityHolder.M_Scale.FlowBalancing.ToString();
                    // These boxes are edit boxes in the property table. Whatever rounded text they
                    // show is what validateTextFields sends back if the box is edited.
                    txtPulseLength.Text = ((Decimal) Math.Round(entityHolder.M_Scale.FlowActive, 4)).ToString();
                    txtMaxDeviation.Text = ((Decimal) Math.Round(entityHolder.M_Scale.FlowHysterese, 4)).ToString();
                    txtAfterflowBalancing.Text = entityHolder.M_Scale.AfterflowBalancing.ToString();
                    txtMillSetpoint.Text = ((Decimal) Math.Round(entityHolder.M_Scale.OptimumMillPowerconsumption, 1)).ToString();
                    txtActualMillPower.Text = ((Decimal) Math.Round(entityHolder.M_Scale.ActualMillPowerConsumption, 1)).ToString();
                    txtMaxDeviationMill.Text = ((Decimal) Math.Round(entityHolder.M_Scale.MillPowerconsumptionHysterese, 1)).ToString();
                    txtMillBoostLimit.Text = ((Decimal) Math.Round(entityHolder.M_Scale.MaxMillPowerconsumption, 1)).ToString();
                    txtComponentAnalogIntakeSpeed.Text = entityHolder.M_Scale.AnalogComponentIntakeSpeedInProcent.ToString();
                    txtComponentAnalogChangeFactor.Text = entityHolder.M_Scale.IntakeRateChangeFactor.ToString();
                    // The _Mill boxes show the same selected-scale values as the plain boxes
                    // above.
                    txtMillSetpoint_Mill.Text = ((Decimal) Math.Round(entityHolder.M_Scale.OptimumMillPowerconsumption, 1)).ToString();
                    txtActualMillPower_Mill.Text = ((Decimal) Math.Round(entityHolder.M_Scale.ActualMillPowerConsumption, 1)).ToString();
                    txtMaxDeviationMill_Mill.Text = ((Decimal) Math.Round(entityHolder.M_Scale.MillPowerconsumptionHysterese, 1)).ToString();
                    txtMillBoostLimit_Mill.Text = ((Decimal) Math.Round(entityHolder.M_Scale.MaxMillPowerconsumption, 1)).ToString();
                    txtComponentAnalogIntakeSpeed_Mill.Text = entityHolder.M_Scale.AnalogComponentIntakeSpeedInProcent.ToString();
                    txtComponentAnalogChangeFactor_Mill.Text = entityHolder.M_Scale.IntakeRateChangeFactor.ToString();
                    txtPumpDelayStart.Text = entityHolder.M_Scale.PumpStartDelay.ToString();
                    txtPumpDelayStop.Text = entityHolder.M_Scale.PumpStopDelay.ToString();
                    txtName.Text = entityHolder.M_Scale.Name;
                    // Reads the second scale in the list, the same entry validateTextFields writes
                    // for this box. A list with fewer than two entries throws here, and every box
                    // below keeps its old text.
                    txtName_Mill.Text = ((Scale) entityHolder.M_ScaleList.List[1]).Name;
                    txtLMMaxIndicationTime.Text = entityHolder.M_Scale.MaxIndicationTime.ToString();
                    txtLMMaxInScale.Text = entityHolder.M_Scale.MaxInScale.ToString();
                    txtLMMaxIntake.Text = entityHolder.M_Scale.MaxIntake.ToString();
                    txtLMScalePostRinseTime.Text = entityHolder.M_Scale.ScalePostRinseTime.ToString();
                    txtLMScalePostTransferPauseTime.Text = entityHolder.M_Scale.ScalePostTransferPauseTime.ToString();
                    txtLMScalePreRinseTime.Text = entityHolder.M_Scale.ScalePreRinseTime.ToString();
                    txtLMScaleRinseFlowRateGPerSec.Text = entityHolder.M_Scale.ScaleRinseFlowRateGPerSec.ToString();
                    txtLMTankPostRinseTime.Text = entityHolder.M_Scale.TankPostRinseTime.ToString();
                    txtLMTankPostTransferPauseTime.Text = entityHolder.M_Scale.TankPostTransferPauseTime.ToString();
                    txtLMTankPreRinseTime.Text = entityHolder.M_Scale.TankPreRinseTime.ToString();
                    txtLMTankRinseFlowRateGPerSec.Text = entityHolder.M_Scale.TankRinseFlowRateGPerSec.ToString();
                    txtLMMaxInTank.Text = entityHolder.M_Scale.MaxInTank.ToString();
                    txtMaximumTankMill.Text = entityHolder.M_Scale.MaxInTank.ToString();
                    txtMinTankMill.Text = entityHolder.M_Scale.MinInTank.ToString();
                    txtOutletIdMill.Text = entityHolder.M_Scale.OutletId.ToString();
                    txtMillTankEmptyAtKgMill.Text = entityHolder.M_Scale.MillTankEmptyAtKg.ToString();
                    txtTankPostTransferPauseTimeMill.Text = entityHolder.M_Scale.TankPostTransferPauseTime.ToString();
                    txtMaxIntakeMill.Text = entityHolder.M_Scale.MaxIntake.ToString();
                    txtMaxTimeForEmptyingTankMin.Text = entityHolder.M_Scale.MaxTimeForEmptyingTankMin.ToString();
                    txtMinWeighingKg.Text = entityHolder.M_Scale.MinWeighingKg.ToString();
                    txtMinWeighingSec.Text = entityHolder.M_Scale.MinWeighingSec.ToString();
                    // Mix number text: a non-zero FK_ifMix_ID is shown alone. If both IfMixID1 and
                    // IfMixID2 are 0, "0" is shown. Otherwise both are joined, e.g. IfMixID1 12
                    // and IfMixID2 0 give "12 + 0". txtDFMixNo maps back to FK_ifMix_ID, so only a
                    // single number in that box converts when sent.
                    if (entityHolder.M_Scale.ActualContentBatch != null) {
                        if (entityHolder.M_Scale.ActualContentBatch.FK_ifMix_ID != 0) {
                            txtActualContentBatch.Text = entityHolder.M_Scale.ActualContentBatch.FK_ifMix_ID.ToString();
                            txtActualContentBatchMill.Text = entityHolder.M_Scale.ActualContentBatch.FK_ifMix_ID.ToString();
                            txtDFMixNo.Text = entityHolder.M_Scale.ActualContentBatch.FK_ifMix_ID.ToString();
                        } else if (entityHolder.M_Scale.ActualContentBatch.IfMixID1 == 0 &&
                                    entityHolder.M_Scale.ActualContentBatch.IfMixID2 == 0) {
                            txtActualContentBatch.Text = "0";
                            txtActualContentBatchMill.Text = "0";
                            txtDFMixNo.Text = "0";
                        } else {
                            txtActualContentBatch.Text = entityHolder.M_Scale.ActualContentBatch.IfMixID1.ToString() + " + " + entityHolder.M_Scale.ActualContentBatch.IfMixID2.ToString();
                            txtActualContentBatchMill.Text = entityHolder.M_Scale.ActualContentBatch.IfMixID1.ToString() + " + " + entityHolder.M_Scale.ActualContentBatch.IfMixID2.ToString();
                            txtDFMixNo.Text = entityHolder.M_Scale.ActualContentBatch.IfMixID1.ToString() + " + " + entityHolder.M_Scale.ActualContentBatch.IfMixID2.ToString();
                        }
                        
                        // The batch number is written only when ActualContentBatch exists. If it
                        // is null, the batch and mix boxes are cleared.
                        txtBatchNo.Text = entityHolder.M_Scale.ActualContentBatch.BatchNo.ToString();
                        txtBatchNoMill.Text = entityHolder.M_Scale.ActualContentBatch.BatchNo.ToString();
                        txtDFBatchNo.Text = entityHolder.M_Scale.ActualContentBatch.BatchNo.ToString();
                    } else {
                        txtActualContentBatch.Text = "";
                        txtActualContentBatchMill.Text = "";
                        txtDFMixNo.Text = "";
                        txtBatchNo.Text = "";
                        txtBatchNoMill.Text = "";
                        txtDFBatchNo.Text = "";
                    }


                    // From here on, the dry-feed boxes read through this local alias of the same
                    // scale.
                    Scale scale = entityHolder.M_Scale;
                    txtDFMaxInTank.Text = scale.MaxInTank.ToString();
                    txtDFTankEmptyAtKg.Text = scale.DryfeedTankEmptyAtKg.ToString();
                    txtDFPostIntakePauseTime.Text = scale.ScalePostIntakePauseTime.ToString();
                    txtDFMaxIndicationTime.Text = scale.MaxIndicationTime.ToString();
                    txtSubcontainerEmptyingTime.Text = scale.ExtraEmptyingSubcontainerTimeInSec.ToString();
                    // The subcontainer boxes are filled only when the matching batch exists. A
                    // null batch clears them.
                    if (scale.ScaleContainerBatch != null) {
                        // BatchNo and Amount are written as ToString text. txtDFSubcontainerBatch1
                        // and txtDFSubcontainerActualAmount1 map back to the same fields through
                        // the dotted table entries.
                        txtDFSubcontainerBatch1.Text = scale.ScaleContainerBatch.BatchNo.ToString();
                        txtDFSubcontainerActualAmount1.Text = scale.ScaleContainerBatch.Amount.ToString();
                    } else {
                        txtDFSubcontainerBatch1.Text = "";
                        txtDFSubcontainerActualAmount1.Text = "";
                    }
                    if (scale.TankContainerBatch != null) {
                        txtDFSubcontainerBatch2.Text = scale.TankContainerBatch.BatchNo.ToString();
                        txtDFSubcontainerActualAmount2.Text = scale.TankContainerBatch.Amount.ToString();
                    } else {
                        txtDFSubcontainerBatch2.Text = "";
                        txtDFSubcontainerActualAmount2.Text = "";
                    }
                        // The order IDs are written whether or not the container batches exist.
                        txtDFSubcontainerOrderId1.Text = scale.OrderIdDeliveryPlantOneBufferContainer.ToString();
                        txtDFSubcontainerOrderId2.Text = scale.OrderIdDeliveryPlantTwoBufferContainer.ToString();


                        // DeliveryPlants is read with int keys 1 and 2. An empty table leaves all
                        // delivery-plant boxes unchanged. A table that holds only one of the keys
                        // gives a null plant, and reading its Name throws, which ends the fill.
                        Hashtable li = entityHolder.DeliveryPlants;
                        if (li.Count > 0) {
                            DF_DeliveryPlant delp1 = (DF_DeliveryPlant)li[1];
                            DF_DeliveryPlant delp2 = (DF_DeliveryPlant)li[2];

                            txtDFDeliveryPlantName1.Text = delp1.Name;
                            txtDFDeliveryPlantName2.Text = delp2.Name;

                            txtDFDeliveryPlantSpeedInDiscPrMin1.Text = delp1.SpeedInDiscPrMin.ToString();
                            txtDFDeliveryPlantSpeedInDiscPrMin2.Text = delp2.SpeedInDiscPrMin.ToString();

                            txtDFDeliveryPlantMinimumSpeedInSec1.Text = delp1.MinimumSpeedInSec.ToString();
                            txtDFDeliveryPlantMinimumSpeedInSec2.Text = delp2.MinimumSpeedInSec.ToString();

                            txtDFDeliveryPlantMinimumSpeedInDiscs1.Text = delp1.MinimumSpeedInDisc.ToString();
                            txtDFDeliveryPlantMinimumSpeedInDiscs2.Text = delp2.MinimumSpeedInDisc.ToString();
                        }            
                }
            } catch (Exception ex) {

                if (ex != null &&
                    ex is DataValidatingException) {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                } else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException) {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                } else {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Mirrors scale flags into check boxes. For the integer flags, 1 means checked and any
        /// other value means unchecked. One flag drives the matching boxes on every panel variant.
        /// If M_Scale is null, the boxes keep their state. This method only reads the scale;
        /// changes are sent from the key and mouse handlers through valdateCheckBox.
        /// </summary>
        public void setCheckBoxes() {
            try {
                if (entityHolder.M_Scale != null) {
                    if (entityHolder.M_Scale.ClOffValBfSt == 1) {
                        cbCloseValve.CheckState = CheckState.Checked;
                    } else {
                        cbCloseValve.CheckState = CheckState.Unchecked;
                    }

                    if (entityHolder.M_Scale.LogLinePer == 1) {
                        cbLogLine.CheckState = CheckState.Checked;
                        cbDFLogPerPen.CheckState = CheckState.Checked;
                        cbDFLogPerPen2.CheckState = CheckState.Checked;
                    } else {
                        cbLogLine.CheckState = CheckState.Unchecked;
                        cbDFLogPerPen.CheckState = CheckState.Unchecked;
                        cbDFLogPerPen2.CheckState = CheckState.Unchecked;
                    }

                    if (entityHolder.M_Scale.AlarmAfterflow == 1) {
                        cbAlarmOverflow.CheckState = CheckState.Checked;
                        cbAlarmOverflowMill.CheckState = CheckState.Checked;
                        cbDFAlarmAfterflow.CheckState = CheckState.Checked;
                    } else {
                        cbAlarmOverflow.CheckState = CheckState.Unchecked;
                        cbAlarmOverflowMill.CheckState = CheckState.Unchecked;
                        cbDFAlarmAfterflow.CheckState = CheckState.Unchecked;
                    }


                    // ScaleWithLoadCell is a bool, unlike the integer flags above.
                    if (entityHolder.M_Scale.ScaleWithLoadCell) {
                        chSCALE_WITH_LOADCELL.CheckState = CheckState.Checked;
                        chSCALE_WITH_LOADCELLMill.CheckState = CheckState.Checked;
                        cbDFWithLoadCell.CheckState = CheckState.Checked;
                    } else {
                        chSCALE_WITH_LOADCELL.CheckState = CheckState.Unchecked;
                        chSCALE_WITH_LOADCELLMill.CheckState = CheckState.Unchecked;
                        cbDFWithLoadCell.CheckState = CheckState.Unchecked;
                    }

                    if (entityHolder.M_Scale.StopAgitatorDuringHardAlarm == 1) {
                        cbStopAgitatorAtHaralarm.CheckState = CheckState.Checked;
                        cbMPStopAgitatorAtHaralarm.CheckState = CheckState.Checked;
                    } else {
                        cbStopAgitatorAtHaralarm.CheckState = CheckState.Unchecked;
                        cbMPStopAgitatorAtHaralarm.CheckState = CheckState.Unchecked;
                    }
                }
            } catch (Exception ex) {

                if (ex != null &&
                    ex is DataValidatingException) {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                } else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException) {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                } else {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        /// <summary>
        /// getScaleObj runs before the two fill methods, which read entityHolder.M_Scale and the
        /// other holder data. The text fields are filled before the check boxes.
        /// </summary>
        private void cbScaleNo_TextChanged(object sender, EventArgs e) {

            try {
                getScaleObj();
                setTextFields();
                setCheckBoxes();
            } catch (Exception ex) {

                if (ex != null &&
                    ex is DataValidatingException) {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                } else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException) {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                } else {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            } finally {
                // Cleared in finally, after the boxes have been refilled, so the flag ends up
                // false whether loading succeeded or threw.
                globalTextChanged = false;
            }
        }

        /// <summary>
        /// Only the space key sends the check box. Other keys on the box do nothing here. The
        /// cancel argument is passed as null.
        /// </summary>
        private void cbAlarmOverflow_KeyUp(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Space) {
                valdateCheckBox(sender, null);
            }
        }

        /// <summary>
        /// Only the left button sends the check box. A right or middle click leaves the entity
        /// unchanged.
        /// </summary>
        private void cbAlarmOverflow_MouseUp(object sender, MouseEventArgs e) {
            if (e.Button == MouseButtons.Left) {
                valdateCheckBox(sender, null);
            }
        }
	}
}
