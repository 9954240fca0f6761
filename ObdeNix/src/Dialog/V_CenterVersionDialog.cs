/*
 * Shows three version strings for the current ventilation centre, fetched once in the constructor
 * through coh. On success the value labels are filled. Otherwise an error box appears while the
 * dialog is still being built, and the values stay blank. The single Close button is both
 * AcceptButton and CancelButton and carries DialogResult.OK, so Enter, Escape and a click all
 * close the dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.Util;

namespace Lanrarex.Ixvario.UI.Dialog
{
	/// <summary>
	/// Shows the software, communication and U8 versions of the current ventilation centre.
	/// </summary>
	public class V_CenterVersionDialog : SuperDialog
	{
		private System.Windows.Forms.Label lblSoftware;
		private System.Windows.Forms.Label lblCommunication;
		private System.Windows.Forms.Label lblU8;
		private System.Windows.Forms.Label lblSoftwareValue;
		private System.Windows.Forms.Label lblCommunicationValue;
		private System.Windows.Forms.Label lblU8Value;
		protected System.Windows.Forms.Button btnClose;

		public V_CenterVersionDialog()
		{
			InitializeComponent();
			this.doInheritedWork();

			Result result = coh.getCenterVersion(coh.CurrentVentilationCenter);
			if (result != null && result.Succeed && result.EntityObject is V_CenterVersion)
			{
				V_CenterVersion version = (V_CenterVersion)result.EntityObject;
				lblSoftwareValue.Text = version.Software;
				lblCommunicationValue.Text = version.Communication;
				lblU8Value.Text = version.U8;
			}
			else
			{
				MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lblSoftware = new System.Windows.Forms.Label();
			this.lblCommunication = new System.Windows.Forms.Label();
			this.lblU8 = new System.Windows.Forms.Label();
			this.lblSoftwareValue = new System.Windows.Forms.Label();
			this.lblCommunicationValue = new System.Windows.Forms.Label();
			this.lblU8Value = new System.Windows.Forms.Label();
			this.btnClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblSoftware
			// 
			this.lblSoftware.Location = new System.Drawing.Point(8, 12);
			this.lblSoftware.Name = "lblSoftware";
			this.lblSoftware.Size = new System.Drawing.Size(110, 16);
			this.lblSoftware.Text = "Software:";
			// 
			// lblCommunication
			// 
			this.lblCommunication.Location = new System.Drawing.Point(8, 36);
			this.lblCommunication.Name = "lblCommunication";
			this.lblCommunication.Size = new System.Drawing.Size(110, 16);
			this.lblCommunication.Text = "Communication:";
			// 
			// lblU8
			// 
			this.lblU8.Location = new System.Drawing.Point(8, 60);
			this.lblU8.Name = "lblU8";
			this.lblU8.Size = new System.Drawing.Size(110, 16);
			this.lblU8.Text = "U8:";
			// 
			// lblSoftwareValue
			// 
			this.lblSoftwareValue.Location = new System.Drawing.Point(124, 12);
			this.lblSoftwareValue.Name = "lblSoftwareValue";
			this.lblSoftwareValue.Size = new System.Drawing.Size(150, 16);
			// 
			// lblCommunicationValue
			// 
			this.lblCommunicationValue.Location = new System.Drawing.Point(124, 36);
			this.lblCommunicationValue.Name = "lblCommunicationValue";
			this.lblCommunicationValue.Size = new System.Drawing.Size(150, 16);
			// 
			// lblU8Value
			// 
			this.lblU8Value.Location = new System.Drawing.Point(124, 60);
			this.lblU8Value.Name = "lblU8Value";
			this.lblU8Value.Size = new System.Drawing.Size(150, 16);
			// 
			// btnClose
			// 
			this.btnClose.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnClose.Location = new System.Drawing.Point(104, 88);
			this.btnClose.Name = "btnClose";
			this.btnClose.TabIndex = 0;
			this.btnClose.Text = "Close";
			// 
			// V_CenterVersionDialog
			// 
			this.AcceptButton = this.btnClose;
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(284, 120);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.lblU8Value);
			this.Controls.Add(this.lblCommunicationValue);
			this.Controls.Add(this.lblSoftwareValue);
			this.Controls.Add(this.lblU8);
			this.Controls.Add(this.lblCommunication);
			this.Controls.Add(this.lblSoftware);
			this.Name = "V_CenterVersionDialog";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
