/*
 * Switches the IO settings screen between task views (auger, mix silo and the dry feed plant
 * parts) and filters the shown grid by IO kind and by the input or component type picked in a
 * combo. The handlers follow one pattern: call saveGridSettings, update shared state fields
 * (currentViewType, currentPhysicio_exit_type, currentScaleComponentType and the per-view
 * current_* selectors), then call buildGrid to redraw from that state. The handlingTaskClick flag
 * links the auger and mix silo task clicks to cmbInputType_TextChanged, so a combo change made
 * while switching views does not trigger its own rebuild. Every handler reports errors the same
 * way: a DataValidatingException, thrown directly or carried as InnerException, gets the
 * translated validation message, and anything else is logged with its stack trace and shown in a
 * message box.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

using System.Windows.Forms;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;

using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.Util;
using Lanrarex.Ixvario.UI.Grid;
using Lanrarex.Ixvario.UI.Data;




using ComInterfaces;


namespace Lanrarex.Ixvario.UI.Function
{
    public partial class InputOutputCC : SuperCC
    {

        #region Control events

        #region Select a task to edit.

        /// <summary>
        /// Shows the auger grid with digital in and digital out as the only IO choices, and digital
        /// out preselected. Passing null for both sender and e lets code call this without a real
        /// click; the label then takes the auger task's own text.
        /// </summary>
        private void taskAuger_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            try
            {
                // While this flag is true, cmbInputType_TextChanged records the selected input
                // type but does not rebuild the grid, so the grid is built once, below, when the
                // view type is settled. The radio button change below may still rebuild the grid
                // of the view being left.
                handlingTaskClick = true;

                // The wait cursor stays up until the finally block below, which restores it on
                // success and on error alike.
                this.Cursor = Cursors.WaitCursor;


                // Runs before the visible grid and currentViewType change below, so it still sees
                // the view being left.
                saveGridSettings();
                // Resetting all task fonts first leaves the bold font set below on the chosen task
                // alone.
                resetFontOnAllTasks();
                hideAllGrids();


                gridTaskAuger.Visible = true;
                taskAuger.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));


                // Only the case where both arguments are null uses the fallback. A real click
                // passes the clicked task as sender, and its text is used.
                if (sender == null && e == null)
                {
                    lblSettingsType.Text = taskAuger.Text;
                }
                else
                    lblSettingsType.Text = (sender as Xceed.SmartUI.Controls.ExplorerTaskPane.Task).Text;


                // The auger view uses the IO-type radio buttons, not the help controls, so the
                // help controls are hidden and only the two digital buttons are offered.
                showOrHideAllHelpControl(false);
                rbtnDigitalIn.Visible = true;
                rbtnDigitalOut.Visible = true;
                rbtnAnalogOut.Visible = false;
                rbtnAnalogIn.Visible = false;

                // In WinForms, setting Checked to the value it already has raises no
                // CheckedChanged, so the final rebuild is not left to the radio button handler.
                rbtnDigitalOut.Checked = true;

                // This is set after the radio change, so any CheckedChanged handler fired above
                // still saw the previous view type.
                currentViewType = IO_SETTINGS_TYPE.AUGER;

                currentPhysicio_exit_type = getCurrentPhysicio_exit_type();

                // Cleared before buildGrid, so from now on cmbInputType_TextChanged rebuilds the
                // grid again on its own.
                handlingTaskClick = false;

                buildGrid();
            }
            catch (Exception ex)
            {
                // Note: when a DataValidatingException is carried as InnerException, the outer
                // exception is what gets passed to showDataValidatingExceptionTranslated.
                if(ex != null && ex is DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)                
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);                
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    System.Windows.Forms.MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            finally
            {
                // Restores the cursor on both paths. handlingTaskClick is not reset here, so an
                // exception thrown before the flag is cleared leaves it true.
                this.Cursor = Cursors.Default;
            }

        }

        /// <summary>
        /// Works like taskAuger_Click, but offers only the digital input radio button and fills the
        /// input-type combo for the mix silo.
        /// </summary>
        private void taskMixSilo_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            try
            {
                handlingTaskClick = true;

                this.Cursor = Cursors.WaitCursor;


                saveGridSettings();
                resetFontOnAllTasks();
                hideAllGrids();


                gridTaskMixSilo.Visible = true;
                taskMixSilo.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));

                if (sender == null && e == null)
                {
                    lblSettingsType.Text = taskMixSilo.Text;
                }
                else
                    lblSettingsType.Text = (sender as Xceed.SmartUI.Controls.ExplorerTaskPane.Task).Text;



                showOrHideAllHelpControl(false);
                rbtnDigitalIn.Visible = true;
                rbtnDigitalOut.Visible = false;
                rbtnAnalogOut.Visible = false;
                rbtnAnalogIn.Visible = false;

                // If digital in was already checked, no CheckedChanged is raised, so the rebuild
                // below still happens exactly once.
                rbtnDigitalIn.Checked = true;

                currentViewType = IO_SETTINGS_TYPE.MIXSILO;

                currentPhysicio_exit_type = getCurrentPhysicio_exit_type();

                // Called after currentViewType becomes MIXSILO, because cmbInputType_TextChanged
                // uses currentViewType to decide which current_* field it sets.
                setupInputTypeCombo();

                // setupInputTypeCombo attaches cmbInputType_TextChanged only after setting the
                // combo's value, so filling it changes no current type. The flag is cleared
                // before buildGrid so later edits in the input type combo rebuild the grid again.
                handlingTaskClick = false;

                buildGrid();
            }
            catch (Exception ex)
            {
                if(ex != null && ex is DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)                
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);                
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    System.Windows.Forms.MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            finally
            {
                // Same cursor restore as in taskAuger_Click.
                this.Cursor = Cursors.Default;
            }

        }

        /// <summary>
        /// Each dry feed task handler passes its own grid, task item and view type to
        /// taskClickHelper.
        /// </summary>
        private void taskDF_Mixsilo_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            taskClickHelper(sender, gridTaskDF_MixSilo, taskDF_MixSilo, IO_SETTINGS_TYPE.DF_MIXSILO);
        }

        private void taskDeliveryPlantOne_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            taskClickHelper(sender, gridTaskDF_DeliveryPlantOne, taskDeliveryPlantOne, IO_SETTINGS_TYPE.DF_DELIVERY_PLANT_ONE);

        }

        private void taskDeliveryPlantTwo_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            taskClickHelper(sender, gridTaskDF_DeliveryPlantTwo, taskDeliveryPlantTwo, IO_SETTINGS_TYPE.DF_DELIVERY_PLANT_TWO);
        }

        private void taskDF_Section_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            taskClickHelper(sender, gridTaskDF_Section, taskDF_Section, IO_SETTINGS_TYPE.DF_SECTION);
        }

        private void taskSectionSilo_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            taskClickHelper(sender, gridTaskDF_SectionSilo, taskSectionSilo, IO_SETTINGS_TYPE.DF_SECTIONSILO);
        }

        private void taskDeliveryOutlet_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            taskClickHelper(sender, gridTaskDF_DeliveryOutlet, taskDeliveryOutlet, IO_SETTINGS_TYPE.DF_DELIVERY_OUTLET);
        }

        //A helper Task_Click function for the dry feed plant components
        private void taskClickHelper(object sender, Grid.Grid grid, Xceed.SmartUI.Controls.ExplorerTaskPane.Task task, IO_SETTINGS_TYPE viewType)
        {
            try
            {
                // Unlike the auger and mix silo handlers, this path leaves the radio buttons
                // alone. The dry feed views are filtered through multiColumnCombo1, which is set
                // up below.
                this.Cursor = Cursors.WaitCursor;

                saveGridSettings();
                hideAllGrids();

                // The chosen grid is shown before the task fonts are reset. The two steps do not
                // depend on each other.
                grid.Visible = true;
                resetFontOnAllTasks();

                task.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));

                // There is no null-sender fallback here. A null sender throws a
                // NullReferenceException on this line, and the catch below logs it and shows it as
                // an error.
                lblSettingsType.Text = (sender as Xceed.SmartUI.Controls.ExplorerTaskPane.Task).Text;

                showOrHideAllHelpControl(false);

                // multiColumnCombo1 is widened to 300 and moved to X 8, while lblText is hidden
                // below.
                multiColumnCombo1.Width = 300;
                // Location returns a copy of a Point struct, so X is changed on the copy and the
                // copy is assigned back. Setting X directly on the property would not move the
                // control.
                Point location = multiColumnCombo1.Location;
                location.X = 8;
                multiColumnCombo1.Location = location;

                lblText.Visible = false;
                multiColumnCombo1.Visible = true;

                // Set before setupComboForDryFeed and buildGrid, so both work with the new view
                // type.
                currentViewType = viewType;

                setupComboForDryFeed();

                buildGrid();
            }
            catch (Exception ex)
            {
                // Same validation-or-log error handling as the task handlers above.
                if(ex != null && ex is DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)                
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);                
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    System.Windows.Forms.MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            finally
            {
                // Restores the cursor even when the switch fails partway.
                this.Cursor = Cursors.Default;
            }
        }
        #endregion

        #region IO Type Selections

        /// <summary>
        /// Sets the exit type and scale component type to digital output. These fields are written
        /// even when this event reports the button being unchecked.
        /// </summary>
        private void rbtnDigitalOut_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                saveGridSettings();

                currentPhysicio_exit_type = PHYSICIO_EXIT_TYPE.DIGITAL_EXIT;
                currentScaleComponentType = SCALE_COMPONENT_TYPE.digitalOutput;

                // In the outlet view, choosing digital output hides the input-type combo. This
                // runs whether the event reports a check or an uncheck.
                if (currentViewType == IO_SETTINGS_TYPE.OUTLET)
                    hideInputTypeCombo();

                // Switching buttons in a radio group raises CheckedChanged for the button turned
                // off and for the one turned on. Rebuilding only for the checked one builds the
                // grid once per switch.
                if ((sender as RadioButton).Checked)
                    buildGrid();
            }
            catch (Exception ex)
            {
                if(ex != null && ex is DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)                
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);                
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    System.Windows.Forms.MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Sets the state fields to digital input. While the button is checked, it refills the
        /// input-type combo for the views that have one; when it is unchecked in the dry feed auger
        /// view, it hides that combo.
        /// </summary>
        private void rbtnDigitalIn_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                saveGridSettings();

                currentPhysicio_exit_type = PHYSICIO_EXIT_TYPE.DIGITAL_INPUT;
                currentScaleComponentType = SCALE_COMPONENT_TYPE.digitalInput;

                // The input-type combo is filled only for the outlet view, the mix silo view and
                // the auger view in a dry feed plant. Other views get only the rebuild.
                if ((sender as RadioButton).Checked)
                    if (currentViewType == IO_SETTINGS_TYPE.OUTLET ||
                        currentViewType == IO_SETTINGS_TYPE.MIXSILO ||
                        (coh.Plant_type == PLANT_TYPE.Dry_Feed_Plant && currentViewType == IO_SETTINGS_TYPE.AUGER))
                        setupInputTypeCombo();
                        

                // As with digital out, only the checked button rebuilds the grid.
                if ((sender as RadioButton).Checked)
                    buildGrid();

                #region
                // When the auger view in a dry feed plant switches away from digital input, the
                // input-type combo is hidden. The null check covers a combo that was never
                // created.
                if (!(sender as RadioButton).Checked &&
                coh.Plant_type == PLANT_TYPE.Dry_Feed_Plant &&
                currentViewType == IO_SETTINGS_TYPE.AUGER &&
                cmbInputType != null)
                    cmbInputType.Visible = false;
                #endregion

            }
            catch (Exception ex)
            {
                // Same validation-or-log error handling as the other handlers.
                if(ex != null && ex is DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)                
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);                
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    System.Windows.Forms.MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        public void SetnalogOut()
        {
            
        }

        /// <summary>
        /// Sets the state fields to analog output and rebuilds only when the button is checked. The
        /// unchecking event still overwrites the state fields.
        /// </summary>
        private void rbtnAnalogOut_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                saveGridSettings();

                currentPhysicio_exit_type = PHYSICIO_EXIT_TYPE.ANALOG_EXIT;
                currentScaleComponentType = SCALE_COMPONENT_TYPE.analogOutput;
                
                if ((sender as RadioButton).Checked)
                    buildGrid();
            }
            catch (Exception ex)
            {
                if (ex != null && ex is DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    System.Windows.Forms.MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Analog input counterpart of rbtnAnalogOut_CheckedChanged, following the same check-only
        /// rebuild rule.
        /// </summary>
        private void rbtnAnalogIn_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                saveGridSettings();

                currentPhysicio_exit_type = PHYSICIO_EXIT_TYPE.ANALOG_INPUT;
                currentScaleComponentType = SCALE_COMPONENT_TYPE.analogInput;


                if ((sender as RadioButton).Checked)
                    buildGrid();
            }
            catch (Exception ex)
            {
                if (ex != null && ex is DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    System.Windows.Forms.MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Routes a multiColumnCombo1 change by currentViewType. The scale view just rebuilds. The
        /// pipe view looks up the selected entry's key. The dry feed views cast the combo's Value
        /// straight to their enum. Any other view gets saveGridSettings but no rebuild.
        /// </summary>
        private void multiColumnCombo1_TextChanged(object sender, EventArgs e)
        {
            try
            {
                saveGridSettings();

                if (currentViewType == IO_SETTINGS_TYPE.SCALE)
                {
                    buildGrid();
                }
                    
                else if (currentViewType == IO_SETTINGS_TYPE.PIPE_CIRCUITS_VALVES)
                {
                    this.list.Clear();

                    // The combo's DataSource is expected to be an ArrayList of DictionaryEntry
                    // items. Any other type makes this cast throw, and the catch below reports it.
                    ArrayList temp = (ArrayList)(sender as MultiColumnCombo).DataSource;

                    // The lookup holds the list's SyncRoot lock, so the search does not interleave
                    // with other code that locks the same list.
                    lock (temp.SyncRoot)
                        {
                        foreach (DictionaryEntry d in temp)
                        {
                            
                            // Entries are matched by comparing strings with the combo's Value, and
                            // the first match wins. If the combo shows the text of the third
                            // entry, the loop stops there and that entry's Key becomes
                            // current_PIPE_INPUT_OUTPUT. With no match, the previous value stays.
                            if (d.Value.ToString() == (sender as MultiColumnCombo).Value.ToString())
                            {
                                current_PIPE_INPUT_OUTPUT = (PIPE_INPUT_OUTPUT)d.Key;
                                break;
                            }
                        }
                    }

                    buildGrid();
                }
                else if (currentViewType == IO_SETTINGS_TYPE.DF_MIXSILO)
                {
                    // This unboxing cast needs the combo's Value to be a boxed
                    // DF_MIXSILO_INPUT_OUTPUT_TYPE itself. A display string or a different enum
                    // type throws InvalidCastException. The other dry feed branches below follow
                    // the same rule with their own enum types.
                    current_DF_MIXSILO_INPUT_OUTPUT_TYPE = (DF_MIXSILO_INPUT_OUTPUT_TYPE)(sender as MultiColumnCombo).Value;
                    buildGrid();
                }
                else if (currentViewType == IO_SETTINGS_TYPE.DF_DELIVERY_PLANT_ONE)
                {
                    current_DELIVERY_PLANT_ONE_INPUT_OUTPUT_TYPE = (DELIVERY_PLANT_ONE_INPUT_OUTPUT_TYPE)(sender as MultiColumnCombo).Value;
                    buildGrid();
                }
                else if (currentViewType == IO_SETTINGS_TYPE.DF_DELIVERY_PLANT_TWO)
                {
                    current_DELIVERY_PLANT_TWO_INPUT_OUTPUT_TYPE = (DELIVERY_PLANT_TWO_INPUT_OUTPUT_TYPE)(sender as MultiColumnCombo).Value;
                    buildGrid();
                }
                else if (currentViewType == IO_SETTINGS_TYPE.DF_SECTION)
                {
                    current_DF_SECTION_INPUT_OUTPUT_TYPE = (DF_SECTION_INPUT_OUTPUT_TYPE)(sender as MultiColumnCombo).Value;
                    buildGrid();
                }
                else if (currentViewType == IO_SETTINGS_TYPE.DF_SECTIONSILO)
                {
                    current_DF_SECTIONSILO_INPUT_TYPE = (DF_SECTIONSILO_INPUT_TYPE)(sender as MultiColumnCombo).Value;
                    buildGrid();
                }
                else if (currentViewType == IO_SETTINGS_TYPE.DF_DELIVERY_OUTLET)
                {
                    current_DF_DELIVERY_OUTLET_INPUT_OUTPUT_TYPE = (DF_DELIVERY_OUTLET_INPUT_OUTPUT_TYPE )(sender as MultiColumnCombo).Value;
                    buildGrid();
                }
                    
            }
            catch (Exception ex)
            {
                // Same validation-or-log error handling as the other handlers.
                if (ex != null && ex is DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    System.Windows.Forms.MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Turns the selected entry of the input-type combo into the current_* field of the active
        /// view, using the same string-match search over DictionaryEntry items as the pipe view
        /// above.
        /// </summary>
        private void cmbInputType_TextChanged(object sender, EventArgs e)
        {
            try
            {
                saveGridSettings();

                ArrayList temp = (ArrayList)(sender as MultiColumnCombo).DataSource;

                lock (temp.SyncRoot)
                {
                    foreach (DictionaryEntry d in temp)
                    {
                        // Only the first entry whose Value text matches the combo's Value is used.
                        // With no match, every current_* field keeps its value.
                        if (d.Value.ToString() == (sender as MultiColumnCombo).Value.ToString())
                        {                            
                            if (currentViewType == IO_SETTINGS_TYPE.OUTLET)
                            {
                                current_OUTLET_INPUT_TYPE = (OUTLET_INPUT_TYPE )d.Key;
                                break;
                            }
                            else if (currentViewType == IO_SETTINGS_TYPE.MIXSILO)
                            {
                                current_MIXSILO_INPUT_TYPE = (MIXSILO_INPUT_TYPE)d.Key;
                                break;
                            }
                            else if (currentViewType == IO_SETTINGS_TYPE.AUGER && coh.Plant_type == PLANT_TYPE.Dry_Feed_Plant)
                            {
                                current_AUGER_INPUT_OUTPUT = (PIPE_INPUT_OUTPUT)d.Key;
                                break;
                            }
                            // A matching entry in any other view or plant type ends the search
                            // without setting a field.
                            break;
                        }
                    }
                }                 

                // During a task click the grid is rebuilt once at the end of that click, so this
                // handler skips its own rebuild while handlingTaskClick is true.
                if(!handlingTaskClick)
                    buildGrid();
            }                
            catch (Exception ex)
            {
                // Same validation-or-log error handling as the other handlers.
                if(ex != null && ex is DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)                
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);                
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    System.Windows.Forms.MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        #endregion

        #endregion


        #region Private methods

        /// <summary>
        /// Passes a fixed list of 14 column field names, from Id to Reset, to
        /// grid._setColumnPosition in the order listed. Adding or renaming a grid column means
        /// updating this list.
        /// </summary>
        private void setColumnOrder( Lanrarex.Ixvario.UI.Grid.Grid grid)
        {
            ArrayList columnList = new ArrayList();
            columnList.AddRange(new string[] { "Id", "Name", "LogicIOId", "IoModuleNo", "PhysicIOId", "LogicState",
            "PhysicState", "DigitalInMode", "IsInverted", "IsHardwired", "IsAllocatedByPCId", "IsAllocated", "AnalogInMode",
            "Reset"});

            grid._setColumnPosition(columnList);            
        }        
        #endregion               
    }
}
