/*
 * Edits one run-empty program line. setData keeps the business entity and copies its section-from,
 * section-to and run-empty-time values into three text boxes, with the isEditing and
 * globalTextChanged flags set so that filling them does not count as a user edit. After that, the
 * text box events mark text as changed and, when focus leaves a box or Return is pressed, pass the
 * text to the ProgramProcessesCC control four parents up for validation. Every handler reports
 * errors the same way: a DataValidatingException, thrown directly or as the inner exception, gets
 * a translated message, and anything else is logged and shown in an error box.
 */
namespace Lanrarex.Ixvario.UI.ProgramLines
{
    using System;

    public partial class DF_RunEmpty : SuperProgramLine
    {
        /// <summary>
        /// Entity passed to setData; setFields only reads from it, and nothing in this class writes
        /// back to it.
        /// </summary>
        private Lanrarex.Ixvario.PDBServer.BusinessEntities.DF_RunEmpty runEmpty;

        #region Constructor
        /// <summary>
        /// Only builds the controls; they stay empty until setData is called.
        /// </summary>
        public DF_RunEmpty()
        {
            InitializeComponent();
        }
        #endregion

        #region GUI
        /// <summary>
        /// Order matters: the entity must be stored before setFields reads it, and isEditing is
        /// raised first so combo handlers ignore changes made while filling.
        /// </summary>
        public void setData(Lanrarex.Ixvario.PDBServer.BusinessEntities.DF_RunEmpty programLine)
        {
            try
            {

                setupHelpProvider();

                isEditing = true;
                this.runEmpty = programLine;

                // Replaces the designer caption with the constant text for the current user's
                // language.
                lblD.Text = coh.getConstText(Lanrarex.Ixvario.PDBServer.BusinessEntities.CLIENT_LANGUAGE.L_Run_empty1,
                    coh.getUser().Language);

                // These run before setFields, so shared settings are in place before this line's
                // own boxes are filled.
                setSuperAgitatorSpeed();
                setSuperScaleNo();
                setFields();
            }
            catch (Exception ex)
            {
                // A validation error, whether thrown directly or wrapped as the inner exception,
                // gets a translated message. Any other exception is logged with its stack trace
                // and shown in an error box.
                if (ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                    Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                else if (ex.InnerException != null && ex.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                    Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                else
                {
                    Lanrarex.Ixvario.UI.Util.GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\n" + "StackTrace: " + ex.StackTrace);
                    System.Windows.Forms.MessageBox.Show(ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }

            }
            finally
            {
                isEditing = false;
                // Setting Text in setFields raises txtChanged and sets this flag. Without this
                // reset, the first Validating event would resubmit values the user never changed.
                globalTextChanged = false;
            }
        }
        private void setupHelpProvider()
        {
            // Binds F1 help for this control to the given help topic.
            helpProvider1.SetHelpKeyword(this, "Stier.htm");
        }

        private void setFields()
        {
            try
            {
                // Each value is shown through ToString. If runEmpty is null, the exception is
                // reported by the catch below, and boxes not yet reached keep their old text.
                this.txtSectionFrom.Text = this.runEmpty.SectionFrom.ToString();
                this.txtSectionTo.Text = this.runEmpty.SectionTo.ToString();
                this.txtRunEmptyTime.Text = this.runEmpty.RunEmptyTime.ToString();
            }
            catch (Exception ex)
            {
                if (ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                    Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                else if (ex.InnerException != null && ex.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                    Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                else
                {
                    Lanrarex.Ixvario.UI.Util.GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\n" + "StackTrace: " + ex.StackTrace);
                    System.Windows.Forms.MessageBox.Show(ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }

            }
        }

        #endregion

        #region TextBox Event Handling
        private void txtChanged(object sender, EventArgs e)
        {
            // Raised for any change, including text set in code, which is why setData clears the
            // flag afterwards.
            this.globalTextChanged = true;
        }

        private void txtAllowedKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // A key whose character is not in allowedKeyPress is swallowed by marking it handled,
            // so it never reaches the box.
            if (!allowedKeyPress.Contains(e.KeyChar))
                e.Handled = true;
        }

        /// <summary>
        /// Runs when focus leaves. Validation only happens if the text changed since the last
        /// check, so tabbing through untouched boxes does no work.
        /// </summary>
        private void txtValidating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (globalTextChanged)
            {
                // The parent four levels up must be a ProgramProcessesCC; otherwise the cast
                // throws and the generic error branch reports it. Passing null for the key
                // arguments tells validateTextbox that the call came from Validating, and the
                // CancelEventArgs lets it keep focus in the box.
                try
                {
                    ((Lanrarex.Ixvario.UI.Data.ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateTextbox(((Lanrarex.Ixvario.UI.Data.AdvTextBox)sender).Text, sender, null, e);
                }
                catch (Exception ex)
                {
                    if (ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                        Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                    else if (ex.InnerException != null && ex.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                        Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                    else
                    {
                        Lanrarex.Ixvario.UI.Util.GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\n" + "StackTrace: " + ex.StackTrace);
                        System.Windows.Forms.MessageBox.Show(ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    }

                }
                finally
                {
                    // Cleared even when validation fails, so the same text is not checked again
                    // until it is edited.
                    globalTextChanged = false;
                }
            }
        }

        private void txtKeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            //Validate number when return is pressed
            if (globalTextChanged)
            {
                // Only Return triggers validation here. For any other key the flag stays set, and
                // the later Validating event does the check.
                if (e.KeyCode == System.Windows.Forms.Keys.Return || e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    try
                    {
                        ((Lanrarex.Ixvario.UI.Data.ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateTextbox(((Lanrarex.Ixvario.UI.Data.AdvTextBox)sender).Text, sender, e, null);
                    }
                    catch (Exception ex)
                    {
                        if (ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                            Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                        else if (ex.InnerException != null && ex.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                            Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                        else
                        {
                            Lanrarex.Ixvario.UI.Util.GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\n" + "StackTrace: " + ex.StackTrace);
                            System.Windows.Forms.MessageBox.Show(ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        }

                    }
                    finally
                    {
                        globalTextChanged = false;
                    }
                }
            }
        }
        #endregion

        #region ComboBox Event Handling
        /// <summary>
        /// isEditing blocks re-entry: if validateCombo changes a combo and the change event fires
        /// again, that nested call is skipped. The same flag suppresses this handler while setData
        /// fills the form.
        /// </summary>
        private void cbChanged(object sender, EventArgs e)
        {
            if (!isEditing)
            {
                try
                {
                    isEditing = true;
                    ((Lanrarex.Ixvario.UI.Data.ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateCombo(sender, e);
                }
                catch (Exception ex)
                {
                    if (ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                        Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                    else if (ex.InnerException != null && ex.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                        Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                    else
                    {
                        Lanrarex.Ixvario.UI.Util.GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\n" + "StackTrace: " + ex.StackTrace);
                        System.Windows.Forms.MessageBox.Show(ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    }

                }
                finally
                {
                    isEditing = false;
                }
            }
        }
        #endregion
    }
}
