/*
 * A Windows Forms program-line panel that shows one heading label and keeps a reset-starttime
 * business entity handed to it by setData. The constructor builds the controls, and setData must
 * then be called to store the entity and replace the heading with text in the current user's
 * language. The event handlers share two inherited flags: isEditing stops the text-change handlers
 * from re-entering while values are written, and globalTextChanged records an unsaved edit that
 * the next Enter key or Validating event commits. Validation is passed up to the
 * ProgramProcessesCC found four parents above this control, and every handler routes failures to a
 * translated message or a log entry with an error box.
 */
using System;
using System.Windows.Forms;
using Lanrarex;
using Lanrarex.Ixvario;
using Lanrarex.Ixvario.UI;
using Lanrarex.Ixvario.UI.Data;
using Lanrarex.Ixvario.PDBServer;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.Util;
using Lanrarex.Ixvario.UI.ProgramLines;
using System.ComponentModel;



namespace Lanrarex.Ixvario.UI.ProgramLines
{
    /// <summary>
    /// Fields used here but not declared, such as isEditing, globalTextChanged, coh, helpProvider1
    /// and allowedKeyPress, and the setters called by the handlers, come from SuperProgramLine or
    /// its ancestors.
    /// </summary>
    public class ResetStarttime : SuperProgramLine
    {
		/// <summary>
		/// Docked to the top of the control and holds lblG, which fills it, so the panel's 376 by
		/// 24 size is the heading's size.
		/// </summary>
		private Panel pnlProgramLineCC;

		/// <summary>
		/// Holds the entity passed to setData; the control keeps a reference to it rather than
		/// copying its values into fields.
		/// </summary>
		private PDBServer.BusinessEntities.ResetStarttime resetStarttime;
		/// <summary>
		/// Heading label whose designer text is only a default; setData replaces it with a
		/// translated constant.
		/// </summary>
		private System.Windows.Forms.Label lblG;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Only builds the controls, so the heading shows its designer text until setData runs.
		/// </summary>
		public ResetStarttime()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// isEditing is raised first so text-change handlers that test it do nothing while data is
		/// loaded. The heading text is looked up by constant and by the language of the user that
		/// coh returns. The finally block clears both isEditing and globalTextChanged, so loading
		/// never leaves the control in an editing state or with a pending edit, even if a step
		/// fails.
		/// </summary>
		public void setData(PDBServer.BusinessEntities.ResetStarttime programLine)
		{
            try
            {
                setupHelpProvider();
                isEditing = true;
                resetStarttime = programLine;
                lblG.Text = coh.getConstText(CLIENT_LANGUAGE.KONSTANTA_MSG_DATABAS_KOPIA, coh.getUser().Language);
            }
            catch (System.Exception exc)
            {
                // A DataValidatingException, whether thrown directly or wrapped as the inner
                // exception, is shown as a translated message instead of a raw error box.
                if (exc != null && exc is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                {
                    Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
                }
                else if (exc != null && exc.InnerException != null && exc.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                {
                    Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
                }
                else
                {
                    // Any other failure is logged as "Message: " plus the text, a newline, and
                    // "StackTrace: " plus the trace, and then shown in a modal error box.
                    GUI_Logger.Instance.logMessage("Message: " + exc.Message
                                                   + "\nStackTrace: " + exc.StackTrace);
                    System.Windows.Forms.MessageBox.Show(exc.Message,
                                                         "Error",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
            }
            finally
            {
                isEditing = false;
                globalTextChanged = false;
            }
		}
        /// <summary>
        /// Ties this control to the help topic keyword, so the help provider opens that topic for
        /// it.
        /// </summary>
        private void setupHelpProvider()
        {
            helpProvider1.SetHelpKeyword(this, "Stier.htm");
        }

		private void setFields()
		{		
		}

        /// <summary>
        /// The isEditing guard stops a second run if setScaleNo changes the text and raises this
        /// event again. The flag is set inside try and cleared in finally, so a failed set does not
        /// leave later changes blocked.
        /// </summary>
        private void cbScaleNo_TextChanged(object sender, EventArgs e)
        {
            if (!isEditing)
            {
                try
                {
                    isEditing = true;
                    setScaleNo(sender, e);
                }
                catch (System.Exception exc)
                {
                    if (exc != null && exc is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                    {
                        Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
                    }
                    else if (exc != null && exc.InnerException != null && exc.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                    {
                        Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
                    }
                    else
                    {
                        GUI_Logger.Instance.logMessage("Message: " + exc.Message
                                                       + "\nStackTrace: " + exc.StackTrace);
                        System.Windows.Forms.MessageBox.Show(exc.Message,
                                                             "Error",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                    }
                }
                finally
                {
                    isEditing = false;
                }
            }
        }

        /// <summary>
        /// Follows the same re-entrancy pattern as cbScaleNo_TextChanged but calls
        /// setDigitalAgitatorSpeed.
        /// </summary>
        private void cbDigitalAgitatorSpeed_TextChanged(object sender, System.EventArgs e)
        {
            if (!isEditing)
            {
                try
                {
                    isEditing = true;
                    setDigitalAgitatorSpeed(sender, e);
                }
                catch (System.Exception exc)
                {
                    if (exc != null && exc is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                    {
                        Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
                    }
                    else if (exc != null && exc.InnerException != null && exc.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                    {
                        Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
                    }
                    else
                    {
                        GUI_Logger.Instance.logMessage("Message: " + exc.Message
                                                       + "\nStackTrace: " + exc.StackTrace);
                        System.Windows.Forms.MessageBox.Show(exc.Message,
                                                             "Error",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                    }
                }
                finally
                {
                    isEditing = false;
                }
            }
        }

        /// <summary>
        /// Here isEditing is raised before the try block, and the finally still clears it. The
        /// paint handler is called directly with null arguments and does not read them. Validation
        /// goes to the ProgramProcessesCC four parents up; if the parent chain is shorter or of
        /// another type, the null reference or cast exception lands in the catch and is reported as
        /// an error box.
        /// </summary>
        private void cbMixingTypeMixing_TextChanged(object sender, System.EventArgs e)
        {
            if (!isEditing)
            {
                isEditing = true;
                this.ResetStarttime_Paint(null, null);
                try
                {
                    ((ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateCombo(sender, e);
                }
                catch (System.Exception exc)
                {
                    if (exc != null && exc is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                    {
                        Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
                    }
                    else if (exc != null && exc.InnerException != null && exc.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                    {
                        Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
                    }
                    else
                    {
                        GUI_Logger.Instance.logMessage("Message: " + exc.Message
                                                       + "\nStackTrace: " + exc.StackTrace);
                        System.Windows.Forms.MessageBox.Show(exc.Message,
                                                             "Error",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                    }
                }
                finally
                {
                    isEditing = false;
                }
            }
        }

        /// <summary>
        /// Runs only when an edit is pending and the key is Enter. Keys.Enter and Keys.Return have
        /// the same value, so the two tests match the same key. Clearing globalTextChanged in
        /// finally keeps the Validating handler from committing the same edit again when focus
        /// later leaves the box.
        /// </summary>
        private void txtAnalogAgitatorSpeed_KeyUp(object sender, KeyEventArgs e)
        {
            if (globalTextChanged)
            {
                if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
                {
                    try
                    {
                        setAnalogAgitatorSpeedKey(sender, e);
                    }
                    catch (System.Exception exc)
                    {
                        if (exc != null && exc is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                        {
                            Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
                        }
                        else if (exc != null && exc.InnerException != null && exc.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                        {
                            Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
                        }
                        else
                        {
                            GUI_Logger.Instance.logMessage("Message: " + exc.Message
                                                           + "\nStackTrace: " + exc.StackTrace);
                            System.Windows.Forms.MessageBox.Show(exc.Message,
                                                                 "Error",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                        }
                    }
                    finally
                    {
                        globalTextChanged = false;
                    }
                }
            }
        }

        /// <summary>
        /// Commits a pending edit when the box loses focus. The CancelEventArgs is passed on so the
        /// setter can cancel the focus change. Clearing the flag afterward means a second
        /// Validating event without new typing does nothing.
        /// </summary>
        private void txtAnalogAgitatorSpeed_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (globalTextChanged)
            {
                try
                {
                    setAnalogAgitatorSpeedValidating(sender, e);
                }
                catch (System.Exception exc)
                {
                    if (exc != null && exc is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                    {
                        Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
                    }
                    else if (exc != null && exc.InnerException != null && exc.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                    {
                        Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
                    }
                    else
                    {
                        GUI_Logger.Instance.logMessage("Message: " + exc.Message
                                                       + "\nStackTrace: " + exc.StackTrace);
                        System.Windows.Forms.MessageBox.Show(exc.Message,
                                                             "Error",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                    }
                }
                finally
                {
                    globalTextChanged = false;
                }
            }
        }
        /// <summary>
        /// Shared Validating handler for AdvTextBox controls. It passes the box's text, the sender,
        /// no key arguments and the cancel arguments to the ancestor's validateTextbox. A sender
        /// that is not an AdvTextBox causes a cast exception, which the catch reports.
        /// </summary>
        private void txtValidating(object sender, CancelEventArgs e)
        {
            if (globalTextChanged)
            {
                try
                {
                    ((ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateTextbox(((AdvTextBox)sender).Text, sender, null, e);
                }
                catch (System.Exception exc)
                {
                    if (exc != null && exc is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                    {
                        Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
                    }
                    else if (exc != null && exc.InnerException != null && exc.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                    {
                        Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
                    }
                    else
                    {
                        GUI_Logger.Instance.logMessage("Message: " + exc.Message
                                                       + "\nStackTrace: " + exc.StackTrace);
                        System.Windows.Forms.MessageBox.Show(exc.Message,
                                                             "Error",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                    }
                }
                finally
                {
                    globalTextChanged = false;
                }
            }
        }

        /// <summary>
        /// Key counterpart of txtValidating: on Enter with a pending edit it passes the key
        /// arguments and null cancel arguments, so validateTextbox can tell which event triggered
        /// it.
        /// </summary>
        private void txtKeyUp(object sender, KeyEventArgs e)
        {
            if (globalTextChanged)
            {
                if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
                {
                    try
                    {
                        ((ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateTextbox(((AdvTextBox)sender).Text, sender, e, null);
                    }
                    catch (System.Exception exc)
                    {
                        if (exc != null && exc is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                        {
                            Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
                        }
                        else if (exc != null && exc.InnerException != null && exc.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                        {
                            Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
                        }
                        else
                        {
                            GUI_Logger.Instance.logMessage("Message: " + exc.Message
                                                           + "\nStackTrace: " + exc.StackTrace);
                            System.Windows.Forms.MessageBox.Show(exc.Message,
                                                                 "Error",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                        }
                    }
                    finally
                    {
                        globalTextChanged = false;
                    }
                }
            }
        }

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
            this.lblG.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Underline)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblG.Location = new System.Drawing.Point(0, 0);
            this.lblG.Name = "lblG";
            this.lblG.Size = new System.Drawing.Size(376, 24);
            this.lblG.TabIndex = 1000;
            this.lblG.Text = "Database backup/restore";
            this.lblG.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // ResetStarttime
            // 
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.pnlProgramLineCC);
            this.Name = "ResetStarttime";
            this.Size = new System.Drawing.Size(376, 712);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ResetStarttime_Paint);
            this.pnlProgramLineCC.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Marking the key press as handled stops the text box from inserting the character. For
        /// example, if allowedKeyPress lacks 'x', typing 'x' leaves the text unchanged. Backspace
        /// also arrives as a character here, so it is dropped too unless the set contains it.
        /// </summary>
        private void txtAllowedKeyPress(Object sender, KeyPressEventArgs e)
        {
            if (!allowedKeyPress.Contains(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// components is only created when the designer adds container-owned parts, so the null
        /// check covers the case where it stays null; base.Dispose runs in every case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only marks an edit as pending; the value is committed later by the KeyUp or Validating
        /// handler, which then clears the flag.
        /// </summary>
        private void txtAnalogAgitatorSpeed_TextChanged(object sender, System.EventArgs e)
        {
            globalTextChanged = true;
        }

        /// <summary>
        /// Attached to Paint in InitializeComponent and also called directly from
        /// cbMixingTypeMixing_TextChanged with null arguments, which it does not use.
        /// </summary>
        private void ResetStarttime_Paint(object sender, PaintEventArgs e) {
        }

    }
}
