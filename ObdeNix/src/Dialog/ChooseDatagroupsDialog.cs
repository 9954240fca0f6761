/*
 * A modal dialog whose checked list is filled from EntityHolder's shared items when it is built
 * and emptied again on dispose; OK and Cancel set the DialogResult through their button
 * properties.
 */
namespace Lanrarex.Ixvario.UI.Dialog
{
	using System;
	using System.Windows.Forms;
	using Lanrarex.Ixvario.UI.Util;

	//----------------------------------------------------------------------
	/// <summary>
	/// Lets the user tick the data groups (database tables) for the manual backup. The check
	/// boxes are the shared items EntityHolder builds from the server's table names, so the
	/// ticks stay set after the dialog closes.
	/// </summary>
	public class ChooseDatagroupsDialog : SuperDialog
	{
		private Xceed.SmartUI.Controls.CheckedListBox.SmartCheckedListBox smartCheckedListBox1;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.ComponentModel.IContainer components = null;

		public ChooseDatagroupsDialog() : base()
		{
			InitializeComponent();
			// The style is set after InitializeComponent, once the list control exists.
			smartCheckedListBox1.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.Style3;
			doInheritedWork(); // Gets language

			// Null entries are skipped, and the remaining items are added as they are, so a tick
			// changes the shared item itself.
			foreach (object item in EntityHolder.Instance.dataGroupsSmartItems)
			{
				if (item != null)
					smartCheckedListBox1.Items.Add(item);
			}
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// The items belong to EntityHolder; they are taken out of the list before it is
				// disposed, so they survive for the next dialog.
				smartCheckedListBox1.Items.Clear();
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.smartCheckedListBox1 = new Xceed.SmartUI.Controls.CheckedListBox.SmartCheckedListBox(this.components);
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.smartCheckedListBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// smartCheckedListBox1
			// 
			this.smartCheckedListBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.smartCheckedListBox1.Location = new System.Drawing.Point(8, 8);
			this.smartCheckedListBox1.Name = "smartCheckedListBox1";
			this.smartCheckedListBox1.Size = new System.Drawing.Size(280, 320);
			this.smartCheckedListBox1.TabIndex = 0;
			this.smartCheckedListBox1.Text = "smartCheckedListBox1";
			// 
			// btnOK
			// 
			this.btnOK.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnOK.Location = new System.Drawing.Point(120, 340);
			this.btnOK.Name = "btnOK";
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "OK";
			// 
			// btnCancel
			// 
			this.btnCancel.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(208, 340);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Cancel";
			// 
			// ChooseDatagroupsDialog
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(296, 376);
			this.Controls.Add(this.smartCheckedListBox1);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.Name = "ChooseDatagroupsDialog";
			this.ShowInTaskbar = false;
			((System.ComponentModel.ISupportInitialize)(this.smartCheckedListBox1)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
