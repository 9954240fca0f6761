/*
 * Asks a yes/no question with a bold title and an optional explanation underneath. The buttons
 * carry DialogResult.Yes and DialogResult.No, so a click ends the modal dialog without any
 * handler. Enter answers Yes and Escape answers No through AcceptButton and CancelButton.
 */
namespace Lanrarex.Ixvario.UI.Dialog
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	//----------------------------------------------------------------------
	/// <summary>
	/// A Yes/No question. ShowDialog returns DialogResult.Yes or DialogResult.No.
	/// </summary>
	public class SimpleYesNoDialog : SuperDialog
	{
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.Label lblText;
		private System.Windows.Forms.Button btnYes;
		private System.Windows.Forms.Button btnNo;
		private System.ComponentModel.IContainer components = null;

		//----------------------------------------------------------------------
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="title">The question, shown in bold</param>
		/// <param name="text">Further text under the question; may be ""</param>
		public SimpleYesNoDialog(string title, string text) : base()
		{
			InitializeComponent();
			doInheritedWork(); // Gets language

			// The caller's strings are assigned after doInheritedWork, so they are what the labels
			// finally show.
			lblTitle.Text = title;
			lblText.Text = text;
		}

		/// <summary>
		/// The help topic F1 opens for this question.
		/// </summary>
		public string HelpName
		{
			// Set-only; it stores the keyword for this form on the helpProvider1 inherited from
			// SuperDialog.
			set { helpProvider1.SetHelpKeyword(this, value); }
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
		private void InitializeComponent()
		{
			this.lblTitle = new System.Windows.Forms.Label();
			this.lblText = new System.Windows.Forms.Label();
			this.btnYes = new System.Windows.Forms.Button();
			this.btnNo = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblTitle
			// 
			this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.lblTitle.Location = new System.Drawing.Point(8, 8);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(304, 32);
			this.lblTitle.TabIndex = 2;
			// 
			// lblText
			// 
			this.lblText.Location = new System.Drawing.Point(8, 44);
			this.lblText.Name = "lblText";
			this.lblText.Size = new System.Drawing.Size(304, 40);
			this.lblText.TabIndex = 3;
			// 
			// btnYes
			// 
			this.btnYes.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnYes.DialogResult = System.Windows.Forms.DialogResult.Yes;
			this.btnYes.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnYes.Location = new System.Drawing.Point(72, 92);
			this.btnYes.Name = "btnYes";
			this.btnYes.TabIndex = 0;
			this.btnYes.Text = "Yes";
			// 
			// btnNo
			// 
			this.btnNo.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnNo.DialogResult = System.Windows.Forms.DialogResult.No;
			this.btnNo.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnNo.Location = new System.Drawing.Point(168, 92);
			this.btnNo.Name = "btnNo";
			this.btnNo.TabIndex = 1;
			this.btnNo.Text = "No";
			// 
			// SimpleYesNoDialog
			// 
			this.AcceptButton = this.btnYes;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.CancelButton = this.btnNo;
			this.ClientSize = new System.Drawing.Size(320, 124);
			this.Controls.Add(this.btnNo);
			this.Controls.Add(this.btnYes);
			this.Controls.Add(this.lblText);
			this.Controls.Add(this.lblTitle);
			this.Name = "SimpleYesNoDialog";
			this.ShowInTaskbar = false;
			this.ResumeLayout(false);

		}
		#endregion
	}
}
