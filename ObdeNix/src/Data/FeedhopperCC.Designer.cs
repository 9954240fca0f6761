namespace Lanrarex.Ixvario.UI.Data
{
	partial class FeedhopperCC
	{
		
		#region Component Designer generated code

		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel3;
		public Lanrarex.Ixvario.UI.Grid.Grid grid1;		
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.ComboBox cbDeliveryPlantId;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Label lblDeliveryPlant;

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnClose = new System.Windows.Forms.Button();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panel3 = new System.Windows.Forms.Panel();
			this.panel5 = new System.Windows.Forms.Panel();
			this.grid1 = new Lanrarex.Ixvario.UI.Grid.Grid();
			this.panel4 = new System.Windows.Forms.Panel();
			this.cbDeliveryPlantId = new System.Windows.Forms.ComboBox();
			this.lblDeliveryPlant = new System.Windows.Forms.Label();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel5.SuspendLayout();
			this.panel4.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.btnClose);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 568);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(936, 48);
			this.panel1.TabIndex = 0;
			// 
			// btnClose
			// 
			this.btnClose.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnClose.Location = new System.Drawing.Point(16, 13);
			this.btnClose.Name = "btnClose";
			this.btnClose.TabIndex = 0;
			this.btnClose.Text = "Close";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.panel3);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(936, 568);
			this.panel2.TabIndex = 2;
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.panel5);
			this.panel3.Controls.Add(this.panel4);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel3.Location = new System.Drawing.Point(0, 0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(936, 568);
			this.panel3.TabIndex = 0;
			// 
			// panel5
			// 
			this.panel5.Controls.Add(this.grid1);
			this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel5.Location = new System.Drawing.Point(0, 40);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(936, 528);
			this.panel5.TabIndex = 2;
			// 
			// grid1
			// 
			this.grid1._AllowColumnnOrder = true;
			this.grid1._AllowColumnnSort = true;
			this.grid1._AllowColumnResize = true;
			this.grid1._InsertRowVisible = false;
			this.grid1._MayDeleteRow = true;
			this.grid1._RowHeight = 16;
			this.grid1._SetGridBackColor = System.Drawing.SystemColors.Window;
			this.grid1._SetGridFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.grid1._SetGridForeColor = System.Drawing.SystemColors.ControlText;
			this.grid1._SetGridHeight = 528;
			this.grid1._SetGridLeft = 0;
			this.grid1._SetGridReadOnly = false;
			this.grid1._SetGridTop = 0;
			this.grid1._SetGridVisible = true;
			this.grid1._SetGridWidth = 936;
			this.grid1._SetGridWordWrap = true;
			this.grid1._SetRowMaxHeight = -1;
			this.grid1._SetRowMinHeight = 0;
			this.grid1._ShowColumnRowGroupBox = false;
			this.grid1._ShowContextmenu = true;
			this.grid1._ShowLogControls = false;
			this.grid1.BackColor = System.Drawing.Color.WhiteSmoke;
			this.grid1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grid1.Location = new System.Drawing.Point(0, 0);
			this.grid1.Name = "grid1";
			this.grid1.ScroolGridToLeftWhenLostFocus = false;
			this.grid1.Size = new System.Drawing.Size(936, 528);
			this.grid1.TabIndex = 0;
			this.grid1.Tag = "";
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.cbDeliveryPlantId);
			this.panel4.Controls.Add(this.lblDeliveryPlant);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel4.Location = new System.Drawing.Point(0, 0);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(936, 40);
			this.panel4.TabIndex = 1;
			// 
			// cbDeliveryPlantId
			// 
			this.cbDeliveryPlantId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbDeliveryPlantId.Location = new System.Drawing.Point(136, 8);
			this.cbDeliveryPlantId.Name = "cbDeliveryPlantId";
			this.cbDeliveryPlantId.Size = new System.Drawing.Size(136, 21);
			this.cbDeliveryPlantId.TabIndex = 1;
			this.cbDeliveryPlantId.SelectedValueChanged += new System.EventHandler(this.cbDeliveryPlantId_SelectedValueChanged);
			// 
			// lblDeliveryPlant
			// 
			this.lblDeliveryPlant.Location = new System.Drawing.Point(16, 8);
			this.lblDeliveryPlant.Name = "lblDeliveryPlant";
			this.lblDeliveryPlant.Size = new System.Drawing.Size(120, 21);
			this.lblDeliveryPlant.TabIndex = 0;
			this.lblDeliveryPlant.Text = "Delivery plant:";
			this.lblDeliveryPlant.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// FeedhopperCC
			// 
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Name = "FeedhopperCC";
			this.Size = new System.Drawing.Size(936, 616);
			this.Tag = "";
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.panel5.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#endregion

		#region Dispose

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion
	}
}
