/*
 * Shows a fixed dialog that asks for a host or "ip:port" and returns the trimmed text. OK and
 * Cancel set the dialog result, and Enter and Escape trigger them. Callers read FarmAgentLocation
 * after the dialog closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Lanrarex.Ixvario.UI.Helpers
{
	//*********************************************************************
	// Lanrarex.Ixvario.UI.Helpers.FarmAgentLocationForm
	//
	// Description:	- Asks where a farm agent (or a server) runs: a host name
	//                or address, or "ip:port".
	//*********************************************************************

	public class FarmAgentLocationForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblLocation;
		private System.Windows.Forms.TextBox txtLocation;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;

		public FarmAgentLocationForm()
		{
			// Must run first, because FarmAgentLocation reads txtLocation, which this creates.
			InitializeComponent();
		}

		/// <summary>
		/// The location as typed, without surrounding blanks.
		/// </summary>
		public string FarmAgentLocation
		{
			// Input of blanks only gives an empty string, and no format check is made, so callers
			// must validate it.
			get { return txtLocation.Text.Trim(); }
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lblLocation = new System.Windows.Forms.Label();
			this.txtLocation = new System.Windows.Forms.TextBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblLocation
			// 
			this.lblLocation.Location = new System.Drawing.Point(8, 8);
			this.lblLocation.Name = "lblLocation";
			this.lblLocation.Size = new System.Drawing.Size(296, 32);
			this.lblLocation.Text = "No farm agent found. Where does the farm agent run (host or ip:port)?";
			// 
			// txtLocation
			// 
			this.txtLocation.Location = new System.Drawing.Point(8, 44);
			this.txtLocation.Name = "txtLocation";
			this.txtLocation.Size = new System.Drawing.Size(296, 20);
			this.txtLocation.TabIndex = 0;
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnOK.Location = new System.Drawing.Point(144, 76);
			this.btnOK.Name = "btnOK";
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "OK";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(228, 76);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Cancel";
			// 
			// FarmAgentLocationForm
			// 
			this.AcceptButton = this.btnOK;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(312, 108);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.txtLocation);
			this.Controls.Add(this.lblLocation);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FarmAgentLocationForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Farm agent location";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
