/*
 * A WinForms user control that shows program-process runs in two modes, switched by two radio
 * buttons. In log mode the grid is bound to the shared log list and filtered to the picked day. In
 * that mode the same day's runs are also drawn as a Gantt chart. In the other mode the grid lists
 * each process's next start time, which the user can edit, and each edit is sent to the server.
 * setData runs the full setup chain. buildGrid rebinds the grid and first saves the outgoing
 * mode's column layout to the user object, and the picker events refilter rows and redraw the
 * chart. While the control is visible it subscribes to an update event that rebuilds the grid on
 * the UI thread. Most methods lock on the control and send exceptions through the same
 * translated-message-or-log handler.
 */
#region using directives

using System;
using System.Collections;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.Chart;
using Lanrarex.Ixvario.UI.Data;
using Lanrarex.Ixvario.UI.Grid;
using Lanrarex.Ixvario.UI.Util;

using Xceed.Grid;
using SoftwareFX.ChartFX;

#endregion

namespace Lanrarex.Ixvario.UI.Data
{
	public class LogProgramProcess : SuperCC
	{
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.DateTimePicker dateTimePicker1;
		private System.Windows.Forms.Label lblDate;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Panel panel6;
		private Lanrarex.Ixvario.UI.Grid.Grid grid1;
		private System.Windows.Forms.Splitter splitter1;
		private System.ComponentModel.Container components;

		private System.Windows.Forms.Panel panel7;
		private Lanrarex.Ixvario.UI.Chart.Chart chart1;
		private System.Windows.Forms.RadioButton rbShowActualTime;
		private System.Windows.Forms.RadioButton rbShowLogTime;
		/// <summary>
		/// Holds the last layout string read from grid1._getAllColumnSettings. A result that trims
		/// to exactly "###" is never written to the user object.
		/// </summary>
		private string gridSettings = "";

		/// <summary>
		/// The event hookups must come after InitializeComponent, because grid1 and chart1 only
		/// exist once it has run.
		/// </summary>
		public LogProgramProcess()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();	

			// This must stay after InitializeComponent, which sets Tag to an empty string at its
			// end; swapping the order would lose this value.
			this.Tag = "P_logprogramprocess";
			grid1.cellValidationErrorEvent += new Lanrarex.Ixvario.UI.Grid.Grid.CellValidationErrorDelegate(grid1_cellValidationErrorEvent);
			grid1.rowValidationErrorEvent += new Lanrarex.Ixvario.UI.Grid.Grid.RowValidationErrorDelegate(grid1_rowValidationErrorEvent);
			grid1.cellValueChangedEvent += new Lanrarex.Ixvario.UI.Grid.Grid.CellValueChangedDelegate(grid1_cellValueChangedEvent);
			chart1.chartfx.MouseDown += new SoftwareFX.ChartFX.MouseEventHandlerX(chartfx_MouseDown);
		}
		

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}


		#region Windows Form Designer generated code

		/// <summary>
		/// Layout: panel4 is docked at the top and holds the date picker, panel1 is docked at the
		/// bottom and holds Close and the two mode radio buttons, and panel2 fills the rest. Inside
		/// panel2 the grid is on the left and the chart panel (panel3) on the right, split by
		/// splitter1. rbShowLogTime starts checked, so log mode is the default.
		/// </summary>
		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.rbShowLogTime = new System.Windows.Forms.RadioButton();
			this.rbShowActualTime = new System.Windows.Forms.RadioButton();
			this.btnClose = new System.Windows.Forms.Button();
			this.panel4 = new System.Windows.Forms.Panel();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
			this.lblDate = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panel5 = new System.Windows.Forms.Panel();
			this.panel6 = new System.Windows.Forms.Panel();
			this.grid1 = new Lanrarex.Ixvario.UI.Grid.Grid();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.panel3 = new System.Windows.Forms.Panel();
			this.panel7 = new System.Windows.Forms.Panel();
			this.chart1 = new Lanrarex.Ixvario.UI.Chart.Chart();
			this.panel1.SuspendLayout();
			this.panel4.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel5.SuspendLayout();
			this.panel6.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel7.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.rbShowLogTime);
			this.panel1.Controls.Add(this.rbShowActualTime);
			this.panel1.Controls.Add(this.btnClose);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 464);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(832, 48);
			this.panel1.TabIndex = 0;
			this.panel1.TabStop = true;
			// 
			// rbShowLogTime
			// 
			this.rbShowLogTime.Checked = true;
			this.rbShowLogTime.Location = new System.Drawing.Point(120, 14);
			this.rbShowLogTime.Name = "rbShowLogTime";
			this.rbShowLogTime.Size = new System.Drawing.Size(256, 24);
			this.rbShowLogTime.TabIndex = 4;
			this.rbShowLogTime.TabStop = true;
			this.rbShowLogTime.Text = "Show already execution programprocesses";
			this.rbShowLogTime.CheckedChanged += new System.EventHandler(this.rbShowLogTime_CheckedChanged);
			// 
			// rbShowActualTime
			// 
			this.rbShowActualTime.Location = new System.Drawing.Point(403, 14);
			this.rbShowActualTime.Name = "rbShowActualTime";
			this.rbShowActualTime.Size = new System.Drawing.Size(312, 24);
			this.rbShowActualTime.TabIndex = 5;
			this.rbShowActualTime.Text = "Show programprocesses starttime";
			this.rbShowActualTime.CheckedChanged += new System.EventHandler(this.rbShowActualTime_CheckedChanged);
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
			// panel4
			// 
			this.panel4.BackColor = System.Drawing.Color.WhiteSmoke;
			this.panel4.Controls.Add(this.groupBox1);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel4.Location = new System.Drawing.Point(0, 0);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(832, 48);
			this.panel4.TabIndex = 0;
			this.panel4.TabStop = true;
			// 
			// groupBox1
			// 
			this.groupBox1.BackColor = System.Drawing.Color.WhiteSmoke;
			this.groupBox1.Controls.Add(this.dateTimePicker1);
			this.groupBox1.Controls.Add(this.lblDate);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox1.Location = new System.Drawing.Point(0, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(832, 48);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			// 
			// dateTimePicker1
			// 
			this.dateTimePicker1.Location = new System.Drawing.Point(104, 16);
			this.dateTimePicker1.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
			this.dateTimePicker1.Name = "dateTimePicker1";
			this.dateTimePicker1.TabIndex = 0;
			this.dateTimePicker1.Validating += new System.ComponentModel.CancelEventHandler(this.dateTimePicker1_Validating);
			this.dateTimePicker1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dateTimePicker1_KeyUp);
			this.dateTimePicker1.ValueChanged += new System.EventHandler(this.dateTimePicker1_ValueChanged);
			// 
			// lblDate
			// 
			this.lblDate.AutoSize = true;
			this.lblDate.Location = new System.Drawing.Point(8, 17);
			this.lblDate.Name = "lblDate";
			this.lblDate.Size = new System.Drawing.Size(28, 16);
			this.lblDate.TabIndex = 0;
			this.lblDate.Text = "Date";
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.Color.WhiteSmoke;
			this.panel2.Controls.Add(this.panel5);
			this.panel2.Controls.Add(this.splitter1);
			this.panel2.Controls.Add(this.panel3);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(0, 48);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(832, 416);
			this.panel2.TabIndex = 0;
			this.panel2.TabStop = true;
			// 
			// panel5
			// 
			this.panel5.BackColor = System.Drawing.Color.WhiteSmoke;
			this.panel5.Controls.Add(this.panel6);
			this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel5.Location = new System.Drawing.Point(0, 0);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(324, 416);
			this.panel5.TabIndex = 0;
			this.panel5.TabStop = true;
			// 
			// panel6
			// 
			this.panel6.BackColor = System.Drawing.Color.WhiteSmoke;
			this.panel6.Controls.Add(this.grid1);
			this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel6.Location = new System.Drawing.Point(0, 0);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(324, 416);
			this.panel6.TabIndex = 0;
			this.panel6.TabStop = true;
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
			this.grid1._SetGridHeight = 416;
			this.grid1._SetGridLeft = 0;
			this.grid1._SetGridReadOnly = false;
			this.grid1._SetGridTop = 0;
			this.grid1._SetGridVisible = true;
			this.grid1._SetGridWidth = 324;
			this.grid1._SetGridWordWrap = true;
			this.grid1._SetRowMaxHeight = -1;
			this.grid1._SetRowMinHeight = 0;
			this.grid1._ShowColumnRowGroupBox = false;
			this.grid1._ShowContextmenu = true;
			this.grid1._ShowLogControls = false;
			this.grid1.BackColor = System.Drawing.SystemColors.ControlLight;
			this.grid1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grid1.Location = new System.Drawing.Point(0, 0);
			this.grid1.Name = "grid1";
			this.grid1.ScroolGridToLeftWhenLostFocus = false;
			this.grid1.Size = new System.Drawing.Size(324, 416);
			this.grid1.TabIndex = 0;
			this.grid1.Tag = "";
			// 
			// splitter1
			// 
			this.splitter1.BackColor = System.Drawing.Color.WhiteSmoke;
			this.splitter1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.splitter1.Dock = System.Windows.Forms.DockStyle.Right;
			this.splitter1.Location = new System.Drawing.Point(324, 0);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(12, 416);
			this.splitter1.TabIndex = 1;
			this.splitter1.TabStop = false;
			// 
			// panel3
			// 
			this.panel3.BackColor = System.Drawing.Color.WhiteSmoke;
			this.panel3.Controls.Add(this.panel7);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel3.Location = new System.Drawing.Point(336, 0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(496, 416);
			this.panel3.TabIndex = 0;
			this.panel3.TabStop = true;
			// 
			// panel7
			// 
			this.panel7.BackColor = System.Drawing.Color.WhiteSmoke;
			this.panel7.Controls.Add(this.chart1);
			this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel7.Location = new System.Drawing.Point(0, 0);
			this.panel7.Name = "panel7";
			this.panel7.Size = new System.Drawing.Size(496, 416);
			this.panel7.TabIndex = 0;
			this.panel7.TabStop = true;
			// 
			// chart1
			// 
			this.chart1.BackColor = System.Drawing.Color.WhiteSmoke;
			this.chart1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.chart1.Location = new System.Drawing.Point(0, 0);
			this.chart1.Name = "chart1";
			this.chart1.Size = new System.Drawing.Size(496, 416);
			this.chart1.TabIndex = 0;
			// 
			// LogProgramProcess
			// 
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel4);
			this.Controls.Add(this.panel1);
			this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Name = "LogProgramProcess";
			this.helpProvider1.SetShowHelp(this, true);
			this.Size = new System.Drawing.Size(832, 512);
			this.Tag = "";
			this.VisibleChanged += new System.EventHandler(this.LogProgramProcess_VisibleChanged);
			this.panel1.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel5.ResumeLayout(false);
			this.panel6.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.panel7.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The order matters: setupDTP restores the stored date before buildGrid and filterRows use
		/// it, and buildGrid picks its mode from rbShowLogTime. In log mode the chart is drawn
		/// twice, once inside filterRows and once here. The nested lock(this) calls in the helpers
		/// do not deadlock, because Monitor locks are re-entrant on the same thread.
		/// </summary>
		public void setData()
		{

			lock (this)
			{
				try
				{
					setupHelpProvider();
					doInheritedWork();
					setupDTP();
					buildGrid(grid1, rbShowLogTime.Checked);
					filterRows();
					drawChart();
				}
				catch(Exception ex)
				{
					// A DataValidatingException, either direct or as the inner exception, is shown
					// as a translated message. Anything else is logged with its message and stack
					// trace, then shown in a stop box. The later catch blocks repeat this
					// handling.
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
						MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
					}
				}
			}
		}


		#region overload methods

		/// <summary>
		/// The base call raises VisibleChanged first, so LogProgramProcess_VisibleChanged
		/// (un)subscribes before the focus or save below. Nothing here happens until coh reports
		/// the start form as loaded.
		/// </summary>
		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			
			lock( this )
			{
				if (coh.StartFormIsLoaded)
				{
					if (Visible)
					{
                        dateTimePicker1.Focus();
 					}
					else
					{
						// Hiding the control stores the current grid layout under the user field
						// that matches the mode, as saveGridSettings decides.
						saveGridSettings();
					}
					

				}
			}
		}

		#endregion


		#region Private methods

        /// <summary>
        /// Links the control and each radio button to its own help topic keyword.
        /// </summary>
        private void setupHelpProvider()
        {
            helpProvider1.SetHelpKeyword(this, "Programtider.htm");
            helpProvider1.SetShowHelp(rbShowLogTime, true);
            helpProvider1.SetHelpKeyword(rbShowLogTime, "Visalleredeafvikledeprogram.htm");
            helpProvider1.SetHelpNavigator(rbShowLogTime, HelpNavigator.Topic);
            helpProvider1.SetShowHelp(rbShowActualTime, true);
            helpProvider1.SetHelpKeyword(rbShowActualTime, "Visoversigtoverprogramforlø.htm");
            helpProvider1.SetHelpNavigator(rbShowActualTime, HelpNavigator.Topic);
        }
        

		/// <summary>
		/// Copies the user's stored picker date back into the picker. A DateTimePicker throws
		/// ArgumentOutOfRangeException when Value is set outside MinDate..MaxDate, so out-of-range
		/// stored values are replaced by the fixed fallback.
		/// </summary>
		private void setupDTP()
		{
			lock (this)
			{
				try
				{
					if (coh.getUser() != null)
					{
						DateTime minDate       = dateTimePicker1.MinDate;
						DateTime maxDate       = dateTimePicker1.MaxDate;
						DateTime guiValue      = coh.getUser().Guisettings_logprogprocess_date;
						
						
						// For example, a stored value of 0001-01-01 is below the designer's
						// MinDate (the year 2000), so the fallback is used.
						if (guiValue < minDate || guiValue > maxDate)
						{
							DateTime defaultDate = new DateTime(2003, 01, 01, 00, 00, 00, 00);
							dateTimePicker1.Value = defaultDate;
						}
						else
						{
							dateTimePicker1.Value = coh.getUser().Guisettings_logprogprocess_date;
						}
					}

					// The date only drives filtering and the chart in log mode, so the picker is
					// disabled in the other mode.
					if (rbShowLogTime.Checked)
					{
						dateTimePicker1.Enabled = true;
					}
					else
					{
						dateTimePicker1.Enabled = false;
					}

				}
				catch(Exception ex)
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
						MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
					}
				}
			}
		}

		#endregion

		private void chartfx_MouseDown(object sender, MouseEventArgsX e)
		{
		}

		/// <summary>
		/// Draws a Gantt bar for each log entry whose start or stop falls on the picked day. The
		/// entries come straight from EntityHolder's list, not from the grid rows, so grid
		/// filtering and sorting do not affect the chart. Each bar runs from StartTime to StopTime
		/// as OLE Automation dates, and the legend shows its ProgramProcessNo.
		/// </summary>
		private void drawChart()
		{
			lock (this)
			{
				try
				{
					// Old values are cleared so that bars from a previously picked day do not
					// remain.
					chart1.chartfx.ClearData(ClearDataFlag.Values);

					// A new title is created on each call; Titles.Clear beforehand stops titles
					// from piling up across redraws.
					TitleDockable title1 = new TitleDockable();
					title1.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
					title1.TextColor = Color.Black;
					chart1.chartfx.Titles.Clear();
					chart1.chartfx.Titles.AddRange(new TitleDockable[]{title1});
					title1.Text = coh.getConstText(CLIENT_LANGUAGE.CLIENTTEXT_645, Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language);
					chart1.chartfx.AxisX.Title.Text = coh.getConstText(CLIENT_LANGUAGE.CLIENTTEXT_646, Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language);
					chart1.chartfx.AxisY.Title.Text = coh.getConstText(CLIENT_LANGUAGE.CLIENTTEXT_647, Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language);


					DateTime value = dateTimePicker1.Value;
					DateTime d = value.Date;

					chart1.chartfx.Gallery = Gallery.Gantt;
					// The Y range is from day D at 00:00:01 to D+1 at 00:00:01, so a bar that
					// crosses midnight is cut off at one edge of the axis.
					DateTime t1 = new DateTime(d.Year, d.Month, d.Day, 00, 00, 01);
					DateTime t2 = t1.AddDays(1);

					// Opens one series for writing; the loop below fills its points by index up to
					// CloseData.
					chart1.chartfx.OpenData(COD.Values, 1, -1);	// One set of Values
					chart1.chartfx.OpenData(COD.XValues, 1, -1);

					chart1.chartfx.AxisY.LabelsFormat.Format = AxisFormat.DateTime;
					chart1.chartfx.AxisY.LabelsFormat.CustomFormat = "HH:mm";
					// OADate units are days, so 0.083333333 is 1/12 of a day, or 2 hours. Over the
					// 24-hour axis that gives 12 label steps.
					chart1.chartfx.AxisY.Step = 0.083333333;	// 2 hours pr label


					int i = 0;

					// The shared list is locked so that other code using the same lock cannot
					// change it while it is being indexed. The index j walks every entry, and i
					// counts only the points written.
					lock (Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.M_LogProgramProcessList)
					{
						Lanrarex.Ixvario.PDBServer.BusinessEntities.LogProgramProcessList_Adv lppl = 
							entityHolder.M_LogProgramProcessList;
						for (int j = 0; j < lppl.Count; j++)
						{
							// Only the calendar day of the start or stop time is compared. A run
							// that starts before the day and stops after it matches neither test.
							if ((lppl[j].StartTime.Year == d.Year
								&& lppl[j].StartTime.Month == d.Month
								&& lppl[j].StartTime.Day == d.Day)
								||
								(lppl[j].StopTime.Year == d.Year
								&& lppl[j].StopTime.Month == d.Month
								&& lppl[j].StopTime.Day == d.Day))
							{
								// IniValue is the bar's start and Value is its end, both as OADate
								// doubles on the Y axis.
								chart1.chartfx.IniValue[0, i] = lppl[j].StartTime.ToOADate(); // 1st value
								chart1.chartfx.Value[0, i] = lppl[j].StopTime.ToOADate(); // 1st value
								chart1.chartfx.Legend[i] = lppl[j].ProgramProcessNo.ToString();
								i++;
							}
						}
					}

					// When 1 to 7 entries matched, the points from i up to 7 are filled with 1e108
					// for both start and end. For example, 3 matches pads indices 3 through 7,
					// while 0 or 8 or more matches pads nothing.
					if (i < 8 && i > 0)
					{
						for (int ii = i; ii < 8; ii++)
						{
							chart1.chartfx.IniValue[0, ii] = 1e108;
							chart1.chartfx.Value[0, ii] = 1e108;
						}
					}

					// Both arrays opened above must be closed for the written points to take
					// effect.
					chart1.chartfx.CloseData(COD.Values);	// close both arrays
					chart1.chartfx.CloseData(COD.XValues);

					chart1.chartfx.Border = true;
					chart1.chartfx.BorderEffect = BorderEffect.Etched;
					chart1.chartfx.Grid = ChartGrid.Horizontal;
					chart1.chartfx.MultipleColors = true;
					// The axis limits are set after CloseData to the t1..t2 window computed above.
					chart1.chartfx.AxisY.Min = t1.ToOADate();
					chart1.chartfx.AxisY.Max = t2.ToOADate();
				}
				catch(Exception ex)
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
						MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
					}
				}
			}
		}

		/// <summary>
		/// Saves the grid layout into the user field for the current mode, chosen by which columns
		/// the grid has. buildGrid removes NextStartTime in log mode and StartTime/StopTime in the
		/// other mode, so usually only one branch runs.
		/// </summary>
		private void saveGridSettings()
		{
			lock( this )
			{
				try
				{
					if (grid1 != null && coh != null && coh.getUser() != null)
					{
						if (grid1.gridControl1.Columns["NextStartTime"] != null)
						{
							gridSettings = grid1._getAllColumnSettings();
							// A layout string that trims to "###" is skipped, leaving the earlier
							// stored layout in place.
							if (gridSettings.Trim() !=  "###")
							{
								coh.getUser().Guisettings_logprogprocessActuelTime = gridSettings;
								
								// update gridSettings in User-object to server
								sendChangedUserData(EntityType.USER, coh.getUser(), Status.CHANGED);
							}
						}
						
						if (grid1.gridControl1.Columns["StartTime"] != null)
						{
							gridSettings = grid1._getAllColumnSettings();
							if (gridSettings.Trim() !=  "###")
							{
								// The picker date is written to the user object only after
								// sendChangedUserData, so it reaches the server with a later send.
								coh.getUser().Guisettings_logprogprocess = gridSettings;
								
								// update gridSettings in User-object to server
								sendChangedUserData(EntityType.USER, coh.getUser(), Status.CHANGED);
							
								// update dateTimePicker in User-object to server
								coh.getUser().Guisettings_logprogprocess_date = dateTimePicker1.Value;
							}
						}
					}
				}
				catch(Exception ex)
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
						MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
					}
				}
			}
		}

		/// <summary>
		/// Hide raises OnVisibleChanged and VisibleChanged, which save the grid layout and remove
		/// the update-event subscription.
		/// </summary>
		private void btnClose_Click(object sender, EventArgs e)
		{		
			lock (this)
			{
				try
				{
					unsubscribeFromEntity();
					Hide();
				}
				catch(Exception ex)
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
						MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
					}
				}
			}
		}

		/// <summary>
		/// Rebinds the grid for one of the two modes. It first ends the current row's edit, falling
		/// back to cancelling it, so that a pending edit does not stay open across the rebind. It
		/// then saves the outgoing layout. If the server fetch fails in the actual-time mode, an
		/// error box is shown and the grid stays as it was.
		/// </summary>
		public void buildGrid(Grid.Grid grid, bool useShowLogTimeData)
		{
			lock (this)
			{
				try
				{
			
					doInheritedWork(false);
			
					if (grid.gridControl1.CurrentRow is CellRow)
					{
						try 
						{
							((CellRow)grid.gridControl1.CurrentRow).EndEdit();
						}
						catch
						{
							((CellRow)grid.gridControl1.CurrentRow).CancelEdit();
						}
					}

					// This must come before the data source changes. saveGridSettings picks its
					// target field from the columns present, and after rebinding those would
					// describe the new mode.
					saveGridSettings();


					if (useShowLogTimeData)
					{
						// Log mode binds to the shared list itself, so it shows the same data that
						// drawChart reads.
						if (Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.M_LogProgramProcessList != null)
						{
							// _beginInit/_endInit wrap all the column changes. The saved layout is
							// applied last, after _optimizeColumnWidth, so the user's stored
							// widths and order win over the computed ones.
							grid._beginInit();

							grid._SetDataSourceOnChangesAtRuntime(Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.M_LogProgramProcessList);

							grid._RemoveColumn("Id");
							grid._RemoveColumn("Tid");
							grid._RemoveColumn("PcId");
							grid._RemoveColumn("StartStep");
							grid._RemoveColumn("StopStep");
							grid._RemoveColumn("GridId");
							grid._RemoveColumn("NextStartTime");

							// display dates as date and time
							if (grid.gridControl1.Columns["StartTime"] != null)
							{
								// Without these viewers, the two time columns would not be shown
								// in the DATE_AND_TIME format.
								grid.gridControl1.Columns["StartTime"].CellViewer = new DateTimeViewer(DATE_TIME_VIEWER_FORMAT.DATE_AND_TIME);
							}
							if (grid.gridControl1.Columns["StopTime"] != null)
							{
								grid.gridControl1.Columns["StopTime"].CellViewer = new DateTimeViewer(DATE_TIME_VIEWER_FORMAT.DATE_AND_TIME);
							}
					
							ArrayList al6 = new ArrayList();
							al6.AddRange(new string[] {"ProgramProcessNo", "Name", "NextStartTime", "StartTime", "StopTime"});
							// The default column order, applied before any saved layout may
							// override it.
							grid._setColumnPosition(al6);

							grid._SetColumnReadOnly("ProgramProcessNo", true);
							grid._SetColumnReadOnly("Name", true);
							grid._SetColumnReadOnly("StartTime", true);
							grid._SetColumnReadOnly("StopTime", true);
							grid._SetColumnReadOnly("NextStartTime", true);

							grid._SetColumnTitle("Id", coh.getConstText(CLIENT_LANGUAGE.CLIENTTEXT_650, coh.getUser().Language));
							grid._SetColumnTitle("ProgramProcessNo", coh.getConstText(CLIENT_LANGUAGE.CLIENTTEXT_651, coh.getUser().Language));
							grid._SetColumnTitle("Name", coh.getConstText(CLIENT_LANGUAGE.CLIENTTEXT_652, coh.getUser().Language));
							grid._SetColumnTitle("NextStartTime", coh.getConstText(CLIENT_LANGUAGE.CLIENTTEXT_653, coh.getUser().Language));
							grid._SetColumnTitle("StartTime", coh.getConstText(CLIENT_LANGUAGE.CLIENTTEXT_654, coh.getUser().Language));
							grid._SetColumnTitle("StopTime", coh.getConstText(CLIENT_LANGUAGE.CLIENTTEXT_655, coh.getUser().Language));
					
					
							grid.ContextMenuLanguageAL = this.getGridContextLanguage();

							grid._optimizeColumnWidth();
							grid._SetIdColumn("Id");
							grid._setAllGridSettings(coh.getUser().Guisettings_logprogprocess);
							grid._endInit();
							grid.gridControl1.SelectedRows.Clear();
							grid._RefreshGrid();
						}
					}
					else
					{
						// The actual-time mode asks the server for a fresh list rather than using
						// a cached one. On success, EntityObject is cast to
						// LogProgramProcessList_Adv.
						Result actuelExecutionTime = coh.getActuaelExecutionTime();

						if (actuelExecutionTime.Succeed)
						{

							Lanrarex.Ixvario.PDBServer.BusinessEntities.LogProgramProcessList_Adv lppl_adv =
								(Lanrarex.Ixvario.PDBServer.BusinessEntities.LogProgramProcessList_Adv)actuelExecutionTime.EntityObject;

						
							grid._beginInit();

							grid._SetDataSourceOnChangesAtRuntime(lppl_adv);

							grid._RemoveColumn("Id");
							grid._RemoveColumn("Tid");
							grid._RemoveColumn("PcId");
							grid._RemoveColumn("StartStep");
							grid._RemoveColumn("StopStep");
							grid._RemoveColumn("GridId");
							grid._RemoveColumn("StartTime");
							grid._RemoveColumn("StopTime");


							if (grid.gridControl1.Columns["NextStartTime"] != null)
							{
								grid.gridControl1.Columns["NextStartTime"].CellViewer = new DateTimeViewer(DATE_TIME_VIEWER_FORMAT.DATE_AND_TIME);
							}

							if (grid.gridControl1.Columns["NextStartTime"] != null)
							{
								// The custom comparer controls how the NextStartTime column sorts.
								grid.gridControl1.Columns["NextStartTime"].DataComparer = new LogProgramProcessComparer();
							}

							ArrayList al6 = new ArrayList();
							al6.AddRange(new string[] {"ProgramProcessNo", "Name", "NextStartTime"});
							grid._setColumnPosition(al6);

							grid._SetColumnReadOnly("ProgramProcessNo", true);
							grid._SetColumnReadOnly("Name", true);
							// NextStartTime is the only editable column in this mode. Edits go
							// through TimeCellEditor and are then handled by
							// grid1_cellValueChangedEvent.
							grid._SetColumnReadOnly("NextStartTime", false);

							TimeCellEditor timeCellEditor = new TimeCellEditor();
							grid.gridControl1.Columns["NextStartTime"].CellEditor = timeCellEditor;
			
							grid._SetColumnTitle("Id", coh.getConstText(CLIENT_LANGUAGE.CLIENTTEXT_650, coh.getUser().Language));
							grid._SetColumnTitle("ProgramProcessNo", coh.getConstText(CLIENT_LANGUAGE.CLIENTTEXT_651, coh.getUser().Language));
							grid._SetColumnTitle("Name", coh.getConstText(CLIENT_LANGUAGE.CLIENTTEXT_652, coh.getUser().Language));
							grid._SetColumnTitle("NextStartTime", coh.getConstText(CLIENT_LANGUAGE.CLIENTTEXT_653, coh.getUser().Language));
					
					
							grid.ContextMenuLanguageAL = this.getGridContextLanguage();

							grid._optimizeColumnWidth();
							grid._SetIdColumn("Id");
							// Errors from a stored layout are ignored, so the grid still reaches
							// _endInit and refreshes.
							try
							{
								grid._setAllGridSettings(coh.getUser().Guisettings_logprogprocessActuelTime);
							}
							catch
							{
							}

							grid._endInit();
							grid.gridControl1.SelectedRows.Clear();
							grid._RefreshGrid();
						}
						else
						{
							// A failed fetch shows the translated error code from the result.
							MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(actuelExecutionTime),"", MessageBoxButtons.OK, MessageBoxIcon.Stop);
						}
					}
				}
				catch(Exception ex)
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
						MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
					}
				}
			}
		}

		/// <summary>
		/// Setting CancelEdit to false means the edit is not cancelled, and the user then sees the
		/// localized validation message.
		/// </summary>
		private void grid1_cellValidationErrorEvent(object sender, CellValidationErrorEventArgs e)
		{
			try
			{
				e.CancelEdit = false;
				MessageBox.Show(coh.getConstText(CLIENT_LANGUAGE.CLIENTTEXT_624, coh.getUser().Language),"", MessageBoxButtons.OK, MessageBoxIcon.Stop);
			
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}
		}
		
		/// <summary>
		/// Same handling as the cell validation handler, applied to row-level validation errors.
		/// </summary>
		private void grid1_rowValidationErrorEvent(object sender, RowValidationErrorEventArgs e)
		{
			try
			{
				e.CancelEdit = false;
				MessageBox.Show(coh.getConstText(CLIENT_LANGUAGE.CLIENTTEXT_624, coh.getUser().Language),"", MessageBoxButtons.OK, MessageBoxIcon.Stop);
			
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}
		}

		/// <summary>
		/// Sends an edited NextStartTime to the server as the matching ProgramProcess's StartTime.
		/// The process is found by the edited row's ProgramProcessNo through a linear search of the
		/// shared list. When no process matches, the server refuses the change, or an exception
		/// occurs, e.NewValue is set back to the old cell value. If the send returns null, the new
		/// value stands.
		/// </summary>
		private void grid1_cellValueChangedEvent(object sender, Xceed.Grid.ValueChangingEventArgs e)
		{
			// The placeholder gives the catch block a value to restore even if the cast on the
			// next line fails.
			object oldValue = new object();
			try
			{
				oldValue = ((DataCell)sender).Value;
				// Reads ProgramProcessNo from the edited row through _getEditedRowIndex. The cast
				// assumes the cell holds a boxed int.
				int programProcessNo = (int)((CellRow)grid1.gridControl1.DataRows[grid1._getEditedRowIndex()]).Cells["ProgramProcessNo"].Value;

                lock (Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.M_ProgramProcessList)
                {
                    ProgramProcess programProcess = null;
                    
                    bool programProcessNoWasFind = false;
                    int i = 0;
                    // The loop stops at the first match, leaving i as that process's index. That
                    // index is reused below, and it stays valid because the lock is held
                    // throughout.
                    while (!programProcessNoWasFind
                        && i < Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.M_ProgramProcessList.List.Count)
                    {
                        programProcess = (ProgramProcess)Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.M_ProgramProcessList.List[i];
                        if (programProcessNo == programProcess.ProgramProcessNumber)
                        {
                            programProcessNoWasFind = true;
                        }
                        else
                        {
                            i++;
                        }
                    }
                    if (!programProcessNoWasFind)
                    {
                        e.NewValue = oldValue;
                        e.Cancel = false;
                        return;
                    }
                    // The entity in the shared list is changed in place before sending; the
                    // failure branches below restore only e.NewValue.
                    programProcess.StartTime = (DateTime)e.NewValue;
					
										
					Result _result = null;
					
					_result = Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.sendChangedEntity(EntityType.PROGRAMPROCESS, programProcess, Status.CHANGED);

					if (_result != null)
					{
						if (_result.Succeed)
						{
							if (_result.EntityObject is ProgramProcess)
							{
                                // On success, the server's returned copy replaces the local entity
                                // at the same index.
                                Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.M_ProgramProcessList.List[i] =
									(ProgramProcess)_result.EntityObject;
							}
						}
						else
						{
							e.NewValue = oldValue;
							e.Cancel = false;
							MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(_result),"", MessageBoxButtons.OK, MessageBoxIcon.Stop);
						}
					}

                }

			}
			catch(Exception ex)
			{
				e.NewValue = oldValue;
				e.Cancel = false;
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
					MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				}
			}
		}


		#region UpdateEvent

		/// <summary>
		/// The update event may arrive off the UI thread, so the rebuild is queued with
		/// BeginInvoke. BeginInvoke needs a window handle, so without one the update is skipped.
		/// </summary>
		private void Instance_logProgramProcessUpdateEvent()
		{
			if (this.IsHandleCreated)
				this.BeginInvoke(new GuiDelegates.LogProgramProcessUpdateDelegate(buildGridInvoker));
		}

		/// <summary>
		/// Rebuilds in the mode currently selected, then refilters. In log mode the refilter also
		/// redraws the chart.
		/// </summary>
		private void buildGridInvoker()
		{
			buildGrid(grid1, rbShowLogTime.Checked);
			filterRows();
		}

		#endregion

		/// <summary>
		/// Log mode only. Every row is hidden first, then a row is shown again when its StartTime
		/// or StopTime falls on the picked day. For example, a run from D-1 23:30 to D 00:15 is
		/// shown for day D. The chart is then redrawn.
		/// </summary>
		private void filterRows()
		{
			if (rbShowLogTime.Checked)
			{
				lock (this)
				{
					try
					{
						grid1._beginInit();

						// Find only LogPrograms with StartTime or StopTime == dateTimePicker1.Value

						// Extract date from the datetimepicker
						DateTime pickerDate = dateTimePicker1.Value.Date;
						DateTime startTime;
						DateTime stopTime;

						lock (grid1.gridControl1)
						{
							foreach (DataRow r in grid1.gridControl1.DataRows)
							{
								r.Visible = false;
							}

							foreach (DataRow r in grid1.gridControl1.DataRows)
							{
								// The check runs once per row, when its loop reaches the StartTime
								// cell. Both time cells are cast to DateTime, so a non-date value
								// throws and is handled below.
								foreach (Cell c in r.Cells)
								{
									if (c.FieldName == "StartTime")
									{
										if (r.Cells["StartTime"] != null && r.Cells["StopTime"] != null)
										{
											startTime = (DateTime)r.Cells["StartTime"].Value;
											stopTime = (DateTime)r.Cells["StopTime"].Value;

											if ((startTime.Year == pickerDate.Year && startTime.Month == pickerDate.Month && startTime.Day == pickerDate.Day) || (stopTime.Year == pickerDate.Year && stopTime.Month == pickerDate.Month && stopTime.Day == pickerDate.Day))
											{
												r.Visible = true;
											}
										}
									}
								}
							}
						}
						drawChart();
					}
					catch(Exception ex)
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
							MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
						}
					}
					finally
					{
						// _endInit runs in finally, so the grid leaves init mode even when
						// filtering throws.
						grid1._endInit();
					}
				}
			}
		}

		/// <summary>
		/// Validating, ValueChanged and KeyUp all refilter, so a single edit can trigger several
		/// refilters and chart redraws.
		/// </summary>
		private void dateTimePicker1_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			lock (this)
			{
				filterRows();
			}
		}

		private void dateTimePicker1_ValueChanged(object sender, System.EventArgs e)
		{
			lock (this)
			{
				filterRows();
			}
		}

		private void dateTimePicker1_KeyUp(object sender, KeyEventArgs e)
		{
			lock (this)
			{
				filterRows();
			}
		}

		/// <summary>
		/// CheckedChanged also fires on the button being unchecked, so only the newly checked
		/// button acts. That gives one rebuild per switch.
		/// </summary>
		private void rbShowLogTime_CheckedChanged(object sender, EventArgs e)
		{
			if (((System.Windows.Forms.RadioButton)sender).Checked)
			{
				dateTimePicker1.Enabled = true;
				panel3.Visible = true;
				this.buildGrid(grid1, ((System.Windows.Forms.RadioButton)sender).Checked);
				filterRows();
				// filterRows has already drawn the chart, so this draws it a second time.
				drawChart();
			}
		}

		/// <summary>
		/// Hides the chart panel and disables the picker. No filtering is done, because this mode
		/// has no dated rows.
		/// </summary>
		private void rbShowActualTime_CheckedChanged(object sender, EventArgs e)
		{
			if (((System.Windows.Forms.RadioButton)sender).Checked)
			{
				dateTimePicker1.Enabled = false;
				panel3.Visible = false;
				this.buildGrid(grid1, false);
			}
		}

		#region LogProgramProcess events

		/// <summary>
		/// Each show adds one handler and each hide removes one. Removing with a new delegate works
		/// because delegate equality compares the target and the method.
		/// </summary>
		private void LogProgramProcess_VisibleChanged(object sender, EventArgs e)
		{
			if (Visible)
			{
				// subscribe to log program process updates
				guiDelegate.logProgramProcessUpdateEvent 
					+= new GuiDelegates.LogProgramProcessUpdateDelegate(Instance_logProgramProcessUpdateEvent);
			}
			else
			{
				// unsubscribe from log program process updates
				guiDelegate.logProgramProcessUpdateEvent 
					-= new GuiDelegates.LogProgramProcessUpdateDelegate(Instance_logProgramProcessUpdateEvent);
			}
		}
		#endregion
	}
}
