/*
 * Lets the user replace the current setpoint. When the dialog is built, it reads the setpoint from
 * coh into a read-only box and resets the input box to "0". On OK or Enter, it parses the input as
 * an integer and passes it to coh.setpointChanged. Key presses in the input box are checked
 * against allowedKeyPress. Escape closes the dialog through CancelButton or through the input
 * box's close event, and nothing is sent on that path. The controls exist only after
 * InitializeComponent, so the constructor's order of steps matters.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.Data;
using Lanrarex.Ixvario.UI.Util;

namespace Lanrarex.Ixvario.UI.Dialog {
	/// <summary>
	/// Dialog that shows the current setpoint read-only and sends a new whole-number setpoint on OK
	/// or Enter.
	/// </summary>
	public class NewSetpointDialog : SuperDialog {
		private System.Windows.Forms.GroupBox gbTextbox;
		private System.Windows.Forms.GroupBox gbButtons;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnClose;
		private Label lblActualSetpoint;
		/// <summary>
		/// Read-only and left out of the tab order; it only displays the setpoint that
		/// setTextFields reads from coh.
		/// </summary>
		private AdvTextBox txtActualSetpoint;
		private Label lblNewSetpoint;
		private AdvTextBox txtNewSetpoint;
		private System.ComponentModel.IContainer components;


		private const int WM_KEYDOWN=256;
		private const int WM_KEYUP=257;
		/// <summary>
		/// InitializeComponent must run first, because setupHelpProvider, the event wiring and
		/// setTextFields all use controls that are null until it creates them.
		/// </summary>
		public NewSetpointDialog() {
			InitializeComponent();
			setupHelpProvider();
			doInheritedWork(); 

			// The tag and the close event let Escape inside the new-setpoint box close the dialog.
			txtNewSetpoint.Tag = "CLOSE_ON_ESC";
			txtNewSetpoint.closeFormEvent  += new AdvTextBox.CloseFormDelegate(txtNewSetpoint_closeFormEvent);

			this.Tag = "P_newsetpointdialog";
			
			// The key filter holds both ASCII characters and Keys values, and KeyPress checks
			// KeyChar against all of them. Comma and dot pass the filter even though OK parses
			// with int.Parse, so input such as "21.5" reaches the FormatException branch.
			allowedKeyPress.Add(ASCII_0);
			allowedKeyPress.Add(ASCII_1);
			allowedKeyPress.Add(ASCII_2);
			allowedKeyPress.Add(ASCII_3);
			allowedKeyPress.Add(ASCII_4);
			allowedKeyPress.Add(ASCII_5);
			allowedKeyPress.Add(ASCII_6);
			allowedKeyPress.Add(ASCII_7);
			allowedKeyPress.Add(ASCII_8);
			allowedKeyPress.Add(ASCII_9);
			
			allowedKeyPress.Add(ASCII_BACKSPACE);
			allowedKeyPress.Add(ASCII_HORIZONTAL_TAB);
			allowedKeyPress.Add(ASCII_VERTICAL_TAB);
			allowedKeyPress.Add(ASCII_CARRIAGE_RETURN);
			allowedKeyPress.Add(ASCII_LINE_FEED);
			allowedKeyPress.Add(ASCII_SHIFT_OUT);
			allowedKeyPress.Add(ASCII_SHIFT_IN);
			allowedKeyPress.Add(ASCII_ESCAPE);
			allowedKeyPress.Add(ASCII_DEL);
			allowedKeyPress.Add(ASCII_COMMA);
			allowedKeyPress.Add(ASCII_DOT);

			allowedKeyPress.Add(System.Windows.Forms.Keys.D0);
			allowedKeyPress.Add(System.Windows.Forms.Keys.D1);
			allowedKeyPress.Add(System.Windows.Forms.Keys.D2);
			allowedKeyPress.Add(System.Windows.Forms.Keys.D3);
			allowedKeyPress.Add(System.Windows.Forms.Keys.D4);
			allowedKeyPress.Add(System.Windows.Forms.Keys.D5);
			allowedKeyPress.Add(System.Windows.Forms.Keys.D6);
			allowedKeyPress.Add(System.Windows.Forms.Keys.D7);
			allowedKeyPress.Add(System.Windows.Forms.Keys.D8);
			allowedKeyPress.Add(System.Windows.Forms.Keys.D9);
			allowedKeyPress.Add(System.Windows.Forms.Keys.NumPad0);
			allowedKeyPress.Add(System.Windows.Forms.Keys.NumPad1);
			allowedKeyPress.Add(System.Windows.Forms.Keys.NumPad2);
			allowedKeyPress.Add(System.Windows.Forms.Keys.NumPad3);
			allowedKeyPress.Add(System.Windows.Forms.Keys.NumPad4);
			allowedKeyPress.Add(System.Windows.Forms.Keys.NumPad5);
			allowedKeyPress.Add(System.Windows.Forms.Keys.NumPad6);
			allowedKeyPress.Add(System.Windows.Forms.Keys.NumPad7);
			allowedKeyPress.Add(System.Windows.Forms.Keys.NumPad8);
			allowedKeyPress.Add(System.Windows.Forms.Keys.NumPad9);

			allowedKeyPress.Add(System.Windows.Forms.Keys.Return);
			allowedKeyPress.Add(System.Windows.Forms.Keys.Return);
			allowedKeyPress.Add(System.Windows.Forms.Keys.Escape);
			allowedKeyPress.Add(System.Windows.Forms.Keys.Delete);
			allowedKeyPress.Add(System.Windows.Forms.Keys.Back);
			allowedKeyPress.Add(System.Windows.Forms.Keys.NumLock);
			allowedKeyPress.Add(System.Windows.Forms.Keys.Tab);
			allowedKeyPress.Add(System.Windows.Forms.Keys.Shift);
			allowedKeyPress.Add(System.Windows.Forms.Keys.ShiftKey);

			// This runs after doInheritedWork, so coh can be used when the current setpoint is
			// read.
			setTextFields();
		}

		/// <summary>
		/// Runs doInheritedWork again on a dialog that already exists; it does not call
		/// setTextFields, so both boxes keep the values set at construction.
		/// </summary>
		public void setData() {
			
			try {
				doInheritedWork(); 
			}
			catch (Exception e) {
                // A DataValidatingException, whether thrown directly or wrapped as the inner
                // exception, gets the translated message. Anything else is logged with its stack
                // trace and shown raw.
                if (e != null && e is DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
                else if (e != null && e.InnerException != null && e.InnerException is DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
                else {
                    GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
				    MessageBox.Show(e.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
                }
			}
			

		}

		/// <summary>
		/// F1 on the form looks up this topic through helpProvider1.
		/// </summary>
		private void setupHelpProvider() {
            helpProvider1.SetHelpKeyword(this, "Nytsetpunkt.htm");
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			// Owned components are released only on an explicit Dispose, not from the finalizer;
			// base.Dispose runs on both paths.
			if( disposing ) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Builds the controls, sets btnOK as AcceptButton and btnClose as CancelButton, and wires
		/// the handlers below; MaxLength 9 on the input box caps how many characters int.Parse
		/// later sees.
		/// </summary>
		private void InitializeComponent() {
			this.gbTextbox = new System.Windows.Forms.GroupBox();
			this.txtNewSetpoint = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblNewSetpoint = new System.Windows.Forms.Label();
			this.txtActualSetpoint = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblActualSetpoint = new System.Windows.Forms.Label();
			this.gbButtons = new System.Windows.Forms.GroupBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.gbTextbox.SuspendLayout();
			this.gbButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbTextbox
			// 
			this.gbTextbox.BackColor = System.Drawing.Color.WhiteSmoke;
			this.gbTextbox.Controls.Add(this.txtNewSetpoint);
			this.gbTextbox.Controls.Add(this.lblNewSetpoint);
			this.gbTextbox.Controls.Add(this.txtActualSetpoint);
			this.gbTextbox.Controls.Add(this.lblActualSetpoint);
			this.gbTextbox.Dock = DockStyle.Top;
			this.gbTextbox.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbTextbox.Location = new System.Drawing.Point(0, 0);
			this.gbTextbox.Name = "gbTextbox";
			this.gbTextbox.Size = new System.Drawing.Size(282, 80);
			this.gbTextbox.TabIndex = 4;
			this.gbTextbox.TabStop = false;
			// 
			// txtNewSetpoint
			// 
			this.txtNewSetpoint.Location = new System.Drawing.Point(152, 48);
			this.txtNewSetpoint.MaxLength = 9;
			this.txtNewSetpoint.Name = "txtNewSetpoint";
			this.txtNewSetpoint.TabIndex = 0;
			this.txtNewSetpoint.Text = "";
			this.txtNewSetpoint.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtNewSetpoint.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNewSetpoint_KeyPress);
			this.txtNewSetpoint.Validating += new System.ComponentModel.CancelEventHandler(this.txtNewSetpoint_Validating);
			this.txtNewSetpoint.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtNewSetpoint_KeyUp);
			// 
			// lblNewSetpoint
			// 
			this.lblNewSetpoint.AutoSize = true;
			this.lblNewSetpoint.Location = new System.Drawing.Point(16, 48);
			this.lblNewSetpoint.Name = "lblNewSetpoint";
			this.lblNewSetpoint.Size = new System.Drawing.Size(70, 16);
			this.lblNewSetpoint.TabIndex = 3;
			this.lblNewSetpoint.Text = "New setpoint";
			// 
			// txtActualSetpoint
			// 
			this.txtActualSetpoint.Cursor = System.Windows.Forms.Cursors.No;
			this.txtActualSetpoint.Location = new System.Drawing.Point(152, 17);
			this.txtActualSetpoint.Name = "txtActualSetpoint";
			this.txtActualSetpoint.ReadOnly = true;
			this.txtActualSetpoint.TabIndex = 2;
			this.txtActualSetpoint.TabStop = false;
			this.txtActualSetpoint.Text = "";
			this.txtActualSetpoint.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblActualSetpoint
			// 
			this.lblActualSetpoint.AutoSize = true;
			this.lblActualSetpoint.Location = new System.Drawing.Point(16, 17);
			this.lblActualSetpoint.Name = "lblActualSetpoint";
			this.lblActualSetpoint.Size = new System.Drawing.Size(78, 16);
			this.lblActualSetpoint.TabIndex = 0;
			this.lblActualSetpoint.Text = "Actual setpoint";
			// 
			// gbButtons
			// 
			this.gbButtons.BackColor = System.Drawing.Color.WhiteSmoke;
			this.gbButtons.Controls.Add(this.btnOK);
			this.gbButtons.Controls.Add(this.btnClose);
			this.gbButtons.Dock = DockStyle.Fill;
			this.gbButtons.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbButtons.Location = new System.Drawing.Point(0, 80);
			this.gbButtons.Name = "gbButtons";
			this.gbButtons.Size = new System.Drawing.Size(282, 48);
			this.gbButtons.TabIndex = 5;
			this.gbButtons.TabStop = false;
			// 
			// btnOK
			// 
			this.btnOK.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnOK.Location = new System.Drawing.Point(104, 14);
			this.btnOK.Name = "btnOK";
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnClose
			// 
			this.btnClose.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnClose.Location = new System.Drawing.Point(16, 14);
			this.btnClose.Name = "btnClose";
			this.btnClose.TabIndex = 2;
			this.btnClose.Text = "Close";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// NewSetpointDialog
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(282, 128);
			this.Controls.Add(this.gbButtons);
			this.Controls.Add(this.gbTextbox);
			this.Name = "NewSetpointDialog";
			this.Tag = "";
			this.Text = "New setpoint";
			this.Load += new System.EventHandler(this.NewSetpointDialog_Load);
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.NewSetpointDialog_KeyUp);
			this.gbTextbox.ResumeLayout(false);
			this.gbButtons.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

        


        #region Methods
		/// <summary>
		/// A setpoint of -1 is shown as 0. The new-setpoint box always starts at "0".
		/// </summary>
		private void setTextFields() {
		try {
			int actualSetpoint = coh.getSetpoint();
			if (actualSetpoint==-1)
				actualSetpoint=0;
			txtActualSetpoint.Text = actualSetpoint.ToString();
			// Because the input box is reset to "0", pressing OK without typing sends a setpoint
			// of 0; with a stored setpoint of 22 the boxes show "22" and "0".
			txtNewSetpoint.Text = "0";
		}catch(Exception e) {
            if (e != null && e is DataValidatingException)
                GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
            else if (e != null && e.InnerException != null && e.InnerException is DataValidatingException)
                GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
            else {
                GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
			    MessageBox.Show(e.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
            }
		}
		}

		/// <summary>
		/// CancelButton is set again on load, so Escape maps to Close even if the designer value is
		/// overwritten in between.
		/// </summary>
		private void NewSetpointDialog_Load(object sender, System.EventArgs e) {
			CancelButton=btnClose;
		}

		private void txtNewSetpoint_KeyPress(object sender, KeyPressEventArgs e) {
			// Setting Handled drops any character not in the filter before it reaches the box, so
			// a letter such as 'a' never appears. With MaxLength 9 the largest all-digit value,
			// 999999999, still fits in an int, so digits alone cannot overflow int.Parse.
			if (!allowedKeyPress.Contains(e.KeyChar))
				e.Handled = true;
		}

		/// <summary>
		/// The dialog closes only when parsing and setpointChanged both succeed; on any failure it
		/// stays open so the user can correct the value.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e) {
			int newSetpoint = -1;
			try {
				// An empty box makes int.Parse throw FormatException, which the first catch
				// handles, so setpointChanged is not called.
				newSetpoint = int.Parse(txtNewSetpoint.Text);
				coh.setpointChanged(newSetpoint);
				Close();
			}
			catch (FormatException) {
				// A format error shows a fixed text from coh in the user's language with an empty
				// caption; building it needs coh.getUser() to return a user.
				MessageBox.Show(coh.getConstText(CLIENT_LANGUAGE.ANOTHER_WEATHER_DATA_SHOULD_BE_USED,coh.getUser().Language),"",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			catch (Exception exc) {
                if (exc != null && exc is DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
                else if (exc != null && exc.InnerException != null && exc.InnerException is DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
                else {
                    GUI_Logger.Instance.logMessage("Message: " + exc.Message + "\nStackTrace: " + exc.StackTrace);
				    MessageBox.Show(exc.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
                }
			}
		}

		/// <summary>
		/// btnClose also carries DialogResult.Cancel, so a caller showing the dialog modally gets
		/// Cancel; nothing is sent to coh on this path.
		/// </summary>
		private void btnClose_Click(object sender, System.EventArgs e) {			
			Close();
		}

		/// <summary>
		/// Enter submits through the same path as the OK button when OK is not already the accept
		/// button. The handler is called with null
		/// arguments, so it must not use sender or e.
		/// </summary>
		private void txtNewSetpoint_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e) {
			if ((e.KeyCode==Keys.Enter || e.KeyCode==Keys.Return) && AcceptButton != btnOK)
				btnOK_Click(null,null);
		}

		private void txtNewSetpoint_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
		}

		private void NewSetpointDialog_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e) {

		}

		/// <summary>
		/// Raised by the input box on Escape; it closes the dialog without parsing or sending the
		/// typed value.
		/// </summary>
		private void txtNewSetpoint_closeFormEvent() {
				Close();
		}
		#endregion
	}
}
