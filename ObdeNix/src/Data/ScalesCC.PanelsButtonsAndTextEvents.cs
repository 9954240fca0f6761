/*
 * Decides which panel of the scales form is shown for the current plant type, handles the stop,
 * manual, auto and reset buttons, and filters and checks input typed into the maximum tank text
 * boxes. Every handler passes its calls on to coh and, on error, uses the same pattern: data
 * validation errors get a translated message, and anything else is logged and shown raw. The text
 * box handlers share the globalTextChanged flag. TextChanged sets it, and Validating checks the
 * value only while the flag is set and then clears it. Pressing Enter checks the value at once and
 * ignores the flag.
 */
using System;
using System.Windows.Forms;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.Util;

namespace Lanrarex.Ixvario.UI.Data
{
    public partial class ScalesCC : SuperCC
    {
        /// <summary>
        /// Shows only the panel for the current plant type and docks it to fill the form. The
        /// dry-feed groups inside the dry feeding panel also depend on the active scale count and the
        /// number of delivery plants.
        /// </summary>
        private void setupPCType()
        {
            // Cleared first so that only the dry feeding layout adds a suffix to the form name.
            // Every other type keeps the base name, even when this method runs again after a type
            // change.
            LanguageAppendToFormName = "";
            // Each handled plant type sets the visibility of all five panels, so running this
            // method again after a type change cannot leave the panel of the previous type
            // showing.
            switch (coh.Plant_type)
            {
                case PLANT_TYPE.DRY_FEEDING:
                    {
                        // The suffix is the plant type's ToString text after an underscore, and it
                        // is the only case that changes LanguageAppendToFormName.
                        LanguageAppendToFormName = "_" + coh.Plant_type.ToString();
                        pnlMill.Visible = false;
                        pnlLiquidMineralsTop1.Visible = false;
                        pnlLiquidFeedingTop1.Visible = false;
                        pnlLiquidFeedingTop2.Visible = false;
                        pnlDF.Visible = true;
                        pnlDF.Dock = DockStyle.Fill;
                        // Exactly one of gbDFFunctionCodes and gbDFFunctionCodes2 ends up visible.
                        // With zero active scales the dry-feed groups are hidden and the second
                        // function code group is shown. With one or more active scales it is the
                        // other way round.
                        if (coh.NoOfActiveScalesOnPlant == 0)
                        {
                            showHideDryFeed(false);
                            gbDFFunctionCodes2.Visible = true;
                        }
                        else
                        {
                            showHideDryFeed(true);
                            gbDFFunctionCodes2.Visible = false;
                        }
                        break;
                    }
                case PLANT_TYPE.SINGLEPATH:
                    {
                        pnlMill.Visible = false;
                        pnlLiquidMineralsTop1.Visible = false;
                        // Both liquid feeding top panels are shown, but only the second is docked
                        // to fill. The first keeps whatever dock it already had.
                        pnlLiquidFeedingTop1.Visible = true;
                        pnlLiquidFeedingTop2.Visible = true;
                        pnlDF.Visible = false;
                        pnlLiquidFeedingTop2.Dock = DockStyle.Fill;
                        break;
                    }
                case PLANT_TYPE.LIQUID_MINERALS:
                    {
                        pnlMill.Visible = false;
                        pnlLiquidFeedingTop1.Visible = false;
                        pnlLiquidFeedingTop2.Visible = false;
                        pnlLiquidMineralsTop1.Visible = true;
                        pnlDF.Visible = false;
                        pnlLiquidMineralsTop1.Dock = DockStyle.Fill;
                        break;
                    }
                case PLANT_TYPE.MILL:
                    {
                        pnlLiquidMineralsTop1.Visible = false;
                        pnlLiquidFeedingTop1.Visible = false;
                        pnlLiquidFeedingTop2.Visible = false;
                        pnlMill.Visible = true;
                        pnlDF.Visible = false;
                        pnlMill.Dock = DockStyle.Fill;
                        break;
                    }
                // TYPE_LIQUID and any unlisted type change no panel visibility, so the panels keep
                // the state they had from the designer or from an earlier call.
                case PLANT_TYPE.TYPE_LIQUID:
                default:
                    {
                        break;
                    }
            }
        }


        /// <summary>
        /// Shows or hides the main dry-feed groups. The second subcontainer appears only when show
        /// is true and there is more than one delivery plant. The second delivery plant group
        /// depends on the plant count alone. For example, show=false with two delivery plants hides
        /// gbDFSubcontainer2 but still shows gbDFDeliveryPlant2.
        /// </summary>
        private void showHideDryFeed(bool show)
        {
            gbDFControlQuantities.Visible = show;
            gbDFFlowControl.Visible = show;
            gbDFFunctionCodes.Visible = show;
            gbDFSubcontainer1.Visible = show;
            if (show && EntityHolder.Instance.DeliveryPlantNumbers.Count > 1)
            {
                gbDFSubcontainer2.Visible = true;
            }
            else
            {
                gbDFSubcontainer2.Visible = false;
            }
            if (EntityHolder.Instance.DeliveryPlantNumbers.Count > 1)
            {
                gbDFDeliveryPlant2.Visible = true;
            }
            else
            {
                gbDFDeliveryPlant2.Visible = false;
            }
        }

        /// <summary>
        /// The form unsubscribes from the entity before hiding. It is only hidden, not closed, so
        /// it can be shown again later.
        /// </summary>
        private void btnClose_Click(object sender, System.EventArgs e)
        {
            unsubscribeFromEntity();
            Hide();
        }

        private void btnResetOperation_Click(object sender, System.EventArgs e)
        {
            try
            {
                // A reset that returns a failed Result shows a stop message in the current user's
                // language. A successful reset shows nothing.
                Result res = coh.operationReset();
                if (!res.Succeed)
                {
                    MessageBox.Show(coh.getConstText(CLIENT_LANGUAGE.RESULT_OPERATION_RESET_FAILED_MESSAGE, coh.getUser().Language), "", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
            catch (Exception ex)
            {
                // A DataValidatingException, whether thrown directly or wrapped as the inner
                // exception, is shown through the translated message helper, which is passed the
                // outer exception in both cases. Every other exception is logged with its stack
                // trace and its raw message is shown in an error box.
                if (ex != null && ex is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
        }

        private void btnStop_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The mode is sent to coh before the change event is raised. If setOperationMode
                // throws, the event is not raised and none of the mode text boxes change.
                coh.setOperationMode(OperationMode.STOP);
                guiDelegate.callOperationModeChangedEvent(OperationMode.STOP);
                // The liquid feeding, mill and liquid minerals mode boxes are updated, whichever
                // panel is visible, with the button caption. The mode change event above lets
                // setStatusMode set these and the dry-feed box from the language table.
                txtOperationMode.Text = btnStop.Text;
                txtMillOperationMode.Text = btnStop.Text;
                txtLiquidMineralsOperationMode.Text = btnStop.Text;
            }
            catch (Exception ex)
            {
                if (ex != null && ex is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
        }

        private void btnManual_Click(object sender, System.EventArgs e)
        {
            try
            {
                coh.setOperationMode(OperationMode.MANUAL);
                guiDelegate.callOperationModeChangedEvent(OperationMode.MANUAL);
                // The same order as the stop button: set the mode in coh, raise the change event,
                // then copy this button's caption into the three mode boxes.
                txtOperationMode.Text = btnManual.Text;
                txtMillOperationMode.Text = btnManual.Text;
                txtLiquidMineralsOperationMode.Text = btnManual.Text;
            }
            catch (Exception ex)
            {
                if (ex != null && ex is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
        }

        private void btnAuto_Click(object sender, System.EventArgs e)
        {
            try
            {
                // An exception from either call jumps to the catch before the text boxes are
                // updated, so they keep showing the previous mode.
                coh.setOperationMode(OperationMode.AUTO);
                guiDelegate.callOperationModeChangedEvent(OperationMode.AUTO);
                txtOperationMode.Text = btnAuto.Text;
                txtMillOperationMode.Text = btnAuto.Text;
                txtLiquidMineralsOperationMode.Text = btnAuto.Text;
            }
            catch (Exception ex)
            {
                if (ex != null && ex is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
        }

        private void txtMaximumTank_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Any character not in allowedKeyPress is marked handled and never reaches the
                // text box. That includes control characters such as Backspace, unless they are in
                // the set.
                if (!allowedKeyPress.Contains(e.KeyChar))
                {
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                if (ex != null && ex is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
        }

        private void txtMaximumTank_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // The value is checked without waiting for focus to leave, with the key event
                // arguments and no CancelEventArgs. KeyData includes modifier keys, so Shift+Enter
                // does not match. Keys.Enter and Keys.Return share the same value. This path
                // neither reads nor clears globalTextChanged, so leaving the box afterwards checks
                // the same text again if it was edited.
                if (e.KeyData == Keys.Enter || e.KeyData == Keys.Return)
                {
                    validateTextFields(sender, e, null);
                }
            }
            catch (Exception ex)
            {
                if (ex != null && ex is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
        }

        private void txtMaximumTank_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // If the text has not changed since the last check, focus leaves with no validation.
            // Otherwise validateTextFields gets the CancelEventArgs and no key arguments.
            if (globalTextChanged)
            {
                try
                {
                    validateTextFields(sender, null, e);
                }
                catch (Exception ex)
                {
                    if (ex != null && ex is DataValidatingException)
                    {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                    }
                    else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
                    {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                    }
                    else
                    {
                        GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                        MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                }
                finally
                {
                    // The flag is cleared even when validation throws. A rejected value is not
                    // checked again on the next focus change unless the text is edited again.
                    globalTextChanged = false;
                }
            }
        }

        private void txtMaximumTank_TextChanged(object sender, System.EventArgs e)
        {
            // TextChanged also fires when Text is set in code, so loading a value from code also
            // marks the box for validation the next time focus leaves it.
            globalTextChanged = true;
        }
    }
}
