/*
 * Switches the input/output settings screen between its task views, with one click handler per
 * task in the task pane. Each handler first calls saveGridSettings while the previous view's grid
 * and currentViewType are still in place, then hides every grid and shows its own. Next it resets
 * every task's font, bolds its own task, sets the header label, and configures the radio buttons
 * and combo for that view. It then sets currentViewType and, for most views, the dependent exit or
 * scale type, and calls buildGrid last so that grid is built from the new state. Any exception
 * goes to showTaskClickError, and the wait cursor is cleared in finally.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xceed.SmartUI;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.Data;
using Lanrarex.Ixvario.UI.Util;
using Task = Xceed.SmartUI.Controls.ExplorerTaskPane.Task;

namespace Lanrarex.Ixvario.UI.Function
{
    public partial class InputOutputCC : SuperCC
    {
        /// <summary>
        /// Shows the error of a task click to the user
        /// </summary>
        /// <param name="ex"></param>
        private void showTaskClickError(Exception ex)
        {
            // Only the exception itself and its direct inner exception are checked, so a
            // DataValidatingException nested two levels deep takes the generic branch below.
            if (ex is DataValidatingException || ex.InnerException is DataValidatingException)
            {
                // Validation failures get the translated message path and are not written to the
                // log.
                GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
            }
            else
            {
                // Any other exception is logged with its stack trace first, so the details are
                // kept even though the message box shows only ex.Message.
                GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private Font getSelectedTaskFont()
        {
            // A new bold 8.25 pt Font is built on every call, so each selected task gets its own
            // instance rather than a shared one.
            return new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        }

        private void taskLiquidMinerals_Click(object sender, SmartItemClickEventArgs e)
        {
            try
            {
                // The wait cursor is set inside try, and finally restores Cursors.Default on both
                // the normal path and the error path.
                this.Cursor = Cursors.WaitCursor;
                // This runs before hideAllGrids and before currentViewType changes, so the
                // outgoing view's settings are saved while that view is still the current one.
                saveGridSettings();
                hideAllGrids();
                gridTaskLiquidMinerals.Visible = true;
                // All fonts are reset before the selected task is bolded further down; in the
                // other order, the new bold font would be reset too.
                resetFontOnAllTasks();

                // When the handler is called from code with both arguments null, the label is
                // taken from the task control itself. If only one argument is null, the sender
                // cast below is still used.
                if (sender == null && e == null)
                    lblSettingsType.Text = taskLiquidMinerals.Text;
                else
                    lblSettingsType.Text = ((Task)sender).Text;

                taskLiquidMinerals.Font = getSelectedTaskFont();
                showOrHideAllHelpControl(false);
                rbtnDigitalIn.Visible = true;
                rbtnDigitalOut.Visible = true;
                rbtnAnalogOut.Visible = true;
                rbtnAnalogIn.Visible = true;
                // Digital Out is checked before currentViewType and the exit type are set, so
                // getCurrentPhysicio_exit_type runs with this radio selection already in place.
                rbtnDigitalOut.Checked = true;
                currentViewType = IO_SETTINGS_TYPE.LIQUID_MINERALS;
                // Computed after currentViewType is assigned, so the lookup sees the new view
                // type.
                currentPhysicio_exit_type = getCurrentPhysicio_exit_type();
                buildGrid();
            }
            catch (Exception ex)
            {
                // Errors are reported but not rethrown, so the view may be left partly switched,
                // depending on which step failed.
                showTaskClickError(ex);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void taskIntakeOfComp_Click(object sender, SmartItemClickEventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                saveGridSettings();
                hideAllGrids();
                gridTaskIntakeOfComp.Visible = true;
                resetFontOnAllTasks();

                if (sender == null && e == null)
                    lblSettingsType.Text = taskIntakeOfComp.Text;
                else
                    lblSettingsType.Text = ((Task)sender).Text;

                taskIntakeOfComp.Font = getSelectedTaskFont();
                showOrHideAllHelpControl(false);
                rbtnDigitalIn.Visible = true;
                rbtnDigitalOut.Visible = true;
                rbtnAnalogOut.Visible = true;
                // Analog In is not made visible here, so it stays hidden by
                // showOrHideAllHelpControl(false) above.
                rbtnDigitalOut.Checked = true;
                // The radio selection is reset to Digital Out, as in the liquid minerals view,
                // before the exit type is computed.
                currentViewType = IO_SETTINGS_TYPE.INTAKE_OF_COMPONENTS;
                currentPhysicio_exit_type = getCurrentPhysicio_exit_type();
                buildGrid();
            }
            catch (Exception ex)
            {
                showTaskClickError(ex);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void taskPrepOfComp_Click(object sender, SmartItemClickEventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                saveGridSettings();
                hideAllGrids();
                gridTaskPrepOfComp.Visible = true;
                resetFontOnAllTasks();
                taskPrepOfComp.Font = getSelectedTaskFont();
                // This handler has no null-argument branch, so it expects to be raised by a click
                // on a Task. A null sender fails here, and showTaskClickError reports the failure.
                lblSettingsType.Text = ((Task)sender).Text;
                showOrHideAllHelpControl(false);
                // Only the two digital buttons are made visible; the analog buttons' visibility is
                // not set in this handler.
                rbtnDigitalIn.Visible = true;
                rbtnDigitalOut.Visible = true;
                rbtnDigitalOut.Checked = true;
                currentViewType = IO_SETTINGS_TYPE.PREPARATION_OF_COMPONENTS;
                currentPhysicio_exit_type = getCurrentPhysicio_exit_type();
                buildGrid();
            }
            catch (Exception ex)
            {
                showTaskClickError(ex);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void taskComponentEquip_Click(object sender, SmartItemClickEventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                saveGridSettings();
                hideAllGrids();
                gridTaskComponentEquip.Visible = true;
                resetFontOnAllTasks();
                taskComponentEquip.Font = getSelectedTaskFont();
                // As in the preparation view, the label comes only from the sender cast, and only
                // the digital buttons are made visible.
                lblSettingsType.Text = ((Task)sender).Text;
                showOrHideAllHelpControl(false);
                rbtnDigitalIn.Visible = true;
                rbtnDigitalOut.Visible = true;
                rbtnDigitalOut.Checked = true;
                currentViewType = IO_SETTINGS_TYPE.COMPONENT_EQUIPMENT;
                currentPhysicio_exit_type = getCurrentPhysicio_exit_type();
                buildGrid();
            }
            catch (Exception ex)
            {
                showTaskClickError(ex);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void taskScales_Click(object sender, SmartItemClickEventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                saveGridSettings();
                hideAllGrids();
                gridTaskScales.Visible = true;
                resetFontOnAllTasks();
                taskScales.Font = getSelectedTaskFont();

                if (sender == null && e == null)
                    lblSettingsType.Text = taskScales.Text;
                else
                    lblSettingsType.Text = ((Task)sender).Text;

                // Unlike the other views, the help controls are shown here, and the combo is
                // narrowed to 64 so it fits beside them.
                showOrHideAllHelpControl(true);
                multiColumnCombo1.Width = 64;
                // Point is a struct, so Location is copied, changed and assigned back; assigning
                // multiColumnCombo1.Location.X directly would not compile.
                Point location = multiColumnCombo1.Location;
                location.X = 64;
                multiColumnCombo1.Location = location;
                currentViewType = IO_SETTINGS_TYPE.SCALE;
                rbtnDigitalOut.Checked = true;
                // In this view the scale component type is refreshed instead of
                // currentPhysicio_exit_type, which keeps whatever value it last had.
                // setupScaleCombo runs before buildGrid so the combo is filled first.
                currentScaleComponentType = getCurrentScaleComponentType();
                setupScaleCombo();
                buildGrid();
            }
            catch (Exception ex)
            {
                showTaskClickError(ex);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void taskPipeCircuits_Click(object sender, SmartItemClickEventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                saveGridSettings();
                hideAllGrids();
                gridTaskPipeCircuits.Visible = true;
                resetFontOnAllTasks();
                taskPipeCircuits.Font = getSelectedTaskFont();
                lblSettingsType.Text = ((Task)sender).Text;
                showOrHideAllHelpControl(false);
                // The combo is widened and moved to the left edge because the help controls are
                // hidden in this view. The combo is shown again explicitly, since
                // showOrHideAllHelpControl(false) hid it along with the label.
                multiColumnCombo1.Width = 300;
                // The same copy-and-assign pattern moves the combo to X = 8, compared with X = 64
                // in the scale view.
                Point location = multiColumnCombo1.Location;
                location.X = 8;
                multiColumnCombo1.Location = location;
                lblText.Visible = false;
                multiColumnCombo1.Visible = true;
                currentViewType = IO_SETTINGS_TYPE.PIPE_CIRCUITS_VALVES;
                // The pipe combo is set up after currentViewType is assigned and before buildGrid.
                // This view sets no radio selection and does not refresh the exit type.
                setupPipeCombo();
                buildGrid();
            }
            catch (Exception ex)
            {
                showTaskClickError(ex);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void taskLight_Click(object sender, SmartItemClickEventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                saveGridSettings();
                hideAllGrids();
                gridTaskLight.Visible = true;
                resetFontOnAllTasks();
                taskLight.Font = getSelectedTaskFont();
                // The label comes only from the sender cast here as well, so a Task sender is
                // required.
                lblSettingsType.Text = ((Task)sender).Text;
                showOrHideAllHelpControl(false);
                // The light view configures no radio buttons or combo and changes neither the exit
                // type nor the scale component type before buildGrid.
                currentViewType = IO_SETTINGS_TYPE.LIGHT_IN_PIGGERY;
                buildGrid();
            }
            catch (Exception ex)
            {
                showTaskClickError(ex);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void taskSilo_Click(object sender, SmartItemClickEventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                saveGridSettings();
                hideAllGrids();
                gridTaskSilo.Visible = true;
                resetFontOnAllTasks();
                taskSilo.Font = getSelectedTaskFont();
                lblSettingsType.Text = ((Task)sender).Text;
                showOrHideAllHelpControl(false);
                // The silo view follows the same minimal path as the light view: only the grid,
                // the font, the label and the view type change.
                currentViewType = IO_SETTINGS_TYPE.SILO;
                buildGrid();
            }
            catch (Exception ex)
            {
                showTaskClickError(ex);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void taskAllInputOutput_Click(object sender, SmartItemClickEventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                saveGridSettings();
                hideAllGrids();
                gridTaskAllInputOutput.Visible = true;
                resetFontOnAllTasks();
                taskAllInputOutput.Font = getSelectedTaskFont();
                lblSettingsType.Text = ((Task)sender).Text;
                // All four radio buttons are made visible, but none is checked here, so the radio
                // selection from the previous view carries over into the exit type lookup.
                showOrHideAllHelpControl(false);
                rbtnDigitalIn.Visible = true;
                rbtnDigitalOut.Visible = true;
                rbtnAnalogOut.Visible = true;
                rbtnAnalogIn.Visible = true;
                currentViewType = IO_SETTINGS_TYPE.ALL;
                currentPhysicio_exit_type = getCurrentPhysicio_exit_type();
                buildGrid();
            }
            catch (Exception ex)
            {
                showTaskClickError(ex);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void taskFeedingvalve_Click(object sender, SmartItemClickEventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                saveGridSettings();
                // Here fonts are reset before the grids are hidden. Both steps still run before
                // the new task is bolded, so the order between them does not change the result.
                resetFontOnAllTasks();
                hideAllGrids();
                gridTaskFeedingvalve.Visible = true;
                taskFeedingvalve.Font = getSelectedTaskFont();

                if (sender == null && e == null)
                    lblSettingsType.Text = taskFeedingvalve.Text;
                else
                    lblSettingsType.Text = ((Task)sender).Text;

                showOrHideAllHelpControl(false);
                rbtnDigitalIn.Visible = true;
                rbtnDigitalOut.Visible = true;
                // The analog buttons are hidden explicitly, so feed valve groups offer only the
                // two digital choices, whatever the previous view showed.
                rbtnAnalogOut.Visible = false;
                rbtnAnalogIn.Visible = false;
                rbtnDigitalOut.Checked = true;
                currentViewType = IO_SETTINGS_TYPE.FEED_VALVE_GROUPS;
                currentPhysicio_exit_type = getCurrentPhysicio_exit_type();
                buildGrid();
            }
            catch (Exception ex)
            {
                showTaskClickError(ex);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void taskSection_Click(object sender, SmartItemClickEventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                saveGridSettings();
                resetFontOnAllTasks();
                hideAllGrids();
                // This handler drives the section water controls: its grid, its task font and its
                // fallback label.
                gridTaskSectionWater.Visible = true;
                taskSectionWater.Font = getSelectedTaskFont();

                if (sender == null && e == null)
                    lblSettingsType.Text = taskSectionWater.Text;
                else
                    lblSettingsType.Text = ((Task)sender).Text;

                showOrHideAllHelpControl(false);
                // All four radio buttons are hidden, but Digital Out is still checked below.
                // Setting Checked on a hidden button still changes the selection that the exit
                // type lookup runs with.
                rbtnDigitalIn.Visible = false;
                rbtnDigitalOut.Visible = false;
                rbtnAnalogOut.Visible = false;
                rbtnAnalogIn.Visible = false;
                rbtnDigitalOut.Checked = true;
                currentViewType = IO_SETTINGS_TYPE.SECTION_WATER;
                currentPhysicio_exit_type = getCurrentPhysicio_exit_type();
                buildGrid();
            }
            catch (Exception ex)
            {
                showTaskClickError(ex);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void taskSectionTemperature_Click(object sender, SmartItemClickEventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                saveGridSettings();
                resetFontOnAllTasks();
                hideAllGrids();
                gridTaskSectionTemperature.Visible = true;
                taskSectionTemperature.Font = getSelectedTaskFont();

                if (sender == null && e == null)
                    lblSettingsType.Text = taskSectionTemperature.Text;
                else
                    lblSettingsType.Text = ((Task)sender).Text;

                showOrHideAllHelpControl(false);
                // The temperature view uses the same hidden-radio setup as the section water view,
                // so the exit type is computed with Digital Out selected but no radio choice
                // visible.
                rbtnDigitalIn.Visible = false;
                rbtnDigitalOut.Visible = false;
                rbtnAnalogOut.Visible = false;
                rbtnAnalogIn.Visible = false;
                rbtnDigitalOut.Checked = true;
                currentViewType = IO_SETTINGS_TYPE.SECTION_TEMPERATURE;
                currentPhysicio_exit_type = getCurrentPhysicio_exit_type();
                buildGrid();
            }
            catch (Exception ex)
            {
                showTaskClickError(ex);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void taskOutlet_Click(object sender, SmartItemClickEventArgs e)
        {
            try
            {
                // handlingTaskClick is true only for the steps from here up to the exit type
                // lookup, including the Digital Out check change.
                handlingTaskClick = true;
                this.Cursor = Cursors.WaitCursor;
                saveGridSettings();
                resetFontOnAllTasks();
                hideAllGrids();
                gridTaskOutlet.Visible = true;
                taskOutlet.Font = getSelectedTaskFont();

                if (sender == null && e == null)
                    lblSettingsType.Text = taskOutlet.Text;
                else
                    lblSettingsType.Text = ((Task)sender).Text;

                showOrHideAllHelpControl(false);
                rbtnDigitalIn.Visible = true;
                rbtnDigitalOut.Visible = true;
                rbtnAnalogOut.Visible = false;
                rbtnAnalogIn.Visible = false;
                rbtnDigitalOut.Checked = true;
                currentViewType = IO_SETTINGS_TYPE.OUTLET;
                currentPhysicio_exit_type = getCurrentPhysicio_exit_type();
                // The flag is cleared before buildGrid, so the grid is built with
                // handlingTaskClick false.
                handlingTaskClick = false;
                buildGrid();
            }
            catch (Exception ex)
            {
                showTaskClickError(ex);
            }
            finally
            {
                // The cursor is restored whether or not the steps above completed.
                this.Cursor = Cursors.Default;
            }
        }
    }
}
