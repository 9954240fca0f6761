/*
 * Builds a fixed-size dialog showing the product name and three version lines. The server version
 * is asked for once, while the dialog is constructed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Lanrarex.Ixvario.UI.Util;

namespace Lanrarex.Ixvario.UI.Data
{
	//*********************************************************************
	// Lanrarex.Ixvario.UI.Data.AboutForm
	//
	// Description:	- Help > About: the versions of the client, of its
	//                business entities and of the plant server.
	//*********************************************************************

	public class AboutForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblProduct;
		private System.Windows.Forms.Label lblVersions;
		private System.Windows.Forms.Button btnOK;

		public AboutForm()
		{
			InitializeComponent();
			// The "\n" separators split the label into three lines. The text is set only here, so
			// it stays fixed while the dialog is open.
			lblVersions.Text = "Client: " + Application.ProductVersion
				+ "\nBusinessEntities: " + StartForm.businessEntitiesVersion
				+ "\nServer: " + ClientObjectHolder.Instance.getServerVersionInfo();
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// btnOK is both AcceptButton and CancelButton, so Enter and Esc both close the dialog with
		/// DialogResult.OK.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblProduct = new System.Windows.Forms.Label();
			this.lblVersions = new System.Windows.Forms.Label();
			this.btnOK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblProduct
			// 
			this.lblProduct.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
			this.lblProduct.Location = new System.Drawing.Point(12, 12);
			this.lblProduct.Name = "lblProduct";
			this.lblProduct.Size = new System.Drawing.Size(270, 28);
			this.lblProduct.Text = "ObdeNix";
			// 
			// lblVersions
			// 
			this.lblVersions.Location = new System.Drawing.Point(12, 48);
			this.lblVersions.Name = "lblVersions";
			this.lblVersions.Size = new System.Drawing.Size(270, 56);
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnOK.Location = new System.Drawing.Point(110, 112);
			this.btnOK.Name = "btnOK";
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "OK";
			// 
			// AboutForm
			// 
			this.AcceptButton = this.btnOK;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.CancelButton = this.btnOK;
			this.ClientSize = new System.Drawing.Size(294, 146);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.lblVersions);
			this.Controls.Add(this.lblProduct);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AboutForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "About ObdeNix";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
