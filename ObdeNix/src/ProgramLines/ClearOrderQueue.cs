/*
 * Shows a program-line editor for a clear-order-queue step: a docked panel holds one heading
 * label, and setData fills that label in the user's language. The edit handlers share two flags.
 * isEditing stops TextChanged handlers from re-entering while values change, and globalTextChanged
 * records a typed change so that the next Enter key or Validating event forwards the text once and
 * then clears the flag. Validation is passed up four Parent levels to a ProgramProcessesCC.
 * Handlers that call out show a DataValidatingException, direct or wrapped, as a translated
 * message, and log any other error and show it in a message box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using Lanrarex.Ixvario.UI.Util;
using Lanrarex.Ixvario.UI.Data;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Xceed.Editors;

using Con = Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lang = Lanrarex.Ixvario.PDBServer.BusinessEntities.CLIENT_LANGUAGE;

using Xceed.Grid;
using Janus.Windows.GridEX;

namespace Lanrarex.Ixvario.UI.ProgramLines {
    /// <summary>
    /// Every event handler in this control reads and resets the isEditing and globalTextChanged
    /// flags, so the order in which events fire decides what gets committed.
    /// </summary>
    public class ClearOrderQueue : SuperProgramLine
    {
        #region Private Variables

        private Panel pnlProgramLineCC;
        /// <summary>
        /// Business entity handed in by setData and kept by reference; it stays null until setData
        /// runs.
        /// </summary>
        private Con.ClearOrderQueue clearOrderQueue = null;
        private Label lblG;
       
        /// <summary>
        /// Container for designer components; Dispose releases it only when it is not null.
        /// </summary>
        private System.ComponentModel.Container components = null;

		#endregion
        #region Constructor

        public ClearOrderQueue()
        {
            // Builds the panel and label first, so setData can rely on lblG existing.
            InitializeComponent();
        }

        #endregion
        #region setData
        
        /// <summary>
        /// Stores the entity and replaces the designer's default heading with translated text for
        /// the current user's language. Errors are caught and shown here rather than rethrown, so
        /// the caller gets no exception back.
        /// </summary>
        public void setData(Con.ClearOrderQueue programLine) {
            try {
                setupHelpProvider();
                // Set before loading so any TextChanged handler raised while values are set skips
                // its work.
                this.isEditing = true;
                clearOrderQueue = programLine;

                // The lookup uses the logged-in user's Language; if it throws, the designer text
                // "Clear order queue" stays.
                lblG.Text = this.coh.getConstText(Lang.LBL_PROGRAM_PROCESSES_CLEAR_ORDER_QUEUE, this.coh.getUser().Language);                 
               
            } catch (Exception ex) {
                // A DataValidatingException gets the translated validation message; the inner
                // exception is checked next because a validation error can arrive wrapped.
                if (ex != null && ((object)ex) is DataValidatingException) {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                } else
                    if (ex != null && ex.InnerException != null && (object) ex.InnerException is DataValidatingException) {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                    } else {
                        // Any other error is logged with its stack trace and its raw message is
                        // shown to the user.
                        GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                        MessageBox.Show(ex.Message
                            , "Error"
                            , MessageBoxButtons.OK
                            , MessageBoxIcon.Error);
                    }
            } finally {
                // Cleared in finally so a failed load doesn't leave handlers blocked or a pending
                // edit that the next Enter or Validating would send.
                this.isEditing = false;
                this.globalTextChanged = false;
            }
        }

        #endregion
        #region setupHelpProvider

        private void setupHelpProvider() {
            // Ties F1 help for this control to its keyword page.
            this.helpProvider1.SetHelpKeyword(this, "Stier.htm");                        
        }
        #endregion

        private void setFields() { 
        }
        #region cbScaleNo_TextChanged

        /// <summary>
        /// Forwards a scale-number change to setScaleNo unless a change is already in progress; the
        /// flag stops nested TextChanged events raised during the update from running it again.
        /// </summary>
        private void cbScaleNo_TextChanged(object sender, EventArgs e) {
            if (!this.isEditing) {
                try {
                    isEditing = true;
                    setScaleNo(sender, e);
                } catch (System.Exception ex) {
                    if (ex != null && (ex is DataValidatingException)) {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                    } else
                        if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException) {
                            GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                        } else {
                            GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                            MessageBox.Show(ex.Message
                                , "Error"
                                , MessageBoxButtons.OK
                                , MessageBoxIcon.Error);
                        }
                } finally {
                    // Reset even after an error so later edits are still handled.
                    isEditing = false;
                }
            }
        }

        #endregion
        #region cbDigitalAgitatorSpeed_TextChanged

        /// <summary>
        /// Same guarded pattern as the scale-number handler, for the digital agitator speed.
        /// </summary>
        private void cbDigitalAgitatorSpeed_TextChanged(object sender, EventArgs e) {
            if (!this.isEditing) {
                try {
                    isEditing = true;
                    setDigitalAgitatorSpeed(sender, e);
                } catch (System.Exception ex) {
                    if (ex != null && (ex is DataValidatingException)) {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                    } else
                        if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException) {
                            GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                        } else {
                            GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                            MessageBox.Show(ex.Message
                                , "Error"
                                , MessageBoxButtons.OK
                                , MessageBoxIcon.Error);
                        }
                } finally {
                    isEditing = false;
                }
            }
        }

        #endregion
        #region cbMixingTypeMixing_TextChanged

        /// <summary>
        /// Unlike the other combo handlers, this one sets isEditing before the try, so the direct
        /// paint call also runs under the guard.
        /// </summary>
        private void cbMixingTypeMixing_TextChanged(object sender, EventArgs e) {
            if (!this.isEditing) {
                isEditing = true;
                // Calls the paint handler directly with null sender and args, so that handler must
                // not dereference either argument.
                ClearOrderQueue_Paint(null, null);
                // Validation goes to the ProgramProcessesCC four Parent levels up; at any other
                // nesting depth the cast or a missing parent throws and ends in the generic error
                // branch.
                try {
                    ((ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateCombo(sender, e);
                } catch (System.Exception ex) {
                    if (ex != null && (ex is DataValidatingException)) {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                    } else
                        if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException) {
                            GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                        } else {
                            GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                            MessageBox.Show(ex.Message
                                , "Error"
                                , MessageBoxButtons.OK
                                , MessageBoxIcon.Error);
                        }
                } finally {
                    isEditing = false;
                }
            }
        }

        #endregion

        /// <summary>
        /// Commits the analog agitator speed only on Enter/Return and only if the text changed
        /// since the last commit; other keys leave the flag set for Validating to pick up.
        /// </summary>
        private void txtAnalogAgitatorSpeed_KeyUp(object sender, KeyEventArgs e) {
        if (this.globalTextChanged) {            
                if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return) {
                    try {
                        setAnalogAgitatorSpeedKey(sender, e);
                    } catch (System.Exception ex) {
                        if (ex != null && (ex is DataValidatingException)) {
                            GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                        } else
                            if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException) {
                                GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                            } else {
                                GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                                MessageBox.Show(ex.Message
                            , "Error"
                                    , MessageBoxButtons.OK
                                    , MessageBoxIcon.Error);
                            }
                    } finally {
                        // Cleared even on failure, so the Validating that follows losing focus
                        // doesn't send the same text again.
                        this.globalTextChanged = false;
                    }
                }
            }
        }

        /// <summary>
        /// Focus-loss path for the same field; it commits only if Enter has not already committed
        /// the typed text.
        /// </summary>
        private void txtAnalogAgitatorSpeed_Validating(object sender, CancelEventArgs e) {
        if (this.globalTextChanged) {    
                try {
                    setAnalogAgitatorSpeedValidating(sender, e);
                } catch (System.Exception ex) {
                    if (ex != null && (ex is DataValidatingException)) {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                    } else
                        if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException) {
                            GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                        } else {
                            GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                            MessageBox.Show(ex.Message
                            , "Error"
                                , MessageBoxButtons.OK
                                , MessageBoxIcon.Error);
                        }
                } finally {
                    this.globalTextChanged = false;
                }
            }
        }

        /// <summary>
        /// Generic text-box validation; it passes the CancelEventArgs and a null key event, and the
        /// sender must be an AdvTextBox or the cast throws.
        /// </summary>
        private void txtValidating(object sender, CancelEventArgs e) {
            if (this.globalTextChanged)
            {
                try {
                    ((ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateTextbox(((AdvTextBox)sender).Text, sender, null, e);
                } catch (System.Exception ex) {
                    if (ex != null && (ex is DataValidatingException)) {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                    } else
                        if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException) {
                            GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                        } else {
                            GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                            MessageBox.Show(ex.Message
                            , "Error"
                                , MessageBoxButtons.OK
                                , MessageBoxIcon.Error);
                        }
                } finally {
                    this.globalTextChanged = false;
                }
            }
        }

        /// <summary>
        /// Enter counterpart of txtValidating; it passes the key event and a null CancelEventArgs
        /// instead.
        /// </summary>
        private void txtKeyUp(object sender, KeyEventArgs e) {
            if (this.globalTextChanged) {
                if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Enter) {
                    try {
                        ((ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateTextbox(((AdvTextBox)sender).Text, sender, e, null);
                    } catch (System.Exception ex) {
                        if (ex != null && (ex is DataValidatingException)) {
                            GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                        } else
                            if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException) {
                                GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                            } else {
                                GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                                MessageBox.Show(ex.Message
                                , "Error"
                                    , MessageBoxButtons.OK
                                    , MessageBoxIcon.Error);
                            }
                    } finally {
                        this.globalTextChanged = false;
                    }
                }
            }
        }

        #region InitializeComponent

        /// <summary>
        /// Designer layout: a 376x24 panel docked to the top holds lblG filling it, and the control
        /// itself is 376x712 with auto-scroll on.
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
           
            this.lblG.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblG.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblG.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblG.Location = new System.Drawing.Point(0, 0);
            this.lblG.Name = "lblG";
            this.lblG.Size = new System.Drawing.Size(376, 24);
            this.lblG.TabIndex = 1000;
            this.lblG.Text = "Clear order queue";            
            this.lblG.TextAlign = System.Drawing.ContentAlignment.TopCenter;         
            // 
            // ClearOrderQueue
            // 
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.pnlProgramLineCC);           
            this.Name = "ClearOrderQueue";
            this.Size = new System.Drawing.Size(376, 712);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ClearOrderQueue_Paint);
            this.pnlProgramLineCC.ResumeLayout(false);
            this.ResumeLayout(false);            
        }

        #endregion
        #region txtAllowedKeyPress

        /// <summary>
        /// Drops any typed character not in allowedKeyPress by marking it handled; control
        /// characters such as Backspace are dropped too unless the set contains them.
        /// </summary>
        private void txtAllowedKeyPress(object sender, KeyPressEventArgs e)
        {
            if (!this.allowedKeyPress.Contains(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        #endregion
        #region Dispose
        
        /// <summary>
        /// Releases designer components only on explicit disposal; base.Dispose runs in both cases.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                    components.Dispose();
            }
            base.Dispose( disposing );
        }

		#endregion
		#region txtAnalogAgitatorSpeed_TextChanged

        /// <summary>
        /// Marks a pending edit; the KeyUp and Validating handlers commit the text and clear this
        /// flag.
        /// </summary>
        private void txtAnalogAgitatorSpeed_TextChanged(object sender, EventArgs e) {
            this.globalTextChanged = true;
        }
		#endregion

		#region ClearOrderQueue_Paint
        private void ClearOrderQueue_Paint(object sender, PaintEventArgs e) {
            
        }
        #endregion
    }
}
