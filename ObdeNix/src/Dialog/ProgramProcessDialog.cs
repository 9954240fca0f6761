/*
 * Lets the user pick a program process other than the current one and returns its number as text.
 * The constructor fills a drop-down list from the shared program-process list. The OK and Cancel
 * handlers close the dialog with the matching DialogResult. Callers should read resultText only
 * after OK, because it stays null otherwise.
 */
namespace Lanrarex.Ixvario.UI.Dialog
{
	using System;
	using System.Windows.Forms;
	using Lanrarex.Ixvario.PDBServer.BusinessEntities;

	//----------------------------------------------------------------------
	/// <summary>
	/// Chooses the program process whose lines are copied into the current one. The other
	/// processes are offered by number; OK returns the chosen number as resultText.
	/// </summary>
	public class ProgramProcessDialog : SuperDialog
	{
		private System.Windows.Forms.Label lblInfo;
		private System.Windows.Forms.ComboBox cbProgramProcess;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOK;
		private System.ComponentModel.IContainer components = null;

		public string resultText = null;

		//----------------------------------------------------------------------
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="programProcessNumber">The current process, which is not offered</param>
		public ProgramProcessDialog(int programProcessNumber) : base()
		{
			InitializeComponent();
			doInheritedWork(); // Gets language

			// The shared list is locked while it is read, so code that locks the same list cannot
			// change it during the loop. With processes 1, 2 and 3 and current process 2, the
			// items are "1" and "3".
			lock (Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.M_ProgramProcessList)
			{
				foreach (ProgramProcess programProcess in Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.M_ProgramProcessList.List)
				{
					if (programProcess.ProgramProcessNumber != programProcessNumber)
						cbProgramProcess.Items.Add(programProcess.ProgramProcessNumber.ToString());
				}
			}
			// Preselects the first remaining process, so OK without a choice returns it. The
			// DropDownList style means only listed numbers can be chosen.
			if (cbProgramProcess.Items.Count > 0)
				cbProgramProcess.SelectedIndex = 0;
		}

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
			this.lblInfo = new System.Windows.Forms.Label();
			this.cbProgramProcess = new System.Windows.Forms.ComboBox();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblInfo
			// 
			this.lblInfo.AutoSize = true;
			this.lblInfo.Location = new System.Drawing.Point(8, 8);
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.Size = new System.Drawing.Size(120, 16);
			this.lblInfo.TabIndex = 4;
			this.lblInfo.Text = "Program process";
			// 
			// cbProgramProcess
			// 
			this.cbProgramProcess.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbProgramProcess.Location = new System.Drawing.Point(8, 32);
			this.cbProgramProcess.Name = "cbProgramProcess";
			this.cbProgramProcess.Size = new System.Drawing.Size(200, 21);
			this.cbProgramProcess.TabIndex = 0;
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
			// ProgramProcessDialog
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(218, 102);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.cbProgramProcess);
			this.Controls.Add(this.lblInfo);
			this.Name = "ProgramProcessDialog";
			this.ShowInTaskbar = false;
			this.ResumeLayout(false);

		}
		#endregion

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// Without another process to copy from, OK does the same as Cancel.
			if (cbProgramProcess.SelectedItem == null)
			{
				btnCancel_Click(sender, e);
				return;
			}
			resultText = cbProgramProcess.SelectedItem.ToString();
			// btnOK has no DialogResult set in the designer, so it is set here before closing.
			DialogResult = DialogResult.OK;
			Close();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}
	}
}
