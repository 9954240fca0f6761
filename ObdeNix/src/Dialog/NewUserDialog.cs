/*
 * Collects a new user's name, password, profession and language and hands them back through the
 * public newUser field. The constructor fills the language list from coh. Load then looks up an
 * int property of the current user, named by Tag, to decide whether to show a read-only notice.
 * Save checks the fields in order, copies them into newUser and closes with DialogResult.OK. A
 * failed check clears the shared noError flag, which the Closing handler reads to keep the form
 * open, and Close sets the flag again before closing with DialogResult.Cancel.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Data;

using Lanrarex.Ixvario.UI;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.Util;
using Lanrarex.Ixvario.UI.Data;
using System.Reflection;


namespace Lanrarex.Ixvario.UI.Dialog
{
    /// <summary>
    /// Summary description for NewUserDialog.
    /// </summary>
    public class NewUserDialog: SuperDialog
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblLanguage;
        private System.Windows.Forms.Label lblProfession;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.Label lblName;
        private Lanrarex.Ixvario.UI.Data.AdvTextBox txtName;
        private Lanrarex.Ixvario.UI.Data.AdvTextBox txtProfession;
        private Lanrarex.Ixvario.UI.Data.AdvTextBox txtPassword;
        private System.ComponentModel.IContainer components;
	
        /// <summary>
        /// Callers read this after DialogResult.OK. It is filled completely only on a successful
        /// save.
        /// </summary>
        public UserData newUser = new UserData();
        private System.Windows.Forms.ComboBox cbLanguage;
        private System.Windows.Forms.Button btnSave;
        /// <summary>
        /// Shared between the Save handler, which clears it on a failed check, and the Closing
        /// handler, which refuses to close while it is false.
        /// </summary>
        private bool noError = true;
									

		public NewUserDialog()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            doInheritedWork();

            // This must come after InitializeComponent, which sets Tag to an empty string. Load
            // reads Tag as the name of a UserData property.
            this.Tag = "P_newuserdialog";
        
            // Any exception from reading the languages propagates to whoever creates the dialog,
            // so construction fails and no dialog is returned.
            try {
                Hashtable hash = coh.getHashLanguages();
                if(hash != null)
                {
                    String key = "";
                    foreach(DictionaryEntry c in hash)
                    {
                        // For example, a key " en " is trimmed to "en" and added as "EN".
                        // Case-only duplicates such as "en" and "EN" would both be added as "EN".
                        key = c.Key.ToString().Trim();
                        // The "TEMPLATE" entry is skipped whatever its case. Keys are stored
                        // upper-cased, so Language receives the upper-cased key.
                        if(key.ToUpper() != "TEMPLATE")
                        {
                            cbLanguage.Items.Add(key.ToUpper() );
                        }
				    }
                    // Hashtable order is unspecified, so which language is preselected is not
                    // fixed.
                    if(cbLanguage.Items.Count > 0 )
                        cbLanguage.SelectedIndex = 0;
                }
            }
            catch(Exception)
            {
                throw;
            }		
		}


        /// <summary>
        /// Disposes the designer container only when called from Dispose(), not from the finalizer,
        /// then lets the base class release its own resources.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
		/// <summary>
		/// Builds a group box holding three text boxes, each capped at 20 characters, and a
		/// drop-down-only language list, above a bottom-docked panel with Close and Save. Only
		/// Close carries DialogResult.Cancel and is the CancelButton, so Escape goes through
		/// btnCancel_Click. Save is wired to btnSaveBatch_Click.
		/// </summary>
		private void InitializeComponent()
		{
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cbLanguage = new System.Windows.Forms.ComboBox();
            this.txtName = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.txtProfession = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.txtPassword = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.lblLanguage = new System.Windows.Forms.Label();
            this.lblProfession = new System.Windows.Forms.Label();
            this.lblPassword = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnSave);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 176);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(282, 40);
            this.panel1.TabIndex = 1;
            
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnCancel.ImageIndex = 1;
            this.btnCancel.Location = new System.Drawing.Point(16, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "Close";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnSave.ImageIndex = 1;
            this.btnSave.Location = new System.Drawing.Point(112, 8);
            this.btnSave.Name = "btnSave";
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSaveBatch_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.groupBox1.Controls.Add(this.cbLanguage);
            this.groupBox1.Controls.Add(this.txtName);
            this.groupBox1.Controls.Add(this.txtProfession);
            this.groupBox1.Controls.Add(this.txtPassword);
            this.groupBox1.Controls.Add(this.lblLanguage);
            this.groupBox1.Controls.Add(this.lblProfession);
            this.groupBox1.Controls.Add(this.lblPassword);
            this.groupBox1.Controls.Add(this.lblName);
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox1.Location = new System.Drawing.Point(8, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(264, 160);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = " User info";
            // 
            // cbLanguage
            // 
            this.cbLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLanguage.Location = new System.Drawing.Point(135, 95);
            this.cbLanguage.Name = "cbLanguage";
            this.cbLanguage.Size = new System.Drawing.Size(102, 21);
            this.cbLanguage.TabIndex = 3;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(136, 24);
            this.txtName.MaxLength = 20;
            this.txtName.Name = "txtName";
            this.txtName.TabIndex = 0;
            this.txtName.Text = "";
            // 
            // txtProfession
            // 
            this.txtProfession.Location = new System.Drawing.Point(136, 72);
            this.txtProfession.MaxLength = 20;
            this.txtProfession.Name = "txtProfession";
            this.txtProfession.TabIndex = 2;
            this.txtProfession.Text = "";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(136, 48);
            this.txtPassword.MaxLength = 20;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.TabIndex = 1;
            this.txtPassword.Text = "";
            // 
            // lblLanguage
            // 
            this.lblLanguage.AutoSize = true;
            this.lblLanguage.Location = new System.Drawing.Point(8, 96);
            this.lblLanguage.Name = "lblLanguage";
            this.lblLanguage.Size = new System.Drawing.Size(55, 16);
            this.lblLanguage.TabIndex = 5;
            this.lblLanguage.Text = "Language";
            // 
            // lblProfession
            // 
            this.lblProfession.AutoSize = true;
            this.lblProfession.Location = new System.Drawing.Point(8, 72);
            this.lblProfession.Name = "lblProfession";
            this.lblProfession.Size = new System.Drawing.Size(58, 16);
            this.lblProfession.TabIndex = 4;
            this.lblProfession.Text = "Profession";
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(8, 48);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(54, 16);
            this.lblPassword.TabIndex = 3;
            this.lblPassword.Text = "Password";
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(8, 24);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(34, 16);
            this.lblName.TabIndex = 2;
            this.lblName.Text = "Name";
            // 
            // NewUserDialog
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(282, 216);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel1);
            this.Name = "NewUserDialog";
            this.Tag = "";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.NewUserDialog_Closing);
            this.Load += new System.EventHandler(this.NewUserDialog_Load);
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region Events
        /// <summary>
        /// Setting DialogResult before Close lets the caller tell a cancel apart from a successful
        /// save even after earlier failed attempts.
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            // A failed save leaves noError false, so it must be reset here or Closing would block
            // the cancel.
            noError = true;
            Close();
        }

        /// <summary>
        /// Runs after the constructor has set Tag, so Tag here names the UserData property to
        /// inspect rather than being empty.
        /// </summary>
        private void NewUserDialog_Load(object sender, System.EventArgs e)
        {
            txtName.Focus();
            
            try {
                this.CancelButton = btnCancel;
                if(this.Tag != null) {
                    // The user read here is the one returned by coh, not newUser, which is still
                    // being filled in.
                    UserData userdata = coh.getUser();
                    PropertyInfo[] properties = userdata.GetType().GetProperties();
                    
                    // Tag is trimmed before the lookup. If no public property has that name, pi is
                    // null and no notice is shown.
                    PropertyInfo pi = userdata.GetType().GetProperty(this.Tag.ToString().Trim() );
                
                    if(pi != null)
                    {
                        int result = -1;							
                        // The property named by Tag must hold an int. Any other type throws here
                        // and is handled by the catch below.
                        result = (int)pi.GetValue(userdata, null);
                        
                        // A value of 1 only shows a notice in the current user's language. The
                        // dialog still allows saving.
                        if(result == 1)
                        {
                            String txt = coh.getConstText(CLIENT_LANGUAGE.C_READONLY_USER, coh.getUser().Language) ;
                            MessageBox.Show(txt, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
            }
            catch(Exception exc) {
                // A DataValidatingException, thrown directly or as the inner exception, is shown
                // translated. Anything else is logged and shown raw.
                if(exc != null && exc is DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
                else if(exc != null && exc.InnerException != null && exc.InnerException is DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
                else
                {
                    // Unexpected errors are logged with their stack trace before the raw message
                    // is shown, so a failure during Load never stops the form from opening.
                    GUI_Logger.Instance.logMessage("Message: " + exc.Message + "\nStackTrace: " + exc.StackTrace);
                    MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            txtName.Focus();
        }

        /// <summary>
        /// Each click starts from a fresh check. Fields pass into newUser only while noError is
        /// still true, so a failure stops all later assignments.
        /// </summary>
        private void btnSaveBatch_Click(object sender, System.EventArgs e)
        {
            // Holds which check failed: 1 for a missing name, 2 for a missing password. It stays
            // -1 when all checks pass.
            int infotext = -1;
            // Reset so that an earlier failed attempt does not block this one or keep Closing
            // cancelling.
            noError = true;

            try {
                // Name and password are trimmed, so whitespace alone counts as empty. Profession
                // is kept as typed. Only the first failing field is reported.
                if(txtName.Text.Trim().Length <= 0) {
                    infotext = 1;
                    noError = false;							
                }

                // UserName is assigned before the password check, so an empty password still
                // leaves newUser.UserName set.
                if(noError)
                    newUser.UserName = txtName.Text.Trim();

                if(noError && txtPassword.Text.Trim().Length <= 0) {
                    infotext = 2;
                    noError = false;
                }	
                
                if(noError)
                    newUser.UserPassword = txtPassword.Text.Trim();

                if(noError)
                    newUser.Profession = txtProfession.Text;

                // The list is drop-down only, so Text is always one of the upper-cased keys added
                // in the constructor, or empty if none were loaded.
                if(noError)
                    newUser.Language = cbLanguage.Text;

                // The message is looked up in the current user's language, and focus returns to
                // the field that failed so it can be corrected at once.
                if(!noError) {	
                    switch(infotext) {
                        case 1:
                            MessageBox.Show(coh.getConstText(CLIENT_LANGUAGE.C_INSERT_NAME, coh.getUser().Language), "", 
                                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                            txtName.Focus();
                            break;
                        case 2:
                            MessageBox.Show(coh.getConstText(CLIENT_LANGUAGE.C_INSERT_PASSWORD, coh.getUser().Language), "", 
                                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                            txtPassword.Focus();
                            break;
                        default:
                            break;
                    }
                }
                else {
                    // noError is true on this path, so the Closing handler lets the form close and
                    // the caller can read newUser.
                    this.DialogResult = DialogResult.OK;
                    Close();
                }
            }
            catch(Exception exc) {
                if(exc != null && exc is DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
                else if(exc !=  null && exc.InnerException != null && exc.InnerException is DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
                else
                {
                    // Unlike Load, an exception here leaves noError as it was set during this
                    // click, so the form may stay open.
                    GUI_Logger.Instance.logMessage("Message: " + exc.Message + "\nStackTrace: " + exc.StackTrace);
                    MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        #endregion

        /// <summary>
        /// This cancels every close while noError is false, including the title-bar close button.
        /// btnCancel_Click resets the flag first, so Close always works.
        /// </summary>
        private void NewUserDialog_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // After a failed Save the form stays open until a later Save passes or Close is
            // pressed.
            if(!noError)
                e.Cancel = true;
        }
    }
}
