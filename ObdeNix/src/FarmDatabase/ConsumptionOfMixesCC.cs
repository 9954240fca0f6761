/*
 * Shows the summed consumption per mix for a farm selection. The user picks filters in the shared
 * header and presses execute, and the result rows then feed a read-only grid, four total text
 * boxes and a bar chart. The constructor fills the header combos and the y-axis choice while
 * isEditing is set, so the combo change handlers stay quiet during setup. btnExecute_Click fetches
 * the data, replaces datasourceAL, and then calls buildGrid, setFields and drawChart in that
 * order. Changing the y-axis combo redraws the chart from the same list, and grid column settings
 * are written back to the user on each grid rebuild and when the control is hidden.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.Diagnostics;

using FarmDatabase.SharedClasses;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.ComInterface;
using Lanrarex.Ixvario.UI.Util;
using Xceed.Grid;

namespace Lanrarex.Ixvario.UI.FarmDatabase
{
	/// <summary>
	/// Consumption of each mix in the chosen period with its share of the total; one row and one
	/// bar per mix.
	/// </summary>
	public class ConsumptionOfMixesCC : Lanrarex.Ixvario.UI.Data.SuperCC
	{
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Label lbInfoText;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Panel panel6;
		public Lanrarex.Ixvario.UI.Grid.Grid grid1;
		public FarmDatabaseHeader farmDatabaseHeader1;
		private System.ComponentModel.Container components = null;
		public Lanrarex.Ixvario.UI.Chart.Chart chart1;
		public Lanrarex.Ixvario.UI.Data.AdvTextBox txtTotalKg;
		public System.Windows.Forms.Label lblTotalKg;
		private Lanrarex.Ixvario.UI.Data.AdvTextBox advTextBox2;
		public Lanrarex.Ixvario.UI.Data.AdvTextBox txtTotalPrice;
		public System.Windows.Forms.Label lblTotalPrice;
		public System.Windows.Forms.Label lblTotalFEsv;
		public Lanrarex.Ixvario.UI.Data.AdvTextBox txtTotalFEsv;
		public System.Windows.Forms.Label lblTotalFEdr;
		public Lanrarex.Ixvario.UI.Data.AdvTextBox txtTotalFEdr;
		private System.Windows.Forms.Panel panel7;
		private System.Windows.Forms.Panel panel8;
		private System.Windows.Forms.Label lblYAxis;
		public Janus.Windows.GridEX.EditControls.MultiColumnCombo cbYAxis;
		/// <summary>
		/// Set while the control fills its own combos. The farm and y-axis TextChanged handlers do
		/// nothing while it is true, so changes made by code trigger neither a sow lookup nor a
		/// chart redraw.
		/// </summary>
		private bool isEditing;
		

		/// <summary>
		/// Rows shown in the grid and drawn in the chart. btnExecute_Click replaces it with the
		/// result list, and drawChart expects each row to be a ResultMixSum.
		/// </summary>
		public ArrayList datasourceAL = new ArrayList();
        
		public ConsumptionOfMixesCC()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			chart1.setSilverGradient();

			farmDatabaseHeader1.cbFarms.TextChanged += new System.EventHandler(this.cbFarms_TextChanged);
			cbYAxis.TextChanged += new EventHandler(cbYAxis_TextChanged);
			this.farmDatabaseHeader1.btnExecute.Click += new System.EventHandler(this.btnExecute_Click);
			this.farmDatabaseHeader1._BatchInfoListBoxVisible = false;

			try
			{
				datasourceAL.Clear();
				doInheritedWork();
				buildGrid();
				clearFields();
				// Raised before the combos are filled: build_Y_Axis sets cbYAxis.Value, which
				// fires cbYAxis_TextChanged, and isEditing keeps that from redrawing the chart
				// during setup.
				isEditing = true;
				buildFarmCombo();
				buildPen();
				buildSection();
				buildGroup();
                buildDateTimePickers();
				// The chart starts empty and gets data only when drawChart runs after an execute
				// or an axis change.
				this.chart1.chartfx.ClearData(SoftwareFX.ChartFX.ClearDataFlag.AllData);
				build_Y_Axis();
			}
			catch (Exception exc)
			{

				// A DataValidatingException, thrown directly or wrapped as the inner exception, is
				// shown as a translated message; any other error is logged with its stack trace
				// and shown as is. The same handling recurs in the other methods.
				if (exc != null && exc is DataValidatingException)
					GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
                else if (exc != null && exc.InnerException != null && exc.InnerException is DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
                else
				{
					GUI_Logger.Instance.logMessage("Message: "+exc.Message+"\nStackTrace: "+exc.StackTrace);
					System.Windows.Forms.MessageBox.Show(exc.Message,"Error",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Hand);
				}
			}
			finally
			{
				// Cleared even when setup fails, so the combo handlers work once construction
				// ends.
				isEditing = false;
			}
		}

		/// <summary>
		/// save all columnsettings in the grid
		/// </summary>
		private void saveGridSettings()
		{
			try
			{
				string grid_settings = "";

				// Nothing is saved without a grid, a client object holder and a current user.
				if (grid1 != null && coh != null && coh.getUser() != null)
				{
					grid_settings = grid1._getAllColumnSettings();

					// A settings string of exactly "###" after trimming is neither stored nor
					// sent, so the user's earlier layout stays in place.
					if (grid_settings.Trim() != "###")
					{
						// The layout is kept on the user object, and the user is then sent as an
						// updated entity; buildGrid reapplies it through _setAllGridSettings.
						coh.getUser().Guisettings_consumptionmix = grid_settings;
						sendChangedUserData(EntityType.ENTITY_USER, coh.getUser(), Status.UPDATED);
					}
				}	
			}
			catch (Exception exc)
			{
				if (exc != null && exc is DataValidatingException)
					GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
                else if (exc != null && exc.InnerException != null && exc.InnerException is DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
                else
				{
					GUI_Logger.Instance.logMessage("Message: "+exc.Message+"\nStackTrace: "+exc.StackTrace);
					System.Windows.Forms.MessageBox.Show(exc.Message,"Error",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Hand);
				}
			}
		}
		
		/// <summary>
		/// Clean up any resources being used.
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


		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			Janus.Windows.GridEX.GridEXLayout cbYAxis_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			this.panel1 = new System.Windows.Forms.Panel();
			this.txtTotalPrice = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblTotalPrice = new System.Windows.Forms.Label();
			this.txtTotalFEdr = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblTotalFEdr = new System.Windows.Forms.Label();
			this.lblTotalFEsv = new System.Windows.Forms.Label();
			this.txtTotalFEsv = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblTotalKg = new System.Windows.Forms.Label();
			this.txtTotalKg = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.btnClose = new System.Windows.Forms.Button();
			this.lbInfoText = new System.Windows.Forms.Label();
			this.advTextBox2 = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.panel2 = new System.Windows.Forms.Panel();
			this.farmDatabaseHeader1 = new Lanrarex.Ixvario.UI.FarmDatabase.FarmDatabaseHeader();
			this.panel3 = new System.Windows.Forms.Panel();
			this.panel5 = new System.Windows.Forms.Panel();
			this.panel6 = new System.Windows.Forms.Panel();
			this.grid1 = new Lanrarex.Ixvario.UI.Grid.Grid();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.panel4 = new System.Windows.Forms.Panel();
			this.panel8 = new System.Windows.Forms.Panel();
			this.chart1 = new Lanrarex.Ixvario.UI.Chart.Chart();
			this.panel7 = new System.Windows.Forms.Panel();
			this.lblYAxis = new System.Windows.Forms.Label();
			this.cbYAxis = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel5.SuspendLayout();
			this.panel6.SuspendLayout();
			this.panel4.SuspendLayout();
			this.panel8.SuspendLayout();
			this.panel7.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.txtTotalPrice);
			this.panel1.Controls.Add(this.lblTotalPrice);
			this.panel1.Controls.Add(this.txtTotalFEdr);
			this.panel1.Controls.Add(this.lblTotalFEdr);
			this.panel1.Controls.Add(this.lblTotalFEsv);
			this.panel1.Controls.Add(this.txtTotalFEsv);
			this.panel1.Controls.Add(this.lblTotalKg);
			this.panel1.Controls.Add(this.txtTotalKg);
			this.panel1.Controls.Add(this.btnClose);
			this.panel1.Controls.Add(this.lbInfoText);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 648);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(1000, 48);
			this.panel1.TabIndex = 3;
			// 
			// txtTotalPrice
			// 
			this.txtTotalPrice.Cursor = System.Windows.Forms.Cursors.No;
			this.txtTotalPrice.Location = new System.Drawing.Point(860, 16);
			this.txtTotalPrice.MaxLength = 12;
			this.txtTotalPrice.Name = "txtTotalPrice";
			this.txtTotalPrice.ReadOnly = true;
			this.txtTotalPrice.Size = new System.Drawing.Size(120, 20);
			this.txtTotalPrice.TabIndex = 10;
			this.txtTotalPrice.TabStop = false;
			this.txtTotalPrice.Text = "";
			this.txtTotalPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblTotalPrice
			// 
			this.lblTotalPrice.AutoSize = true;
			this.lblTotalPrice.Location = new System.Drawing.Point(796, 16);
			this.lblTotalPrice.Name = "lblTotalPrice";
			this.lblTotalPrice.Size = new System.Drawing.Size(57, 16);
			this.lblTotalPrice.TabIndex = 9;
			this.lblTotalPrice.Text = "Total price";
			// 
			// txtTotalFEdr
			// 
			this.txtTotalFEdr.Cursor = System.Windows.Forms.Cursors.No;
			this.txtTotalFEdr.Location = new System.Drawing.Point(651, 16);
			this.txtTotalFEdr.MaxLength = 12;
			this.txtTotalFEdr.Name = "txtTotalFEdr";
			this.txtTotalFEdr.ReadOnly = true;
			this.txtTotalFEdr.Size = new System.Drawing.Size(120, 20);
			this.txtTotalFEdr.TabIndex = 8;
			this.txtTotalFEdr.TabStop = false;
			this.txtTotalFEdr.Text = "";
			this.txtTotalFEdr.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblTotalFEdr
			// 
			this.lblTotalFEdr.AutoSize = true;
			this.lblTotalFEdr.Location = new System.Drawing.Point(587, 16);
			this.lblTotalFEdr.Name = "lblTotalFEdr";
			this.lblTotalFEdr.Size = new System.Drawing.Size(60, 16);
			this.lblTotalFEdr.TabIndex = 7;
			this.lblTotalFEdr.Text = "Total  FEdr";
			// 
			// lblTotalFEsv
			// 
			this.lblTotalFEsv.AutoSize = true;
			this.lblTotalFEsv.Location = new System.Drawing.Point(381, 16);
			this.lblTotalFEsv.Name = "lblTotalFEsv";
			this.lblTotalFEsv.Size = new System.Drawing.Size(61, 16);
			this.lblTotalFEsv.TabIndex = 5;
			this.lblTotalFEsv.Text = "Total  FEsv";
			// 
			// txtTotalFEsv
			// 
			this.txtTotalFEsv.Cursor = System.Windows.Forms.Cursors.No;
			this.txtTotalFEsv.Location = new System.Drawing.Point(447, 16);
			this.txtTotalFEsv.MaxLength = 12;
			this.txtTotalFEsv.Name = "txtTotalFEsv";
			this.txtTotalFEsv.ReadOnly = true;
			this.txtTotalFEsv.Size = new System.Drawing.Size(120, 20);
			this.txtTotalFEsv.TabIndex = 4;
			this.txtTotalFEsv.TabStop = false;
			this.txtTotalFEsv.Text = "";
			this.txtTotalFEsv.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblTotalKg
			// 
			this.lblTotalKg.AutoSize = true;
			this.lblTotalKg.Location = new System.Drawing.Point(183, 16);
			this.lblTotalKg.Name = "lblTotalKg";
			this.lblTotalKg.Size = new System.Drawing.Size(49, 16);
			this.lblTotalKg.TabIndex = 3;
			this.lblTotalKg.Text = "Total Kg.";
			// 
			// txtTotalKg
			// 
			this.txtTotalKg.Cursor = System.Windows.Forms.Cursors.No;
			this.txtTotalKg.Location = new System.Drawing.Point(242, 16);
			this.txtTotalKg.MaxLength = 12;
			this.txtTotalKg.Name = "txtTotalKg";
			this.txtTotalKg.ReadOnly = true;
			this.txtTotalKg.Size = new System.Drawing.Size(120, 20);
			this.txtTotalKg.TabIndex = 2;
			this.txtTotalKg.TabStop = false;
			this.txtTotalKg.Text = "";
			this.txtTotalKg.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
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
			// lbInfoText
			// 
			this.lbInfoText.AutoSize = true;
			this.lbInfoText.ForeColor = System.Drawing.Color.Red;
			this.lbInfoText.Location = new System.Drawing.Point(8, 8);
			this.lbInfoText.Name = "lbInfoText";
			this.lbInfoText.Size = new System.Drawing.Size(0, 16);
			this.lbInfoText.TabIndex = 1;
			// 
			// advTextBox2
			// 
			this.advTextBox2.Location = new System.Drawing.Point(0, 0);
			this.advTextBox2.Name = "advTextBox2";
			this.advTextBox2.TabIndex = 0;
			this.advTextBox2.Text = "";
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.farmDatabaseHeader1);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(1000, 192);
			this.panel2.TabIndex = 4;
			// 
			// farmDatabaseHeader1
			// 
			this.farmDatabaseHeader1._BatchListboxVisible = false;
			this.farmDatabaseHeader1._ComponentListboxVisible = false;
			this.farmDatabaseHeader1._InfoHeaderText = "";
			this.farmDatabaseHeader1.BackColor = System.Drawing.Color.WhiteSmoke;
			this.farmDatabaseHeader1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.farmDatabaseHeader1.Location = new System.Drawing.Point(0, 0);
			this.farmDatabaseHeader1.Name = "farmDatabaseHeader1";
			this.farmDatabaseHeader1.Size = new System.Drawing.Size(1000, 192);
			this.farmDatabaseHeader1.TabIndex = 1;
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.panel5);
			this.panel3.Controls.Add(this.splitter1);
			this.panel3.Controls.Add(this.panel4);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel3.Location = new System.Drawing.Point(0, 192);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(1000, 456);
			this.panel3.TabIndex = 5;
			// 
			// panel5
			// 
			this.panel5.Controls.Add(this.panel6);
			this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel5.Location = new System.Drawing.Point(0, 0);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(588, 456);
			this.panel5.TabIndex = 2;
			// 
			// panel6
			// 
			this.panel6.Controls.Add(this.grid1);
			this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel6.Location = new System.Drawing.Point(0, 0);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(588, 456);
			this.panel6.TabIndex = 0;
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
			this.grid1._SetGridFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.grid1._SetGridForeColor = System.Drawing.SystemColors.WindowText;
			this.grid1._SetGridHeight = 456;
			this.grid1._SetGridLeft = 0;
			this.grid1._SetGridReadOnly = false;
			this.grid1._SetGridTop = 0;
			this.grid1._SetGridVisible = true;
			this.grid1._SetGridWidth = 588;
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
			this.grid1.Size = new System.Drawing.Size(588, 456);
			this.grid1.TabIndex = 1;
			this.grid1.Tag = "";
			// 
			// splitter1
			// 
			this.splitter1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.splitter1.Dock = System.Windows.Forms.DockStyle.Right;
			this.splitter1.Location = new System.Drawing.Point(588, 0);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(12, 456);
			this.splitter1.TabIndex = 1;
			this.splitter1.TabStop = false;
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.panel8);
			this.panel4.Controls.Add(this.panel7);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel4.Location = new System.Drawing.Point(600, 0);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(400, 456);
			this.panel4.TabIndex = 0;
			// 
			// panel8
			// 
			this.panel8.Controls.Add(this.chart1);
			this.panel8.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel8.Location = new System.Drawing.Point(0, 0);
			this.panel8.Name = "panel8";
			this.panel8.Size = new System.Drawing.Size(400, 416);
			this.panel8.TabIndex = 2;
			// 
			// chart1
			// 
			this.chart1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.chart1.Location = new System.Drawing.Point(0, 0);
			this.chart1.Name = "chart1";
			this.chart1.Size = new System.Drawing.Size(400, 416);
			this.chart1.TabIndex = 0;
			// 
			// panel7
			// 
			this.panel7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel7.Controls.Add(this.lblYAxis);
			this.panel7.Controls.Add(this.cbYAxis);
			this.panel7.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel7.Location = new System.Drawing.Point(0, 416);
			this.panel7.Name = "panel7";
			this.panel7.Size = new System.Drawing.Size(400, 40);
			this.panel7.TabIndex = 1;
			// 
			// lblYAxis
			// 
			this.lblYAxis.AutoSize = true;
			this.lblYAxis.Location = new System.Drawing.Point(8, 9);
			this.lblYAxis.Name = "lblYAxis";
			this.lblYAxis.Size = new System.Drawing.Size(39, 16);
			this.lblYAxis.TabIndex = 2;
			this.lblYAxis.Text = "Y-akse";
			// 
			// cbYAxis
			// 
			this.cbYAxis.BackColor = System.Drawing.SystemColors.Window;
			this.cbYAxis.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
			this.cbYAxis.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			cbYAxis_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImag" +
				"e /><GridLineColor>ControlText</GridLineColor><GridLineStyle>Solid</GridLineStyl" +
				"e><Font>Microsoft Sans Serif, 8.25pt</Font><AllowEdit>False</AllowEdit><ColumnH" +
				"eaders>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByBo" +
				"xVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></Gri" +
				"dEXLayoutData>";
			this.cbYAxis.DesignTimeLayout = cbYAxis_DesignTimeLayout;
			this.cbYAxis.DisplayMember = "";
			this.cbYAxis.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cbYAxis.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Center;
			this.cbYAxis.Location = new System.Drawing.Point(64, 8);
			this.cbYAxis.Name = "cbYAxis";
			this.cbYAxis.Size = new System.Drawing.Size(112, 20);
			this.cbYAxis.TabIndex = 1;
			this.cbYAxis.ValueMember = "";
			// 
			// ConsumptionOfMixesCC
			// 
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Name = "ConsumptionOfMixesCC";
			this.helpProvider1.SetShowHelp(this, true);
			this.Size = new System.Drawing.Size(1000, 696);
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.panel5.ResumeLayout(false);
			this.panel6.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.panel8.ResumeLayout(false);
			this.panel7.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Panel1 Events
		/// <summary>
		/// Close current window
		/// </summary>
		private void btnClose_Click(object sender, EventArgs e)
		{
			// The control is hidden rather than disposed, and the visibility change runs
			// OnVisibleChanged, which saves the grid layout.
			this.Hide();
		}
		#endregion

		#region private Methods
		public void setData()
		{
			try
			{
                this.helpProvider1.SetHelpKeyword(this, "Oversigtoverforbrugafalle.htm");
                doInheritedWork();
                // The header shows the screen's own title in the user's language.
                this.farmDatabaseHeader1._InfoHeaderText = string.Concat(this.hashLanguage[this.ToString()]);
				// isEditing is reset in the finally block below, so the handlers are active again
				// once setData returns.
				isEditing = true;
			}
			catch (Exception exc)
			{
				if (exc != null && exc is DataValidatingException)
					GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
                else if (exc != null && exc.InnerException != null && exc.InnerException is DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
                else
				{
					GUI_Logger.Instance.logMessage("Message: "+exc.Message+"\nStackTrace: "+exc.StackTrace);
					System.Windows.Forms.MessageBox.Show(exc.Message,"Error",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Hand);
				}
			}
			finally
			{
				isEditing = false;
			}
		}

		protected override void OnVisibleChanged(System.EventArgs e)
		{
			base.OnVisibleChanged(e);

			// Before the start form has loaded, visibility changes neither save settings nor move
			// focus.
			if (coh.StartFormIsLoaded)
			{
				if (!this.Visible)
				{
					// Hiding the control, for example with the Close button, stores the current
					// column layout.
					this.saveGridSettings();
				}
				else
				{
					farmDatabaseHeader1.cbFarms.Focus();
				}
			}
		}
		#endregion

		#region Build combo methods
		private void buildFarmCombo()
		{
			// The farm list comes from the shared header helper. Its Key field serves as both the
			// shown text and the combo value that cbFarms_TextChanged parses as a farm id.
			this.farmDatabaseHeader1.cbFarms.DropDownList.DataSource = FarmDatabaseHeaderUtil.Instance.buildFarmCombo();
			this.farmDatabaseHeader1.cbFarms.DropDownList.DisplayMember = "Key";
			this.farmDatabaseHeader1.cbFarms.DropDownList.ValueMember = "Key";
			this.farmDatabaseHeader1.cbFarms.DropDownList.RetrieveStructure();

			// Only when the list exposes more than one column is the first narrowed to 84 pixels
			// and the second hidden, so a one-column list keeps its default layout.
			if (this.farmDatabaseHeader1.cbFarms.DropDownList.Columns.Count > 1)
			{
				this.farmDatabaseHeader1.cbFarms.DropDownList.Columns[0].Width = 84;
				this.farmDatabaseHeader1.cbFarms.DropDownList.Columns[1].Visible = false;
			}
		}

		private void buildSowsList(ArrayList sowsAL)
		{
			FarmDatabaseHeaderUtil.Instance.buildSowsList(sowsAL, farmDatabaseHeader1);
		}

		private void buildGroup()
		{
			FarmDatabaseHeaderUtil.Instance.buildGroup(farmDatabaseHeader1);
		}

		private void buildPen()
		{
			FarmDatabaseHeaderUtil.Instance.buildPen(farmDatabaseHeader1);
		}

		private void buildSection()
		{
			FarmDatabaseHeaderUtil.Instance.buildSection(farmDatabaseHeader1);
		}

		private void buildDateTimePickers()
		{
			FarmDatabaseHeaderUtil.Instance.buildDateTimePickers(farmDatabaseHeader1);
		}

		#endregion Build Combo methods
		
		#region Combos  events
		private void cbFarms_TextChanged(object sender, System.EventArgs e)
		{
			// Skipped while the control fills its combos and when no farm is selected.
			if (!isEditing && ((Janus.Windows.GridEX.EditControls.MultiColumnCombo)sender).Value != null)
			{
				// The combo value must be the farm id in text form; for example, a value of "12"
				// asks the communicator for the sows of farm 12.
				int farmId = int.Parse(((Janus.Windows.GridEX.EditControls.MultiColumnCombo)sender).Value.ToString());

				ArrayList sowsAL = FarmDatabaseCommunicator.Instance.getSows(farmId);

				// A null sow list leaves the header's current sow list unchanged.
				if (sowsAL != null)
				{
					buildSowsList(sowsAL);
				}
			}
		}

		#endregion combos events

		#region grid methods
		/// <summary>
		/// Build grid
		/// </summary>
		public void buildGrid()
		{
			lock(this)
			{
				try
				{
					// Saving first keeps any column changes the user made to the old grid before
					// it is rebound and the stored layout is reapplied below.
					saveGridSettings();
				
					this.grid1._beginInit();

					// Binds to the current list object, so after btnExecute_Click replaces
					// datasourceAL this method must run again for the grid to show the new rows.
					this.grid1._SetDataSource(datasourceAL);
					this.grid1._SetGridReadOnly = true;
					this.grid1.ContextMenuLanguageAL = getGridContextLanguage();
					this.grid1._optimizeColumnWidth();

					ArrayList columnOrderAL = new ArrayList();
					columnOrderAL.AddRange(new string[]{"Mixid", "MixName", "SumKg", "SumFEsv", "SumFEdr", "SumPrice", "ProcentSumKg", "ProcentSumFEsv", "ProcentSumFEdr", "ProcentSumPrice"});
					// The default column order is set first and the user's stored settings
					// afterwards, so a saved layout overrides this order.
					this.grid1._setColumnPosition(columnOrderAL);
					this.grid1._setAllGridSettings(coh.getUser().Guisettings_consumptionmix);
					this.grid1._setupLanguageOnGrid(this.hashLanguage);

					// One viewer instance is shared by the four sum columns, while the percentage
					// columns keep the grid's default display. Each column is checked for null
					// before its viewer is set, since setting it on a missing column would throw.
					Lanrarex.Ixvario.UI.Grid.DecimalCellViewer decimalViewer = new Lanrarex.Ixvario.UI.Grid.DecimalCellViewer(1);

					if (grid1.gridControl1.Columns["SumKg"] != null)
						grid1.gridControl1.Columns["SumKg"].CellViewer = decimalViewer;
					if (grid1.gridControl1.Columns["SumFEsv"] != null)
						grid1.gridControl1.Columns["SumFEsv"].CellViewer = decimalViewer;
					if (grid1.gridControl1.Columns["SumFEdr"] != null)
						grid1.gridControl1.Columns["SumFEdr"].CellViewer = decimalViewer;
					if (grid1.gridControl1.Columns["SumPrice"] != null)
						grid1.gridControl1.Columns["SumPrice"].CellViewer = decimalViewer;

					grid1._endInit();
					this.grid1.gridControl1.UpdateDetailGrids();

					this.grid1.gridControl1.Update();
					this.grid1.gridControl1.Refresh();
				}
				catch (Exception exc)
				{
					if (exc != null && exc is DataValidatingException)
						GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
                    else if (exc != null && exc.InnerException != null && exc.InnerException is DataValidatingException)
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
                    else
					{
						GUI_Logger.Instance.logMessage("Message: "+exc.Message+"\nStackTrace: "+exc.StackTrace);
						System.Windows.Forms.MessageBox.Show(exc.Message,"Error",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Hand);
					}
				}
			}
		}
		#endregion

		#region Set Field Values
		/// <summary>
		/// Sets the values in from the result to the textbox
		/// </summary>
		/// <param name="farmDatabaseResult"></param>
		public void setFields(FarmDatabaseResult farmDatabaseResult)
		{
			// Totals are rounded to whole numbers with decimal rounding to even, so 1234.5 shows
			// as 1234 and 1235.5 shows as 1236.
			txtTotalFEdr.Text = Math.Round(Convert.ToDecimal(farmDatabaseResult.TotalFEdr), 0).ToString();
			txtTotalFEsv.Text = Math.Round(Convert.ToDecimal(farmDatabaseResult.TotalFEsv), 0).ToString();
			txtTotalKg.Text = Math.Round(Convert.ToDecimal(farmDatabaseResult.TotalKg), 0).ToString();
			txtTotalPrice.Text = Math.Round(Convert.ToDecimal(farmDatabaseResult.TotalPrice), 0).ToString(); 
		}

		/// <summary>
		/// Sets the all the textbox text value to ""
		/// </summary>
		private void clearFields()
		{
			txtTotalFEdr.Text = "";
			txtTotalFEsv.Text = "";
			txtTotalKg.Text = "";
			txtTotalPrice.Text = "";			
		}
		#endregion Set Field Values
		#region datasource methods
		private void btnExecute_Click(object sender, System.EventArgs e)
		{
			try
			{
				FarmMain.Instance.UI_timer_is_running = true;
				this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
				
				// Builds the query filter from the header's selections for the mix usage sums. A
				// null filter ends the click with no query and no message.
				FilterParameters fpCond = FarmDatabaseHeaderUtil.Instance.createParam(farmDatabaseHeader1, FARM_DB_RESULT.SUM_USAGE_MIXES);

				if (fpCond != null)
				{
					FarmDatabaseResult farmDatabaseResult = FarmDatabaseCommunicator.Instance.getData(fpCond, FARM_DB_RESULT.SUM_USAGE_MIXES); ;

					if (farmDatabaseResult != null)
					{
						// An empty result still shows the no-data notice and then carries on, so
						// the grid, totals and chart are rebuilt from the empty result.
						if (farmDatabaseResult.ResultList.Count == 0)
						{
							string indtap_txt = ClientObjectHolder.Instance.getConstText(CLIENT_LANGUAGE.CONST_NO_DATA, coh.getUser().Language);
							MessageBox.Show(indtap_txt, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
						}

						// The result's list object becomes the grid and chart source. buildGrid
						// must follow so the grid binds to it, and drawChart reads it afterwards.
						datasourceAL = farmDatabaseResult.ResultList;
						buildGrid();
						setFields(farmDatabaseResult);
						this.grid1.gridControl1.Focus();
						drawChart();
					}
					else
					{
						string indtap_txt = ClientObjectHolder.Instance.getConstText(CLIENT_LANGUAGE.CONST_NO_DATA, coh.getUser().Language);
						MessageBox.Show(indtap_txt, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
				}
				
			}
			catch (Exception exc)
			{
				// An ApplicationException gets a localized missing-search-condition notice. Every
				// exception is then written to the console, and no other message is shown.
				if (exc is ApplicationException)
				{
					string fejl_txt = ClientObjectHolder.Instance.getConstText(CLIENT_LANGUAGE.CONST_MSG_NO_SEARCH_CONDITION, ClientObjectHolder.Instance.getUser().Language);
					MessageBox.Show(fejl_txt, "", MessageBoxButtons.OK, MessageBoxIcon.Information);		
				}
				Console.Write(exc);
			}
			finally
			{
				// Runs on every path, so the wait cursor and the timer flag never stay set after a
				// query.
				this.Cursor = System.Windows.Forms.Cursors.Default;
				FarmMain.Instance.UI_timer_is_running = false;
			}
		}
		
		public void drawChart()
		{
            try
            {
                // Clearing first means each redraw starts with no values, legends or tags.
                this.chart1.chartfx.ClearData(SoftwareFX.ChartFX.ClearDataFlag.AllData);

                SoftwareFX.ChartFX.TitleDockable ct = new SoftwareFX.ChartFX.TitleDockable();
                ct.Font = new System.Drawing.Font("Arial", (float)9.75, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
                ct.TextColor = Color.Black;
                this.chart1.chartfx.Titles.AddRange(new SoftwareFX.ChartFX.TitleDockable[] {ct});

                // The y-axis title is the chosen measure's localized text, which is also the text
                // the loop below compares against.
                if (cbYAxis.Value != null)
                    this.chart1.chartfx.AxisY.Title.Text = cbYAxis.Value.ToString();

                this.chart1.chartfx.AxisX.Title.Text = coh.getConstText(CLIENT_LANGUAGE.MIX, ClientObjectHolder.Instance.getUser().Language);

                this.chart1.chartfx.Gallery = SoftwareFX.ChartFX.Gallery.Bar;

                ArrayList datasourceAL_clone = new ArrayList();

                // Each row is copied into a separate list under the source list's lock, and the
                // chart is then filled from that copy.
                lock (datasourceAL.SyncRoot)
                {
                    for (int i = 0; i < datasourceAL.Count; i++)
                    {
                        // Every row is cast to ResultMixSum, so a result list holding any
                        // other type throws here and ends in the error message below.
                        ResultMixSum rcs = (ResultMixSum)datasourceAL[i];
                        datasourceAL_clone.Add(rcs);
                    }
                }

                // Values and points are opened together here and closed together after the loop,
                // so the value, legend and tag writes all happen in one data pass.
                this.chart1.chartfx.OpenData(SoftwareFX.ChartFX.COD.Values, 1, -1);
                this.chart1.chartfx.OpenData(SoftwareFX.ChartFX.COD.Points, 1, -1);
                int y = 0;

                lock (datasourceAL_clone.SyncRoot)
                {
                    for (int i = 0; i < datasourceAL_clone.Count; i++)
                    {
                        ResultMixSum rcs = (ResultMixSum)datasourceAL_clone[i];
                        // The combo value is matched against the same localized texts that
                        // build_Y_Axis put into the list, so one branch applies as long as the
                        // user's language is unchanged since the list was built. With no match, no
                        // value is written.
                        if (cbYAxis.Value.ToString() == ClientObjectHolder.Instance.getConstText(CLIENT_LANGUAGE.CONST_KG, coh.getUser().Language))
                        {
                            // Values of zero or below are skipped and the point keeps no value, so
                            // an entry with no consumption shows as a gap rather than a zero
                            // bar.
                            if (rcs.SumKg > 0)
                                this.chart1.chartfx.Value[1, y] = rcs.SumKg;
                        }
                        else if (cbYAxis.Value.ToString() == ClientObjectHolder.Instance.getConstText(CLIENT_LANGUAGE.CONST_FESV, coh.getUser().Language))
                        {
                            if (rcs.SumFEsv > 0)
                                this.chart1.chartfx.Value[1, y] = rcs.SumFEsv;
                        }
                        else if (cbYAxis.Value.ToString() == ClientObjectHolder.Instance.getConstText(CLIENT_LANGUAGE.CONST_FEDR, coh.getUser().Language))
                        {
                            if (rcs.SumFEdr > 0)
                                this.chart1.chartfx.Value[1, y] = rcs.SumFEdr;
                        }
                        else if (cbYAxis.Value.ToString() == ClientObjectHolder.Instance.getConstText(CLIENT_LANGUAGE.CONST_PRICE, coh.getUser().Language))
                        {
                            if (rcs.SumPrice > 0)
                                this.chart1.chartfx.Value[1, y] = rcs.SumPrice;
                        }


                        // Legend and tag are set for every row, including rows whose value was
                        // skipped, so point y always maps to that row's Mixid and y ends as the
                        // row count.
                        this.chart1.chartfx.Legend[y] = rcs.Mixid.ToString();
                        this.chart1.chartfx.Point[y].Tag = rcs.Mixid.ToString();

                        y++;
                    }
                }
                
                // With one to seven rows, the remaining points up to index 7 of series 0 get 1e108
                // as both initial and current value; for example, 3 rows fill points 3 to 7. With
                // no rows, or with eight or more, nothing is padded.
                if (y < 8 && y > 0)
                {
                    for (int i = y; i < 8; i++)
                    {
                        this.chart1.chartfx.IniValue[0, i] = 1e108;
                        this.chart1.chartfx.Value[0, i] = 1e108;
                    }
                }

                this.chart1.chartfx.Volume = 100;
                this.chart1.chartfx.CloseData(SoftwareFX.ChartFX.COD.Values);
                this.chart1.chartfx.CloseData(SoftwareFX.ChartFX.COD.Points);
                this.chart1.chartfx.Border = true;
                this.chart1.chartfx.BorderEffect = SoftwareFX.ChartFX.BorderEffect.Raised;
                this.chart1.chartfx.Grid = SoftwareFX.ChartFX.ChartGrid.Horizontal;
                this.chart1.chartfx.MultipleColors = true;
            }
            catch (Exception exc)
            {
                if (exc != null && exc is DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
                else if (exc != null && exc.InnerException != null && exc.InnerException is DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + exc.Message + "\nStackTrace: " + exc.StackTrace);
                    System.Windows.Forms.MessageBox.Show(exc.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                }
            }
        }
		#endregion datasource methods

		#region events *********


		/// <summary>
		/// Redraws only outside the setup phase, from datasourceAL as it stands, without a new
		/// query.
		/// </summary>
		private void cbYAxis_TextChanged(object sender, System.EventArgs e)
		{
			if (!this.isEditing)
				this.drawChart();
		}

		#endregion events ****
		#region other methods
		private void build_Y_Axis()
		{
			// Each entry uses the same localized text as key and value, so the combo value is the
			// display text that drawChart compares.
			ArrayList altype__AL = new ArrayList();
			altype__AL.Add(new DictionaryEntry(ClientObjectHolder.Instance.getConstText(CLIENT_LANGUAGE.CONST_KG, coh.getUser().Language), ClientObjectHolder.Instance.getConstText(CLIENT_LANGUAGE.CONST_KG, coh.getUser().Language)));
			altype__AL.Add(new DictionaryEntry(ClientObjectHolder.Instance.getConstText(CLIENT_LANGUAGE.CONST_FESV, coh.getUser().Language), ClientObjectHolder.Instance.getConstText(CLIENT_LANGUAGE.CONST_FESV, coh.getUser().Language)));
			altype__AL.Add(new DictionaryEntry(ClientObjectHolder.Instance.getConstText(CLIENT_LANGUAGE.CONST_FEDR, coh.getUser().Language), ClientObjectHolder.Instance.getConstText(CLIENT_LANGUAGE.CONST_FEDR, coh.getUser().Language)));
			altype__AL.Add(new DictionaryEntry(ClientObjectHolder.Instance.getConstText(CLIENT_LANGUAGE.CONST_PRICE, coh.getUser().Language), ClientObjectHolder.Instance.getConstText(CLIENT_LANGUAGE.CONST_PRICE, coh.getUser().Language)));

			cbYAxis.DropDownList.DataSource = altype__AL;
			cbYAxis.DropDownList.DisplayMember = "Key";
			cbYAxis.DropDownList.ValueMember = "Key";
			cbYAxis.DropDownList.RetrieveStructure();
			// The Key column fills the combo's width, and the Value column, which holds the same
			// text, is hidden.
			cbYAxis.DropDownList.Columns[0].Width = this.cbYAxis.Width;
			cbYAxis.DropDownList.Columns[1].Visible = false;

			// Kg is the preset measure. Because isEditing is set during construction, this
			// assignment does not redraw the chart.
			cbYAxis.Value = ClientObjectHolder.Instance.getConstText(CLIENT_LANGUAGE.CONST_KG, coh.getUser().Language);
		}
		#endregion other methods
	}
}
