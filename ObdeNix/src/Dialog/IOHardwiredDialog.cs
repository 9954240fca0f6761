/*
 * Edits the six node and physic ids of one logic/physic IO and sends the IO to the server, either
 * as a hardwired allocation (Save) or with hardwiring switched off (Reset). The constructor fills
 * the boxes from the passed IO. Both buttons call coh.createHardwiredAllocationForPhysicIO and
 * then set DialogResult. IOHardwiredDialog_Closing reads that value and refuses any close that is
 * not OK, Yes or Cancel. So every path must set DialogResult before the form closes. On success
 * the server's Result is kept in the public field result, and DialogResult tells the caller
 * whether it came from a save (OK) or a reset (Yes).
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Lanrarex.Ixvario.UI.Util;
using Lanrarex.Ixvario.UI.Dialog;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;


namespace Lanrarex.Ixvario.UI.Dialog
{
    /// <summary>
    /// coh, allowedKeyPress and doInheritedWork are not declared in this class and the class is not
    /// partial, so they are inherited from SuperDialog.
    /// </summary>
    public class IOHardwiredDialog : SuperDialog
    {

        #region Design member variables

        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblIsAllocatedNodeId;
        private Lanrarex.Ixvario.UI.Data.AdvTextBox txtIsAllocatedNodeId;
        private System.Windows.Forms.Label lblIsAllocatedPhysicId;
        private Lanrarex.Ixvario.UI.Data.AdvTextBox txtIsAllocatedPhysicId;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label lblMyAllocatedNodeId;
        private Lanrarex.Ixvario.UI.Data.AdvTextBox txtMyAllocatedNodeId;
        private System.Windows.Forms.Label lblMyAllocatedPhysicId;
        private Lanrarex.Ixvario.UI.Data.AdvTextBox txtMyAllocatedPhysicId;
        private System.Windows.Forms.Label lblAllocatedNodeId;
        private Lanrarex.Ixvario.UI.Data.AdvTextBox txtAllocatedNodeId;
        private System.Windows.Forms.Label lblAllocatedPhysicId;
        private Lanrarex.Ixvario.UI.Data.AdvTextBox txtAllocatedPhysicId;
        private System.Windows.Forms.Button btnSave;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private Button btnReset;

        #endregion

        #region Custom member variables

        /// <summary>
        /// Reset changes IsHardwired on this object itself before the server call, so that change
        /// stays even when the call fails or throws. Save works on a clone instead.
        /// </summary>
        public ViewLogicPhysicIOs viewLogicPhysicIOs;
        /// <summary>
        /// Stays null until a save or reset succeeds; failures never overwrite it.
        /// </summary>
        public Result result;

        #endregion


        #region Custom constructor

        /// <summary>
        /// A null io is survivable in Save, because validation fails before clone is reached. Reset
        /// then throws a NullReferenceException, which its catch logs and shows.
        /// </summary>
        public IOHardwiredDialog(ViewLogicPhysicIOs io)
        {
            InitializeComponent();
            this.viewLogicPhysicIOs = io;
            // Start as Cancel so the title-bar close button passes the Closing check; otherwise
            // the dialog could not be dismissed before a save.
            this.DialogResult = DialogResult.Cancel;
            // All six boxes share one handler that just closes the form; with DialogResult still
            // Cancel, that close is allowed.
            this.txtAllocatedNodeId.closeFormEvent += new Lanrarex.Ixvario.UI.Data.AdvTextBox.CloseFormDelegate(txtAllocatedNodeId_closeFormEvent);
            this.txtAllocatedPhysicId.closeFormEvent += new Lanrarex.Ixvario.UI.Data.AdvTextBox.CloseFormDelegate(txtAllocatedNodeId_closeFormEvent);
            this.txtIsAllocatedNodeId.closeFormEvent += new Lanrarex.Ixvario.UI.Data.AdvTextBox.CloseFormDelegate(txtAllocatedNodeId_closeFormEvent);
            this.txtIsAllocatedPhysicId.closeFormEvent += new Lanrarex.Ixvario.UI.Data.AdvTextBox.CloseFormDelegate(txtAllocatedNodeId_closeFormEvent);
            this.txtMyAllocatedNodeId.closeFormEvent += new Lanrarex.Ixvario.UI.Data.AdvTextBox.CloseFormDelegate(txtAllocatedNodeId_closeFormEvent);
            this.txtMyAllocatedPhysicId.closeFormEvent += new Lanrarex.Ixvario.UI.Data.AdvTextBox.CloseFormDelegate(txtAllocatedNodeId_closeFormEvent);
            // Fill the fields before the inherited setup runs, so that setup sees the loaded
            // values.
            this.setFields();
            // CenterParent takes effect when the dialog is shown with an owner, as with
            // ShowDialog.
            this.StartPosition = FormStartPosition.CenterParent;
            doInheritedWork();
        }

        #endregion


        #region Dispose

        /// <summary>
        /// components is never assigned in InitializeComponent, so here only base.Dispose does any
        /// work.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion


        #region Windows Form Designer generated code

        /// <summary>
        /// Builds a bottom button strip (panel4) and a filling panel1 with three groups of two
        /// boxes, separated by the thin panels 2, 3 and 5. Each box takes at most 9 characters and
        /// uses the shared key filter. CancelButton maps ESC to btnClose_Click. Designer-owned:
        /// edits made here by hand are lost when the form is regenerated.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.txtAllocatedPhysicId = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.lblAllocatedPhysicId = new System.Windows.Forms.Label();
            this.txtAllocatedNodeId = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.lblAllocatedNodeId = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.txtMyAllocatedPhysicId = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.lblMyAllocatedPhysicId = new System.Windows.Forms.Label();
            this.txtMyAllocatedNodeId = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.lblMyAllocatedNodeId = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txtIsAllocatedPhysicId = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.lblIsAllocatedPhysicId = new System.Windows.Forms.Label();
            this.txtIsAllocatedNodeId = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.lblIsAllocatedNodeId = new System.Windows.Forms.Label();
            this.panel4.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.btnReset);
            this.panel4.Controls.Add(this.btnSave);
            this.panel4.Controls.Add(this.btnClose);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Location = new System.Drawing.Point(0, 280);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(362, 48);
            this.panel4.TabIndex = 1;
            // 
            // btnReset
            // 
            this.btnReset.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnReset.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnReset.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnReset.Location = new System.Drawing.Point(112, 13);
            this.btnReset.Name = "btnReset";
            this.btnReset.TabIndex = 6;
            this.btnReset.Text = "Reset";
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnSave.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnSave.Location = new System.Drawing.Point(208, 13);
            this.btnSave.Name = "btnSave";
            this.btnSave.TabIndex = 7;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnClose.Location = new System.Drawing.Point(16, 13);
            this.btnClose.Name = "btnClose";
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel5);
            this.panel1.Controls.Add(this.txtAllocatedPhysicId);
            this.panel1.Controls.Add(this.lblAllocatedPhysicId);
            this.panel1.Controls.Add(this.txtAllocatedNodeId);
            this.panel1.Controls.Add(this.lblAllocatedNodeId);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.txtMyAllocatedPhysicId);
            this.panel1.Controls.Add(this.lblMyAllocatedPhysicId);
            this.panel1.Controls.Add(this.txtMyAllocatedNodeId);
            this.panel1.Controls.Add(this.lblMyAllocatedNodeId);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.txtIsAllocatedPhysicId);
            this.panel1.Controls.Add(this.lblIsAllocatedPhysicId);
            this.panel1.Controls.Add(this.txtIsAllocatedNodeId);
            this.panel1.Controls.Add(this.lblIsAllocatedNodeId);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(362, 280);
            this.panel1.TabIndex = 0;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel5.Location = new System.Drawing.Point(16, 256);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(328, 4);
            this.panel5.TabIndex = 14;
            // 
            // txtAllocatedPhysicId
            // 
            this.txtAllocatedPhysicId.Location = new System.Drawing.Point(231, 224);
            this.txtAllocatedPhysicId.MaxLength = 9;
            this.txtAllocatedPhysicId.Name = "txtAllocatedPhysicId";
            this.txtAllocatedPhysicId.TabIndex = 5;
            this.txtAllocatedPhysicId.Text = "";
            this.txtAllocatedPhysicId.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAllocatedPhysicId.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtIsAllocatedNodeId_KeyPress);
            // 
            // lblAllocatedPhysicId
            // 
            this.lblAllocatedPhysicId.AutoSize = true;
            this.lblAllocatedPhysicId.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblAllocatedPhysicId.Location = new System.Drawing.Point(24, 224);
            this.lblAllocatedPhysicId.Name = "lblAllocatedPhysicId";
            this.lblAllocatedPhysicId.Size = new System.Drawing.Size(98, 16);
            this.lblAllocatedPhysicId.TabIndex = 12;
            this.lblAllocatedPhysicId.Text = "Allocated physic id";
            // 
            // txtAllocatedNodeId
            // 
            this.txtAllocatedNodeId.Location = new System.Drawing.Point(231, 192);
            this.txtAllocatedNodeId.MaxLength = 9;
            this.txtAllocatedNodeId.Name = "txtAllocatedNodeId";
            this.txtAllocatedNodeId.TabIndex = 4;
            this.txtAllocatedNodeId.Text = "";
            this.txtAllocatedNodeId.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAllocatedNodeId.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtIsAllocatedNodeId_KeyPress);
            // 
            // lblAllocatedNodeId
            // 
            this.lblAllocatedNodeId.AutoSize = true;
            this.lblAllocatedNodeId.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblAllocatedNodeId.Location = new System.Drawing.Point(24, 192);
            this.lblAllocatedNodeId.Name = "lblAllocatedNodeId";
            this.lblAllocatedNodeId.Size = new System.Drawing.Size(91, 16);
            this.lblAllocatedNodeId.TabIndex = 10;
            this.lblAllocatedNodeId.Text = "Allocated node id";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel3.Location = new System.Drawing.Point(17, 171);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(327, 4);
            this.panel3.TabIndex = 9;
            // 
            // txtMyAllocatedPhysicId
            // 
            this.txtMyAllocatedPhysicId.Location = new System.Drawing.Point(232, 139);
            this.txtMyAllocatedPhysicId.MaxLength = 9;
            this.txtMyAllocatedPhysicId.Name = "txtMyAllocatedPhysicId";
            this.txtMyAllocatedPhysicId.TabIndex = 3;
            this.txtMyAllocatedPhysicId.Text = "";
            this.txtMyAllocatedPhysicId.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMyAllocatedPhysicId.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtIsAllocatedNodeId_KeyPress);
            // 
            // lblMyAllocatedPhysicId
            // 
            this.lblMyAllocatedPhysicId.AutoSize = true;
            this.lblMyAllocatedPhysicId.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblMyAllocatedPhysicId.Location = new System.Drawing.Point(25, 139);
            this.lblMyAllocatedPhysicId.Name = "lblMyAllocatedPhysicId";
            this.lblMyAllocatedPhysicId.Size = new System.Drawing.Size(115, 16);
            this.lblMyAllocatedPhysicId.TabIndex = 7;
            this.lblMyAllocatedPhysicId.Text = "My allocated physic id";
            // 
            // txtMyAllocatedNodeId
            // 
            this.txtMyAllocatedNodeId.Location = new System.Drawing.Point(232, 107);
            this.txtMyAllocatedNodeId.MaxLength = 9;
            this.txtMyAllocatedNodeId.Name = "txtMyAllocatedNodeId";
            this.txtMyAllocatedNodeId.TabIndex = 2;
            this.txtMyAllocatedNodeId.Text = "";
            this.txtMyAllocatedNodeId.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMyAllocatedNodeId.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtIsAllocatedNodeId_KeyPress);
            // 
            // lblMyAllocatedNodeId
            // 
            this.lblMyAllocatedNodeId.AutoSize = true;
            this.lblMyAllocatedNodeId.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblMyAllocatedNodeId.Location = new System.Drawing.Point(25, 107);
            this.lblMyAllocatedNodeId.Name = "lblMyAllocatedNodeId";
            this.lblMyAllocatedNodeId.Size = new System.Drawing.Size(108, 16);
            this.lblMyAllocatedNodeId.TabIndex = 5;
            this.lblMyAllocatedNodeId.Text = "My allocated node id";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Location = new System.Drawing.Point(16, 89);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(328, 4);
            this.panel2.TabIndex = 4;
            // 
            // txtIsAllocatedPhysicId
            // 
            this.txtIsAllocatedPhysicId.Location = new System.Drawing.Point(231, 57);
            this.txtIsAllocatedPhysicId.MaxLength = 9;
            this.txtIsAllocatedPhysicId.Name = "txtIsAllocatedPhysicId";
            this.txtIsAllocatedPhysicId.TabIndex = 1;
            this.txtIsAllocatedPhysicId.Text = "";
            this.txtIsAllocatedPhysicId.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtIsAllocatedPhysicId.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtIsAllocatedNodeId_KeyPress);
            // 
            // lblIsAllocatedPhysicId
            // 
            this.lblIsAllocatedPhysicId.AutoSize = true;
            this.lblIsAllocatedPhysicId.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblIsAllocatedPhysicId.Location = new System.Drawing.Point(24, 57);
            this.lblIsAllocatedPhysicId.Name = "lblIsAllocatedPhysicId";
            this.lblIsAllocatedPhysicId.Size = new System.Drawing.Size(109, 16);
            this.lblIsAllocatedPhysicId.TabIndex = 2;
            this.lblIsAllocatedPhysicId.Text = "Is allocated physic id";
            // 
            // txtIsAllocatedNodeId
            // 
            this.txtIsAllocatedNodeId.Location = new System.Drawing.Point(231, 25);
            this.txtIsAllocatedNodeId.MaxLength = 9;
            this.txtIsAllocatedNodeId.Name = "txtIsAllocatedNodeId";
            this.txtIsAllocatedNodeId.TabIndex = 0;
            this.txtIsAllocatedNodeId.Text = "";
            this.txtIsAllocatedNodeId.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtIsAllocatedNodeId.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtIsAllocatedNodeId_KeyPress);
            // 
            // lblIsAllocatedNodeId
            // 
            this.lblIsAllocatedNodeId.AutoSize = true;
            this.lblIsAllocatedNodeId.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblIsAllocatedNodeId.Location = new System.Drawing.Point(24, 25);
            this.lblIsAllocatedNodeId.Name = "lblIsAllocatedNodeId";
            this.lblIsAllocatedNodeId.Size = new System.Drawing.Size(102, 16);
            this.lblIsAllocatedNodeId.TabIndex = 0;
            this.lblIsAllocatedNodeId.Text = "Is allocated node id";
            // 
            // IOHardwiredDialog
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(362, 328);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel4);
            this.Name = "IOHardwiredDialog";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.IOHardwiredDialog_Closing);
            this.panel4.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion


        #region Custom Methods

        /// <summary>
        /// A null IO leaves every box empty, and Save will then reject them as missing.
        /// </summary>
        private void setFields()
        {
            if (viewLogicPhysicIOs != null)
            {
                // A stored id of 0 shows as "0", which Save rejects. The user must type a nonzero
                // id before saving.
                txtIsAllocatedNodeId.Text = viewLogicPhysicIOs.IsAllocatedNodeId.ToString();
                txtIsAllocatedPhysicId.Text = viewLogicPhysicIOs.IsAllocatedPhysicId.ToString();
                // Every editable box gets the same marker tag, which ties it to the close-on-ESC
                // behaviour.
                txtIsAllocatedNodeId.Tag = "CLOSE_ON_ESC_IO";
                txtIsAllocatedPhysicId.Tag = "CLOSE_ON_ESC_IO";

                txtMyAllocatedNodeId.Text = viewLogicPhysicIOs.MyAllocatedNodeId.ToString();
                txtMyAllocatedPhysicId.Text = viewLogicPhysicIOs.MyAllocatedPhysicId.ToString();
                txtMyAllocatedNodeId.Tag = "CLOSE_ON_ESC_IO";
                txtMyAllocatedPhysicId.Tag = "CLOSE_ON_ESC_IO";

                txtAllocatedNodeId.Text = viewLogicPhysicIOs.AllocatedNodeId.ToString();
                txtAllocatedPhysicId.Text = viewLogicPhysicIOs.AllocatedPhysicId.ToString();
                txtAllocatedNodeId.Tag = "CLOSE_ON_ESC_IO";
                txtAllocatedPhysicId.Tag = "CLOSE_ON_ESC_IO";
            }
        }
        #endregion


        #region Buttons

        /// <summary>
        /// Also reached by ESC through CancelButton. It restores Cancel after a failed save or
        /// reset has left No, so the Closing check lets the form go.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// The designer gives this button DialogResult Cancel. The handler overwrites it, so the
        /// value set here decides whether the form closes.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Default to No, so any early exit or exception leaves the dialog open through the
                // Closing veto.
                this.DialogResult = DialogResult.No;
                bool validationFailed = false;
                // Checks stop at the first failure. Only empty, whitespace-only or a literal "0"
                // is rejected, so text such as "00" reaches the parse.
                if (txtIsAllocatedNodeId.Text.Trim().Length < 1 || txtIsAllocatedNodeId.Text.Trim() == "0")
                    validationFailed = true;
                if (!validationFailed)
                    if (txtIsAllocatedPhysicId.Text.Trim().Length < 1 || txtIsAllocatedPhysicId.Text.Trim() == "0")
                        validationFailed = true;

                if (!validationFailed)
                    if (txtMyAllocatedNodeId.Text.Trim().Length < 1 || txtMyAllocatedNodeId.Text.Trim() == "0")
                        validationFailed = true;
                if (!validationFailed)
                    if (txtMyAllocatedPhysicId.Text.Trim().Length < 1 || txtMyAllocatedPhysicId.Text.Trim() == "0")
                        validationFailed = true;

                if (!validationFailed)
                    if (txtAllocatedNodeId.Text.Trim().Length < 1 || txtAllocatedNodeId.Text.Trim() == "0")
                        validationFailed = true;
                if (!validationFailed)
                    if (txtAllocatedPhysicId.Text.Trim().Length < 1 || txtAllocatedPhysicId.Text.Trim() == "0")
                        validationFailed = true;

                if (!validationFailed)
                {
                    // MaxLength 9 caps input at 999999999, below int.MaxValue (2147483647), so
                    // digits alone cannot overflow. The text is parsed untrimmed, though the check
                    // above trimmed it. The edits go into a copy, so a refused save leaves the IO
                    // as it was loaded for Reset.
                    ViewLogicPhysicIOs edited = viewLogicPhysicIOs.clone();
                    // int.Parse with its default style accepts surrounding whitespace, so " 12 "
                    // becomes 12. Text "00" passed the checks above and is stored as 0.
                    edited.IsAllocatedNodeId = int.Parse(txtIsAllocatedNodeId.Text);
                    edited.IsAllocatedPhysicId = int.Parse(txtIsAllocatedPhysicId.Text);
                    edited.MyAllocatedNodeId = int.Parse(txtMyAllocatedNodeId.Text);
                    edited.MyAllocatedPhysicId = int.Parse(txtMyAllocatedPhysicId.Text);
                    edited.AllocatedNodeId = int.Parse(txtAllocatedNodeId.Text);
                    edited.AllocatedPhysicId = int.Parse(txtAllocatedPhysicId.Text);
                    edited.IsHardwired = true;
                    // One server call handles both save and reset; the IsHardwired flag picks
                    // which.
                    Result result = coh.createHardwiredAllocationForPhysicIO(edited);
                    if (result.Succeed)
                    {
                        // Kept only on success, so the caller reads result together with OK.
                        this.result = result;
                        // Save never calls Close. A modal form closes because DialogResult is now
                        // OK and Closing allows it. A form shown without ShowDialog would stay
                        // open.
                        this.DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        this.DialogResult = DialogResult.No;
                        // DialogResult No makes Closing veto the close, so the user can correct
                        // the values and retry.
                        MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    // The validation text is looked up in the current user's language. No box is
                    // named, so the user is not told which check failed.
                    MessageBox.Show(coh.getConstText(CLIENT_LANGUAGE.CL_MSG_FRMV_IO_HARDWIREDVALIDATION, coh.getUser().Language),
                        "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                // A DataValidatingException, direct or wrapped one level deep, goes to the
                // translated display. The outer exception is passed in both cases.
                if (ex != null && ex is DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                else
                {
                    // Anything else is logged with its stack trace and shown untranslated.
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    // DialogResult was set to No at the start of the try, so after any exception
                    // in Save the dialog stays open.
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        #endregion


        #region Other events

        #region Event Methods

        /// <summary>
        /// Despite its name, this handler is wired to the KeyPress of all six boxes.
        /// </summary>
        private void txtIsAllocatedNodeId_KeyPress(object sender, KeyPressEventArgs e)
        {
            // allowedKeyPress comes from the base class. Rejected characters are swallowed, but
            // pasted text is not filtered here.
            if (!this.allowedKeyPress.Contains(e.KeyChar))
            {
                // Marking the event handled stops the character from being inserted into the box.
                e.Handled = true;
            }
        }

        #endregion


        #region Events

        /// <summary>
        /// Closes with DialogResult unchanged. After a failed save or reset it is still No, so
        /// Closing vetoes this close until Close or a success sets an allowed value.
        /// </summary>
        private void txtAllocatedNodeId_closeFormEvent()
        {
            this.Close();
        }
        #endregion

        #endregion

        /// <summary>
        /// Reset sends the IO as it was loaded, with hardwiring switched off. The edits in the
        /// boxes are ignored.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            try
            {
                // Set before the call so the server treats this as a reset. It is not restored
                // afterwards.
                viewLogicPhysicIOs.IsHardwired = false;
                Result result = coh.createHardwiredAllocationForPhysicIO(viewLogicPhysicIOs);
                if (result.Succeed)
                {
                    this.result = result;
                    // Yes rather than OK lets the caller tell a reset apart from a save.
                    this.DialogResult = DialogResult.Yes;
                    // Unlike Save, Reset calls Close explicitly; Closing accepts Yes.
                    Close();
                }
                else
                {
                    // No keeps the dialog open through the Closing veto. Unlike a success, result
                    // keeps its earlier value.
                    this.DialogResult = DialogResult.No;
                    MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                // As in Save: the dialog stays open, the error is logged and shown.
                this.DialogResult = DialogResult.No;
                // Any exception reaches here, including a NullReferenceException when the dialog
                // was built with a null IO.
                GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Decides whether the form may actually close. Only OK (saved), Yes (reset) and Cancel
        /// (closed or ESC) let it through. On a modal form, setting DialogResult to No still starts
        /// a close, so this veto keeps the dialog open after a failed save or reset.
        /// </summary>
        private void IOHardwiredDialog_Closing(object sender, CancelEventArgs e)
        {
            // Any other value, such as No or None, sets e.Cancel and the form stays.
            if (this.DialogResult == DialogResult.OK || this.DialogResult == DialogResult.Yes
                || this.DialogResult == DialogResult.Cancel)
                e.Cancel = false;
            else
                e.Cancel = true;
        }
    }
}
