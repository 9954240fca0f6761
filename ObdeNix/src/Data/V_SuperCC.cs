/*
 * Shows the ventilation entities for one room of the current ventilation center in an editable
 * grid, with an optional line chart drawn from the grid rows. Which entity list is loaded, cached
 * in entityHolder and sent is chosen by comparing the control's Name with fixed strings. getData
 * fetches through coh and passes the result to setGridData, which either builds the grid through
 * the buildGrid hook or copies the new items into the cached list the grid is bound to.
 * btnSend_Click writes that cached list back and runs the returned data through setGridData again.
 * The isEditing flag is set by grid edits and cleared after loads and sends; while it is set,
 * reloads are skipped and closing, switching rooms or hiding first asks the user. The printing and
 * buildingGrid flags suppress those prompts and chart refreshes while a grid is filled for
 * printing.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.Chart;
using Lanrarex.Ixvario.UI.Data;
using Lanrarex.Ixvario.UI.Dialog;
using Lanrarex.Ixvario.UI.Grid;
using Lanrarex.Ixvario.UI.Util;
using Xceed.Grid;
using Xceed.Grid.Editors;
using Xceed.Grid.Collections;
using SoftwareFX.ChartFX;
using SoftwareFX.ChartFX.Data;
using System.IO;

namespace Lanrarex.Ixvario.UI.Data
{
	/// <summary>
	/// Layout: a button bar docked at the bottom, a room selector and a hidden checkbox panel at
	/// the top, and the grid to the left of a splitter and a chart panel that starts hidden.
	/// </summary>
	public class V_SuperCC : SuperCC
	{
		protected System.Windows.Forms.Panel panel1;
		protected System.Windows.Forms.Button btnClose;
		protected System.Windows.Forms.Panel panel2;
		protected System.Windows.Forms.Panel panel3;
		public Lanrarex.Ixvario.UI.Grid.Grid grid1;
		protected System.ComponentModel.Container components;
		protected System.Windows.Forms.Panel panel4;
		protected System.Windows.Forms.Label lblRoomNo;
		public System.Windows.Forms.NumericUpDown numRoomNo;
		protected System.Windows.Forms.Panel panel5;
		protected System.Windows.Forms.Button btnCancel;
		protected System.Windows.Forms.Button btnSend;
		/// <summary>
		/// True while there are unsent edits and while setGridData copies items; while it is set,
		/// getData(grid) loads nothing unless printing is also set, and closing, switching rooms or
		/// hiding asks the user first.
		/// </summary>
		protected bool isEditing;
		protected System.Windows.Forms.GroupBox gbTop;
		protected System.Windows.Forms.Panel pnlChart;
		protected System.Windows.Forms.Panel panel7;
		protected System.Windows.Forms.Splitter splitter1;
		protected Lanrarex.Ixvario.UI.Chart.Chart chart1;
		protected System.Windows.Forms.Panel pnlCheckboxes;
		protected System.Windows.Forms.CheckBox cbAlarms;
		protected System.Windows.Forms.CheckBox cbEvents;
		protected System.Windows.Forms.Button btnCopy;

		// Needed when printing
		protected bool printing = false; 

		protected string gridSettings = "";
		/// <summary>
		/// Field name of the grid column used as the chart's X axis; while it is empty, every
		/// fillChart call in this class is skipped.
		/// </summary>
		protected string chartXColumn = "";
		protected System.Type entityListType;
		/// <summary>
		/// Set while a grid is being filled by setGridData or buildGridForPrint; fillChart does
		/// nothing while it is true, so the chart is never drawn from half-filled rows.
		/// </summary>
		protected bool buildingGrid = false;
		/// <summary>
		/// True during setData and during a reload after a center change; it makes the history
		/// pages refetch their tables and makes an empty result clear the grid instead of coloring
		/// it red.
		/// </summary>
		protected bool isCenterChange = false;
        /// <summary>
        /// Limits the load error message box in getData to one, until closing the page or a center
        /// change clears it again.
        /// </summary>
        protected bool hasShownError = false;
        /// <summary>
        /// Last room accepted by numRoomNo_ValueChanged; when the user declines a switch, the
        /// selector is set back to this room.
        /// </summary>
        protected Int32 previousRoom = 1;

        /// <summary>
        /// Builds the layout, hooks the grid, room selector and center-change events, and sets the
        /// chart to flat, unstacked lines with the series legend docked at the top.
        /// </summary>
        public V_SuperCC()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();


            // Event handler for when the module changes visiblity
            this.VisibleChanged += new EventHandler(V_SuperCC_VisibleChanged);

            // To be able to set values in the grid depending on current value in
            // a column, we use some events
            grid1.cellValidationErrorEvent += new Grid.Grid.CellValidationErrorDelegate(grid1_cellValidationErrorEvent);
            grid1.rowValidationErrorEvent += new Grid.Grid.RowValidationErrorDelegate(grid1_rowValidationErrorEvent);
            grid1.cellValueChangedEvent += new Grid.Grid.CellValueChangedDelegate(grid1_cellValueChangedEvent);
            grid1.enteringEditEvent += new Grid.Grid.EnteringEditDelegate(grid1_enteringEditEvent);
            grid1.dataRowChangedEvent += new Grid.Grid.DataRowChangedDelegate(grid1_dataRowChangedEvent);
			
			// Every change of Value, including the ones made in code by setRoomCount and
			// buildGridForPrint, goes through numRoomNo_ValueChanged.
			numRoomNo.ValueChanged += new EventHandler(numRoomNo_ValueChanged);

            // Detect when current Ventilation Center Changes
            coh.currentVentilationCenterChanged += new ClientObjectHolder.currentVentilationCenterChangedDelegate(coh_currentVentilationCenterChanged);

			// Chart settings
            chart1.chartfx.Gallery = Gallery.Lines;
            chart1.chartfx.Chart3D = false;

            chart1.chartfx.Stacked = Stacked.None;

            chart1.chartfx.SerLegBox = true;
            ((LegendBox)chart1.chartfx.SerLegBoxObj).Alignment = ToolAlignment.Top;
            ((LegendBox)chart1.chartfx.LegendBoxObj).AutoSize = true;
            ((LegendBox)chart1.chartfx.SerLegBoxObj).Docked = Docked.Top|Docked.Left;

            chart1.chartfx.TipMask = "%s: (%l: %v)";
            chart1.chartfx.Highlight.Enabled = true;
            chart1.chartfx.MarkerShape = MarkerShape.None;

            // Send and Cancel stay disabled until the grid enters edit mode or data is copied in.
            enableDisableButtons(false);

        }

        /// <summary>
        /// Exposes the unsent-edits flag that gates getData and the confirmation prompts.
        /// </summary>
        public bool IsEditing
        {
            get { return isEditing; }
            set { isEditing = value; }
        }

		/// <summary>
		/// Designer layout. The chart panel and checkbox panel start hidden, and the room selector
		/// starts at a range of 1 to 10 until setRoomCount sets the center's real range.
		/// </summary>
		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnSend = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panel3 = new System.Windows.Forms.Panel();
			this.panel5 = new System.Windows.Forms.Panel();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.panel7 = new System.Windows.Forms.Panel();
			this.grid1 = new Lanrarex.Ixvario.UI.Grid.Grid();
			this.pnlChart = new System.Windows.Forms.Panel();
			this.chart1 = new Lanrarex.Ixvario.UI.Chart.Chart();
			this.panel4 = new System.Windows.Forms.Panel();
			this.gbTop = new System.Windows.Forms.GroupBox();
			this.pnlCheckboxes = new System.Windows.Forms.Panel();
			this.cbAlarms = new System.Windows.Forms.CheckBox();
			this.cbEvents = new System.Windows.Forms.CheckBox();
			this.lblRoomNo = new System.Windows.Forms.Label();
			this.numRoomNo = new System.Windows.Forms.NumericUpDown();
			this.btnCopy = new System.Windows.Forms.Button();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel5.SuspendLayout();
			this.panel7.SuspendLayout();
			this.pnlChart.SuspendLayout();
			this.panel4.SuspendLayout();
			this.gbTop.SuspendLayout();
			this.pnlCheckboxes.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numRoomNo)).BeginInit();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.btnCopy);
			this.panel1.Controls.Add(this.btnSend);
			this.panel1.Controls.Add(this.btnCancel);
			this.panel1.Controls.Add(this.btnClose);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 568);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(936, 48);
			this.panel1.TabIndex = 0;
			// 
			// btnSend
			// 
			this.btnSend.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnSend.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnSend.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnSend.Location = new System.Drawing.Point(304, 13);
			this.btnSend.Name = "btnSend";
			this.btnSend.TabIndex = 2;
			this.btnSend.Text = "Send";
			this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(112, 13);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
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
			this.panel5.Controls.Add(this.splitter1);
			this.panel5.Controls.Add(this.panel7);
			this.panel5.Controls.Add(this.pnlChart);
			this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel5.Location = new System.Drawing.Point(0, 48);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(936, 520);
			this.panel5.TabIndex = 8;
			// 
			// splitter1
			// 
			this.splitter1.Dock = System.Windows.Forms.DockStyle.Right;
			this.splitter1.Location = new System.Drawing.Point(477, 0);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(3, 520);
			this.splitter1.TabIndex = 3;
			this.splitter1.TabStop = false;
			// 
			// panel7
			// 
			this.panel7.Controls.Add(this.grid1);
			this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel7.Location = new System.Drawing.Point(0, 0);
			this.panel7.Name = "panel7";
			this.panel7.Size = new System.Drawing.Size(480, 520);
			this.panel7.TabIndex = 2;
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
			this.grid1._SetGridHeight = 520;
			this.grid1._SetGridLeft = 0;
			this.grid1._SetGridReadOnly = false;
			this.grid1._SetGridTop = 0;
			this.grid1._SetGridVisible = true;
			this.grid1._SetGridWidth = 480;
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
			this.grid1.Size = new System.Drawing.Size(480, 520);
			this.grid1.TabIndex = 0;
			this.grid1.Tag = "";
			// 
			// pnlChart
			// 
			this.pnlChart.Controls.Add(this.chart1);
			this.pnlChart.Dock = System.Windows.Forms.DockStyle.Right;
			this.pnlChart.Location = new System.Drawing.Point(480, 0);
			this.pnlChart.Name = "pnlChart";
			this.pnlChart.Size = new System.Drawing.Size(456, 520);
			this.pnlChart.TabIndex = 1;
			this.pnlChart.Visible = false;
			// 
			// chart1
			// 
			this.chart1.BackColor = System.Drawing.Color.WhiteSmoke;
			this.chart1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.chart1.Location = new System.Drawing.Point(0, 0);
			this.chart1.Name = "chart1";
			this.chart1.Size = new System.Drawing.Size(456, 520);
			this.chart1.TabIndex = 1;
			this.chart1.TabStop = false;
			// 
			// panel4
			// 
			this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel4.Controls.Add(this.gbTop);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel4.Location = new System.Drawing.Point(0, 0);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(936, 48);
			this.panel4.TabIndex = 7;
			// 
			// gbTop
			// 
			this.gbTop.Controls.Add(this.pnlCheckboxes);
			this.gbTop.Controls.Add(this.lblRoomNo);
			this.gbTop.Controls.Add(this.numRoomNo);
			this.gbTop.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbTop.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbTop.Location = new System.Drawing.Point(0, 0);
			this.gbTop.Name = "gbTop";
			this.gbTop.Size = new System.Drawing.Size(934, 46);
			this.gbTop.TabIndex = 0;
			this.gbTop.TabStop = false;
			// 
			// pnlCheckboxes
			// 
			this.pnlCheckboxes.Controls.Add(this.cbAlarms);
			this.pnlCheckboxes.Controls.Add(this.cbEvents);
			this.pnlCheckboxes.Location = new System.Drawing.Point(208, 16);
			this.pnlCheckboxes.Name = "pnlCheckboxes";
			this.pnlCheckboxes.Size = new System.Drawing.Size(408, 24);
			this.pnlCheckboxes.TabIndex = 5;
			this.pnlCheckboxes.Visible = false;
			// 
			// cbAlarms
			// 
			this.cbAlarms.Checked = true;
			this.cbAlarms.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbAlarms.Location = new System.Drawing.Point(8, 0);
			this.cbAlarms.Name = "cbAlarms";
			this.cbAlarms.TabIndex = 2;
			this.cbAlarms.Text = "cbAlarms";
			// 
			// cbEvents
			// 
			this.cbEvents.Checked = true;
			this.cbEvents.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbEvents.Location = new System.Drawing.Point(144, 0);
			this.cbEvents.Name = "cbEvents";
			this.cbEvents.TabIndex = 3;
			this.cbEvents.Text = "cbEvents";
			// 
			// lblRoomNo
			// 
			this.lblRoomNo.Location = new System.Drawing.Point(16, 16);
			this.lblRoomNo.Name = "lblRoomNo";
			this.lblRoomNo.TabIndex = 1;
			this.lblRoomNo.Text = "Room number";
			// 
			// numRoomNo
			// 
			this.numRoomNo.Location = new System.Drawing.Point(128, 16);
			this.numRoomNo.Maximum = new System.Decimal(new int[] {
																	  10,
																	  0,
																	  0,
																	  0});
			this.numRoomNo.Minimum = new System.Decimal(new int[] {
																	  1,
																	  0,
																	  0,
																	  0});
			this.numRoomNo.Name = "numRoomNo";
			this.numRoomNo.Size = new System.Drawing.Size(40, 20);
			this.numRoomNo.TabIndex = 0;
			this.numRoomNo.Value = new System.Decimal(new int[] 
													  {
														  1,
														  0,
														  0,
														  0
													  });
			// 
			// btnCopy
			// 
			this.btnCopy.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnCopy.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCopy.Location = new System.Drawing.Point(208, 13);
			this.btnCopy.Name = "btnCopy";
			this.btnCopy.TabIndex = 3;
			this.btnCopy.Text = "Copy";
			this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
			// 
			// V_SuperCC
			// 
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Name = "V_SuperCC";
			this.Size = new System.Drawing.Size(936, 616);
			this.Tag = "";
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.panel5.ResumeLayout(false);
			this.panel7.ResumeLayout(false);
			this.pnlChart.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.gbTop.ResumeLayout(false);
			this.pnlCheckboxes.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numRoomNo)).EndInit();
			this.ResumeLayout(false);

		}

        #region Disposing
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer components container is released here; the base class handles the
            // rest.
            if (disposing)
            {
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

		#region Setup fields
        /// <summary>
        /// Help to show data on this page
        /// </summary>
        public void setData()
        {
            try
            {
                // Subclass help setup and the inherited work run before any data is loaded.
                setupHelpProvider();
                doInheritedWork();

                // Resets the selector to room 1, or to room 0 when the center has no rooms; the
                // new Value runs numRoomNo_ValueChanged.
                setRoomCount();

                isEditing = true;
                isEditing = false;

                // With isCenterChange set, the history pages refetch their tables and an empty
                // entity list clears the grid.
                isCenterChange = true;

                // Emptying the columns sends setGridData down its build path, because it calls
                // buildGrid whenever the grid has no columns.
                this.grid1.gridControl1.DataRows.Clear();
                this.grid1.gridControl1.Columns.Clear();

                getData();

                isCenterChange = false;
                buildingGrid = false;

                // The chart is filled only after buildingGrid is cleared, since fillChart ignores
                // calls made while it is set.
                if (!chartXColumn.Equals(""))
                    fillChart();

            }
            catch (Exception exc)
            {
                // Validation errors, thrown directly or wrapped as the inner exception, get the
                // translated validation message; any other error is logged with its stack trace
                // and shown as is.
                if (exc != null && exc is DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
                else if (exc != null && exc.InnerException != null && exc.InnerException is DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + exc.Message + "\nStackTrace: " + exc.StackTrace);
                    MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            finally
            {
                // Cleared even when loading fails, so later getData calls are not blocked by a
                // leftover flag.
                isEditing = false;
            }

        }


        protected override void OnVisibleChanged(EventArgs e)
        {
            // The base call raises VisibleChanged, so the send prompt in V_SuperCC_VisibleChanged
            // runs before the settings are saved or the grid gets focus.
            base.OnVisibleChanged(e);

            if (coh.StartFormIsLoaded)
            {
                if (!this.Visible)
                {
                    // Grid settings are saved on hiding only when the grid has columns to
                    // describe.
                    if (grid1.gridControl1.Columns.Count > 0)
                        saveGridSettings();
					
                    return;
                }

                grid1.Focus();
            }
        }



        // ALL classes MUST override
        protected virtual void setupHelpProvider()
        {

        }


        /// <summary>
        /// Called before a room switch, before a center change and on hiding; the base version does
        /// nothing.
        /// </summary>
        protected virtual void saveGridSettings()
        {
            // This method has to be overridden in alle inherited controls
        }

        /// <summary>
        /// Rebuilds the chart from grid1's rows. Each row with a positive X value adds its X cell
        /// as a label, and its other cells go to one series per column, matched by their position
        /// among the non-X cells.
        /// </summary>
        protected void fillChart()
        {
            // Skipped while a grid is being built, so the chart only sees completed data.
            if (!buildingGrid)
            {
                this.SuspendLayout();

                // Data, points, series attributes, legend and titles are all cleared first, so
                // series from another room or page do not remain.
                chart1.chartfx.ClearData(ClearDataFlag.Data | ClearDataFlag.Points | ClearDataFlag.DataSeriesAttributes);
                chart1.chartfx.ResetSeries();
                chart1.chartfx.Legend.Clear();
                chart1.chartfx.Titles.Clear();

                try
                {
                    // Locks the chart and then the grid; setGridData also locks on the grid object
                    // it fills.
                    lock (chart1)
                    {
                        lock (grid1)
                        {
                            if (grid1.gridControl1.DataRows.Count > 0)
                            {
                                // If chartXColumn names no column, this line throws and the catch
                                // below logs the error and leaves the chart empty.
                                chart1._TitleAxisX = grid1.gridControl1.Columns[chartXColumn].Title;

                                // Used as the source of data
                                ArrayList arr = new ArrayList();
                                ArrayList list = null;

                                //The xaxis column must be stored as an ArrayList also!
                                ArrayList xColumnArrayList = new ArrayList();
                                ArrayList name = new ArrayList();

                                int i = 0;
                                foreach (DataRow row in grid1.gridControl1.DataRows)
                                {
                                    object xValue = row.Cells[chartXColumn].Value;
                                    // Rows whose X value is null or not above zero are left out; X
                                    // text that is not an integer makes Int32.Parse throw, which
                                    // ends the whole fill.
                                    if (xValue != null && Int32.Parse(xValue.ToString()) > 0)
                                    {
                                        // i restarts for each row, so the nth non-X cell of every
                                        // row lands in the nth series list.
                                        i = 0;
                                        foreach (DataCell cell in row.Cells)
                                        {
                                            if (cell.FieldName == chartXColumn)
                                            {
                                                xColumnArrayList.Add(cell.Value.ToString());
                                            }
                                            else
                                            {
                                                // The first row that is included creates one list
                                                // per non-X cell and records that column's title as
                                                // the series name; later rows reuse those lists.
                                                if (i < arr.Count)
                                                {
                                                    list = (ArrayList)arr[i];
                                                }
                                                else
                                                {
                                                    list = new ArrayList();
                                                    arr.Add(list);
                                                    name.Add(grid1.gridControl1.Columns[cell.FieldName].Title);
                                                }
                                                // Values above -1 are charted as parsed, and
                                                // anything else becomes 1e108. Example: a row with X
                                                // 3, temperature 21.5 and humidity -2 adds label
                                                // "3", appends 21.5 to series 0 and appends 1e108 to
                                                // series 1.
                                                if (double.Parse(cell.Value.ToString()) > -1.0)
                                                    list.Add(double.Parse(cell.Value.ToString()));
                                                else //if the value is invalid just insert a very large number and Chartfx will not show it!
                                                    list.Add(1e108);
                                                ++i;
                                            }
                                        }
                                    }
                                }
                                // The X labels are appended after all series lists, so series
                                // indexes 0 to name.Count-1 still line up with the name list.
                                if (xColumnArrayList.Count > 0)
                                {
                                    arr.Add(xColumnArrayList);
                                }

                                if (arr.Count > 0)
                                {
                                    ListProvider provider = new ListProvider(arr);
                                    chart1.chartfx.DataSourceSettings.DataSource = provider;
                                    // Each series gets the column title recorded when its list was
                                    // created.
                                    for (i = 0; i < name.Count; i++)
                                    {
                                        chart1.chartfx.Series[i].Legend = name[i].ToString();
                                    }
                                }

                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
                    MessageBox.Show(e.StackTrace);
                }
                // Runs after the catch as well, so layout is resumed even when filling fails.
                this.ResumeLayout();
            }
        }

        /// <summary>
        /// Fills another grid with this page's data for a given room. The selector is switched to
        /// that room with printing set, so the ValueChanged handler neither prompts nor reloads,
        /// and is then switched back.
        /// </summary>
        public void buildGridForPrint(Grid.Grid grid, int roomNumber)
        {
            printing = true;

            // The room shown on screen, restored after the fill.
            int aRoomNumber = (int)numRoomNo.Value;
            numRoomNo.Value = roomNumber;

            // buildingGrid keeps fillChart from redrawing grid1's chart while the print grid is
            // filled.
            buildingGrid = true;
            doInheritedWork(false);

            // printing makes getData load even when there are unsent edits on screen.
            getData(grid);
            buildingGrid = false;

            // This fires ValueChanged while printing is still set, so the handler only records the
            // restored room in previousRoom.
            numRoomNo.Value = aRoomNumber;
            
            printing = false;
        }

        /// <summary>
        /// Uses the current room without setting printing, so getData loads nothing while isEditing
        /// is set.
        /// </summary>
        public void buildGridForPrint(Grid.Grid grid)
        {
            doInheritedWork(false);
            getData(grid);
        }

        /// <summary>
        /// Hook for building columns and binding data on the given grid. setGridData calls it when
        /// there is no cached list or the grid has no columns, and the history pages call it when
        /// the selected room's table entry is not the grid's current source.
        /// </summary>
        public virtual void buildGrid(Grid.Grid grid)
        {
        }
		#endregion

		#region Others
        /// This function isn't used, but is very handy to dump the
        /// columns into a txt file with the property tags
        /// This txt file is further analyzed to build a xml-template for docushare

        private void dumpColNames()
        {
            ArrayList names = new ArrayList();

            // In a horizontal view list each row is one property, so the names come from the
            // SourcePropertyDisplayName cells; otherwise the column field names are used.
            if (grid1.gridControl1.DataSource is GridHorizontalViewObjectList_Adv)
            {
                foreach (DataRow row in grid1.gridControl1.DataRows)
                {
                    names.Add(row.Cells["SourcePropertyDisplayName"].Value);
                }
            }
            else
            {
                foreach (Xceed.Grid.Column col in grid1.gridControl1.Columns)
                {
                    names.Add(col.FieldName);
                }
            }

            // The file is named from this control's ToString with dots replaced by underscores,
            // and each name becomes a Field element with empty CDATA text.
            System.IO.StreamWriter s = System.IO.File.CreateText(@"c:\Ventilation\" + 
                this.ToString().Replace(".", "_") + ".txt");
            s.WriteLine("<Form Name=\"" + this + "\"");
            foreach (string name in names)
            {
                s.WriteLine("<Field Name=\"" + name + "\">");
                s.WriteLine("<Text value=\"Data\"><![CDATA[]]></Text>");
                s.WriteLine("</Field>");
            }
            s.WriteLine("</Form>");
            s.Close();

        }
		#endregion


		#region Editing
        /// <summary>
        /// Attached to every editable enum combo by addComboForEnumToCell. When a selection is
        /// committed, it ends the edit of the current insertion row or data row at once, so the
        /// chosen value reaches the cell.
        /// </summary>
        private void comboEditorSelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                // there is a bug in the grid... so sometimes editing isn't committed
                // when it should be, like with comboboxes (*!%¤)

                if( grid1.gridControl1.CurrentRow is InsertionRow &&
                ((InsertionRow)grid1.gridControl1.CurrentRow) != null)
                {
                    // EndEdit is called only when the row really is in edit mode.
                    if (((CellRow)(InsertionRow)grid1.gridControl1.CurrentRow).IsBeingEdited)
                        ((CellRow)(InsertionRow)grid1.gridControl1.CurrentRow).EndEdit();
                }
                else if (grid1.gridControl1.CurrentRow is DataRow)
                {
                    if (((DataRow)grid1.gridControl1.CurrentRow) != null && ((CellRow)(DataRow)grid1.gridControl1.CurrentRow).IsBeingEdited)
                        ((CellRow)(DataRow)grid1.gridControl1.CurrentRow).EndEdit();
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
                    GUI_Logger.Instance.logMessage("Message: " + exc.Message + "\nStackTrace: " + exc.StackTrace);
                    MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }


        /// <summary>
        /// Shows the localized invalid-value message; if getting the text fails, the exception
        /// itself is shown instead.
        /// </summary>
        private void grid1_cellValidationErrorEvent(object sender, CellValidationErrorEventArgs e)
        {
            try
            {
                // Undo changes
                e.CancelEdit = false;
                MessageBox.Show(coh.getConstText(CLIENT_LANGUAGE.INVALID_VALUE, coh.getUser().Language), string.Empty,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.ToString());
            }
        }


        /// <summary>
        /// Same handling as for cells, but raised for whole-row validation errors.
        /// </summary>
        private void grid1_rowValidationErrorEvent(object sender, RowValidationErrorEventArgs e)
        {
            try
            {
                // Undo changes
                e.CancelEdit = false;
                MessageBox.Show(coh.getConstText(CLIENT_LANGUAGE.INVALID_VALUE, coh.getUser().Language), string.Empty,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.ToString());
            }
        }


        /// <summary>
        /// Any change outside the property name column turns the cell text green and sets
        /// isEditing; colorGrid sets these colors back after a load or send.
        /// </summary>
        protected virtual void grid1_cellValueChangedEvent(object sender, ValueChangingEventArgs e)
        {
            DataCell cell = (DataCell)sender;

            // Turn cell text green if the cell was edited in order to give the user some feeback
            if (cell.FieldName != "SourcePropertyDisplayName")
            {
                cell.ForeColor = Color.Green;
                isEditing = true;
            }
        }
		
        /// <summary>
        /// Entering edit mode counts as editing even before a value changes, and it enables Send
        /// and Cancel.
        /// </summary>
        protected void grid1_enteringEditEvent(object sender, EnteringEditEventArgs e)
        {
            isEditing = true;

            enableDisableButtons(true);
        }


        /// <summary>
        /// Redraws the chart whenever a data row changes, if this page has one.
        /// </summary>
        private void grid1_dataRowChangedEvent(object sender, EventArgs e)
        {
            if (!chartXColumn.Equals(""))
                fillChart();
        }

		#endregion


		#region Useful methods for inherited classes
        /// <summary>
        /// Used to color the text in the grid cells to red/black if error/ok
        /// Called from other methods when values are read from database
        /// and entity.IsSucceed == false
        /// </summary>
        protected void colorGrid(bool errorColor)
        {
            // Colors every cell of grid1 except the property name column: red after a failed load
            // or send, black otherwise. This also removes the green edit marks.
            Color color = (errorColor ? Color.Red : Color.Black);

            foreach (DataRow row in grid1.gridControl1.DataRows)
            {
                foreach (DataCell cell in row.Cells)
                {
                    if (cell.FieldName != "SourcePropertyDisplayName")
                    {
                        cell.ForeColor = color;
                    }
                }
            }

            // Update and Refresh force the new colors to be painted at once.
            grid1.gridControl1.Update();
            grid1.gridControl1.Refresh();
        }


        /// <summary>
        /// Only float and double columns get a DecimalCellViewer with the given number of decimals;
        /// other columns keep their viewer.
        /// </summary>
        protected void addDecimalViewers(Grid.Grid grid, int decimals)
        {
            foreach (Column col in grid.gridControl1.Columns)
            {
                if (col.DataType == typeof(System.Single) || col.DataType == typeof(System.Double))
                    col.CellViewer = new DecimalCellViewer(decimals);
            }
        }

        /// <summary>
        /// Same as above, with noValue and noValueStr also passed to each viewer.
        /// </summary>
        protected void addDecimalViewers(Grid.Grid grid, int decimals, double noValue, string noValueStr)
        {
            foreach (Column col in grid.gridControl1.Columns)
            {
                if (col.DataType == typeof(System.Single) || col.DataType == typeof(System.Double))
                    col.CellViewer = new DecimalCellViewer(decimals, noValue, noValueStr);
            }
        }



        /// <summary>
        /// Only the column whose field name equals except stays sortable; a name that no column has
        /// turns sorting off for every column.
        /// </summary>
        protected void disableSorting(Grid.Grid grid, String except)
        {
            foreach (Column col in grid.gridControl1.Columns)
            {
                if (col.FieldName == except)
                    col.CanBeSorted = true;
                else
                    col.CanBeSorted = false;
            }
        }


        /// <summary>
        /// Works cell by cell: read-only enum cells get a text viewer, editable ones a combo
        /// editor. Cells holding null or a non-enum value are left alone.
        /// </summary>
        protected void addCombosForEnums(Grid.Grid grid)
        {
            foreach (DataRow row in grid.gridControl1.DataRows)
            {
                foreach (DataCell cell in row.Cells)
                {
                    if (cell.Value is Enum)
                    {
                        if (cell.ReadOnly)
                            addViewerForEnumToCell((Enum)cell.Value, cell);
                        else
                            addComboForEnumToCell((Enum)cell.Value, cell);
                    }
                }
            }
        }


        protected void addCombosForEnums(Grid.Grid grid, String except)
        {
            foreach (DataRow row in grid.gridControl1.DataRows)
            {
                foreach (DataCell cell in row.Cells)
                {
                    // except is searched as a substring, so one string can list several field
                    // names. Example: with except "ModeA,ModeB", field "Mode" is also skipped, and
                    // a cell with an empty field name is always skipped because IndexOf("")
                    // returns 0.
                    if (except.IndexOf(cell.FieldName) == -1 && cell.Value is Enum)
                    {
                        if (cell.ReadOnly)
                            addViewerForEnumToCell((Enum)cell.Value, cell);
                        else
                            addComboForEnumToCell((Enum)cell.Value, cell);
                    }
                }
            }
        }


        /// <summary>
        /// The viewer shows entries that coh builds from the enum's type, so read-only cells show
        /// the same texts as the combos.
        /// </summary>
        protected void addViewerForEnumToCell(Enum e, DataCell cell)
        {
            DictionaryEntryViewer dictViewer = new DictionaryEntryViewer();
            dictViewer.DataSource = (ArrayList)coh.buildDictionaryEntryListWithEnums(e.GetType());

            cell.CellViewer = dictViewer;
        }


        /// <summary>
        /// Builds two combos from the same enum entry list: comboBox edits the cell and commits
        /// through comboEditorSelectionChangeCommitted, and comboView shows the value with a wider
        /// drop-down.
        /// </summary>
        protected void addComboForEnumToCell(Enum e, DataCell cell)
        {
            GridComboBox comboBox = new GridComboBox();

            GridComboBox comboView = new GridComboBox();

            comboBox.DataSource = coh.buildDictionaryEntryListWithEnums(e.GetType());
            // The entry's Key goes into the cell and its Value is the text shown.
            comboBox.ValueMember = "Key";
            comboBox.DisplayMember = "Value";

            comboBox.SelectionChangeCommitted +=
                new EventHandler(comboEditorSelectionChangeCommitted);

            comboView.DataSource = coh.buildDictionaryEntryListWithEnums(e.GetType());
            comboView.ValueMember = "Key";
            comboView.DisplayMember = "Value";
            comboView.DropDownWidth = 400;

            // comboView is added to the grid control's controls but placed far outside the visible
            // area.
            cell.ParentGrid.GridControl.Controls.Add(comboView);
            comboView.Location = new Point(-1000, -1000);

            cell.CellEditor = comboBox;
            cell.CellViewer = comboView;
        }
		#endregion


		#region eventhandlers	
        /// <summary>
        /// With unsent edits, asks OK_SAVE_CHANGES: No keeps the page open, and Yes closes without
        /// sending. Hide then raises VisibleChanged while isEditing is still set, so
        /// V_SuperCC_VisibleChanged asks whether to send.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                bool doClose = true;

                if (isEditing)
                {
                    String messageSending = coh.getConstText(CLIENT_LANGUAGE.OK_SAVE_CHANGES,
                            coh.getUser().Language) ?? "";

                    // Falls back to the enum name when no translated text is found.
                    if (messageSending == "")
                        messageSending = CLIENT_LANGUAGE.OK_SAVE_CHANGES.ToString();

                    if (MessageBox.Show(messageSending, "", MessageBoxButtons.YesNo) == DialogResult.No)
                        doClose = false;
                }

                if (doClose)
                {
                    unsubscribeFromEntity();

                    // Cleared so the next time the page is opened a load error is shown again.
                    hasShownError = false;
                    this.Hide();
                    StartForm.Instance.gridVentilation.ResetPreviousCurrentCell();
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
                    GUI_Logger.Instance.logMessage("Message: " + exc.Message + "\nStackTrace: " + exc.StackTrace);
                    MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }


        /// <summary>
        /// Takes the range from coh.VentilationRoomCount. Example: with 4 rooms the range becomes 1
        /// to 4, starting at room 1; with 0 rooms the selector is fixed at 0, which getData still
        /// requests as room 1.
        /// </summary>
        void setRoomCount()
        {
            int cnt = coh.VentilationRoomCount;

            if (cnt == 0)
            {
                numRoomNo.Minimum = new decimal(0);
                // Setting Value runs numRoomNo_ValueChanged, which may prompt and reload.
                numRoomNo.Value = new decimal(0);
            }
            else
            {
                numRoomNo.Minimum = new decimal(1);
                numRoomNo.Value = new decimal(1);
            }

            numRoomNo.Maximum = cnt;
        }


        /// <summary>
        /// Cancel and Send are always switched together.
        /// </summary>
        void enableDisableButtons(bool enable)
        {
            btnCancel.Enabled = enable;
            btnSend.Enabled = enable;
        }


        /// <summary>
        /// Handles room switches. With unsent edits, moving to a different room asks
        /// OK_SAVE_CHANGES. Yes reloads the new room without sending, and No sets the selector back
        /// to previousRoom.
        /// </summary>
        protected virtual void numRoomNo_ValueChanged(object sender, EventArgs e)
        {
            if (!printing)
            {
                bool doChange = true;
                
                if (isEditing)
                {
                    // A ValueChanged that leaves the same room, such as the set-back below, counts
                    // as no change.
                    if (previousRoom != (int)numRoomNo.Value)
                    {
                        String messageSending = coh.getConstText(CLIENT_LANGUAGE.OK_SAVE_CHANGES,
                                coh.getUser().Language) ?? "";

                        if (messageSending == "")
                            messageSending = CLIENT_LANGUAGE.OK_SAVE_CHANGES.ToString();

                        if (MessageBox.Show(messageSending, "", MessageBoxButtons.YesNo) == DialogResult.No)
                            doChange = false;
                    }
                    else
                        doChange = false;
                }
                
                if (doChange)
                {
                    // Saves the settings of the room being left before the new room is loaded.
                    grid1.ResetPreviousCurrentCell();
                    saveGridSettings();

                    isEditing = false;
                    enableDisableButtons(false);

                    isEditing = false;
                    getData();
                    // For these pages only, tells the subclass whether the new room is
                    // coh.VentilationCentralExhaustRoomNo.
                    if (this.Name == "V_TemperatureCurveCC" || this.Name == "V_HumidityCurveCC" ||
                        this.Name == "V_MinimumVentCC" || this.Name == "V_SprinklingCC" ||
                        this.Name == "V_CoolingCC" || this.Name == "V_HistoryTemperatureCC" ||
                        this.Name == "V_HistoryHumidityCC" || this.Name == "V_LevelCC")
                    {
                        SetIsCentralExhaust((numRoomNo.Value == coh.VentilationCentralExhaustRoomNo));
                    }
                }
                else if (previousRoom > 0)
                {
                    // Re-enters this handler; previousRoom is not yet updated, so the value equals
                    // it and nothing more happens. Example: editing room 2, picking 3 and
                    // answering No sets the selector back to 2.
                    numRoomNo.Value = previousRoom;
                }
            }

            // Updated on every call, including calls made while printing, so it always holds the
            // room now shown.
            previousRoom = (int)numRoomNo.Value;
        }

        /// <summary>
        /// Hook for the listed curve, history and level pages; the base version does nothing.
        /// </summary>
        public virtual void SetIsCentralExhaust(bool isCentralExhaust)
        {

        }

        private void coh_currentVentilationCenterChanged()
        {
            // Settings and room range are updated even for hidden pages; only a visible page
            // reloads at once.
            saveGridSettings();

            setRoomCount();
            hasShownError = false;

            if (this.Visible)
            {
                // isCenterChange makes the history pages refetch and makes an empty result clear
                // the grid instead of coloring it red.
                isCenterChange = true;

                hasShownError = false;
                getData();

                isCenterChange = false;
            }
        }
		#endregion

        #region Setting and getting data
        /// <summary>
        /// Loads the selected room into the given grid and afterwards refreshes the horizontal
        /// list, redraws the chart, disables the buttons and colors the grid by the result.
        /// </summary>
        public void getData(Grid.Grid grid)
        {
            try
            {
                // Pending edits block reloading unless a grid is being filled for printing.
                if (!isEditing || printing)
                {
                    // Room 0, used when the center has no rooms, is requested as room 1.
                    byte currentRoomNo = (byte)numRoomNo.Value;

                    if (currentRoomNo < 1)
                        currentRoomNo = 1;

                    Result rt = null;

                    if (this.Name == "V_HistoryTemperatureCC" ||
                        this.Name == "V_HistoryHumidityCC" ||
                        this.Name == "V_HistoryAlarmEventCC")
                    {
                        Hashtable table = null;

                        if (this.Name == "V_HistoryTemperatureCC")
                        {
                            // The stored table is refetched only on a center change or while the
                            // page is hidden; a room switch on a visible page reuses it and leaves
                            // rt null.
                            if (isCenterChange || !this.Visible)
                            {
                                rt = coh.getHistoryTemperatureList(coh.CurrentVentilationCenter);
                                entityHolder.M_V_HistoryTemperature = (Hashtable)rt.EntityObject;
                            }

                            table = entityHolder.M_V_HistoryTemperature;
                        }
                        else if (this.Name == "V_HistoryHumidityCC")
                        {
                            if (isCenterChange || !this.Visible)
                            {
                                rt = coh.getHistoryHumidityList(coh.CurrentVentilationCenter);
                                entityHolder.M_V_HistoryHumidity = (Hashtable)rt.EntityObject;
                            }

                            table = entityHolder.M_V_HistoryHumidity;
                        }
                        else
                        {
                            if (isCenterChange || !this.Visible)
                            {
                                rt = coh.getHistoryAlarmEventList(coh.CurrentVentilationCenter);
                                entityHolder.M_V_HistoryAlarmEvent = (Hashtable)rt.EntityObject;
                            }

                            table = entityHolder.M_V_HistoryAlarmEvent;
                        }

                        // The tables are keyed by room number as a byte. The grid is rebuilt when
                        // the selected room's entry is not its current source, or when there is no
                        // table or it is empty. If the table has fewer entries than the room
                        // number, the grid is left as it is.
                        if (table != null &&
                            table.Count >= (byte)numRoomNo.Value)
                        {
                            if (table[(byte)numRoomNo.Value] != grid.gridControl1.DataSource)
                            {
                                buildGrid(grid);
                            }
                        }
                        else if (table == null || table.Count == 0)
                        {
                            buildGrid(grid);
                        }

                        colorGrid(false);
                    }
                    else
                    {
                        // All other pages fetch their list by Name, center and room and merge it
                        // into the cached list.
                        rt = coh.getVentilationEntityList(this.Name, coh.CurrentVentilationCenter, currentRoomNo);

                        if (rt != null && rt.EntityObject != null)
                        {
                            // entityHolderList is the cached list this page's grid is bound to.
                            setGridData(grid, entityHolderList, (IList)rt.EntityObject);
                        }
                        else
                        {
                            setGridData(grid, entityHolderList, null);
                        }
                    }


                    // Refresh some VERY special lists
                    if (grid.gridControl1.DataSource is GridHorizontalViewObjectList_Adv)
                    {
                        ((GridHorizontalViewObjectList_Adv)grid.gridControl1.DataSource).refreshList();
                    }

                    // Refresh the chart if time curve
                    if (!chartXColumn.Equals(""))
                        fillChart();

                    // Send and Cancel are disabled after every load, since the shown data now
                    // matches the server.
                    enableDisableButtons(false);

                    // A history page that reused its table has a null rt and is colored black; a
                    // failed fetch colors the grid red and shows the translated error once, until
                    // hasShownError is cleared.
                    if (rt != null && !rt.Succeed)
                    {
                        colorGrid(true);

                        if (!hasShownError)
                        {
                            // Got an error so show it
                            hasShownError = true;
                            MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(rt), string.Empty,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                        colorGrid(false);
                }
            }
            catch (Exception exc)
            {
                // Errors here are only written to the console.
                Console.Out.WriteLine(exc.ToString());
            }
        }

        public void getData()
        {
            getData(grid1);
        }


        /// <summary>
        /// Maps the control Name to the cached list in entityHolder; any other name, including the
        /// history pages, gives null. The two pressure pages share one list, and so do the two
        /// calibrate pages.
        /// </summary>
        IList entityHolderList
        {
            get
            {
                if (this.Name == "V_TemperatureCurveCC")
                    return entityHolder.M_V_TemperatureCurveList_Adv;
                else if (this.Name == "V_HumidityCurveCC")
                    return entityHolder.M_V_HumidityCurveList_Adv;
                else if (this.Name == "V_MinimumVentCC")
                    return entityHolder.M_V_MinimumVentList_Adv;
                else if (this.Name == "V_CoolingCC")
                    return entityHolder.M_V_CoolingListList_Adv;
                else if (this.Name == "V_ExtraSystemCC")
                    return entityHolder.M_V_ExtraSystemList_Adv;
                else if (this.Name == "V_PressureCC")
                    return entityHolder.M_V_PressureList_Adv;
                else if (this.Name == "V_SprinklingCC")
                    return entityHolder.M_V_SprinklingList_Adv;
                else if (this.Name == "V_AnimalCC")
                    return entityHolder.M_V_AnimalList;
                else if (this.Name == "V_CenterSetupCC")
                    return entityHolder.M_V_CenterSetupList;
                else if (this.Name == "V_IOCC")
                    return entityHolder.M_V_IO_List_Adv;
                else if (this.Name == "V_AlarmSettingsCC")
                    return entityHolder.M_V_AlarmSettingsList;
                else if (this.Name == "V_SystemParametersCC")
                    return entityHolder.M_V_SystemParametersList_Adv;
                else if (this.Name == "V_CombinationCC")
                    return entityHolder.M_V_CombinationList_Adv;
                else if (this.Name == "V_LevelCC")
                    return entityHolder.M_V_LevelList_Adv;
                else if (this.Name == "V_ServiceCC")
                    return entityHolder.M_V_ServiceList;
                else if (this.Name == "V_ModeSettingsCC")
                    return entityHolder.M_V_ViewControlModeList;
                else if (this.Name == "V_Climate2zoneCC")
                    return entityHolder.M_V_ClimateList_Adv;
                else if (this.Name == "V_CentralExhaustSystemPressureCC")
                    return entityHolder.M_V_PressureList_Adv;
                else if (this.Name == "V_CalibrateAnalogOutCC")
                    return entityHolder.M_V_AOList_Adv;
                else if (this.Name == "V_CentralExhaust_CalibrateAnalogOutCC")
                    return entityHolder.M_V_AOList_Adv;
                return null;
            }
        }


        /// <summary>
        /// Must mirror the getter above; each cast must match the list type coh returns for that
        /// Name, or an InvalidCastException is thrown. A Name not listed stores nothing.
        /// </summary>
        void setEntityHolderList(IList newList)
        {
            if (this.Name == "V_TemperatureCurveCC")
                entityHolder.M_V_TemperatureCurveList_Adv = (V_TemperatureCurveList_Adv)newList;
            else if (this.Name == "V_HumidityCurveCC")
                entityHolder.M_V_HumidityCurveList_Adv = (V_HumidityCurveList_Adv)newList;
            else if (this.Name == "V_MinimumVentCC")
                entityHolder.M_V_MinimumVentList_Adv = (V_MinimumVentList_Adv)newList;
            else if (this.Name == "V_CoolingCC")
                entityHolder.M_V_CoolingListList_Adv = (V_CoolingList_Adv)newList;
            else if (this.Name == "V_ExtraSystemCC")
                entityHolder.M_V_ExtraSystemList_Adv = (V_ExtraSystemList_Adv)newList;
            else if (this.Name == "V_PressureCC")
                entityHolder.M_V_PressureList_Adv = (V_PressureList_Adv)newList;
            else if (this.Name == "V_SprinklingCC")
                entityHolder.M_V_SprinklingList_Adv = (V_SprinklingList_Adv)newList;
            else if (this.Name == "V_AnimalCC")
                entityHolder.M_V_AnimalList = (ArrayList)newList;
            else if (this.Name == "V_CenterSetupCC")
                entityHolder.M_V_CenterSetupList = (ArrayList)newList;
            else if (this.Name == "V_IOCC")
                entityHolder.M_V_IO_List_Adv = (V_IOList_Adv)newList;
            else if (this.Name == "V_AlarmSettingsCC")
                entityHolder.M_V_AlarmSettingsList = (ArrayList)newList;
            else if (this.Name == "V_SystemParametersCC")
                entityHolder.M_V_SystemParametersList_Adv = (ArrayList)newList;
            else if (this.Name == "V_CombinationCC")
                entityHolder.M_V_CombinationList_Adv = (V_CombinationList_Adv)newList;
            else if (this.Name == "V_LevelCC")
                entityHolder.M_V_LevelList_Adv = (V_LevelList_Adv)newList;
            else if (this.Name == "V_ServiceCC")
                entityHolder.M_V_ServiceList = (ArrayList)newList;
            else if (this.Name == "V_ModeSettingsCC")
                entityHolder.M_V_ViewControlModeList = (V_ViewControlModeList_Adv)newList;
            else if (this.Name == "V_Climate2zoneCC")
                entityHolder.M_V_ClimateList_Adv = (V_ClimateList_Adv)newList;
            else if (this.Name == "V_CentralExhaustSystemPressureCC")
                entityHolder.M_V_PressureList_Adv = (V_PressureList_Adv)newList;
            else if (this.Name == "V_CalibrateAnalogOutCC")
                entityHolder.M_V_AOList_Adv = (V_AOList_Adv)newList;
            else if (this.Name == "V_CentralExhaust_CalibrateAnalogOutCC")
                entityHolder.M_V_AOList_Adv = (V_AOList_Adv)newList;
        }


        /// <summary>
        /// Merges fetched items into the cached list. An empty result clears the grid on a center
        /// change and otherwise turns it red. With no cache or no columns, newList becomes the
        /// cache and the grid is built. With the same count, items are replaced by index; otherwise
        /// the list is cleared and refilled.
        /// </summary>
        void setGridData(Grid.Grid grid, IList list, IList newList)
        {
            lock (grid)
            {
                // Kept set for the whole update so fillChart ignores row events, and cleared again
                // at the end.
                buildingGrid = true;

                if (newList == null || newList.Count == 0)
                {
                    if (isCenterChange)
                    {
                        grid.gridControl1.DataRows.Clear();
                        grid.gridControl1.Columns.Clear();
                    }
                    else
                        colorGrid(true);
                }
				
                else if (list == null || grid.gridControl1.Columns.Count == 0)
                {
                    // newList itself becomes the cache, so buildGrid binds the grid to the fetched
                    // list.
                    setEntityHolderList(newList);
                    buildGrid(grid);
                }
                else
                {
                    lock (list)
                    {
                        bool initOpen = false;
                        try
                        {
                            // Held true during the copy and cleared in finally, so a getData
                            // triggered by grid events in between skips reloading.
                            isEditing = true;

                            // A pending edit is committed first, or cancelled if committing
                            // throws.
                            if (grid.gridControl1.CurrentRow != null &&
                                grid.gridControl1.CurrentRow is CellRow)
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

                            // The index of the visible current data row is kept, with 0 as
                            // default. Example: if row 5 is current and the new list has only 4
                            // rows, no current row is set afterwards.
                            int idxCurrentRow = 0;
                            if (grid.gridControl1.CurrentRow != null &&
                                grid.gridControl1.CurrentRow is DataRow &&
                                ((DataRow)grid.gridControl1.CurrentRow).Visible)
                            {
                                idxCurrentRow =
                                    grid.gridControl1.DataRows.IndexOf(
                                    (DataRow)grid.gridControl1.CurrentRow);
                            }

                            // Items are replaced one for one at the same index, and the bound grid
                            // keeps its rows and columns.
                            if (newList != null && list.Count == newList.Count)
                            {
                                // Data is the same as before, so just some values might have been changed
                                // The MapperClass handles this

                                for (int i = 0; i < newList.Count; i++)
                                {
                                    list[i] = newList[i];
                                }
                            }
                            else
                            {
                                // _beginInit and _endInit wrap the refill; initOpen lets the
                                // finally block call _endInit if an exception hits between them.
                                grid._beginInit();
                                initOpen = true;

                                // Completely new data, need to set DataSource
                                list.Clear();

                                if (newList != null)
                                {
                                    for (int i = 0; i < newList.Count; i++)
                                    {
                                        list.Add(newList[i]);
                                    }
                                }

                                initOpen = false;
                                grid._endInit();
                                grid.gridControl1.Update();
                                grid.gridControl1.Refresh();
                            }

                            // Set the current row
                            if (grid.gridControl1.DataRows.Count > idxCurrentRow &&
                                grid.gridControl1.DataRows[idxCurrentRow].Visible)
                            {
                                grid.gridControl1.CurrentRow =
                                    grid.gridControl1.DataRows[idxCurrentRow];
                            }


                            // The ShowLevels and ShowRelays flags are copied from the fetched
                            // list, and a failure while doing so is ignored.
                            if (this.Name == "V_LevelCC")
                            {
                                try
                                {
                                    ((V_LevelList_Adv)list).ShowLevels = ((V_LevelList_Adv)newList).ShowLevels;
                                }
                                catch { }
                            }
                            else if (this.Name == "V_CombinationCC")
                            {
                                try
                                {
                                    ((V_CombinationList_Adv)list).ShowRelays = ((V_CombinationList_Adv)newList).ShowRelays;
                                }
                                catch { }
                            }
                        }
                        catch (Exception exc)
                        {
                            // Errors are only written to the console; buildingGrid is still
                            // cleared after this block.
                            Console.Out.WriteLine(exc.ToString());
                        }
                        finally
                        {
                            if (initOpen)
                                grid._endInit();
                            isEditing = false;
                        }
                    }
                }
                buildingGrid = false;
            }
        }

        #endregion

        #region sending data
        /// <summary>
        /// Drops the edits by clearing isEditing and reloading from coh; getData also disables Send
        /// and Cancel again.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            isEditing = false;
            getData();
        }


        /// <summary>
        /// Sends the cached list. ArrayList-based pages use the overload that takes the Name, the
        /// central exhaust calibrate page always sends for coh.VentilationCentralExhaustRoomNo, and
        /// the others send for the selected room.
        /// </summary>
        protected virtual void btnSend_Click(object sender, EventArgs e)
        {
            Result result = null;

            // Nothing is sent when the cached list is empty.
            if (entityHolderList.Count > 0)
            {
                if (entityHolderList is ArrayList)
                {
                    result = coh.setVentilationEntity(this.Name, entityHolderList,
                        coh.CurrentVentilationCenter, (byte)numRoomNo.Value);
                }
                else if (this.Name == "V_CentralExhaust_CalibrateAnalogOutCC")
                {
                    result = coh.setVentilationEntity(entityHolderList,
                        coh.CurrentVentilationCenter, (byte)coh.VentilationCentralExhaustRoomNo);
                }
                else
                {
                    result = coh.setVentilationEntity(entityHolderList,
                        coh.CurrentVentilationCenter, (byte)numRoomNo.Value);
                }

                // On failure the translated error is shown and the grid turns red, while isEditing
                // stays set so the edits remain on screen.
                if (result == null || !result.Succeed)
                {
                    MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), string.Empty,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    colorGrid(true);
                }
                else
                {
                    try
                    {
                        if (result.EntityObject is IList)
                            setGridData(grid1, entityHolderList, (IList)result.EntityObject);
                        else
                        {
                            // A single returned entity is wrapped in a one-item list; with a
                            // one-item cache it replaces that item in place, and with any other
                            // count the cache is cleared and refilled.
                            ArrayList tmpList = new ArrayList();
                            tmpList.Add(result.EntityObject);
                            setGridData(grid1, entityHolderList, tmpList);
                        }

                        // Cleared only after the returned data is merged, since setGridData itself
                        // clears isEditing in its finally block.
                        this.isEditing = false;
                        enableDisableButtons(false);

                        colorGrid(false);
                    }
                    catch (Exception exc)
                    {
                        // A failure while merging the reply is only written to the console, and
                        // isEditing stays set.
                        Console.WriteLine(exc.Message + "\n" + exc.StackTrace);
                    }
                }
            }
        }
		#endregion


		#region Copy Data
        /// <summary>
        /// Opens V_CopyRoomDataDialog for the current room. Horizontal lists hand the dialog the
        /// bound list and refresh it afterwards; other pages hand it the cached entity list.
        /// </summary>
        private void btnCopy_Click(object sender, EventArgs e)
        {
            if (grid1.gridControl1.DataRows.Count > 0)
            {
                bool isHorizontalList = false;

                // The page counts as edited and Send and Cancel are enabled however the dialog
                // closes, so copied data goes out only through Send.
                isEditing = true;
                if (grid1.gridControl1.DataSource is GridHorizontalViewObjectList_Adv)
                {
                    isHorizontalList = true;

                    V_CopyRoomDataDialog dlg = new V_CopyRoomDataDialog(this.hashLanguage, isHorizontalList, (byte)numRoomNo.Value);
                    dlg.HorizontalList = (GridHorizontalViewObjectList_Adv)grid1.gridControl1.DataSource;
                    dlg.ShowDialog((IWin32Window)this);

                    ((GridHorizontalViewObjectList_Adv)grid1.gridControl1.DataSource).refreshList();

                }
                else
                {
                    V_CopyRoomDataDialog dlg = new V_CopyRoomDataDialog(this.hashLanguage, isHorizontalList, (byte)numRoomNo.Value);
                    dlg.ToList = this.entityHolderList;
                    dlg.ShowDialog((IWin32Window)this);

                }
                grid1.Refresh();
                grid1.Update();

                enableDisableButtons(true);
            }
        }
		#endregion


		#region Handling Editing

        /// <Summary>
        ///  If someone (else) has changed some data while V_SuperCC is closed
        ///  and V_SuperCC is shown again, the changed data must be send before
        ///  any new data is fetched from DatabaseServer
        /// <Summary>
        private void V_SuperCC_VisibleChanged(object sender, EventArgs e)
        {
            // Runs on every visibility change, showing as well as hiding. With pending edits it
            // asks OK_SEND_CHANGES, and Yes sends through btnSend_Click with null arguments, which
            // overrides of btnSend_Click also receive.
            bool doSend = false;

            if (isEditing)
            {
                String messageSending = coh.getConstText(CLIENT_LANGUAGE.OK_SEND_CHANGES,
                        coh.getUser().Language) ?? "";

                if (messageSending == "")
                    messageSending = CLIENT_LANGUAGE.OK_SEND_CHANGES.ToString();

                // Answering No leaves isEditing set, so the edits stay pending and getData keeps
                // skipping reloads.
                if (MessageBox.Show(messageSending, "", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    doSend = true;
            }
            if (doSend)
                btnSend_Click(null, null);
        }
		#endregion


    }
}
