/*
 * A Windows Forms control that looks up group-period data for one farm and shows it three ways: a
 * grid with a batch detail grid under each row, three rounded summary boxes, and a Gantt chart of
 * component batch date spans. The header fills the farm combo; picking a farm loads its sows and
 * components, and picking a component lets the user fetch its batches. Execute builds a filter
 * from the header and fetches a FarmDatabaseResult, whose ResultList replaces datasourceAL, before
 * the grid, fields and chart are rebuilt in that order. datasourceAL is state shared by buildGrid,
 * drawChart, the date helpers and detail-row creation. isEditing mutes header events while the
 * code fills controls, and the grid layout is written back to the user's settings whenever the
 * grid is rebuilt or the control is hidden.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using FarmAgentConnection;
using FarmDatabase.SharedClasses;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.Util;
using System.Drawing;
using Lanrarex.Ixvario.UI.Grid;
using Lanrarex.Ixvario.UI.ComInterface;
using Xceed.Utils.TypeConversion;
using Xceed.Grid.Editors;
using Xceed.Grid;
using System.Drawing.Drawing2D;

namespace Lanrarex.Ixvario.UI.FarmDatabase
{
	/// <summary>
	/// Inherits from SuperCC, which supplies coh, hashLanguage, helpProvider1, doInheritedWork,
	/// getGridContextLanguage and sendChangedUserData; this class uses them without defining them.
	/// </summary>
	public class GroupPeriodCC: Lanrarex.Ixvario.UI.Data.SuperCC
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
        /// <summary>
        /// Bound to datasourceAL in buildGrid; its inner gridControl1 raises
        /// InitializingDetailGrid, which fills the batch rows below each group-period row.
        /// </summary>
        public Grid.Grid grid1;
		private System.ComponentModel.Container components = null;
        /// <summary>
        /// Starts as null and is replaced in InitializeComponent, so nothing may touch chart1
        /// before that call.
        /// </summary>
        public Chart.Chart chart1 = null;
		/// <summary>
		/// True only while the code itself fills controls; cbFarms_TextChanged and
		/// listBoxComponentID_SelectedIndexChanged do nothing while it is set.
		/// </summary>
		private bool isEditing = false;
		public Lanrarex.Ixvario.UI.Data.AdvTextBox txtAveragePigCount;
		public System.Windows.Forms.Label lblAveragePigCount;
		public System.Windows.Forms.Label lblFeedingDays;
        public System.Windows.Forms.Label lblAverageWeight;
		public Lanrarex.Ixvario.UI.Data.AdvTextBox txtAverageWeight;
		public Lanrarex.Ixvario.UI.Data.AdvTextBox txtFeedingDays;

        /// <summary>
        /// Holds GroupPeriod objects, which drawChart, the date helpers and
        /// gridControl1_InitializingDetailGrid cast to. btnExecute_Click replaces the list rather
        /// than adding to it, and the first buildGrid binds it while it is still empty.
        /// </summary>
        public System.Collections.ArrayList datasourceAL = new System.Collections.ArrayList();

		public GroupPeriodCC() : base()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Must follow InitializeComponent, because chart1 and farmDatabaseHeader1 are created
			// there.
			chart1.setSilverGradient();

			// These settings override the designer values; the designer turns the batch list box
			// on, and here it is hidden again while the component list allows multi-select.
			farmDatabaseHeader1._ComponentListboxVisible = true; 
			farmDatabaseHeader1._ComponentListboxCanMultiSelect = true;
			farmDatabaseHeader1._BatchListboxCanMultiSelect = true;
			farmDatabaseHeader1._BatchListboxVisible = false;
			farmDatabaseHeader1._BatchInfoListBoxVisible = false;
			farmDatabaseHeader1._SectionSelectionVisible = false;
			farmDatabaseHeader1._PenSelectionVisible	 = false;
			farmDatabaseHeader1._SowListboxVisible = false;
			farmDatabaseHeader1._SumPerPigCheckboxVisible = false;
            farmDatabaseHeader1._ShowDayWeekMonthBox = true;
			// The handlers are attached after InitializeComponent because the header's inner
			// controls only exist once it has run.
			farmDatabaseHeader1.cbFarms.TextChanged += new System.EventHandler(this.cbFarms_TextChanged);
			farmDatabaseHeader1.btnExecute.Click += new System.EventHandler(this.btnExecute_Click);
			farmDatabaseHeader1.btnGetBatch.Click += new System.EventHandler(this.btnGetBatch_Click);
			farmDatabaseHeader1.listBoxComponentID.SelectedIndexChanged += new System.EventHandler(this.listBoxComponentID_SelectedIndexChanged);
            // Detail rows are not bound to data; this handler builds them when each parent row's
            // detail grid is created.
            grid1.gridControl1.InitializingDetailGrid += new Xceed.Grid.InitializingDetailGridEventHandler(this.gridControl1_InitializingDetailGrid);			

			try
			{
                farmDatabaseHeader1._InfoHeaderText = ClientObjectHolder.Instance.getConstText(CLIENT_LANGUAGE.GROUP_PERIOD, coh.getUser().Language);
				datasourceAL.Clear();
				doInheritedWork();
				// Running buildGrid on the empty list sets up the column layout and the batch
				// detail template before any query has been made.
				buildGrid();
				clearFields();
				// Set before the combos and lists are filled, so the TextChanged and
				// SelectedIndexChanged events fired by filling them trigger no server calls.
				isEditing = true;

				buildFarmCombo();
				buildPen();
				buildSection();
				buildGroup();
				buildDateTimePickers();
				// Leaves the chart blank until the first drawChart call.
				chart1.chartfx.ClearData(SoftwareFX.ChartFX.ClearDataFlag.LibDlg);
			}
			catch (Exception ex){
                // The same three-way handling recurs through the class. A DataValidatingException,
                // thrown directly or wrapped as the InnerException, gets a translated message.
                // Anything else is logged with its stack trace and shown raw in an error box.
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
				// Resets the flag even after a failure, so later user edits to the header are
				// handled normally.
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
			// GroupPeriodCC
			// 
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Name = "GroupPeriodCC";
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
		/// Public entry point that refreshes the header text in the user's current language, sets
		/// the help keyword and runs doInheritedWork again.
		/// </summary>
		public void setData()
		{	   
			try
			{
                farmDatabaseHeader1._InfoHeaderText = ClientObjectHolder.Instance.getConstText(CLIENT_LANGUAGE.GROUP_PERIOD, coh.getUser().Language);
                helpProvider1.SetHelpKeyword (this, "Oversigtoverholdperiode.htm");
				doInheritedWork();
				isEditing = true;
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
			finally
			{
				isEditing = false;
			}	
		}

		/// <summary>
		/// Runs base first, then acts only once coh reports that the start form is loaded, so
		/// visibility changes during startup neither save settings nor move focus.
		/// </summary>
		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);

			
			if (coh.StartFormIsLoaded)
			{
				if (!this.Visible)
				{
					// Hiding the control stores the current grid layout in the user's settings.
					saveGridSettings();
				}
				else
				{
					// Showing it puts the cursor in the farm combo, where a query starts.
					farmDatabaseHeader1.cbFarms.Focus();
				}
			}
		}

		/// <summary>
		/// Reads the grid's column settings as one string and stores it in the user's
		/// Guisettings_groupperiod, then sends the changed user entity. It is called on hide and at
		/// the start of every buildGrid.
		/// </summary>
		private void saveGridSettings()
		{
			try
			{
				string sg = "";
                
				// Any null among grid1, coh or the user skips the save without error.
				if (grid1 != null && coh != null && coh.getUser() != null)
				{
					sg = grid1._getAllColumnSettings();
					
					// A settings string that trims to exactly "###" is not stored, so the saved
					// settings stay as they were.
					if (sg.Trim() != "###")
					{
						coh.getUser().Guisettings_groupperiod = sg;
						
						// The user object is sent with CHANGED status so the new layout string is
						// kept beyond this control.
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

		/// <summary>
		/// Binds the farm list from FarmDatabaseHeaderUtil to the header combo.
		/// </summary>
		private void buildFarmCombo()
		{
            farmDatabaseHeader1.cbFarms.DropDownList.DataSource = FarmDatabaseHeaderUtil.Instance.buildFarmCombo();    
            // Key is both shown and returned as the value; cbFarms_TextChanged parses that value
            // with int.Parse, so each Key must be integer text.
            farmDatabaseHeader1.cbFarms.DropDownList.DisplayMember = "Key";
            farmDatabaseHeader1.cbFarms.DropDownList.ValueMember = "Key";
            farmDatabaseHeader1.cbFarms.DropDownList.RetrieveStructure();
              
            // The width and hiding are applied only when at least two columns came back, which
            // avoids an index error on a one-column list.
            if (farmDatabaseHeader1.cbFarms.DropDownList.Columns.Count > 1)
            {
                farmDatabaseHeader1.cbFarms.DropDownList.Columns[0].Width = 84;
                farmDatabaseHeader1.cbFarms.DropDownList.Columns[1].Visible = false; 
            }
		}

        /// <summary>
        /// These five helpers hand this control's header to the matching FarmDatabaseHeaderUtil
        /// method.
        /// </summary>
        private void buildSowsList(System.Collections.ArrayList sowsAL)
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


		/// <summary>
		/// Reloads the sow list and the component list for the newly chosen farm. It fires on every
		/// text change, but only when isEditing is false and the combo has a value.
		/// </summary>
		private void cbFarms_TextChanged(object sender, System.EventArgs e)
		{
			if (!isEditing && ((Janus.Windows.GridEX.EditControls.MultiColumnCombo)sender).Value != null)
			{
				// A Value whose text is not an integer makes int.Parse throw out of this handler.
				int farmId = int.Parse(((Janus.Windows.GridEX.EditControls.MultiColumnCombo)sender).Value.ToString());
				// A null result leaves the existing sow list untouched.
				System.Collections.ArrayList sowsAL = FarmDatabaseCommunicator.Instance.getSows(farmId);

				if (sowsAL != null)
				{
					buildSowsList(sowsAL);
				}		
		
				// The same variable is reused to hold the farm's component list.
				sowsAL = FarmDatabaseCommunicator.Instance.getComponents(farmId);

				if (sowsAL != null)
				{
					FarmDatabaseHeaderUtil.Instance.buildComponentList(sowsAL, farmDatabaseHeader1);
				}		
			}
		}

		/// <summary>
		/// Rebuilds the grid from datasourceAL and recreates the batch detail template. It locks on
		/// this, as drawChart does, so the two never run their bodies at the same time from
		/// different threads.
		/// </summary>
		public void buildGrid()
		{
			lock(this)
			{
                try
                {
                    // The template list is cleared first; otherwise each rebuild would add another
                    // batch template.
                    grid1.gridControl1.DetailGridTemplates.Clear();
                    // The layout is saved before rebinding, so the user's current column widths
                    // and order come back through _setAllGridSettings below.
                    saveGridSettings();
                    grid1._beginInit();

                    grid1._SetDataSource(datasourceAL);

                    // The main grid is display-only.
                    grid1._SetGridReadOnly = true;
                    grid1.ContextMenuLanguageAL = getGridContextLanguage();

                    grid1._optimizeColumnWidth();

                    // TimeInterval is not shown, and BatchInformation is shown through the detail
                    // grid instead of as a column.
                    grid1._RemoveColumn("TimeInterval");
                    grid1._RemoveColumn("BatchInformation");

                    System.Collections.ArrayList cpAL = new System.Collections.ArrayList();
                    // Sets the default column order; the user's saved settings applied next can
                    // override it.
                    cpAL.AddRange(new string[] { "Date", "ComponentId", "CompName", "ComponentBatchId", "PigCount", "AvgWeight", "ComponentBatchStartDate", "ComponentBatchEndDate" });
                    grid1._setColumnPosition(cpAL);
                    grid1._setColumnPosition(new ArrayList());
                    grid1._setAllGridSettings(this.coh.getUser().Guisettings_groupperiod);
                    grid1._setupLanguageOnGrid(hashLanguage);

                    // Each viewer is set only if its column exists, since the columns come from
                    // the bound objects' properties.
                    if (grid1.gridControl1.Columns["ComponentBatchStartDate"] != null)
                    {
                        grid1.gridControl1.Columns["ComponentBatchStartDate"].CellViewer = new DateTimeViewer(DATE_TIME_VIEWER_FORMAT.DATE);
                    }

                    if (grid1.gridControl1.Columns["ComponentBatchEndDate"] != null)
                    {
                        grid1.gridControl1.Columns["ComponentBatchEndDate"].CellViewer = new DateTimeViewer(DATE_TIME_VIEWER_FORMAT.DATE);
                    }

                    if (grid1.gridControl1.Columns["Date"] != null)
                    {
                        grid1.gridControl1.Columns["Date"].CellViewer = new DateTimeViewer(DATE_TIME_VIEWER_FORMAT.DATE);
                    }
                    // AvgWeight is shown with one decimal.
                    DecimalCellViewer dcv = new DecimalCellViewer(1);

                    if (grid1.gridControl1.Columns["AvgWeight"] != null)
                    {
                        grid1.gridControl1.Columns["AvgWeight"].CellViewer = dcv;
                    }

                    // DetailGrid!!!!!!!!
                    DetailGrid dg = new DetailGrid();
                    // The template defines the batch detail rows.
                    // gridControl1_InitializingDetailGrid writes cells by these column names, so a
                    // renamed column here must also be renamed there.
                    dg.BackColor = Color.LightYellow;
                    ColumnManagerRow columnManagerRow = new ColumnManagerRow();
                    columnManagerRow.AutoHeightMode = AutoHeightMode.WordWrap;
                    dg.HeaderRows.Add(columnManagerRow);


                    dg.Columns.Add(new Xceed.Grid.Column("BatchNo", typeof(int)));
                    dg.Columns.Add(new Xceed.Grid.Column("Status", typeof(int)));
                    dg.Columns.Add(new Xceed.Grid.Column("DeliveryDate", typeof(DateTime)));
                    dg.Columns.Add(new Xceed.Grid.Column("SupplierName", typeof(string)));
                    dg.Columns.Add(new Xceed.Grid.Column("SupplierBatchNo", typeof(string)));
                    dg.Columns.Add(new Xceed.Grid.Column("Price", typeof(double)));
                    dg.Columns.Add(new Xceed.Grid.Column("Amount", typeof(double)));
                    dg.Columns.Add(new Xceed.Grid.Column("SumKg", typeof(double)));
                    dg.Columns.Add(new Xceed.Grid.Column("Ana_v_1", typeof(double)));
                    dg.Columns.Add(new Xceed.Grid.Column("Ana_v_2", typeof(double)));
                    dg.Columns.Add(new Xceed.Grid.Column("Ana_v_3", typeof(double)));
                    dg.Columns.Add(new Xceed.Grid.Column("Ana_v_4", typeof(double)));
                    dg.Columns.Add(new Xceed.Grid.Column("Ana_v_5", typeof(double)));
                    dg.Columns.Add(new Xceed.Grid.Column("Ana_v_6", typeof(double)));
                    dg.Columns.Add(new Xceed.Grid.Column("Ana_v_7", typeof(double)));
                    dg.Columns.Add(new Xceed.Grid.Column("Ana_v_8", typeof(double)));
                    dg.Columns.Add(new Xceed.Grid.Column("Ana_v_9", typeof(double)));
                    dg.Columns.Add(new Xceed.Grid.Column("Ana_v_10", typeof(double)));
                    dg.Columns.Add(new Xceed.Grid.Column("Ana_v_11", typeof(double)));
                    dg.Columns.Add(new Xceed.Grid.Column("Ana_v_12", typeof(double)));
                    dg.Columns.Add(new Xceed.Grid.Column("SiloId", typeof(int)));


                    string extraHeader = "";

                    // On LMMODE plants, "_LIQUID_MINERALS" is appended to the language key for the
                    // Amount and SumKg titles, which selects different header texts.
                    if (ClientObjectHolder.Instance.Plant_type == PLANT_TYPE.LMMODE)
                    {
                        extraHeader = "_LIQUID_MINERALS";
                    }
                    else
                        extraHeader = "";


                    dg.Columns["BatchNo"].Title = coh.getConstText(CLIENT_LANGUAGE.BATCH_2, ClientObjectHolder.Instance.getUser().Language);
                    dg.Columns["DeliveryDate"].Title = coh.getConstText(CLIENT_LANGUAGE.BATCH_6, ClientObjectHolder.Instance.getUser().Language);
                    dg.Columns["SupplierName"].Title = coh.getConstText(CLIENT_LANGUAGE.BATCH_7, ClientObjectHolder.Instance.getUser().Language);
                    dg.Columns["SupplierBatchNo"].Title = coh.getConstText(CLIENT_LANGUAGE.BATCH_8, ClientObjectHolder.Instance.getUser().Language);
                    dg.Columns["Price"].Title = coh.getConstText(CLIENT_LANGUAGE.BATCH_9, ClientObjectHolder.Instance.getUser().Language);
                    dg.Columns["Amount"].Title = coh.getConstText(CLIENT_LANGUAGE.BATCH_10 + extraHeader, ClientObjectHolder.Instance.getUser().Language);
                    dg.Columns["SumKg"].Title = coh.getConstText(CLIENT_LANGUAGE.BATCH_11 + extraHeader, ClientObjectHolder.Instance.getUser().Language);
                    dg.Columns["Ana_v_1"].Title = coh.getConstText(CLIENT_LANGUAGE.BATCH_12, ClientObjectHolder.Instance.getUser().Language);
                    dg.Columns["Ana_v_2"].Title = coh.getConstText(CLIENT_LANGUAGE.BATCH_13, ClientObjectHolder.Instance.getUser().Language);
                    dg.Columns["Ana_v_3"].Title = coh.getConstText(CLIENT_LANGUAGE.BATCH_14, ClientObjectHolder.Instance.getUser().Language);
                    dg.Columns["Ana_v_4"].Title = coh.getConstText(CLIENT_LANGUAGE.BATCH_15, ClientObjectHolder.Instance.getUser().Language);
                    dg.Columns["Ana_v_5"].Title = coh.getConstText(CLIENT_LANGUAGE.BATCH_16, ClientObjectHolder.Instance.getUser().Language);
                    dg.Columns["Ana_v_6"].Title = coh.getConstText(CLIENT_LANGUAGE.BATCH_17, ClientObjectHolder.Instance.getUser().Language);
                    dg.Columns["Ana_v_7"].Title = coh.getConstText(CLIENT_LANGUAGE.BATCH_18, ClientObjectHolder.Instance.getUser().Language);
                    dg.Columns["Ana_v_8"].Title = coh.getConstText(CLIENT_LANGUAGE.BATCH_19, ClientObjectHolder.Instance.getUser().Language);
                    dg.Columns["Ana_v_9"].Title = coh.getConstText(CLIENT_LANGUAGE.BATCH_20, ClientObjectHolder.Instance.getUser().Language);
                    dg.Columns["Ana_v_10"].Title = coh.getConstText(CLIENT_LANGUAGE.BATCH_21, ClientObjectHolder.Instance.getUser().Language);
                    dg.Columns["Ana_v_11"].Title = coh.getConstText(CLIENT_LANGUAGE.BATCH_22, ClientObjectHolder.Instance.getUser().Language);
                    dg.Columns["Ana_v_12"].Title = coh.getConstText(CLIENT_LANGUAGE.BATCH_23, ClientObjectHolder.Instance.getUser().Language);
                    dg.Columns["SiloId"].Title = coh.getConstText(CLIENT_LANGUAGE.BATCH_5, ClientObjectHolder.Instance.getUser().Language);
                    dg.Columns["Status"].Title = coh.getConstText(CLIENT_LANGUAGE.BATCH_3, ClientObjectHolder.Instance.getUser().Language);

                    // SiloId is filled in each detail row but is not shown.
                    dg.Columns["SiloId"].Visible = false;

                    if (dg.Columns["DeliveryDate"] != null)
                    {
                        dg.Columns["DeliveryDate"].CellViewer = new DateTimeViewer(DATE_TIME_VIEWER_FORMAT.DATE);
                    }

                    // Delivery dates get a short-format up/down picker as their editor.
                    Xceed.Grid.Editors.GridDateTimePicker dtp = new GridDateTimePicker();
                    dtp.ShowUpDown = true;
                    dtp.Format = System.Windows.Forms.DateTimePickerFormat.Short;

                    if (dg.Columns["DeliveryDate"] != null)
                    {
                        dg.Columns["DeliveryDate"].CellEditor = new CustomEditor(dtp, "Value", true);
                    }

                    // The Status column shows one of the first two images in grid1.imageList1;
                    // detail rows set Status to 1 or 2.
                    ImageViewer iv = new ImageViewer();
                    iv.BitmapBatchNotActive = (Bitmap)grid1.imageList1.Images[0];
                    iv.BitmapBatchActive = (Bitmap)grid1.imageList1.Images[1];

                    if (dg.Columns["Status"] != null)
                    {
                        dg.Columns["Status"].CellViewer = iv;
                    }

                    // SumKg has no decimals on LMMODE plants and one decimal otherwise.
                    if (ClientObjectHolder.Instance.Plant_type == PLANT_TYPE.LMMODE)
                    {
                        dg.Columns["SumKg"].CellViewer = new DecimalCellViewer(0);
                    }
                    else
                    {
                        dg.Columns["SumKg"].CellViewer = new DecimalCellViewer(1);
                    }

                    // The template must be added before _endInit, so the parent rows created by
                    // the binding get detail grids.
                    grid1.gridControl1.DetailGridTemplates.Add(dg);

                    if (grid1.gridControl1.DetailGridTemplates.Count > 0)
                        grid1.gridControl1.DetailGridTemplates[0].Collapse();


                    if (grid1.gridControl1.DetailGridTemplates.Count > 0)
                        grid1.gridControl1.DetailGridTemplates[0].Collapse();

                    grid1.ContextMenuLanguageAL = getGridContextLanguage();
                    grid1._optimizeColumnWidth();

                    // The silo from/to settings and the group-period layout are applied again
                    // after the template is added, then _endInit ends the update.
                    grid1._setFromField(this.coh.getUser().Guisettings_silo_from);
                    grid1._setToField(this.coh.getUser().Guisettings_silo_to);
                    grid1._setAllGridSettings(this.coh.getUser().Guisettings_groupperiod);

                    grid1._endInit();


                    // Saved detail-grid settings are applied only when the first data row has a
                    // detail grid and Guisettings_batch is not "0". An empty result skips this
                    // step.
                    if (grid1.gridControl1.DataRows.Count > 0 && grid1.gridControl1.DataRows[0].DetailGrids.Count > 0)
                    {
                        if (this.coh.getUser().Guisettings_batch != "0")
                            grid1._setAllGridSettingsDetailGrid(this.coh.getUser().Guisettings_batch, grid1.gridControl1.DataRows[0].DetailGrids[0]);
                    }

                    // Shows the expand signs and then forces a repaint of the rebuilt grid.
                    grid1._showPlusMinusSign();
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
		/// Each total is rounded to one decimal with decimal rounding to even, so 12.35 shows as
		/// 12.4 and 12.25 shows as 12.2. TotalKg fills the average weight box, TotalFEsv the
		/// average pig count and TotalFEdr the feeding days.
		/// </summary>
		public void setFields(FarmDatabaseResult farmDatabaseResult)
		{
            this.txtAverageWeight.Text = Math.Round(Convert.ToDecimal(farmDatabaseResult.TotalKg), 1).ToString();
            this.txtAveragePigCount.Text = Math.Round(Convert.ToDecimal(farmDatabaseResult.TotalFEsv), 1).ToString();
            this.txtFeedingDays.Text = Math.Round(Convert.ToDecimal(farmDatabaseResult.TotalFEdr), 1).ToString();
		}

		/// <summary>
		/// Empties the three summary boxes; it is used in the constructor before any query.
		/// </summary>
		private void clearFields()
		{
			this.txtAverageWeight.Text= "";
			this.txtAveragePigCount.Text = "";
			this.txtFeedingDays.Text = "";
		}

		/// <summary>
		/// Runs the group-period query from the header's filter and refreshes the grid, fields and
		/// chart. The wait cursor and FarmMain's UI_timer_is_running flag are set for the whole
		/// call and reset in finally.
		/// </summary>
		private void btnExecute_Click(object sender, System.EventArgs e)
		{
			try
			{
                FarmMain.Instance.UI_timer_is_running = true;
				this.Cursor = Cursors.WaitCursor;

				// A null filter ends the call quietly, with no message.
				FilterParameters filter = FarmDatabaseHeaderUtil.Instance.createParam(farmDatabaseHeader1, FARM_DB_RESULT.GROUP_PERIOD);
				if (filter != null)
				{
					FarmDatabaseResult data = FarmDatabaseCommunicator.Instance.getData(filter, FARM_DB_RESULT.GROUP_PERIOD);
					if (data != null)
					{
						// An empty result shows the no-data message but still carries on, so the
						// grid and chart are rebuilt as empty.
						if (data.ResultList.Count == 0)
						{
                            string mess= ClientObjectHolder.Instance.getConstText(CLIENT_LANGUAGE.INFO_NO_DATA, coh.getUser().Language);
							MessageBox.Show(mess, "",MessageBoxButtons.OK, MessageBoxIcon.Information);
						}

						// Replaces the shared list. buildGrid, setFields and drawChart all read
						// the new data, so they must run after this assignment.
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
                // An ApplicationException shows the general info text. Every exception, this one
                // included, is then written to the console without the logger.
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

        /// <summary>
        /// Hides the control; OnVisibleChanged then saves the grid layout.
        /// </summary>
        private void btnClose_Click(object sender, System.EventArgs e)
        {
            this.Hide();
        }


        /// <summary>
        /// Loads the batches of the selected component into the header's batch list. Only the first
        /// non-blank selected item is used, even though the component list allows multi-select.
        /// </summary>
        private void btnGetBatch_Click(object sender, System.EventArgs e)
        {
            
            bool activFlag = false;
            int id = -1;
            foreach (string s in farmDatabaseHeader1.listBoxComponentID.SelectedItems)
            {
                if (s.Trim().Length > 0)
                {
                    activFlag = true;
                    // The trimmed list text goes to FarmDatabaseHeaderUtil.getId, which turns it
                    // into the component id.
                    id = FarmDatabaseHeaderUtil.Instance.getId(s.Trim().ToString());
                    break;
                }
            }

            // Without a non-blank selection no server call is made and the user gets the
            // component-not-selected message.
            if (activFlag)
            {
                int farmId = FarmDatabaseHeaderUtil.Instance.getFarmID(farmDatabaseHeader1);
                ArrayList sowsAL = FarmDatabaseCommunicator.Instance.getComponentBatch(farmId, id);

                if (sowsAL != null)
                {
                    // A non-null list, even an empty one, is passed on to be shown; only null
                    // leads to the no-batch message.
                    FarmDatabaseHeaderUtil.Instance.buildBatchList(sowsAL, farmDatabaseHeader1);    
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

		/// <summary>
		/// Scans datasourceAL for the latest ComponentBatchEndDate, starting from a fixed early
		/// floor, and adds two days. Latest ends of the 10th and the 14th give the 16th.
		/// </summary>
		private System.DateTime getMaxDate(ArrayList al)
		{
		 	System.DateTime maxDate = new System.DateTime(2000, 1,1);
				
			for (int i=0; i < al.Count; i++)
			{
				GroupPeriod gp =  (GroupPeriod)datasourceAL[i];
				if (gp.ComponentBatchEndDate > maxDate)
				{
					maxDate = gp.ComponentBatchEndDate;
				}
			}

			return maxDate.AddDays(2);
		}

		/// <summary>
		/// Scans datasourceAL for the earliest ComponentBatchStartDate, starting from a fixed
		/// far-future ceiling.
		/// </summary>
		private System.DateTime getMinDate(ArrayList al)
		{
			System.DateTime minDate = new System.DateTime(3000, 1,1);

			for (int i=0; i < al.Count; i++)
			{
				GroupPeriod gp =  (GroupPeriod)datasourceAL[i];
				if (gp.ComponentBatchStartDate < minDate)
				{
					minDate = gp.ComponentBatchStartDate;
				}

			}
			// Moves back two hours, not two days; a start of 00:00 on the 5th gives 22:00 on the
			// 4th.
			System.DateTime minDateSub = minDate.Subtract( new System.TimeSpan(2, 0, 0));
			return minDateSub;
		}
		
		/// <summary>
		/// Keeps the first row of each ComponentId and ComponentBatchId pair and keeps first-seen
		/// order. Rows (A,1), (A,1), (B,2), (A,1) give (A,1), (B,2). The first row is added before
		/// the loop; at j = 0 it finds itself, so it is not added twice. The cost is quadratic in
		/// the row count.
		/// </summary>
		private ArrayList getUniqueGroups(ArrayList dataSource)
		{
			bool flag = true;
			ArrayList listUnique = new ArrayList();
			
			if (dataSource.Count > 0)
			{
				listUnique.Add(dataSource[0]);
			}

			for (int j=0; j < dataSource.Count; j++)
			{	
				flag = false;
			    GroupPeriod gp_A = (GroupPeriod)dataSource[j];
				
				for (int i=0; i < listUnique.Count; i++)
				{			
						GroupPeriod gp_B =  (GroupPeriod)listUnique[i];

						if (gp_A.ComponentId == gp_B.ComponentId && gp_A.ComponentBatchId == gp_B.ComponentBatchId)
						{
							flag = true;
							break;
						}
					
				} // end of for i

				if (!flag)
				{
					listUnique.Add(gp_A);
				}
			}// end of for j
				
			return listUnique;
		}

		/// <summary>
		/// Draws one Gantt bar for each unique component batch. Each component is one point on the
		/// axis, and each batch within it is one series. Example: (A,1), (A,2), (B,3) write bars at
		/// [0,0], [1,0] and [0,1], and label points 0 and 1 as A and B.
		/// </summary>
		public void drawChart()
		{
			lock(this)
			{
				try
				{
					// There are 23 colours, taken in turn by running index, so the 24th batch
					// reuses red.
					ArrayList colors = new ArrayList();
					colors.AddRange (new Color[] {Color.Red,     Color.LightBlue           ,Color.LightCoral, 
													Color.LightGreen,       Color.Orange,        Color.MediumBlue,
													Color.LightPink,        Color.LightSeaGreen,      Color.LightSkyBlue,
													Color.LightSteelBlue,   Color.Lime,          Color.Magenta,
													Color.Maroon,           Color.MediumOrchid,            Color.MediumVioletRed,
													Color.MidnightBlue,     Color.MintCream,     Color.Olive,
													Color.OrangeRed,        Color.PaleGreen,     Color.PaleTurquoise,
													Color.Peru,             Color.Yellow});

					int i = 0;
					// Old values and legend items are cleared so that a redraw never mixes in the
					// previous result.
					chart1.chartfx.ClearData(SoftwareFX.ChartFX.ClearDataFlag.LibDlg);
					chart1.chartfx.UserLegendBoxObj.Clear();
			
					//Title
					SoftwareFX.ChartFX.TitleDockable tit = new SoftwareFX.ChartFX.TitleDockable();
					tit.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
					tit.TextColor = System.Drawing.Color.Black;
					// The earlier title is removed first; ClearData(LibDlg) keeps the titles.
					chart1.chartfx.Titles.Clear();
					chart1.chartfx.Titles.AddRange(new SoftwareFX.ChartFX.TitleDockable[] { tit});
		
					//AxisX
					chart1.chartfx.AxisX.Title.Text = "Komponent nr.";
					//AxisY
					chart1.chartfx.AxisY.Title.Text = coh.getConstText(CLIENT_LANGUAGE.GROUP_PERIOD_Y_AXIS, ClientObjectHolder.Instance.getUser().Language);

					System.DateTime fromDate = farmDatabaseHeader1.dtpFromDate.Value;
					System.DateTime toDate = farmDatabaseHeader1.dtpToDate.Value;
            
					// In the Gantt gallery, IniValue holds each bar's start and Value holds its
					// end, both as OLE dates on the date-formatted Y axis.
					chart1.chartfx.Gallery = SoftwareFX.ChartFX.Gallery.Gantt;

					// On an empty list the minimum stays at the far-future ceiling and the maximum
					// at the early floor plus two days. No bars are drawn, and the padding block
					// below is skipped.
					System.DateTime minDate = getMinDate(datasourceAL);
					System.DateTime maxDate = getMaxDate(datasourceAL);
			
					// Every fourth component no.
					int everyComponentNo = datasourceAL.Count/4;
					if (everyComponentNo == 0)
					{
						everyComponentNo = 1;
					}

					// Point data may only be written between these OpenData calls and the
					// CloseData calls after the loop.
					chart1.chartfx.OpenData(SoftwareFX.ChartFX.COD.Values, 1, -1);
					chart1.chartfx.OpenData(SoftwareFX.ChartFX.COD.XValues, 1, -1);
					chart1.chartfx.AxisY.LabelsFormat.Format = SoftwareFX.ChartFX.AxisFormat.DateTime;
					chart1.chartfx.AxisY.LabelsFormat.CustomFormat = "d";
					chart1.chartfx.AxisY.Step = 4;
					chart1.chartfx.UserLegendBox = true;

					// componentNoProcessed is the point (component) index; compBatchCounter is the
					// series (batch) index within the current component.
					int componentNoProcessed = 0;
					int compBatchCounter = 0;
					ArrayList dList = new ArrayList();
					dList = getUniqueGroups(datasourceAL);

					// Components are grouped only while neighbouring rows share a ComponentId, so
					// an order of A, B, A gives three points, two of them labelled A.
					lock(dList.SyncRoot)
					{
						GroupPeriod gpPrevios = null;
				
						for (int j=0; j<dList.Count; j++)
						{
							GroupPeriod gp =  (GroupPeriod)dList[j];

							// A new component moves to the next point, labels it with the
							// ComponentId and restarts the batch index at 0.
							if (gpPrevios == null || gpPrevios.ComponentId != gp.ComponentId)
							{
								if (gpPrevios != null)
								{
									componentNoProcessed = componentNoProcessed + 1;
								}

								// Dette er simpelthen for at lave titlerne på x-aksen
								chart1.chartfx.Legend[componentNoProcessed] = "" + gp.ComponentId;
		
								compBatchCounter = 0;
							}

							Console.Out.WriteLine("Chart: " + compBatchCounter + " - " + componentNoProcessed);
               
							//Inisialisering af begyndels og slut datofor grafkomponenterne
							chart1.chartfx.IniValue[compBatchCounter, componentNoProcessed] = gp.ComponentBatchStartDate.ToOADate();                    
							// One day is added to the end, so a batch ending on the 3rd draws
							// through the whole of the 3rd.
							chart1.chartfx.Value[compBatchCounter, componentNoProcessed] = gp.ComponentBatchEndDate.AddDays(1).ToOADate();

							//point color
							chart1.chartfx.Point[compBatchCounter, componentNoProcessed].Color = (Color)colors[i % colors.Count];

							// Legend slots are filled from the end, so the three batches above
							// land in slots 2, 1 and 0. Each slot's colour matches its bar.
							addLegend(chart1.chartfx, dList.Count - i - 1, "" + gp.ComponentBatchId, (Color)colors[i % colors.Count] );
					
							i=i+1;
							compBatchCounter = compBatchCounter + 1;
				   
							gpPrevios = gp;
						}// end of for
					}// end of sync

					// When fewer than four components were drawn, the points after the last one,
					// up to index 3, are filled in series 0. With one component, points 1 to 3 are
					// set.
					if (componentNoProcessed < 4 && dList.Count > 0)
					{
						// another 4 minus 1 to avoid special Fx behaviour
						for (int j_inner = componentNoProcessed + 1; j_inner < 4; j_inner++)
						{
							chart1.chartfx.IniValue[0, j_inner] = 1E108;
							chart1.chartfx.Value[0, j_inner] = 1E108;
						}
					}
			
					// Both data kinds are closed so the chart takes in the written points.
					chart1.chartfx.CloseData(SoftwareFX.ChartFX.COD.Values);
					chart1.chartfx.CloseData(SoftwareFX.ChartFX.COD.XValues);
					//Chart border
					chart1.chartfx.Border = true;
					chart1.chartfx.BorderEffect = SoftwareFX.ChartFX.BorderEffect.Emboss;
					chart1.chartfx.Grid = SoftwareFX.ChartFX.ChartGrid.Horizontal;
					// MultipleColors lets each bar keep the colour set for it above.
					chart1.chartfx.MultipleColors = true;
					// The Y range pads one more day on each side. The minimum is the earliest
					// start less two hours and a day; the maximum is the latest end plus three
					// days.
					chart1.chartfx.AxisY.Min = minDate.AddDays(-1).ToOADate();
					chart1.chartfx.AxisY.Max = maxDate.AddDays(1).ToOADate();
					chart1.chartfx.AxisY.Staggered = true;
			
					chart1.chartfx.Refresh();
					chart1.chartfx.ContextMenus = true;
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
		/// Styles one item of the user legend, at index no, as a black-bordered box in the bar's
		/// colour with the batch id as its label.
		/// </summary>
		private void addLegend (SoftwareFX.ChartFX.Chart chart, int no, string text, System.Drawing.Color color)
		{
			SoftwareFX.ChartFX.UserLegendBoxItem c = chart.UserLegendBoxObj.Item[no]; 
			c.Label = text;
			c.Color = color;
			c.MarkerShape = SoftwareFX.ChartFX.MarkerShape.Box;
			c.BorderEffect = SoftwareFX.ChartFX.BorderEffect.None;
			c.BorderColor = System.Drawing.Color.Black;
		}

		
		/// <summary>
		/// A change of component selection empties the batch list, so it never shows batches of a
		/// component that is no longer selected. This is skipped while isEditing is set.
		/// </summary>
		private void listBoxComponentID_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (!isEditing)
			{
				farmDatabaseHeader1.listBoxBatchNo.Items.Clear();
			}
		}

        /// <summary>
        /// Fills one parent row's detail grid from the list bound to the parent grid. Each
        /// GroupPeriod whose ComponentBatchId and Date match the parent row's cells adds one detail
        /// row, so several matches give several rows and no match leaves the detail grid empty.
        /// </summary>
        private void gridControl1_InitializingDetailGrid(object sender, InitializingDetailGridEventArgs e)
        {
            try
            {
                // The parent's data source must be an ArrayList of GroupPeriod; any other type
                // throws InvalidCastException, which is handled below.
                ArrayList dataSource = (ArrayList)((DetailGrid)e.Grid).ParentGrid.DataSource;
                if (dataSource != null)
                {
                    for (int i = 0; i < dataSource.Count; i++)
                    {
                        GroupPeriod gp = (GroupPeriod)dataSource[i];

                        // Unboxing needs the cells to hold exactly int and DateTime; a null or
                        // differently typed value throws into the catch.
                        if (gp.ComponentBatchId == (int)e.Grid.ParentDataRow.Cells["ComponentBatchId"].Value
							&& gp.Date == (System.DateTime)e.Grid.ParentDataRow.Cells["Date"].Value
							)
                        {
                            
							// AddNew opens a new row for editing; its cells are filled by the
							// template's column names, and EndEdit commits it.
							DataRow dr = e.Grid.DataRows.AddNew();
                            // The row's Tag keeps the whole BatchInformation object.
                            dr.Tag = gp.BatchInformation;
                            dr.Cells["BatchNo"].Value = gp.BatchInformation.BatchNo;
                            dr.Cells["DeliveryDate"].Value = gp.BatchInformation.DeliveryDate;
                            dr.Cells["SupplierName"].Value = gp.BatchInformation.SupplierName;
                            dr.Cells["SupplierBatchNo"].Value = gp.BatchInformation.SupplierBatchNo;
                            dr.Cells["Price"].Value = gp.BatchInformation.Price;
                            dr.Cells["Amount"].Value = gp.BatchInformation.Amount;
                            dr.Cells["SumKg"].Value = gp.BatchInformation.SumKg;
                            dr.Cells["Ana_v_1"].Value = gp.BatchInformation.Ana_v_1;
                            dr.Cells["Ana_v_2"].Value = gp.BatchInformation.Ana_v_2;
                            dr.Cells["Ana_v_3"].Value = gp.BatchInformation.Ana_v_3;
                            dr.Cells["Ana_v_4"].Value = gp.BatchInformation.Ana_v_4;
                            dr.Cells["Ana_v_5"].Value = gp.BatchInformation.Ana_v_5;
                            dr.Cells["Ana_v_6"].Value = gp.BatchInformation.Ana_v_6;
                            dr.Cells["Ana_v_7"].Value = gp.BatchInformation.Ana_v_7;
                            dr.Cells["Ana_v_8"].Value = gp.BatchInformation.Ana_v_8;
                            dr.Cells["Ana_v_9"].Value = gp.BatchInformation.Ana_v_9;
                            dr.Cells["Ana_v_10"].Value = gp.BatchInformation.Ana_v_10;
                            dr.Cells["Ana_v_11"].Value = gp.BatchInformation.Ana_v_11;
                            dr.Cells["Ana_v_12"].Value = gp.BatchInformation.Ana_v_12;
                            dr.Cells["SiloId"].Value = gp.BatchInformation.SiloId;

                            // Status is 1 for a batch active on its silo and 2 otherwise, which
                            // picks the image shown.
                            if (gp.BatchInformation.ActiveOnSilo)
                            {
                                dr.Cells["Status"].Value = 1;
                                dr.ReadOnly = false;
                            }
                            else
                            {
                                dr.Cells["Status"].Value = 2;
                                dr.ReadOnly = true;
                            }
                            dr.Cells["BatchNo"].ReadOnly = true;
                            dr.Cells["SiloId"].ReadOnly = true;
                            dr.Cells["Status"].ReadOnly = true;
                            // The row ends up read-only in both branches, so ActiveOnSilo shows
                            // only through the Status value.
                            dr.ReadOnly = true;

                            dr.EndEdit();
                        }
                    }
                }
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
	}
}
