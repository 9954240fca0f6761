/*
 * A WinForms user control that shows one heading label for a database backup/restore program line
 * and keeps the business entity handed to it through setData. While setData runs, the isEditing
 * flag is set so that combo change handlers do nothing, and the edit flags are cleared afterwards.
 * Text-box handlers work as a pair: TextChanged raises globalTextChanged, and a later Enter key-up
 * or Validating event sends the text to the ProgramProcessesCC ancestor four levels up and then
 * lowers the flag. Every handler handles errors the same way: a DataValidatingException, either
 * thrown directly or as the inner exception, is shown translated, and anything else is logged and
 * shown in an error box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Lanrarex.Ixvario.UI;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.Data;
using Lanrarex.Ixvario.UI.Util;
using System.Linq.Expressions;

namespace Lanrarex.Ixvario.UI.ProgramLines
{
    public class DatabaseBackupRestore : SuperProgramLine
    {
        /// <summary>
        /// Top-docked strip, 24 pixels high, that holds the heading label.
        /// </summary>
        private System.Windows.Forms.Panel pnlProgramLineCC;
        /// <summary>
        /// Entity passed in through setData; this control only stores the reference.
        /// </summary>
        private PDBServer.BusinessEntities.DatabaseBackupRestore databaseBackupRestore;
        /// <summary>
        /// Heading label that fills the strip; setData replaces its designer text with a localized
        /// string.
        /// </summary>
        private Label lblG;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Builds only the designer controls; setData must be called afterwards to attach the
        /// entity and localize the heading.
        /// </summary>
        public DatabaseBackupRestore()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Loads the entity into the control; errors are reported through the shared message path,
        /// not rethrown.
        /// </summary>
        public void setData(PDBServer.BusinessEntities.DatabaseBackupRestore programLine)
        {
            try
            {
                // Help is configured on each load, so the keyword follows the control even when it
                // is reused.
                this.setupHelpProvider();
                // Raised first so that change handlers fired while fields are filled return at
                // once and do not validate half-loaded data.
                this.isEditing = true;

                this.databaseBackupRestore = programLine;

                // The text comes from the user's language setting, so the designer default
                // "Database backup/restore" appears only when this line is not reached.
                this.lblG.Text = coh.getConstText(CLIENT_LANGUAGE.COMMENT_SEGREGATION, coh.getUser().Language);

            }
            catch (Exception e)
            {
                // Validation errors get the translated message box instead of the raw error text.
                if (e != null && e is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
                }
                else if ((e != null) && (e.InnerException != null) && (e.InnerException is DataValidatingException))
                {
                    // When the validation error is wrapped, the outer exception is still the one
                    // passed to the translator.
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
                }
                else
                {
                    // Unexpected errors are both logged with their stack trace and shown, so the
                    // user sees something and support has a trace.
                    GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
                    MessageBox.Show(
                                    e.Message,
                                    "Error",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                }
            }
            finally
            {
                // Runs even after an exception, so the control never stays locked against later
                // edits.
                this.isEditing = false;
                // Cleared so that setting the fields during loading does not count as a user edit
                // that Enter or Validating would then resubmit.
                this.globalTextChanged = false;
            }
        }


        private void setupHelpProvider()
        {
            // Links this control to the given help keyword in the base class's help provider, so
            // F1 help opens that topic.
            helpProvider1.SetHelpKeyword(this, "Stier.htm");
        }

        private void setFields()
        {
        }



        /// <summary>
        /// Forwards a scale number change to setScaleNo, unless the change came from loading or
        /// from another handler already running.
        /// </summary>
        private void cbScaleNo_TextChanged(object sender, System.EventArgs e)
        {
			if (!this.isEditing)
			{
				try
				{
					// Set before the call so that changes made by setScaleNo cannot re-enter this
					// handler.
					this.isEditing = true;

					this.setScaleNo(sender, e);

				}
				catch (Exception ex)
				{
                    if (ex != null && ex is DataValidatingException)
                    {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                    }
                    else if ((ex != null) && (ex.InnerException != null) && (ex.InnerException is DataValidatingException))
                    {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                    }
                    else
                    {
                        GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                        MessageBox.Show(
                                        ex.Message,
                                        "Error",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                    }
				}
				finally
				{
					// Always cleared, so a failed update does not block later changes.
					this.isEditing = false;
				}
			}
        }


        /// <summary>
        /// Same guard-and-forward pattern as the scale handler, here calling
        /// setDigitalAgitatorSpeed.
        /// </summary>
        private void cbDigitalAgitatorSpeed_TextChanged(object sender, System.EventArgs e)
        {
			if (!this.isEditing)
			{
				try
				{
					this.isEditing = true;

					this.setDigitalAgitatorSpeed(sender, e);

				}
				catch (Exception ex)
				{
                    if (ex != null && ex is DataValidatingException)
                    {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                    }
                    else if ((ex != null) && (ex.InnerException != null) && (ex.InnerException is DataValidatingException))
                    {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                    }
                    else
                    {
                        GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                        MessageBox.Show(
                                        ex.Message,
                                        "Error",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                    }
				}
				finally
				{
					this.isEditing = false;
				}
			}
        }


        /// <summary>
        /// Repaints the line and then has the ancestor ProgramProcessesCC validate the combo box
        /// that changed.
        /// </summary>
        private void cbMixingTypeMixing_TextChanged(object sender, System.EventArgs e)
        {
            if (!this.isEditing)
            {
                // Raised before the repaint and validation so that neither can trigger this
                // handler again through another change event.
                this.isEditing = true;
                // Calls the paint handler directly with null arguments; this works only while that
                // handler leaves its arguments untouched.
                DatabaseBackupRestore_Paint(null, null);

                // The ancestor is reached by walking exactly four Parent levels. If the nesting
                // differs, the cast fails, and the error is logged and shown like any other
                // failure.
                try
                {
                    ((ProgramProcessesCC)(this.Parent.Parent.Parent.Parent)).validateCombo(sender, e);

                }
                catch (Exception ex)
                {
                    if (ex != null && ex is DataValidatingException)
                    {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                    }
                    else if ((ex != null) && (ex.InnerException != null) && (ex.InnerException is DataValidatingException))
                    {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                    }
                    else
                    {
                        GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                        MessageBox.Show(
                                        ex.Message,
                                        "Error",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                    }
                }
                finally
                {
                    this.isEditing = false;
                }
            }
        }

        #region Method textBoxes
        /// <summary>
        /// On Enter, submits the analog agitator speed, but only when the text has been edited
        /// since the last submission.
        /// </summary>
        private void txtAnalogAgitatorSpeed_KeyUp(object sender, KeyEventArgs e)
        {
            if (this.globalTextChanged)
            {
                // Enter and Return are the same key code in WinForms, so either test matches.
                if ((e.KeyCode == Keys.Enter) || (e.KeyCode == Keys.Return))
                {
                    try
                    {
                        this.setAnalogAgitatorSpeedKey(sender, e);

                    }
                    catch (Exception ex)
                    {
                        if (ex != null && ex is DataValidatingException)
                        {
                            GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                        }
                        else if ((ex != null) && (ex.InnerException != null) && (ex.InnerException is DataValidatingException))
                        {
                            GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                        }
                        else
                        {
                            GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                            MessageBox.Show(
                                            ex.Message,
                                            "Error",
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Error);
                        }
                    }
                    finally
                    {
                        // Cleared even after a failure, so the same text is not submitted again
                        // until the user types something.
                        this.globalTextChanged = false;
                    }
                }
            }
        }


        /// <summary>
        /// Submits the analog agitator speed when focus leaves the box. If Enter already submitted
        /// the text, the flag is false and nothing runs again.
        /// </summary>
        private void txtAnalogAgitatorSpeed_Validating(object sender, CancelEventArgs e)
        {
            if (this.globalTextChanged)
            {
                try
                {
                    this.setAnalogAgitatorSpeedValidating(sender, e);
                }
                catch (Exception ex)
                {
                    if (ex != null && ex is DataValidatingException)
                    {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                    }
                    else if ((ex != null) && (ex.InnerException != null) && (ex.InnerException is DataValidatingException))
                    {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                    }
                    else
                    {
                        GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                        MessageBox.Show(
                                        ex.Message,
                                        "Error",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                    }
                }
                finally
                {
                    // For example, the user types "40": TextChanged raises the flag, then tabbing
                    // away validates once and clears it.
                    this.globalTextChanged = false;
                }

            }
        }


        /// <summary>
        /// Shared Validating handler for text boxes: it passes the sender's text, with the cancel
        /// arguments and no key arguments, to the ancestor's validateTextbox.
        /// </summary>
        private void txtValidating(object sender, CancelEventArgs e)
        {
            if (this.globalTextChanged)
            {
                // The sender must be an AdvTextBox; any other sender makes the cast fail, and that
                // failure is logged and shown.
                try
                {
                    ((ProgramProcessesCC)(this.Parent.Parent.Parent.Parent)).validateTextbox(((AdvTextBox)sender).Text, sender, null, e);
                }
                catch (Exception ex)
                {
                    if (ex != null && ex is DataValidatingException)
                    {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                    }
                    else if ((ex != null) && (ex.InnerException != null) && (ex.InnerException is DataValidatingException))
                    {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                    }
                    else
                    {
                        GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                        MessageBox.Show(
                                        ex.Message,
                                        "Error",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                    }
                }
                finally
                {
                    // Cleared so that an Enter key-up after focus has left does not validate the
                    // same text a second time.
                    this.globalTextChanged = false;
                }
            }
        }


        /// <summary>
        /// Key-up counterpart of txtValidating: on Enter it passes the key arguments and null
        /// cancel arguments, so validateTextbox can tell which event triggered it.
        /// </summary>
        private void txtKeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (this.globalTextChanged)
            {
                if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
                {
                    try
                    {
                        ((ProgramProcessesCC)(this.Parent.Parent.Parent.Parent)).validateTextbox(((AdvTextBox)sender).Text, sender, e, null);
                    }
                    catch (Exception ex)
                    {
                        if (ex != null && ex is DataValidatingException)
                        {
                            GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                        }
                        else if ((ex != null) && (ex.InnerException != null) && (ex.InnerException is DataValidatingException))
                        {
                            GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                        }
                        else
                        {
                            GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                            MessageBox.Show(
                                            ex.Message,
                                            "Error",
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Error);
                        }
                    }
                    finally
                    {
                        this.globalTextChanged = false;
                    }
                }
            }
        }
        #endregion


        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlProgramLineCC = new System.Windows.Forms.Panel();
            this.lblG = new System.Windows.Forms.Label();
            this.pnlProgramLineCC.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlProgramLineCC
            // 
            this.pnlProgramLineCC.Controls.Add(this.lblG);
            this.pnlProgramLineCC.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlProgramLineCC.Location = new System.Drawing.Point(0, 0);
            this.pnlProgramLineCC.Name = "pnlProgramLineCC";
            this.pnlProgramLineCC.Size = new System.Drawing.Size(376, 24);
            this.pnlProgramLineCC.TabIndex = 91;
            // 
            // lblG
            // 
            this.lblG.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblG.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblG.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblG.Location = new System.Drawing.Point(0, 0);
            this.lblG.Name = "lblG";
            this.lblG.Size = new System.Drawing.Size(376, 24);
            this.lblG.TabIndex = 1000;
            this.lblG.Text = "Database backup/restore";
            this.lblG.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // DatabaseBackupRestore
            // 
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.pnlProgramLineCC);
            this.Name = "DatabaseBackupRestore";
            this.Size = new System.Drawing.Size(376, 712);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.DatabaseBackupRestore_Paint);
            this.pnlProgramLineCC.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Filters typed characters against the base class's allowedKeyPress collection.
        /// </summary>
        private void txtAllowedKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Marking the key as handled stops the character from reaching the box. For example,
            // if '5' is missing from the collection, typing '5' inserts nothing.
            if (!this.allowedKeyPress.Contains(e.KeyChar))
                e.Handled = true;
        }


        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are disposed only on an explicit Dispose call and not during
            // finalization, in the usual dispose pattern.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Called in both cases, so the base control always releases its own handle.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only marks the text as edited; the actual submission waits for Enter or for loss of
        /// focus.
        /// </summary>
        private void txtAnalogAgitatorSpeed_TextChanged(object sender, EventArgs e)
        {
            this.globalTextChanged = true;
        }


        /// <summary>
        /// Wired to the Paint event in InitializeComponent and also called directly with nulls by
        /// the mixing-type handler.
        /// </summary>
        private void DatabaseBackupRestore_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
           
        }

    }
}
