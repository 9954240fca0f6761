/*
 * Fills the nested detail grids of a printable report from business entities when the grid library
 * asks for each detail grid's rows. The scale handler chooses a section by the detail grid's
 * string Tag and writes one row of values for the scale whose Id matches the parent row. The
 * component handler adds one row per equipment entry of the parent component. The mix silo
 * handlers work in two levels: batch rows keep their Batch in the row Tag, and the nested
 * consist-of grid reads it back from its parent row. Each filler ends every new row with EndEdit
 * and leaves rows added before an exception in place.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;

using Xceed.Grid;
using Xceed.Grid.Printing;

using Lanrarex.Ixvario.PDBServer.BusinessEntities;

namespace Lanrarex.Ixvario.UI.Util
{
    public partial class AdvancedPrinter
    {
        /// <summary>
        /// Handles detail grid initialization under a scale row. It reads the scale list from the
        /// Tag of the grid field and finds each scale whose Id equals the first cell of the parent
        /// row. The detail grid's Tag then chooses which section of values becomes the new row.
        /// Each matching scale adds rows, so two scales with the same Id would give two rows. A Tag
        /// that matches no section adds nothing.
        /// </summary>
        private void scaleGrid_initializingDetailGridEvent(object sender, InitializingDetailGridEventArgs e)
        {
            // Any exception ends the fill, including a failed cast of a Tag, a cell value or a
            // list entry. It is written to the console, and rows already committed stay in the
            // detail grid.
            try
            {
                // The grid field's Tag must hold an ArrayList, or be null. Any other type makes
                // this cast throw, and the catch below handles it.
                ArrayList scaleAL = (ArrayList)((Control)grid).Tag;

                if (scaleAL != null)
                {
                    // Each element must be a Scale, because the foreach casts every item it reads.
                    foreach (Scale scales in scaleAL)
                    {
                        // The parent row's first cell must hold a boxed int for this unboxing to
                        // succeed. A long or a string in that cell would throw.
                        if (scales.Id == (int)e.Grid.ParentDataRow.Cells[0].Value)
                        {
                            // The string cast throws if the Tag is not a string. A null Tag passes
                            // the cast but matches no section.
                            if ((string)e.Grid.Tag == "CONT")
                            {
                                DataRow detailRowContent;

                                // AddNew opens a new row for editing. The assignments below fill
                                // it, and EndEdit at the end of the block commits it.
                                detailRowContent = e.Grid.DataRows.AddNew();

                                // Each cell write is guarded, so a detail template can leave out
                                // any column and the write for it is skipped.
                                if (detailRowContent.Cells["MaxInTank"] != null)
                                    detailRowContent.Cells["MaxInTank"].Value = scales.MaxInTank;
                                if (detailRowContent.Cells["MinInTank"] != null)
                                    detailRowContent.Cells["MinInTank"].Value = scales.MinInTank;
                                if (detailRowContent.Cells["AlarmMin"] != null)
                                    detailRowContent.Cells["AlarmMin"].Value = scales.AlarmMin;
                                if (detailRowContent.Cells["StopAgitator"] != null)
                                    detailRowContent.Cells["StopAgitator"].Value = scales.StopAgitator;
                                if (detailRowContent.Cells["MinWeighingKg"] != null)
                                    detailRowContent.Cells["MinWeighingKg"].Value = scales.MinWeighingKg + " kg. / " + scales.MinWeighingSec + " s.";
                                // The batch number is written only when the scale has a current
                                // content batch. Otherwise the cell keeps its default.
                                if (detailRowContent.Cells["ActualContentBatch"] != null)
                                    if (scales.ActualContentBatch != null)
                                        detailRowContent.Cells["ActualContentBatch"].Value = scales.ActualContentBatch.BatchNo;
                                if (detailRowContent.Cells["TankEmptyAtKg"] != null)
                                    detailRowContent.Cells["TankEmptyAtKg"].Value = scales.DryfeedTankEmptyAtKg;


                                // Chooses the mix text from the content batch. A nonzero
                                // FK_ifMix_ID is shown alone. If both IfMixID1 and IfMixID2 are
                                // zero, the text is "0". Otherwise the two are joined, so 3 and 7
                                // give "3 + 7".
                                if (detailRowContent.Cells["MixNo"] != null)
                                {
                                    // With no content batch the cell still gets the empty string,
                                    // not left unset.
                                    string mixNoText = "";
                                    if (scales.ActualContentBatch != null)
                                    {
                                        if (scales.ActualContentBatch.FK_ifMix_ID != 0)
                                        {
                                            mixNoText = scales.ActualContentBatch.FK_ifMix_ID + "";
                                        }
                                        else if (scales.ActualContentBatch.IfMixID1 == 0 && scales.ActualContentBatch.IfMixID2 == 0)
                                        {
                                            mixNoText = "0";
                                        }
                                        else
                                        {
                                            mixNoText = scales.ActualContentBatch.IfMixID1 + " + " + scales.ActualContentBatch.IfMixID2;
                                        }
                                    }
                                    detailRowContent.Cells["MixNo"].Value = mixNoText;
                                }

                                // Commits the row, so the content section shows exactly one row
                                // per matching scale.
                                detailRowContent.EndEdit();
                            }
                            else if ((string)e.Grid.Tag == "FLOW")
                            {
                                // The flow section copies the scale's flow, balancing and timing
                                // values unchanged into one new row.
                                DataRow flowDetailRow;

                                flowDetailRow = e.Grid.DataRows.AddNew();

                                if (flowDetailRow.Cells["FlowSetpoint"] != null)
                                    flowDetailRow.Cells["FlowSetpoint"].Value = scales.FlowSetpoint;
                                if (flowDetailRow.Cells["FlowActive"] != null)
                                    flowDetailRow.Cells["FlowActive"].Value = scales.FlowActive;
                                if (flowDetailRow.Cells["FlowBalancing"] != null)
                                    flowDetailRow.Cells["FlowBalancing"].Value = scales.FlowBalancing;
                                if (flowDetailRow.Cells["FlowHysterese"] != null)
                                    flowDetailRow.Cells["FlowHysterese"].Value = scales.FlowHysterese;
                                if (flowDetailRow.Cells["FlowActive"] != null)
                                    flowDetailRow.Cells["FlowActive"].Value = scales.FlowActive;
                                if (flowDetailRow.Cells["AfterflowBalancing"] != null)
                                    flowDetailRow.Cells["AfterflowBalancing"].Value = scales.AfterflowBalancing;
                                if (flowDetailRow.Cells["LeakingPipeAlarmLimit"] != null)
                                    flowDetailRow.Cells["LeakingPipeAlarmLimit"].Value = scales.LeakingPipeAlarmLimit;
                                if (flowDetailRow.Cells["AnalogChangeFactor"] != null)
                                    flowDetailRow.Cells["AnalogChangeFactor"].Value = scales.AnalogChangeFactor;
                                // The template column name differs from the property name here:
                                // the cell PostIntakePauseTime takes ScalePostIntakePauseTime.
                                if (flowDetailRow.Cells["PostIntakePauseTime"] != null)
                                    flowDetailRow.Cells["PostIntakePauseTime"].Value = scales.ScalePostIntakePauseTime;
                                if (flowDetailRow.Cells["MaxIndicationTime"] != null)
                                    flowDetailRow.Cells["MaxIndicationTime"].Value = scales.MaxIndicationTime;

                                flowDetailRow.EndEdit();
                            }
                            else if ((string)e.Grid.Tag == "FUNC")
                            {
                                // The function section turns three int flags into bools for
                                // display. Only the value 1 gives true, so 0, 2 or -1 all show as
                                // false.
                                DataRow funcDetailRow;

                                funcDetailRow = e.Grid.DataRows.AddNew();

                                if (funcDetailRow.Cells["AlarmAfterflow"] != null)
                                    funcDetailRow.Cells["AlarmAfterflow"].Value = scales.AlarmAfterflow == 1;
                                if (funcDetailRow.Cells["LogLinePer"] != null)
                                    funcDetailRow.Cells["LogLinePer"].Value = scales.LogLinePer == 1;
                                if (funcDetailRow.Cells["ClOffValBfSt"] != null)
                                    funcDetailRow.Cells["ClOffValBfSt"].Value = scales.ClOffValBfSt == 1;
                                // ScaleWithLoadCell and the two pump delays are copied as they
                                // are, without converting them.
                                if (funcDetailRow.Cells["ScaleWithLoadCell"] != null)
                                    funcDetailRow.Cells["ScaleWithLoadCell"].Value = scales.ScaleWithLoadCell;
                                if (funcDetailRow.Cells["PumpStartDelay"] != null)
                                    funcDetailRow.Cells["PumpStartDelay"].Value = scales.PumpStartDelay;
                                if (funcDetailRow.Cells["PumpStopDelay"] != null)
                                    funcDetailRow.Cells["PumpStopDelay"].Value = scales.PumpStopDelay;
                               
                                funcDetailRow.EndEdit();
                            }
                            else if ((string)e.Grid.Tag == "SUB1")
                            {
                                // The first sub-container row takes its batch from
                                // ScaleContainerBatch and its order id from the plant-one buffer
                                // container property.
                                DataRow subDetailRow1;

                                subDetailRow1 = e.Grid.DataRows.AddNew();

                                // The batch number and amount are set only when the scale has a
                                // ScaleContainerBatch. The order id below is written in either
                                // case.
                                if (subDetailRow1.Cells["SubcontainerBatch1"] != null)
                                    if (scales.ScaleContainerBatch != null)
                                        subDetailRow1.Cells["SubcontainerBatch1"].Value = scales.ScaleContainerBatch.BatchNo;
                                if (subDetailRow1.Cells["SubcontainerActualAmount1"] != null)
                                    if (scales.ScaleContainerBatch != null)
                                        subDetailRow1.Cells["SubcontainerActualAmount1"].Value = scales.ScaleContainerBatch.Amount;
                                if (subDetailRow1.Cells["SubcontainerOrderId1"] != null)
                                        subDetailRow1.Cells["SubcontainerOrderId1"].Value = scales.OrderIdDeliveryPlantOneBufferContainer;
                               

                                subDetailRow1.EndEdit();
                            }
                            else if ((string)e.Grid.Tag == "SUB2")
                            {
                                // The second sub-container row mirrors the first. It uses
                                // TankContainerBatch and the plant-two buffer container order id.
                                DataRow subDetailRow2;

                                subDetailRow2 = e.Grid.DataRows.AddNew();

                                // With no TankContainerBatch, the batch and amount cells keep
                                // their defaults, while the order id is still filled.
                                if (subDetailRow2.Cells["SubcontainerBatch2"] != null)
                                    if (scales.TankContainerBatch != null)
                                        subDetailRow2.Cells["SubcontainerBatch2"].Value = scales.TankContainerBatch.BatchNo;
                                if (subDetailRow2.Cells["SubcontainerActualAmount2"] != null)
                                    if (scales.TankContainerBatch != null)
                                        subDetailRow2.Cells["SubcontainerActualAmount2"].Value = scales.TankContainerBatch.Amount;
                                if (subDetailRow2.Cells["SubcontainerOrderId2"] != null)
                                        subDetailRow2.Cells["SubcontainerOrderId2"].Value = scales.OrderIdDeliveryPlantTwoBufferContainer;

                                subDetailRow2.EndEdit();
                            }
                            else if ((string)e.Grid.Tag == "DEL1")
                            {
                                // The delivery plant sections do not read the scale at all. The
                                // only link to the scale is that a row is added once for each
                                // matching scale.
                                DF_DeliveryPlant deliveryPlant;
                                DataRow deliveryDetailRow1;


                                // DEL1 always shows the DeliveryPlants entry at index 1, whatever
                                // the parent scale is. The cast throws if that entry is not a
                                // DF_DeliveryPlant.
                                deliveryPlant = (DF_DeliveryPlant)EntityHolder.Instance.DeliveryPlants[1];

                                // The four plant values go into columns whose names end in 1,
                                // which keeps them apart from the DEL2 columns.
                                deliveryDetailRow1 = e.Grid.DataRows.AddNew();

                                if (deliveryDetailRow1.Cells["DeliveryPlantName1"] != null)
                                    deliveryDetailRow1.Cells["DeliveryPlantName1"].Value = deliveryPlant.Name;
                                if (deliveryDetailRow1.Cells["DeliveryPlantSpeedInDiscPrMin1"] != null)
                                    deliveryDetailRow1.Cells["DeliveryPlantSpeedInDiscPrMin1"].Value = deliveryPlant.SpeedInDiscPrMin;
                                if (deliveryDetailRow1.Cells["DeliveryPlantMinimumSpeedInSec1"] != null)
                                    deliveryDetailRow1.Cells["DeliveryPlantMinimumSpeedInSec1"].Value = deliveryPlant.MinimumSpeedInSec;
                                if (deliveryDetailRow1.Cells["DeliveryPlantMinimumSpeedInDiscs1"] != null)
                                    deliveryDetailRow1.Cells["DeliveryPlantMinimumSpeedInDiscs1"].Value = deliveryPlant.MinimumSpeedInDisc;
                               
                                deliveryDetailRow1.EndEdit();
                            }
                            else if ((string)e.Grid.Tag == "DEL2")
                            {
                                // DEL2 works like DEL1 but reads index 2 and writes the columns
                                // ending in 2.
                                DF_DeliveryPlant deliveryPlant;
                                DataRow deliveryDetailRow2;

                                // An index that is missing or not a DF_DeliveryPlant throws here,
                                // and the catch at the end handles it.
                                deliveryPlant = (DF_DeliveryPlant)EntityHolder.Instance.DeliveryPlants[2];

                                deliveryDetailRow2 = e.Grid.DataRows.AddNew();

                                if (deliveryDetailRow2.Cells["DeliveryPlantName2"] != null)
                                    deliveryDetailRow2.Cells["DeliveryPlantName2"].Value = deliveryPlant.Name;
                                if (deliveryDetailRow2.Cells["DeliveryPlantSpeedInDiscPrMin2"] != null)
                                    deliveryDetailRow2.Cells["DeliveryPlantSpeedInDiscPrMin2"].Value = deliveryPlant.SpeedInDiscPrMin;
                                if (deliveryDetailRow2.Cells["DeliveryPlantMinimumSpeedInSec2"] != null)
                                    deliveryDetailRow2.Cells["DeliveryPlantMinimumSpeedInSec2"].Value = deliveryPlant.MinimumSpeedInSec;
                                if (deliveryDetailRow2.Cells["DeliveryPlantMinimumSpeedInDiscs2"] != null)
                                    deliveryDetailRow2.Cells["DeliveryPlantMinimumSpeedInDiscs2"].Value = deliveryPlant.MinimumSpeedInDisc;

                                deliveryDetailRow2.EndEdit();
                            }
                            else if ((string)e.Grid.Tag == "TAR")
                            {
                                // The TAR section shows the weighing calibration pairs: the raw AD
                                // signal and kg for the current reading, the zero point and the
                                // max point.
                                DataRow tariDetailRow;

                                tariDetailRow = e.Grid.DataRows.AddNew();

                                if (tariDetailRow.Cells["ADSignal"] != null)
                                    tariDetailRow.Cells["ADSignal"].Value = scales.ADSignal;
                                if (tariDetailRow.Cells["ActualContentKg"] != null)
                                    tariDetailRow.Cells["ActualContentKg"].Value = scales.ActualContentKg;
                                if (tariDetailRow.Cells["ActualNullAd"] != null)
                                    tariDetailRow.Cells["ActualNullAd"].Value = scales.ActualNullAd;
                                // The zero point's kg cell is always set to 0. Only its AD value
                                // comes from the scale.
                                if (tariDetailRow.Cells["ActualNullKg"] != null)
                                    tariDetailRow.Cells["ActualNullKg"].Value = 0;
                                if (tariDetailRow.Cells["ActualMaxAd"] != null)
                                    tariDetailRow.Cells["ActualMaxAd"].Value = scales.ActualMaxAd;
                                if (tariDetailRow.Cells["ActualMaxKg"] != null)
                                    tariDetailRow.Cells["ActualMaxKg"].Value =scales.ActualMaxKg;

                                // Commits the calibration row.
                                tariDetailRow.EndEdit();
                            }
                            else if ((string)e.Grid.Tag == "TAR2")
                            {
                                // TAR2 has the same layout for mill power: current signal and
                                // consumption, a zero point and a max point.
                                DataRow tariDetailRow2;

                                tariDetailRow2 = e.Grid.DataRows.AddNew();

                                if (tariDetailRow2.Cells["AdSignalMill"] != null)
                                    tariDetailRow2.Cells["AdSignalMill"].Value = scales.AdSignalMill;
                                if (tariDetailRow2.Cells["ActualMillPowerConsumption"] != null)
                                    tariDetailRow2.Cells["ActualMillPowerConsumption"].Value = scales.ActualMillPowerConsumption;
                                if (tariDetailRow2.Cells["MillPowerConsumptionZeroAdSignal"] != null)
                                    tariDetailRow2.Cells["MillPowerConsumptionZeroAdSignal"].Value = scales.MillPowerConsumptionZeroAdSignal;
                                // As in TAR, the zero point's value cell is always 0 and only its
                                // AD signal comes from the scale.
                                if (tariDetailRow2.Cells["MillPowerConsumptionZeroKg"] != null)
                                    tariDetailRow2.Cells["MillPowerConsumptionZeroKg"].Value = 0;
                                if (tariDetailRow2.Cells["MillPowerConsumptionMaxAdSignal"] != null)
                                    tariDetailRow2.Cells["MillPowerConsumptionMaxAdSignal"].Value = scales.MillPowerConsumptionMaxAdSignal;
                                if (tariDetailRow2.Cells["MillPowerConsumptionMaxValue"] != null)
                                    tariDetailRow2.Cells["MillPowerConsumptionMaxValue"].Value = scales.MillPowerConsumptionMaxValue;

                                tariDetailRow2.EndEdit();
                            }
                                else if ((string)e.Grid.Tag == "TAR3")
                            {
                                // TAR3 repeats the pattern for pH, and adds the PHBalancing value
                                // in front.
                                DataRow tariDetailRow3;

                                tariDetailRow3 = e.Grid.DataRows.AddNew();

                                if (tariDetailRow3.Cells["PHBalancing"] != null)
                                    tariDetailRow3.Cells["PHBalancing"].Value = scales.PHBalancing;
                                if (tariDetailRow3.Cells["PHAdSignal"] != null)
                                    tariDetailRow3.Cells["PHAdSignal"].Value = scales.PHAdSignal;
                                if (tariDetailRow3.Cells["ActualPhNullAd"] != null)
                                    tariDetailRow3.Cells["ActualPhNullAd"].Value = scales.ActualPhNullAd;
                                // The pH zero value is always written as 0, next to the scale's
                                // zero AD reading.
                                if (tariDetailRow3.Cells["ActualPhNull"] != null)
                                    tariDetailRow3.Cells["ActualPhNull"].Value = 0;
                                if (tariDetailRow3.Cells["ActualPhMaxAd"] != null)
                                    tariDetailRow3.Cells["ActualPhMaxAd"].Value = scales.ActualPhMaxAd;
                                if (tariDetailRow3.Cells["ActualPhMax"] != null)
                                    tariDetailRow3.Cells["ActualPhMax"].Value = scales.ActualPhMax;


                                tariDetailRow3.EndEdit();
                            }
                            else if ((string)e.Grid.Tag == "SETTINGS")
                            {
                                // SETTINGS does not read the matched scale's own values. It scans
                                // the global settings list and adds one row for each entry whose
                                // ScaleId equals the parent row's Id, so the result can be zero
                                // rows or several.
                                foreach (ScaleSettings scalesettings in EntityHolder.Instance.M_ScaleSettingsList.List)
                                {
                                    // The parent's first cell is unboxed again, so it must still
                                    // hold an int here as well.
                                    if (scalesettings.ScaleId == (int)e.Grid.ParentDataRow.Cells[0].Value)
                                    {
                                        DataRow scalesettingsDetailRow3;

                                        // Each matching settings entry gets its own row and its
                                        // own EndEdit below.
                                        scalesettingsDetailRow3 = e.Grid.DataRows.AddNew();

                                        // The first three settings are copied as raw values. The
                                        // remaining three are shown as localized text.
                                        if (scalesettingsDetailRow3.Cells["TimeConstant"] != null)
                                            scalesettingsDetailRow3.Cells["TimeConstant"].Value = scalesettings.TimeConstant;
                                        if (scalesettingsDetailRow3.Cells["InputOutputResistance"] != null)
                                            scalesettingsDetailRow3.Cells["InputOutputResistance"].Value = scalesettings.InputOutputResistance;
                                        if (scalesettingsDetailRow3.Cells["NumberOfLoadCelles"] != null)
                                            scalesettingsDetailRow3.Cells["NumberOfLoadCelles"].Value = scalesettings.NumberOfLoadCelles;
                                        if (scalesettingsDetailRow3.Cells["NominalSensitivity"] != null){
                                            // Builds a text key from a prefix and the stored value
                                            // and looks it up for the current user's language. For
                                            // example, NominalSensitivity 2 gives the key
                                            // "NOMINAL_SENSITIVITY_2".
                                            scalesettingsDetailRow3.Cells["NominalSensitivity"].Value = coh.getConstText("NOMINAL_SENSITIVITY_"+scalesettings.NominalSensitivity +"",ClientObjectHolder.Instance.getUser().Language);
                                        }
                                        if (scalesettingsDetailRow3.Cells["NotchFilter"] != null){
                                            // Uses the same key pattern with the NOTCH_FILTER_
                                            // prefix, so each stored filter value needs its own
                                            // text entry.
                                            scalesettingsDetailRow3.Cells["NotchFilter"].Value = coh.getConstText("NOTCH_FILTER_" + scalesettings.NotchFilter + "", ClientObjectHolder.Instance.getUser().Language);
                                        }
                                        if (scalesettingsDetailRow3.Cells["BridgeVoltage"] != null)
                                        {
                                            // Uses the BRIDGE_VOLTAGE_ prefix in the same way, for
                                            // the same user language.
                                            scalesettingsDetailRow3.Cells["BridgeVoltage"].Value = coh.getConstText("BRIDGE_VOLTAGE_" + scalesettings.BridgeVoltage + "", ClientObjectHolder.Instance.getUser().Language);
                                        }

                                        // Commits the settings row for this entry before the loop
                                        // moves on to the next one.
                                        scalesettingsDetailRow3.EndEdit();
                                    }
                                }
                            }
                            

                        }
                    }
                }
            } catch (Exception exce)
            {
                String theMessage = exce.Message;

                // The message and stack trace go only to the console. The print goes on with
                // whatever rows the detail grid already has.
                Console.WriteLine(theMessage + "\r\n" + exce.StackTrace);
            }
        }

        /// <summary>
        /// Handles detail grid initialization under a component row. It scans every component in
        /// the parent grid's data source and each of its equipment entries. It adds a row for each
        /// entry that points to the parent row's component Id and whose scale number is not above
        /// coh.NoOfActiveScalesOnPlant.
        /// </summary>
        private void componentGrid_initializingDetailGridEvent(object sender, InitializingDetailGridEventArgs e)
        {
            // Exceptions from the casts below are caught, and rows added up to that point stay in
            // the grid.
            try
            {
                // A null data source makes this cast give null, and the method then adds nothing.
                // A data source of a different type throws, and the catch below handles it.
                ComponentList_Adv mainList = (ComponentList_Adv)e.Grid.ParentGrid.DataSource;

                if (mainList != null)
                {
                    // Every component is scanned, not only the parent one. The equipment's
                    // FK_Component_ID is what picks the rows.
                    foreach (Component component in mainList)
                    {
                        foreach (DictionaryEntry dictentry in component.EquipmentListHT)
                        {
                            // The dictionary values must be EquipmentList objects, or this cast
                            // throws.
                            EquipmentList equipment = (EquipmentList)dictentry.Value;
                            // The parent row's Id cell must hold a boxed int. The second test
                            // skips equipment on scales above the active count: with
                            // NoOfActiveScalesOnPlant 2, equipment on scale 3 gets no row.
                            if (equipment.FK_Component_ID == (int)e.Grid.ParentDataRow.Cells["Id"].Value &&
                                coh.NoOfActiveScalesOnPlant >= equipment.FK_Scale_ID)
                            {
                                DataRow detailRowComponents;

                                detailRowComponents = e.Grid.DataRows.AddNew();

                                //Sets tagname to the equipment item
                                detailRowComponents.Tag = equipment;
                                // The Id is kept in the row but hidden and locked, so it stays
                                // with the row without being shown or edited.
                                if (detailRowComponents.Cells["Id"] != null)
                                {
                                    detailRowComponents.Cells["Id"].Value = equipment.Id;
                                    (detailRowComponents.Cells["Id"]).ReadOnly = true;
                                    (detailRowComponents.Cells["Id"]).Visible = false;
                                }
                                // The scale number is shown but locked against editing. The values
                                // below it stay editable.
                                if (detailRowComponents.Cells["Scale"] != null)
                                {
                                    detailRowComponents.Cells["Scale"].Value = equipment.FK_Scale_ID;
                                    (detailRowComponents.Cells["Scale"]).ReadOnly = true;
                                }
                                // The timing, afterflow and mill tuning values are copied from the
                                // equipment as they are, and each is skipped when its column is
                                // missing.
                                if (detailRowComponents.Cells["TimeInSec"] != null)
                                    detailRowComponents.Cells["TimeInSec"].Value = equipment.TimeInSec;
                                if (detailRowComponents.Cells["AfterflowInKg"] != null)
                                    detailRowComponents.Cells["AfterflowInKg"].Value = equipment.AfterflowInKg;
                                if (detailRowComponents.Cells["MillSpeedDigital"] != null)
                                    detailRowComponents.Cells["MillSpeedDigital"].Value = equipment.MillSpeedDigital;
                                if (detailRowComponents.Cells["MillSpeedAnalog"] != null)
                                    detailRowComponents.Cells["MillSpeedAnalog"].Value = equipment.MillSpeedAnalog;
                                if (detailRowComponents.Cells["MillF"] != null)
                                    detailRowComponents.Cells["MillF"].Value = equipment.MillF;
                                if (detailRowComponents.Cells["MillI"] != null)
                                    detailRowComponents.Cells["MillI"].Value = equipment.MillI;
                                if (detailRowComponents.Cells["MillP"] != null)
                                    detailRowComponents.Cells["MillP"].Value = equipment.MillP;

                                // Commits one row per qualifying equipment entry.
                                detailRowComponents.EndEdit();
                            }
                        }
                    }
                }
            } catch (Exception ex)
            {
                // The exception is caught and only its message is read. The fill stops at that
                // point.
                String theMessage = ex.Message;
            }
        }

        /// <summary>
        /// Fills the batch rows under a mix silo row. For the silo whose MixsiloId matches the
        /// parent row, it adds one row per batch in BatchAL and shows the grid, or hides it when
        /// that silo has no batches. There is no try block, so exceptions here reach the caller.
        /// </summary>
        private void initializingDetailGridMPMixSiloBatch(object sender, InitializingDetailGridEventArgs e)
        {
            // A null data source leaves the grid as it is. A data source of another type makes
            // this cast throw.
            MP_MixsiloList_Adv mainList = (MP_MixsiloList_Adv)e.Grid.ParentGrid.DataSource;

            if (mainList != null)
            {
                // If no silo matches the parent row, the loop adds nothing and leaves the grid's
                // visibility unchanged.
                foreach (MP_Mixsilo silo in mainList)
                {
                    //Only run if this is the same silo as clicked on
                    if (silo.MixsiloId == (int)e.Grid.ParentDataRow.Cells["MixsiloId"].Value)
                    {
                        // Visibility is set in both branches, so the grid is shown only when it
                        // has batch rows.
                        if (silo.BatchAL.Count > 0)
                        {
                            foreach (Batch batch in silo.BatchAL)
                            {
                                DataRow detailRowContent;

                                // The Tag set just below is what
                                // initializingDetailGridMPMixSiloBatchConsistOf reads back from
                                // its parent row to find the batch.
                                detailRowContent = e.Grid.DataRows.AddNew();

                                // Sets tagname
                                detailRowContent.Tag = batch;

                                // Unlike the handlers above, these cell writes are not guarded.
                                // The batch detail template must define every one of these
                                // columns, or the write throws.
                                detailRowContent.Cells["BatchNo"].Value = batch.BatchNo;
                                detailRowContent.Cells["DeliveryDate"].Value = batch.DeliveryDate;
                                detailRowContent.Cells["SupplierName"].Value = batch.SupplierName;
                                detailRowContent.Cells["SupplierBatchNo"].Value = batch.SupplierBatchNo;
                                detailRowContent.Cells["Price"].Value = batch.Price;
                                detailRowContent.Cells["Amount"].Value = batch.Amount;
                                detailRowContent.Cells["SumKg"].Value = batch.SumKg;
                                // The twelve analysis values go into the columns Ana_v_1 to
                                // Ana_v_12 one by one, in order.
                                detailRowContent.Cells["Ana_v_1"].Value = batch.Ana_v_1;
                                detailRowContent.Cells["Ana_v_2"].Value = batch.Ana_v_2;
                                detailRowContent.Cells["Ana_v_3"].Value = batch.Ana_v_3;
                                detailRowContent.Cells["Ana_v_4"].Value = batch.Ana_v_4;
                                detailRowContent.Cells["Ana_v_5"].Value = batch.Ana_v_5;
                                detailRowContent.Cells["Ana_v_6"].Value = batch.Ana_v_6;
                                detailRowContent.Cells["Ana_v_7"].Value = batch.Ana_v_7;
                                detailRowContent.Cells["Ana_v_8"].Value = batch.Ana_v_8;
                                detailRowContent.Cells["Ana_v_9"].Value = batch.Ana_v_9;
                                detailRowContent.Cells["Ana_v_10"].Value = batch.Ana_v_10;
                                detailRowContent.Cells["Ana_v_11"].Value = batch.Ana_v_11;
                                detailRowContent.Cells["Ana_v_12"].Value = batch.Ana_v_12;
                                detailRowContent.Cells["SiloId"].Value = batch.SiloId;
                                // Commits the batch row before the loop moves on to the next
                                // batch.
                                detailRowContent.EndEdit();
                            }
                            // The headers are rotated only when at least one batch row was added.
                            RotateHeaderColumn(e.Grid);
                            e.Grid.Visible = true;
                        }
                        else
                        {
                            // A silo with no batches hides its batch grid.
                            e.Grid.Visible = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fills the consist-of rows under a batch row of a mix silo, one row per part of the
        /// batch that initializingDetailGridMPMixSiloBatch put in the parent row's Tag. The detail
        /// grid is hidden when the batch has no parts.
        /// </summary>
        private void initializingDetailGridMPMixSiloBatchConsistOf(object sender, InitializingDetailGridEventArgs e)
        {
            // The as cast gives null when the parent row has no Batch in its Tag. The grid is then
            // hidden, not filled.
            Batch batch = e.Grid.ParentDataRow.Tag as Batch;

            if (batch != null && batch.BatchConsistOfHT.Count > 0)
            {
                // Each entry of the batch's consist-of collection adds one row.
                foreach (DictionaryEntry entry in batch.BatchConsistOfHT)
                {
                    // The dictionary values must be BatchConsistOf objects, or this cast throws.
                    BatchConsistOf part = (BatchConsistOf)entry.Value;
                    DataRow detailRowContent = e.Grid.DataRows.AddNew();

                    // These writes are not guarded, so the template must have every named column.
                    detailRowContent.Cells["Id"].Value = part.Id;
                    detailRowContent.Cells["ComponentAmount"].Value = part.ComponentAmount;
                    detailRowContent.Cells["FK_Component_ID"].Value = part.FK_Component_ID;
                    detailRowContent.Cells["FK_Batch_ID"].Value = part.FK_Batch_ID;
                    detailRowContent.Cells["FK_ComponentBatch_ID"].Value = part.FK_ComponentBatch_ID;
                    detailRowContent.Cells["CalculatedAmount"].Value = part.CalculatedAmount;
                    detailRowContent.Cells["RemotePcId"].Value = part.RemotePcId;
                    detailRowContent.EndEdit();
                }
                // The headers are rotated and the grid shown only after at least one part row was
                // added.
                RotateHeaderColumn(e.Grid);
                e.Grid.Visible = true;
            }
            else
            {
                // Reached when the parent Tag is not a Batch or when the batch has no parts.
                e.Grid.Visible = false;
            }
        }

    }
}
