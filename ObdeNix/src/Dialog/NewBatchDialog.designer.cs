namespace Lanrarex.Ixvario.UI.Dialog
{
	using System.Diagnostics;

	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>
	/// Summary description for NewBatchDialog.
	/// </summary>
	public class NewBatchDialog : SuperDialog
	{
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnSaveBatch;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button btnCancel;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private Lanrarex.Ixvario.UI.Data.AdvTextBox txtSupplierName;
		private Lanrarex.Ixvario.UI.Data.AdvTextBox txtAmount;
		private Lanrarex.Ixvario.UI.Data.AdvTextBox txtPrice;
		private Lanrarex.Ixvario.UI.Data.AdvTextBox txtSupplierBatchNo;
		private System.Windows.Forms.Label lblAmount;
		private System.Windows.Forms.Label lblPrice;
		private System.Windows.Forms.Label lblSupplierBatchNo;
		private System.Windows.Forms.Label lblSupplierName;
		private Lanrarex.Ixvario.UI.Data.AdvTextBox txtAna_v_5;
		private System.Windows.Forms.Label lblAna_v_5;
		private Lanrarex.Ixvario.UI.Data.AdvTextBox txtAna_v_4;
		private Lanrarex.Ixvario.UI.Data.AdvTextBox txtAna_v_3;
		private Lanrarex.Ixvario.UI.Data.AdvTextBox txtAna_v_2;
		private System.Windows.Forms.Label lblAna_v_4;
		private System.Windows.Forms.Label lblAna_v_3;
		private System.Windows.Forms.Label lblAna_v_2;
		private System.Windows.Forms.Label lblAna_v_1;
		private Lanrarex.Ixvario.UI.Data.AdvTextBox txtAna_v_1;
		private Lanrarex.Ixvario.UI.Data.AdvTextBox txtAna_v_10;
		private System.Windows.Forms.Label lblAna_v_10;
		private Lanrarex.Ixvario.UI.Data.AdvTextBox txtAna_v_9;
		private Lanrarex.Ixvario.UI.Data.AdvTextBox txtAna_v_8;
		private Lanrarex.Ixvario.UI.Data.AdvTextBox txtAna_v_7;
		private System.Windows.Forms.Label lblAna_v_9;
		private System.Windows.Forms.Label lblAna_v_8;
		private System.Windows.Forms.Label lblAna_v_7;
		private System.Windows.Forms.Label lblAna_v_6;
		private Lanrarex.Ixvario.UI.Data.AdvTextBox txtAna_v_6;
		private Lanrarex.Ixvario.UI.Data.AdvTextBox txtAna_v_12;
		private System.Windows.Forms.Label lblAna_v_12;
		private Lanrarex.Ixvario.UI.Data.AdvTextBox txtAna_v_11;
		private System.Windows.Forms.Label lblAna_v_11;
		private bool noError = true;
		public string batchDescription = "";
		public Lanrarex.Ixvario.PDBServer.BusinessEntities.Batch batch = new Lanrarex.Ixvario.PDBServer.BusinessEntities.Batch();
		private Lanrarex.Ixvario.PDBServer.BusinessEntities.Batch previusBatch;
		private System.Windows.Forms.Label lblSiloNo;
		private System.Windows.Forms.Label lblAmountLM;
		private System.Windows.Forms.ComboBox cbSiloNo;
		private Lanrarex.Ixvario.PDBServer.BusinessEntities.Result res;
		private bool forMixSilo;

		public NewBatchDialog(Lanrarex.Ixvario.PDBServer.BusinessEntities.Silo s)
			: base()
		{
			InitializeComponent();
			ArrayList someList = new ArrayList();
			someList.Add("0");
			foreach (DictionaryEntry d in UI.Util.EntityHolder.Instance.getSiloDef())
			{
				someList.Add(d.Key.ToString() + " - " + d.Value.ToString());
			}
			cbSiloNo.DataSource = someList;
			if (coh.Plant_type == Lanrarex.Ixvario.PDBServer.BusinessEntities.PLANT_TYPE.LIQUID_MEAL_PLANT)
			{
				lblAmountLM.Visible = true;
				lblAmount.Visible = false;
			}
			this.doInheritedWork();
			this.Tag = "P_newbatchdialog";
		}

		public NewBatchDialog(Lanrarex.Ixvario.PDBServer.BusinessEntities.Silo s, bool forMixSilo)
			: base()
		{
			this.forMixSilo = forMixSilo;
			InitializeComponent();
			ArrayList someList = new ArrayList();
			someList.Add("0");
			if (forMixSilo)
			{
				foreach (DictionaryEntry d in UI.Util.EntityHolder.Instance.getMixSiloDef())
				{
					someList.Add(d.Key.ToString() + " - " + d.Value.ToString());
				}
			}
			else
			{
				foreach (DictionaryEntry d in UI.Util.EntityHolder.Instance.getSiloDef())
				{
					someList.Add(d.Key.ToString() + " - " + d.Value.ToString());
				}
			}
			cbSiloNo.DataSource = someList;
			if (coh.Plant_type == Lanrarex.Ixvario.PDBServer.BusinessEntities.PLANT_TYPE.LIQUID_MEAL_PLANT)
			{
				lblAmountLM.Visible = true;
				lblAmount.Visible = false;
			}
			this.doInheritedWork();
			this.Tag = "P_newbatchdialog";
		}

		public Lanrarex.Ixvario.PDBServer.BusinessEntities.Result GetResult()
		{
			return res;
		}

		/// <summary>
		/// Put all data in to the gui
		/// </summary>
		public void setData()
		{
			try
			{
				doInheritedWork();
				// Initilize no error variabel
				noError = true;
			}
			catch (Exception f)
			{
				if (f != null && f is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
				{
					UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(f);
				}
				else if (f != null && f.InnerException != null && f.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
				{
					UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(f);
				}
				else
				{
					UI.Util.GUI_Logger.Instance.logMessage("Message: " + f.Message + "\nStackTrace: " + f.StackTrace);
					System.Windows.Forms.MessageBox.Show(f.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
				}
			}// End catch

		}



		#region   PreviousBatch

		/// <summary>
		/// Set previous batchtext
		/// </summary>
		private void setBatchText()
		{
			try
			{

				if (this.previusBatch != null)
				{
					txtAna_v_1.Text = this.previusBatch.Ana_v_1.ToString("N");
					txtAna_v_2.Text = this.previusBatch.Ana_v_2.ToString("N");
					txtAna_v_3.Text = this.previusBatch.Ana_v_3.ToString("N");
					txtAna_v_4.Text = this.previusBatch.Ana_v_4.ToString("N");
					txtAna_v_5.Text = this.previusBatch.Ana_v_5.ToString("N");
					txtAna_v_6.Text = this.previusBatch.Ana_v_6.ToString("N");
					txtAna_v_7.Text = this.previusBatch.Ana_v_7.ToString("N");
					txtAna_v_8.Text = this.previusBatch.Ana_v_8.ToString("N");
					txtAna_v_9.Text = this.previusBatch.Ana_v_9.ToString("N");
					txtAna_v_10.Text = this.previusBatch.Ana_v_10.ToString("N");
					txtAna_v_11.Text = this.previusBatch.Ana_v_11.ToString("N");
					txtAna_v_12.Text = this.previusBatch.Ana_v_12.ToString("N");
					txtPrice.Text = this.previusBatch.Price.ToString("N");
					txtAmount.Text = "0";
				}

			}
			catch (Exception f)
			{
				if (f != null && f is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
				{
					UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(f);
				}
				else if (f != null && f.InnerException != null && f.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
				{
					UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(f);
				}
				else
				{
					UI.Util.GUI_Logger.Instance.logMessage("Message: " + f.Message + "\nStackTrace: " + f.StackTrace);
					System.Windows.Forms.MessageBox.Show(f.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
				}
			}// End catch

		}

		#endregion   PreviousBatch



		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnSaveBatch = new System.Windows.Forms.Button();
			this.txtSupplierName = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.cbSiloNo = new System.Windows.Forms.ComboBox();
			this.lblAmountLM = new System.Windows.Forms.Label();
			this.lblSiloNo = new System.Windows.Forms.Label();
			this.txtAna_v_12 = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblAna_v_12 = new System.Windows.Forms.Label();
			this.txtAna_v_11 = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblAna_v_11 = new System.Windows.Forms.Label();
			this.txtAna_v_10 = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblAna_v_10 = new System.Windows.Forms.Label();
			this.txtAna_v_9 = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.txtAna_v_8 = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.txtAna_v_7 = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblAna_v_9 = new System.Windows.Forms.Label();
			this.lblAna_v_8 = new System.Windows.Forms.Label();
			this.lblAna_v_7 = new System.Windows.Forms.Label();
			this.lblAna_v_6 = new System.Windows.Forms.Label();
			this.txtAna_v_6 = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.txtAna_v_5 = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblAna_v_5 = new System.Windows.Forms.Label();
			this.txtAna_v_4 = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.txtAna_v_3 = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.txtAna_v_2 = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblAna_v_4 = new System.Windows.Forms.Label();
			this.lblAna_v_3 = new System.Windows.Forms.Label();
			this.lblAna_v_2 = new System.Windows.Forms.Label();
			this.lblAna_v_1 = new System.Windows.Forms.Label();
			this.txtAna_v_1 = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.txtAmount = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.txtPrice = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.txtSupplierBatchNo = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblAmount = new System.Windows.Forms.Label();
			this.lblPrice = new System.Windows.Forms.Label();
			this.lblSupplierBatchNo = new System.Windows.Forms.Label();
			this.lblSupplierName = new System.Windows.Forms.Label();
			this.panel1.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			//
			// panel1
			//
			this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.btnCancel);
			this.panel1.Controls.Add(this.btnSaveBatch);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 471);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(321, 48);
			this.panel1.TabIndex = 1;
			//
			// btnCancel
			//
			this.btnCancel.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.ImageIndex = 1;
			this.btnCancel.Location = new System.Drawing.Point(16, 11);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 0;
			this.btnCancel.Text = "Close";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			//
			// btnSaveBatch
			//
			this.btnSaveBatch.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnSaveBatch.Enabled = false;
			this.btnSaveBatch.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnSaveBatch.ImageIndex = 1;
			this.btnSaveBatch.Location = new System.Drawing.Point(120, 11);
			this.btnSaveBatch.Name = "btnSaveBatch";
			this.btnSaveBatch.TabIndex = 1;
			this.btnSaveBatch.Text = "Save";
			this.btnSaveBatch.Click += new System.EventHandler(this.btnSaveBatch_Click);
			//
			// txtSupplierName
			//
			this.txtSupplierName.Enabled = false;
			this.txtSupplierName.Location = new System.Drawing.Point(168, 48);
			this.txtSupplierName.MaxLength = 40;
			this.txtSupplierName.Name = "txtSupplierName";
			this.txtSupplierName.TabIndex = 1;
			this.txtSupplierName.Text = "";
			this.txtSupplierName.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			//
			// groupBox1
			//
			this.groupBox1.BackColor = System.Drawing.Color.WhiteSmoke;
			this.groupBox1.Controls.Add(this.cbSiloNo);
			this.groupBox1.Controls.Add(this.lblAmountLM);
			this.groupBox1.Controls.Add(this.lblSiloNo);
			this.groupBox1.Controls.Add(this.txtAna_v_12);
			this.groupBox1.Controls.Add(this.lblAna_v_12);
			this.groupBox1.Controls.Add(this.txtAna_v_11);
			this.groupBox1.Controls.Add(this.lblAna_v_11);
			this.groupBox1.Controls.Add(this.txtAna_v_10);
			this.groupBox1.Controls.Add(this.lblAna_v_10);
			this.groupBox1.Controls.Add(this.txtAna_v_9);
			this.groupBox1.Controls.Add(this.txtAna_v_8);
			this.groupBox1.Controls.Add(this.txtAna_v_7);
			this.groupBox1.Controls.Add(this.lblAna_v_9);
			this.groupBox1.Controls.Add(this.lblAna_v_8);
			this.groupBox1.Controls.Add(this.lblAna_v_7);
			this.groupBox1.Controls.Add(this.lblAna_v_6);
			this.groupBox1.Controls.Add(this.txtAna_v_6);
			this.groupBox1.Controls.Add(this.txtAna_v_5);
			this.groupBox1.Controls.Add(this.lblAna_v_5);
			this.groupBox1.Controls.Add(this.txtAna_v_4);
			this.groupBox1.Controls.Add(this.txtAna_v_3);
			this.groupBox1.Controls.Add(this.txtAna_v_2);
			this.groupBox1.Controls.Add(this.lblAna_v_4);
			this.groupBox1.Controls.Add(this.lblAna_v_3);
			this.groupBox1.Controls.Add(this.lblAna_v_2);
			this.groupBox1.Controls.Add(this.lblAna_v_1);
			this.groupBox1.Controls.Add(this.txtAna_v_1);
			this.groupBox1.Controls.Add(this.txtAmount);
			this.groupBox1.Controls.Add(this.txtPrice);
			this.groupBox1.Controls.Add(this.txtSupplierBatchNo);
			this.groupBox1.Controls.Add(this.lblAmount);
			this.groupBox1.Controls.Add(this.lblPrice);
			this.groupBox1.Controls.Add(this.lblSupplierBatchNo);
			this.groupBox1.Controls.Add(this.lblSupplierName);
			this.groupBox1.Controls.Add(this.txtSupplierName);
			this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox1.Location = new System.Drawing.Point(16, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(288, 456);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Batch info";
			//
			// cbSiloNo
			//
			this.cbSiloNo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbSiloNo.Location = new System.Drawing.Point(168, 16);
			this.cbSiloNo.Name = "cbSiloNo";
			this.cbSiloNo.Size = new System.Drawing.Size(104, 21);
			this.cbSiloNo.TabIndex = 35;
			this.cbSiloNo.SelectedIndexChanged += new System.EventHandler(this.cbSiloNo_SelectedIndexChanged);
			//
			// lblAmountLM
			//
			this.lblAmountLM.AutoSize = true;
			this.lblAmountLM.Location = new System.Drawing.Point(8, 120);
			this.lblAmountLM.Name = "lblAmountLM";
			this.lblAmountLM.Size = new System.Drawing.Size(59, 16);
			this.lblAmountLM.TabIndex = 34;
			this.lblAmountLM.Text = "AmountLM";
			this.lblAmountLM.Visible = false;
			//
			// lblSiloNo
			//
			this.lblSiloNo.AutoSize = true;
			this.lblSiloNo.Location = new System.Drawing.Point(8, 24);
			this.lblSiloNo.Name = "lblSiloNo";
			this.lblSiloNo.Size = new System.Drawing.Size(42, 16);
			this.lblSiloNo.TabIndex = 33;
			this.lblSiloNo.Text = "Silo no.";
			//
			// txtAna_v_12
			//
			this.txtAna_v_12.Enabled = false;
			this.txtAna_v_12.Location = new System.Drawing.Point(168, 408);
			this.txtAna_v_12.MaxLength = 5;
			this.txtAna_v_12.Name = "txtAna_v_12";
			this.txtAna_v_12.TabIndex = 17;
			this.txtAna_v_12.Text = "";
			this.txtAna_v_12.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtAna_v_12.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPrice_KeyPress);
			//
			// lblAna_v_12
			//
			this.lblAna_v_12.AutoSize = true;
			this.lblAna_v_12.Location = new System.Drawing.Point(8, 408);
			this.lblAna_v_12.Name = "lblAna_v_12";
			this.lblAna_v_12.Size = new System.Drawing.Size(103, 16);
			this.lblAna_v_12.TabIndex = 32;
			this.lblAna_v_12.Text = "Dig. Threonine g/kg";
			//
			// txtAna_v_11
			//
			this.txtAna_v_11.Enabled = false;
			this.txtAna_v_11.Location = new System.Drawing.Point(168, 384);
			this.txtAna_v_11.MaxLength = 5;
			this.txtAna_v_11.Name = "txtAna_v_11";
			this.txtAna_v_11.TabIndex = 16;
			this.txtAna_v_11.Text = "";
			this.txtAna_v_11.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtAna_v_11.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPrice_KeyPress);
			//
			// lblAna_v_11
			//
			this.lblAna_v_11.AutoSize = true;
			this.lblAna_v_11.Location = new System.Drawing.Point(8, 384);
			this.lblAna_v_11.Name = "lblAna_v_11";
			this.lblAna_v_11.Size = new System.Drawing.Size(107, 16);
			this.lblAna_v_11.TabIndex = 30;
			this.lblAna_v_11.Text = "Dig. Methionine g/kg";
			//
			// txtAna_v_10
			//
			this.txtAna_v_10.Enabled = false;
			this.txtAna_v_10.Location = new System.Drawing.Point(168, 360);
			this.txtAna_v_10.MaxLength = 5;
			this.txtAna_v_10.Name = "txtAna_v_10";
			this.txtAna_v_10.TabIndex = 15;
			this.txtAna_v_10.Text = "";
			this.txtAna_v_10.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtAna_v_10.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPrice_KeyPress);
			//
			// lblAna_v_10
			//
			this.lblAna_v_10.AutoSize = true;
			this.lblAna_v_10.Location = new System.Drawing.Point(8, 360);
			this.lblAna_v_10.Name = "lblAna_v_10";
			this.lblAna_v_10.Size = new System.Drawing.Size(85, 16);
			this.lblAna_v_10.TabIndex = 28;
			this.lblAna_v_10.Text = "Dig. Lysine g/kg";
			//
			// txtAna_v_9
			//
			this.txtAna_v_9.Enabled = false;
			this.txtAna_v_9.Location = new System.Drawing.Point(168, 336);
			this.txtAna_v_9.MaxLength = 5;
			this.txtAna_v_9.Name = "txtAna_v_9";
			this.txtAna_v_9.TabIndex = 14;
			this.txtAna_v_9.Text = "";
			this.txtAna_v_9.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtAna_v_9.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPrice_KeyPress);
			//
			// txtAna_v_8
			//
			this.txtAna_v_8.Enabled = false;
			this.txtAna_v_8.Location = new System.Drawing.Point(168, 312);
			this.txtAna_v_8.MaxLength = 5;
			this.txtAna_v_8.Name = "txtAna_v_8";
			this.txtAna_v_8.TabIndex = 13;
			this.txtAna_v_8.Text = "";
			this.txtAna_v_8.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtAna_v_8.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPrice_KeyPress);
			//
			// txtAna_v_7
			//
			this.txtAna_v_7.Enabled = false;
			this.txtAna_v_7.Location = new System.Drawing.Point(168, 288);
			this.txtAna_v_7.MaxLength = 5;
			this.txtAna_v_7.Name = "txtAna_v_7";
			this.txtAna_v_7.TabIndex = 12;
			this.txtAna_v_7.Text = "";
			this.txtAna_v_7.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtAna_v_7.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPrice_KeyPress);
			//
			// lblAna_v_9
			//
			this.lblAna_v_9.AutoSize = true;
			this.lblAna_v_9.Location = new System.Drawing.Point(8, 336);
			this.lblAna_v_9.Name = "lblAna_v_9";
			this.lblAna_v_9.Size = new System.Drawing.Size(87, 16);
			this.lblAna_v_9.TabIndex = 26;
			this.lblAna_v_9.Text = "Dig. protein g/kg";
			//
			// lblAna_v_8
			//
			this.lblAna_v_8.AutoSize = true;
			this.lblAna_v_8.Location = new System.Drawing.Point(8, 312);
			this.lblAna_v_8.Name = "lblAna_v_8";
			this.lblAna_v_8.Size = new System.Drawing.Size(111, 16);
			this.lblAna_v_8.TabIndex = 25;
			this.lblAna_v_8.Text = "Dig. phosphorus g/kg";
			//
			// lblAna_v_7
			//
			this.lblAna_v_7.AutoSize = true;
			this.lblAna_v_7.Location = new System.Drawing.Point(8, 288);
			this.lblAna_v_7.Name = "lblAna_v_7";
			this.lblAna_v_7.Size = new System.Drawing.Size(89, 16);
			this.lblAna_v_7.TabIndex = 23;
			this.lblAna_v_7.Text = "Phosphorus g/kg";
			//
			// lblAna_v_6
			//
			this.lblAna_v_6.AutoSize = true;
			this.lblAna_v_6.Location = new System.Drawing.Point(8, 264);
			this.lblAna_v_6.Name = "lblAna_v_6";
			this.lblAna_v_6.Size = new System.Drawing.Size(70, 16);
			this.lblAna_v_6.TabIndex = 21;
			this.lblAna_v_6.Text = "Calcium g/kg";
			//
			// txtAna_v_6
			//
			this.txtAna_v_6.Enabled = false;
			this.txtAna_v_6.Location = new System.Drawing.Point(168, 264);
			this.txtAna_v_6.MaxLength = 5;
			this.txtAna_v_6.Name = "txtAna_v_6";
			this.txtAna_v_6.TabIndex = 11;
			this.txtAna_v_6.Text = "";
			this.txtAna_v_6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtAna_v_6.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPrice_KeyPress);
			//
			// txtAna_v_5
			//
			this.txtAna_v_5.Enabled = false;
			this.txtAna_v_5.Location = new System.Drawing.Point(168, 240);
			this.txtAna_v_5.MaxLength = 4;
			this.txtAna_v_5.Name = "txtAna_v_5";
			this.txtAna_v_5.TabIndex = 10;
			this.txtAna_v_5.Text = "";
			this.txtAna_v_5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtAna_v_5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPrice_KeyPress);
			//
			// lblAna_v_5
			//
			this.lblAna_v_5.AutoSize = true;
			this.lblAna_v_5.Location = new System.Drawing.Point(8, 240);
			this.lblAna_v_5.Name = "lblAna_v_5";
			this.lblAna_v_5.Size = new System.Drawing.Size(83, 16);
			this.lblAna_v_5.TabIndex = 18;
			this.lblAna_v_5.Text = "Fibre / cellulose";
			//
			// txtAna_v_4
			//
			this.txtAna_v_4.Enabled = false;
			this.txtAna_v_4.Location = new System.Drawing.Point(168, 216);
			this.txtAna_v_4.MaxLength = 4;
			this.txtAna_v_4.Name = "txtAna_v_4";
			this.txtAna_v_4.TabIndex = 9;
			this.txtAna_v_4.Text = "";
			this.txtAna_v_4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtAna_v_4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPrice_KeyPress);
			//
			// txtAna_v_3
			//
			this.txtAna_v_3.Enabled = false;
			this.txtAna_v_3.Location = new System.Drawing.Point(168, 192);
			this.txtAna_v_3.MaxLength = 4;
			this.txtAna_v_3.Name = "txtAna_v_3";
			this.txtAna_v_3.TabIndex = 8;
			this.txtAna_v_3.Text = "";
			this.txtAna_v_3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtAna_v_3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPrice_KeyPress);
			//
			// txtAna_v_2
			//
			this.txtAna_v_2.Enabled = false;
			this.txtAna_v_2.Location = new System.Drawing.Point(168, 168);
			this.txtAna_v_2.MaxLength = 8;
			this.txtAna_v_2.Name = "txtAna_v_2";
			this.txtAna_v_2.TabIndex = 7;
			this.txtAna_v_2.Text = "";
			this.txtAna_v_2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtAna_v_2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPrice_KeyPress);
			//
			// lblAna_v_4
			//
			this.lblAna_v_4.AutoSize = true;
			this.lblAna_v_4.Location = new System.Drawing.Point(8, 216);
			this.lblAna_v_4.Name = "lblAna_v_4";
			this.lblAna_v_4.Size = new System.Drawing.Size(73, 16);
			this.lblAna_v_4.TabIndex = 16;
			this.lblAna_v_4.Text = "Crude protein";
			//
			// lblAna_v_3
			//
			this.lblAna_v_3.AutoSize = true;
			this.lblAna_v_3.Location = new System.Drawing.Point(8, 192);
			this.lblAna_v_3.Name = "lblAna_v_3";
			this.lblAna_v_3.Size = new System.Drawing.Size(57, 16);
			this.lblAna_v_3.TabIndex = 15;
			this.lblAna_v_3.Text = "Dry matter";
			//
			// lblAna_v_2
			//
			this.lblAna_v_2.AutoSize = true;
			this.lblAna_v_2.Location = new System.Drawing.Point(8, 168);
			this.lblAna_v_2.Name = "lblAna_v_2";
			this.lblAna_v_2.Size = new System.Drawing.Size(29, 16);
			this.lblAna_v_2.TabIndex = 13;
			this.lblAna_v_2.Text = "FEdr";
			//
			// lblAna_v_1
			//
			this.lblAna_v_1.AutoSize = true;
			this.lblAna_v_1.Location = new System.Drawing.Point(8, 144);
			this.lblAna_v_1.Name = "lblAna_v_1";
			this.lblAna_v_1.Size = new System.Drawing.Size(30, 16);
			this.lblAna_v_1.TabIndex = 11;
			this.lblAna_v_1.Text = "FEsv";
			//
			// txtAna_v_1
			//
			this.txtAna_v_1.Enabled = false;
			this.txtAna_v_1.Location = new System.Drawing.Point(168, 144);
			this.txtAna_v_1.MaxLength = 8;
			this.txtAna_v_1.Name = "txtAna_v_1";
			this.txtAna_v_1.TabIndex = 6;
			this.txtAna_v_1.Text = "";
			this.txtAna_v_1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtAna_v_1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPrice_KeyPress);
			//
			// txtAmount
			//
			this.txtAmount.Enabled = false;
			this.txtAmount.Location = new System.Drawing.Point(168, 120);
			this.txtAmount.MaxLength = 9;
			this.txtAmount.Name = "txtAmount";
			this.txtAmount.TabIndex = 4;
			this.txtAmount.Text = "";
			this.txtAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtAmount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPrice_KeyPress);
			//
			// txtPrice
			//
			this.txtPrice.Enabled = false;
			this.txtPrice.Location = new System.Drawing.Point(168, 96);
			this.txtPrice.MaxLength = 5;
			this.txtPrice.Name = "txtPrice";
			this.txtPrice.TabIndex = 3;
			this.txtPrice.Text = "";
			this.txtPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPrice_KeyPress);
			//
			// txtSupplierBatchNo
			//
			this.txtSupplierBatchNo.Enabled = false;
			this.txtSupplierBatchNo.Location = new System.Drawing.Point(168, 72);
			this.txtSupplierBatchNo.MaxLength = 40;
			this.txtSupplierBatchNo.Name = "txtSupplierBatchNo";
			this.txtSupplierBatchNo.TabIndex = 2;
			this.txtSupplierBatchNo.Text = "";
			this.txtSupplierBatchNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			//
			// lblAmount
			//
			this.lblAmount.AutoSize = true;
			this.lblAmount.Location = new System.Drawing.Point(8, 120);
			this.lblAmount.Name = "lblAmount";
			this.lblAmount.Size = new System.Drawing.Size(43, 16);
			this.lblAmount.TabIndex = 5;
			this.lblAmount.Text = "Amount";
			//
			// lblPrice
			//
			this.lblPrice.AutoSize = true;
			this.lblPrice.Location = new System.Drawing.Point(8, 96);
			this.lblPrice.Name = "lblPrice";
			this.lblPrice.Size = new System.Drawing.Size(30, 16);
			this.lblPrice.TabIndex = 4;
			this.lblPrice.Text = "Price";
			//
			// lblSupplierBatchNo
			//
			this.lblSupplierBatchNo.AutoSize = true;
			this.lblSupplierBatchNo.Location = new System.Drawing.Point(8, 72);
			this.lblSupplierBatchNo.Name = "lblSupplierBatchNo";
			this.lblSupplierBatchNo.Size = new System.Drawing.Size(92, 16);
			this.lblSupplierBatchNo.TabIndex = 3;
			this.lblSupplierBatchNo.Text = "Supplier batch no";
			//
			// lblSupplierName
			//
			this.lblSupplierName.AutoSize = true;
			this.lblSupplierName.Location = new System.Drawing.Point(8, 48);
			this.lblSupplierName.Name = "lblSupplierName";
			this.lblSupplierName.Size = new System.Drawing.Size(77, 16);
			this.lblSupplierName.TabIndex = 2;
			this.lblSupplierName.Text = "Supplier name";
			//
			// NewBatchDialog
			//
			this.AcceptButton = this.btnSaveBatch;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(321, 519);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.panel1);
			this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Name = "NewBatchDialog";
			this.helpProvider1.SetShowHelp(this, true);
			this.Tag = "";
			this.Text = "Create new batch";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.NewBatchDialog_Closing);
			this.Load += new System.EventHandler(this.NewBatchDialog_Load);
			this.panel1.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			noError = true;
			Close();
		}

		private void NewBatchDialog_Load(object sender, System.EventArgs e)
		{
			CancelButton = btnCancel;
		}

		private void btnSaveBatch_Click(object sender, System.EventArgs e)
		{
			try
			{
				txtSupplierName.BackColor = Color.White;
				txtSupplierBatchNo.BackColor = Color.White;
				txtPrice.BackColor = Color.White;
				txtAmount.BackColor = Color.White;
				noError = true;
				DialogResult = DialogResult.No;
				try
				{
					batch.Ana_v_1 = Double.Parse(txtAna_v_1.Text);
					batch.Ana_v_2 = Double.Parse(txtAna_v_2.Text);
					batch.Ana_v_3 = Double.Parse(txtAna_v_3.Text);
					batch.Ana_v_4 = Double.Parse(txtAna_v_4.Text);
					batch.Ana_v_5 = Double.Parse(txtAna_v_5.Text);
					batch.Ana_v_6 = Double.Parse(txtAna_v_6.Text);
					batch.Ana_v_7 = Double.Parse(txtAna_v_7.Text);
					batch.Ana_v_8 = Double.Parse(txtAna_v_8.Text);
					batch.Ana_v_9 = Double.Parse(txtAna_v_9.Text);
					batch.Ana_v_10 = Double.Parse(txtAna_v_10.Text);
					batch.Ana_v_11 = Double.Parse(txtAna_v_11.Text);
					batch.Ana_v_12 = Double.Parse(txtAna_v_12.Text);

					if (forMixSilo)
					{
						int tempSiloNo = 0;
						if (((String)cbSiloNo.SelectedItem).Length >= 2)
						{
							tempSiloNo = System.Convert.ToInt32(((String)cbSiloNo.SelectedItem).Substring(0, 2));
						}
						Lanrarex.Ixvario.PDBServer.BusinessEntities.MP_Mixsilo s = null;
						tempSiloNo = tempSiloNo + 100;
						s = (Lanrarex.Ixvario.PDBServer.BusinessEntities.MP_Mixsilo)Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.getMixSilo(tempSiloNo);
						if (s != null)
						{
							batch.FK_ifMix_ID = s.MixtureId;
						}
					}
				}
				catch (Exception f)
				{
					noError = false;
					UI.Util.GUI_Logger.Instance.logMessage("Message: " + f.Message + "\nStackTrace: " + f.StackTrace);
					System.Windows.Forms.MessageBox.Show(f.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
				}

				batch.SupplierName = txtSupplierName.Text.Trim();
				batch.SupplierBatchNo = txtSupplierBatchNo.Text.Trim();

				if (noError)
				{
					try
					{
						batch.Price = Double.Parse(txtPrice.Text.Trim());
					}
					catch (Exception f)
					{
						noError = false;
						if (f != null && f is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
						{
							UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(f);
						}
						else if (f != null && f.InnerException != null && f.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
						{
							UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(f);
						}
						else
						{
							UI.Util.GUI_Logger.Instance.logMessage("Message: " + f.Message + "\nStackTrace: " + f.StackTrace);
							System.Windows.Forms.MessageBox.Show(f.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
						}
					}
				}
				if (noError)
				{
					try
					{
						batch.Amount = Double.Parse(txtAmount.Text.Trim());
					}
					catch (Exception f)
					{
						noError = false;
						if (f != null && f is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
						{
							UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(f);
						}
						else if (f != null && f.InnerException != null && f.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
						{
							UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(f);
						}
						else
						{
							UI.Util.GUI_Logger.Instance.logMessage("Message: " + f.Message + "\nStackTrace: " + f.StackTrace);
							System.Windows.Forms.MessageBox.Show(f.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
						}
					}
				}
				if (noError)
				{
					res = coh.insertComponentBatchOnStock(batch, batchDescription, coh.getUser().UserId);
					if (res == null || !res.Succeed)
					{
						noError = false;
						if (res.ErrorCode == Lanrarex.Ixvario.PDBServer.BusinessEntities.ERROR_CODE.SUPPLIER_BATCH_ALREADY_IN_DATABASE)
						{
							MessageBox.Show(coh.getConstText(Lanrarex.Ixvario.PDBServer.BusinessEntities.CLIENT_LANGUAGE.SUPPLIER_BATCH_ALREADY_IN_DATABASE, coh.getUser().Language), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
							txtSupplierBatchNo.Focus();
						}
						else
						{
							MessageBox.Show(UI.Util.GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
					}
					else
					{
						DialogResult = DialogResult.OK;
						this.Close();
					}
				}
				return;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				Util.GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
				if (ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
				{
					Console.WriteLine(((Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)ex).ValidationSender);
				}
			}
			return;
		}

		private void txtPrice_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (!allowedKeyPress.Contains(e.KeyChar))
			{
				e.Handled = true;
			}

		}



		private void NewBatchDialog_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (!noError)
			{
				e.Cancel = true;
			}
		}
		private void cbSiloNo_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				int selectedNo = 0;
				if (((String)cbSiloNo.SelectedItem).Length >= 2)
				{
					selectedNo = System.Convert.ToInt32(((String)cbSiloNo.SelectedItem).Substring(0, 2));
				}
				if (selectedNo > 0)
				{
					Lanrarex.Ixvario.PDBServer.BusinessEntities.Silo s = null;
					if (forMixSilo)
					{
						selectedNo = 100 + selectedNo;
						s = UI.Util.EntityHolder.Instance.getMixSilo(selectedNo);
					}
					else
					{
						s = UI.Util.EntityHolder.Instance.getSilo(selectedNo);
					}
					batch.SiloId = s.Id;


					previusBatch = null;
					if (s.BatchAL != null && s.BatchAL.Count > 0)
					{
						int i = s.BatchAL.Count - 1;
						if (s.BatchAL[i] != null)
						{
							previusBatch = ((Lanrarex.Ixvario.PDBServer.BusinessEntities.Batch)s.BatchAL[i]);
						}
					}
					if (this.previusBatch == null)
					{
						previusBatch = new Lanrarex.Ixvario.PDBServer.BusinessEntities.Batch();
					}
					setBatchText();
					txtAmount.Enabled = true;
					txtAna_v_1.Enabled = true;
					txtAna_v_2.Enabled = true;
					txtAna_v_3.Enabled = true;
					txtAna_v_4.Enabled = true;
					txtAna_v_5.Enabled = true;
					txtAna_v_6.Enabled = true;
					txtAna_v_7.Enabled = true;
					txtAna_v_8.Enabled = true;
					txtAna_v_9.Enabled = true;
					txtAna_v_10.Enabled = true;
					txtAna_v_11.Enabled = true;
					txtAna_v_12.Enabled = true;

					txtPrice.Enabled = true;
					txtSupplierBatchNo.Enabled = true;
					txtSupplierName.Enabled = true;
					btnSaveBatch.Enabled = true;

				}
				else
				{
					txtAmount.Text = "";
					txtAna_v_1.Text = "";
					txtAna_v_2.Text = "";
					txtAna_v_3.Text = "";
					txtAna_v_4.Text = "";
					txtAna_v_5.Text = "";
					txtAna_v_6.Text = "";
					txtAna_v_7.Text = "";
					txtAna_v_8.Text = "";
					txtAna_v_9.Text = "";
					txtAna_v_10.Text = "";
					txtAna_v_11.Text = "";
					txtAna_v_12.Text = "";
					txtPrice.Text = "";
					txtSupplierBatchNo.Text = "";
					txtSupplierName.Text = "";

					txtAmount.Enabled = false;
					txtAna_v_1.Enabled = false;
					txtAna_v_2.Enabled = false;
					txtAna_v_3.Enabled = false;
					txtAna_v_4.Enabled = false;
					txtAna_v_5.Enabled = false;
					txtAna_v_6.Enabled = false;
					txtAna_v_7.Enabled = false;
					txtAna_v_8.Enabled = false;
					txtAna_v_9.Enabled = false;
					txtAna_v_10.Enabled = false;
					txtAna_v_11.Enabled = false;
					txtAna_v_12.Enabled = false;
					txtPrice.Enabled = false;
					txtSupplierBatchNo.Enabled = false;
					txtSupplierName.Enabled = false;
					btnSaveBatch.Enabled = false;
				}
			}
			catch (Exception ex)
			{
				Console.Out.WriteLine(ex.ToString());
			}
		}
	}
}
