/*
 * A modal dialog that asks for a silo number from a drop-down list, above a read-only text shown
 * in the user's language. The constructor builds the controls, runs the inherited setup, fills the
 * text and focuses the combo, then binds the silo definitions to the combo. Enter and Escape map
 * to OK and Cancel through AcceptButton and CancelButton. Because cbSiloNo is public, the chosen
 * silo can be read from it once the dialog returns OK.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.Grid;
using Lanrarex.Ixvario.UI.Util;

namespace Lanrarex.Ixvario.UI.Dialog 
{
	/// <summary>
	/// Summary description for SiloOnCompDialog.
	/// </summary>
	public class SiloOnCompDialog : Lanrarex.Ixvario.UI.Dialog.SuperDialog
	{
		#region VARIABLES
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Label lblSiloId;
		/// <summary>
		/// Public so code outside the dialog can read the selected silo.
		/// </summary>
		public Janus.Windows.GridEX.EditControls.MultiColumnCombo cbSiloNo;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RichTextBox richTextBox1;
		private System.Collections.ArrayList siloAL = new System.Collections.ArrayList();
		#endregion VARIABLES

		#region CONSTRUCTORS
		//---------------------------CONSTRUCTORS------------------------------
		public SiloOnCompDialog()
		{
			InitializeComponent();
			//
			doInheritedWork();
			setData();
			buildProgramProcessCombo();
		}
		#endregion CONSTRUCTORS

		#region PUBLIC METHODS
		//---------------------------PUBLIC METHODS------------------------------
		public void setData()
		{
			try
			{
				doInheritedWork();
				// The box is cleared before the text for the user's language is fetched; any
				// failure is reported by the catch below and leaves the dialog open.
				richTextBox1.Text = "";
				richTextBox1.Text = coh.getConstText(CLIENT_LANGUAGE.SILO_DEFINITION_ACTIVATE_FREECONTROL, ClientObjectHolder.Instance.getUser().Language);
				
				cbSiloNo.Focus();
			}
			catch (Exception e)
			{
				if (e != null && e is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				}
				else	if (e != null &&  e.InnerException != null && e.InnerException is DataValidatingException)
				{ 
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace );
					MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
				}
			}
		}

		public void buildProgramProcessCombo()
		{
			try
			{
				// Key is used as both the shown and the returned value. RetrieveStructure builds
				// the columns from the items, and the widths that follow expect at least two
				// columns; with fewer, the index throws and the catch reports it.
				ArrayList newAL            = EntityHolder.Instance.getSiloDef();
				cbSiloNo.DropDownList.DataSource = newAL;
				cbSiloNo.DropDownList.DisplayMember = "Key";
				cbSiloNo.DropDownList.ValueMember   = "Key";
				this.cbSiloNo.DropDownList.RetrieveStructure();
				cbSiloNo.DropDownList.Columns[0].Width = 35;
				cbSiloNo.DropDownList.Columns[1].AutoSize();
			} //try 
			catch (System.Exception e)
			{
				if (e != null && e is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				}
				else	if (e != null &&  e.InnerException != null && e.InnerException is DataValidatingException)
				{ 
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace );
					MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
				}
			}//catch
		}
		#endregion PUBLIC METHODS

		#region INTERNAL METHODS

		#endregion INTERNAL METHODS

		#region PROTECTED METHODS
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Releases the designer container only on an explicit dispose, then lets the base
			// class finish.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion PROTECTED METHODS

		#region PRIVATE METHODS
		 
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			Janus.Windows.GridEX.GridEXLayout cbSilo_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.richTextBox1 = new System.Windows.Forms.RichTextBox();
			this.lblSiloId = new System.Windows.Forms.Label();
			this.cbSiloNo = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox2
			// 
			this.groupBox2.BackColor = System.Drawing.Color.WhiteSmoke;
			this.groupBox2.Controls.Add(this.richTextBox1);
			this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBox2.Location = new System.Drawing.Point(0, 0);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(274, 72);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			// 
			// richTextBox1
			// 
			this.richTextBox1.BackColor = System.Drawing.Color.WhiteSmoke;
			this.richTextBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.richTextBox1.Location = new System.Drawing.Point(3, 16);
			this.richTextBox1.Name = "richTextBox1";
			this.richTextBox1.ReadOnly = true;
			this.richTextBox1.Size = new System.Drawing.Size(268, 53);
			this.richTextBox1.TabIndex = 0;
			this.richTextBox1.TabStop = false;
			this.richTextBox1.Text = "";
			// 
			// lblSiloId
			// 
			this.lblSiloId.AutoSize = true;
			this.lblSiloId.Location = new System.Drawing.Point(24, 21);
			this.lblSiloId.Name = "lblSiloId";
			this.lblSiloId.Size = new System.Drawing.Size(42, 16);
			this.lblSiloId.TabIndex = 1;
			this.lblSiloId.Text = "Silo no.";
			// 
			// cbSiloNo
			// 
			this.cbSiloNo.BackColor = System.Drawing.SystemColors.Window;
			this.cbSiloNo.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
			this.cbSiloNo.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			cbSilo_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImag" +
				"e /><GridLineColor>ControlText</GridLineColor><GridLineStyle>Solid</GridLineStyl" +
				"e><AllowEdit>False</AllowEdit><ColumnHeaders>False</ColumnHeaders><ExpandableGr" +
				"oups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSe" +
				"lection>Highlight</HideSelection></GridEXLayoutData>";
			this.cbSiloNo.DesignTimeLayout = cbSilo_DesignTimeLayout;
			this.cbSiloNo.DisplayMember = "";
			this.cbSiloNo.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cbSiloNo.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Top;
			this.cbSiloNo.Location = new System.Drawing.Point(128, 20);
			this.cbSiloNo.Name = "cbSiloNo";
			this.cbSiloNo.Size = new System.Drawing.Size(72, 20);
			this.cbSiloNo.TabIndex = 0;
			this.cbSiloNo.ValueMember = "";
			// 
			// groupBox3
			// 
			this.groupBox3.BackColor = System.Drawing.Color.WhiteSmoke;
			this.groupBox3.Controls.Add(this.lblSiloId);
			this.groupBox3.Controls.Add(this.cbSiloNo);
			this.groupBox3.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBox3.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox3.Location = new System.Drawing.Point(0, 72);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(274, 56);
			this.groupBox3.TabIndex = 2;
			this.groupBox3.TabStop = false;
			// 
			// btnCancel
			// 
			this.btnCancel.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(24, 16);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnOK
			// 
			this.btnOK.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnOK.Location = new System.Drawing.Point(128, 16);
			this.btnOK.Name = "btnOK";
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.btnCancel);
			this.groupBox1.Controls.Add(this.btnOK);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox1.Location = new System.Drawing.Point(0, 128);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(274, 48);
			this.groupBox1.TabIndex = 3;
			this.groupBox1.TabStop = false;
			// 
			// SiloOnCompDialog
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(274, 176);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox2);
			this.Name = "SiloOnCompDialog";
			this.groupBox2.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// OK is set here because this button, unlike btnCancel, has no DialogResult of its own
			// in InitializeComponent.
			DialogResult = DialogResult.OK;
			this.Close();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// The dialog closes with Cancel because of the button's DialogResult set in
			// InitializeComponent; this handler only reassigns the form's CancelButton.
			CancelButton = btnCancel;
		}
		#endregion PRIVATE METHODS

	}
}
