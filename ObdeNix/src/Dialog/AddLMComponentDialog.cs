/*
 * Modal prompt that shows a caller-supplied message and collects up to two characters, filtered by
 * the inherited allowedKeyPress set, into resultText. OK and Enter both run btnOK_Click, which
 * closes with DialogResult.OK only when the trimmed text is non-empty. Cancel closes with
 * DialogResult.No, and the text box's close-form event closes without setting a result.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Lanrarex.Ixvario.UI.Data;
using Lanrarex.Ixvario.UI.Util;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;

namespace Lanrarex.Ixvario.UI.Dialog
{
	public class AddLMComponentDialog : SuperDialog
	{
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private Lanrarex.Ixvario.UI.Data.AdvTextBox txtResult;
		private System.Windows.Forms.Label lblInfo;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// use for getting result of the user input
		/// </summary>
		public string resultText = "";
		public AddLMComponentDialog(string showMsg)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			doInheritedWork();
			lblInfo.Text = showMsg;
			// The box is tagged CLOSE_ON_ESC, and its closeFormEvent is wired to close the dialog.
			txtResult.Tag = "CLOSE_ON_ESC";
			txtResult.closeFormEvent +=new AdvTextBox.CloseFormDelegate(txtResult_closeFormEvent);
		}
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
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.txtResult = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblInfo = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// btnOK
			// 
			this.btnOK.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnOK.Location = new System.Drawing.Point(104, 65);
			this.btnOK.Name = "btnOK";
			this.btnOK.TabIndex = 7;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(16, 65);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 6;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// txtResult
			// 
			this.txtResult.AcceptsReturn = true;
			this.txtResult.Location = new System.Drawing.Point(16, 33);
			this.txtResult.MaxLength = 2;
			this.txtResult.Name = "txtResult";
			this.txtResult.Size = new System.Drawing.Size(56, 20);
			this.txtResult.TabIndex = 5;
			this.txtResult.Text = "";
			this.txtResult.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
			this.txtResult.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtResult_KeyUp);
			// 
			// lblInfo
			// 
			this.lblInfo.AutoSize = true;
			this.lblInfo.Location = new System.Drawing.Point(16, 13);
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.Size = new System.Drawing.Size(26, 16);
			this.lblInfo.TabIndex = 8;
			this.lblInfo.Text = "info:";
			// 
			// AddLMComponentDialog
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(218, 104);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.txtResult);
			this.Controls.Add(this.lblInfo);
			this.Name = "AddLMComponentDialog";
			this.ResumeLayout(false);

		}		
		#endregion

		private void btnOK_Click(object sender, EventArgs e)
		{
			// Blank or whitespace-only input leaves the dialog open and resultText unchanged.
			if(txtResult!=null && txtResult.Text.Trim()!=string.Empty)
			{
				this.DialogResult = DialogResult.OK;
				this.resultText = txtResult.Text.Trim();
				this.Close();
			}
			
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			// Overrides the Cancel result the designer gives this button, so callers see No.
			this.DialogResult = DialogResult.No;
			this.Close();
		}

		private void txtResult_closeFormEvent()
		{
			Close();
		}

		private void txtAllowedKeyPress(object sender, KeyPressEventArgs e)
		{
			// Characters not in the inherited allowedKeyPress collection are swallowed before they
			// reach the text box.
			if (!allowedKeyPress.Contains(e.KeyChar))
			{
				e.Handled = true;
			}
		}

		private void txtResult_KeyUp(object sender, KeyEventArgs e)
		{
			// Enter on key up reuses the OK handler with null arguments, which that handler does
			// not read.
			if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
			{
				btnOK_Click(null,null);
			}
		}
	}
}
