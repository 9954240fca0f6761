/*
 * A WinForms user control that edits one pause program line: a header label and a right-aligned
 * text box holding the pause length in minutes. setData stores the pause entity, sets the
 * localized header and fills the box through setFields. Typing sets globalTextChanged. A later
 * Validating event, or an Enter key-up, hands the text to the ProgramProcessesCC four parents up
 * and then clears the flag. KeyPress drops any character not in allowedKeyPress.
 */
#region Using Directives

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Lanrarex.Ixvario.UI.Data;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.Util;

#endregion

namespace Lanrarex.Ixvario.UI.ProgramLines
{
    /// <summary>
    /// isEditing, globalTextChanged, allowedKeyPress, coh and helpProvider1 are used here but not
    /// declared in this class, so they come from SuperProgramLine or above.
    /// </summary>
    public class Pause : Lanrarex.Ixvario.UI.ProgramLines.SuperProgramLine
    {
        private System.Windows.Forms.Panel pnlProgramLineCC;
        private System.Windows.Forms.Label lblPauseMinuts;
        private System.Windows.Forms.Label lbl1;

        /// <summary>
        /// Entity bound by setData and read by setFields; it stays null until setData runs, so
        /// calling setFields earlier throws into its catch and shows an error box.
        /// </summary>
        private Lanrarex.Ixvario.PDBServer.BusinessEntities.Pause pause;
        /// <summary>
        /// MaxLength 2 caps the entry at two characters, and its Tag names the label
        /// lblPauseMinuts.
        /// </summary>
        private Lanrarex.Ixvario.UI.Data.AdvTextBox txtPauseMinutsPause;
        private System.Windows.Forms.Label lblH;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components=null;

        public Pause()
    {
          // This call is required by the Windows.Forms Designer.
      InitializeComponent();
    }

        public void setData(Lanrarex.Ixvario.PDBServer.BusinessEntities.Pause programLine)
        {
            // A DataValidatingException, direct or as InnerException, shows the translated message
            // of the outer exception; anything else is logged with its stack trace and shown in an
            // error box, the same pattern as every handler below.
            try
            {
                setupHelpProvider();

                // isEditing stays true while the fields load; finally resets it even if loading
                // throws.
                isEditing = true;

                pause = programLine;

                // The header text is looked up by constant in the current user's language,
                // replacing the designer's fixed "Pause".
                lblH.Text = coh.getConstText(Lanrarex.Ixvario.PDBServer.BusinessEntities.CLIENT_LANGUAGE.PAUSE, coh.getUser().Language);

                // Filling the box raises TextChanged and sets globalTextChanged; finally clears it
                // so the loaded value does not count as a user edit.
                setFields();
            }
            catch (Exception ex)
            { if (ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
            { Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(ex); }
            else if (ex.InnerException != null && ex.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
            { Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(ex); }
            else { Lanrarex.Ixvario.UI.Util.GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace); MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            }
            finally { isEditing = false; globalTextChanged = false; }
        }

        private void setupHelpProvider()
        {
            helpProvider1.SetHelpKeyword(this, "Stier.htm");
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
    private void InitializeComponent()
    {
            this.pnlProgramLineCC = new System.Windows.Forms.Panel();
            this.lblH = new System.Windows.Forms.Label();
            this.txtPauseMinutsPause = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.lblPauseMinuts = new System.Windows.Forms.Label();
            this.lbl1 = new System.Windows.Forms.Label();
            this.pnlProgramLineCC.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlProgramLineCC
            // 
            this.pnlProgramLineCC.Controls.Add(this.lblH);
            this.pnlProgramLineCC.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlProgramLineCC.Location = new System.Drawing.Point(0, 0);
            this.pnlProgramLineCC.Name = "pnlProgramLineCC";
            this.pnlProgramLineCC.Size = new System.Drawing.Size(376, 24);
            this.pnlProgramLineCC.TabIndex = 85;
            // 
            // lblH
            // 
            this.lblH.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblH.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblH.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblH.Location = new System.Drawing.Point(0, 0);
            this.lblH.Name = "lblH";
            this.lblH.Size = new System.Drawing.Size(376, 24);
            this.lblH.TabIndex = 1000;
            this.lblH.Text = "Pause";
            this.lblH.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // txtPauseMinutsPause
            // 
            this.txtPauseMinutsPause.Location = new System.Drawing.Point(240, 32);
            this.txtPauseMinutsPause.MaxLength = 2;
            this.txtPauseMinutsPause.Name = "txtPauseMinutsPause";
            this.txtPauseMinutsPause.Size = new System.Drawing.Size(120, 20);
            this.txtPauseMinutsPause.TabIndex = 0;
            this.txtPauseMinutsPause.Tag = "lblPauseMinuts";
            this.txtPauseMinutsPause.Text = "";
            this.txtPauseMinutsPause.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPauseMinutsPause.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
            this.txtPauseMinutsPause.Validating += new System.ComponentModel.CancelEventHandler(this.txtValidating);
            this.txtPauseMinutsPause.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtKeyUp);
            this.txtPauseMinutsPause.TextChanged += new System.EventHandler(this.txtPauseMinutsPause_TextChanged);
            // 
            // lblPauseMinuts
            // 
            this.lblPauseMinuts.AutoSize = true;
            this.lblPauseMinuts.Location = new System.Drawing.Point(32, 32);
            this.lblPauseMinuts.Name = "lblPauseMinuts";
            this.lblPauseMinuts.Size = new System.Drawing.Size(85, 16);
            this.lblPauseMinuts.TabIndex = 84;
            this.lblPauseMinuts.Text = "Pause in minuts";
            // 
            // lbl1
            // 
            this.lbl1.AutoSize = true;
            this.lbl1.Location = new System.Drawing.Point(8, 32);
            this.lbl1.Name = "lbl1";
            this.lbl1.Size = new System.Drawing.Size(10, 16);
            this.lbl1.TabIndex = 81;
            this.lbl1.Text = "1";
            // 
            // Pause
            // 
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.pnlProgramLineCC);
            this.Controls.Add(this.txtPauseMinutsPause);
            this.Controls.Add(this.lblPauseMinuts);
            this.Controls.Add(this.lbl1);
            this.Name = "Pause";
            this.Size = new System.Drawing.Size(376, 712);
            this.pnlProgramLineCC.ResumeLayout(false);
            this.ResumeLayout(false);

    }
        #endregion

        private void setFields()
        {
            try
            {
                // For example, a PauseTimeInMinutes of 15 shows as "15".
                txtPauseMinutsPause.Text = pause.PauseTimeInMinutes.ToString();
            }
            catch (Exception ex)
            { if (ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
            { Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(ex); }
            else if (ex.InnerException != null && ex.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
            { Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(ex); }
            else { Lanrarex.Ixvario.UI.Util.GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace); MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            }
        }

        /// <summary>
        /// Only forwards when the text changed since the last load or check, so tabbing out without
        /// an edit does nothing; finally clears the flag even when validation throws.
        /// </summary>
        private void txtValidating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (globalTextChanged)
            {
                // The control must sit exactly four parents below a ProgramProcessesCC; the
                // CancelEventArgs go along and the key args are null.
                try
                {
                    ((ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateTextbox(((AdvTextBox)sender).Text, sender, null, e);
                }
                catch (Exception ex)
                { if (ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                { Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(ex); }
                else if (ex.InnerException != null && ex.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                { Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(ex); }
                else { Lanrarex.Ixvario.UI.Util.GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace); MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); }
                }
                finally { globalTextChanged = false; }
            }
        }

        private void txtKeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (globalTextChanged)
            {
                // Keys.Return and Keys.Enter have the same value, so either test matches the Enter
                // key.
                if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Enter)
                {
                    // Passes the key args and a null CancelEventArgs, the mirror of txtValidating.
                    try
                    {
                        ((ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateTextbox(((AdvTextBox)sender).Text, sender, e, null);
                    }
                    catch (Exception ex)
                    { if (ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                    { Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(ex); }
                    else if (ex.InnerException != null && ex.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                    { Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(ex); }
                    else { Lanrarex.Ixvario.UI.Util.GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace); MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); }
                    }
                    finally { globalTextChanged = false; }
                }
            }
        }

        private void txtAllowedKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (!allowedKeyPress.Contains(e.KeyChar))
            {
                // Setting Handled keeps the character out of the text box.
                e.Handled = true;
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        private void txtPauseMinutsPause_TextChanged(object sender, System.EventArgs e)
        {
            // Every text change, including the one setFields makes, marks the text as edited.
            globalTextChanged = true;
        }
    }
}
