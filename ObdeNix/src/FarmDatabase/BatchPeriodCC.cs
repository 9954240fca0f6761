/*
 * Shows, for the component batches chosen in the header, which groups were fed from them and over
 * which days, as a grid and a Gantt chart. The constructor sets up the header, attaches its
 * handlers and binds an empty grid, with isEditing suppressing the change handlers while the
 * header lists are filled. Choosing a farm loads its components, and the batch button loads the
 * batches of the first chosen component. Execute queries the server, replaces datasourceAL,
 * rebinds the grid, fills the totals and redraws the chart from that list. The grid layout is
 * saved to the user's settings before every rebind and whenever the control is hidden.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using FarmDatabase.SharedClasses;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.Util;
using System.Drawing;
using Lanrarex.Ixvario.UI.Grid;
using Lanrarex.Ixvario.UI.ComInterface;

namespace Lanrarex.Ixvario.UI.FarmDatabase
{
	/// <summary>
	/// Batch period: for the chosen component batches, the groups that were fed from each batch
	/// and over which days. The grid lists one row per group and interval, the Gantt chart shows
	/// each group's feeding period.
	/// </summary>
	public class BatchPeriodCC: Lanrarex.Ixvario.UI.Data.SuperCC
	{
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Label lbInfoText;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.Panel panel2;
		public FarmDatabaseHeader farmDatabaseHeader1;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Panel panel6;
        public Grid.Grid grid1;
		private System.ComponentModel.Container components = null;
        public Chart.Chart chart1 = null;
		/// <summary>
		/// While true, cbFarms_TextChanged and listBoxComponentID_SelectedIndexChanged do nothing;
		/// the constructor holds it true only while filling the header lists, and its finally block
		/// resets it even when filling fails.
		/// </summary>
		private bool isEditing = false;
		public Lanrarex.Ixvario.UI.Data.AdvTextBox txtAveragePigCount;
		public System.Windows.Forms.Label lblAveragePigCount;
		public System.Windows.Forms.Label lblFeedingDays;
        public System.Windows.Forms.Label lblAverageWeight;
		public Lanrarex.Ixvario.UI.Data.AdvTextBox txtAverageWeight;
		public Lanrarex.Ixvario.UI.Data.AdvTextBox txtFeedingDays;

        /// <summary>
        /// Holds the rows of the last query as ComponentBatch items; both the grid and drawChart
        /// read it. btnExecute_Click replaces the whole list instead of refilling it, so buildGrid
        /// must run again after each replacement to rebind.
        /// </summary>
        public System.Collections.ArrayList datasourceAL = new System.Collections.ArrayList();

		public BatchPeriodCC() : base()
		{
			InitializeComponent();

			chart1.setSilverGradient();

			// A batch period is asked for by component and batch, not by section, pen or sow.
			farmDatabaseHeader1._ComponentListboxVisible = true; 
			farmDatabaseHeader1._ComponentListboxCanMultiSelect = false;
			farmDatabaseHeader1._BatchListboxVisible = true;
			farmDatabaseHeader1._BatchListboxCanMultiSelect = true;
			farmDatabaseHeader1._BatchInfoListBoxVisible = false;
			farmDatabaseHeader1._SectionSelectionVisible = false;
			farmDatabaseHeader1._PenSelectionVisible	 = false;
			farmDatabaseHeader1._SowListboxVisible = false;
			farmDatabaseHeader1._SumPerPigCheckboxVisible = false;
			farmDatabaseHeader1._ShowDayWeekMonthBox = true;
			// The handlers are attached after InitializeComponent because the header's controls do
			// not exist before it.
			farmDatabaseHeader1.cbFarms.TextChanged += new System.EventHandler(this.cbFarms_TextChanged);
			farmDatabaseHeader1.btnExecute.Click += new System.EventHandler(this.btnExecute_Click);
			farmDatabaseHeader1.btnGetBatch.Click += new System.EventHandler(this.btnGetBatch_Click);
			farmDatabaseHeader1.listBoxComponentID.SelectedIndexChanged += new System.EventHandler(this.listBoxComponentID_SelectedIndexChanged);

			try
			{
				datasourceAL.Clear();
				doInheritedWork();
				// Binding the still-empty list sets up columns, positions and the user's saved
				// layout before any query has run.
				buildGrid();
				clearFields();
				// isEditing is set before the header lists are filled, so the change handlers
				// above ignore events that filling them causes.
				isEditing = true;

				buildFarmCombo();
				FarmDatabaseHeaderUtil.Instance.buildPen(farmDatabaseHeader1);
				FarmDatabaseHeaderUtil.Instance.buildSection(farmDatabaseHeader1);
				FarmDatabaseHeaderUtil.Instance.buildGroup(farmDatabaseHeader1);
				FarmDatabaseHeaderUtil.Instance.buildDateTimePickers(farmDatabaseHeader1);
				chart1.chartfx.ClearData(SoftwareFX.ChartFX.ClearDataFlag.LibDlg);
			}
			catch (Exception ex){
                // A validation error, thrown directly or wrapped one level deep as InnerException,
                // gets the translated message; any other error is logged with its stack trace and
                // shown as it is. Every try block here handles errors the same way.
                if (ex != null && ex is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
			}
			finally
			{
				isEditing = false;
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.txtAveragePigCount = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblAveragePigCount = new System.Windows.Forms.Label();
			this.lblFeedingDays = new System.Windows.Forms.Label();
			this.lblAverageWeight = new System.Windows.Forms.Label();
			this.txtAverageWeight = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.txtFeedingDays = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.btnClose = new System.Windows.Forms.Button();
			this.lbInfoText = new System.Windows.Forms.Label();
			this.button1 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.panel2 = new System.Windows.Forms.Panel();
            this.farmDatabaseHeader1 = new Lanrarex.Ixvario.UI.FarmDatabase.FarmDatabaseHeader();
			this.panel3 = new System.Windows.Forms.Panel();
			this.panel5 = new System.Windows.Forms.Panel();
			this.panel6 = new System.Windows.Forms.Panel();
			this.grid1 = new Lanrarex.Ixvario.UI.Grid.Grid();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.panel4 = new System.Windows.Forms.Panel();
			this.chart1 = new Lanrarex.Ixvario.UI.Chart.Chart();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel5.SuspendLayout();
			this.panel6.SuspendLayout();
			this.panel4.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.txtAveragePigCount);
			this.panel1.Controls.Add(this.lblAveragePigCount);
			this.panel1.Controls.Add(this.lblFeedingDays);
			this.panel1.Controls.Add(this.lblAverageWeight);
			this.panel1.Controls.Add(this.txtAverageWeight);
			this.panel1.Controls.Add(this.txtFeedingDays);
			this.panel1.Controls.Add(this.btnClose);
			this.panel1.Controls.Add(this.lbInfoText);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 584);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(1024, 48);
			this.panel1.TabIndex = 3;
			// 
			// txtAveragePigCount
			// 
			this.txtAveragePigCount.Cursor = System.Windows.Forms.Cursors.No;
			this.txtAveragePigCount.Location = new System.Drawing.Point(504, 15);
			this.txtAveragePigCount.MaxLength = 12;
			this.txtAveragePigCount.Name = "txtAveragePigCount";
			this.txtAveragePigCount.ReadOnly = true;
			this.txtAveragePigCount.Size = new System.Drawing.Size(120, 20);
			this.txtAveragePigCount.TabIndex = 26;
			this.txtAveragePigCount.TabStop = false;
			this.txtAveragePigCount.Text = "";
			this.txtAveragePigCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblAveragePigCount
			// 
			this.lblAveragePigCount.AutoSize = true;
			this.lblAveragePigCount.Location = new System.Drawing.Point(416, 18);
			this.lblAveragePigCount.Name = "lblAveragePigCount";
			this.lblAveragePigCount.Size = new System.Drawing.Size(76, 16);
			this.lblAveragePigCount.TabIndex = 24;
			this.lblAveragePigCount.Text = "Avg. pig count";
			// 
			// lblFeedingDays
			// 
			this.lblFeedingDays.AutoSize = true;
			this.lblFeedingDays.Location = new System.Drawing.Point(640, 
				18);
			this.lblFeedingDays.Name = "lblFeedingDays";
			this.lblFeedingDays.Size = new System.Drawing.Size(72, 16);
			this.lblFeedingDays.TabIndex = 23;
			this.lblFeedingDays.Text = "Feeding days";
			// 
			// lblAverageWeight
			// 
			this.lblAverageWeight.AutoSize = true;
			this.lblAverageWeight.Location = new System.Drawing.Point(
				184, 18);
			this.lblAverageWeight.Name = "lblAverageWeight";
			this.lblAverageWeight.Size = new System.Drawing.Size(63, 16);
			this.lblAverageWeight.TabIndex = 22;
			this.lblAverageWeight.Text = "Avg. weight";
			// 
			// txtAverageWeight
			// 
			this.txtAverageWeight.Cursor = System.Windows.Forms.Cursors.No;
			this.txtAverageWeight.Location = new System.Drawing.Point(
				264, 15);
			this.txtAverageWeight.MaxLength = 12;
			this.txtAverageWeight.Name = "txtAverageWeight";
			this.txtAverageWeight.ReadOnly = true;
			this.txtAverageWeight.Size = new System.Drawing.Size(120, 20);
			this.txtAverageWeight.TabIndex = 21;
			this.txtAverageWeight.TabStop = false;
			this.txtAverageWeight.Text = "";
			this.txtAverageWeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// txtFeedingDays
			// 
			this.txtFeedingDays.Cursor = System.Windows.Forms.Cursors.No;
			this.txtFeedingDays.Location = new System.Drawing.Point(728, 15);
			this.txtFeedingDays.MaxLength = 12;
			this.txtFeedingDays.Name = "txtFeedingDays";
			this.txtFeedingDays.ReadOnly = true;
			this.txtFeedingDays.Size = new System.Drawing.Size(120, 20);
			this.txtFeedingDays.TabIndex = 25;
			this.txtFeedingDays.TabStop = false;
			this.txtFeedingDays.Text = "";
			this.txtFeedingDays.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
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
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(0, 0);
			this.button1.Name = "button1";
			this.button1.TabIndex = 0;
			// 
			// button2
			// 
			this.button2.Location = new System.Drawing.Point(0, 0);
			this.button2.Name = "button2";
			this.button2.TabIndex = 0;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.farmDatabaseHeader1);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(1024, 192);
			this.panel2.TabIndex = 4;
			// 
			// farmDatabaseHeader1
			// 
			this.farmDatabaseHeader1._BatchListboxVisible = true;
			this.farmDatabaseHeader1._ComponentListboxVisible = true;
			this.farmDatabaseHeader1._InfoHeaderText = "";
			this.farmDatabaseHeader1.BackColor = System.Drawing.Color.WhiteSmoke;
			this.farmDatabaseHeader1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.farmDatabaseHeader1.Location = new System.Drawing.Point(0, 0);
			this.farmDatabaseHeader1.Name = "farmDatabaseHeader1";
			this.farmDatabaseHeader1.Size = new System.Drawing.Size(1024, 192);
			this.farmDatabaseHeader1.TabIndex = 0;
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.panel5);
			this.panel3.Controls.Add(this.splitter1);
			this.panel3.Controls.Add(this.panel4);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel3.Location = new System.Drawing.Point(0, 192);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(1024, 392);
			this.panel3.TabIndex = 5;
			// 
			// panel5
			// 
			this.panel5.Controls.Add(this.panel6);
			this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel5.Location = new System.Drawing.Point(0, 0);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(617, 392);
			this.panel5.TabIndex = 2;
			// 
			// panel6
			// 
			this.panel6.Controls.Add(this.grid1);
			this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel6.Location = new System.Drawing.Point(0, 0);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(617, 392);
			this.panel6.TabIndex = 0;
			// 
			// grid1
			// 
			this.grid1.BackColor = System.Drawing.Color.WhiteSmoke;
			this.grid1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grid1.Location = new System.Drawing.Point(0, 0);
			this.grid1.Name = "grid1";
			this.grid1.ScroolGridToLeftWhenLostFocus = false;
			this.grid1.Size = new System.Drawing.Size(617, 392);
			this.grid1.TabIndex = 3;
			this.grid1.Tag = "";
			this.grid1._AllowColumnnOrder = true;
			this.grid1._AllowColumnnSort = true;
			this.grid1._AllowColumnResize = true;
			this.grid1._InsertRowVisible = false;
			this.grid1._MayDeleteRow = true;
			this.grid1._RowHeight = 16;
			this.grid1._SetGridBackColor = System.Drawing.SystemColors.Window;
			this.grid1._SetGridFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.grid1._SetGridForeColor = System.Drawing.SystemColors.WindowText;
			this.grid1._SetGridHeight = 392;
			this.grid1._SetGridLeft = 0;
			this.grid1._SetGridReadOnly = false;
			this.grid1._SetGridTop = 0;
			this.grid1._SetGridVisible = true;
			this.grid1._SetGridWidth = 617;
			this.grid1._SetGridWordWrap = true;
			this.grid1._SetRowMaxHeight = -1;
			this.grid1._SetRowMinHeight = 0;
			this.grid1._ShowColumnRowGroupBox = false;
			this.grid1._ShowContextmenu = true;
			this.grid1._ShowLogControls = false;
			// 
			// splitter1
			// 
			this.splitter1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.splitter1.Dock = System.Windows.Forms.DockStyle.Right;
			this.splitter1.Location = new System.Drawing.Point(617, 0);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(7, 392);
			this.splitter1.TabIndex = 1;
			this.splitter1.TabStop = false;
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.chart1);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel4.Location = new System.Drawing.Point(624, 0);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(400, 392);
			this.panel4.TabIndex = 0;
			// 
			// chart1
			// 
			this.chart1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.chart1.Location = new System.Drawing.Point(0, 0);
			this.chart1.Name = "chart1";
			this.chart1.Size = new System.Drawing.Size(400, 392);
			this.chart1.TabIndex = 0;
			// 
			// BatchPeriodCC
			// 
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Name = "BatchPeriodCC";
			this.helpProvider1.SetShowHelp(this, true);
			this.Size = new System.Drawing.Size(1024, 632);
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.panel5.ResumeLayout(false);
			this.panel6.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Sets the help topic and the header title; the title is looked up in hashLanguage by this
		/// control's ToString(), and string.Concat turns a null entry into an empty title.
		/// </summary>
		public void setData()
		{	   
			try
			{
				helpProvider1.SetHelpKeyword (this, "Oversigtoverholdperiode.htm");
				doInheritedWork();
				// The header shows the screen's own title in the user's language.
				farmDatabaseHeader1._InfoHeaderText = string.Concat(this.hashLanguage[this.ToString()]);
			}
			catch (Exception ex){
                if (ex != null && ex is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
			}
		}

		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			// Until the start form is loaded, visibility changes are ignored, so no layout is
			// written during startup; afterwards hiding saves the grid layout and showing puts
			// focus on the farm combo.
			if (coh.StartFormIsLoaded)
			{
				if (!this.Visible)
				{
					saveGridSettings();
				}
				else
				{
					farmDatabaseHeader1.cbFarms.Focus();
				}
			}
		}

		/// <summary>
		/// Stores the grid's column layout in the user's batch-period setting and sends the user as
		/// changed. buildGrid calls it first, so the layout of the previous result survives the
		/// rebind.
		/// </summary>
		private void saveGridSettings()
		{
			try
			{
				// Without a user there is nowhere to keep the layout, so nothing is saved.
				if (grid1 != null && coh != null && coh.getUser() != null)
				{
					string sg = grid1._getAllColumnSettings();
					// A value of only "###" counts as an empty layout and is not saved.
					if (sg.Trim() != "###")
					{
						coh.getUser().Guisettings_batchperiod = sg;
						sendChangedUserData (Lanrarex.Ixvario.PDBServer.BusinessEntities.EntityType.USER,coh.getUser(),Lanrarex.Ixvario.PDBServer.BusinessEntities.Status.CHANGED);
					}
				}
			}     	
			catch (Exception ex)
			{
                if (ex != null && ex is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
			}
		}

		private void buildFarmCombo()
		{
			// The farm entry's Key is both shown and used as the value; cbFarms_TextChanged parses
			// that value as the farm id.
			farmDatabaseHeader1.cbFarms.DropDownList.DataSource = FarmDatabaseHeaderUtil.Instance.buildFarmCombo();    
			farmDatabaseHeader1.cbFarms.DropDownList.DisplayMember = "Key";
			farmDatabaseHeader1.cbFarms.DropDownList.ValueMember = "Key";
			farmDatabaseHeader1.cbFarms.DropDownList.RetrieveStructure();
			// Only when a second column exists is it hidden and the first set to width 84; a
			// single-column source is left as bound.
			if (farmDatabaseHeader1.cbFarms.DropDownList.Columns.Count > 1)
			{
				farmDatabaseHeader1.cbFarms.DropDownList.Columns[0].Width = 84;
				farmDatabaseHeader1.cbFarms.DropDownList.Columns[1].Visible = false; 
			}
		}

		/// <summary>
		/// A chosen farm fills the component list, from which the batches are fetched.
		/// </summary>
		private void cbFarms_TextChanged(object sender, System.EventArgs e)
		{
			// A null Value means no farm is chosen; otherwise int.Parse expects the value to be a
			// numeric farm id.
			if (!isEditing && ((Janus.Windows.GridEX.EditControls.MultiColumnCombo)sender).Value != null)
			{
				int farmId = int.Parse(((Janus.Windows.GridEX.EditControls.MultiColumnCombo)sender).Value.ToString());
				ArrayList componentAL = FarmDatabaseCommunicator.Instance.getComponents(farmId);
				// A null component list leaves the list that is already shown in place.
				if (componentAL != null)
				{
					FarmDatabaseHeaderUtil.Instance.buildComponentList(componentAL, farmDatabaseHeader1);
				}		
			}
		}

		/// <summary>
		/// Rebinds the grid to datasourceAL. It saves the current layout, binds, drops the interval
		/// column and sets the default column order. It then applies the user's stored layout,
		/// translates the headers and sets the date and one-decimal viewers.
		/// </summary>
		public void buildGrid()
		{
			// drawChart takes the same lock, so a rebind and a chart redraw never overlap on this
			// control.
			lock(this)
			{
				try
				{
					saveGridSettings();
					grid1._beginInit();

					grid1._SetDataSource(datasourceAL);
					grid1._SetGridReadOnly = true;
					grid1.ContextMenuLanguageAL = getGridContextLanguage();
					grid1._optimizeColumnWidth();

					// The interval number is only used for grouping on the server.
					grid1._RemoveColumn("TimeInterval");

					ArrayList cpAL = new ArrayList();
					cpAL.AddRange(new string[] { "Date", "Group", "PigCount", "AvgWeight", "GroupStartDate", "GroupEndDate" });
					grid1._setColumnPosition(cpAL);
					// The stored layout is applied after the default order, so a user's own column
					// order wins over it.
					grid1._setAllGridSettings(this.coh.getUser().Guisettings_batchperiod);
					grid1._setupLanguageOnGrid(hashLanguage);

					foreach (string dateColumn in new string[] { "Date", "GroupStartDate", "GroupEndDate" })
					{
						// Viewers are set only on columns that exist, so a missing column does not
						// throw.
						if (grid1.gridControl1.Columns[dateColumn] != null)
							grid1.gridControl1.Columns[dateColumn].CellViewer = new DateTimeViewer(DATE_TIME_VIEWER_FORMAT.DATE);
					}
					if (grid1.gridControl1.Columns["AvgWeight"] != null)
						grid1.gridControl1.Columns["AvgWeight"].CellViewer = new DecimalCellViewer(1);

					grid1._endInit();
					grid1.gridControl1.Update();
					grid1.gridControl1.Refresh();
				} 
				catch (Exception ex)
				{
                if (ex != null && ex is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
				}
			}
		}

		/// <summary>
		/// Each total is rounded to one decimal place; for example, a TotalKg of 87.46 is shown as
		/// 87.5.
		/// </summary>
		public void setFields(FarmDatabaseResult farmDatabaseResult)
		{
			// As for the group period, the generic result totals carry the weight, the pig count
			// and the feeding days.
			this.txtAverageWeight.Text = Math.Round(Convert.ToDecimal(farmDatabaseResult.TotalKg), 1).ToString();
			this.txtAveragePigCount.Text = Math.Round(Convert.ToDecimal(farmDatabaseResult.TotalFEsv), 1).ToString();
			this.txtFeedingDays.Text = Math.Round(Convert.ToDecimal(farmDatabaseResult.TotalFEdr), 1).ToString();
		}

		private void clearFields()
		{
			this.txtAverageWeight.Text= "";
			this.txtAveragePigCount.Text = "";
			this.txtFeedingDays.Text = "";
		}

		private void btnExecute_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The timer flag and wait cursor are reset in finally, also when the query throws.
				FarmMain.Instance.UI_timer_is_running = true;
				this.Cursor = Cursors.WaitCursor;

				// When createParam returns null, nothing further happens here.
				FilterParameters filter = FarmDatabaseHeaderUtil.Instance.createParam(farmDatabaseHeader1, FARM_DB_RESULT.COMPONENTBATCH_PERIOD);
				if (filter != null)
				{
					FarmDatabaseResult data = FarmDatabaseCommunicator.Instance.getData(filter, FARM_DB_RESULT.COMPONENTBATCH_PERIOD);
					if (data != null)
					{
						// An empty result shows the message but is still bound, so the grid and
						// totals show it and the chart is cleared.
						if (data.ResultList.Count == 0)
						{
							string mess= ClientObjectHolder.Instance.getConstText(CLIENT_LANGUAGE.INFO_NO_DATA, coh.getUser().Language);
							MessageBox.Show(mess, "",MessageBoxButtons.OK, MessageBoxIcon.Information);
						}
						// The list must be replaced before buildGrid and drawChart, since both
						// read datasourceAL.
						datasourceAL = data.ResultList;								
						buildGrid();
						setFields(data);
						grid1.gridControl1.Focus();
						drawChart();
					}
					else
					{
						string mess = ClientObjectHolder.Instance.getConstText(CLIENT_LANGUAGE.INFO_NO_DATA, coh.getUser().Language);
						MessageBox.Show(mess, "",MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
				}
			}
			catch (Exception ex)
			{
				// Only an ApplicationException gets a message box; any other exception is written
				// to the console only.
				if (ex is ApplicationException)
				{
					string mess= ClientObjectHolder.Instance.getConstText(CLIENT_LANGUAGE.INFO_ETC, ClientObjectHolder.Instance.getUser().Language);
					MessageBox.Show(mess, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				Console.Write(ex);
			}
			finally
			{
				this.Cursor = Cursors.Default;
				FarmMain.Instance.UI_timer_is_running = false;
			}
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			// Hiding raises OnVisibleChanged, which saves the grid layout.
			this.Hide();
		}

		/// <summary>
		/// Fetches the batches of the first chosen component into the batch list.
		/// </summary>
		private void btnGetBatch_Click(object sender, System.EventArgs e)
		{
			// Only the first non-blank selected component counts; getId turns its list text into
			// the id, and -1 stays when none is selected.
			int id = -1;
			foreach (string s in farmDatabaseHeader1.listBoxComponentID.SelectedItems)
			{
				if (s.Trim().Length > 0)
				{
					id = FarmDatabaseHeaderUtil.Instance.getId(s.Trim());
					break;
				}
			}

			if (id != -1)
			{
				int farmId = FarmDatabaseHeaderUtil.Instance.getFarmID(farmDatabaseHeader1);
				ArrayList batchAL = FarmDatabaseCommunicator.Instance.getComponentBatch(farmId, id);
				if (batchAL != null)
				{
					FarmDatabaseHeaderUtil.Instance.buildBatchList(batchAL, farmDatabaseHeader1);    
				}
				else
				{
					string mess= ClientObjectHolder.Instance.getConstText(CLIENT_LANGUAGE.INFO_NO_BATCH_FOUND, coh.getUser().Language);
					MessageBox.Show(mess, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}   
			}
			else
			{
				string mess= ClientObjectHolder.Instance.getConstText(CLIENT_LANGUAGE.INFO_COMPONENT_NOT_SELECTED, coh.getUser().Language);
				MessageBox.Show(mess, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		private void listBoxComponentID_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The batches listed belong to the component chosen before.
			if (!isEditing)
			{
				farmDatabaseHeader1.listBoxBatchNo.Items.Clear();
			}
		}

		/// <summary>
		/// Gantt chart with one bar per group from its first to its last feeding day; a group
		/// that shows up in several rows is drawn once.
		/// </summary>
		public void drawChart()
		{
			lock(this)
			{
				try
				{
					chart1.chartfx.ClearData(SoftwareFX.ChartFX.ClearDataFlag.LibDlg);

					SoftwareFX.ChartFX.TitleDockable tit = new SoftwareFX.ChartFX.TitleDockable();
					tit.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
					tit.TextColor = System.Drawing.Color.Black;
					// The earlier title is removed first; ClearData(LibDlg) keeps the titles.
					chart1.chartfx.Titles.Clear();
					chart1.chartfx.Titles.AddRange(new SoftwareFX.ChartFX.TitleDockable[] { tit});
					chart1.chartfx.AxisY.Title.Text = coh.getConstText(CLIENT_LANGUAGE.GROUP_PERIOD_Y_AXIS, ClientObjectHolder.Instance.getUser().Language);
					chart1.chartfx.Gallery = SoftwareFX.ChartFX.Gallery.Gantt;

					// These start values are passed by any real date, so the first group sets both
					// bounds; they reach the axis only when at least one group was drawn.
					System.DateTime minDate = new System.DateTime(3000, 1, 1);
					System.DateTime maxDate = new System.DateTime(2000, 1, 1);
					ArrayList groups = new ArrayList();

					chart1.chartfx.OpenData(SoftwareFX.ChartFX.COD.Values, 1, -1);
					chart1.chartfx.AxisY.LabelsFormat.Format = SoftwareFX.ChartFX.AxisFormat.DateTime;
					chart1.chartfx.AxisY.LabelsFormat.CustomFormat = "d";
					// The list's SyncRoot is held while iterating.
					lock (datasourceAL.SyncRoot)
					{
						foreach (ComponentBatch cb in datasourceAL)
						{
							// Only a group's first row sets its bar; later rows for the same group
							// are skipped even if their dates differ.
							if (groups.Contains(cb.Group))
								continue;
							// The point index is the number of groups seen so far, so bars get 0,
							// 1, 2 in order of first appearance.
							int point = groups.Count;
							groups.Add(cb.Group);
							chart1.chartfx.Legend[point] = "" + cb.Group;
							// Gantt bar ends are exclusive, so one day is added to the end date.
							chart1.chartfx.IniValue[0, point] = cb.GroupStartDate.ToOADate();
							chart1.chartfx.Value[0, point] = cb.GroupEndDate.AddDays(1).ToOADate();
							// The axis range follows the inclusive end dates, not the bar ends
							// that have one day added.
							if (cb.GroupStartDate < minDate)
								minDate = cb.GroupStartDate;
							if (cb.GroupEndDate > maxDate)
								maxDate = cb.GroupEndDate;
						}
					}
					chart1.chartfx.CloseData(SoftwareFX.ChartFX.COD.Values);
					chart1.chartfx.Border = true;
					chart1.chartfx.BorderEffect = SoftwareFX.ChartFX.BorderEffect.Emboss;
					chart1.chartfx.Grid = SoftwareFX.ChartFX.ChartGrid.Horizontal;
					chart1.chartfx.MultipleColors = true;
					// With no groups the axis range keeps its earlier limits.
					if (groups.Count > 0)
					{
						// The axis starts one day before the earliest start and ends two days
						// after the latest end, one day past the widest bar end; groups from 3 to
						// 10 March give an axis from 2 to 12 March.
						chart1.chartfx.AxisY.Min = minDate.AddDays(-1).ToOADate();
						chart1.chartfx.AxisY.Max = maxDate.AddDays(2).ToOADate();
					}
					chart1.chartfx.Refresh();
				}
				catch (Exception ex)
				{
                if (ex != null && ex is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
				}
			}
		}
	}
}
