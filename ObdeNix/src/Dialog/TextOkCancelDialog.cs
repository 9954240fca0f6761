namespace Lanrarex.Ixvario.UI.Dialog
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Lanrarex.Ixvario.UI.Data;
	using Lanrarex.Ixvario.UI.Grid;
	using Janus.Windows.GridEX;
	using Lanrarex.Ixvario.PDBServer.BusinessEntities;

	//----------------------------------------------------------------------
	/// <summary>
	/// This is an OkCancel dialog, which will return a text as resultText
	/// </summary>
	public class TextOkCancelDialog : SuperDialog
	{
		private System.Windows.Forms.Label   lblInfo;
		private Lanrarex.Ixvario.UI.Data.AdvTextBox txtResult;
		private System.Windows.Forms.Button   btnCancel;
		private System.Windows.Forms.Button   btnOK;
		private System.ComponentModel.IContainer components = null;

		// private var's
		private bool m_isNewLanguageDialog;
		public string resultText = "";
	
		//----------------------------------------------------------------------
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="showMsg">The text message dialog should show</param>
		/// <param name="isNewLanguageDialog">true/false if this TextOkCancel Dialog is used for creating new Language</param>
		public TextOkCancelDialog(string showMsg, bool isNewLanguageDialog) : base()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			doInheritedWork(); // Gets language and initialize database

			lblInfo.Text = showMsg;
			// This tag lets the text box raise closeFormEvent on Escape, which closes the dialog
			// without a result.
			txtResult.Tag = "CLOSE_ON_ESC";
			this.txtResult.closeFormEvent += new Lanrarex.Ixvario.UI.Data.AdvTextBox.CloseFormDelegate(this.txtResult_closeFormEvent);
			m_isNewLanguageDialog = isNewLanguageDialog;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
				if(components != null)
					components.Dispose();
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblInfo = new System.Windows.Forms.Label();
			this.txtResult = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblInfo
			// 
			this.lblInfo.AutoSize = true;
		    this.lblInfo.Location = new System.Drawing.Point(8, 8);
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.Size = new System.Drawing.Size(26, 16);
			this.lblInfo.TabIndex = 4;
			this.lblInfo.Text = "info:";
			// 
			// txtResult
			// 
			this.txtResult.AcceptsReturn = true;
			this.txtResult.Location = new System.Drawing.Point(8, 32);
			this.txtResult.Name = "txtResult";
			this.txtResult.Size = new System.Drawing.Size(200, 20);
			this.txtResult.TabIndex = 0;
			this.txtResult.Text = "";
			this.txtResult.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtResult_KeyUp);
			// 
			// btnCancel
			// 
			this.btnCancel.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(24, 64);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnOK
			// 
			this.btnOK.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnOK.Location = new System.Drawing.Point(112, 64);
			this.btnOK.Name = "btnOK";
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// TextOkCancelDialog
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(218, 102);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.txtResult);
			this.Controls.Add(this.lblInfo);
			this.Name = "TextOkCancelDialog";
			this.ShowInTaskbar = false;
			this.ResumeLayout(false);

		}
		#endregion

		private void btnOK_Click(object sender, System.EventArgs e)
		{	
			if (txtResult != null)
			{
				if (m_isNewLanguageDialog)
				{
					// A new language needs a non-empty code; whitespace alone counts as empty.
					if(txtResult.Text.Trim() == String.Empty)
					{
						MessageBox.Show(coh.getConstText(CLIENT_LANGUAGE.NEW_LANGUAGE_NEEDS_CODE,coh.getUser().Language),
										coh.getConstText(CLIENT_LANGUAGE.NEW_LANGUAGE_NEEDS_CODE,coh.getUser().Language),
							MessageBoxButtons.OK,
							MessageBoxIcon.Error);

						txtResult.Focus();	
						return;
					}
					
					// Dots and underscores are refused in a language code, e.g. "en_GB" or "en.gb"
					// is rejected.
					if(txtResult.Text.Trim().IndexOfAny(new Char[2]{'.','_'}) != -1)
					{
						MessageBox.Show(coh.getConstText(CLIENT_LANGUAGE.ERROR_NO_SEPERATORS_IN_CODE,coh.getUser().Language),
										coh.getConstText(CLIENT_LANGUAGE.ERROR_NO_SEPERATORS_IN_CODE,coh.getUser().Language),
							MessageBoxButtons.OK,
							MessageBoxIcon.Error);

						txtResult.Focus();	
						return;
					}
				}
			
				DialogResult = DialogResult.OK;
				// The trimmed text is returned, so "  de " gives "de"; the result is set only when
				// all checks pass.
				resultText	 = txtResult.Text.Trim();
				Close();
			}
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// Cancel returns No rather than Cancel, so callers should test for OK.
			DialogResult = DialogResult.No;
			Close();
		}

		private void txtResult_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Enter is handled on key up only when OK is not the accept button, so the same checks
			// run as for the OK button; the senders are passed as null and never read.
			if((e.KeyCode == Keys.Return || e.KeyCode == Keys.Enter) && AcceptButton != btnOK)
			{
				btnOK_Click(null, null);
			}
		}
		private void txtResult_closeFormEvent()
		{
			this.Close();
		}

	}
}
