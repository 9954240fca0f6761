/*
 * Shows dead-pig records as a grid and a bar chart: the Execute button on the embedded farm
 * database header builds filter parameters, fetches rows from the server and stores them in
 * datasourceAL, which the grid and the chart both read. The chart regroups those rows by day, week
 * or month, depending on this control's radio buttons, and redraws whenever one of them becomes
 * checked. The user's grid column layout is saved onto the user entity and sent back whenever the
 * control is hidden or the grid is rebuilt. It is then applied again on the next rebuild.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

using FarmDatabase.SharedClasses;

using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.Data;
using Lanrarex.Ixvario.UI.Util;
using Lanrarex.Ixvario.UI.ComInterface;
using Lanrarex.Ixvario.UI.Chart;

namespace Lanrarex.Ixvario.UI.FarmDatabase
{
	/// <summary>
	/// Summary description for DeadPigsCC.
	/// </summary>
	public class DeadPigsCC : SuperCC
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
		private System.Windows.Forms.Panel panel7;

		public Chart.Chart chart1;

		public Lanrarex.Ixvario.UI.Grid.Grid grid1;
		public FarmDatabaseHeader farmDatabaseHeader1;
		FarmDatabaseResult result = null;
		/// <summary>
		/// Rows of the last query, read as DeadPigs by the grid and the chart; btnExecute_Click
		/// replaces the whole list rather than filling it.
		/// </summary>
		public ArrayList datasourceAL = new ArrayList();
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.GroupBox groupBox1;
		public System.Windows.Forms.RadioButton rbMonth;
		public System.Windows.Forms.RadioButton rbWeek;
		public System.Windows.Forms.RadioButton rbDay;
		public System.Windows.Forms.RadioButton radioButton1;
		public System.Windows.Forms.RadioButton radioButton2;

		public DeadPigsCC()
		{
			InitializeComponent();
			chart1.setSilverGradient();
			// Execute lives in the header control, so this control subscribes to it to run the
			// query.
			farmDatabaseHeader1.btnExecute.Click+=new EventHandler(btnExecute_Click);

			try
			{
				// Hides the header parts this view does not use, so that only the filters this
				// query takes are shown.
				farmDatabaseHeader1._BatchInfoListBoxVisible = false;
				farmDatabaseHeader1._SowListboxVisible = false;
				farmDatabaseHeader1._SumPerPigCheckboxVisible = false;
				farmDatabaseHeader1._ShowDayWeekMonthBox = false;
				farmDatabaseHeader1._InfoHeaderText = ClientObjectHolder.Instance.getConstText(CLIENT_LANGUAGE.DEAD_PIGS_OVERVIEW, coh.getUser().Language);
				// Starts the grid empty, so buildGrid below lays out the columns with no rows.
				datasourceAL.Clear();	


				// Header 
				doInheritedWork();
				
				// The grid is built before the header lists are filled, so its saved column
				// settings are in place when the control first appears.
				buildGrid();
				buildFarmCombo();
				buildPen();
				buildSection();
				buildGroup();
				buildDateTimePickers();

				// Removes any design-time series so the chart starts blank.
				chart1.chartfx.ClearData(SoftwareFX.ChartFX.ClearDataFlag.Series);
				// The designer leaves rbMonth checked, so checking rbDay here raises
				// CheckedChanged and draws the chart once, with the day grouping, on the empty
				// data.
				rbDay.Checked=true;

			}
			catch (Exception em)
			{
				// A DataValidatingException, thrown directly or wrapped as the inner exception,
				// gets the translated validation message; anything else is logged with its stack
				// trace and shown raw.
				if(em is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(em);
				}
				else if(em.InnerException!=null && em.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(em);
				}
				else 
				{
					GUI_Logger.Instance.logMessage("Message: " + em.Message + "\nStackTrace: " + em.StackTrace);
					MessageBox.Show(em.Message,"Error",MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnClose = new System.Windows.Forms.Button();
			this.lbInfoText = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.farmDatabaseHeader1 = new Lanrarex.Ixvario.UI.FarmDatabase.FarmDatabaseHeader();
			this.panel3 = new System.Windows.Forms.Panel();
			this.panel5 = new System.Windows.Forms.Panel();
			this.panel6 = new System.Windows.Forms.Panel();
			this.grid1 = new Lanrarex.Ixvario.UI.Grid.Grid();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.panel4 = new System.Windows.Forms.Panel();
			this.chart1 = new Lanrarex.Ixvario.UI.Chart.Chart();
			this.panel7 = new System.Windows.Forms.Panel();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.rbMonth = new System.Windows.Forms.RadioButton();
			this.rbWeek = new System.Windows.Forms.RadioButton();
			this.rbDay = new System.Windows.Forms.RadioButton();
			this.radioButton1 = new System.Windows.Forms.RadioButton();
			this.radioButton2 = new System.Windows.Forms.RadioButton();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel5.SuspendLayout();
			this.panel6.SuspendLayout();
			this.panel4.SuspendLayout();
			this.panel7.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.btnClose);
			this.panel1.Controls.Add(this.lbInfoText);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 616);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(864, 48);
			this.panel1.TabIndex = 3;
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
			// panel2
			// 
			this.panel2.Controls.Add(this.farmDatabaseHeader1);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(864, 192);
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
			this.farmDatabaseHeader1.Size = new System.Drawing.Size(864, 192);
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
			this.panel3.Size = new System.Drawing.Size(864, 424);
			this.panel3.TabIndex = 5;
			// 
			// panel5
			// 
			this.panel5.Controls.Add(this.panel6);
			this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel5.Location = new System.Drawing.Point(0, 0);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(433, 424);
			this.panel5.TabIndex = 2;
			// 
			// panel6
			// 
			this.panel6.Controls.Add(this.grid1);
			this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel6.Location = new System.Drawing.Point(0, 0);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(433, 424);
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
			this.grid1._SetGridHeight = 424;
			this.grid1._SetGridLeft = 0;
			this.grid1._SetGridReadOnly = false;
			this.grid1._SetGridTop = 0;
			this.grid1._SetGridVisible = true;
			this.grid1._SetGridWidth = 433;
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
			this.grid1.Size = new System.Drawing.Size(433, 424);
			this.grid1.TabIndex = 2;
			this.grid1.Tag = "";
			// 
			// splitter1
			// 
			this.splitter1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.splitter1.Dock = System.Windows.Forms.DockStyle.Right;
			this.splitter1.Location = new System.Drawing.Point(433, 0);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(7, 424);
			this.splitter1.TabIndex = 1;
			this.splitter1.TabStop = false;
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.chart1);
			this.panel4.Controls.Add(this.panel7);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel4.Location = new System.Drawing.Point(440, 0);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(424, 424);
			this.panel4.TabIndex = 0;
			// 
			// chart1
			// 
			this.chart1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.chart1.Location = new System.Drawing.Point(0, 0);
			this.chart1.Name = "chart1";
			this.chart1.Size = new System.Drawing.Size(424, 384);
			this.chart1.TabIndex = 0;
			// 
			// panel7
			// 
			this.panel7.Controls.Add(this.groupBox1);
			this.panel7.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel7.Location = new System.Drawing.Point(0, 384);
			this.panel7.Name = "panel7";
			this.panel7.Size = new System.Drawing.Size(424, 40);
			this.panel7.TabIndex = 1;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.rbMonth);
			this.groupBox1.Controls.Add(this.rbWeek);
			this.groupBox1.Controls.Add(this.rbDay);
			this.groupBox1.Controls.Add(this.radioButton1);
			this.groupBox1.Controls.Add(this.radioButton2);
			this.groupBox1.Location = new System.Drawing.Point(8, 4);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(232, 32);
			this.groupBox1.TabIndex = 47;
			this.groupBox1.TabStop = false;
			// 
			// rbMonth
			// 
			this.rbMonth.Checked = true;
			this.rbMonth.Location = new System.Drawing.Point(152, 8);
			this.rbMonth.Name = "rbMonth";
			this.rbMonth.Size = new System.Drawing.Size(72, 20);
			this.rbMonth.TabIndex = 2;
			this.rbMonth.TabStop = true;
			this.rbMonth.Text = "Month";
			this.rbMonth.CheckedChanged += new System.EventHandler(this.rbDay_CheckedChanged);
			// 
			// rbWeek
			// 
			this.rbWeek.Location = new System.Drawing.Point(76, 8);
			this.rbWeek.Name = "rbWeek";
			this.rbWeek.Size = new System.Drawing.Size(76, 20);
			this.rbWeek.TabIndex = 1;
			this.rbWeek.Text = "Week";
			this.rbWeek.CheckedChanged += new System.EventHandler(this.rbDay_CheckedChanged);
			// 
			// rbDay
			// 
			this.rbDay.Location = new System.Drawing.Point(8, 8);
			this.rbDay.Name = "rbDay";
			this.rbDay.Size = new System.Drawing.Size(64, 20);
			this.rbDay.TabIndex = 0;
			this.rbDay.Text = "Day";
			this.rbDay.CheckedChanged += new System.EventHandler(this.rbDay_CheckedChanged);
			// 
			// radioButton1
			// 
			this.radioButton1.Checked = true;
			this.radioButton1.Location = new System.Drawing.Point(152, 10);
			this.radioButton1.Name = "radioButton1";
			this.radioButton1.Size = new System.Drawing.Size(72, 20);
			this.radioButton1.TabIndex = 2;
			this.radioButton1.TabStop = true;
			this.radioButton1.Text = "Month";
			// 
			// radioButton2
			// 
			this.radioButton2.Location = new System.Drawing.Point(8, 10);
			this.radioButton2.Name = "radioButton2";
			this.radioButton2.Size = new System.Drawing.Size(64, 20);
			this.radioButton2.TabIndex = 0;
			this.radioButton2.Text = "Day";
			// 
			// DeadPigsCC
			// 
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Name = "DeadPigsCC";
			this.helpProvider1.SetShowHelp(this, true);
			this.Size = new System.Drawing.Size(864, 664);
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.panel5.ResumeLayout(false);
			this.panel6.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.panel7.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		public void setData() {
			// the language is updated 
			// Header 
			try
			{
                // Rereads the header text for the current user's language, so a language change
                // takes effect when this is called.
                farmDatabaseHeader1._InfoHeaderText  = ClientObjectHolder.Instance.getConstText(CLIENT_LANGUAGE.DEAD_PIGS_OVERVIEW, coh.getUser().Language);
                // Points F1 help at this view's help topic.
                helpProvider1.SetHelpKeyword(this, "Oversigtoverdødegrise.htm");
				doInheritedWork();

			}
			catch (Exception em)
			{
				if(em is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(em);
				}
				else if(em.InnerException!=null && em.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(em);
				}
				else 
				{
					GUI_Logger.Instance.logMessage("Message: " + em.Message + "\nStackTrace: " + em.StackTrace);
					MessageBox.Show(em.Message,"Error",MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}

		}


		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);

			// Does nothing until the start form is loaded, so changes in visibility during startup
			// neither save settings nor move focus.
			if (coh.StartFormIsLoaded)
			{
				if (Visible == false)
				{
					// Hiding, including through the Close button, is when the column layout gets
					// saved.
					saveGridSettings();
				}
				else
				{
					// On showing, focus goes to the farm combo as the first filter.
					farmDatabaseHeader1.cbFarms.Focus();
				}
			}
		}

		private void saveGridSettings()
		{
			try
			{
				// save columns 
				String settings = "";
				// Any null along the path skips the save without an error.
				if (grid1 != null && coh != null && coh.getUser() != null)
				{
					settings = grid1._getAllColumnSettings();
					// A layout string that trims to "###" is not stored, so that value never
					// overwrites the saved settings.
					if (settings.Trim() != "###")
					{
						coh.getUser().Guisettings_consumptionnutrient = settings;
						// Sends the updated user entity as UPDATED, so the layout is stored with
						// the user and not only in memory.
						sendChangedUserData(EntityType.USER,coh.getUser(),PDBServer.BusinessEntities.Status.UPDATED);
					}
				}
			}
			catch (Exception em)
			{
				if(em is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(em);
				}
				else if(em.InnerException!=null && em.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(em);
				}
				else 
				{
					GUI_Logger.Instance.logMessage("Message: " + em.Message + "\nStackTrace: " + em.StackTrace);
					MessageBox.Show(em.Message,"Error",MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}

		}

		//***************************************************
		// buildin
		//***************************************************

		private void buildFarmCombo() {
			// The farm list binds "Key" as both the shown text and the value.
			farmDatabaseHeader1.cbFarms.DropDownList.DataSource = FarmDatabaseHeaderUtil.Instance.buildFarmCombo();
			farmDatabaseHeader1.cbFarms.DropDownList.DisplayMember = "Key" ;
			farmDatabaseHeader1.cbFarms.DropDownList.ValueMember = "Key" ;
			farmDatabaseHeader1.cbFarms.DropDownList.RetrieveStructure() ;
			// With at least two columns, the first is sized and the second hidden, so the
			// drop-down shows only the key.
			if(farmDatabaseHeader1.cbFarms.DropDownList.Columns.Count >1) 
			{
				farmDatabaseHeader1.cbFarms.DropDownList.Columns[0].Width = 84;
				farmDatabaseHeader1.cbFarms.DropDownList.Columns[1].Visible =false;
			}
		}

		private void buildSowsList(ArrayList sowsAL) {

			// Fills the sow list in the header from the given rows through the shared header
			// helper.
			FarmDatabaseHeaderUtil.Instance.buildSowsList(sowsAL, farmDatabaseHeader1);
		}

		private void buildGroup() {
			FarmDatabaseHeaderUtil.Instance.buildGroup(farmDatabaseHeader1);
		}

		private void buildPen() {
			FarmDatabaseHeaderUtil.Instance.buildPen(farmDatabaseHeader1);
		}

		private void buildSection() {
			FarmDatabaseHeaderUtil.Instance.buildSection(farmDatabaseHeader1);
		}

		private void buildDateTimePickers() {

			FarmDatabaseHeaderUtil.Instance.buildDateTimePickers(farmDatabaseHeader1);

		}


		/// <summary>
		/// bygger grid
		/// </summary>
		public void buildGrid()
		{

			// Locks on the control, so two rebuilds cannot run through the grid's begin/end init
			// at once.
			lock(this)
			{
				try 
				{
					// The current layout is saved before the data source is swapped, so a rebuild
					// keeps the column changes the user made.
					this.saveGridSettings();
					this.grid1._beginInit();
					// Binds the current datasourceAL; after an Execute this is the new result
					// list.
					this.grid1._SetDataSource(this.datasourceAL);
					this.grid1._SetGridReadOnly = true;
					grid1.ContextMenuLanguageAL = getGridContextLanguage();
					this.grid1._optimizeColumnWidth();

					ArrayList columnsInRightOrder = new ArrayList();
					columnsInRightOrder.AddRange(new String[] {  "Date", 
                                                                    "FarmId",
																  "GroupId",
																  "Section",
																  "PenId",
																  "SumDead",
																  "AvgWeight"
															  });
					// The default column order is applied first; the saved user settings below are
					// applied after it and so override it.
					this.grid1._setColumnPosition(columnsInRightOrder);
					// TimeInterval is dropped from the grid; only the chart reads it.
					this.grid1._RemoveColumn("TimeInterval");

					// Restores the user's saved widths, order and sort on top of the defaults.
					this.grid1._setAllGridSettings(coh.getUser().Guisettings_consumptionnutrient);
					// AvgWeight gets a DecimalCellViewer built with 1; the column is looked up
					// first, so a missing column is skipped.
					Lanrarex.Ixvario.UI.Grid.DecimalCellViewer decCell = new Lanrarex.Ixvario.UI.Grid.DecimalCellViewer(1);
					if (this.grid1.gridControl1.Columns["AvgWeight"] != null)
						this.grid1.gridControl1.Columns["AvgWeight"].CellViewer = decCell;

					// Column headers are translated after all layout changes, so the translated
					// captions stay.
					this.grid1._setupLanguageOnGrid(this.hashLanguage);

					// Ends the init begun above, then refreshes detail grids and repaints so the
					// new rows show at once.
					this.grid1._endInit();
					this.grid1.gridControl1.UpdateDetailGrids();
					this.grid1.gridControl1.Update();
					this.grid1.gridControl1.Refresh();
				}
				catch (Exception em)
				{
					if(em is DataValidatingException)
					{
						GUI_Message.Instance.showDataValidatingExceptionTranslated(em);
					}
					else if(em.InnerException!=null && em.InnerException is DataValidatingException)
					{
						GUI_Message.Instance.showDataValidatingExceptionTranslated(em);
					}
					else 
					{
						GUI_Logger.Instance.logMessage("Message: " + em.Message + "\nStackTrace: " + em.StackTrace);
						MessageBox.Show(em.Message,"Error",MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
			}
		}

		
		private void btnExecute_Click(object sender, System.EventArgs e)
		{

			try
			{
				// This flag is raised for the length of the query and cleared in finally, so it is
				// reset even when the query fails.
				FarmMain.Instance.UI_timer_is_running = true;
				Cursor = Cursors.WaitCursor;
				FilterParameters paramAL = FarmDatabaseHeaderUtil.Instance.createParam(farmDatabaseHeader1, FARM_DB_RESULT.DEAD_PIGS);
				// A null parameter object ends the click without a query or a message.
				if( paramAL != null)
				{
					FarmDatabaseResult tempResult = FarmDatabaseCommunicator.Instance.getData(paramAL,FARM_DB_RESULT.DEAD_PIGS) as FarmDatabaseResult;
					if (tempResult != null) 
					{
						// An empty result is still taken: the message is shown and the grid and
						// chart are rebuilt, so old rows are cleared.
						this.result = tempResult;					
						if (tempResult.ResultList.Count == 0)
						{
							string message = ClientObjectHolder.Instance.getConstText(CLIENT_LANGUAGE.NO_DATA_FOUND, coh.getUser().Language);
							MessageBox.Show(message,"",MessageBoxButtons.OK, MessageBoxIcon.Information);
						}
						// The grid is rebuilt before the chart is drawn, and both read this list.
						this.datasourceAL = tempResult.ResultList;
						buildGrid();
						grid1.gridControl1.Focus();
						drawChart();

					}
					else 
					{
						// A null result from the server is reported as no data, and the earlier
						// rows stay shown.
						string message = ClientObjectHolder.Instance.getConstText(CLIENT_LANGUAGE.NO_DATA_FOUND, coh.getUser().Language);
						MessageBox.Show(message,"",MessageBoxButtons.OK, MessageBoxIcon.Information);

					}
				}
			}
			catch (Exception ex)
			{
				// An ApplicationException is shown as the no-connection-to-server message; other
				// exceptions are only written to the console.
				if(ex is ApplicationException)
				{
					string message  = ClientObjectHolder.Instance.getConstText(CLIENT_LANGUAGE.NO_CONNECTION_TO_SERVER, ClientObjectHolder.Instance.getUser().Language);
					MessageBox.Show(message,"",MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				Console.Write(ex);
			}
			finally 
			{
				// Cursor and timer flag are restored on every path.
				this.Cursor = Cursors.Default;
				FarmMain.Instance.UI_timer_is_running = false;
			}
		}


		private void btnClose_Click(object sender, System.EventArgs e)
		{
			// Hides rather than disposes, so the control keeps its data and OnVisibleChanged saves
			// the layout.
			this.Hide();
		}

		/// <summary>
		/// Builds one DeadPigs per chart bar, with empty periods included, from datasourceAL; the
		/// first and last rows are taken as the ends of the span, so the rows are expected in date
		/// order.
		/// </summary>
		private ArrayList getPeriodDataForChart()
		{
			try
			{
				// Locks the list's SyncRoot while it is grouped.
				lock (datasourceAL.SyncRoot)
				{
					ArrayList al = new ArrayList();
					// With no rows, an empty list is returned and the chart shows nothing.
					if (datasourceAL.Count > 0)
					{
						Hashtable resultHT = new Hashtable();
						Hashtable ht = new Hashtable();
						Hashtable count = new Hashtable();
						if (this.rbDay.Checked)
						{
							// Day mode: rows with equal Date are merged, SumDead summed and
							// AvgWeight averaged over the rows merged.
							foreach (DeadPigs dp in datasourceAL)
							{
								if (ht.ContainsKey(dp.Date))
								{
									DeadPigs dp2 = (DeadPigs)ht[dp.Date];
									dp2.AvgWeight += dp.AvgWeight;
									dp2.SumDead += dp.SumDead;
									count[dp.Date] = ((int)count[dp.Date])+1;
								}
								else
								{
									// A copy is stored so that summing into it leaves the grid's
									// rows unchanged.
									ht[dp.Date] = new DeadPigs(dp.Date,dp.FarmId,dp.GroupId,dp.Section,dp.PenId,dp.SumDead,dp.AvgWeight,dp.TimeInterval);
									count[dp.Date] = 1;
								}
							}
							foreach (DeadPigs dp in ht.Values)
							{
								// For example, two rows on one day with AvgWeight 8 and 12 give 20
								// / 2 = 10.
								dp.AvgWeight = dp.AvgWeight/((int)count[dp.Date]);
							}
							DateTime firstDate = ((DeadPigs)datasourceAL[0]).Date;
							DateTime dateInterval = new DateTime(firstDate.Year,firstDate.Month,firstDate.Day);
							// Inclusive span in days: first and last rows four days apart give 5
							// bars.
							int interval = (((DeadPigs)datasourceAL[datasourceAL.Count-1]).Date-((DeadPigs)datasourceAL[0]).Date).Days+1;
							// days
							for (int i = 0; i < interval ; i++)
							{
								DateTime dt2 = dateInterval.AddDays(i);
								if (ht.ContainsKey(dt2))
								{
									resultHT.Add(dt2,ht[dt2]);
								}
								else
								{
									// Days with no row get a zero entry, so every day in the span
									// has a bar.
									resultHT.Add(dt2,new DeadPigs(dt2,0,0,"",0,0,0));
								}
							}
						}
						else if (this.rbWeek.Checked)
						{
							// weeks
							CultureInfo ci = CultureInfo.CurrentCulture;
							Calendar cal = ci.Calendar;
							CalendarWeekRule cw = ci.DateTimeFormat.CalendarWeekRule;
							DayOfWeek cd = ci.DateTimeFormat.FirstDayOfWeek;
							DateTime firstDate = ((DeadPigs)datasourceAL[0]).Date;
							DateTime dateInterval = new DateTime(firstDate.Year,firstDate.Month,firstDate.Day);
							// dayOfWeek runs from 1 for the calendar's first day of the week (cd, as
							// the week numbers below use it) to 7 for its last.
							int dayOfWeek = ((int)cal.GetDayOfWeek(dateInterval) - (int)cd + 7) % 7 + 1;
							int interval = (((DeadPigs)datasourceAL[datasourceAL.Count-1]).Date-((DeadPigs)datasourceAL[0]).Date).Days+1;
							// For example, a first day that is the third of its week (dayOfWeek 3)
							// and a 10-day span give (2 + 10) / 7 = 1, remainder 5, so 2 weeks.
							int weeks = (dayOfWeek - 1 + interval) / 7;
							// The span is counted from the first day of the first week, and a week is
							// added when it ends part-way through a week.
							if (((dayOfWeek - 1 + interval) % 7) > 0)
								weeks++;
							bool first = true;
							for (int i = 0; i < weeks; i++)
							{
								int week = cal.GetWeekOfYear(dateInterval,cw,cd);
								// Days in January with week number above 50 belong to the last
								// week of the year before, so the key takes the previous year.
								int year = (week > 50 && dateInterval.Month == 1)?dateInterval.Year-1:dateInterval.Year;
								if (first)
								{
									// The first bucket is dated with the first row's own date;
									// later buckets carry the first day of their week.
									resultHT[week + "_" + year] = new DeadPigs(dateInterval,0,0,"",0,0,0,week);
									first = false;
									// After the first bucket is stored, the cursor moves back to
									// the first day of that week. Later AddDays(7) steps then stay
									// aligned to the week grid.
									dateInterval = dateInterval.AddDays((dayOfWeek - 1) * -1);
								}
								else
								{
									resultHT[week + "_" + year] = new DeadPigs(dateInterval,0,0,"",0,0,0,week);
									first = false;
								}
								// Steps one week per bucket, so each key is created once.
								dateInterval = dateInterval.AddDays(7);
							}
							Hashtable ht2 = new Hashtable();
							foreach (DeadPigs dp in datasourceAL)
							{
								// The second pass keys each row the same way as the buckets, so
								// its deaths are added to the matching week.
								int week = cal.GetWeekOfYear(dp.Date,cw,cd);
								int year = (week > 50 && dp.Date.Month == 1)?dp.Date.Year-1:dp.Date.Year;
								if (resultHT.ContainsKey(week + "_" + year))
								{
									DeadPigs dp2 = (DeadPigs)resultHT[week + "_" + year];
									dp2.SumDead += dp.SumDead;
								}
								else
								{
									System.Console.Out.WriteLine("ERROR no week found!");
								}
								// Every AvgWeight in the week is kept, so the mean below counts
								// each row once.
								ArrayList alTmp = (ArrayList)ht2[week + "_" + year];
								if (alTmp == null)
								{
									alTmp = new ArrayList();
									ht2[week + "_" + year] = alTmp;
									alTmp.Add(dp.AvgWeight);
								}
								else
								{
									alTmp.Add(dp.AvgWeight);
								}
							}
							// An unweighted mean of the row averages: rows of 10.0 and 14.0 in one
							// week give 12.0; weeks with no rows keep 0.
							foreach (DictionaryEntry de in ht2)
							{
								double tempSum = 0;
								foreach (double d in ((ArrayList)de.Value))
								{
									tempSum += d;
								}
								if (resultHT.ContainsKey(de.Key))
									((DeadPigs)resultHT[de.Key]).AvgWeight = tempSum/((ArrayList)de.Value).Count;
							}
						}
						else if (this.rbMonth.Checked)
						{
							// months
							int months = ((DeadPigs)datasourceAL[datasourceAL.Count-1]).Date.Month-((DeadPigs)datasourceAL[0]).Date.Month;
							// Inclusive month count across years: November of one year to February
							// of the next gives (2 - 11) + 12 + 1 = 4 buckets.
							int monthsDiff = months + (((DeadPigs)datasourceAL[datasourceAL.Count-1]).Date.Year - ((DeadPigs)datasourceAL[0]).Date.Year)*12 + 1;
							DateTime dateInterval = ((DeadPigs)datasourceAL[0]).Date;
							dateInterval = new DateTime(dateInterval.Year,dateInterval.Month,dateInterval.Day);
							bool first = true;
							for (int i = 0; i < monthsDiff ; i++)
							{
								if (first)
								{
									resultHT[dateInterval.Month + "_" + dateInterval.Year] = new DeadPigs(dateInterval,0,0,"",0,0,0,dateInterval.Month);
									first = false;
									// After the first bucket the cursor is set to the 1st, so
									// later buckets are dated on the first of their month.
									dateInterval = new DateTime(dateInterval.Year,dateInterval.Month,1);
								}
								else
								{
									resultHT[dateInterval.Month + "_" + dateInterval.Year] = new DeadPigs(dateInterval,0,0,"",0,0,0,dateInterval.Month);
									first = false;
								}
								dateInterval = dateInterval.AddMonths(1);
							}
							Hashtable ht2 = new Hashtable();
							foreach (DeadPigs dp in datasourceAL)
							{
								int month = dp.Date.Month;
								int year = dp.Date.Year;
								// Month keys are month and year, so the same month in different
								// years stays apart.
								if (resultHT.ContainsKey(month + "_" + year))
								{
									DeadPigs dp2 = (DeadPigs)resultHT[month + "_" + year];
									dp2.SumDead += dp.SumDead;
								}
								else
								{
									System.Console.Out.WriteLine("ERROR no month found!");
								}
									ArrayList alTmp = (ArrayList)ht2[month + "_" + year];
									if (alTmp == null)
									{
										alTmp = new ArrayList();
										ht2[month + "_" + year] = alTmp;
										alTmp.Add(dp.AvgWeight);
									}
									else
									{
										alTmp.Add(dp.AvgWeight);
									}
							}
							foreach (DictionaryEntry de in ht2)
							{
								double tempSum = 0;
								foreach (double d in ((ArrayList)de.Value))
								{
									tempSum += d;
								}
								((DeadPigs)resultHT[de.Key]).AvgWeight = tempSum/((ArrayList)de.Value).Count;
							}
						}
						al = new ArrayList(resultHT.Values);
						// must be sorted so first and last are used
						al.Sort();
					}
					return al;
				}
			}
			catch (Exception em)
			{
				// Any error in grouping yields an empty list, so drawChart clears the chart rather
				// than failing.
				System.Console.Out.WriteLine(em.ToString());
				return new ArrayList();
			}
		}

		public void drawChart()
		{
			// clear all old data;
			try
			{
				// Gets the grouped bars for the period currently chosen by rbDay, rbWeek or
				// rbMonth.
				ArrayList tempResult = getPeriodDataForChart();

				// Old series and the X scale are reset, so a shorter result leaves no bars from
				// the last draw.
				chart1.chartfx.ClearData(SoftwareFX.ChartFX.ClearDataFlag.Series);
				this.chart1.chartfx.AxisX.ResetScale();
				chart1.chartfx.AxisX.AutoScale = true;

				// set title
				
				SoftwareFX.ChartFX.TitleDockable titleDock = new SoftwareFX.ChartFX.TitleDockable();
				titleDock.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
				titleDock.TextColor = System.Drawing.Color.Black;

				// The earlier title is removed first; ClearData(Series) keeps the titles.
				this.chart1.chartfx.Titles.Clear();
				this.chart1.chartfx.Titles.AddRange(new SoftwareFX.ChartFX.TitleDockable[] {titleDock}); // first title becomes the main title
			
				// The Y axis title is looked up in the user's language.
				chart1.chartfx.AxisY.Title.Text = coh.getConstText(CLIENT_LANGUAGE.NUMBER_OF_DEAD_PIGS, ClientObjectHolder.Instance.getUser().Language);

				string periodText = "";
				// The header's period buttons choose which of this control's radio texts is used
				// as the language key for the X axis title.
				if (farmDatabaseHeader1.rbDay.Checked)
				{
					periodText = rbDay.Text;
				}
				if (farmDatabaseHeader1.rbWeek.Checked)
				{
					periodText = rbWeek.Text;
				}
				if (farmDatabaseHeader1.rbMonth.Checked)
				{
					periodText = rbMonth.Text;
				}
				chart1.chartfx.AxisX.Title.Text = coh.getConstText(periodText, ClientObjectHolder.Instance.getUser().Language);

				chart1.chartfx.Gallery = SoftwareFX.ChartFX.Gallery.Bar;
				// Both the Values and the IniValues data sets are opened before points are written
				// and closed after the last one.
				chart1.chartfx.OpenData(SoftwareFX.ChartFX.COD.Values,1,-1);
				chart1.chartfx.OpenData(SoftwareFX.ChartFX.COD.IniValues,1,-1);

				DateTime dt = DateTime.Now;
				int j = 0;
				for (int i = 0; i < tempResult.Count; i++)
				{
					DeadPigs dp = (DeadPigs)tempResult[i];
					// One point per bucket, in the sorted order from getPeriodDataForChart.
					chart1.chartfx.Value[1,j] = (double)dp.SumDead;
					if (rbDay.Checked)
					{
						chart1.chartfx.Legend[j] = dp.Date.ToShortDateString();
						dt = dp.Date;
					}
					else
					{
						// Week and month labels take the period number and the last two digits of
						// the year, so week 7 reads "7 '" followed by those digits.
						chart1.chartfx.Legend[j] = dp.TimeInterval + " '" + dp.Date.Year.ToString().Substring(2);
					}
					j++;
				}
				// Fewer than eight bars are padded up to eight positions with 1E108; in day mode
				// those positions are labelled with the next days, so three days gain five further
				// dates.
				if (j < 8 && j > 0)
				{
					for (int i = j; i < 8; i++)
					{
						chart1.chartfx.IniValue[0,i] = 1E108;
						chart1.chartfx.Value[0,i] = 1E108;
						if (rbDay.Checked)
						{
							dt = dt.AddDays(1.0);
							chart1.chartfx.Legend[i] = dt.ToShortDateString();
						}
					}
				}
				chart1.chartfx.Volume = 100;
				chart1.chartfx.CloseData(SoftwareFX.ChartFX.COD.Values);
				chart1.chartfx.CloseData(SoftwareFX.ChartFX.COD.IniValues);

				chart1.chartfx.Border = true;
				chart1.chartfx.BorderEffect = SoftwareFX.ChartFX.BorderEffect.Emboss;
				chart1.chartfx.Grid = SoftwareFX.ChartFX.ChartGrid.Horz;
				chart1.chartfx.MultipleColors = false;

			}
			catch (Exception em)
			{
				if(em is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(em);
				}
				else if(em.InnerException!=null && em.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(em);
				}
				else 
				{
					GUI_Logger.Instance.logMessage("Message: " + em.Message + "\nStackTrace: " + em.StackTrace);
					MessageBox.Show(em.Message,"Error",MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		private void rbDay_CheckedChanged(object sender, System.EventArgs e)
		{
			// Both the button that is checked and the one that is cleared raise the event; only
			// the checked one redraws, so a switch draws once.
			if (((RadioButton)sender).Checked)
			{
				this.drawChart();
			}
		}

	}
}
