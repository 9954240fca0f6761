/*
 * Shows one mix for editing. A combo picks the mix, and boxes at the top edit its name, ferm
 * percent, protein regulation, protein sick days and density. Read-only boxes below show its
 * energy, price, protein and dry matter values, a grid lists its component rows, and a pie chart
 * shows their amounts. setData subscribes to the shared GuiDelegates events and calls initControl,
 * which binds the combo, activates the mix in entityHolder, then builds grid, fields, chart and
 * total in that order. Each edit is sent through coh.sendChangedEntity as an UPDATE; the returned
 * entity replaces the held one on success, and the old value is put back on failure. Hiding the
 * control saves the grid layout and drops the subscriptions, while update events reach the
 * control's thread through BeginInvoke.
 */
#pragma warning disable 1591

using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;

using Janus.Windows.GridEX;
using Xceed.Grid;
using Xceed.Grid.Editors;
using Xceed.Grid.DataCardView;

using SoftwareFX.ChartFX;
using SoftwareFX.ChartFX.GalleryObj;

using Lanrarex.Ixvario.UI.Util;
using Lanrarex.Ixvario.UI.Dialog;
using Lanrarex.Ixvario.UI.Chart;

using Lanrarex.Ixvario.PDBServer.BusinessEntities;

namespace Lanrarex.Ixvario.UI.Data {
	/// <summary>
	/// This control shows data for a specific Mix
	/// </summary>
	public class MixesCC : SuperCC
	{
        #region Init
        /// <summary>
		/// Constructor
		/// </summary>
        public MixesCC()
        {
            // The grid handlers are attached once, here, right after the designer code has created
            // grid1; the GuiDelegates subscriptions are added separately on every setData call.
            lock(this) {
				InitializeComponent();

				// Assigned after InitializeComponent, which sets Tag to an empty string, so this
				// is the value that remains.
				this.Tag = "P_mixescc";

				//Opretter event handlers for grid.
				grid1.cellValidationErrorEvent += new Grid.Grid.CellValidationErrorDelegate(grid1_cellValidationErrorEvent);
				grid1.rowValidationErrorEvent += new Grid.Grid.RowValidationErrorDelegate(grid1_rowValidationErrorEvent);
				// Every accepted cell edit is saved one at a time through
				// grid1_cellValueChangedEvent before the grid keeps it.
				grid1.cellValueChangedEvent += new Lanrarex.Ixvario.UI.Grid.Grid.CellValueChangedDelegate(grid1_cellValueChangedEvent);
				// A row change recomputes the total in txtTotal, which grid1_cellValueChangedEvent
				// itself does not do.
				grid1.dataRowChangedEvent += new Grid.Grid.DataRowChangedDelegate(grid1_dataRowChangedEvent);
			}
        }

		//Sets the specific field-properties in the panel, based on the plant_type
		private void setFieldsForPlantType()
		{
			// Only MILK_PLANT hides the ferm percent label and box; each of the four other listed
			// types shows them, and a plant type not listed leaves their visibility as it was. For
			// BIO_PLANT, setFields hides them again once a mix is loaded.
			switch(coh.Plant_type)
			{
					//Milk
				case PLANT_TYPE.MILK_PLANT:
				{
					lblFermProcent.Visible = false;
					txtFermProcent.Visible = false;
					break;
				}
					//Virk Dk (Gylle to ?)
				case PLANT_TYPE.VIRK_DK_PLANT:
				{
					lblFermProcent.Visible = true;
					txtFermProcent.Visible = true;
					break;
				}
					//Light box (Gylle to ?)
				case PLANT_TYPE.LIGHT_PLANT:
				{
					lblFermProcent.Visible = true;
					txtFermProcent.Visible = true;
					break;
				}
					//Mix to Gylle
				case PLANT_TYPE.BIO_PLANT:
				{
					lblFermProcent.Visible = true;
					txtFermProcent.Visible = true;
					break;
				}
					//Gylle to Mix
				case PLANT_TYPE.BIO_GYLLEBASE_PLANT:
				{
					lblFermProcent.Visible = true;
					txtFermProcent.Visible = true;
					break;
				}
			}
		}

		/// <summary>
		/// The designer container is disposed only on an explicit Dispose call; the base call runs
		/// in both cases so the control's own handles are released.
		/// </summary>
		protected override void Dispose( bool disposing )
        {
            if( disposing )
			{
                if(components != null)
				{
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
			Janus.Windows.GridEX.GridEXLayout GridEXLayout1 = new Janus.Windows.GridEX.GridEXLayout();
			this.panel1 = new System.Windows.Forms.Panel();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnClose = new System.Windows.Forms.Button();
			this.chbShowComponentInUse = new System.Windows.Forms.CheckBox();
			this.chbShowProcent = new System.Windows.Forms.CheckBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.lblTotal = new System.Windows.Forms.Label();
			this.txtTotal = new AdvTextBox();
			this.txtPricePerKilo = new AdvTextBox();
			this.lblProteinProcent = new System.Windows.Forms.Label();
			this.txtPricePerEnergi1 = new AdvTextBox();
			this.txtProteinProcent = new AdvTextBox();
			this.lblDryMatterProcent = new System.Windows.Forms.Label();
			this.txtPricePerEnergi2 = new AdvTextBox();
			this.lblPricePerEnergi2 = new System.Windows.Forms.Label();
			this.lblEnergi1 = new System.Windows.Forms.Label();
			this.lblProteinProcentAtDrymatterProcent = new System.Windows.Forms.Label();
			this.lblEnergi2 = new System.Windows.Forms.Label();
			this.lblPricePerEnergi1 = new System.Windows.Forms.Label();
			this.txtEnergi1 = new AdvTextBox();
			this.lblPricePerKilo = new System.Windows.Forms.Label();
			this.txtDryMatterProcent = new AdvTextBox();
			this.txtEnergi2 = new AdvTextBox();
			this.txtProteinProcentAtDrymatterProcent = new AdvTextBox();
			this.lbInfoText = new System.Windows.Forms.Label();
			this.pnlTop = new System.Windows.Forms.Panel();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.txtDensity = new AdvTextBox();
			this.lblDensity = new System.Windows.Forms.Label();
			this.lblProteinRegulation = new System.Windows.Forms.Label();
			this.txtProteinRegulation = new AdvTextBox();
			this.lblProteinSickDays = new System.Windows.Forms.Label();
			this.txtProteinSickDays = new AdvTextBox();
			this.txtName = new AdvTextBox();
			this.lblMixes = new System.Windows.Forms.Label();
			this.cbMixes = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.lblFermProcent = new System.Windows.Forms.Label();
			this.txtFermProcent = new AdvTextBox();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panel4 = new System.Windows.Forms.Panel();
			this.panel6 = new System.Windows.Forms.Panel();
			this.panel7 = new System.Windows.Forms.Panel();
			this.grid1 = new Lanrarex.Ixvario.UI.Grid.Grid();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.panel3 = new System.Windows.Forms.Panel();
			this.chart1 = new Lanrarex.Ixvario.UI.Chart.Chart();
			this.panel1.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.pnlTop.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel4.SuspendLayout();
			this.panel6.SuspendLayout();
			this.panel7.SuspendLayout();
			this.panel3.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.groupBox3);
			this.panel1.Controls.Add(this.groupBox2);
			this.panel1.Controls.Add(this.lbInfoText);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 448);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(1008, 120);
			this.panel1.TabIndex = 3;
			this.panel1.TabStop = true;
			// 
			// groupBox3
			// 
			this.groupBox3.BackColor = System.Drawing.Color.WhiteSmoke;
			this.groupBox3.Controls.Add(this.btnClose);
			this.groupBox3.Controls.Add(this.chbShowComponentInUse);
			this.groupBox3.Controls.Add(this.chbShowProcent);
			this.groupBox3.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox3.Location = new System.Drawing.Point(8, 2);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(264, 112);
			this.groupBox3.TabIndex = 3;
			this.groupBox3.TabStop = false;
			// 
			// btnClose
			// 
			this.btnClose.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnClose.Location = new System.Drawing.Point(8, 80);
			this.btnClose.Name = "btnClose";
			this.btnClose.TabIndex = 5;
			this.btnClose.Text = "Close";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// chbShowComponentInUse
			// 
			this.chbShowComponentInUse.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chbShowComponentInUse.Location = new System.Drawing.Point(16, 16);
			this.chbShowComponentInUse.Name = "chbShowComponentInUse";
			this.chbShowComponentInUse.Size = new System.Drawing.Size(216, 24);
			this.chbShowComponentInUse.TabIndex = 3;
			this.chbShowComponentInUse.Text = "Show component in use";
			this.chbShowComponentInUse.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chbShowComponentInUse_MouseUp);
			this.chbShowComponentInUse.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chbShowComponentInUse_KeyUp);
			// 
			// chbShowProcent
			// 
			this.chbShowProcent.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chbShowProcent.Location = new System.Drawing.Point(16, 48);
			this.chbShowProcent.Name = "chbShowProcent";
			this.chbShowProcent.Size = new System.Drawing.Size(224, 24);
			this.chbShowProcent.TabIndex = 4;
			this.chbShowProcent.Text = "Show procent";
			this.chbShowProcent.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chbShowComponentInUse_MouseUp);
			this.chbShowProcent.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chbShowComponentInUse_KeyUp);
			// 
			// groupBox2
			// 
			this.groupBox2.BackColor = System.Drawing.Color.WhiteSmoke;
			this.groupBox2.Controls.Add(this.lblTotal);
			this.groupBox2.Controls.Add(this.txtTotal);
			this.groupBox2.Controls.Add(this.txtPricePerKilo);
			this.groupBox2.Controls.Add(this.lblProteinProcent);
			this.groupBox2.Controls.Add(this.txtPricePerEnergi1);
			this.groupBox2.Controls.Add(this.txtProteinProcent);
			this.groupBox2.Controls.Add(this.lblDryMatterProcent);
			this.groupBox2.Controls.Add(this.txtPricePerEnergi2);
			this.groupBox2.Controls.Add(this.lblPricePerEnergi2);
			this.groupBox2.Controls.Add(this.lblEnergi1);
			this.groupBox2.Controls.Add(this.lblProteinProcentAtDrymatterProcent);
			this.groupBox2.Controls.Add(this.lblEnergi2);
			this.groupBox2.Controls.Add(this.lblPricePerEnergi1);
			this.groupBox2.Controls.Add(this.txtEnergi1);
			this.groupBox2.Controls.Add(this.lblPricePerKilo);
			this.groupBox2.Controls.Add(this.txtDryMatterProcent);
			this.groupBox2.Controls.Add(this.txtEnergi2);
			this.groupBox2.Controls.Add(this.txtProteinProcentAtDrymatterProcent);
			this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox2.Location = new System.Drawing.Point(280, 2);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(720, 112);
			this.groupBox2.TabIndex = 2;
			this.groupBox2.TabStop = false;
			// 
			// lblTotal
			// 
			this.lblTotal.AutoSize = true;
			this.lblTotal.Location = new System.Drawing.Point(416, 80);
			this.lblTotal.Name = "lblTotal";
			this.lblTotal.Size = new System.Drawing.Size(29, 16);
			this.lblTotal.TabIndex = 17;
			this.lblTotal.Text = "Total";
			// 
			// txtTotal
			// 
			this.txtTotal.Cursor = System.Windows.Forms.Cursors.No;
			this.txtTotal.Location = new System.Drawing.Point(576, 80);
			this.txtTotal.Name = "txtTotal";
			this.txtTotal.ReadOnly = true;
			this.txtTotal.TabIndex = 16;
			this.txtTotal.TabStop = false;
			this.txtTotal.Text = "";
			this.txtTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// txtPricePerKilo
			// 
			this.txtPricePerKilo.Cursor = System.Windows.Forms.Cursors.No;
			this.txtPricePerKilo.Location = new System.Drawing.Point(576, 16);
			this.txtPricePerKilo.Name = "txtPricePerKilo";
			this.txtPricePerKilo.ReadOnly = true;
			this.txtPricePerKilo.TabIndex = 10;
			this.txtPricePerKilo.TabStop = false;
			this.txtPricePerKilo.Text = "";
			this.txtPricePerKilo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblProteinProcent
			// 
			this.lblProteinProcent.AutoSize = true;
			this.lblProteinProcent.Location = new System.Drawing.Point(8, 80);
			this.lblProteinProcent.Name = "lblProteinProcent";
			this.lblProteinProcent.Size = new System.Drawing.Size(53, 16);
			this.lblProteinProcent.TabIndex = 13;
			this.lblProteinProcent.Text = "Protein %";
			// 
			// txtPricePerEnergi1
			// 
			this.txtPricePerEnergi1.Cursor = System.Windows.Forms.Cursors.No;
			this.txtPricePerEnergi1.Location = new System.Drawing.Point(304, 16);
			this.txtPricePerEnergi1.Name = "txtPricePerEnergi1";
			this.txtPricePerEnergi1.ReadOnly = true;
			this.txtPricePerEnergi1.TabIndex = 4;
			this.txtPricePerEnergi1.TabStop = false;
			this.txtPricePerEnergi1.Text = "";
			this.txtPricePerEnergi1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// txtProteinProcent
			// 
			this.txtProteinProcent.Cursor = System.Windows.Forms.Cursors.No;
			this.txtProteinProcent.Location = new System.Drawing.Point(104, 80);
			this.txtProteinProcent.Name = "txtProteinProcent";
			this.txtProteinProcent.ReadOnly = true;
			this.txtProteinProcent.TabIndex = 12;
			this.txtProteinProcent.TabStop = false;
			this.txtProteinProcent.Text = "";
			this.txtProteinProcent.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblDryMatterProcent
			// 
			this.lblDryMatterProcent.AutoSize = true;
			this.lblDryMatterProcent.Location = new System.Drawing.Point(224, 80);
			this.lblDryMatterProcent.Name = "lblDryMatterProcent";
			this.lblDryMatterProcent.Size = new System.Drawing.Size(67, 16);
			this.lblDryMatterProcent.TabIndex = 9;
			this.lblDryMatterProcent.Text = "Drymatter %";
			// 
			// txtPricePerEnergi2
			// 
			this.txtPricePerEnergi2.Cursor = System.Windows.Forms.Cursors.No;
			this.txtPricePerEnergi2.Location = new System.Drawing.Point(304, 48);
			this.txtPricePerEnergi2.Name = "txtPricePerEnergi2";
			this.txtPricePerEnergi2.ReadOnly = true;
			this.txtPricePerEnergi2.TabIndex = 6;
			this.txtPricePerEnergi2.TabStop = false;
			this.txtPricePerEnergi2.Text = "";
			this.txtPricePerEnergi2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblPricePerEnergi2
			// 
			this.lblPricePerEnergi2.AutoSize = true;
			this.lblPricePerEnergi2.Location = new System.Drawing.Point(224, 48);
			this.lblPricePerEnergi2.Name = "lblPricePerEnergi2";
			this.lblPricePerEnergi2.Size = new System.Drawing.Size(71, 16);
			this.lblPricePerEnergi2.TabIndex = 7;
			this.lblPricePerEnergi2.Text = "Price/energi2";
			// 
			// lblEnergi1
			// 
			this.lblEnergi1.AutoSize = true;
			this.lblEnergi1.Location = new System.Drawing.Point(8, 16);
			this.lblEnergi1.Name = "lblEnergi1";
			this.lblEnergi1.Size = new System.Drawing.Size(43, 16);
			this.lblEnergi1.TabIndex = 1;
			this.lblEnergi1.Text = "Energi1";
			// 
			// lblProteinProcentAtDrymatterProcent
			// 
			this.lblProteinProcentAtDrymatterProcent.AutoSize = true;
			this.lblProteinProcentAtDrymatterProcent.Location = new System.Drawing.Point(416, 48);
			this.lblProteinProcentAtDrymatterProcent.Name = "lblProteinProcentAtDrymatterProcent";
			this.lblProteinProcentAtDrymatterProcent.Size = new System.Drawing.Size(142, 16);
			this.lblProteinProcentAtDrymatterProcent.TabIndex = 15;
			this.lblProteinProcentAtDrymatterProcent.Text = "Protein % at 86% drymatter";
			// 
			// lblEnergi2
			// 
			this.lblEnergi2.AutoSize = true;
			this.lblEnergi2.Location = new System.Drawing.Point(8, 48);
			this.lblEnergi2.Name = "lblEnergi2";
			this.lblEnergi2.Size = new System.Drawing.Size(43, 16);
			this.lblEnergi2.TabIndex = 3;
			this.lblEnergi2.Text = "Energi2";
			// 
			// lblPricePerEnergi1
			// 
			this.lblPricePerEnergi1.AutoSize = true;
			this.lblPricePerEnergi1.Location = new System.Drawing.Point(224, 16);
			this.lblPricePerEnergi1.Name = "lblPricePerEnergi1";
			this.lblPricePerEnergi1.Size = new System.Drawing.Size(71, 16);
			this.lblPricePerEnergi1.TabIndex = 5;
			this.lblPricePerEnergi1.Text = "Price/energi1";
			// 
			// txtEnergi1
			// 
			this.txtEnergi1.Cursor = System.Windows.Forms.Cursors.No;
			this.txtEnergi1.Location = new System.Drawing.Point(104, 16);
			this.txtEnergi1.Name = "txtEnergi1";
			this.txtEnergi1.ReadOnly = true;
			this.txtEnergi1.TabIndex = 0;
			this.txtEnergi1.TabStop = false;
			this.txtEnergi1.Text = "";
			this.txtEnergi1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblPricePerKilo
			// 
			this.lblPricePerKilo.AutoSize = true;
			this.lblPricePerKilo.Location = new System.Drawing.Point(416, 16);
			this.lblPricePerKilo.Name = "lblPricePerKilo";
			this.lblPricePerKilo.Size = new System.Drawing.Size(48, 16);
			this.lblPricePerKilo.TabIndex = 11;
			this.lblPricePerKilo.Text = "Price/kg.";
			// 
			// txtDryMatterProcent
			// 
			this.txtDryMatterProcent.Cursor = System.Windows.Forms.Cursors.No;
			this.txtDryMatterProcent.Location = new System.Drawing.Point(304, 80);
			this.txtDryMatterProcent.Name = "txtDryMatterProcent";
			this.txtDryMatterProcent.ReadOnly = true;
			this.txtDryMatterProcent.TabIndex = 8;
			this.txtDryMatterProcent.TabStop = false;
			this.txtDryMatterProcent.Text = "";
			this.txtDryMatterProcent.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// txtEnergi2
			// 
			this.txtEnergi2.Cursor = System.Windows.Forms.Cursors.No;
			this.txtEnergi2.Location = new System.Drawing.Point(104, 48);
			this.txtEnergi2.Name = "txtEnergi2";
			this.txtEnergi2.ReadOnly = true;
			this.txtEnergi2.TabIndex = 2;
			this.txtEnergi2.TabStop = false;
			this.txtEnergi2.Text = "";
			this.txtEnergi2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// txtProteinProcentAtDrymatterProcent
			// 
			this.txtProteinProcentAtDrymatterProcent.Cursor = System.Windows.Forms.Cursors.No;
			this.txtProteinProcentAtDrymatterProcent.Location = new System.Drawing.Point(576, 48);
			this.txtProteinProcentAtDrymatterProcent.Name = "txtProteinProcentAtDrymatterProcent";
			this.txtProteinProcentAtDrymatterProcent.ReadOnly = true;
			this.txtProteinProcentAtDrymatterProcent.TabIndex = 14;
			this.txtProteinProcentAtDrymatterProcent.TabStop = false;
			this.txtProteinProcentAtDrymatterProcent.Text = "";
			this.txtProteinProcentAtDrymatterProcent.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lbInfoText
			// 
			this.lbInfoText.AutoSize = true;
			this.lbInfoText.ForeColor = System.Drawing.Color.Red;
			this.lbInfoText.Location = new System.Drawing.Point(8, 8);
			this.lbInfoText.Name = "lbInfoText";
			this.lbInfoText.Size = new System.Drawing.Size(0, 16);
			this.lbInfoText.TabIndex = 1;
			// 
			// pnlTop
			// 
			this.pnlTop.Controls.Add(this.groupBox1);
			this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlTop.Location = new System.Drawing.Point(0, 0);
			this.pnlTop.Name = "pnlTop";
			this.pnlTop.Size = new System.Drawing.Size(1008, 48);
			this.pnlTop.TabIndex = 0;
			// 
			// groupBox1
			// 
			this.groupBox1.BackColor = System.Drawing.Color.WhiteSmoke;
			this.groupBox1.Controls.Add(this.txtDensity);
			this.groupBox1.Controls.Add(this.lblDensity);
			this.groupBox1.Controls.Add(this.lblProteinRegulation);
			this.groupBox1.Controls.Add(this.txtProteinRegulation);
			this.groupBox1.Controls.Add(this.lblProteinSickDays);
			this.groupBox1.Controls.Add(this.txtProteinSickDays);
			this.groupBox1.Controls.Add(this.txtName);
			this.groupBox1.Controls.Add(this.lblMixes);
			this.groupBox1.Controls.Add(this.cbMixes);
			this.groupBox1.Controls.Add(this.lblFermProcent);
			this.groupBox1.Controls.Add(this.txtFermProcent);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox1.Location = new System.Drawing.Point(0, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(1008, 48);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			// 
			// txtDensity
			// 
			this.txtDensity.Location = new System.Drawing.Point(792, 16);
			this.txtDensity.MaxLength = 5;
			this.txtDensity.Name = "txtDensity";
			this.txtDensity.Size = new System.Drawing.Size(40, 20);
			this.txtDensity.TabIndex = 23;
			this.txtDensity.Text = "";
			this.txtDensity.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtDensity.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPC_ID_KeyPress);
			this.txtDensity.Validating += new System.ComponentModel.CancelEventHandler(this.txtName_Validating);
			this.txtDensity.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtName_KeyUp);
			this.txtDensity.TextChanged += new System.EventHandler(this.txtName_TextChanged);
			// 
			// lblDensity
			// 
			this.lblDensity.AutoSize = true;
			this.lblDensity.Location = new System.Drawing.Point(696, 18);
			this.lblDensity.Name = "lblDensity";
			this.lblDensity.Size = new System.Drawing.Size(42, 16);
			this.lblDensity.TabIndex = 22;
			this.lblDensity.Text = "Density";
			// 
			// lblProteinRegulation
			// 
			this.lblProteinRegulation.AutoSize = true;
			this.lblProteinRegulation.Location = new System.Drawing.Point(344, 18);
			this.lblProteinRegulation.Name = "lblProteinRegulation";
			this.lblProteinRegulation.Size = new System.Drawing.Size(93, 16);
			this.lblProteinRegulation.TabIndex = 21;
			this.lblProteinRegulation.Text = "Protein regulation";
			// 
			// txtProteinRegulation
			// 
			this.txtProteinRegulation.Location = new System.Drawing.Point(456, 16);
			this.txtProteinRegulation.MaxLength = 3;
			this.txtProteinRegulation.Name = "txtProteinRegulation";
			this.txtProteinRegulation.Size = new System.Drawing.Size(56, 20);
			this.txtProteinRegulation.TabIndex = 2;
			this.txtProteinRegulation.Text = "";
			this.txtProteinRegulation.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtProteinRegulation.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPC_ID_KeyPress);
			this.txtProteinRegulation.Validating += new System.ComponentModel.CancelEventHandler(this.txtName_Validating);
			this.txtProteinRegulation.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtName_KeyUp);
			this.txtProteinRegulation.TextChanged += new System.EventHandler(this.txtName_TextChanged);
			// 
			// lblProteinSickDays
			// 
			this.lblProteinSickDays.AutoSize = true;
			this.lblProteinSickDays.Location = new System.Drawing.Point(528, 18);
			this.lblProteinSickDays.Name = "lblProteinSickDays";
			this.lblProteinSickDays.Size = new System.Drawing.Size(90, 16);
			this.lblProteinSickDays.TabIndex = 19;
			this.lblProteinSickDays.Text = "Protein sick days";
			// 
			// txtProteinSickDays
			// 
			this.txtProteinSickDays.Location = new System.Drawing.Point(640, 16);
			this.txtProteinSickDays.MaxLength = 3;
			this.txtProteinSickDays.Name = "txtProteinSickDays";
			this.txtProteinSickDays.Size = new System.Drawing.Size(40, 20);
			this.txtProteinSickDays.TabIndex = 3;
			this.txtProteinSickDays.Text = "";
			this.txtProteinSickDays.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtProteinSickDays.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPC_ID_KeyPress);
			this.txtProteinSickDays.Validating += new System.ComponentModel.CancelEventHandler(this.txtName_Validating);
			this.txtProteinSickDays.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtName_KeyUp);
			this.txtProteinSickDays.TextChanged += new System.EventHandler(this.txtName_TextChanged);
			// 
			// txtName
			// 
			this.txtName.Location = new System.Drawing.Point(176, 16);
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(152, 20);
			this.txtName.TabIndex = 1;
			this.txtName.Text = "";
			this.txtName.Validating += new System.ComponentModel.CancelEventHandler(this.txtName_Validating);
			this.txtName.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtName_KeyUp);
			this.txtName.TextChanged += new System.EventHandler(this.txtName_TextChanged);
			// 
			// lblMixes
			// 
			this.lblMixes.AutoSize = true;
			this.lblMixes.Location = new System.Drawing.Point(8, 18);
			this.lblMixes.Name = "lblMixes";
			this.lblMixes.Size = new System.Drawing.Size(34, 16);
			this.lblMixes.TabIndex = 0;
			this.lblMixes.Text = "Mixes";
			// 
			// cbMixes
			// 
			this.cbMixes.BackColor = System.Drawing.SystemColors.Window;
			this.cbMixes.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
			this.cbMixes.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			GridEXLayout1.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage" +
				" /><GridLineColor>ControlText</GridLineColor><GridLineStyle>Solid</GridLineStyle" +
				"><AllowEdit>False</AllowEdit><ColumnHeaders>False</ColumnHeaders><ExpandableGrou" +
				"ps>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSele" +
				"ction>Highlight</HideSelection></GridEXLayoutData>";
			this.cbMixes.DesignTimeLayout = GridEXLayout1;
			this.cbMixes.DisplayMember = "";
			this.cbMixes.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cbMixes.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Center;
			this.cbMixes.Location = new System.Drawing.Point(96, 16);
			this.cbMixes.Name = "cbMixes";
			this.cbMixes.Size = new System.Drawing.Size(64, 20);
			this.cbMixes.TabIndex = 0;
			this.cbMixes.ValueMember = "";
			this.cbMixes.TextChanged += new System.EventHandler(this.cbMixes_TextChanged);
			// 
			// lblFermProcent
			// 
			this.lblFermProcent.AutoSize = true;
			this.lblFermProcent.Location = new System.Drawing.Point(848, 18);
			this.lblFermProcent.Name = "lblFermProcent";
			this.lblFermProcent.Size = new System.Drawing.Size(44, 16);
			this.lblFermProcent.TabIndex = 17;
			this.lblFermProcent.Text = "Ferm %";
			// 
			// txtFermProcent
			// 
			this.txtFermProcent.Location = new System.Drawing.Point(944, 16);
			this.txtFermProcent.MaxLength = 3;
			this.txtFermProcent.Name = "txtFermProcent";
			this.txtFermProcent.Size = new System.Drawing.Size(48, 20);
			this.txtFermProcent.TabIndex = 4;
			this.txtFermProcent.Text = "";
			this.txtFermProcent.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtFermProcent.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPC_ID_KeyPress);
			this.txtFermProcent.Validating += new System.ComponentModel.CancelEventHandler(this.txtName_Validating);
			this.txtFermProcent.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtName_KeyUp);
			this.txtFermProcent.TextChanged += new System.EventHandler(this.txtName_TextChanged);
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.panel4);
			this.panel2.Controls.Add(this.splitter1);
			this.panel2.Controls.Add(this.panel3);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(0, 48);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(1008, 400);
			this.panel2.TabIndex = 3;
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.panel6);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel4.Location = new System.Drawing.Point(0, 0);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(644, 400);
			this.panel4.TabIndex = 2;
			// 
			// panel6
			// 
			this.panel6.Controls.Add(this.panel7);
			this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel6.Location = new System.Drawing.Point(0, 0);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(644, 400);
			this.panel6.TabIndex = 1;
			// 
			// panel7
			// 
			this.panel7.Controls.Add(this.grid1);
			this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel7.Location = new System.Drawing.Point(0, 0);
			this.panel7.Name = "panel7";
			this.panel7.Size = new System.Drawing.Size(644, 400);
			this.panel7.TabIndex = 1;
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
			this.grid1._SetGridFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.grid1._SetGridForeColor = System.Drawing.SystemColors.ControlText;
			this.grid1._SetGridHeight = 400;
			this.grid1._SetGridLeft = 0;
			this.grid1._SetGridReadOnly = false;
			this.grid1._SetGridTop = 0;
			this.grid1._SetGridVisible = true;
			this.grid1._SetGridWidth = 644;
			this.grid1._SetGridWordWrap = true;
			this.grid1._SetRowMaxHeight = -1;
			this.grid1._SetRowMinHeight = 0;
			this.grid1._ShowColumnRowGroupBox = false;
			this.grid1._ShowContextmenu = true;
			this.grid1._ShowLogControls = false;
			this.grid1.BackColor = System.Drawing.Color.WhiteSmoke;
			this.grid1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grid1.HorizontalColumnFieldName = "";
			this.grid1.Location = new System.Drawing.Point(0, 0);
			this.grid1.Name = "grid1";
			this.grid1.ScroolGridToLeftWhenLostFocus = false;
			this.grid1.Size = new System.Drawing.Size(644, 400);
			this.grid1.TabIndex = 0;
			this.grid1.Tag = "";
			// 
			// splitter1
			// 
			this.splitter1.BackColor = System.Drawing.Color.WhiteSmoke;
			this.splitter1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.splitter1.Dock = System.Windows.Forms.DockStyle.Right;
			this.splitter1.Location = new System.Drawing.Point(644, 0);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(12, 400);
			this.splitter1.TabIndex = 1;
			this.splitter1.TabStop = false;
			// 
			// panel3
			// 
			this.panel3.BackColor = System.Drawing.Color.WhiteSmoke;
			this.panel3.Controls.Add(this.chart1);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel3.Location = new System.Drawing.Point(656, 0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(352, 400);
			this.panel3.TabIndex = 0;
			// 
			// chart1
			// 
			this.chart1.BackColor = System.Drawing.Color.WhiteSmoke;
			this.chart1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.chart1.Location = new System.Drawing.Point(0, 0);
			this.chart1.Name = "chart1";
			this.chart1.Size = new System.Drawing.Size(352, 400);
			this.chart1.TabIndex = 0;
			this.chart1.TabStop = false;
			// 
			// MixesCC
			// 
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.pnlTop);
			this.Controls.Add(this.panel1);
			this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Name = "MixesCC";
			this.helpProvider1.SetShowHelp(this, true);
			this.Size = new System.Drawing.Size(1008, 568);
			this.Tag = "";
			this.panel1.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.pnlTop.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.panel6.ResumeLayout(false);
			this.panel7.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Label lbInfoText;
		private System.Windows.Forms.Panel pnlTop;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.CheckBox chbShowProcent;
		private AdvTextBox txtName;
		private System.Windows.Forms.Label lblMixes;
		/// <summary>
		/// Public, so other code can read or set the selected mix. The handlers here read it
		/// through Value.ToString() and int.Parse, so it has to hold a value whose text is an
		/// integer mix id.
		/// </summary>
		public Janus.Windows.GridEX.EditControls.MultiColumnCombo cbMixes;

		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Label lblProteinProcent;
		private AdvTextBox txtProteinProcent;
		private System.Windows.Forms.Label lblPricePerKilo;
		private AdvTextBox txtPricePerKilo;
		private System.Windows.Forms.Label lblDryMatterProcent;
		private AdvTextBox txtDryMatterProcent;
		private System.Windows.Forms.Label lblPricePerEnergi2;
		private AdvTextBox txtPricePerEnergi2;
		private System.Windows.Forms.Label lblPricePerEnergi1;
		private AdvTextBox txtPricePerEnergi1;
		private System.Windows.Forms.Label lblEnergi2;
		private AdvTextBox txtEnergi2;
		private System.Windows.Forms.Label lblEnergi1;
		private AdvTextBox txtEnergi1;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.Panel panel7;
		private Grid.Grid grid1;
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Label lblFermProcent;
		private AdvTextBox txtFermProcent;
		private System.Windows.Forms.CheckBox chbShowComponentInUse;
		private System.Windows.Forms.Label lblProteinProcentAtDrymatterProcent;
		private AdvTextBox txtProteinProcentAtDrymatterProcent;
		private System.Windows.Forms.GroupBox groupBox2;
		private Chart.Chart chart1;
		private System.Windows.Forms.GroupBox groupBox3;
		/// <summary>
		/// True while initControl or cbMixes_TextChanged is loading a mix; cbMixes_TextChanged
		/// ignores combo text changes while it is set, so a value set during a load does not start
		/// a second, nested load.
		/// </summary>
		private bool isEditing = false;
		private System.Windows.Forms.Label lblTotal;
		private AdvTextBox txtTotal;
		private System.Windows.Forms.Label lblProteinSickDays;
		private AdvTextBox txtProteinSickDays;
		private System.Windows.Forms.Label lblProteinRegulation;
		private AdvTextBox txtProteinRegulation;
		private System.Windows.Forms.Label lblDensity;
		private AdvTextBox txtDensity;
		/// <summary>
		/// Set by TextChanged of any editable box and cleared after each validation or load.
		/// validateTextBox only sends an update while it is true, so leaving a box without typing
		/// in it sends nothing.
		/// </summary>
		private bool globalTextChanged = false;
		/// <summary>
		/// Last column layout read from grid1; it is also copied to the user's Guisettings_mixes,
		/// which buildGrid applies on the next build.
		/// </summary>
		private string gridSettings = "";

		/// <summary>
		/// Sets up the panel and it's components (incl. user settings). </summary>
		/// <returns> void </returns> 
		public void setData(int mixId)
		{
			// The plant-type visibility and help keyword are set before the subscriptions and
			// initControl, and the requested mix is chosen last, after initControl has bound the
			// combo and picked the first entry. Each call adds one subscription to each of the two
			// GuiDelegates events and each hide removes one, so a second setData without a hide in
			// between makes each handler run twice per event.
			lock(this) {
				try {
					setFieldsForPlantType();
					setupHelpProvider();
					doInheritedWork();

					GuiDelegates.Instance.mixesUpdateEvent += new GuiDelegates.MixesUpdateDelegate(Instance_mixesUpdateEvent);
					GuiDelegates.Instance.commitAnyActiveControlEvent += new GuiDelegates.CommitAnyActiveControlDelegate(Instance_commitAnyActiveControlEvent);

					//Inits the content of the panel
					initControl();

					//Set the selected mix if the input is different from zero
					if(mixId != 0)
						cbMixes.Value = mixId.ToString();
				} catch(Exception a) {
					// Errors are routed three ways: a DataValidatingException, thrown directly or
					// carried as the InnerException, is shown as a translated message; anything
					// else is logged with its stack trace and shown in an error box. Most methods
					// below repeat this same routing.
					if((a != null) && a is DataValidatingException) {
						GUI_Message.Instance.showDataValidatingExceptionTranslated(a);
					} else if((a != null) && (a.InnerException != null) && (a.InnerException is DataValidatingException)) {
						GUI_Message.Instance.showDataValidatingExceptionTranslated(a);
					} else {
						GUI_Logger.Instance.logMessage("Message: " + a.Message + "\nStackTrace: " + a.StackTrace);
						MessageBox.Show(a.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				} finally {
					// Filling the boxes raises TextChanged on them; clearing the flag here keeps
					// those loaded values from being sent back as an edit on the next Validating.
					globalTextChanged = false;
				}
			}
		}

		/// <summary>
		/// The base handler runs first. Only after the start form has loaded does a hide save and
		/// unsubscribe, and a show move focus to the mix combo.
		/// </summary>
		protected override void OnVisibleChanged(EventArgs e)
		{
			try {
				base.OnVisibleChanged(e);

				if(coh.StartFormIsLoaded) {
					if(!Visible) {
						// Argument 1 also writes the user record to the database, unlike the 0
						// used while switching mixes or editing cells.
						saveGridSettings(1);
						// A new delegate built from the same target and method compares equal to
						// the one added in setData, so -= removes that earlier subscription.
						GuiDelegates.Instance.mixesUpdateEvent -= new GuiDelegates.MixesUpdateDelegate(Instance_mixesUpdateEvent);
						GuiDelegates.Instance.commitAnyActiveControlEvent -= new GuiDelegates.CommitAnyActiveControlDelegate(Instance_commitAnyActiveControlEvent);
					}
					//Finally focus to left text box
					else {
						cbMixes.Focus();
					}
				}
			} catch(Exception a) {
				if((a != null) && a is DataValidatingException) {
					GUI_Message.Instance.showDataValidatingExceptionTranslated(a);
				} else if((a != null) && (a.InnerException != null) && (a.InnerException is DataValidatingException)) {
					GUI_Message.Instance.showDataValidatingExceptionTranslated(a);
				} else {
					GUI_Logger.Instance.logMessage("Message: " + a.Message + "\nStackTrace: " + a.StackTrace);
					MessageBox.Show(a.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		private void setupHelpProvider()
		{
			// helpProvider1 was set to topic navigation in InitializeComponent, so this keyword
			// names the topic page opened for the control.
			helpProvider1.SetHelpKeyword(this, "Blandinger.htm");
		}

		/// <summary>
		/// Init all fields on the panel
		/// </summary>
        public void initControl()
        {
            // Does nothing when entityHolder is null. The order is fixed: the combo must be bound
            // before its value is read, and the mix must be active in entityHolder before the
            // grid, fields, chart and total read from it.
            lock(this) {
				try {
					// Setting isEditing first keeps the combo value chosen in buildCombo from
					// triggering cbMixes_TextChanged's own load, since this method runs the same
					// steps itself.
					isEditing = true;

					if(entityHolder != null) {
						//First build the combo
						buildCombo();

						//Next activate the entity
						if(cbMixes.Value != null)
							entityHolder.setMixes(int.Parse(cbMixes.Value.ToString()));

						//Then build the grid
						buildGrid(grid1);

						//Next set the fields
						setFields();

						//Then finally set the chart
						drawChart();

						//Then finally calculate the total sum
						calculateTotalAmount();
					}
				} catch(Exception a) {
					if((a != null) && a is DataValidatingException) {
						GUI_Message.Instance.showDataValidatingExceptionTranslated(a);
					} else if((a != null) && (a.InnerException != null) && (a.InnerException is DataValidatingException)) {
						GUI_Message.Instance.showDataValidatingExceptionTranslated(a);
					} else {
						GUI_Logger.Instance.logMessage("Message: " + a.Message + "\nStackTrace: " + a.StackTrace);
						MessageBox.Show(a.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				} finally {
					// Both flags are reset even when a step throws, so a failed load still leaves
					// the combo and boxes responding to later edits.
					globalTextChanged = false;
					isEditing = false;
				}
			}
        }

		//Calculate the total amount of the selected mix
		private void calculateTotalAmount()
		{
			// Sums ComponentAmount over every row in the mix's MixesConsistOfHT while holding the
			// mix's lock. For amounts 12.5 and 7.5 the box shows 20 in "N" format, two decimals
			// with the current culture's separators. The box is written inside the loop, so a mix
			// with no rows, or a null M_Mixes, leaves the text shown for the previous mix.
			double totalAmount;

			try {
				totalAmount = 0;

				if(entityHolder.M_Mixes != null) {
					lock(entityHolder.M_Mixes) {
						foreach(MixesConsistOf item in entityHolder.M_Mixes.MixesConsistOfHT.Values) {
							totalAmount += item.ComponentAmount;
							txtTotal.Text = totalAmount.ToString("N");
						}
					}
				}
			} catch(Exception a) {
				if((a != null) && a is DataValidatingException) {
					GUI_Message.Instance.showDataValidatingExceptionTranslated(a);
				} else if((a != null) && (a.InnerException != null) && (a.InnerException is DataValidatingException)) {
					GUI_Message.Instance.showDataValidatingExceptionTranslated(a);
				} else {
					GUI_Logger.Instance.logMessage("Message: " + a.Message + "\nStackTrace: " + a.StackTrace);
					MessageBox.Show(a.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Copies the held mix into the boxes and does nothing when M_Mixes is null. Setting Text
		/// on the editable boxes raises TextChanged and sets globalTextChanged, so callers that
		/// must not save these values clear the flag afterwards.
		/// </summary>
		private void setFields()
		{
			lock(this) {
				try {
					//Check if the mix is not null
					if(entityHolder.M_Mixes != null) {
						//Ændre lablen og fjerner felterne som der ikke skal vises
						//Hvis plants er af typen Bio.
						if(coh.Plant_type == PLANT_TYPE.BIO_PLANT) {
							// For BIO_PLANT this hides the ferm fields that setFieldsForPlantType
							// had shown, together with the protein-at-86% pair.
							lblProteinProcentAtDrymatterProcent.Visible = false;
							lblFermProcent.Visible = false;
							txtProteinProcentAtDrymatterProcent.Visible = false;
							txtFermProcent.Visible = false;

							// The total pair moves up into the row freed by the hidden protein
							// pair, from a top of 80 to 48.
							lblTotal.Top = lblProteinProcentAtDrymatterProcent.Top;
							txtTotal.Top = txtProteinProcentAtDrymatterProcent.Top;
						}

						// Besides filling the boxes, this writes the id of the shown mix into the
						// shared entityHolder.
						entityHolder.lastSeenMix = entityHolder.M_Mixes.MixId;
						//Set the fields
						txtName.Text = entityHolder.M_Mixes.Name;
						// Double values use the "N" format, with group separators and two
						// decimals; the integer fields below use plain ToString.
						txtEnergi1.Text = entityHolder.M_Mixes.Energy1PerKg.ToString("N");
						txtEnergi2.Text = entityHolder.M_Mixes.Energy2PerKg.ToString("N");
						txtPricePerEnergi1.Text = entityHolder.M_Mixes.PricePerEnergy1.ToString("N");
						txtPricePerEnergi2.Text = entityHolder.M_Mixes.PricePerEnergy2.ToString("N");
						txtPricePerKilo.Text = entityHolder.M_Mixes.PricePerKg.ToString("N");
						txtProteinProcent.Text = entityHolder.M_Mixes.RawproteinPercent.ToString("N");
						txtDryMatterProcent.Text = entityHolder.M_Mixes.DrymatterPercent.ToString("N");
						txtFermProcent.Text = entityHolder.M_Mixes.FermPercent.ToString();
						txtProteinProcentAtDrymatterProcent.Text = entityHolder.M_Mixes.ProteinPercentAt86PercentDrymatter.ToString("N");

						//Felterne protein sick days og protein regulation skal også vises når det gælder Mælk plants
						txtProteinSickDays.Text = entityHolder.M_Mixes.ProteinSickDays.ToString();
						txtProteinRegulation.Text = entityHolder.M_Mixes.ProteinRegulation.ToString();

						//Sets the viewsetting 
						if(coh.getUser().Guisettings_mixes_percent == 0) {
							// The user setting is read as 0 or 1; any other value leaves the check
							// box as it is. drawChart picks the state up when it sets the point
							// labels.
							chbShowProcent.Checked = false;
						} else if(coh.getUser().Guisettings_mixes_percent == 1) {
							chbShowProcent.Checked = true;
						}

						// Written with plain ToString, and read back by validateTextBox with
						// Double.Parse in the same culture.
						txtDensity.Text = entityHolder.M_Mixes.Density.ToString();
					}
				} catch(Exception a) {
					if((a != null) && a is DataValidatingException) {
						GUI_Message.Instance.showDataValidatingExceptionTranslated(a);
					}
					else if((a != null) && (a.InnerException != null) && (a.InnerException is DataValidatingException)) {
						GUI_Message.Instance.showDataValidatingExceptionTranslated(a);
					}
					else {
						GUI_Logger.Instance.logMessage("Message: " + a.Message + "\nStackTrace: " + a.StackTrace);
						MessageBox.Show(a.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
			}
		}

		//Save the grids gui settings in the database
		private void saveGridSettings(int saveToDb)
		{
			// Copies the grid column layout and both check box states into the current user
			// object, each box stored as 1 or 0. With saveToDb equal to 1 the user is then sent as
			// an UPDATE; any other value only changes the object in memory. Nothing happens when
			// grid1, coh or the user is null.
			lock(this) {
				try {
					if((grid1 != null) && (coh != null) && (coh.getUser() != null)) {
						gridSettings = grid1._getAllColumnSettings();
						coh.getUser().Guisettings_mixes = gridSettings;

						if(chbShowComponentInUse.Checked)
							coh.getUser().Guisettings_show_comp_in_use = 1;
						else
							coh.getUser().Guisettings_show_comp_in_use = 0;

						if(chbShowProcent.Checked)
							coh.getUser().Guisettings_mixes_percent = 1;
						else
							coh.getUser().Guisettings_mixes_percent = 0;

						//Save to DB
						if(saveToDb == 1)
							sendChangedUserData(EntityType.USER_, coh.getUser(), Status.UPDATE);
					}
				} catch(Exception a) {
					if((a != null) && a is DataValidatingException) {
						GUI_Message.Instance.showDataValidatingExceptionTranslated(a);
					} else if((a != null) && (a.InnerException != null) && (a.InnerException is DataValidatingException)) {
						GUI_Message.Instance.showDataValidatingExceptionTranslated(a);
					} else {
						GUI_Logger.Instance.logMessage("Message: " + a.Message + "\nStackTrace: " + a.StackTrace);
						MessageBox.Show(a.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
			}
		}

		/// <summary>
		/// Releases the entity subscription, then hides the control; the hide triggers
		/// OnVisibleChanged, which saves the grid settings and drops the GuiDelegates handlers.
		/// </summary>
		private void btnClose_Click(object sender, EventArgs e)
		{
			try {
				unsubscribeFromEntity();
				Hide();
			} catch(Exception a) {
				if((a != null) && a is DataValidatingException) {
					GUI_Message.Instance.showDataValidatingExceptionTranslated(a);
				} else if((a != null) && (a.InnerException != null) && (a.InnerException is DataValidatingException)) {
					GUI_Message.Instance.showDataValidatingExceptionTranslated(a);
				} else {
					GUI_Logger.Instance.logMessage("Message: " + a.Message + "\nStackTrace: " + a.StackTrace);
					MessageBox.Show(a.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Draw chart
		/// </summary>
		private void drawChart()
		{
			// Rebuilds the pie from the mix's MixesConsistOfList_Adv: one slice per row with a
			// positive amount, coloured by its ColorComponent and tagged with its component name.
			// Titles are cleared first so repeated calls do not stack titles.
			lock(this) {
				try {
					//Clear the chart for the titles
					chart1.chartfx.Titles.Clear();

					//Opret en title
					TitleDockable newTitel = new TitleDockable();
					newTitel.Font = new Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
					newTitel.TextColor = Color.Black;

					// The title is added before its text is set; it is the same object, so the
					// text set next still appears on the chart.
					chart1.chartfx.Titles.AddRange(new TitleDockable[1] { newTitel });
					newTitel.Text = coh.getConstText(CLIENT_LANGUAGE.CL_LANG_MIXES_COMP_USE_TTL, ClientObjectHolder.Instance.getUser().Language);

					//Attributter i ChartFX
					chart1.chartfx.Gallery = Gallery.Pie;
					chart1.chartfx.Chart3D = false;

					//Number of 100 pct.
					double sumProcent;
					//Number of used fields in their whole.
					int antalBrugtEnergi;

					sumProcent = 0;
					antalBrugtEnergi = 0;

					ArrayList data = new ArrayList();
					foreach(MixesConsistOf item in entityHolder.M_MixesConsistOfList_Adv) {
						// sumProcent counts rows with a positive amount, one per row, not their
						// amounts. Rows at zero or below get no slice, so point index i follows
						// this filtered list, not the grid rows.
						if(item.ComponentAmount > 0) {
							sumProcent++;
							antalBrugtEnergi += (int)(item.ComponentAmount);
						}
					}

					foreach(MixesConsistOf item in entityHolder.M_MixesConsistOfList_Adv) {
						if(item.ComponentAmount > 0) {
							AdvDictionaryEntry newEntry = new AdvDictionaryEntry();
							// The colour integer travels as text in the entry key and is parsed
							// back below.
							newEntry._Key = item.ColorComponent.ToString();
							double antalBruttoEnergi = 0;
							// Every amount is divided by the same row count, so the slice ratios
							// equal the amount ratios: amounts 30 and 10 give a count of 2 and
							// values 1500 and 500, still 3 to 1.
							antalBruttoEnergi = (item.ComponentAmount / sumProcent) * 100;
							newEntry._Value = antalBruttoEnergi.ToString();
							newEntry._ExtraValue = item.ComponentName;
							data.Add(newEntry);
						}
					}

					// Point values, colours and tags are written between OpenData and CloseData.
					chart1.chartfx.OpenData(COD.Values, 1, -1);

					for(int i = 0; i < data.Count; i++) {
						chart1.chartfx.Value[0, i] = Double.Parse(((AdvDictionaryEntry)data[i])._Value.ToString());

						int intColor = int.Parse(((AdvDictionaryEntry)data[i])._Key.ToString());

						Color myColor = new Color();

						// A stored colour of 0 is drawn white; any other int is read by
						// Color.FromArgb as 0xAARRGGBB, so its top byte sets the alpha.
						if(intColor == 0)
							myColor = Color.White;
						else
							myColor = Color.FromArgb(intColor);

						chart1.chartfx.Point[i].Color = myColor;

						// The component name becomes the point's Tag when present.
						if(((AdvDictionaryEntry)data[i])._ExtraValue != null)
							chart1.chartfx.Point[i].Tag = ((AdvDictionaryEntry)data[i])._ExtraValue.ToString();
					}

					chart1.chartfx.CloseData(COD.Values);

					chart1.chartfx.PointLabelMask = "%L\n%p%%";
					((Pie)chart1.chartfx.GalleryObj).Shadows = true;
					Pie p = ((Pie)chart1.chartfx.GalleryObj);
					((Pie)chart1.chartfx.GalleryObj).MinPercentage = 15;
					p.LabelsInside = false;

					chart1.chartfx.Refresh();

					// The labels follow chbShowProcent after the refresh; validateCheckBox sets
					// the same property when the box is toggled.
					if(chbShowProcent.Checked)
						chart1.chartfx.PointLabels = true;
					else
						chart1.chartfx.PointLabels = false;
				} catch(Exception a) {
					if((a != null) && a is DataValidatingException) {
						GUI_Message.Instance.showDataValidatingExceptionTranslated(a);
					} else if((a != null) && (a.InnerException != null) && (a.InnerException is DataValidatingException)) {
						GUI_Message.Instance.showDataValidatingExceptionTranslated(a);
					} else {
						GUI_Logger.Instance.logMessage("Message: " + a.Message + "\nStackTrace: " + a.StackTrace);
						MessageBox.Show(a.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
			}
		}

		/// <summary>
		/// Any typing in an editable box marks a pending edit; validateTextBox checks and clears
		/// the mark.
		/// </summary>
		private void txtName_TextChanged(object sender, System.EventArgs e)
		{
			lock(this) {
				globalTextChanged = true;
			}
		}

		/// <summary>
		/// Saves one edited box to the held mix. It locks the mix list, the mix and the control in
		/// that order, the same order grid1_cellValueChangedEvent uses. Unless globalTextChanged is
		/// set it does nothing; otherwise it picks the field by the sender's Name, writes the
		/// parsed value into M_Mixes, sends the mix as an UPDATE and on success stores the returned
		/// mix and rebinds the combo list. On failure the old value goes back into the entity and
		/// the box is undone.
		/// </summary>
		private void validateTextBox(object sender, KeyEventArgs e, System.ComponentModel.CancelEventArgs cancelEventArgs)
		{
			lock(entityHolder.M_MixesList) { lock(entityHolder.M_Mixes) { lock(this) {
				try {
					if(globalTextChanged) {
						if(((AdvTextBox)sender).Name == txtName.Name) {
							// A blank name first asks for confirmation; any answer but Yes
							// restores the last text and returns without saving, and the finally
							// block still clears globalTextChanged. After Yes the blank name is
							// sent like any other name.
							if(((AdvTextBox)sender).Text.Trim().Length == 0) {
								if(new SimpleYesNoDialog(coh.getConstText(CLIENT_LANGUAGE.CL_LANG_MIXES_DELETE_TTL,
									ClientObjectHolder.Instance.getUser().Language),
									coh.getConstText(CLIENT_LANGUAGE.CL_LANG_MIXES_DELETE_MIX,
									ClientObjectHolder.Instance.getUser().Language)).ShowDialog() != DialogResult.Yes) {
									// Undo returns the box to the text before the edit, and
									// ClearUndo keeps a later Undo from stepping back any further.
									txtName.Undo();
									txtName.ClearUndo();
									return;
								}
							}

							//First save
							string oldName = entityHolder.M_Mixes.Name;
							// The entity is changed before sending so the sent object carries the
							// new value; oldName lets the failure branch put it back.
							entityHolder.M_Mixes.Name = ((AdvTextBox)sender).Text;

							Result result = coh.sendChangedEntity(EntityType.MIXES, entityHolder.M_Mixes, Status.UPDATE);
							if(result.Succeed) {
								// The returned entity replaces the held one, so later edits start
								// from the saved state.
								entityHolder.M_Mixes = (Mixes)result.EntityObject;
								//Then sync the combo
								buildComboWithoutSettingsValue();
							} else {
								entityHolder.M_Mixes.Name = oldName;
								txtName.Undo();
								txtName.ClearUndo();
								MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "",
									MessageBoxButtons.OK, MessageBoxIcon.Error);
							}
						} else if(((AdvTextBox)sender).Name == txtFermProcent.Name) {
							//First save
							int oldFermPercent = entityHolder.M_Mixes.FermPercent;
							// int.Parse throws a FormatException on empty or non-numeric text such
							// as "12a"; the catch then undoes the box, and M_Mixes is unchanged
							// because the assignment never ran. MaxLength 3 keeps the text to
							// three characters.
							entityHolder.M_Mixes.FermPercent = int.Parse(((AdvTextBox)sender).Text.Trim());

							Result result = coh.sendChangedEntity(EntityType.MIXES, entityHolder.M_Mixes, Status.UPDATE);
							if(result.Succeed) {
								entityHolder.M_Mixes = (Mixes)result.EntityObject;
								buildComboWithoutSettingsValue();
							} else {
								entityHolder.M_Mixes.FermPercent = oldFermPercent;
								txtFermProcent.Undo();
								txtFermProcent.ClearUndo();
								MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "",
									MessageBoxButtons.OK, MessageBoxIcon.Error);
							}
						}
						//Hvis det gælder Mælkblandinger og reguleringsprocent bliver ændret
						else if(((AdvTextBox)sender).Name == txtProteinRegulation.Name) {
							int oldProteinRegulation = entityHolder.M_Mixes.ProteinRegulation;
							entityHolder.M_Mixes.ProteinRegulation = int.Parse(((AdvTextBox)sender).Text.Trim());

							Result result = coh.sendChangedEntity(EntityType.MIXES, entityHolder.M_Mixes, Status.UPDATE);
							if(result.Succeed) {
								entityHolder.M_Mixes = (Mixes)result.EntityObject;
								// Unlike name and ferm percent, changes to protein regulation,
								// sick days and density also call synchronizeMixConsistOfAndMixes
								// once the returned mix is stored.
								entityHolder.synchronizeMixConsistOfAndMixes();
								buildComboWithoutSettingsValue();
							} else {
								entityHolder.M_Mixes.ProteinRegulation = oldProteinRegulation;
								txtProteinRegulation.Undo();
								txtProteinRegulation.ClearUndo();
								MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "",
									MessageBoxButtons.OK, MessageBoxIcon.Error);
							}
						}
						//If the mix is of the type 'milk plant', and the value of proteinsickdays is changed
						else if(((AdvTextBox)sender).Name == txtProteinSickDays.Name) {
							int oldProteinSickDays = entityHolder.M_Mixes.ProteinSickDays;
							entityHolder.M_Mixes.ProteinSickDays = int.Parse(((AdvTextBox)sender).Text.Trim());

							Result result = coh.sendChangedEntity(EntityType.MIXES, entityHolder.M_Mixes, Status.UPDATE);
							if(result.Succeed) {
								entityHolder.M_Mixes = (Mixes)result.EntityObject;
								entityHolder.synchronizeMixConsistOfAndMixes();
								buildComboWithoutSettingsValue();
							} else {
								entityHolder.M_Mixes.ProteinSickDays = oldProteinSickDays;
								txtProteinSickDays.Undo();
								txtProteinSickDays.ClearUndo();
								MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "",
									MessageBoxButtons.OK, MessageBoxIcon.Error);
							}
						}
						//Opdater tætheden.
						else if(((AdvTextBox)sender).Name == txtDensity.Name) {
							double oldDensity = entityHolder.M_Mixes.Density;
							// Parsed with Double.Parse in the current culture, so the decimal
							// separator has to match the one setFields wrote; MaxLength 5 limits
							// the text.
							entityHolder.M_Mixes.Density = Double.Parse(((AdvTextBox)sender).Text.Trim());

							Result result = coh.sendChangedEntity(EntityType.MIXES, entityHolder.M_Mixes, Status.UPDATE);
							if(result.Succeed) {
								entityHolder.M_Mixes = (Mixes)result.EntityObject;
								entityHolder.synchronizeMixConsistOfAndMixes();
								buildComboWithoutSettingsValue();
							} else {
								entityHolder.M_Mixes.Density = oldDensity;
								txtDensity.Undo();
								txtDensity.ClearUndo();
								MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "",
									MessageBoxButtons.OK, MessageBoxIcon.Error);
							}
						}
					}
				} catch(Exception a) {
					//Set value back to last known value
					((AdvTextBox)sender).Undo();
					((AdvTextBox)sender).ClearUndo();

					// The catch has already undone the box before this message, so a rejected or
					// unparsable entry reverts to its last text.
					if((a != null) && a is DataValidatingException) {
						GUI_Message.Instance.showDataValidatingExceptionTranslated(a);
					} else if((a != null) && (a.InnerException != null) && (a.InnerException is DataValidatingException)) {
						GUI_Message.Instance.showDataValidatingExceptionTranslated(a);
					} else {
						GUI_Logger.Instance.logMessage("Message: " + a.Message + "\nStackTrace: " + a.StackTrace);
						MessageBox.Show(a.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				} finally {
					// Cleared on every path, so the next Validating of the same box sends nothing
					// unless the user types again.
					globalTextChanged = false;
				}
			}}}
		}

		private void txtName_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Enter saves the box at once, without waiting for focus to leave it.
			if(e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
				validateTextBox(sender, e, null);
		}

		private void txtName_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Runs on every focus loss; the globalTextChanged check inside decides whether
			// anything is sent.
			validateTextBox(sender, null, e);
		}

		private void txtPC_ID_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Attached to the numeric boxes only; a character not in allowedKeyPress is marked
			// handled so it never reaches the box. txtName has no such filter.
			lock(this) {
				//Check if the input is valid
				if(!(allowedKeyPress.Contains(e.KeyChar)))
					e.Handled = true;
			}
		}

        #region MixesCC
        /// <summary>
		/// Build the mixes combo without updating selected mix (Called by delegates)
		/// </summary>
		/// <returns>void</returns>
		private void buildComboWithoutSettingsValue()
		{
			// Rebinds the combo to a fresh mix list from entityHolder so changed mixes show,
			// without choosing a value, which keeps the current selection. It is called after each
			// save and from update events. A null or empty list leaves the combo bound to its old
			// list.
			lock(this) {
				ArrayList defList;

				try {
					if(entityHolder != null) {
						defList = entityHolder.getMixesDef();

						if(defList != null && defList.Count > 0) {
							cbMixes.DropDownList.DataSource = defList;
							cbMixes.DropDownList.DisplayMember = "Key";
							cbMixes.DropDownList.ValueMember = "Key";

							cbMixes.DropDownList.RetrieveStructure();

							// With two or more columns the first is fixed at 35 pixels and the
							// second is sized to its content.
							if(cbMixes.DropDownList.Columns.Count > 1) {
								cbMixes.DropDownList.Columns[0].Width = 35;
								cbMixes.DropDownList.Columns[1].AutoSize();
							}
						}
					}
				} catch(Exception a) {
					if((a != null) && a is DataValidatingException) {
						GUI_Message.Instance.showDataValidatingExceptionTranslated(a);
					} else if((a != null) && (a.InnerException != null) && (a.InnerException is DataValidatingException)) {
						GUI_Message.Instance.showDataValidatingExceptionTranslated(a);
					} else {
						GUI_Logger.Instance.logMessage("Message: " + a.Message + "\nStackTrace: " + a.StackTrace);
						MessageBox.Show(a.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
			}
		}

		/// <summary>
		/// Build the mixes combo 
		/// </summary>
		/// <returns>void</returns>
		private void buildCombo()
		{
			// Same binding as buildComboWithoutSettingsValue, then selects the key of the first
			// list entry, so a fresh load starts on the first mix. List entries are read as
			// DictionaryEntry here and in cbMixes_TextChanged.
			ArrayList defList;

			lock(this) {
				try {
					if(entityHolder != null) {
						defList = entityHolder.getMixesDef();

						if(defList != null && defList.Count > 0) {
							cbMixes.DropDownList.DataSource = defList;
							cbMixes.DropDownList.DisplayMember = "Key";
							cbMixes.DropDownList.ValueMember = "Key";

							cbMixes.DropDownList.RetrieveStructure();

							if(cbMixes.DropDownList.Columns.Count > 1) {
								cbMixes.DropDownList.Columns[0].Width = 35;
								cbMixes.DropDownList.Columns[1].AutoSize();
							}

							if(defList.Count > 0)
								cbMixes.Value = ((System.Collections.DictionaryEntry)((System.Collections.ArrayList)cbMixes.DataSource)[0]).Key;
						}
					}
				} catch(Exception a) {
					if((a != null) && a is DataValidatingException) {
						GUI_Message.Instance.showDataValidatingExceptionTranslated(a);
					}
					else if((a != null) && (a.InnerException != null) && (a.InnerException is DataValidatingException)) {
						GUI_Message.Instance.showDataValidatingExceptionTranslated(a);
					}
					else {
						GUI_Logger.Instance.logMessage("Message: " + a.Message + "\nStackTrace: " + a.StackTrace);
						MessageBox.Show(a.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
			}
		}

		/// <summary>
		/// Loads the mix the user picked. It is skipped while isEditing is set, which keeps value
		/// changes made during initControl, or during a load already running here, from starting
		/// another load. The grid layout goes into the user object, not the database, before the
		/// grid is rebuilt.
		/// </summary>
		private void cbMixes_TextChanged(object sender, System.EventArgs e)
		{
			lock(this) {
				if(!isEditing)
				{
					try {
						isEditing = true;

						saveGridSettings(0);

						//But not very savely, I know...
						ArrayList defList = (ArrayList)((Janus.Windows.GridEX.EditControls.MultiColumnCombo)sender).DataSource;

						// The picked value is compared as text with each list key, for example
						// Value "3" with key 3; only a match loads a mix, so text that names no
						// mix changes nothing.
						lock(defList.SyncRoot) {
							foreach(DictionaryEntry item in defList) {
								if(item.Key.ToString() == ((Janus.Windows.GridEX.EditControls.MultiColumnCombo)sender).Value.ToString()) {
									if(cbMixes.Value != null)
										entityHolder.setMixes(int.Parse(cbMixes.Value.ToString()));

									//Then build the grid
									buildGrid(grid1);

									//Next set the fields
									setFields();

									//Then finally set the chart
									drawChart();

									calculateTotalAmount();

									break;
								}
							}
						}
					} catch(Exception a) {
						if((a != null) && a is DataValidatingException) {
							GUI_Message.Instance.showDataValidatingExceptionTranslated(a);
						} else if((a != null) && (a.InnerException != null) && (a.InnerException is DataValidatingException)) {
							GUI_Message.Instance.showDataValidatingExceptionTranslated(a);
						} else {
							GUI_Logger.Instance.logMessage("Message: " + a.Message + "\nStackTrace: " + a.StackTrace);
							MessageBox.Show(a.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
					} finally {
						// Both flags are cleared even when loading fails; globalTextChanged is
						// cleared because setFields has just filled the boxes.
						globalTextChanged = false;
						isEditing = false;
					}
				}
			}
		}
        #endregion

        #region Grid

        /// <summary>
		/// Build the grid with columns and data
		/// </summary>
		/// <returns>void</returns>
		public void buildGrid(Grid.Grid grid)
		{
			// Binds the grid to entityHolder.M_MixesConsistOfList_Adv and sets up its columns,
			// holding the list's lock so code that locks the same list waits during the rebuild.
			// Configuration runs between _beginInit and _endInit; colouring, refresh and the
			// in-use filter come after, on the finished rows.
			lock(this) { lock(entityHolder.M_MixesConsistOfList_Adv) {
				try {
					doInheritedWork(false);	// To make sure read only is make enabled

					grid._beginInit();

					//DataRow
					if(grid.gridControl1.CurrentRow is CellRow) {
						// An open row edit is committed before the data source changes; if the
						// commit throws, the edit is cancelled so rebinding can go on.
						try {
							((CellRow)grid.gridControl1.CurrentRow).EndEdit();
						} catch {
							((CellRow)grid.gridControl1.CurrentRow).CancelEdit();
						}
					}

					//Set up datasource of the grid, with the data defined in the entityholder
					grid._SetDataSourceOnChangesAtRuntime(entityHolder.M_MixesConsistOfList_Adv);

					//Remove not used columns
					grid._RemoveColumn("Id");
					grid._RemoveColumn("FK_Mixes_ID");
					grid._RemoveColumn("AlternativeComponentFactor");
					grid._RemoveColumn("DatoTid");
					grid._RemoveColumn("IsActive");

					//Set up ordering and which columns to show in the grid
					ArrayList columnOrder = new ArrayList();
					// These names must match MixesConsistOf property names, because
					// grid1_cellValueChangedEvent writes an edited cell back by reflection using
					// the column's field name.
					columnOrder.AddRange(new string[] { 	"FK_Component_ID", "ComponentName",
															"ComponentAmount", "DigitalAgitatorSpeed",
															"AnalogAgitatorSpeed", "AlternativeComponentId",
															"ColorComponent", "LastIntakeCalculatedKg",
															"LastIntakeActualKg", "UpdateMixtureAtComponentEmpty" });
					grid._setColumnPosition(columnOrder);

					//Set readonly to some columns
					grid._SetColumnReadOnly("Id", true);
					// Component key, name, colour and last-intake columns are read-only; amount,
					// both agitator speeds, alternative component and the update flag stay
					// editable.
					grid._SetColumnReadOnly("FK_Component_ID", true);
					grid._SetColumnReadOnly("ComponentName", true);
					grid._SetColumnReadOnly("ColorComponent", true);
					grid._SetColumnReadOnly("LastIntakeCalculatedKg", true);
					grid._SetColumnReadOnly("LastIntakeActualKg", true);

					//Set titles
					grid._SetColumnTitle("FK_Component_ID", coh.getConstText(CLIENT_LANGUAGE.CL_LANG_MIXES_GRID_COMP_ID_TTL, ClientObjectHolder.Instance.getUser().Language));
					grid._SetColumnTitle("ComponentName", coh.getConstText(CLIENT_LANGUAGE.CL_LANG_MIXES_GRID_COMP_NAME_TTL, ClientObjectHolder.Instance.getUser().Language));
					grid._SetColumnTitle("ComponentAmount", coh.getConstText(CLIENT_LANGUAGE.CL_LANG_MIXES_GRID_COMP_AMOUNT_TTL, ClientObjectHolder.Instance.getUser().Language));
					grid._SetColumnTitle("DigitalAgitatorSpeed", coh.getConstText(CLIENT_LANGUAGE.CL_LANG_MIXES_GRID_DIG_ANG_SPEED_TTL, ClientObjectHolder.Instance.getUser().Language));
					grid._SetColumnTitle("AnalogAgitatorSpeed", coh.getConstText(CLIENT_LANGUAGE.CL_LANG_MIXES_GRID_ANG_ANG_SPEED_TTL, ClientObjectHolder.Instance.getUser().Language));
					grid._SetColumnTitle("AlternativeComponentId", coh.getConstText(CLIENT_LANGUAGE.CL_LANG_MIXES_GRID_ALTERNATIVE_TTL, ClientObjectHolder.Instance.getUser().Language));
					grid._SetColumnTitle("ColorComponent", coh.getConstText(CLIENT_LANGUAGE.CL_LANG_MIXES_GRID_COLOR_TTL, ClientObjectHolder.Instance.getUser().Language));
					grid._SetColumnTitle("LastIntakeCalculatedKg", coh.getConstText(CLIENT_LANGUAGE.CL_LANG_MIXES_GRID_CALC_INT_KG_TTL, ClientObjectHolder.Instance.getUser().Language));
					grid._SetColumnTitle("LastIntakeActualKg", coh.getConstText(CLIENT_LANGUAGE.CL_LANG_MIXES_GRID_ACT_INT_KG_TTL, ClientObjectHolder.Instance.getUser().Language));
					grid._SetColumnTitle("UpdateMixtureAtComponentEmpty", coh.getConstText(CLIENT_LANGUAGE.CL_LANG_MIXES_GRID_UPDATE_MIXTURE_AT_COMPONENT_EMPTY, ClientObjectHolder.Instance.getUser().Language));

					//Build the combo for digital agitator speed
					ArrayList agitatorList = new ArrayList();
					// Key is the AgitatorSpeed value stored in the row and Value is the translated
					// text shown. The yes/no list below is built the other way round, text as Key
					// and bool as Value, and its ValueMember and DisplayMember match that.
					agitatorList.Add(new DictionaryEntry(AgitatorSpeed.AGITATOR_OFF, coh.getConstText(CLIENT_LANGUAGE.CL_LANG_MIXES_GRID_DIGITALAGITATOR_OFF, ClientObjectHolder.Instance.getUser().Language)));
					agitatorList.Add(new DictionaryEntry(AgitatorSpeed.AGITATOR_SPEED_ONE, coh.getConstText(CLIENT_LANGUAGE.CL_LANG_MIXES_GRID_DIGITALAGITATOR_TRAVL, ClientObjectHolder.Instance.getUser().Language)));
					agitatorList.Add(new DictionaryEntry(AgitatorSpeed.AGITATOR_SPEED_TWO, coh.getConstText(CLIENT_LANGUAGE.CL_LANG_MIXES_GRID_DIGITALAGITATOR_SIDSTE, ClientObjectHolder.Instance.getUser().Language)));
					agitatorList.Add(new DictionaryEntry(AgitatorSpeed.AGITATOR_SPEED_THREE, coh.getConstText(CLIENT_LANGUAGE.CL_LANG_MIXES_GRID_DIGITALAGITATOR_HURTIG, ClientObjectHolder.Instance.getUser().Language)));
					// Separate combos draw and edit the cell; both share agitatorList.
					GridComboBox digitalAgitatorSpeed_comboEditor = new GridComboBox();
					GridComboBox digitalAgitatorSpeed_comboViewer = new GridComboBox();
					digitalAgitatorSpeed_comboEditor.DataSource = agitatorList;
					digitalAgitatorSpeed_comboEditor.ValueMember = "Key";
					digitalAgitatorSpeed_comboEditor.DisplayMember = "Value";
					digitalAgitatorSpeed_comboEditor.DropDownWidth = 200;
					digitalAgitatorSpeed_comboEditor.TabStop = false;
					// Only the editor handles SelectionChangeCommitted, which ends the row edit at
					// once so a chosen speed is saved without leaving the row.
					digitalAgitatorSpeed_comboEditor.SelectionChangeCommitted += new EventHandler(digitalAgitatorSpeed_comboEditor_SelectionChangeCommitted);
					digitalAgitatorSpeed_comboViewer.DataSource = agitatorList;
					digitalAgitatorSpeed_comboViewer.ValueMember = "Key";
					digitalAgitatorSpeed_comboViewer.DisplayMember = "Value";
					digitalAgitatorSpeed_comboViewer.DropDownWidth = 200;
					digitalAgitatorSpeed_comboViewer.TabStop = false;
					grid.gridControl1.Controls.Add(digitalAgitatorSpeed_comboViewer);
					digitalAgitatorSpeed_comboViewer.Location = new System.Drawing.Point(-1000, -1000); //This is a hack to hide it
					grid.gridControl1.Columns["DigitalAgitatorSpeed"].CellEditor = digitalAgitatorSpeed_comboEditor;
					grid.gridControl1.Columns["DigitalAgitatorSpeed"].CellViewer = digitalAgitatorSpeed_comboViewer;

					//Build the combo for yes no update mixture at component empty
					ArrayList yesNoList = new ArrayList();
					yesNoList.Add(new DictionaryEntry(coh.getConstText(CLIENT_LANGUAGE.CL_LANG_MIXES_GRID_YES, ClientObjectHolder.Instance.getUser().Language), true));
					yesNoList.Add(new DictionaryEntry(coh.getConstText(CLIENT_LANGUAGE.CL_LANG_MIXES_GRID_NO, ClientObjectHolder.Instance.getUser().Language), false));
					GridComboBox updateMixtureAtComponentEmpty_comboViewer = new GridComboBox();
					updateMixtureAtComponentEmpty_comboViewer.DataSource = yesNoList;
					updateMixtureAtComponentEmpty_comboViewer.ValueMember = "Value";
					updateMixtureAtComponentEmpty_comboViewer.DisplayMember = "Key";
					updateMixtureAtComponentEmpty_comboViewer.DropDownWidth = 100;
					updateMixtureAtComponentEmpty_comboViewer.TabStop = false;
					GridComboBox updateMixtureAtComponentEmpty_comboEditor = new GridComboBox();
					updateMixtureAtComponentEmpty_comboEditor.DataSource = yesNoList;
					updateMixtureAtComponentEmpty_comboEditor.ValueMember = "Value";
					updateMixtureAtComponentEmpty_comboEditor.DisplayMember = "Key";
					updateMixtureAtComponentEmpty_comboEditor.DropDownWidth = 100;
					updateMixtureAtComponentEmpty_comboEditor.TabStop = false;
					grid.gridControl1.Columns["UpdateMixtureAtComponentEmpty"].CellViewer = updateMixtureAtComponentEmpty_comboViewer;
					grid.gridControl1.Columns["UpdateMixtureAtComponentEmpty"].CellEditor = updateMixtureAtComponentEmpty_comboEditor;


					//Set up contextmenu options
					grid.ContextMenuLanguageAL = getGridContextLanguage();

					//Gets the id column for String field
					grid._SetIdColumn("FK_Component_ID");

					//Optimize column width
					grid._optimizeColumnWidth();

					//Set grid settings saved in the registry or database
					grid._setAllGridSettings(coh.getUser().Guisettings_mixes);

					// The saved user settings were applied after _optimizeColumnWidth, so stored
					// widths win. _endInit runs before colorCell and the refresh because both work
					// on the rows it produces.
					grid._endInit();

					//Set up color of the ComponentColor cell 
					colorCell(grid);

					//Refresh the grid
					grid._RefreshGrid();

					//Vælger eventuelt at vise kun dem der Ã¦ndres i pÃ¥.
					if(chbShowComponentInUse.Checked)
						validateCheckBox(chbShowComponentInUse, null);
				} catch(Exception a) {
					if((a != null) && a is DataValidatingException) {
						GUI_Message.Instance.showDataValidatingExceptionTranslated(a);
					} else if((a != null) && (a.InnerException != null) && (a.InnerException is DataValidatingException)) {
						GUI_Message.Instance.showDataValidatingExceptionTranslated(a);
					} else {
						GUI_Logger.Instance.logMessage("Message: " + a.Message + "\nStackTrace: " + a.StackTrace);
						MessageBox.Show(a.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
			}}
		}

		/// <summary>
		/// Paint color on the ColorComponent cell
		/// Color values are stored as integer (Check the c++ structure)
		/// </summary>
		/// <returns>void</returns>
		public void colorCell(Grid.Grid grid)
		{
			// Paints each ColorComponent cell with the colour its integer text encodes, using the
			// same colour for background and text so the number itself does not show. Null or
			// blank values stay unpainted; a non-numeric value throws at int.Parse and leaves the
			// later rows unpainted.
			lock(this) { lock(grid.gridControl1) {
				try {
					foreach(DataRow row in grid.gridControl1.DataRows) {
						foreach(Cell cell in row.Cells) {
							if(cell.FieldName == "ColorComponent") {
								String colorInt = (String)cell.Value;

								if((colorInt != null) && (colorInt.Trim() != "")) {
									int color = int.Parse(colorInt);

									Color myColor = Color.FromArgb(color);
									cell.BackColor = myColor;
									cell.ForeColor = myColor;
								}
							}
						}
					}
				} catch(Exception a) {
					if((a != null) && a is DataValidatingException) {
						GUI_Message.Instance.showDataValidatingExceptionTranslated(a);
					} else if((a != null) && (a.InnerException != null) && (a.InnerException is DataValidatingException)) {
						GUI_Message.Instance.showDataValidatingExceptionTranslated(a);
					} else {
						GUI_Logger.Instance.logMessage("Message: " + a.Message + "\nStackTrace: " + a.StackTrace);
						MessageBox.Show(a.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
			}}
		}

		//Right after a cell is commited
		private void grid1_cellValidationErrorEvent(object sender, CellValidationErrorEventArgs e)
		{
			// Keeps the edit open by not cancelling it and shows the translated grid validation
			// message. An error inside is shown raw with ToString, not through the shared routing.
			lock(this) {
				try {

					e.CancelEdit = false;

					//Can be removed
					MessageBox.Show(coh.getConstText(CLIENT_LANGUAGE.CL_LANG_GRID_NO_VALIDATION_MSG, coh.getUser().Language),"",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
				catch(Exception a)
				{
					MessageBox.Show(a.ToString());
				}
			}
		}

		//Right after a cell is commited
		private void grid1_rowValidationErrorEvent(object sender, RowValidationErrorEventArgs e)
		{
			// Same handling as the cell case, for a whole row.
			lock(this) {
				try {
					e.CancelEdit = false;

					//Can be removed
					MessageBox.Show(coh.getConstText(CLIENT_LANGUAGE.CL_LANG_GRID_NO_VALIDATION_MSG, coh.getUser().Language),"",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
				catch(Exception a) {
					MessageBox.Show(a.ToString());
				}
			}
		}

		/// <summary>
		/// When a cell has been changed, then save the new data value
		/// </summary>
		/// <returns>void</returns>
		private void grid1_cellValueChangedEvent(object sender, ValueChangingEventArgs e)
		{
			// Saves one cell edit before the grid accepts it. The row's entity is taken from
			// M_MixesConsistOfList_Adv at the edited row index, so grid row order and list order
			// have to agree. The new value is written into that entity by reflection, the entity
			// is sent as an UPDATE, and the Mixes the server returns replaces M_Mixes. On each
			// path where the save does not go through, e.NewValue is set back to the old value so
			// the grid keeps what is stored.
			lock(entityHolder.M_MixesList) { lock(entityHolder.M_Mixes) { lock(this) {
				object oldValue = null;

				// The cell still holds the value from before the edit here, so each failure path
				// can put it back.
				oldValue = ((Cell)sender).Value;
				bool isReadyToUpdate = true;

				try {
					string test = ((Cell)sender).FieldName.ToString();

					// The current layout is kept in the user object so a later buildGrid reapplies
					// it as it is now.
					saveGridSettings(0);

					//Get the current row index
					int currentIndex = grid1._getEditedRowIndex();

					//Get the current object related to the currentIndex
					//Notice: This statement only works if the mixes in the grid
					//have been loaded from the database (Which is always is!)
					MixesConsistOf entity = (MixesConsistOf)entityHolder.M_MixesConsistOfList_Adv[currentIndex];

					string column = ((Cell)sender).FieldName;

					// Changing an amount first checks that the component has a silo. The search
					// keeps the last component whose Id matches entity.FK_Component_ID.
					if(column == "ComponentAmount") {
						Component compFound = null;

						lock(entityHolder.M_componentList_Adv) {
							for(int i = 0; i < entityHolder.M_componentList_Adv.Count; i++) {
								if(entityHolder.M_componentList_Adv[i].Id == entity.FK_Component_ID) {
									compFound = entityHolder.M_componentList_Adv[i];
								}
							}
						}

						// FK_Silo_ID 0 means no silo; the dialog asks for a silo number, which is
						// saved on the component before the amount. Any result but OK restores the
						// old value and skips the save. OK with an empty silo box leaves
						// isReadyToUpdate true, so the amount is saved without a silo.
						if((compFound != null) && (compFound.FK_Silo_ID == 0)) {
							SiloOnCompDialog siloOnCompDialog = new SiloOnCompDialog();
							DialogResult dialogResult = siloOnCompDialog.ShowDialog();
							if((siloOnCompDialog != null) && (dialogResult == DialogResult.OK)) {
								if((siloOnCompDialog.cbSiloNo != null) &&
									(siloOnCompDialog.cbSiloNo.Text.Trim().Length > 0)) {
                                    // A non-numeric silo text throws here; the catch then restores
                                    // the old cell value.
                                    compFound.FK_Silo_ID = int.Parse(siloOnCompDialog.cbSiloNo.Text.Trim());

									Result componentSiloResult = coh.sendChangedEntity(EntityType.COMPONENT, compFound, Status.UPDATE);

									if(!componentSiloResult.Succeed) {
										isReadyToUpdate = false;
										MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(componentSiloResult), "",
											MessageBoxButtons.OK, MessageBoxIcon.Error);
									} else {
										lock(entityHolder.M_componentList_Adv) {
											for(int i = 0; i < entityHolder.M_componentList_Adv.Count; i++) {
												// The component returned by the server replaces its
												// entry in the shared component list.
												if(entityHolder.M_componentList_Adv[i].Id == ((Component)componentSiloResult.EntityObject).Id) {
													entityHolder.M_componentList_Adv[i] = (Component)componentSiloResult.EntityObject;
												}
											}
										}
									}
								}
							} else {
								e.NewValue = oldValue;
								e.Cancel = false;
								isReadyToUpdate = false;
							}
						}
					}

					if(isReadyToUpdate) {
						// Sets the property named by the column on the entity. With DeclaredOnly
						// the property has to be declared on MixesConsistOf itself; a name not
						// found throws, and the catch restores the cell.
						typeof(MixesConsistOf).InvokeMember(column, System.Reflection.BindingFlags.DeclaredOnly |
							System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.SetProperty, null, entity,
							new Object[] { e.NewValue });

						Result result = coh.sendChangedEntity(EntityType.MIXES_CONSIST_OF, entity, Status.UPDATE);
						if((result != null) && result.Succeed) {
							// A successful save returns the whole Mixes. Its row with the same Id
							// replaces the list entry at currentIndex, so the list and the mix's
							// hashtable then share that object.
							if(result.EntityObject is Mixes) {

								entityHolder.M_Mixes = (Mixes)result.EntityObject;

								ArrayList temp = new ArrayList();

								// Only the first row with a matching Id is taken; with none found
								// the list entry keeps the locally changed entity.
								lock(entityHolder.M_Mixes) {
									foreach(DictionaryEntry item in entityHolder.M_Mixes.MixesConsistOfHT) {
										MixesConsistOf aEntity = (MixesConsistOf)item.Value;

										if(aEntity.Id == entity.Id) {
											temp.Add(item);
											break;
										}
									}
								}

								if(temp.Count > 0)
									entityHolder.M_MixesConsistOfList_Adv[currentIndex] = (MixesConsistOf)((DictionaryEntry)temp[0]).Value;

								//Then sync the combo
								buildComboWithoutSettingsValue();
								// The returned mix's values are shown in the boxes after the combo
								// list is rebound.
								setFields();
							} else {
								// Any other result type puts the old cell value back.
								e.NewValue = oldValue;
								e.Cancel = false;
								MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "",
									MessageBoxButtons.OK, MessageBoxIcon.Error);
							}
						} else {
							// A failed save puts the old value back in the entity and the cell.
							typeof(MixesConsistOf).InvokeMember(column, System.Reflection.BindingFlags.DeclaredOnly |
								System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.SetProperty, null, entity,
								new Object[] { oldValue });
							e.NewValue = oldValue;
							e.Cancel = false;
							MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "",
								MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
					}
				} catch(Exception a) {
					e.NewValue = oldValue;
					e.Cancel = false;

					if((a != null) && a is DataValidatingException) {
						GUI_Message.Instance.showDataValidatingExceptionTranslated(a);
					} else if((a != null) && (a.InnerException != null) && (a.InnerException is DataValidatingException)) {
						GUI_Message.Instance.showDataValidatingExceptionTranslated(a);
					} else {
						GUI_Logger.Instance.logMessage("Message: " + a.Message + "\nStackTrace: " + a.StackTrace);
						MessageBox.Show(a.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				} finally {
					// The chart is redrawn on every path, and the in-use filter is reapplied,
					// since a changed amount can move a row in or out of it.
					drawChart();

					//Vælger eventuelt at vise kun dem der Ã¦ndres i pÃ¥.
					if(chbShowComponentInUse.Checked)
						validateCheckBox(chbShowComponentInUse, null);
				}
			}}}
		}

		//Updates the value of the DigitalAgitatorSpeed before it is saved to the database
		private void digitalAgitatorSpeed_comboEditor_SelectionChangeCommitted(object sender, EventArgs e)
		{
			// Ends the edit of the current row as soon as a speed is chosen, which raises the cell
			// value event and saves the choice. The cast to DataRow throws for any other current
			// row type, and the catch reports it.
			lock(this) {
				try {
					if((DataRow)grid1.gridControl1.CurrentRow != null) {
						if(((CellRow)(grid1.gridControl1.CurrentRow)).IsBeingEdited) {
							((CellRow)(grid1.gridControl1.CurrentRow)).EndEdit();
						}
					}
				} catch(Exception a) {
					if((a != null) && a is DataValidatingException) {
						GUI_Message.Instance.showDataValidatingExceptionTranslated(a);
					} else if((a != null) && (a.InnerException != null) && (a.InnerException is DataValidatingException)) {
						GUI_Message.Instance.showDataValidatingExceptionTranslated(a);
					} else {
						GUI_Logger.Instance.logMessage("Message: " + a.Message + "\nStackTrace: " + a.StackTrace);
						MessageBox.Show(a.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
			}
		}
        #endregion

        #region Delegates
        /// <summary>
        /// Signature used with BeginInvoke for the list-only refresh.
        /// </summary>
        public delegate void UpdateGuiDelegateOnlyDef(int mixId);
        /// <summary>
        /// Runs on the control's thread and rebuilds only the combo list, keeping the shown mix,
        /// grid and chart; mixId is not used.
        /// </summary>
        private void internalSafeGuiUpdaterOnlyDef(int mixId)
		{
			lock(this) {
				try {
					if(entityHolder != null) {
						buildComboWithoutSettingsValue();
					}
				}
				catch(Exception a) {
					if((a != null) && a is DataValidatingException) {
						GUI_Message.Instance.showDataValidatingExceptionTranslated(a);
					}
					else if((a != null) && (a.InnerException != null) && (a.InnerException is DataValidatingException)) {
						GUI_Message.Instance.showDataValidatingExceptionTranslated(a);
					}
					else {
						GUI_Logger.Instance.logMessage("Message: " + a.Message + "\nStackTrace: " + a.StackTrace);
						MessageBox.Show(a.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
			}
		}

        /// <summary>
        /// BeginInvoke needs a window handle, so without one the refresh is skipped, not queued.
        /// The call returns at once and the refresh runs later on the control's thread.
        /// </summary>
        public void invokeGuiOnlyDef(int mixId)
        {
            lock(this) {
				if(this.IsHandleCreated) {
					Object[] objArray = new Object[] { mixId };
					this.BeginInvoke(new UpdateGuiDelegateOnlyDef(internalSafeGuiUpdaterOnlyDef), objArray);
				}
			}
        }

        private void updateGUIOnlyDef(int mixID)
        {
            lock(this) {
				invokeGuiOnlyDef(mixID);
			}
        }

        public delegate void UpdateGuiDelegate(int mixId);
        /// <summary>
        /// Full refresh for the shown mix: rebinds the list, reactivates the combo's mix in
        /// entityHolder and repaints cells, fields and chart. The grid is refreshed in place, not
        /// rebound. The time taken is written to the console.
        /// </summary>
        private void internalSafeGuiUpdater(int mixId)
		{
			DateTime start = DateTime.Now;

			lock(this) {
				try {
					if(entityHolder != null) {
						buildComboWithoutSettingsValue();

						if(cbMixes.Value != null)
							entityHolder.setMixes(int.Parse(cbMixes.Value.ToString()));

						colorCell(grid1);
						grid1._RefreshGrid();
						setFields();
						drawChart();
					}
				} catch(Exception a) {
					if((a != null) && a is DataValidatingException) {
						GUI_Message.Instance.showDataValidatingExceptionTranslated(a);
					} else if((a != null) && (a.InnerException != null) && (a.InnerException is DataValidatingException)) {
						GUI_Message.Instance.showDataValidatingExceptionTranslated(a);
					} else {
						GUI_Logger.Instance.logMessage("Message: " + a.Message + "\nStackTrace: " + a.StackTrace);
						MessageBox.Show(a.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
			}

			DateTime end = DateTime.Now;
			Console.WriteLine("internalSafeGuiUpdater : " + (end - start));
		}

        /// <summary>
        /// Same queuing as invokeGuiOnlyDef, for the full refresh.
        /// </summary>
        public void invokeGui(int mixId)
        {
            lock(this) {
				if(this.IsHandleCreated) {
					Object[] objArray = new Object[] { mixId };
					this.BeginInvoke(new UpdateGuiDelegate(internalSafeGuiUpdater), objArray);
				}
			}
        }
        
        private void updateGUI(int mixID)
        {
            lock(this) {
				invokeGui(mixID);
			}
        }

		//Is called from the delegateholder class
		private void Instance_mixesUpdateEvent(int mixId)
		{
			// Handles mixesUpdateEvent, subscribed in setData. A change to the mix shown in the
			// combo queues the full refresh; a change to any other mix queues only the list
			// refresh. A null combo value or non-numeric text throws, and the error is logged and
			// shown with its stack trace.
			lock(this) {
				if(this.IsHandleCreated) {
					try {
						//Check if the incoming mixID is the same as the one selected in the combo
						if(mixId == int.Parse(cbMixes.Value.ToString())) {
							updateGUI(mixId);
						} else {
							updateGUIOnlyDef(mixId);
						}
					} catch(Exception a) {
						GUI_Logger.Instance.logMessage("Message: " + a.Message + "\nStackTrace: " + a.StackTrace);
						MessageBox.Show(a.Message + " - " + a.StackTrace);
					}
				}
			}
		}

		/// <summary>
		/// Space toggles a check box from the keyboard. Both check boxes share this handler, and
		/// validateCheckBox tells them apart by Name.
		/// </summary>
		private void chbShowComponentInUse_KeyUp(object sender, KeyEventArgs e)
		{
			lock(this) {
				if(e.KeyCode == Keys.Space)
					validateCheckBox(sender, null);
			}
		}

		/// <summary>
		/// Only the left button applies the change.
		/// </summary>
		private void chbShowComponentInUse_MouseUp(object sender, MouseEventArgs e)
		{
			lock(this) {
				if(e.Button == MouseButtons.Left) {
					validateCheckBox(sender, null);
				}
			}
		}

		/// <summary>
		/// For chbShowComponentInUse, a checked box hides grid rows whose ComponentAmount is zero
		/// or less and an unchecked one shows all rows; _endInit in finally takes the grid out of
		/// init mode even if a row throws. For chbShowProcent, the chart's point labels follow the
		/// box. A null sender, or any other box, does nothing.
		/// </summary>
		private void validateCheckBox(object sender, EventArgs e)
		{
			lock(this) {
				if(sender != null) {
					if(((CheckBox)sender).Name == chbShowComponentInUse.Name) {
						try {

                            grid1._beginInit();

							//DataRow
							if(chbShowComponentInUse.Checked) {
								lock(grid1.gridControl1) {
									foreach(DataRow row in grid1.gridControl1.DataRows) {
										foreach(Cell cell in row.Cells) {
											if(cell.FieldName == "ComponentAmount") {
												if(System.Convert.ToDouble(cell.Value) > 0) {
													row.Visible = true;
												} else {
													row.Visible = false;
												}
											}
										}
									}
								}
							} else {
								lock(grid1.gridControl1) {
									foreach(DataRow row in grid1.gridControl1.DataRows) {
										row.Visible = true;
									}
								}
							}
						}
						catch(Exception a) {
							if((a != null) && a is DataValidatingException) {
								GUI_Message.Instance.showDataValidatingExceptionTranslated(a);
							} else if((a != null) && (a.InnerException != null) && (a.InnerException is DataValidatingException)) {
								GUI_Message.Instance.showDataValidatingExceptionTranslated(a);
							} else {
								GUI_Logger.Instance.logMessage("Message: " + a.Message + "\nStackTrace: " + a.StackTrace);
								MessageBox.Show(a.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
							}
						} finally {
							grid1._endInit();
						}
					}


					//Hvis displaymode skal redigeres siden andet er valgt
					if(((CheckBox)sender).Name == chbShowProcent.Name) {
						try {
							if((chart1 != null) && (chart1.chartfx != null))
								chart1.chartfx.PointLabels = chbShowProcent.Checked;
						}
						catch(Exception a) {
							if((a != null) && a is DataValidatingException) {
								GUI_Message.Instance.showDataValidatingExceptionTranslated(a);
							} else if((a != null) && (a.InnerException != null) && (a.InnerException is DataValidatingException)) {
								GUI_Message.Instance.showDataValidatingExceptionTranslated(a);
							} else {
								GUI_Logger.Instance.logMessage("Message: " + a.Message + "\nStackTrace: " + a.StackTrace);
								MessageBox.Show(a.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
							}
						}
					}
				}
			}
		}

		private void grid1_dataRowChangedEvent(object sender, EventArgs e)
		{
			// Each grid row change recomputes the total shown in txtTotal.
			calculateTotalAmount();
		}

		/// <summary>
		/// Handles commitAnyActiveControlEvent. For the MIX type, a focused AdvTextBox is validated
		/// as if it had lost focus, so a typed but unsaved value is sent before the raising code
		/// goes on. Other types, or focus on any other control, are ignored.
		/// </summary>
		private void Instance_commitAnyActiveControlEvent(COMMIT_ANY_ACTIVE_CONTROL_TYPE type)
		{
			if(type == COMMIT_ANY_ACTIVE_CONTROL_TYPE.MIX) { 
				if(ActiveControl != null && ActiveControl is AdvTextBox) {
					validateTextBox(this.ActiveControl, null, null); //Execute lost focus on the current AdvTextBox
				}
			}
		}
        #endregion
    }
}

#pragma warning restore 1591
