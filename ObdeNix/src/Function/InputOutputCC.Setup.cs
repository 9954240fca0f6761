/*
 * Sets up the input/output settings control: it chooses which task-pane entries and grids suit the
 * current plant type, opens a starting view, and keeps the grid column layout of the open view in
 * the user's settings. setData runs the setup. It calls setupPCType for entry visibility, opens a
 * default view through a click handler, and subscribes to the IO update event. OnVisibleChanged
 * saves the layout and removes that handler on hide, and reselects an entry on show. The shared
 * field currentViewType decides which grid saveGridSettings reads. addCustomControlsToUserControl
 * stacks all grids in panel3, and visibility picks the one that shows.
 */
using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Xceed.Editors;
using Xceed.SmartUI;
using Xceed.SmartUI.UIStyle;
using Lanrarex.Ixvario.UI.Data;
using Lanrarex.Ixvario.UI.Function;
using Lanrarex.Ixvario.UI.Util;

namespace Lanrarex.Ixvario.UI.Function {
	public partial class InputOutputCC : Lanrarex.Ixvario.UI.Data.SuperCC {
        #region Setting the data
        /// <summary>
        /// Runs the whole setup in a fixed order: help, view reset, inherited work, entry
        /// visibility, scale combo, default view, permissions, event subscription and repaint. Any
        /// exception stops the remaining steps, so a failure in setupPCType, for example, leaves
        /// the default view unopened and the IO update event unsubscribed.
        /// </summary>
        public void setData() {
            try {
                setupHelpProvider();

                // Reset first so that a plant type matching no case in the switch below leaves the
                // view at NONE. saveGridSettings then falls to its default branch and stores
                // nothing when the control is hidden.
                currentViewType = IO_SETTINGS_TYPE.NONE;

                doInheritedWork();
                // Must run before the default view is opened, because the entries selected below
                // have to be visible already for the plant type.
                setupPCType();

                //combobox for ryk/ak/vægt
                setupScaleCombo();

                // MILL, SINGLEPATH and DF1 all open the intake-of-components view, and
                // LIQUIDMINERALS opens the scales grid. Any other plant type opens no view, and
                // currentViewType stays NONE.
                switch (coh.Plant_type) {
                    //added for IS2IO
                    case PLANT_TYPE.SINGLEPATH:
                        // Set before the handler is called, so the view type is already
                        // INTAKE_OF_COMPONENTS if the handler or a later save reads it.
                        currentViewType = IO_SETTINGS_TYPE.INTAKE_OF_COMPONENTS;
                        // Calling the click handler directly switches to the intake grid as if the
                        // user had clicked the entry, with null sender and event arguments.
                        taskIntakeOfComp_Click(null, null);
                        // The label takes the translated text only when hashLanguage holds the
                        // entry's key; otherwise it keeps whatever text it had before.
                        if (hashLanguage.ContainsKey(taskIntakeOfComp.Key)) lblSettingsType.Text = (string)hashLanguage[taskIntakeOfComp.Key];
                        // Highlights the intake entry in the task pane so the selection matches
                        // the grid that was just opened.
                        taskIntakeOfComp.Select();
                        break;
                    case PLANT_TYPE.MILL:
                        // Same steps as the SINGLEPATH case: intake view, translated label and
                        // selected intake entry.
                        currentViewType = IO_SETTINGS_TYPE.INTAKE_OF_COMPONENTS;
                        taskIntakeOfComp_Click(null, null);
                        if (hashLanguage.ContainsKey(taskIntakeOfComp.Key)) lblSettingsType.Text = (string)hashLanguage[taskIntakeOfComp.Key];
                        taskIntakeOfComp.Select();
                        break;
                    //added for IS2IO
                    //added for liquidplant
                    case PLANT_TYPE.LIQUIDMINERALS:
                        currentViewType = IO_SETTINGS_TYPE.LIQUID_MINERALS;
                        // The scale click handler opens the scales view and sets currentViewType to
                        // SCALE; only the label takes the liquid minerals entry's text.
                        taskScales_Click(null, null);
                        if (hashLanguage.ContainsKey(taskLiquidMinerals.Key)) lblSettingsType.Text = (string)hashLanguage[taskLiquidMinerals.Key];
                        // The scales entry is selected here, while OnVisibleChanged selects the
                        // liquid minerals entry when the control is shown again for this plant
                        // type.
                        taskScales.Select();
                        break;
                    //added for liquidplant
                    case PLANT_TYPE.DF1:
                        // DF1 opens the intake view like MILL and SINGLEPATH, but OnVisibleChanged
                        // has no DF1 case, so no entry is reselected when a DF1 control is shown
                        // again.
                        currentViewType = IO_SETTINGS_TYPE.INTAKE_OF_COMPONENTS;
                        taskIntakeOfComp_Click(null, null);
                        if (hashLanguage.ContainsKey(taskIntakeOfComp.Key)) lblSettingsType.Text = (string)hashLanguage[taskIntakeOfComp.Key];
                        taskIntakeOfComp.Select();
                        break;
                }

                //User permissions
                setupPermissions();

                // Each call adds one handler to the GuiDelegates event. OnVisibleChanged removes
                // one when the control is hidden after the start form has loaded.
                guiDelegate.ioViewLogicPhysicIOUpdateEvent += new GuiDelegates.IOViewLogicPhysicIOUpdateDelegate(guiDelegate_ioViewLogicPhysicIOUpdateEvent);

                //Dette refresher viewet så texterne i slideren kommer ned hvis man foer kommer fra 
                //fanebladene for tanke eller sektion
                Refresh();
                // Refresh invalidates the control and its children and redraws them, and Update
                // then paints any region still invalid before setData returns.
                Update();

            }
            catch (Exception e) {
                // The message and stack trace are logged and also shown to the user in a modal
                // box, and then setData returns normally without rethrowing.
                GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
                MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        #endregion

        #region Overridden methods
        /// <summary>
        /// Reacts to every show and hide of the control, including the hide caused by
        /// btnCancel_Click.
        /// </summary>
        protected override void OnVisibleChanged(System.EventArgs e) {
            // Runs the base handler first so the VisibleChanged event still reaches its
            // subscribers before the saving and reselecting below.
            base.OnVisibleChanged(e);

            // Visibility changes before the start form has loaded are ignored, so nothing is saved
            // or unsubscribed while the control is still being built.
            if (coh.StartFormIsLoaded) {
                if (!this.Visible) {
                    //Gem bredden for hver gridcontrol, som er visible
                    saveGridSettings();

                    // A new delegate for the same method on the same instance compares equal to
                    // the one added in setData, so this removes that subscription. If none is
                    // present, the removal does nothing.
                    guiDelegate.ioViewLogicPhysicIOUpdateEvent -= new GuiDelegates.IOViewLogicPhysicIOUpdateDelegate(guiDelegate_ioViewLogicPhysicIOUpdateEvent);
                }
                else {
                    // Focus goes to the task pane before an entry is selected, so the highlighted
                    // entry sits in the focused pane.
                    smartExplorerTaskPane1.Focus();
                    // Only the entry is reselected. The open grid and currentViewType are left as
                    // they were when the control was hidden.
                    switch (coh.Plant_type) {
                        case PLANT_TYPE.MILL:
                            taskIntakeOfComp.Select();
                            break;
                        case PLANT_TYPE.SINGLEPATH:
                            taskIntakeOfComp.Select();
                            break;
                        //added for liquidplant
                        case PLANT_TYPE.LIQUIDMINERALS:
                            taskLiquidMinerals.Select();
                            break;
                        //added for liquidplant
                    }
                }
            }
        }
        #endregion

        #region Help
        /// <summary>
		/// Sets the help file and keyword
		/// </summary>
		private void setupHelpProvider() {
            //Husk navigator skal angives pga. hvis man råber på f1 uden at vaelge en knap øverst til højre
            //åbnes den letrette hjaelp ved første gang

            helpProvider1.SetHelpKeyword(this, "InputOuputindstillinger.htm");

            // For each control the three calls turn on F1 help, name its topic page, and use
            // HelpNavigator.Topic to open that page directly. Controls not listed fall back to the
            // keyword set on the control itself.
            helpProvider1.SetShowHelp(btnCancel, true);
            helpProvider1.SetHelpKeyword(btnCancel, "Luk14.htm");
            helpProvider1.SetHelpNavigator(btnCancel, HelpNavigator.Topic);

            helpProvider1.SetShowHelp(rbtnDigitalOut, true);
            helpProvider1.SetHelpKeyword(rbtnDigitalOut, "IODigitaludgang.htm");
            helpProvider1.SetHelpNavigator(rbtnDigitalOut, HelpNavigator.Topic);

            helpProvider1.SetShowHelp(rbtnDigitalIn, true);
            helpProvider1.SetHelpKeyword(rbtnDigitalIn, "IODigitalindgang.htm");
            helpProvider1.SetHelpNavigator(rbtnDigitalIn, HelpNavigator.Topic);

            helpProvider1.SetShowHelp(rbtnAnalogOut, true);
            helpProvider1.SetHelpKeyword(rbtnAnalogOut, "IOAnalogudgang.htm");
            helpProvider1.SetHelpNavigator(rbtnAnalogOut, HelpNavigator.Topic);

            helpProvider1.SetShowHelp(rbtnAnalogIn, true);
            helpProvider1.SetHelpKeyword(rbtnAnalogIn, "IOAnalogindgang.htm");
            helpProvider1.SetHelpNavigator(rbtnAnalogIn, HelpNavigator.Topic);

            helpProvider1.SetShowHelp(multiColumnCombo1, true);
            helpProvider1.SetHelpKeyword(multiColumnCombo1, "Type.htm");
            helpProvider1.SetHelpNavigator(multiColumnCombo1, HelpNavigator.Topic);
        }
        #endregion

        #region Save grid column settings
        /// <summary>
        /// Uses currentViewType to choose the grid whose column settings are read into the shared
        /// gridSettings field. The string is stored in the matching user property only when it is
        /// neither null nor "###". NONE and any view without a case here fall to the default branch
        /// and save nothing.
        /// </summary>
        void saveGridSettings() {
            switch (currentViewType) {
                case IO_SETTINGS_TYPE.ALL:
                    gridSettings = gridTaskAllInputOutput._getAllColumnSettings();
                    // A null result or the value "###" leaves the user's stored layout untouched
                    // and sends nothing.
                    if (gridSettings != null && gridSettings != "###") {
                        coh.getUser().Guisettings_taskAllInputOutput = gridSettings;
                        // Each save sends the whole user entity with status CHANGED, not just the
                        // one settings property.
                        sendChangedUserData(EntityType.USER, coh.getUser(), Status.CHANGED);
                    }
                    break;
                case IO_SETTINGS_TYPE.COMPONENT_EQUIPMENT:
                    gridSettings = gridTaskComponentEquip._getAllColumnSettings();
                    if (gridSettings != null && gridSettings != "###") {
                        coh.getUser().Guisettings_taskComponentEquip = gridSettings;
                        sendChangedUserData(EntityType.USER, coh.getUser(), Status.CHANGED);
                    }
                    break;
                case IO_SETTINGS_TYPE.FEED_VALVE_GROUPS:
                    gridSettings = gridTaskFeedingvalve._getAllColumnSettings();
                    if (gridSettings != null && gridSettings != "###") {
                        coh.getUser().Guisettings_taskFeedingvalve = gridSettings;
                        sendChangedUserData(EntityType.USER, coh.getUser(), Status.CHANGED);
                    }
                    break;
                case IO_SETTINGS_TYPE.INTAKE_OF_COMPONENTS:
                    gridSettings = gridTaskIntakeOfComp._getAllColumnSettings();
                    if (gridSettings != null && gridSettings != "###") {
                        coh.getUser().Guisettings_taskIntakeOfComp = gridSettings;
                        sendChangedUserData(EntityType.USER, coh.getUser(), Status.CHANGED);
                    }
                    break;
                case IO_SETTINGS_TYPE.LIGHT_IN_PIGGERY:
                    gridSettings = gridTaskLight._getAllColumnSettings();
                    if (gridSettings != null && gridSettings != "###") {
                        coh.getUser().Guisettings_taskLight = gridSettings;
                        sendChangedUserData(EntityType.USER, coh.getUser(), Status.CHANGED);
                    }
                    break;
                case IO_SETTINGS_TYPE.PIPE_CIRCUITS_VALVES:
                    gridSettings = gridTaskPipeCircuits._getAllColumnSettings();
                    if (gridSettings != null && gridSettings != "###") {
                        coh.getUser().Guisettings_taskPipeCircuits = gridSettings;
                        sendChangedUserData(EntityType.USER, coh.getUser(), Status.CHANGED);
                    }
                    break;
                case IO_SETTINGS_TYPE.PREPARATION_OF_COMPONENTS:
                    gridSettings = gridTaskPrepOfComp._getAllColumnSettings();
                    if (gridSettings != null && gridSettings != "###") {
                        coh.getUser().Guisettings_taskPrepOfComp = gridSettings;
                        sendChangedUserData(EntityType.USER, coh.getUser(), Status.CHANGED);
                    }
                    break;
                case IO_SETTINGS_TYPE.SCALE:
                    gridSettings = gridTaskScales._getAllColumnSettings();
                    if (gridSettings != null && gridSettings != "###") {
                        coh.getUser().Guisettings_taskScales = gridSettings;
                        sendChangedUserData(EntityType.USER, coh.getUser(), Status.CHANGED);
                    }
                    break;
                case IO_SETTINGS_TYPE.SILO:
                    gridSettings = gridTaskSilo._getAllColumnSettings();
                    if (gridSettings != null && gridSettings != "###") {
                        coh.getUser().Guisettings_taskSilo = gridSettings;
                        sendChangedUserData(EntityType.USER, coh.getUser(), Status.CHANGED);
                    }
                    break;
                //Added for liquidplant - save settings for
                //liquid minerals view
                case IO_SETTINGS_TYPE.LIQUID_MINERALS:
                    // Stores into the liquid minerals property of the user, so this layout is kept
                    // apart from the scales grid layout.
                    gridSettings = gridTaskLiquidMinerals._getAllColumnSettings();
                    if (gridSettings != null && gridSettings != "###") {
                        coh.getUser().Guisettings_taskLiquidMinerals = gridSettings;
                        sendChangedUserData(EntityType.USER, coh.getUser(), Status.CHANGED);
                    }
                    break;
                //Added for liquidplant
                case IO_SETTINGS_TYPE.SECTION_WATER:
                    gridSettings = gridTaskSectionWater._getAllColumnSettings();
                    if (gridSettings != null && gridSettings != "###") {
                        coh.getUser().Guisettings_taskSectionWater = gridSettings;
                        sendChangedUserData(EntityType.USER, coh.getUser(), Status.CHANGED);
                    }
                    break;
                case IO_SETTINGS_TYPE.SECTION_TEMPERATURE:
                    gridSettings = gridTaskSectionTemperature._getAllColumnSettings();
                    if (gridSettings != null && gridSettings != "###") {
                        coh.getUser().Guisettings_taskSectionTemperature = gridSettings;
                        sendChangedUserData(EntityType.USER, coh.getUser(), Status.CHANGED);
                    }
                    break;
                //added for IS2IO    
                case IO_SETTINGS_TYPE.OUTLET:
                    // This and the two following cases cover the outlet, auger and mix silo grids
                    // that setupPCType shows for MILL plants.
                    gridSettings = gridTaskOutlet._getAllColumnSettings();
                    if (gridSettings != null && gridSettings != "###") {
                        coh.getUser().Guisettings_taskOutlet = gridSettings;
                        sendChangedUserData(EntityType.USER, coh.getUser(), Status.CHANGED);
                    }
                    break;
                case IO_SETTINGS_TYPE.AUGER:
                    gridSettings = gridTaskAuger._getAllColumnSettings();
                    if (gridSettings != null && gridSettings != "###") {
                        coh.getUser().Guisettings_taskAuger = gridSettings;
                        sendChangedUserData(EntityType.USER, coh.getUser(), Status.CHANGED);
                    }
                    break;
                case IO_SETTINGS_TYPE.MIXSILO:
                    gridSettings = gridTaskMixSilo._getAllColumnSettings();
                    if (gridSettings != null && gridSettings != "###") {
                        coh.getUser().Guisettings_taskMixSilo = gridSettings;
                        sendChangedUserData(EntityType.USER, coh.getUser(), Status.CHANGED);
                    }
                    break;
                //added for IS2IO    
                default:
                    // The DF grids added in addCustomControlsToUserControl have no case in this
                    // switch.
                    break;
            }
        }
        #endregion

        #region Add custom controls to user control
        // This method adds custom controls
        void addCustomControlsToUserControl() {
            // Adds all 21 grids to panel3. Because every grid is docked to fill, they overlap in
            // the same area, and only their Visible flags decide which one the user sees.
            panel3.Controls.Add(gridTaskAllInputOutput);
            panel3.Controls.Add(gridTaskComponentEquip);
            panel3.Controls.Add(gridTaskPrepOfComp);
            panel3.Controls.Add(gridTaskIntakeOfComp);
            panel3.Controls.Add(gridTaskFeedingvalve);
            panel3.Controls.Add(gridTaskLight);
            panel3.Controls.Add(gridTaskPipeCircuits);
            panel3.Controls.Add(gridTaskScales);
            panel3.Controls.Add(gridTaskSilo);
            panel3.Controls.Add(gridTaskLiquidMinerals); // Added for Liquid minerals
            panel3.Controls.Add(gridTaskSectionWater); // Added for Liquid minerals
            panel3.Controls.Add(gridTaskSectionTemperature); // Added for Liquid minerals
            panel3.Controls.Add(gridTaskOutlet); // Added for Is2IO
            panel3.Controls.Add(gridTaskAuger); // Added for Is2IO
            panel3.Controls.Add(gridTaskMixSilo); // Added for Is2IO
            panel3.Controls.Add(gridTaskDF_MixSilo); // Added for Df1
            panel3.Controls.Add(gridTaskDF_DeliveryPlantOne); // Added for Df1
            panel3.Controls.Add(gridTaskDF_DeliveryPlantTwo); // Added for Df1
            panel3.Controls.Add(gridTaskDF_Section); // Added for Df1
            panel3.Controls.Add(gridTaskDF_SectionSilo); // Added for Df1
            panel3.Controls.Add(gridTaskDF_DeliveryOutlet); // Added for Df1
            
            // Fill docking makes each grid take all of panel3, so switching views only needs a
            // change of visibility and no change of layout.
            gridTaskAllInputOutput.Dock = DockStyle.Fill;
            gridTaskComponentEquip.Dock = DockStyle.Fill;
            gridTaskPrepOfComp.Dock = DockStyle.Fill;
            gridTaskIntakeOfComp.Dock = DockStyle.Fill;
            gridTaskFeedingvalve.Dock = DockStyle.Fill;
            gridTaskLight.Dock = DockStyle.Fill;
            gridTaskPipeCircuits.Dock = DockStyle.Fill;
            gridTaskScales.Dock = DockStyle.Fill;
            gridTaskSilo.Dock = DockStyle.Fill;
            gridTaskLiquidMinerals.Dock = DockStyle.Fill; // Added for Liquid minerals
            gridTaskSectionWater.Dock = DockStyle.Fill; // Added for Liquid minerals
            gridTaskSectionTemperature.Dock = DockStyle.Fill; // Added for Liquid minerals
            gridTaskOutlet.Dock = DockStyle.Fill; // Added for Is2IO
            gridTaskAuger.Dock = DockStyle.Fill; // Added for Is2IO
            gridTaskMixSilo.Dock = DockStyle.Fill; // Added for Is2IO
            gridTaskDF_MixSilo.Dock = DockStyle.Fill; // Added for Df1
            gridTaskDF_DeliveryPlantOne.Dock = DockStyle.Fill; // Added for Df1
            gridTaskDF_DeliveryPlantTwo.Dock = DockStyle.Fill; // Added for Df1
            gridTaskDF_Section.Dock = DockStyle.Fill; // Added for Df1
            gridTaskDF_SectionSilo.Dock = DockStyle.Fill; // Added for Df1
            gridTaskDF_DeliveryOutlet.Dock = DockStyle.Fill; // Added for Df1

            
            gridTaskAllInputOutput.Visible = false;
            gridTaskComponentEquip.Visible = false;
            gridTaskPrepOfComp.Visible = false;
            // The intake grid is the only one that starts visible, which matches the intake view
            // setData opens for MILL, SINGLEPATH and DF1 plants.
            gridTaskIntakeOfComp.Visible = true; 
            gridTaskFeedingvalve.Visible = false;
            gridTaskLight.Visible = false;
            gridTaskPipeCircuits.Visible = false;
            gridTaskScales.Visible = false;
            gridTaskSilo.Visible = false;
            gridTaskLiquidMinerals.Visible = false; // Added for Liquid minerals
            gridTaskSectionWater.Visible = false; // Added for Liquid minerals
            gridTaskSectionTemperature.Visible = false; // Added for Liquid minerals
            gridTaskOutlet.Visible = false; // Added for Is2IO
            gridTaskAuger.Visible = false; // Added for Is2IO
            gridTaskMixSilo.Visible = false; // Added for Is2IO
            gridTaskDF_MixSilo.Visible = false; // Added for Df1
            gridTaskDF_DeliveryPlantOne.Visible = false; // Added for Df1
            gridTaskDF_DeliveryPlantTwo.Visible = false; // Added for Df1
            gridTaskDF_Section.Visible = false; // Added for Df1
            gridTaskDF_SectionSilo.Visible = false; // Added for Df1
            gridTaskDF_DeliveryOutlet.Visible = false; // Added for Df1

            // Every grid gets its context menu enabled here, whatever the plant type.
            gridTaskAllInputOutput._ShowContextmenu = true;
            gridTaskComponentEquip._ShowContextmenu = true;
            gridTaskPrepOfComp._ShowContextmenu = true;
            gridTaskIntakeOfComp._ShowContextmenu = true; 
            gridTaskFeedingvalve._ShowContextmenu = true;
            gridTaskLight._ShowContextmenu = true;
            gridTaskPipeCircuits._ShowContextmenu = true;
            gridTaskScales._ShowContextmenu = true;
            gridTaskSilo._ShowContextmenu = true;
            gridTaskLiquidMinerals._ShowContextmenu = true; // Added for Liquid minerals
            gridTaskSectionWater._ShowContextmenu = true; // Added for Liquid minerals
            gridTaskSectionTemperature._ShowContextmenu = true; // Added for Liquid minerals
            gridTaskOutlet._ShowContextmenu = true; // Added for Is2IO
            gridTaskAuger._ShowContextmenu = true; // Added for Is2IO
            gridTaskMixSilo._ShowContextmenu = true; // Added for Is2IO
            gridTaskDF_MixSilo._ShowContextmenu = true; // Added for Df1
            gridTaskDF_DeliveryPlantOne._ShowContextmenu = true; // Added for Df1
            gridTaskDF_DeliveryPlantTwo._ShowContextmenu = true; // Added for Df1
            gridTaskDF_Section._ShowContextmenu = true; // Added for Df1
            gridTaskDF_SectionSilo._ShowContextmenu = true; // Added for Df1
            gridTaskDF_DeliveryOutlet._ShowContextmenu = true; // Added for Df1

            // Permissions are applied here after the grids exist, and setData applies them again
            // after the default view is opened.
            setupPermissions();
        }
        #endregion

        #region Make the appropriate types visible
        /// <summary>
        /// Hides the six DF entries first so that only the DF1 case turns them back on. The switch
        /// then sets each remaining entry's visibility for the plant type, and any plant type
        /// without a case keeps the other entries as they were.
        /// </summary>
        private void setupPCType() {
            taskDF_Section.Visible = false;
            taskSectionSilo.Visible = false;
            taskDF_MixSilo.Visible = false;
            taskDeliveryOutlet.Visible = false;
            taskDeliveryPlantOne.Visible = false;
            taskDeliveryPlantTwo.Visible = false;
            
            switch(coh.Plant_type) {
                //Added for Df1
                case PLANT_TYPE.DF1:
                    // DF1 shows the general entries together with feeding valve, scales, silo and
                    // the two section entries, plus all six DF entries. It hides light, pipe
                    // circuits, liquid minerals and the mix/outlet entries.
                    taskAllInputOutput.Visible = true;
                    taskComponentEquip.Visible = true;
                    taskPrepOfComp.Visible = true;
                    taskIntakeOfComp.Visible = true;

                    taskFeedingvalve.Visible = true;
                    taskLight.Visible = false;
                    taskPipeCircuits.Visible = false;
                    taskScales.Visible = true;
                    taskSilo.Visible = true;
                    taskSectionTemperature.Visible = true;
                    taskSectionWater.Visible = true;
                    taskLiquidMinerals.Visible = false;
                    taskOutlet.Visible = false; // MIX/OUTLET
                    taskAuger.Visible = false; // MIX/OUTLET
                    taskMixSilo.Visible = false; // MIX/OUTLET
                    taskDF_Section.Visible = true; // DF
                    taskSectionSilo.Visible = true; // DF
                    taskDF_MixSilo.Visible = true; // DF
                    taskDeliveryOutlet.Visible = true; // DF
                    taskDeliveryPlantOne.Visible = true; // DF
                    taskDeliveryPlantTwo.Visible = true; // DF
            
                    break;
                //Added for Df1
                //added for IS2IO
                case PLANT_TYPE.SINGLEPATH:
                    // SINGLEPATH shows the general entries plus feeding valve, light, pipe
                    // circuits, scales, silo and both section entries. It hides liquid minerals
                    // and the three mix/outlet entries.
                    taskAllInputOutput.Visible = true;
                    taskComponentEquip.Visible = true;
                    taskPrepOfComp.Visible = true;
                    taskIntakeOfComp.Visible = true;

                    taskFeedingvalve.Visible = true;
                    taskLight.Visible = true;
                    taskPipeCircuits.Visible = true;
                    taskScales.Visible = true;
                    taskSilo.Visible = true;
                    taskSectionTemperature.Visible = true;
                    taskSectionWater.Visible = true;
                    taskLiquidMinerals.Visible = false;
                    taskOutlet.Visible = false; // MIX/OUTLET
                    taskAuger.Visible = false; // MIX/OUTLET
                    taskMixSilo.Visible = false; // MIX/OUTLET
            
                    break;
                //added for IS2IO

                //added for liquidplants
                case PLANT_TYPE.LIQUIDMINERALS:
                    // LIQUIDMINERALS hides everything except two entries: scales, which setData
                    // selects, and liquid minerals, which OnVisibleChanged selects.
                    taskAllInputOutput.Visible = false;
                    taskComponentEquip.Visible = false;
                    taskPrepOfComp.Visible = false;
                    taskIntakeOfComp.Visible = false;

                    taskFeedingvalve.Visible = false;
                    taskLight.Visible = false;
                    taskPipeCircuits.Visible = false;
                    taskScales.Visible = true;
                    taskSilo.Visible = false;
                    taskSectionTemperature.Visible = false;
                    taskSectionWater.Visible = false;
                    taskLiquidMinerals.Visible = true;
                    taskOutlet.Visible = false; // MIX/OUTLET
                    taskAuger.Visible = false; // MIX/OUTLET
                    taskMixSilo.Visible = false; // MIX/OUTLET

                    break;
                //added for liquidplants
                case PLANT_TYPE.MILL:
                    // MILL shows the general entries, scales, silo and the three mix/outlet
                    // entries, whose grids saveGridSettings also handles. It hides feeding valve,
                    // light, pipe circuits, both section entries and liquid minerals.
                    taskAllInputOutput.Visible = true;
                    taskComponentEquip.Visible = true;
                    taskPrepOfComp.Visible = true;
                    taskIntakeOfComp.Visible = true;

                    taskFeedingvalve.Visible = false;
                    taskLight.Visible = false;
                    taskPipeCircuits.Visible = false;
                    taskScales.Visible = true;
                    taskSilo.Visible = true;
                    taskSectionTemperature.Visible = false;
                    taskSectionWater.Visible = false;
                    taskLiquidMinerals.Visible = false;
                    taskOutlet.Visible = true; // MIX/OUTLET
                    taskAuger.Visible = true; // MIX/OUTLET
                    taskMixSilo.Visible = true; // MIX/OUTLET

                    break;
            }
        }
        #endregion

        #region Navigation and close
        /// <summary>
        /// Hides the form if canceled
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // Unsubscribes from the entity before hiding. The Hide call then raises
            // OnVisibleChanged, which, once the start form is loaded, saves the current grid
            // layout and removes the IO update handler.
            unsubscribeFromEntity();
            this.Hide();
        }
        #endregion


    }
}
