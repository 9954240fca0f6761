/*
 * Helpers for the partial InputOutputCC control that switch the visibility of the task grids and
 * helper controls, turn the checked radio button into an exit or scale component type, and fill
 * the selection combos. setupScaleCombo, setupComboForDryFeed, setupPipeCombo and
 * setupInputTypeCombo all work through the shared comboArrayList field. Each one rebuilds that
 * list, binds it to a drop-down that shows the Value column and hides the Key column, and
 * preselects the first entry. multiColumnCombo1 and cmbInputType can end up bound to the same
 * ArrayList instance, so a later Clear or Add on that field changes what an earlier-bound combo
 * holds. Failures are caught in each setup method: data validation errors are shown translated,
 * and anything else is logged and shown in a message box.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;

using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.Data;
using Lanrarex.Ixvario.UI.Util;


namespace Lanrarex.Ixvario.UI.Function
{
	public partial class InputOutputCC : SuperCC
	{
        /// <summary>
        /// Sets Visible to false on all 21 task grids, regular and dry-feed (DF_) alike, in one
        /// pass; nothing here makes a grid visible again.
        /// </summary>
        private void hideAllGrids()
        {
            this.gridTaskAllInputOutput.Visible = false;
            this.gridTaskComponentEquip.Visible = false;
            this.gridTaskPrepOfComp.Visible = false;
            this.gridTaskIntakeOfComp.Visible = false;
            this.gridTaskFeedingvalve.Visible = false;
            this.gridTaskLight.Visible = false;
            this.gridTaskPipeCircuits.Visible = false;
            this.gridTaskScales.Visible = false;
            this.gridTaskSilo.Visible = false;
            this.gridTaskLiquidMinerals.Visible = false;
            this.gridTaskSectionTemperature.Visible = false;
            this.gridTaskSectionWater.Visible = false;
            this.gridTaskOutlet.Visible = false;
            this.gridTaskAuger.Visible = false;
            this.gridTaskMixSilo.Visible = false;
            this.gridTaskDF_MixSilo.Visible = false;
            this.gridTaskDF_DeliveryPlantOne.Visible = false;
            this.gridTaskDF_DeliveryPlantTwo.Visible = false;
            this.gridTaskDF_Section.Visible = false;
            this.gridTaskDF_SectionSilo.Visible = false;
            this.gridTaskDF_DeliveryOutlet.Visible = false;
        }

        /// <summary>
        /// Shows or hides the label, multiColumnCombo1 and the four analog/digital radio buttons
        /// together. The null check is needed because cmbInputType only exists after
        /// setupInputTypeCombo has run at least once.
        /// </summary>
        private void showOrHideAllHelpControl(bool val)
        {
            this.lblText.Visible = val;
            this.multiColumnCombo1.Visible = val;
            this.rbtnAnalogIn.Visible = val;
            this.rbtnAnalogOut.Visible = val;
            this.rbtnDigitalIn.Visible = val;
            this.rbtnDigitalOut.Visible = val;
            if (this.cmbInputType != null)
            {
                this.cmbInputType.Visible = val;
            }
        }

        /// <summary>
        /// Calls ResetFont on each of the 21 task entries. These field names do not always match
        /// the grid names in hideAllGrids, for example taskDeliveryPlantOne against
        /// gridTaskDF_DeliveryPlantOne, so check both lists when adding a view.
        /// </summary>
        private void resetFontOnAllTasks()
        {
            this.taskAllInputOutput.ResetFont();
            this.taskComponentEquip.ResetFont();
            this.taskIntakeOfComp.ResetFont();
            this.taskLight.ResetFont();
            this.taskPipeCircuits.ResetFont();
            this.taskPrepOfComp.ResetFont();
            this.taskScales.ResetFont();
            this.taskSilo.ResetFont();
            this.taskFeedingvalve.ResetFont();
            this.taskLiquidMinerals.ResetFont();
            this.taskSectionTemperature.ResetFont();
            this.taskSectionWater.ResetFont();
            this.taskOutlet.ResetFont();
            this.taskAuger.ResetFont();
            this.taskMixSilo.ResetFont();
            this.taskDF_MixSilo.ResetFont();
            this.taskDeliveryPlantOne.ResetFont();
            this.taskDeliveryPlantTwo.ResetFont();
            this.taskDF_Section.ResetFont();
            this.taskSectionSilo.ResetFont();
            this.taskDeliveryOutlet.ResetFont();
        }

        /// <summary>
        /// Maps the radio buttons to a PHYSICIO_EXIT_TYPE by testing them in the order AnalogIn,
        /// AnalogOut, DigitalOut, DigitalIn, and the first checked one wins. When none is checked
        /// the result is undefined, so callers must handle that value.
        /// </summary>
        private PHYSICIO_EXIT_TYPE getCurrentPhysicio_exit_type()
        {
            if (this.rbtnAnalogIn.Checked)
            {
                return PHYSICIO_EXIT_TYPE.analogInput;
            }
            else if (this.rbtnAnalogOut.Checked)
            {
                return PHYSICIO_EXIT_TYPE.analogOutput;
            }
            else if (this.rbtnDigitalOut.Checked)
            {
                return PHYSICIO_EXIT_TYPE.digitalOutput;
            }
            else if (this.rbtnDigitalIn.Checked)
            {
                return PHYSICIO_EXIT_TYPE.digitalInput;
            }
            return PHYSICIO_EXIT_TYPE.undefined;
        }

        /// <summary>
        /// Same radio-button order as getCurrentPhysicio_exit_type, but when no button is checked
        /// this falls back to digitalOutput instead of an undefined value.
        /// </summary>
        private SCALE_COMPONENT_TYPE getCurrentScaleComponentType()
        {
            if (this.rbtnAnalogIn.Checked)
            {
                return SCALE_COMPONENT_TYPE.analogInput;
            }
            else if (this.rbtnAnalogOut.Checked)
            {
                return SCALE_COMPONENT_TYPE.analogOutput;
            }
            else if (this.rbtnDigitalOut.Checked)
            {
                return SCALE_COMPONENT_TYPE.digitalOutput;
            }
            else if (this.rbtnDigitalIn.Checked)
            {
                return SCALE_COMPONENT_TYPE.digitalInput;
            }
            return SCALE_COMPONENT_TYPE.digitalOutput;
        }

        /// <summary>
        /// Builds the scale-number choices for multiColumnCombo1 from the plant's active scale
        /// count, then lets the plant type override that list. If the count is -1, the list is left
        /// cleared and the combo is neither rebound nor given a new value.
        /// </summary>
        private void setupScaleCombo()
        {
            try
            {
                // The -1 start value is overwritten on the next lines; only the value read from
                // NoOfActiveScalesOnPlant matters.
                int numOfScale = -1;
                this.comboArrayList.Clear();
                numOfScale = ClientObjectHolder.Instance.NoOfActiveScalesOnPlant;
                if (numOfScale != -1)
                {
                    // Counts 1 to 5 add keys "1" up to that count; for example, a count of 3 gives
                    // entries "1", "2" and "3". A count of 0 adds "1" only on a hedge
                    // manufacturing plant. Any count above 5 or below -1 matches no case and
                    // leaves the list empty.
                    switch (numOfScale)
                    {
                        case 0:
                            if (this.coh.Plant_type == PLANT_TYPE.hedge_manufacturing_plant)
                            {
                                this.comboArrayList.Add(new System.Collections.DictionaryEntry("1", "1"));
                            }
                            break;
                        case 1:
                            this.comboArrayList.Add(new System.Collections.DictionaryEntry("1", "1"));
                            break;
                        case 2:
                            this.comboArrayList.Add(new System.Collections.DictionaryEntry("1", "1"));
                            this.comboArrayList.Add(new System.Collections.DictionaryEntry("2", "2"));
                            break;
                        case 3:
                            this.comboArrayList.Add(new System.Collections.DictionaryEntry("1", "1"));
                            this.comboArrayList.Add(new System.Collections.DictionaryEntry("2", "2"));
                            this.comboArrayList.Add(new System.Collections.DictionaryEntry("3", "3"));
                            break;
                        case 4:
                            this.comboArrayList.Add(new System.Collections.DictionaryEntry("1", "1"));
                            this.comboArrayList.Add(new System.Collections.DictionaryEntry("2", "2"));
                            this.comboArrayList.Add(new System.Collections.DictionaryEntry("3", "3"));
                            this.comboArrayList.Add(new System.Collections.DictionaryEntry("4", "4"));
                            break;
                        case 5:
                            this.comboArrayList.Add(new System.Collections.DictionaryEntry("1", "1"));
                            this.comboArrayList.Add(new System.Collections.DictionaryEntry("2", "2"));
                            this.comboArrayList.Add(new System.Collections.DictionaryEntry("3", "3"));
                            this.comboArrayList.Add(new System.Collections.DictionaryEntry("4", "4"));
                            this.comboArrayList.Add(new System.Collections.DictionaryEntry("5", "5"));
                            break;

                    }

                    // On a dairy farm plant the list is always reduced to the single entry "1",
                    // whatever the scale count was.
                    if (this.coh.Plant_type == PLANT_TYPE.dair_farm_plant)
                    {
                        this.comboArrayList.Clear();
                        this.comboArrayList.Add(new System.Collections.DictionaryEntry("1", "1"));
                    }

                    // On a feeding prep plant the count-based list is discarded and rebuilt from
                    // the plant definitions returned by getPlantDefinition(1).
                    if (this.coh.Plant_type == PLANT_TYPE.feeding_prep_plant)
                    {
                        this.comboArrayList.Clear();
                        PlantDefinitionList disList = null;
                        Result res = ClientObjectHolder.Instance.getPlantDefinition(1);
                        if (res.Succeed)
                        {
                            disList = (PlantDefinitionList)res.EntityObject;

                            for (int i = 0; i < disList.List.Count; i++)
                            {
                                PlantDefinition disPlant = (PlantDefinition)disList.List[i];
                                // Only definitions of the current plant type with Visible equal to
                                // 1 take part; all others are skipped.
                                if (disPlant.PlantType == this.coh.Plant_type && disPlant.Visible == 1)
                                {
                                    // Component names are compared case-insensitively with the
                                    // enum names. DistributionScale1 and DistributionScale2 both
                                    // produce key "1", so the list can hold two entries with the
                                    // same key but different translated labels.
                                    if (disPlant.ComponentName.ToUpper() == CLIENT_LANGUAGE.DistributionScale1.ToString().ToUpper() ||
                                        disPlant.ComponentName.ToUpper() == CLIENT_LANGUAGE.DistributionScale2.ToString().ToUpper())
                                    {
                                        this.comboArrayList.Add(new System.Collections.DictionaryEntry("1", "1 - " + this.coh.getConstText(disPlant.ComponentName.Trim(), ClientObjectHolder.Instance.getUser().Language)));
                                    }
                                    else if (disPlant.ComponentName.ToUpper() == CLIENT_LANGUAGE.DistributionScale3.ToString().ToUpper())
                                    {
                                        this.comboArrayList.Add(new System.Collections.DictionaryEntry("2", "2 - " + this.coh.getConstText(disPlant.ComponentName.Trim(), ClientObjectHolder.Instance.getUser().Language)));
                                    }
                                    else if (disPlant.ComponentName.ToUpper() == CLIENT_LANGUAGE.DistributionScale4.ToString().ToUpper())
                                    {
                                        this.comboArrayList.Add(new System.Collections.DictionaryEntry("3", "3 - " + this.coh.getConstText(disPlant.ComponentName.Trim(), ClientObjectHolder.Instance.getUser().Language)));
                                    }

                                }
                            }
                            // The entries come in the order of the definition list, so they are
                            // reordered with ComparerDictionaryEntry before binding.
                            this.comboArrayList.Sort(new ComparerDictionaryEntry());
                        }
                        else
                        {
                            // When the definitions cannot be loaded, the translated error is shown
                            // and the list stays empty, so the combo is not rebound below.
                            MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    // Binding and preselection happen only when the list has entries; with an
                    // empty list the combo keeps whatever binding and value it had before.
                    if (this.comboArrayList.Count > 0)
                    {
                        this.multiColumnCombo1.DropDownList.DataSource = comboArrayList;
                        this.multiColumnCombo1.DropDownList.DisplayMember = "Value";
                        this.multiColumnCombo1.DropDownList.ValueMember = "Key";
                        // RetrieveStructure creates columns from the DictionaryEntry properties.
                        // The next lines treat column 0 as Key, which is hidden, and column 1 as
                        // Value, which is shown 120 pixels wide.
                        this.multiColumnCombo1.DropDownList.RetrieveStructure();
                        this.multiColumnCombo1.DropDownList.Columns[1].Width = 120;
                        this.multiColumnCombo1.DropDownList.Columns[0].Visible = false;
                        // Preselects the first entry's Key. The code reads it back through the
                        // combo's own DataSource cast to ArrayList, so it relies on that
                        // reflecting the list just given to DropDownList.
                        this.multiColumnCombo1.Value = ((System.Collections.DictionaryEntry)((System.Collections.ArrayList)this.multiColumnCombo1.DataSource)[0]).Key;
                    }
                }
            }
            catch (Exception ba)
            {
                // A DataValidatingException, either thrown directly or wrapped as the inner
                // exception, goes to the translated validation message. Both branches pass the
                // outer exception to that method.
                if (ba != null && ba is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ba);
                }
                else if (ba != null && ba.InnerException != null && ba.InnerException is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ba);
                }
                else
                {
                    // Any other exception is written to the log with its stack trace first and
                    // then shown to the user as a plain error box.
                    GUI_Logger.Instance.logMessage("Message: " + ba.Message + "\nStackTrace: " + ba.StackTrace);
                    MessageBox.Show(ba.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Fills multiColumnCombo1 with the members of one enum, chosen by the current dry-feed
        /// view type, using coh.buildDictionaryEntryListWithEnums.
        /// </summary>
        private void setupComboForDryFeed()
        {
            try
            {
                this.comboArrayList.Clear();
                if (this.currentViewType == IO_SETTINGS_TYPE.DF_MIXSILO)
                {
                    // Assigns a new list instead of filling the cleared one, so anything still
                    // bound to the old list keeps that empty list until it is bound again below.
                    this.comboArrayList = coh.buildDictionaryEntryListWithEnums(typeof(DF_MIXSILO_INPUT_OUTPUT_TYPE));
                }
                // These are separate if statements rather than else-if, but currentViewType holds
                // one value, so at most one of them assigns the list.
                if (this.currentViewType == IO_SETTINGS_TYPE.DF_DELIVERY_PLANT_ONE)
                {
                    this.comboArrayList = coh.buildDictionaryEntryListWithEnums(typeof(DELIVERY_PLANT_ONE_INPUT_OUTPUT_TYPE));
                }
                if (this.currentViewType == IO_SETTINGS_TYPE.DF_DELIVERY_PLANT_TWO)
                {
                    this.comboArrayList = coh.buildDictionaryEntryListWithEnums(typeof(DELIVERY_PLANT_TWO_INPUT_OUTPUT_TYPE));
                }
                // DF_SECTION uses DF_SECTION_INPUT_OUTPUT_TYPE. DF_SECTIONSILO, below, uses an
                // input-only enum type.
                if (this.currentViewType == IO_SETTINGS_TYPE.DF_SECTION)
                {
                    this.comboArrayList = coh.buildDictionaryEntryListWithEnums(typeof(DF_SECTION_INPUT_OUTPUT_TYPE));
                }
                if (this.currentViewType == IO_SETTINGS_TYPE.DF_SECTIONSILO)
                {
                    this.comboArrayList = coh.buildDictionaryEntryListWithEnums(typeof(DF_SECTIONSILO_INPUT_TYPE));
                }
                if (this.currentViewType == IO_SETTINGS_TYPE.DF_DELIVERY_OUTLET)
                {
                    this.comboArrayList = coh.buildDictionaryEntryListWithEnums(typeof(DF_DELIVERY_OUTLET_INPUT_OUTPUT_TYPE));
                }

                // For a view type that matches none of the checks above, the list stays cleared
                // and the combo is not rebound, so it keeps its previous contents.
                if (this.comboArrayList.Count > 0)
                {
                    this.multiColumnCombo1.DropDownList.DataSource = comboArrayList;
                    this.multiColumnCombo1.DropDownList.DisplayMember = "Value";
                    this.multiColumnCombo1.DropDownList.ValueMember = "Key";
                    this.multiColumnCombo1.DropDownList.RetrieveStructure();
                    // The value column is 300 pixels wide here, against 120 in setupScaleCombo, to
                    // fit the enum-derived labels.
                    this.multiColumnCombo1.DropDownList.Columns[1].Width = 300;
                    this.multiColumnCombo1.DropDownList.Columns[0].Visible = false;
                    // As in setupScaleCombo, the first entry's Key becomes the selected value.
                    this.multiColumnCombo1.Value = ((System.Collections.DictionaryEntry)((System.Collections.ArrayList)this.multiColumnCombo1.DataSource)[0]).Key;
                }
            }
            catch (Exception ba)
            {
                // Same error handling as setupScaleCombo: validation errors are shown translated,
                // and anything else is logged and displayed.
                if (ba != null && ba is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ba);
                }
                else if (ba != null && ba.InnerException != null && ba.InnerException is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ba);
                }
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ba.Message + "\nStackTrace: " + ba.StackTrace);
                    MessageBox.Show(ba.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Fills multiColumnCombo1 with five fixed pipe states, each keyed by a PIPE_INPUT_OUTPUT
        /// member and labelled with text translated into the user's language.
        /// </summary>
        private void setupPipeCombo()
        {
            try
            {
                this.comboArrayList.Clear();
                this.comboArrayList.Add(new System.Collections.DictionaryEntry(PIPE_INPUT_OUTPUT.empty_pipe_full, this.coh.getConstText(CLIENT_LANGUAGE.EmtyPipeFull, ClientObjectHolder.Instance.getUser().Language)));
                this.comboArrayList.Add(new System.Collections.DictionaryEntry(PIPE_INPUT_OUTPUT.non_movement, this.coh.getConstText(CLIENT_LANGUAGE.noMovement, ClientObjectHolder.Instance.getUser().Language)));
                this.comboArrayList.Add(new System.Collections.DictionaryEntry(PIPE_INPUT_OUTPUT.follow_A, this.coh.getConstText(CLIENT_LANGUAGE.followA, ClientObjectHolder.Instance.getUser().Language)));
                this.comboArrayList.Add(new System.Collections.DictionaryEntry(PIPE_INPUT_OUTPUT.ready_to_feed, this.coh.getConstText(CLIENT_LANGUAGE.readyToFeed, ClientObjectHolder.Instance.getUser().Language)));
                this.comboArrayList.Add(new System.Collections.DictionaryEntry(PIPE_INPUT_OUTPUT.unloading, this.coh.getConstText(CLIENT_LANGUAGE.unloading, ClientObjectHolder.Instance.getUser().Language)));

                // The list always has five entries at this point, so this check does not stop the
                // binding here.
                if (this.comboArrayList.Count > 0)
                {
                    this.multiColumnCombo1.DropDownList.DataSource = this.comboArrayList;
                    this.multiColumnCombo1.DropDownList.DisplayMember = "Value";
                    // Unlike the scale and dry-feed combos, ValueMember is "Value", so the combo's
                    // value is the translated label and not the PIPE_INPUT_OUTPUT key. Code that
                    // reads it must compare against the translated text.
                    this.multiColumnCombo1.DropDownList.ValueMember = "Value";
                    this.multiColumnCombo1.DropDownList.RetrieveStructure();
                    this.multiColumnCombo1.DropDownList.Columns[1].Width = 300;
                    this.multiColumnCombo1.DropDownList.Columns[0].Visible = false;
                    // Preselects the first entry by its translated label, which matches the
                    // Value-based ValueMember set above.
                    this.multiColumnCombo1.Value = ((System.Collections.DictionaryEntry)((System.Collections.ArrayList)this.multiColumnCombo1.DataSource)[0]).Value;
                }
            }
            catch (Exception ba)
            {
                // Same error handling as the other setup methods in this class.
                if (ba != null && ba is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ba);
                }
                else if (ba != null && ba.InnerException != null && ba.InnerException is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ba);
                }
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ba.Message + "\nStackTrace: " + ba.StackTrace);
                    MessageBox.Show(ba.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Replaces cmbInputType with a newly built MultiColumnCombo in groupBox1 and fills it for
        /// the OUTLET, MIXSILO or AUGER view. Disposing the old instance first removes it from its
        /// parent, so repeated calls do not stack combos or TextChanged handlers.
        /// </summary>
        private void setupInputTypeCombo()
        {
            try
            {
                if (this.cmbInputType != null)
                {
                    this.cmbInputType.Dispose();
                }
                this.cmbInputType = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
                Janus.Windows.GridEX.GridEXLayout baseLayout = new Janus.Windows.GridEX.GridEXLayout();
                this.cmbInputType.BackColor = System.Drawing.SystemColors.Window;
                this.cmbInputType.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
                this.cmbInputType.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
                // The layout turns off editing, column headers, expandable groups and the group-by
                // box, so the drop-down works as a plain read-only pick list.
                baseLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage /" +
                    "><GridLineColor>ControlText</GridLineColor><GridLineStyle>Solid</GridLineStyle><" +
                    "AllowEdit>False</AllowEdit><ColumnHeaders>False</ColumnHeaders><ExpandableGroup" +
                    "s>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSelec" +
                    "tion>Highlight</HideSelection></GridEXLayoutData>";
                this.cmbInputType.DesignTimeLayout = baseLayout;
                this.cmbInputType.DisplayMember = "";
                this.cmbInputType.ForeColor = System.Drawing.SystemColors.WindowText;
                this.cmbInputType.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Middle;
                // The combo is placed at a fixed position in groupBox1 with a fixed 100 by 20
                // size.
                this.cmbInputType.Location = new System.Drawing.Point(424, 18);
                this.cmbInputType.Name = "cmbInputType";
                this.cmbInputType.Size = new System.Drawing.Size(100, 20);
                this.cmbInputType.TabIndex = 0;
                this.cmbInputType.ValueMember = "";
                this.groupBox1.Controls.Add(this.cmbInputType);

                // For the outlet view there are two choices: all exits, or the first half. Both
                // are stored with OUTLET_INPUT_TYPE keys and translated labels.
                if (this.currentViewType == IO_SETTINGS_TYPE.OUTLET)
                {
                    this.comboArrayList.Clear();
                    this.comboArrayList.Add(new System.Collections.DictionaryEntry(OUTLET_INPUT_TYPE.All, this.coh.getConstText(CLIENT_LANGUAGE.AllExits, ClientObjectHolder.Instance.getUser().Language)));
                    this.comboArrayList.Add(new System.Collections.DictionaryEntry(OUTLET_INPUT_TYPE.First_half, this.coh.getConstText(CLIENT_LANGUAGE.ExitHalfAndHalf, ClientObjectHolder.Instance.getUser().Language)));

                    this.cmbInputType.DropDownList.DataSource = comboArrayList;
                    this.cmbInputType.DropDownList.DisplayMember = "Value";
                    // As in setupPipeCombo, the bound value is the translated label, not the enum
                    // key.
                    this.cmbInputType.DropDownList.ValueMember = "Value";
                    this.cmbInputType.DropDownList.RetrieveStructure();
                    this.cmbInputType.DropDownList.Columns[1].Width = 300;
                    this.cmbInputType.DropDownList.Columns[0].Visible = false;
                    if (this.comboArrayList.Count > 0)
                    {
                        this.cmbInputType.Value = ((System.Collections.DictionaryEntry)((System.Collections.ArrayList)this.cmbInputType.DataSource)[0]).Value;
                        // Besides selecting the first label, the outlet branch stores that entry's
                        // key in current_OUTLET_INPUT_TYPE, which gives OUTLET_INPUT_TYPE.All at
                        // this point.
                        this.current_OUTLET_INPUT_TYPE = (OUTLET_INPUT_TYPE)((System.Collections.DictionaryEntry)((System.Collections.ArrayList)this.cmbInputType.DataSource)[0]).Key;
                    }

                }
                else if (this.currentViewType == IO_SETTINGS_TYPE.MIXSILO)
                {
                    this.comboArrayList.Clear();
                    this.comboArrayList.Add(new System.Collections.DictionaryEntry(MIXSILO_INPUT_TYPE.No_movement, this.coh.getConstText(CLIENT_LANGUAGE.MIXSILO_nomovement, ClientObjectHolder.Instance.getUser().Language)));
                    this.comboArrayList.Add(new System.Collections.DictionaryEntry(MIXSILO_INPUT_TYPE.Follow_feed, this.coh.getConstText(CLIENT_LANGUAGE.MIXSILO_followfeed, ClientObjectHolder.Instance.getUser().Language)));
                    this.comboArrayList.Add(new System.Collections.DictionaryEntry(MIXSILO_INPUT_TYPE.Mixing, this.coh.getConstText(CLIENT_LANGUAGE.MIXSILO_mixing, ClientObjectHolder.Instance.getUser().Language)));

                    this.cmbInputType.DropDownList.DataSource = comboArrayList;
                    this.cmbInputType.DropDownList.DisplayMember = "Value";
                    this.cmbInputType.DropDownList.ValueMember = "Value";
                    this.cmbInputType.DropDownList.RetrieveStructure();
                    this.cmbInputType.DropDownList.Columns[1].Width = 300;
                    this.cmbInputType.DropDownList.Columns[0].Visible = false;
                    if (this.comboArrayList.Count > 0)
                    {
                        this.cmbInputType.Value = ((System.Collections.DictionaryEntry)((System.Collections.ArrayList)this.cmbInputType.DataSource)[0]).Value;
                    }

                }
                else if (this.currentViewType == IO_SETTINGS_TYPE.AUGER)
                {
                    this.comboArrayList.Clear();
                    this.comboArrayList.Add(new System.Collections.DictionaryEntry(PIPE_INPUT_OUTPUT.auger_non_movement, this.coh.getConstText(CLIENT_LANGUAGE.AUGER_nomovement, ClientObjectHolder.Instance.getUser().Language)));
                    this.comboArrayList.Add(new System.Collections.DictionaryEntry(PIPE_INPUT_OUTPUT.auger_follow_feed, this.coh.getConstText(CLIENT_LANGUAGE.AUGER_followfeed, ClientObjectHolder.Instance.getUser().Language)));

                    this.cmbInputType.DropDownList.DataSource = comboArrayList;
                    this.cmbInputType.DropDownList.DisplayMember = "Value";
                    this.cmbInputType.DropDownList.ValueMember = "Value";
                    this.cmbInputType.DropDownList.RetrieveStructure();
                    this.cmbInputType.DropDownList.Columns[1].Width = 300;
                    this.cmbInputType.DropDownList.Columns[0].Visible = false;
                    if (this.comboArrayList.Count > 0)
                    {
                        this.cmbInputType.Value = ((System.Collections.DictionaryEntry)((System.Collections.ArrayList)this.cmbInputType.DataSource)[0]).Value;
                        // The auger field is set directly to auger_non_movement, which is the key
                        // of the first entry selected on the line above.
                        this.current_AUGER_INPUT_OUTPUT = PIPE_INPUT_OUTPUT.auger_non_movement;
                    }
                }
                // The handler is attached only after the initial Value has been set, so that first
                // selection does not pass through cmbInputType_TextChanged.
                this.cmbInputType.TextChanged += new EventHandler(this.cmbInputType_TextChanged);
                // The combo is made visible even when the view type matched none of the branches.
                // In that case it shows an empty, unbound drop-down.
                this.cmbInputType.Visible = true;
            }
            catch (Exception ba)
            {
                if (ba != null && ba is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ba);
                }
                else if (ba != null && ba.InnerException != null && ba.InnerException is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ba);
                }
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ba.Message + "\nStackTrace: " + ba.StackTrace);
                    MessageBox.Show(ba.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Only hides the combo and does not dispose it; the next setupInputTypeCombo call disposes
        /// it and builds a new one. The null check covers the case where setupInputTypeCombo has
        /// never run.
        /// </summary>
        private void hideInputTypeCombo()
        {
            if (this.cmbInputType != null)
            {
                this.cmbInputType.Visible = false;
            }
        }
    }

}
