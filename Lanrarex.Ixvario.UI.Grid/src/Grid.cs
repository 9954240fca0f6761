/*
 * Wraps a Xceed GridControl in a WinForms user control that adds column and row setup, a From/To
 * filter on an id column, layout saving as a delimited string, syncing of detail grids from object
 * collections, current-cell highlighting, a context menu and export to a tab-separated file.
 * Binding goes through _SetDataSource, whose call to setDefaultSettings hooks private handlers
 * onto the template cells, the bound rows and the control, and those handlers re-raise the public
 * events with the original sender. _getAllColumnSettings writes visibility, width, sort and
 * position as four '#'-separated sections of '*'-separated name/value pairs. _setAllGridSettings
 * parses them into four shared Hashtables before applying them, and falls back to
 * resetGridSettingsHelper on failure. Nearly every member locks on the control and logs an
 * exception through GridLogger before rethrowing it, and _beginInit and _endInit must be called in
 * pairs around bulk changes.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Xceed.Grid;
using Xceed.Grid.Editors;
using System.Data;

using System.IO;
using System.Reflection;

using System.Text;
using System.Text.RegularExpressions;
using System.Runtime.CompilerServices;

namespace Lanrarex.Ixvario.UI.Grid
{
		/// <summary>
		/// The control stacks a top panel (pnlTop, 32 px high, hidden at start) holding the From/To
		/// boxes above panel2. panel2 fills the rest and contains pnlFill, which contains
		/// gridControl1. The public members below act almost entirely on gridControl1 and its
		/// header row.
		/// </summary>
		public class Grid : System.Windows.Forms.UserControl
		{
            /// <summary>
            /// Each delegate matches the signature of the grid event it is forwarded from. The
            /// forwarding handlers pass the original sender on, so subscribers receive the cell,
            /// row or grid control that raised it rather than this Grid.
            /// </summary>
            public delegate void EditEndedDelegate(object sender,System.EventArgs e);
            public delegate void InitializingDetailGridDelegate(object sender,Xceed.Grid.InitializingDetailGridEventArgs e);
            public delegate void EnteringEditDelegate(object sender,Xceed.Grid.EnteringEditEventArgs e);
            public delegate void DataRowChangedDelegate(object sender,System.EventArgs e);
            public delegate void FirstVisibleColumnChangedDelegate(object sender,System.EventArgs e);
            public delegate void EditCanceledDelegate(object sender,System.EventArgs e);
            public delegate void LostFocusDelegate(object sender,System.EventArgs e);
            public delegate void LeavingEditDelegate(object sender,Xceed.Grid.LeavingEditEventArgs e);
            public delegate void CellValueChangedDelegate(object sender,Xceed.Grid.ValueChangingEventArgs e);
            public delegate void CellValidationErrorDelegate(object sender,Xceed.Grid.CellValidationErrorEventArgs e);
            public delegate void CellKeyUpDelegate(object sender,System.Windows.Forms.KeyEventArgs e);
            public delegate void RowValidationErrorDelegate(object sender, Xceed.Grid.RowValidationErrorEventArgs e);
            public delegate void CurrentRowChangedDelegate(object sender,System.EventArgs e);
            public delegate void CurrentCellChangedDelegate(object sender,System.EventArgs e);
            public delegate void AddRowDelegate(object sender,Xceed.Grid.AddingDataRowEventArgs e);
            public delegate void CellRowPaintDelegate(object sender,Xceed.Grid.GridPaintEventArgs e); 
            public delegate void DataCellClickDelegate(object sender,System.EventArgs e);

            public delegate void ExportToTextFileDelegate(object sender, System.EventArgs e);

            /// <summary>
            /// Only some of these events work before binding. The handlers behind
            /// currentCellChangedEvent, currentRowChangedEvent, addRowEvent,
            /// initializingDetailGridEvent and editCanceledEvent are wired in InitializeComponent.
            /// The cell, row, focus and first-visible-column handlers are hooked by
            /// setDefaultSettings, which runs only when a data source is set.
            /// </summary>
            public event EditEndedDelegate editEndedEvent;
            public event InitializingDetailGridDelegate initializingDetailGridEvent;
            public event EnteringEditDelegate enteringEditEvent;
            public event DataRowChangedDelegate dataRowChangedEvent;
            /// <summary>
            /// Raised only while FirstColumnFixed is true. That flag starts true and is changed
            /// only through miFirstColumnFixed_Click.
            /// </summary>
            public event FirstVisibleColumnChangedDelegate firstVisibleColumnChangedEvent;
            public event EditCanceledDelegate editCanceledEvent;
            /// <summary>
            /// Raised after the current cell has been painted white and the optional scroll to the
            /// left has run, so subscribers see the grid already in its unfocused state.
            /// </summary>
            public event LostFocusDelegate lostFocusEvent;
            public event LeavingEditDelegate leavingEditEvent;
            /// <summary>
            /// Despite the name, this is raised from each cell's ValueChanging event, so
            /// subscribers receive ValueChangingEventArgs for a value that is still being changed.
            /// </summary>
            public event CellValueChangedDelegate cellValueChangedEvent;
            public event CellValidationErrorDelegate cellValidationErrorEvent;
            public event CellKeyUpDelegate cellKeyUpEvent;
            public event RowValidationErrorDelegate rowValidationErrorEvent;
            public event CurrentRowChangedDelegate currentRowChangedEvent;
            /// <summary>
            /// Raised from two places: CurrentCellChanged, but only while the grid has focus, and
            /// GotFocus, even when the current cell has not moved.
            /// </summary>
            public event CurrentCellChangedDelegate currentCellChangedEvent;
            public event AddRowDelegate addRowEvent;
            /// <summary>
            /// Raised from cell_Click only when the grid has a current cell, after the combo
            /// drop-down handling for that click.
            /// </summary>
            public event DataCellClickDelegate dataCellClickEvent;


            #region ASCII Table
            //**** CHARACTERS ****
            private const char ASCII_0	 = '0';   // 0 Zero
            /// <summary>
            /// The ten digit constants are the characters the constructor puts into
            /// allowedKeyPress.
            /// </summary>
            private const char ASCII_1	 = '1';   // 1 One
            private const char ASCII_2	 = '2';   // 2 Two
            private const char ASCII_3	 = '3';   // 3 Three
            private const char ASCII_4	 = '4';   // 4 Four;
            private const char ASCII_5	 = '5';   // 5 Five
            private const char ASCII_6	 = '6';   // 6 Six
            private const char ASCII_7	 = '7';   // 7 Seven
            private const char ASCII_8	 = '8';   // 8 Eight
            private const char ASCII_9	 = '9';   // 9 Nine

            private const char ASCII_SPACE = ' ';
            private const char ASCII_STAR  = '*';

            /// <summary>
            /// Control characters are given by their code values because they have no printable
            /// literal form.
            /// </summary>
            private const char ASCII_BACKSPACE       = (char)8;  // Backspace
            private const char ASCII_HORIZONTAL_TAB  = (char)9;  // Horizontal Tab
            private const char ASCII_LINE_FEED       = (char)10; // Line Feed
            private const char ASCII_VERTICAL_TAB    = (char)11; // Vertical Tab
            private const char ASCII_FORM_FEED       = (char)12; // Form Feed 
            private const char ASCII_CARRIAGE_RETURN = (char)13; // Carriage Return, new row
            private const char ASCII_SHIFT_OUT       = (char)14;
            private const char ASCII_SHIFT_IN        = (char)15;
            private const char ASCII_ESCAPE          = (char)27; // escape character

            private const char ASCII_PLUS   = '+';  // 43 Plus sign (+)
            private const char ASCII_MINUS  = '-';  // 45 Minus sign (-)
            private const char ASCII_COMMA  = ',';  // 44
            private const char ASCII_DOT    = '.';  // 46

            private const char ASCII_DEL    = (char)127; // Delete character
            #endregion

            #region Components
			/// <summary>
			/// Owns imageList1, which InitializeComponent creates with this container, so Dispose
			/// releases it through components.
			/// </summary>
			private System.ComponentModel.IContainer components;
            private System.Windows.Forms.Panel pnlFill;
            private System.Windows.Forms.Panel pnlTop;
            /// <summary>
            /// Its images come from the control's resource file, read in InitializeComponent.
            /// </summary>
            public  System.Windows.Forms.ImageList imageList1;
            private System.Windows.Forms.Label lblFrom;
            /// <summary>
            /// Both numeric boxes accept 1 to 1000 and start at 1. Until a user or _setFromField
            /// and _setToField move them, the filter range is therefore [1, 1].
            /// </summary>
            public  System.Windows.Forms.NumericUpDown numericUpDownTo;
            public  System.Windows.Forms.NumericUpDown numericUpDownFrom;
            private System.Windows.Forms.Label lblTo;
            /// <summary>
            /// The single fixed header row. The resize, sort, reorder and row height properties
            /// below all read or write this row.
            /// </summary>
            public  Xceed.Grid.ColumnManagerRow columnManagerRow1;
            public  Xceed.Grid.DataRow dataRowTemplate1;
            /// <summary>
            /// Shared by the user control and gridControl1 as their ContextMenu. setupContextMenu
            /// replaces its items, and releasing Ctrl in dataRowTemplate1_KeyUp shows it.
            /// </summary>
            private System.Windows.Forms.ContextMenu contextMenu1;
            public GridControl gridControl1;

            /// <summary>
            /// Row position saved by SaveCurrentCell as an index into DataRows. -1 means nothing
            /// usable was saved, and RestoreCurrentCell then skips the saved-row step.
            /// </summary>
            private int currentRowIndex					= -1;
            /// <summary>
            /// Field name of the saved current cell. Empty means none, which makes
            /// RestoreCurrentCell skip its second step.
            /// </summary>
            private string currentFieldName = "";
            /// <summary>
            /// Empty means column mode. When it names a field, the language setup, layout save and
            /// restore, and the customize dialog all treat the rows keyed by that cell's value as
            /// the items to show or hide.
            /// </summary>
            private string horizontalColumnFieldName	= "";

            private System.Drawing.Pen penBlackWidth1	= new Pen(Color.Black,(float)1);

            private bool mayDeleteRow					= true;

            /// <summary>
            /// The field whose integer value _filterRows compares with the From/To range, set
            /// through _SetIdColumn. While it is empty, only a cell with an empty field name would
            /// be tested.
            /// </summary>
            private string IdColumn						= "";

            /// <summary>
            /// Filled with the ten digit characters by the constructor. The ArrayList boxes each
            /// char, so a Contains lookup matches only a char, not a one-letter string.
            /// </summary>
            private ArrayList allowedKeyPress			= new ArrayList();

            /// <summary>
            /// setAllowedCellValues stores the caller's Hashtable itself, so any later change the
            /// caller makes to it is seen through this field.
            /// </summary>
            private Hashtable allowedCellValues			= new Hashtable();

            /// <summary>
            /// The cell last highlighted by the focus or current-cell handlers. Its colour is
            /// restored before the next cell is painted. setDefaultSettings seeds it and
            /// ResetPreviousCurrentCell clears it.
            /// </summary>
            private Xceed.Grid.Cell previousCurrentCell=null;
            private Panel panel2;

            private Xceed.SmartUI.Controls.MenuBar.PopupMenuItem dropDownMenu = new Xceed.SmartUI.Controls.MenuBar.PopupMenuItem();
            private Xceed.SmartUI.Controls.MenuBar.SmartMenuBar menuBar = new Xceed.SmartUI.Controls.MenuBar.SmartMenuBar();

            /// <summary>
            /// Read by gridControl1_LostFocus to decide whether to scroll to the leftmost column.
            /// It is false by default.
            /// </summary>
            private bool scroolGridToLeftWhenLostFocus = false;

            /// <summary>
            /// Gates firstVisibleColumnChangedEvent in gridControl1_FirstVisibleColumnChanged. It
            /// is true by default.
            /// </summary>
            private bool firstColumnFixed = true;


            /// <summary>
            /// Context-menu captions by position. setupContextMenu needs at least six entries and
            /// uses indexes 0 to 5, ignoring any beyond them.
            /// </summary>
            private ArrayList contextMenuLanguageAL		= new ArrayList();

            /// <summary>
            /// Scratch tables shared by _setAllGridSettings and _setAllGridSettingsDetailGrid, and
            /// each parse clears all four first. Keys are field names, or row key values for
            /// VisibleHT in row mode, and values are the text after them. Hashtable.Add throws on a
            /// repeated key, so a settings string that names one field twice in a section fails and
            /// is handled by the caller's catch.
            /// </summary>
            private Hashtable VisibleHT			= new Hashtable();
            private Hashtable WidthHT			= new Hashtable();
            private Hashtable SortDirectionHT	= new Hashtable();
            private Hashtable VisibleIndexHT	= new Hashtable();

            /// <summary>
            /// The background the current cell had just before it was highlighted, saved by
            /// gridControl1_CurrentCellChanged. Each highlight overwrites it, so it holds only one
            /// cell's colour at a time.
            /// </summary>
            private System.Drawing.Color oldBackColor = System.Drawing.Color.White;
            #endregion

            /// <summary>
            /// Sets the component license keys. This must run before any Xceed control is created,
            /// which is why the constructor calls it first.
            /// </summary>
            public static void setLicense()
            {
                Xceed.SmartUI.Licenser.LicenseKey = "<SMARTUI_LICENSE_KEY_1>";
                Xceed.SmartUI.Licenser.LicenseKey = "<SMARTUI_LICENSE_KEY_2>";
                Xceed.Grid.Licenser.LicenseKey = "<GRID_LICENSE_KEY>";
            }

            /// <summary>
            /// Construction leaves the grid unbound. Forwarding of cell, row, focus and column
            /// events starts only when _SetDataSource or _SetDataSourceOnChangesAtRuntime runs
            /// setDefaultSettings.
            /// </summary>
            public Grid()
			{

                setLicense();

                // Every Grid instance adds another handler to the process-wide event, so each
                // unhandled exception is logged once for each grid created.
                AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
                // This call is required by the Windows.Forms Designer.
                InitializeComponent();

                // Set after InitializeComponent because gridControl1 exists only once that call
                // has created it.
                gridControl1.UIStyle = Xceed.UI.UIStyle.WindowsXP;
                
                // Numeric keys 0 through 9 are allowed
                allowedKeyPress.Add(ASCII_0);
                allowedKeyPress.Add(ASCII_1);
                allowedKeyPress.Add(ASCII_2);
                allowedKeyPress.Add(ASCII_3);
                allowedKeyPress.Add(ASCII_4);
                allowedKeyPress.Add(ASCII_5);
                allowedKeyPress.Add(ASCII_6);
                allowedKeyPress.Add(ASCII_7);
                allowedKeyPress.Add(ASCII_8);
                allowedKeyPress.Add(ASCII_9);

                // Rows made from this template may become the current row. SaveCurrentCell,
                // cell_KeyDown, the Escape handling and the highlight code all work from that
                // current row.
                dataRowTemplate1.CanBeCurrent = true;
            }
            
            /// <summary>
            /// Designer-generated layout. Each SuspendLayout or BeginInit at the top is matched by
            /// a ResumeLayout or EndInit at the end, so the properties set in between are applied
            /// together. It also wires the handlers that work before any binding: current cell and
            /// row changes, adding rows, detail grid setup, and key handling on the grid and the
            /// row template.
            /// </summary>
            private void InitializeComponent()
            {
                this.components = new System.ComponentModel.Container();
                System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Grid));
                this.pnlTop = new System.Windows.Forms.Panel();
                this.numericUpDownTo = new System.Windows.Forms.NumericUpDown();
                this.lblTo = new System.Windows.Forms.Label();
                this.lblFrom = new System.Windows.Forms.Label();
                this.numericUpDownFrom = new System.Windows.Forms.NumericUpDown();
                this.pnlFill = new System.Windows.Forms.Panel();
                this.gridControl1 = new Xceed.Grid.GridControl();
                this.contextMenu1 = new System.Windows.Forms.ContextMenu();
                this.dataRowTemplate1 = new Xceed.Grid.DataRow();
                this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
                this.panel2 = new System.Windows.Forms.Panel();
                this.imageList1 = new System.Windows.Forms.ImageList(this.components);
                this.pnlTop.SuspendLayout();
                ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTo)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFrom)).BeginInit();
                this.pnlFill.SuspendLayout();
                ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
                this.panel2.SuspendLayout();
                this.SuspendLayout();
                // 
                // pnlTop
                // 
                this.pnlTop.BackColor = System.Drawing.Color.WhiteSmoke;
                this.pnlTop.Controls.Add(this.numericUpDownTo);
                this.pnlTop.Controls.Add(this.lblTo);
                this.pnlTop.Controls.Add(this.lblFrom);
                this.pnlTop.Controls.Add(this.numericUpDownFrom);
                this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
                this.pnlTop.Location = new System.Drawing.Point(0, 0);
                this.pnlTop.Name = "pnlTop";
                this.pnlTop.Size = new System.Drawing.Size(816, 32);
                this.pnlTop.TabIndex = 3;
                this.pnlTop.Tag = "";
                this.pnlTop.Visible = false;
                // 
                // numericUpDownTo
                // 
                this.numericUpDownTo.Location = new System.Drawing.Point(216, 6);
                this.numericUpDownTo.Maximum = new decimal(new int[] {
                1000,
                0,
                0,
                0});
                this.numericUpDownTo.Minimum = new decimal(new int[] {
                1,
                0,
                0,
                0});
                this.numericUpDownTo.Name = "numericUpDownTo";
                this.numericUpDownTo.Size = new System.Drawing.Size(64, 20);
                this.numericUpDownTo.TabIndex = 5;
                this.numericUpDownTo.Value = new decimal(new int[] {
                1,
                0,
                0,
                0});
                this.numericUpDownTo.Validating += new System.ComponentModel.CancelEventHandler(this.numericUpDown2_Validating);
                this.numericUpDownTo.ValueChanged += new System.EventHandler(this.numericUpDown2_ValueChanged);
                // 
                // lblTo
                // 
                this.lblTo.AutoSize = true;
                this.lblTo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.lblTo.Location = new System.Drawing.Point(176, 8);
                this.lblTo.Name = "lblTo";
                this.lblTo.Size = new System.Drawing.Size(23, 16);
                this.lblTo.TabIndex = 4;
                this.lblTo.Tag = "";
                this.lblTo.Text = "To: ";
                // 
                // lblFrom
                // 
                this.lblFrom.AutoSize = true;
                this.lblFrom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.lblFrom.Location = new System.Drawing.Point(16, 8);
                this.lblFrom.Name = "lblFrom";
                this.lblFrom.Size = new System.Drawing.Size(36, 16);
                this.lblFrom.TabIndex = 2;
                this.lblFrom.Tag = "";
                this.lblFrom.Text = "From: ";
                // 
                // numericUpDownFrom
                // 
                this.numericUpDownFrom.Location = new System.Drawing.Point(72, 6);
                this.numericUpDownFrom.Maximum = new decimal(new int[] {
                1000,
                0,
                0,
                0});
                this.numericUpDownFrom.Minimum = new decimal(new int[] {
                1,
                0,
                0,
                0});
                this.numericUpDownFrom.Name = "numericUpDownFrom";
                this.numericUpDownFrom.Size = new System.Drawing.Size(64, 20);
                this.numericUpDownFrom.TabIndex = 0;
                this.numericUpDownFrom.Value = new decimal(new int[] {
                1,
                0,
                0,
                0});
                this.numericUpDownFrom.Validating += new System.ComponentModel.CancelEventHandler(this.numericUpDown1_Validating);
                this.numericUpDownFrom.ValueChanged += new System.EventHandler(this.numericUpDown1_ValueChanged);
                // 
                // pnlFill
                // 
                this.pnlFill.Controls.Add(this.gridControl1);
                this.pnlFill.Dock = System.Windows.Forms.DockStyle.Fill;
                this.pnlFill.Location = new System.Drawing.Point(0, 0);
                this.pnlFill.Name = "pnlFill";
                this.pnlFill.Size = new System.Drawing.Size(816, 616);
                this.pnlFill.TabIndex = 4;
                this.pnlFill.Tag = "";
                // 
                // gridControl1
                // 
                this.gridControl1.ContextMenu = this.contextMenu1;
                this.gridControl1.DataRowTemplate = this.dataRowTemplate1;
                this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
                this.gridControl1.FixedHeaderRows.Add(this.columnManagerRow1);
                this.gridControl1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.gridControl1.Location = new System.Drawing.Point(0, 0);
                this.gridControl1.Name = "gridControl1";
                this.gridControl1.RowSelectorPane.AllowRowResize = false;
                this.gridControl1.RowSelectorPane.BackColor = System.Drawing.Color.WhiteSmoke;
                this.gridControl1.RowSelectorPane.CurrentImageIndex = -2;
                this.gridControl1.RowSelectorPane.DefaultImageIndex = -2;
                this.gridControl1.RowSelectorPane.EditImageIndex = -2;
                this.gridControl1.RowSelectorPane.ImageList = null;
                this.gridControl1.RowSelectorPane.Visible = true;
                this.gridControl1.SelectionBackColor = System.Drawing.SystemColors.Window;
                this.gridControl1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
                this.gridControl1.SelectionMode = System.Windows.Forms.SelectionMode.None;
                this.gridControl1.Size = new System.Drawing.Size(816, 616);
                this.gridControl1.TabIndex = 0;
                this.gridControl1.Tag = "";
                this.gridControl1.TreeLineColor = System.Drawing.Color.Gray;
                this.gridControl1.CurrentCellChanged += new System.EventHandler(this.gridControl1_CurrentCellChanged);
                this.gridControl1.AddingDataRow += new Xceed.Grid.AddingDataRowEventHandler(this.gridControl1_AddingDataRow);
                this.gridControl1.InitializingDetailGrid += new Xceed.Grid.InitializingDetailGridEventHandler(this.gridControl1_InitializingDetailGrid);
                this.gridControl1.CurrentRowChanged += new System.EventHandler(this.gridControl1_CurrentRowChanged);
                this.gridControl1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridControl1_KeyDown);
                // 
                // dataRowTemplate1
                // 
                this.dataRowTemplate1.AutoHeightMode = Xceed.Grid.AutoHeightMode.None;
                this.dataRowTemplate1.BackColor = System.Drawing.Color.Transparent;
                this.dataRowTemplate1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.dataRowTemplate1.ForeColor = System.Drawing.Color.Black;
                this.dataRowTemplate1.Height = 17;
                this.dataRowTemplate1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
                this.dataRowTemplate1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataRowTemplate1_KeyDown);
                this.dataRowTemplate1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dataRowTemplate1_KeyUp);
                // 
                // columnManagerRow1
                // 
                this.columnManagerRow1.AutoHeightMode = Xceed.Grid.AutoHeightMode.Minimum;
                this.columnManagerRow1.BackColor = System.Drawing.Color.WhiteSmoke;
                this.columnManagerRow1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.columnManagerRow1.ForeColor = System.Drawing.SystemColors.WindowText;
                this.columnManagerRow1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
                // 
                // panel2
                // 
                this.panel2.Controls.Add(this.pnlFill);
                this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
                this.panel2.Location = new System.Drawing.Point(0, 32);
                this.panel2.Name = "panel2";
                this.panel2.Size = new System.Drawing.Size(816, 616);
                this.panel2.TabIndex = 6;
                // 
                // imageList1
                // 
                this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
                this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
                this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
                // 
                // Grid
                // 
                this.BackColor = System.Drawing.Color.WhiteSmoke;
                this.ContextMenu = this.contextMenu1;
                this.Controls.Add(this.panel2);
                this.Controls.Add(this.pnlTop);
                this.Name = "Grid";
                this.Size = new System.Drawing.Size(816, 648);
                this.Tag = "";
                this.pnlTop.ResumeLayout(false);
                ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTo)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFrom)).EndInit();
                this.pnlFill.ResumeLayout(false);
                ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
                this.panel2.ResumeLayout(false);
                this.ResumeLayout(false);

            }

			/// <summary> 
			/// Clean up any resources being used.
			/// </summary>
			protected override void Dispose( bool disposing )
			{

                
				// Managed cleanup runs only on the Dispose path. components holds imageList1, and
				// the base class disposes child controls such as the panels and the grid.
				if( disposing )
				{
					if(components != null)
						components.Dispose();
                }
				// Called on both paths so the base control finishes its own cleanup.
				base.Dispose( disposing );
            }


            /// <summary>
            /// Applies translated titles to the columns and to every detail grid, using the field
            /// name as the key. When HorizontalColumnFieldName is set, that cell in each row is
            /// also translated. Its first value is kept in Tag as the lookup key, so repeated calls
            /// still translate from the original text and never from an earlier translation.
            /// </summary>
            public void _setupLanguageOnGrid(Hashtable languageHT)
            {
                // Every locking member uses this control as the lock. Monitor locks are
                // re-entrant, so a locked method that calls another locked member on the same
                // thread, as many below do, does not block itself.
                lock(this)
                {
                    // This catch only rethrows, so unlike most members a failure here is not
                    // written to GridLogger.
                    try
                    {
                        // A null table leaves titles and cells unchanged.
                        if(languageHT!=null)
                        {
                            if(HorizontalColumnFieldName!="")
                            {
                                // Walks every data row of the main grid, hidden ones included,
                                // since _filterRows only changes Visible. Rows in detail grids are
                                // not translated here.
                                foreach(Xceed.Grid.DataRow dr in gridControl1.DataRows)
                                {
                                    // A row without that field is skipped.
                                    if(dr.Cells[HorizontalColumnFieldName]!=null)
                                    {
                                        // Concatenating with "" turns a null Tag into "", so this
                                        // test covers both an unset and an empty Tag.
                                        if(dr.Cells[HorizontalColumnFieldName].Tag+""=="")
                                        {
                                            // On the first call the untranslated value becomes the
                                            // Tag, which later calls use as the lookup key.
                                            dr.Cells[HorizontalColumnFieldName].Tag = dr.Cells[HorizontalColumnFieldName].Value;
                                        }

                                        // This fails only when the cell's own value was null or
                                        // empty, so such cells are never looked up.
                                        if(dr.Cells[HorizontalColumnFieldName].Tag+""!="")
                                        {
                                            // A missing key gives "", which leaves the cell
                                            // unchanged rather than blanking it.
                                            object obj = (string)languageHT[dr.Cells[HorizontalColumnFieldName].Tag+""]+"";
                                            // The (string) cast above throws InvalidCastException
                                            // when the table holds a non-string value for the key.
                                            if(obj.ToString()!="")
                                            {
                                                dr.Cells[HorizontalColumnFieldName].Value = obj;
                                            }
                                        }
                                    }
                                }
                            }


                            // Hashtable string keys compare case-sensitively by default, so a
                            // title changes only for an exact field-name match. Columns with no
                            // entry keep their current title.
                            for(int i = 0; i < gridControl1.Columns.Count; i++)
                            {
                                Xceed.Grid.Column col = gridControl1.Columns[i];

                                if(languageHT.ContainsKey(col.FieldName))
                                {
                                    // A null value stored under the key sets the title to null.
                                    col.Title = (string)languageHT[col.FieldName];
                                }
                            }

                            // Only the detail grids directly under each master row are translated,
                            // because setLanguageOnDetailGrid does not go further down.
                            for(int i = 0; i < gridControl1.DataRows.Count; i++)
                            {
                                Xceed.Grid.DataRow dr = gridControl1.DataRows[i];
                                for(int j = 0; j < dr.DetailGrids.Count; j++)
                                    setLanguageOnDetailGrid(dr.DetailGrids[j],languageHT);
                            }
                        }

                    }
                    catch(Exception)
                    {
                        throw;
                    }
                }
            }

            /// <summary>
            /// A postfixed key such as "Name"+postFix is tried first, and the plain field name is
            /// the fallback. This lets one table hold titles for several grids.
            /// </summary>
            public void _setupLanguageOnGrid(Hashtable languageHT,string postFix)
            {
                lock(this)
                {
                    try
                    {
                        if(languageHT!=null)
                        {
                            // Example: FieldName "Name" with postFix "_Orders" is looked up as
                            // "Name_Orders" first, then as "Name".
                            string columnLookup = "";

                            for(int i = 0; i < gridControl1.Columns.Count; i++)
                            {
                                Xceed.Grid.Column col = gridControl1.Columns[i];
                                columnLookup = col.FieldName+postFix;

                                if(languageHT.ContainsKey(columnLookup))
                                {
                                    // The postfixed title wins even when the plain key is also
                                    // present.
                                    col.Title = (string)languageHT[columnLookup];
                                }
                                else
                                {
                                    if(languageHT.ContainsKey(col.FieldName))
                                    {
                                        // Columns found under neither key keep their title.
                                        col.Title = (string)languageHT[col.FieldName];
                                    }
                                }
                            }

                            // Unlike the one-argument overload, this one leaves the
                            // HorizontalColumnFieldName cells untranslated.
                            for(int i = 0; i < gridControl1.DataRows.Count; i++)
                            {
                                Xceed.Grid.DataRow dr = gridControl1.DataRows[i];
                                for(int j = 0; j < dr.DetailGrids.Count; j++)
                                    setLanguageOnDetailGrid(dr.DetailGrids[j],languageHT,postFix);
                            }
                        }

                    }
                    catch(Exception)
                    {
                        throw;
                    }
                }
            }


            /// <summary>
            /// Translates only this detail grid's own column titles, by exact field name. It runs
            /// once for each detail grid of each master row, so the same titles are written again
            /// for every row.
            /// </summary>
            private void setLanguageOnDetailGrid(Xceed.Grid.DetailGrid detailGrid,Hashtable languageHT)
            {
                lock(this)
                {
                    try
                    {
                        if(languageHT!=null)
                        {
                            for(int i = 0; i < detailGrid.Columns.Count; i++)
                            {
                                Xceed.Grid.Column col = detailGrid.Columns[i];

                                if(languageHT.ContainsKey(col.FieldName))
                                {
                                    col.Title = (string)languageHT[col.FieldName];
                                }
                            }
                        }

                    }
                    catch(Exception)
                    {
                        throw;
                    }
                }
            }

            /// <summary>
            /// Uses the same rule as the public overload, postfixed key first and plain key second,
            /// on one detail grid's columns.
            /// </summary>
            private void setLanguageOnDetailGrid(Xceed.Grid.DetailGrid detailGrid,Hashtable languageHT,string postFix)
            {
                lock(this)
                {
                    try
                    {
                        if(languageHT!=null)
                        {
                            string columnLookup = "";

                            for(int i = 0; i < detailGrid.Columns.Count; i++)
                            {
                                Xceed.Grid.Column col = detailGrid.Columns[i];
                                columnLookup = col.FieldName+postFix;

                                if(languageHT.ContainsKey(columnLookup))
                                {
                                    col.Title = (string)languageHT[columnLookup];
                                }
                                else
                                {
                                    if(languageHT.ContainsKey(col.FieldName))
                                    {
                                        col.Title = (string)languageHT[col.FieldName];
                                    }
                                }
                            }
                        }

                    }
                    catch(Exception)
                    {
                        throw;
                    }
                }
            }





            /// <summary>
            /// Not locked and not checked against the columns. Set it before the language, layout
            /// and customize calls, since each reads it to choose between row mode and column mode.
            /// </summary>
            public string HorizontalColumnFieldName
            {
                get{return horizontalColumnFieldName;}
                set{horizontalColumnFieldName = value;}
            }


            /// <summary>
            /// Applies to the header row, so it controls resizing by dragging column headers.
            /// </summary>
            public bool _AllowColumnResize
            {
                get
                {
                    lock(this)
                    {
                        return this.columnManagerRow1.AllowColumnResize;
                    }
                }
                set
                {
                    lock(this)
                    {
                        this.columnManagerRow1.AllowColumnResize = value;
                    }
                }
            }

            /// <summary>
            /// Turns sorting on or off on the header row, where users click column headers to sort.
            /// </summary>
            public bool _AllowColumnnSort
            {
                get
                {
                    lock(this)
                    {
                        return this.columnManagerRow1.AllowSort;
                    }
                }
                set
                {
                    lock(this)
                    {
                        this.columnManagerRow1.AllowSort = value;
                    }
                }
            }

            /// <summary>
            /// Turns dragging column headers to new positions on or off.
            /// </summary>
            public bool _AllowColumnnOrder
            {
                get
                {
                    lock(this)
                    {
                        return this.columnManagerRow1.AllowColumnReorder;
                    }
                }
                set
                {
                    lock(this)
                    {
                        this.columnManagerRow1.AllowColumnReorder = value;
                    }
                }
            }

            public void setAllowedCellValues(Hashtable allowedCellValues)
            {
                lock(this)
                {
                    try
                    {
                        // Replaces the whole table; passing null leaves the field null.
                        this.allowedCellValues = allowedCellValues;
                    }
                    catch (Exception ex) 
                    {
                        GridLogger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                        throw;
                    }
                }
            }

            /// <summary>
            /// Show from and to boxes for row numbers/index.
            /// </summary>
            /// <param name="visible">true or false</param>
            public void _ShowFromToFields(bool visible)
            {
                // Only the two boxes change and their labels stay shown. Nothing here is visible
                // at all unless pnlTop is shown through _ShowColumnRowGroupBox.
                lock(this)
                {
                    try
                    {
                        numericUpDownFrom.Visible = visible;
                        numericUpDownTo.Visible = visible;
                    }
                    catch (Exception ex) 
                    {
                        GridLogger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                        throw;
                    }
                }
            }


            /// <summary>
            /// Remove a column from the grid.
            /// </summary>
            /// <param name="columnName">the name of the column</param>
            public void _RemoveColumn(string columnName)
            {
                // The null test on the name lookup makes an unknown column name a no-op.
                lock(this)
                {
                    try
                    {
                        if(gridControl1.Columns[columnName]!=null)
                            gridControl1.Columns.Remove(gridControl1.Columns[columnName]);
                    }
                    catch(Exception e)
                    {
                        GridLogger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
                        throw;
                    }
                }
            }


            /// <summary>
            /// Removes a list of columns from the grid.
            /// </summary>
            /// <param name="cols">ArrayList of strings (columnsnames) that should be remove from the grid</param>
            public void _RemoveColumns(ArrayList cols)
            {
                lock(this)
                {
                    try
                    {
                        // The foreach casts each element to string, so a non-string element
                        // throws, and the columns removed before it stay removed.
                        foreach(string str in cols)
                            if(gridControl1.Columns[str]!=null)
                                gridControl1.Columns.Remove(gridControl1.Columns[str]);

                    }
                    catch(Exception e)
                    {
                        GridLogger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
                        throw;
                    }

                }
            }
            
            /// <summary>
            /// Sets the column which will be used for from, to functionality.
            /// </summary>
            /// <param name="columnFieldName">the columns fieldname/columnname</param>
            public void _SetIdColumn(string columnFieldName)
            {
                lock(this)
                {
                    try
                    {
                        // A null name leaves the previous id column in place. Setting the column
                        // does not re-run the filter; the next From/To change or _filterRows call
                        // applies it.
                        if(columnFieldName!=null)
                            IdColumn = columnFieldName;

                    }
                    catch(Exception e)
                    {
                        GridLogger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
                        throw;
                    }
                }

            }


            /// <summary>
            /// Set a whole column read only or not.
            /// </summary>
            /// <param name="columnName">the columns name/fieldname</param>
            /// <param name="readOnly">true or false</param>
            public void _SetColumnReadOnly(string columnName,bool readOnly)
            {
                lock(this)
                {
                    try
                    {
                        // cell_Click and dataRowTemplate1_KeyDown check the cell's ReadOnly before
                        // opening an editor, so read-only columns also skip the combo drop-down.
                        if(gridControl1.Columns[columnName]!=null)
                            gridControl1.Columns[columnName].ReadOnly = readOnly;
                    }
                    catch(Exception e)
                    {
                        GridLogger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
                        throw;
                    }
                }

            }

            /// <summary>
            /// Sets the backcolor of a specific column.
            /// </summary>
            /// <param name="columnName">the name of the column</param>
            /// <param name="color">the backcolor</param>
            public void _SetColumnBackColor(string columnName,Color color)
            {
                lock(this)
                {
                    try
                    {
                        if (gridControl1.Columns[columnName] != null)
                            gridControl1.Columns[columnName].BackColor = color;
                    }
                    catch (Exception ex) 
                    {
                        GridLogger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                        throw;
                    }
                }

            }

            /// <summary>
            /// Sets the forecolor of a specific column.
            /// </summary>
            /// <param name="columnName">the name of the column</param>
            /// <param name="color">the color</param>
            public void _SetColumnForeColor(string columnName,Color color)
            {
                lock(this)
                {
                    try
                    {
                        if (gridControl1.Columns[columnName] != null)
                            gridControl1.Columns[columnName].ForeColor = color;
                    }
                    catch (Exception ex) 
                    {
                        GridLogger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                        throw;
                    }
                }

            }

            /// <summary>
            /// Sets the width of the column.
            /// </summary>
            /// <param name="columnName">the name of the column</param>
            /// <param name="width">the width in pixels</param>
            public void _SetColumnWidth(string columnName,int width)
            {
                lock(this)
                {
                    try
                    {
                        // Width is in pixels. _setColumnToMinSize and the reset and maximize menu
                        // actions overwrite it.
                        if(gridControl1.Columns[columnName]!=null)
                            gridControl1.Columns[columnName].Width = width;
                    }
                    catch(Exception e)
                    {
                        GridLogger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
                        throw;
                    }
                }

            }

            /// <summary>
            /// Get the width of the column.
            /// </summary>
            /// <param name="columnName">the name of the column</param>
            /// <returns>the width in pixels</returns>
            public int _getColumnWidth(string columnName)
            {
                lock(this)
                {
                    // -1 is returned when no column has that name.
                    int i = -1;
                    try
                    {
                        if(gridControl1.Columns[columnName]!=null)
                            return gridControl1.Columns[columnName].Width;
                    }
                    catch(Exception e)
                    {
                        GridLogger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
                        throw;
                    }
                    // Reached only when the lookup gave no column.
                    return i;

                }
            }

            /// <summary>
            /// Sets the title of a specific column.
            /// </summary>
            /// <param name="columnName">the name of the column</param>
            /// <param name="title">the new title</param>
            public void _SetColumnTitle(string columnName,string title)
            {
                lock(this)
                {
                    try
                    {
                        // An unknown column name changes nothing. A later _setupLanguageOnGrid
                        // call can overwrite this title for any field listed in its table.
                        if(gridControl1.Columns[columnName] != null)
                            gridControl1.Columns[columnName].Title = title;
                    }
                    catch(Exception e)
                    {
                        GridLogger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
                        throw;
                    }
                }
            }

            /// <summary>
            /// Sets the position of a specific column.
            /// </summary>
            /// <param name="columnName">the name of the column</param>
            /// <param name="position">the new position (index based)</param>
            public void _SetColumnPosition(string columnName,int position)
            {
                lock(this)
                {
                    try
                    {
                        // Only this column's VisibleIndex is set, and the grid moves the other
                        // columns to make room.
                        if(gridControl1.Columns[columnName]!=null)
                            gridControl1.Columns[columnName].VisibleIndex = position;
                    }
                    catch(Exception e)
                    {
                        GridLogger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
                        throw;
                    }
                }
            }

            /// <summary>
            /// Limits the length fx. of the text you can type in a cell.
            /// </summary>
            /// <param name="maxFieldLength">the maximum length allowed</param>
            public void _setMaxFieldLength(Hashtable maxFieldLength)
            {
                lock(this)
                {
                    try
                    {
                        // Keys are turned to text with ToString, so any key whose text equals a
                        // column name works. Names with no column are skipped.
                        foreach(DictionaryEntry entry in maxFieldLength)
                        {

                            // Every listed column's editor must be a GridTextBox and every value a
                            // boxed int, or the cast throws.
                            if(gridControl1.Columns[entry.Key.ToString()]!=null)
                            {
                                GridTextBox ct = (GridTextBox)gridControl1.Columns[entry.Key.ToString()].CellEditor;
                                ct.MaxLength = (int)entry.Value;
                            }
                        }
                    }
                    catch(Exception e)
                    {
                        GridLogger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
                        throw;
                    }
                }

            }

            /// <summary>
            /// Set the position of the columns in the grid.
            /// </summary>
            /// <param name="position">the columns are put in position based on the contents of the ArrayList, based on the index</param>
            public void _setColumnPosition(ArrayList position)
            {
                lock(this)
                {
                    try
                    {
                        // The list position becomes the VisibleIndex, and names with no column
                        // still use up their position. Example: ["A", "X", "B"] with no column X
                        // gives A index 0 and B index 2.
                        for(int i = 0; i < position.Count; i++)
                        {
                            if(gridControl1.Columns[(string)position[i]]!=null)
                                gridControl1.Columns[(string)position[i]].VisibleIndex = i;
                        }
                    }
                    catch(Exception e)
                    {
                        GridLogger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
                        throw;
                    }
                }
            }

            /// <summary>
            /// Set the visibility of a specific column.
            /// </summary>
            /// <param name="columnName">the name of the column</param>
            /// <param name="visible">true or false</param>
            public void _SetColumnVisible(string columnName,bool visible)
            {
                lock (this) 
                {
                    try
                    {
                        if (gridControl1.Columns[columnName] != null)
                            gridControl1.Columns[columnName].Visible = visible;

                    }
                    catch (Exception ex) 
                    {
                        GridLogger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                        throw;
                    }
                }

            }

            /// <summary>
            /// Set the visibility of a specific column and set the tag on the column.
            /// </summary>
            /// <param name="columnName">the name of the column</param>
            /// <param name="visible">true or false</param>
            /// <param name="tag">the tag</param>
            public void _SetColumnVisibleAndSetTag(string columnName,bool visible,COLUMN_TAG tag)
            {
                // The tag is stored as the enum member's name, which is the form
                // resetGridSettingsHelper compares against
                // COLUMN_TAG.DO_NOT_SHOW_COLUMN.ToString().
                lock(this)
                {
                    try
                    {
                        if(gridControl1.Columns[columnName]!=null)
                        {
                            // visibility
                            gridControl1.Columns[columnName].Visible = visible;
                            // tag
                            gridControl1.Columns[columnName].Tag = tag.ToString();
                        }
                    }
                    catch(Exception e)
                    {
                        GridLogger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
                        throw;
                    }
                }
            }

            /// <summary>
            /// Set the tag on the column.
            /// </summary>
            /// <param name="columnName">the name of the column</param>
            /// <param name="tag">the tag</param>
            public void _SetColumnTag(string columnName, COLUMN_TAG tag)
            {
                // Uses the same tag form as _SetColumnVisibleAndSetTag without touching
                // visibility, and resetGridSettingsHelper reads it the next time the layout is
                // reset.
                lock (this)
                {
                    try
                    {
                        if (gridControl1.Columns[columnName] != null)
                        {
                            // tag
                            gridControl1.Columns[columnName].Tag = tag.ToString();
                        }
                    }
                    catch (Exception e)
                    {
                        GridLogger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
                        throw;
                    }
                }
            }

            /// <summary>
            /// Invisible every columns in the grid.
            /// </summary>
            public void _hideAll()
            {
                lock (this)
                {
                    try
                    {
                        // Hides every column whatever its tag. resetGridSettingsHelper shows them
                        // again, except those tagged DO_NOT_SHOW_COLUMN.
                        foreach (Xceed.Grid.Column cols in gridControl1.Columns)
                            cols.Visible = false;
                    }
                    catch (Exception e)
                    {
                        GridLogger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
                        throw;
                    }
                }
            }

            /// <summary>
            /// Sets the editor on a column so only numeric values can be entered. Also limits the number of characters you can enter.
            /// </summary>
            /// <param name="columnName">the name of the column to be used</param>
            /// <param name="maxLength">the maximum number of characters</param>
            public void _setCellEditorNumeric(string columnName,int maxLength)
            {
                lock (this)
                {
                    try
                    {
                        // A new editor is built on each call, even when the column does not exist
                        // and the editor is simply dropped.
                        GridNumericTextBox g = new GridNumericTextBox();
                        // -1 leaves the editor's default length in place.
                        if (maxLength != -1)
                            g.Length = maxLength;
                        if (gridControl1.Columns[columnName] != null)
                            gridControl1.Columns[columnName].CellEditor = g;
                    }
                    catch (Exception e)
                    {
                        GridLogger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
                        throw;
                    }
                }
            }

            /// <summary>
            /// Sets the editor on a column so only text values can be entered. Also limits the number of characters you can enter.
            /// </summary>
            /// <param name="columnName">the name of the column to be used</param>
            /// <param name="maxLength">the maximum number of characters</param>
            public void _setCellEditorText(string columnName,int maxLength)
            {
                lock (this)
                {
                    try
                    {
                        // Same pattern as the numeric variant: a fresh GridTextBox, MaxLength only
                        // when maxLength is not -1, and no change for an unknown column.
                        GridTextBox g = new GridTextBox();
                        if (maxLength != -1)
                            g.MaxLength = maxLength;
                        if (gridControl1.Columns[columnName] != null)
                            gridControl1.Columns[columnName].CellEditor = g;
                    }
                    catch (Exception e)
                    {
                        GridLogger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
                        throw;
                    }
                }
            }

            /// <summary>
            /// Set the font on a given column
            /// </summary>
            /// <param name="f">the new font</param>
            /// <param name="columnName">the name of the column</param>
            public void _setFontOnSpecificColumn(Font f, string columnName)
            {
                try
                {
                    // With a null font or a null name nothing happens and no lock is taken.
                    if (f != null && columnName != null)
                    {
                        lock (this)
                        {
                            // Sets the font cell by cell on the rows present now. Rows created
                            // later are not touched by this loop, and detail grid rows are not
                            // visited.
                            foreach (Xceed.Grid.DataRow datarow in gridControl1.DataRows)
                            {
                                foreach (Xceed.Grid.Cell cell in datarow.Cells)
                                {
                                    if (cell.FieldName == columnName)
                                    {
                                        cell.Font = f;
                                    }

                                }
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    GridLogger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
                    throw;
                }
            }


            /// <summary>
            /// Sets the visibility of the top pannel with the Header Row and from and to boxes for row numbers/index.
            /// </summary>
            public bool _ShowColumnRowGroupBox
            {
                get
                {
                    lock(this)
                    {
                        // pnlTop holds only the From/To labels and boxes.
                        return this.pnlTop.Visible;
                    }
                }
                set
                {
                    lock(this)
                    {
                        // Hiding the panel hides the From/To boxes too, but _filterRows still runs
                        // from code while the From box is enabled.
                        this.pnlTop.Visible = value;
                    }
                }
            }

            /// <summary>
            /// Shows/hides the log area.
            /// </summary>
            public bool _ShowLogControls
            {
                get
                {
                    lock(this)
                    {
                        return false;
                    }
                }
                set
                {
                    // **** not supported anymore ****
                }
            }


            /// <summary>
            /// Fits each visible column to its content, then spreads the grid width minus 20 px
            /// evenly over every column. For example 820 px with 4 visible columns gives 200 px
            /// each. The even width also goes to hidden columns. Columns that use DateTimeViewer
            /// get a fixed width by their format.
            /// </summary>
            public void _setColumnToMinSize()
            {
                lock(this)
                {
                    try
                    {

                        // Freezes layout while every column width changes, so the grid does not
                        // redraw after each one. EndInit below releases it.
                        gridControl1.BeginInit();
                        int numberOfVisibleColumns	= 0;
                        int totalWidth				= gridControl1.DisplayRectangle.Width-20;
                        foreach(Xceed.Grid.Column cols in gridControl1.Columns)
                        {
                            if(cols.Visible)
                            {
                                // Counts only visible columns, so hidden ones do not shrink each
                                // share.
                                numberOfVisibleColumns++;
                                // This fitted width survives only for a visible column whose
                                // DateTimeViewer format matches none of the five branches below.
                                // Every other column gets a new width in the second loop.
                                int width	= cols.GetFittedWidth();
                                cols.Width	= width;
                            }
                        }

                        // With no visible columns the division is skipped, so widths stay as the
                        // first loop left them.
                        if(numberOfVisibleColumns!=0)
                        {
                            // Integer division, so the leftover pixels are dropped. A width under
                            // 20 px gives a negative share.
                            int newWidth = totalWidth/numberOfVisibleColumns;
                            // This loop runs over all columns, visible or not.
                            foreach(Xceed.Grid.Column cols in gridControl1.Columns)
                            {
                                // The viewer type is matched by its full type name as a string, so
                                // renaming or moving DateTimeViewer makes this branch stop working
                                // without any error.
                                if(cols.CellViewer!=null && cols.CellViewer.ToString()=="Lanrarex.Ixvario.UI.Grid.DateTimeViewer")
                                {
                                    // The cast follows the type-name test, so only exact
                                    // DateTimeViewer instances reach it.
                                    DateTimeViewer viewer = (DateTimeViewer)cols.CellViewer;

                                    if(viewer.format==Lanrarex.Ixvario.UI.Grid.DATE_TIME_VIEWER_FORMAT.TO_LONG_DATE_STRING)
                                        cols.Width = 120;
                                    else if(viewer.format==Lanrarex.Ixvario.UI.Grid.DATE_TIME_VIEWER_FORMAT.TO_LONG_TIME_STRING)
                                        cols.Width = 60;
                                    else if(viewer.format==Lanrarex.Ixvario.UI.Grid.DATE_TIME_VIEWER_FORMAT.TO_SHORT_DATE_AND_SHORT_TIME_STRING)
                                        cols.Width = 117;
                                    else if(viewer.format==Lanrarex.Ixvario.UI.Grid.DATE_TIME_VIEWER_FORMAT.TO_SHORT_DATE_STRING)
                                        cols.Width = 85;
                                    else if(viewer.format==Lanrarex.Ixvario.UI.Grid.DATE_TIME_VIEWER_FORMAT.TO_SHORT_TIME_STRING)
                                        cols.Width = 45;
                                }
                                else
                                    cols.Width = newWidth;
                            }

                        }
                        gridControl1.EndInit();

                        // Refresh and Update redraw the grid so the new widths show at once.
                        gridControl1.Refresh();
                        gridControl1.Update();

                    }
                    catch(Exception e)
                    {
                        GridLogger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
                        throw;
                    }
                }
            }

            /// <summary>
            /// Fits each visible column to its content and leaves the widths of hidden columns
            /// alone. The Maximize Columns menu item calls it and then scrolls back to the leftmost
            /// column.
            /// </summary>
            public void _setColumnToAllContentSize()
            {
                lock(this)
                {
                    try
                    {
                        gridControl1.BeginInit();
                        foreach(Xceed.Grid.Column cols in gridControl1.Columns)
                        {
                            if(cols.Visible)
                            {
                                int width	= cols.GetFittedWidth();
                                cols.Width	= width;
                            }
                        }

                        gridControl1.EndInit();
                        gridControl1.Refresh();
                        gridControl1.Update();
                    }
                    catch(Exception e)
                    {
                        GridLogger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
                        throw;
                    }
                }

            }


            /// <summary>
            /// Fits the visible columns to their content and rebuilds the context menu. EndInit is
            /// in finally so the grid is not left frozen if an exception is thrown.
            /// </summary>
            public void _optimizeColumnWidth()
            {
                lock(this)
                {
                    try
                    {

                        // Paired with the EndInit in the finally below.
                        gridControl1.BeginInit();

                        foreach(Xceed.Grid.Column cols in gridControl1.Columns)
                        {
                            if(cols.Visible)
                            {
                                int width	= cols.GetFittedWidth();
                                cols.Width	= width;
                            }
                        }
                        // Because the menu is rebuilt here, it is also refreshed whenever a layout
                        // string is empty or "0" and _setAllGridSettings falls back to this
                        // method. ContextMenuLanguageAL must already hold six captions.
                        setupContextMenu();
                    }
                    catch(Exception e)
                    {
                        GridLogger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
                        throw;
                    }
                    finally
                    {
                        gridControl1.EndInit();
                        gridControl1.Refresh();
                        gridControl1.Update();
                    }

                }

            }


            /// <summary>
            /// Fits only the visible columns of the given detail grid, without suspending or
            /// refreshing the grid.
            /// </summary>
            public void _optimizeColumnWidth_DetailGrid(Xceed.Grid.DetailGrid detailGrid)
            {
                lock(this)
                {
                    try
                    {
                        foreach(Xceed.Grid.Column cols in detailGrid.Columns)
                        {
                            if(cols.Visible)
                            {
                                int width	= cols.GetFittedWidth();
                                cols.Width	= width;
                            }
                        }
                    }
                    catch(Exception e)
                    {
                        GridLogger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
                        throw;
                    }
                    finally
                    {
                    }

                }

            }

            /// <summary>
            /// Sets the sort direction of a specific column.
            /// </summary>
            /// <param name="columnName">the name of the column</param>
            /// <param name="sort">None, ascending or descending</param>
            public void _setColumnSortDirection(string columnName,Xceed.Grid.SortDirection sort)
            {
                lock(this)
                {
                    try
                    {
                        if(gridControl1.Columns[columnName]!=null)
                            gridControl1.Columns[columnName].SortDirection = sort;

                    }
                    catch(Exception e)
                    {
                        GridLogger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
                        throw;
                    }
                    finally
                    {
                    }

                }

            }

            /// <summary>
            /// Sets the backcolor of a specific row.
            /// </summary>
            /// <param name="rowIndex">the index of the row</param>
            /// <param name="color">the new backcolor</param>
            public void _setRowBackColor(int rowIndex,Color color)
            {
                lock(this)
                {
                    try
                    {
                        // DataRows[rowIndex] is read before the null test, so an index outside the
                        // list throws, and that exception is logged and rethrown.
                        if(gridControl1.DataRows[rowIndex]!=null)
                            gridControl1.DataRows[rowIndex].BackColor = color;

                    }
                    catch(Exception e)
                    {
                        GridLogger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
                        throw;
                    }
                    finally
                    {
                    }

                }

            }

            /// <summary>
            /// Gets the minimum height of the rows in the grid.
            /// </summary>
            public int _SetRowMinHeight
            {
                get
                {
                    lock(this)
                    {
                        // Reads the header row's MinHeight, not the data row template's.
                        return this.columnManagerRow1.MinHeight;
                    }
                }
                set
                {

                }
            }

            /// <summary>
            /// Gets the maximum height of the rows in the grid.
            /// </summary>
            public int _SetRowMaxHeight
            {
                get
                {
                    lock(this)
                    {
                        // Also reads the header row, columnManagerRow1.
                        return this.columnManagerRow1.MaxHeight;
                    }
                }
                set
                {
                }
            }

            /// <summary>
            /// Gets the height of the rows in the grid.
            /// </summary>
            public int _RowHeight
            {
                get
                {
                    lock(this)
                    {
                        // The header row's height. Data rows use the template height of 17 set in
                        // InitializeComponent.
                        return this.columnManagerRow1.Height;
                    }
                }
                set
                {
                }
            }

            /// <summary>
            /// Visibility of the row where you can add a new row - at the top of the grid.
            /// </summary>
            public bool _InsertRowVisible
            {
                get
                {
                    lock(this)
                    {
                        return false;
                    }
                }
                set
                {
                }
            }

            /// <summary>
            /// Tells if you can delete a row.
            /// </summary>
            public bool _MayDeleteRow
            {
                get
                {
                    lock(this)
                    {
                        return mayDeleteRow;
                    }
                }
                set
                {
                    lock(this)
                    {
                        mayDeleteRow = value;
                    }
                }
            }


            /// <summary>
            /// Scrools the grid to the left most column (visible column) when you loose focus from the grid.
            /// </summary>
            public bool ScroolGridToLeftWhenLostFocus
            {
                get
                {
                    lock(this)
                    {
                        // Read on every LostFocus, so a change takes effect the next time the grid
                        // loses focus.
                        return scroolGridToLeftWhenLostFocus;
                    }
                }
                set
                {
                    lock(this)
                    {
                        scroolGridToLeftWhenLostFocus = value;
                    }
                }
            }

            /// <summary>
            /// Private, so only miFirstColumnFixed_Click changes it.
            /// </summary>
            private bool FirstColumnFixed
            {
                get
                {
                    lock(this)
                    {
                        return firstColumnFixed;
                    }
                }
                set
                {
                    lock(this)
                    {
                        firstColumnFixed = value;
                    }
                }
            }

            /// <summary>
            /// Gets the current row.
            /// </summary>
            /// <returns>the selected row</returns>
            public Xceed.Grid.Row _CurrentRow()
            {
                lock(this)
                {
                    try
                    {
                        // The result is typed as Row and may be null or a row that is not a
                        // DataRow, so callers that cast it must allow for both.
                        return gridControl1.CurrentRow;

                    }
                    catch(Exception e)
                    {
                        GridLogger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
                        throw;
                    }
                    finally
                    {
                    }

                }
            }


            /// <summary>
            /// Set what row (index based) should be selected.
            /// </summary>
            /// <param name="index">index of the row which should be selected</param>
            public void _setCurrentRow(int index)
            {
                lock(this)
                {
                    try
                    {
                        // An index outside DataRows throws, and the exception is logged and
                        // rethrown.
                        gridControl1.CurrentRow = gridControl1.DataRows[index];

                    }
                    catch(Exception e)
                    {
                        GridLogger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
                        throw;
                    }
                    finally
                    {
                    }

                }
            }

            /// <summary>
            /// Gets a list of the DataRows in the grid.
            /// </summary>
            /// <returns>the DataRows</returns>
            public Xceed.Grid.Collections.DataRowList _DataRows()
            {
                lock(this)
                {
                    // The lock covers only reading the property; the caller uses the returned list
                    // outside it.
                    return gridControl1.DataRows;
                }
            }

            /// <summary>
            /// Returns the index of the first row in edit mode, or -1 when no row is being edited.
            /// </summary>
            public int _getEditedRowIndex()
            {
                lock(this)
                {
                    int i = -1;
                    try
                    {
                        // Stops at the first row in edit mode, so when several rows are in edit
                        // mode only the first in DataRows order is reported.
                        foreach(Xceed.Grid.DataRow datarow in gridControl1.DataRows)
                        {
                            if(datarow!=null && datarow.IsBeingEdited)
                            {
                                // The row's own Index is returned, not the loop position.
                                i = datarow.Index;
                                break;
                            }
                        }

                    }
                    catch(Exception e)
                    {
                        GridLogger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
                        throw;
                    }

                    // Stays -1 when no row is being edited.
                    return i;
                }

            }


            /// <summary>
            /// Shows only the data rows whose IdColumn value lies within [From, To], both ends
            /// included. For example From=3 and To=7 hides the rows with ids 1, 2 and 8. When From
            /// is greater than To the visibility is left as it is. Each id cell must parse as an
            /// int, or the filter throws.
            /// </summary>
            public void _filterRows()
            {
                lock(this)
                {
                    bool flag		= true;
                    int from		= -1;
                    int to		= -1;

                    try
                    {
                        // The filter runs only while the From box is enabled. Its visibility set
                        // by _ShowFromToFields does not matter here.
                        if(numericUpDownFrom.Enabled)
                        {
                            // The inner try pairs BeginInit with the EndInit in its finally, so
                            // the grid resumes even when parsing an id fails.
                            gridControl1.BeginInit();
                            try
                            {


                            try
                            {
                                // The boxes hold whole numbers from 1 to 1000, so the
                                // decimal-to-int cast keeps the value; any fraction would be cut
                                // off.
                                from	= (int)numericUpDownFrom.Value;
                                to		= (int)numericUpDownTo.Value;
                            }
                            catch(Exception)
                            {
                                // This flag is never reached as false, because the rethrow leaves
                                // first. It stays in place only for the check that follows.
                                flag = false;
                                throw;
                            }

                            if(flag)
                            {
                                // Every row in DataRows is tested, including rows hidden by an
                                // earlier filter, so widening the range brings them back.
                                foreach(Xceed.Grid.DataRow datarow in gridControl1.DataRows)
                                {

                                    // The id cell is found by scanning all cells rather than by
                                    // name. A row with no cell for IdColumn keeps its current
                                    // visibility.
                                    foreach(Xceed.Grid.Cell cell in datarow.Cells)
                                    {

                                        if(cell.FieldName==IdColumn)
                                        {
                                            // Leading and trailing spaces are trimmed, so " 7 "
                                            // reads as 7. A null value or non-numeric text throws
                                            // and stops the whole filter.
                                            int cellValue = int.Parse(cell.Value.ToString().Trim());
                                            // Example: From 8 and To 3 leave every row as it was,
                                            // but the id is still parsed first, so a bad id throws
                                            // even then.
                                            if(from>to)
                                            {
                                                continue;
                                            }
                                            else
                                            {
                                                // Because From cannot go below 1, a row with an id
                                                // of 0 or less is hidden by any valid range. With
                                                // both boxes at their starting value 1, only rows
                                                // with id 1 stay visible.
                                                if(cellValue<from || cellValue>to)
                                                    datarow.Visible = false;
                                                else
                                                    datarow.Visible = true;											
                                            }

                                        }

                                    }
                                }
                            }

                            }
                            finally
                            {
                                gridControl1.EndInit();
                            }
                        }



                    }
                    catch(Exception e)
                    {
                        GridLogger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
                        throw;
                    }
                    finally
                    {
                    }
                }
            }



            private void setExpandedRows()
            {
                lock (this)
                {
                    try
                    {
                    }
                    catch (Exception e) 
                    {
                        GridLogger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
                        throw;
                    }
                }
            }

            private void getExpandedRows()
            {
                lock (this)
                {
                    try
                    {
                    }
                    catch (Exception e) 
                    {
                        GridLogger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
                        throw;
                    }
                }

            }

            /// <summary>
            /// Shows the plus/minus sign only on rows whose first detail grid has rows, so empty
            /// details cannot be expanded.
            /// </summary>
            public void _showPlusMinusSign()
            {
                lock(this)
                {
                    try
                    {
                        // Rows without any detail grid keep their plus/minus setting.
                        foreach(Xceed.Grid.DataRow dataRow in this.gridControl1.DataRows)
                        {
                            if(dataRow.DetailGrids.Count>0)
                            {
                                // Only the first detail grid decides; rows in other detail grids
                                // are not counted.
                                if(dataRow.DetailGrids[0].DataRows.Count>0)
                                    dataRow.ShowPlusMinus = Xceed.Grid.ShowPlusMinus.Always;
                                else
                                    dataRow.ShowPlusMinus = Xceed.Grid.ShowPlusMinus.Never;
                            }
                        }
                    }
                    catch (Exception e) 
                    {
                        GridLogger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
                        throw;
                    }
                }

            }


            /// <summary>
            /// Returns the first detail grid that has rows. Every data row must have at least one
            /// detail grid, or the index throws.
            /// </summary>
            public Xceed.Grid.DetailGrid _getDetailGridIfExist()
            {
                lock(this)
                {
                    // Stays null when no row's first detail grid has rows.
                    Xceed.Grid.DetailGrid detailGrid = null;

                    try
                    {

                        foreach(Xceed.Grid.DataRow dataRow in gridControl1.DataRows)
                        {
                            if(dataRow.DetailGrids[0].DataRows.Count>0)
                            {
                                detailGrid = dataRow.DetailGrids[0];
                                // Stops at the first non-empty detail grid in DataRows order.
                                break;
                            }
                        }

                    }
                    catch (Exception e) 
                    {
                        GridLogger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
                        throw;
                    }

                    return detailGrid;
                }
            }

            /// <summary>
            /// Returns the second-level detail grid of the first first-level detail row found.
            /// </summary>
            public Xceed.Grid.DetailGrid _getDetailGridOnDetailGridIfExist()
            {
                lock(this)
                {
                    // Returned as null when no first-level detail grid has rows.
                    Xceed.Grid.DetailGrid detailGrid = null;

                    try
                    {

                        foreach(Xceed.Grid.DataRow dataRow in gridControl1.DataRows)
                        {
                            // Each master row must have a detail grid, since index 0 is read
                            // without a check.
                            if(dataRow.DetailGrids[0].DataRows.Count>0)
                            {
                                foreach(Xceed.Grid.DataRow drDetailLevel1 in dataRow.DetailGrids[0].DataRows)
                                {	
                                    // The first first-level detail row must itself have a detail
                                    // grid, or this index throws. The method returns on the first
                                    // row it reaches.
                                    detailGrid = drDetailLevel1.DetailGrids[0];
                                    return detailGrid;
                                }
                            }
                        }

                    }
                    catch (Exception e) 
                    {
                        GridLogger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
                        throw;
                    }

                    return detailGrid;
                }
            }



            /// <summary>
            /// Sets up the contextmenu of the grid.
            /// </summary>
            public void setupContextMenu()
            {
                lock(this)
                {
                    try
                    {
                        // With fewer than six captions the existing menu items are left as they
                        // are.
                        if(contextMenuLanguageAL.Count>5)
                        {
                            // Clearing first keeps repeated calls from stacking duplicate items.
                            // The new items carry fresh Click handlers, and the old handlers go
                            // with the old items.
                            contextMenu1.MenuItems.Clear();
                            MenuItem customizeColumnsMenuItem	= new MenuItem(contextMenuLanguageAL[0].ToString()); //"Customize Columns"
                            MenuItem resetGridSettingsMenuItem	= new MenuItem(contextMenuLanguageAL[1].ToString());//"Reset Grid"
                            MenuItem exportToTextMenuItem		= new MenuItem(contextMenuLanguageAL[2].ToString());//"Export"
                            MenuItem collapseAllMenuItem		= new MenuItem(contextMenuLanguageAL[3].ToString());//"Collaps All"
                            MenuItem expandAllMenuItem			= new MenuItem(contextMenuLanguageAL[4].ToString());//"Expand   All"
                            MenuItem maximizeColumnsMenuItem	= new MenuItem(contextMenuLanguageAL[5].ToString());//"Maximize Columns"

                            contextMenu1.MenuItems.Add(customizeColumnsMenuItem);
                            contextMenu1.MenuItems.Add(resetGridSettingsMenuItem);
                            contextMenu1.MenuItems.Add(exportToTextMenuItem);
                            contextMenu1.MenuItems.Add(collapseAllMenuItem);
                            contextMenu1.MenuItems.Add(expandAllMenuItem);
                            contextMenu1.MenuItems.Add(maximizeColumnsMenuItem);

                            // Each of these handlers locks the control and logs and rethrows its
                            // failures.
                            exportToTextMenuItem.Click += new EventHandler(miExportToTextFile_Click);
                            resetGridSettingsMenuItem.Click += new EventHandler(miResetGridSettings_Click);
                            customizeColumnsMenuItem.Click += new EventHandler(miCustomizeColumns_Click);
                            collapseAllMenuItem.Click += new EventHandler(miCollapsAll_Click);
                            expandAllMenuItem.Click += new EventHandler(miExpandAll_Click);
                            maximizeColumnsMenuItem.Click += new EventHandler(miSetColumnSizeToMax_Click);
                        }
                        else
                        {
                            // Written to the console only; no exception is raised.
                            System.Console.WriteLine("****************** grid - contextMenuLanguageAL < 6 ****************");
                        }

                    }
                    catch (Exception e) 
                    {
                        GridLogger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
                        throw;
                    }
                }

            }




            //////////////////////////////////////////////////////////////////////////////////////////////


            public void AddEditors(string[] columns,Xceed.Grid.ICellEditor editor)
            {
                // The same editor instance is shared by all the named columns, and names without a
                // column are skipped. No lock is taken here.
                for(int i = 0; i < columns.Length; i++)
                {
                    if(gridControl1.Columns[columns[i]]!=null)
                        gridControl1.Columns[columns[i]].CellEditor = editor;
                }
            }

            /// <summary>
            /// As with AddEditors, one viewer instance serves every named column that exists.
            /// </summary>
            public void AddViewers(string[] columns,Xceed.Grid.ICellViewer viewer)
            {
                for(int i = 0; i < columns.Length; i++)
                {
                    if(gridControl1.Columns[columns[i]]!=null)
                        gridControl1.Columns[columns[i]].CellViewer = viewer;
                }
            }

            /// <summary>
            /// The overload with one level. Passing an empty listName2 stops the recursion after
            /// the first detail level.
            /// </summary>
            public void UpdateDetailGrids(int masterRowIndex,string listName,string keyName,bool listInsertIfNotFound)
            {
                // "" for listName2 and false for its insert flag mean only the first detail level
                // is synced.
                UpdateDetailGrids(masterRowIndex, listName, keyName, listInsertIfNotFound, "", "", false);
            }

            /// <summary>
            /// The work runs between _beginInit and _endInit, so the current cell is saved before
            /// the rows change and restored after the grid resumes.
            /// </summary>
            public void UpdateDetailGrids(int masterRowIndex,string listName,string keyName,bool listInsertIfNotFound,
                string listName2,string keyName2,bool listInsertIfNotFound2)
            {
                // Call the UpdateDetailGridHelper with the master row and the master object
                this._beginInit();
                // DataSource must be an IList, and masterRowIndex must point to the same item in
                // both the list and DataRows. This only holds while the grid is neither sorted nor
                // filtered differently from the source.
                IList masterObjects = (IList)gridControl1.DataSource;
                // An index outside the list throws here, before any row is touched.
                object masterObject		= masterObjects[masterRowIndex];
                UpdateDetailGridsHelper(gridControl1.DataRows[masterRowIndex], masterObject, listName, keyName, listInsertIfNotFound,
                    listName2, keyName2, listInsertIfNotFound2);
                // Recomputed for every master row, since rows may have gained or lost detail rows.
                this._showPlusMinusSign();
                this._endInit();
            }

            /// <summary>
            /// Brings the rows of the first detail grid into line with the collection property
            /// listName on the master object. It updates rows whose keyName matches, adds missing
            /// ones when listInsertIfNotFound is set, recurses one level down through listName2,
            /// and then removes rows with no matching item. Items stored as DictionaryEntry are
            /// matched through their Value.
            /// </summary>
            private void UpdateDetailGridsHelper(Xceed.Grid.DataRow masterRow,object master,string listName,string keyName,bool listInsertIfNotFound,
                string listName2,string keyName2,bool listInsertIfNotFound2)
            {
                // Reused by the removal pass below, where it is cleared for each row.
                bool foundKeyValue	= false;
                // A master row without detail grids is left alone, and only its first detail grid
                // is synced.
                if(masterRow.DetailGrids.Count>0)
                {
                    // listName must name a public property that returns an ICollection. A missing
                    // property makes GetProperty return null, and the call then throws.
                    ICollection masterCollection = (ICollection)master.GetType().GetProperty(listName).GetValue(master,null);
                    foreach(object tmpMasterObject in masterCollection)
                    {
                        Xceed.Grid.DataRow dataRow = null;

                        // Items from a Hashtable or another dictionary enumerate as
                        // DictionaryEntry, so their Value is the detail object. Other items are
                        // used directly.
                        object detailObject = tmpMasterObject;
                        if(tmpMasterObject is DictionaryEntry)
                            detailObject = ((DictionaryEntry)tmpMasterObject).Value;					

                        // Both keys are compared with object.Equals, so the cell value and the
                        // property must be of the same boxed type. An int key never equals a long
                        // key of the same number.
                        dataRow = this.FindRow(masterRow.DetailGrids[0].DataRows,keyName, detailObject.GetType().GetProperty(keyName).GetValue(detailObject,null));

                        // Existing rows are refreshed in place and keep their position in the
                        // detail grid.
                        if(dataRow!=null)
                        {
                            UpdateRow(detailObject,dataRow);
                        }
                        else
                        {
                            if(listInsertIfNotFound)
                            {
                                // New rows go at the end through AddNew, and UpdateRow fills them
                                // and ends their edit.
                                dataRow = masterRow.DetailGrids[0].DataRows.AddNew();
                                UpdateRow(detailObject,dataRow);
                                dataRow.EndEdit();
                            }
                        }

                        // Recursion happens only for a row that exists after the steps above,
                        // found or inserted. It passes "" as the next list name, so it stops at
                        // the second level. Example: listName "Children" with listName2 "Items"
                        // syncs each child row's own detail grid from that child's Items.
                        if(dataRow!=null)
                        {
                            if(listName2!="")
                                UpdateDetailGridsHelper(dataRow,detailObject,listName2,keyName2,listInsertIfNotFound2,
                                    "","",false);
                        }
                    }
                    // after masterCollection

                    // find and remove rows closed down
                    for(int i = 0; i < masterRow.DetailGrids[0].DataRows.Count; i++)
                    {
                        // Cleared for each detail row before the row is compared with the items.
                        foundKeyValue	= false;
                        // Each remaining row is compared with every item through reflection, so
                        // this pass reads rows × items properties. The collection must support
                        // being enumerated a second time.
                        foreach(object tmpMasterObject in masterCollection)
                        {
                            object detailObject = tmpMasterObject;
                            if(tmpMasterObject is DictionaryEntry)
                                detailObject = ((DictionaryEntry)tmpMasterObject).Value;	
                            
                            // Uses the same Equals rule as FindRow, so a row keeps its place only
                            // when the boxed key types match.
                            if(object.Equals(masterRow.DetailGrids[0].DataRows[i].Cells[keyName].Value,detailObject.GetType().GetProperty(keyName).GetValue(detailObject,null)))
                            {
                                foundKeyValue = true;
                                break;
                            }

                        }

                        if(!foundKeyValue)
                        {
                            // Removed rows are those whose key no longer appears in the
                            // collection, including rows that other code added.
                            masterRow.DetailGrids[0].DataRows[i].Remove();
                            // After Remove the rows that follow shift down one place, so the index
                            // steps back to avoid skipping a row.
                            i--;
                        }

                        foundKeyValue = false;

                    }
                }
            }

            /// <summary>
            /// Updates a datarow with properties from an entity/an object.
            /// </summary>
            /// <param name="entity">the object/entity, fx. Location, SubSystem, LocationGasSetting etc.</param>
            /// <param name="row">the row which should be updated</param>
            public void UpdateRow(object entity,Xceed.Grid.DataRow row)
            {
                // Copies each public property whose name matches a cell's field name and whose
                // cell is visible. Example: for an entity with Id and Name, on a row where Id is
                // hidden and Name is visible, only Name is updated, and hidden cells keep their
                // old values.
                Type enitityType	= entity.GetType();															// What type is the entity

                PropertyInfo[] myPropInfo = enitityType.GetProperties(); // All properties of the entity

                string objName	= "";
                foreach(PropertyInfo propinfo in myPropInfo)
                {
                    objName	= propinfo.Name;

                    // IndexOf by name gives -1 for a property with no cell, so unrelated
                    // properties are skipped.
                    if(row.Cells.IndexOf(objName)>-1)
                    {
                        if(row.Cells[objName].Visible)
                        {
                            // The entity becomes the row's Tag only when at least one visible cell
                            // matched.
                            row.Tag = entity;
                            // GetValue runs the property getter, so an exception from it reaches
                            // the caller; this method has no catch.
                            row.Cells[objName].Value	= propinfo.GetValue(entity,null);
                        }
                    }
                }
                // Commits the changed cells, and runs even when nothing matched.
                row.EndEdit();
            }



            /// <summary>
            /// Finds a specific datarow.
            /// </summary>
            /// <param name="list">the list with datarows</param>
            /// <param name="keyName">the key which field should be search in</param>
            /// <param name="keyValue">the valeu which should be search for</param>
            /// <returns></returns>
            public Xceed.Grid.DataRow FindRow(Xceed.Grid.Collections.DataRowList list,string keyName,object keyValue)
            {
                // Linear search that returns the first row whose keyName cell equals keyValue by
                // object.Equals.
                bool foundKeyValue	= false;
                int i				= 0;
                Xceed.Grid.DataRow dataRow			= null;

                // The loop ends on the first match, so duplicate keys resolve to the earliest row.
                while(!foundKeyValue && i<list.Count)
                {
                    // keyName must be a cell in every row scanned.
                    if(object.Equals(list[i].Cells[keyName].Value,keyValue))
                    {
                        dataRow = list[i];
                        foundKeyValue	= true;
                    }
                    else
                        i++;
                }

                // null means no row matched, which UpdateDetailGridsHelper treats as an item to
                // insert.
                return dataRow;
            }

            /// <summary>
            /// Binding runs setDefaultSettings, which resets the column order to the collection
            /// order. Apply any saved layout after binding, not before.
            /// </summary>
            public void _SetDataSource(Object obj)
            {
                lock (this)
                {
                    try
                    {
                        // An empty data member binds to the object itself rather than to a named
                        // member inside it.
                        gridControl1.SetDataBinding(obj,"");
                        // Runs after binding because the row handlers it attaches go on the rows
                        // the binding created.
                        setDefaultSettings();
                    }
                    catch (Exception ex) 
                    {
                        GridLogger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                        throw;
                    }
                    finally
                    {
                    }
                }
            }


            /// <summary>
            /// Does exactly the same binding and reset as _SetDataSource, so a saved layout has to
            /// be applied again after it too.
            /// </summary>
            public void _SetDataSourceOnChangesAtRuntime(Object obj)
            {
                lock (this)
                {
                    try
                    {
                        gridControl1.SetDataBinding(obj,"");
                        setDefaultSettings();
                    }
                    catch (Exception ex) 
                    {
                        GridLogger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                        throw;
                    }
                    finally
                    {
                    }
                }
            }

            /// <summary>
            /// Records the current row index and field so RestoreCurrentCell can put the cursor
            /// back after the grid is rebuilt. With no current row the first visible row is used.
            /// With no current cell the first visible cell is used. Any failure, such as an empty
            /// grid, is swallowed and the previous values are kept.
            /// </summary>
            public void SaveCurrentCell()
            {
                try
                {
                    // The cast throws when the current row is not a DataRow, and the catch below
                    // then keeps the earlier saved values.
                    Xceed.Grid.DataRow row = (Xceed.Grid.DataRow)this.gridControl1.CurrentRow;
                    Xceed.Grid.Cell cell = this.gridControl1.CurrentCell;

                    if(row == null)
                        row = (Xceed.Grid.DataRow)this.gridControl1.FirstVisibleRow;

                    if(cell == null)
                    {
                        // The first visible cell in the row's own cell order is taken.
                        foreach(Xceed.Grid.Cell c in row.Cells)
                        {
                            if(c.Visible)
                            {
                                cell = c;
                                break;
                            }
                        }
                    }

                    // IndexOf gives -1 for a row outside DataRows, which RestoreCurrentCell treats
                    // as nothing saved.
                    this.currentRowIndex	= this.gridControl1.DataRows.IndexOf(row);
                    // A row without visible cells leaves cell null, so this throws after
                    // currentRowIndex has already been updated, and the old field name is kept.
                    this.currentFieldName	= cell.FieldName;
                }
                catch{}
            }

            /// <summary>
            /// Acts only when there is no current row or it is hidden. It then tries the saved row,
            /// then the saved field on the first visible row, then the first visible cell. Errors
            /// are swallowed because this is only a best effort to restore the position.
            /// </summary>
            public void RestoreCurrentCell()
            {
                try
                {
                    // A visible current row means the position survived, so nothing is moved.
                    if(this.gridControl1.CurrentRow == null || !this.gridControl1.CurrentRow.Visible)
                    {
                        // A saved index beyond the current row count throws, and the catch then
                        // skips every fallback.
                        if(this.currentRowIndex > -1 && this.gridControl1.DataRows[this.currentRowIndex].Visible)
                            this.gridControl1.CurrentCell = this.gridControl1.DataRows[this.currentRowIndex].Cells[currentFieldName];
                        else if(this.currentFieldName != "" && ((Xceed.Grid.DataRow)gridControl1.FirstVisibleRow).Cells[currentFieldName].Visible)
                            this.gridControl1.CurrentCell = ((Xceed.Grid.DataRow)gridControl1.FirstVisibleRow).Cells[currentFieldName];
                        else
                        {
                            Xceed.Grid.DataRow row = (Xceed.Grid.DataRow)this.gridControl1.FirstVisibleRow;

                            // The first visible cell's field replaces the saved one. If no cell is
                            // visible, the saved name stays, and the lookup below may fail and be
                            // swallowed.
                            foreach(Xceed.Grid.Cell c in row.Cells)
                            {
                                if(c.Visible)
                                {
                                    this.currentFieldName	= c.FieldName;
                                    break;
                                }
                            }

                            this.gridControl1.CurrentCell = ((Xceed.Grid.DataRow)gridControl1.FirstVisibleRow).Cells[currentFieldName];
                        }
                    }
                }
                catch{}
            }


            /// <summary>
            /// Stop the handeling of all events in the control.
            /// </summary>
            private void _unscribeAllEvents()
            {
                // Removing with a new delegate works because delegates compare equal when they
                // share target and method, and removing a handler that was never added does
                // nothing.
                lock (this) 
                {
                    try
                    {

                        foreach(Xceed.Grid.Cell cell in gridControl1.DataRowTemplate.Cells)
                        {
                            cell.ValueChanging		-= new Xceed.Grid.ValueChangingEventHandler(this.cell_ValueChanging);
                            cell.Click				-= new EventHandler(this.cell_Click);
                            cell.LeavingEdit		-= new Xceed.Grid.LeavingEditEventHandler(this.cell_LeavingEdit);
                            cell.EnteringEdit		-= new Xceed.Grid.EnteringEditEventHandler(this.cell_EnteringEdit);
                            cell.KeyDown			-= new KeyEventHandler(this.cell_KeyDown);
                            cell.KeyUp				-= new KeyEventHandler(this.cell_KeyUp);
                        }

                        // DataCell is the only cell type that exposes ValidationError, so this
                        // loop casts each template cell. It expects every template cell to be a
                        // DataCell.
                        foreach(Xceed.Grid.DataCell cell in gridControl1.DataRowTemplate.Cells)
                            cell.ValidationError	-= new Xceed.Grid.CellValidationErrorEventHandler(this.cell_ValidationError);

                        // Only the rows present at call time are visited. setDefaultSettings calls
                        // this after binding, so these are the newly bound rows.
                        foreach(Xceed.Grid.DataRow row in gridControl1.DataRows)
                        {
                            row.ValidationError		-= new Xceed.Grid.RowValidationErrorEventHandler(this.row_ValidationError);
                            row.EditEnded			-= new EventHandler(this.row_EditEnded);
                        }

                        // The control-level handlers are detached here so that setDefaultSettings
                        // can add each one back exactly once.
                        gridControl1.LostFocus	-= new System.EventHandler(this.gridControl1_LostFocus);
                        gridControl1.GotFocus	-= new System.EventHandler(this.gridControl1_GotFocus);
                        gridControl1.DataRowsChanged		-= new EventHandler(this.gridControl1_DataRowsChanged);
                        gridControl1.FirstVisibleColumnChanged				-= new EventHandler(gridControl1_FirstVisibleColumnChanged);
                    }
                    catch (Exception e) 
                    {
                        GridLogger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
                        throw;
                    }
                }
            }


            // Set defaults
            private void setDefaultSettings()
            {
                // Unhooking first means a second binding does not attach each handler twice to the
                // template and the control, which would raise every forwarded event twice.
                lock (this) 
                {
                    try {
                        // First stop all events
                        _unscribeAllEvents();

                        // Cell handlers go on the template's cells, while the row handlers below
                        // go on each bound row.
                        foreach(Xceed.Grid.Cell cell in gridControl1.DataRowTemplate.Cells)
                        {
                            cell.ValueChanging		+= new Xceed.Grid.ValueChangingEventHandler(this.cell_ValueChanging);
                            cell.Click				+= new EventHandler(this.cell_Click);
                            cell.LeavingEdit		+= new LeavingEditEventHandler(this.cell_LeavingEdit);
                            cell.EnteringEdit		+= new EnteringEditEventHandler(this.cell_EnteringEdit);

                            cell.KeyDown			+= new KeyEventHandler(this.cell_KeyDown);

                            cell.KeyUp				+= new KeyEventHandler(this.cell_KeyUp);
                        }

                        // Same DataCell cast as in _unscribeAllEvents, so every template cell must
                        // be a DataCell here as well.
                        foreach(Xceed.Grid.DataCell cell in gridControl1.DataRowTemplate.Cells)
                            cell.ValidationError	+= new Xceed.Grid.CellValidationErrorEventHandler(this.cell_ValidationError);

                        // Rows added to the main grid after this call are not in this loop.
                        foreach(Xceed.Grid.DataRow row in gridControl1.DataRows)
                        {
                            row.ValidationError		+= new Xceed.Grid.RowValidationErrorEventHandler(this.row_ValidationError);
                            row.EditEnded			+= new EventHandler(this.row_EditEnded);
                        }

                        gridControl1.DataRowsChanged		+= new EventHandler(this.gridControl1_DataRowsChanged);

                        // The focus handlers are what repaint the highlight as focus leaves and
                        // returns.
                        gridControl1.LostFocus	+= new System.EventHandler(this.gridControl1_LostFocus);
                        gridControl1.GotFocus	+= new System.EventHandler(this.gridControl1_GotFocus);
                        gridControl1.FirstVisibleColumnChanged				+= new EventHandler(gridControl1_FirstVisibleColumnChanged);

                        // Seeds the highlight tracking with the cell that is current after
                        // binding.
                        this.previousCurrentCell = gridControl1.CurrentCell;

                        // Resets every column to its collection order. Example: columns A, B and C
                        // shown as C, A, B return to A, B, C, which is why saved layouts must be
                        // applied after binding.
                        for(int i = 0; i < gridControl1.Columns.Count; i++)
                        {
                            gridControl1.Columns[i].VisibleIndex = i;
                        }
                    }
                    catch (Exception e) 
                    {
                        GridLogger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
                        throw;
                    }
                }
            }


            /// <summary>
            /// The cursor is saved before BeginInit so the row and cell are read while the grid
            /// still holds them. Each call needs a matching _endInit.
            /// </summary>
            public void _beginInit()
            {
                lock (this) 
                {
                    try {
                        SaveCurrentCell();
                        gridControl1.BeginInit();

                    }
                    catch (Exception e) 
                    {
                        GridLogger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
                        throw;
                    }
                }
            }

            public void _endInit()
            {
                lock(this)
                {
                    try
                    {
                        // EndInit comes first so that the rebuilt rows exist when
                        // RestoreCurrentCell looks them up.
                        gridControl1.EndInit();
                        RestoreCurrentCell();
                    }
                    catch (Exception e) 
                    {
                        GridLogger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
                        throw;
                    }
                }
            }


            /// <summary>
            /// Contextemenu language for the context menu on the grid itself.
            /// </summary>
            public ArrayList ContextMenuLanguageAL
            {
                get
                {
                    lock(this)
                    {
                        return contextMenuLanguageAL;
                    }
                }
                set
                {
                    lock(this)
                    {
                        // Replacing the list does not rebuild the menu; setupContextMenu or
                        // _optimizeColumnWidth must run afterwards.
                        contextMenuLanguageAL = value;
                    }
                }
            }

            /// <summary>
            /// Visibility of the context menu on the grid itself.
            /// </summary>
            public bool _ShowContextmenu
            {
                get
                {
                    return true;
                }
                set
                {
                }
            }


            /// <summary>
            /// Sets the read only property of the grid.
            /// </summary>
            public bool _SetGridReadOnly
            {
                get
                {
                    lock(this)
                    {
                        // Read-only for the whole control; per-column read-only is set through
                        // _SetColumnReadOnly.
                        return gridControl1.ReadOnly;
                    }
                }
                set
                {
                    lock(this)
                    {
                        gridControl1.ReadOnly = value;
                    }
                }
            }

            /// <summary>
            /// Set the font on the grid.
            /// </summary>
            public Font _SetGridFont
            {
                // Unlike most members, these appearance and position accessors take no lock.
                get
                {
                    return gridControl1.Font;
                }
                set
                {
                    gridControl1.Font = value;
                }
            }

            /// <summary>
            /// Sets the color on the grid.
            /// </summary>
            public Color _SetGridForeColor
            {
                get
                {
                    return gridControl1.ForeColor;
                }
                set
                {
                    gridControl1.ForeColor = value;
                }
            }

            /// <summary>
            /// Sets the backcolor on the grid.
            /// </summary>
            public Color _SetGridBackColor
            {
                get
                {
                    return gridControl1.BackColor;
                }
                set
                {
                    gridControl1.BackColor = value;
                }
            }

            /// <summary>
            /// Sets the height of the grid in pixels
            /// </summary>
            public int _SetGridHeight
            {
                get
                {
                    return gridControl1.Height;
                }
                set
                {
                    gridControl1.Height = value;
                }
            }

            /// <summary>
            /// Sets the position of the grid from the top.
            /// </summary>
            public int _SetGridTop
            {
                get
                {
                    return gridControl1.Top;
                }
                set
                {
                    gridControl1.Top = value;
                }
            }

            /// <summary>
            /// Sets the position of the grid from the left side.
            /// </summary>
            public int _SetGridLeft
            {
                get
                {
                    return gridControl1.Left;
                }
                set
                {
                    gridControl1.Left = value;
                }
            }

            /// <summary>
            /// Sets the width of the grid in pixels.
            /// </summary>
            public int _SetGridWidth
            {
                get
                {
                    return gridControl1.Width;
                }
                set
                {
                    gridControl1.Width = value;
                }
            }

            /// <summary>
            /// Sets the visibility of the grid.
            /// </summary>
            public bool _SetGridVisible
            {
                get
                {
                    return gridControl1.Visible;
                }
                set
                {
                    gridControl1.Visible = value;
                }
            }


            /// <summary>
            /// Set wrap of text in the cells.
            /// </summary>
            public bool _SetGridWordWrap
            {
                get
                {
                    return gridControl1.WordWrap;
                }
                set
                {
                    gridControl1.WordWrap = value;
                }
            }

            /// <summary>
            /// Sets the editor on a column.
            /// </summary>
            /// <param name="columnName">the name of the column to be used</param>
            /// <param name="decimals">the decimal to be used</param>
            /// <param name="allowedSigns">the sign to be entered, fx. the decimal symbole /,/ or /./ (default = Numbers)</param>
            public void _setGridNumericTextBox(string columnName,int decimals,Signs allowedSigns)
            {
                lock(this)
                {
                    try
                    {
                        GridNumericTextBox g;

                        // Unknown columns get no editor. For a known one, the editor is attached
                        // before AllowedSigns and Decimals are set, and those settings still apply
                        // because the column holds the same instance.
                        if(gridControl1.Columns[columnName]!=null)
                        {
                            g		= new GridNumericTextBox();
                            gridControl1.Columns[columnName].CellEditor	= g;
                            g.AllowedSigns = allowedSigns;
                            g.Decimals		= decimals;
                        }

                    }
                    catch (Exception e) 
                    {
                        GridLogger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
                        throw;
                    }
                }

            }



            /// <summary>
            /// Callas the refresh() of the grid control.
            /// </summary>
            public void _RefreshGrid()
            {
                lock(this)
                {
                    try
                    {
                        // Repaints only; it does not re-read the data source.
                        this.gridControl1.Refresh();
                    }
                    catch(Exception e)
                    {
                        GridLogger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
                        throw;
                    }
                }

            }

            #region Contact menu events
            private void miResetGridSettings_Click (object sender, System.EventArgs e) 
            {
                lock(this)
                {
                    try 
                    {
                        // Order matters: visibility and sort are reset first, widths are then
                        // shared out across the columns now visible, and the scroll brings the
                        // first column into view.
                        this.resetGridSettingsHelper();
                        this._setColumnToMinSize();
                        this.gridControl1.Scroll(ScrollDirection.ScrollLeft);
                    }
                    catch (Exception ex) 
                    {
                        GridLogger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                        throw;
                    }
                }

            }

            private void miExportToTextFile_Click (object sender, System.EventArgs e) 
            {
                lock(this)
                {
                    try 
                    {
                        // Shows a save dialog; cancelling it returns without writing a file.
                        this.Export2TabbedFile();
                    }
                    catch (Exception ex) 
                    {
                        GridLogger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                        throw;
                    }
                }

            }

            private void miSetColumnSizeToMax_Click (object sender, System.EventArgs e) 
            {
                lock(this)
                {
                    try 
                    {
                        // Fits the visible columns to their content and then scrolls back to the
                        // leftmost column.
                        this._setColumnToAllContentSize();
                        this.gridControl1.Scroll(ScrollDirection.ScrollLeft);
                    }
                    catch (Exception ex) 
                    {
                        GridLogger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                        throw;
                    }
                }

            }

            private void miPrint_Click (object sender, System.EventArgs e) 
            {
                lock(this)
                {
                    try 
                    {
                        this.gridControl1.PrintPreview();
                    }
                    catch(Exception ex) 
                    {
                        GridLogger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                        throw;
                    }
                }
            }

            /// <summary>
            /// The caption of the dialog's close button comes from a ContextMenuBtnCloseText
            /// property on the top-level form when one exists, and otherwise defaults to "Close".
            /// With HorizontalColumnFieldName set, the dialog lists rows instead of columns.
            /// </summary>
            private void miCustomizeColumns_Click (object sender, System.EventArgs e) 
            {
                lock(this)
                {
                    try 
                    {
                        // CurrentGrid is the grid holding the current row, which may be a detail
                        // grid, so in column mode the dialog lists that grid's columns. With no
                        // current grid nothing opens.
                        if(gridControl1.CurrentGrid!=null)
                        {
                            string closeBtnText = "Close";
                            try
                            {
                                Control c = this.TopLevelControl;
                                // A top-level control without that property makes GetProperty
                                // return null. The exception that follows is swallowed and "Close"
                                // stays.
                                closeBtnText = c.GetType().GetProperty("ContextMenuBtnCloseText").GetValue(c,null).ToString();
                            }
                            catch{}
                            CustomizeGridDialog gridProps = null;
                            if(HorizontalColumnFieldName=="")
                                gridProps = new CustomizeGridDialog(gridControl1.CurrentGrid.Columns,closeBtnText);
                            else
                            {
                                // Row mode passes the main grid's data rows and key field,
                                // whichever grid is current.
                                gridProps = new CustomizeGridDialog(gridControl1.DataRows,HorizontalColumnFieldName,closeBtnText);
                            }


                            // The dialog is modal, so this handler, and its lock, stay held until
                            // the dialog closes.
                            gridProps.ShowDialog();
                        }
                    }
                    catch (Exception ex) 
                    {
                        GridLogger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                        throw;
                    }
                }
            }

            private void miCollapsAll_Click (object sender, System.EventArgs e) 
            {
                lock(this)
                {
                    try 
                    {
                        // Detail templates take priority over groups. Only the first template and
                        // its first nested template change, so deeper levels keep their state.
                        if(this.gridControl1.DetailGridTemplates.Count > 0)
                        {
                            gridControl1.DetailGridTemplates[0].Collapsed = true;

                            if(this.gridControl1.DetailGridTemplates[0].DetailGridTemplates.Count>0)
                                gridControl1.DetailGridTemplates[0].DetailGridTemplates[0].Collapsed = true;

                            // Pushes the template change to the detail grids that already exist.
                            gridControl1.UpdateDetailGrids();
                            this.gridControl1.Update();
                        }
                        else if(this.gridControl1.Groups.Count > 0)
                        {
                            // Only top-level groups are collapsed.
                            foreach(Xceed.Grid.Group group in gridControl1.Groups)
                                group.Collapse();

                            // Repaints straight after the groups change.
                            this.gridControl1.Update();
                        }
                    }
                    catch(Exception ex) 
                    {
                        GridLogger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                        throw;
                    }
                }
            }

            private void miExpandAll_Click (object sender, System.EventArgs e)
            {
                lock(this)
                {
                    try 
                    {
                        if(this.gridControl1.DetailGridTemplates.Count > 0)
                        {
                            // Same first-two-levels rule as collapsing, in reverse.
                            gridControl1.DetailGridTemplates[0].Collapsed = false;

                            if(this.gridControl1.DetailGridTemplates[0].DetailGridTemplates.Count>0)
                                gridControl1.DetailGridTemplates[0].DetailGridTemplates[0].Collapsed = false;

                            gridControl1.UpdateDetailGrids();
                            this.gridControl1.Update();
                        }
                        else if(this.gridControl1.Groups.Count > 0)
                        {
                            // Only top-level groups are expanded; nested groups keep the state
                            // they had.
                            foreach(Xceed.Grid.Group group in gridControl1.Groups)
                                group.Expand();

                            this.gridControl1.Update();
                        }
                    }
                    catch (Exception ex) 
                    {
                        GridLogger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                        throw;
                    }
                }
            }

            private void scroolGridToLeftMostColumn_Click (object sender, System.EventArgs e)
            {
                        // Flips the item's check mark and the option together so they stay in
                        // step. A sender that is not a MenuItem changes nothing.
                        if(sender is MenuItem)
                        {
                            if(((MenuItem)sender).Checked)
                            {
                                ((MenuItem)sender).Checked = false;
                                ScroolGridToLeftWhenLostFocus = false;
                            }
                            else
                            {
                                ((MenuItem)sender).Checked = true;
                                ScroolGridToLeftWhenLostFocus = true;
                            }
                        }

            }

            private void miFirstColumnFixed_Click (object sender, System.EventArgs e)
            {
                        // Same toggle pattern, here for FirstColumnFixed and so for
                        // firstVisibleColumnChangedEvent.
                        if(sender is MenuItem)
                        {
                            if(((MenuItem)sender).Checked)
                            {
                                ((MenuItem)sender).Checked = false;
                                FirstColumnFixed = false;
                            }
                            else
                            {
                                ((MenuItem)sender).Checked = true;
                                FirstColumnFixed = true;
                            }

                        }
            }

            #endregion


            #region print grid functionality
            /// <summary>
            /// Prints the grid.
            /// </summary>
            public void _PrintGrid()
            {
                lock(this)
                {
                    try
                    {

                        // Printing goes through the grid's own Print call.
                        gridControl1.Print();
                        Xceed.Grid.GridPrintDocument gpd = new Xceed.Grid.GridPrintDocument(gridControl1);
                    }
                    catch (Exception ex) 
                    {
                        GridLogger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                        throw;
                    }
                }

            }

            /// <summary>
            /// Preview the print of the grid.
            /// </summary>
            public void _PrintPreviewGrid()
            {
                lock(this)
                {
                    try
                    {
                        // Opens the grid's own print preview.
                        gridControl1.PrintPreview();
                    }
                    catch (Exception ex) 
                    {
                        GridLogger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                        throw;
                    }
                }

            }
            #endregion


            #region Filter rows events
            /// <summary>
            /// Sets a from value.
            /// </summary>
            /// <param name="from">the row number</param>
            public void _setFromField(int from)
            {
                lock (this) 
                {
                    try 
                    {
                        // This flag stops the ValueChanged and Validating handlers from filtering
                        // while the value is set from code.
                        isEditingNumericUp = true;
                        // The bounds are strict, so the Minimum (1) and Maximum (1000) themselves
                        // are ignored without notice. Only the values 2 to 999 change the box.
                        if((decimal)from > numericUpDownFrom.Minimum &&
                            (decimal)from < numericUpDownFrom.Maximum
                            )
                            numericUpDownFrom.Value = (decimal)from;
                    }
                    catch (Exception ex) 
                    {
                        GridLogger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                        throw;
                    }
                    finally
                    {
                        // Cleared in finally so an exception cannot leave the filter switched off.
                        isEditingNumericUp = false;
                    }
                }

            }

            /// <summary>
            /// Sets a to value.
            /// </summary>
            /// <param name="to">the row number</param>
            public void _setToField(int to)
            {
                lock (this) 
                {
                    try 
                    {
                        // Same strict bounds as _setFromField: 500 is applied, while 1 and 1000
                        // are ignored.
                        isEditingNumericUp = true;
                        if((decimal)to > numericUpDownTo.Minimum &&
                            (decimal)to < numericUpDownTo.Maximum
                            )
                            numericUpDownTo.Value = (decimal)to;
                    }
                    catch (Exception ex) 
                    {
                        GridLogger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                        throw;
                    }
                    finally
                    {
                        isEditingNumericUp = false;
                    }
                }
            }

            /// <summary>
            /// The From and To boxes refilter on both ValueChanged and Validating, so one edit can
            /// run the filter twice.
            /// </summary>
            private void numericUpDown1_ValueChanged (object sender, System.EventArgs e)
            {
                // Skipped while isEditingNumericUp is set, so values set from code do not run the
                // filter.
                lock(this)
                {
                    if(!isEditingNumericUp)
                        _filterRows();
                }

            }

            /// <summary>
            /// When true, the four numeric up/down handlers skip _filterRows. It is set only around
            /// setting a value from code.
            /// </summary>
            private bool isEditingNumericUp = false;

            private void numericUpDown2_ValueChanged (object sender, System.EventArgs e)
            {
                lock(this)
                {
                    // Same guard as for the From box.
                    if(!isEditingNumericUp)
                        _filterRows();
                }

            }

            private void numericUpDown1_Validating (object sender, System.ComponentModel.CancelEventArgs e)
            {
                lock(this)
                {
                    // Validating runs as focus leaves the box, so leaving it runs the filter again
                    // even when the value is unchanged.
                    if(!isEditingNumericUp)
                        _filterRows();
                }

            }

            private void numericUpDown2_Validating (object sender, System.ComponentModel.CancelEventArgs e)
            {
                lock(this)
                {
                    // Does not set e.Cancel, so focus may leave the box whatever the filter does.
                    if(!isEditingNumericUp)
                        _filterRows();
                }

            }
            #endregion


            #region Customization of a DetailGrid in the Grid
            /// <summary>
            /// Set the order of columns on a detail grid.
            /// </summary>
            /// <param name="hash">columns(field names) and position(index based)</param>
            /// <param name="detailGrid">the detail grid to be used</param>
            private void setColumnOrder_DetailGrid(Hashtable hash,Xceed.Grid.DetailGrid detailGrid)
            {
                lock(this)
                {
                    try 
                    {
                        // Values are parsed from strings, as the settings parser produces them. A
                        // non-string value fails the cast and the call throws.
                        foreach(Xceed.Grid.Column cols in detailGrid.Columns)
                        {
                            if(hash.Contains(cols.FieldName))
                                cols.VisibleIndex = int.Parse((string)hash[cols.FieldName]);
                        }
                    }
                    catch (Exception ex) 
                    {
                        GridLogger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                        throw;
                    }
                }

            }

            /// <summary>
            /// Set the width of columns on a detail grid.
            /// </summary>
            /// <param name="hash">contains columns(field names) and widthsize</param>
            /// <param name="detailGrid">the detail grid to be used</param>
            private void setColumnWidth_DetailGrid(Hashtable hash,Xceed.Grid.DetailGrid detailGrid)
            {
                lock(this)
                {
                    try 
                    {
                        foreach(Xceed.Grid.Column cols in detailGrid.Columns)
                        {
                            // Widths are whole pixels read with int.Parse, so text such as "80.5"
                            // throws.
                            if(hash.Contains(cols.FieldName))
                                cols.Width = int.Parse((string)hash[cols.FieldName]);
                        }
                    }
                    catch (Exception ex) 
                    {
                        GridLogger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                        throw;
                    }
                }

            }

            /// <summary>
            /// Set the sort order on columns on a detail grid.
            /// </summary>
            /// <param name="hash">contains columns and sort order.</param>
            /// <param name="detailGrid">the detail grid to be used</param>
            private void setColumnSort_DetailGrid(Hashtable hash,Xceed.Grid.DetailGrid detailGrid)
            {
                lock(this)
                {
                    try 
                    {
                        foreach(Xceed.Grid.Column cols in detailGrid.Columns)
                        {
                            // A column that is missing from the hash gives null and keeps its sort
                            // direction.
                            if((string)hash[cols.FieldName]=="None")
                                cols.SortDirection = Xceed.Grid.SortDirection.None;
                            else if((string)hash[cols.FieldName]=="Ascending")
                                cols.SortDirection = Xceed.Grid.SortDirection.Ascending;
                            else if((string)hash[cols.FieldName]=="Descending")
                                cols.SortDirection = Xceed.Grid.SortDirection.Descending;
                        }

                    }
                    catch (Exception ex) 
                    {
                        GridLogger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                        throw;
                    }
                }
            }

            /// <summary>
            /// Set the visibility on columns on a detail grid.
            /// </summary>
            /// <param name="hash">containes columns and visibility.</param>
            /// <param name="detailGrid">the detail grid to be used</param>
            private void setColumnVisible_DetailGrid(Hashtable hash,Xceed.Grid.DetailGrid detailGrid)
            {
                lock(this)
                {
                    try 
                    {
                        foreach(Xceed.Grid.Column cols in detailGrid.Columns)
                        {
                            if(hash.Contains(cols.FieldName))
                            {
                                // Values are matched against bool.ToString() output, "True" and
                                // "False". Any other text leaves the column as it is.
                                if((string)hash[cols.FieldName]=="True")
                                    cols.Visible = true;
                                else if((string)hash[cols.FieldName]=="False")
                                    cols.Visible = false;
                            }
                        }
                    }
                    catch (Exception ex) 
                    {
                        GridLogger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                        throw;
                    }
                }
            }


            /// <summary>
            /// Get all settings on a specific detail grid.
            /// </summary>
            /// <returns>a long string with all settings about columns</returns>
            public string _getAllColumnSettingsDetailGrid(Xceed.Grid.DetailGrid detailGrid)
            {
                lock(this)
                {
                    // 2000 is only the starting capacity; the builder grows for larger grids.
                    // Output example for columns A and B:
                    // "A*True*B*False*#A*100*B*80*#A*None*B*Ascending*#A*0*B*1*", with no '#'
                    // after the last section.
                    StringBuilder PosStr	= new StringBuilder(2000);
                    string returnStr		= "";
                    // This flag is always true, so the settings string is always built when a
                    // detail grid is given. A null detail grid returns an empty string.
                    bool replaceAllIsbona	= true;

                    try 
                    {

                        if(detailGrid!=null)
                        {
                            if(replaceAllIsbona)
                            {
                                foreach(Xceed.Grid.Column cols in detailGrid.Columns)
                                {
                                    PosStr.Append(cols.FieldName);
                                    PosStr.Append("*");
                                    PosStr.Append(((Xceed.Grid.GridElement)cols).Visible);
                                    PosStr.Append("*");
                                }
                                // '#' separates the four sections: visibility, width, sort
                                // direction, then visible index.
                                PosStr.Append("#");
                                foreach(Xceed.Grid.Column cols in detailGrid.Columns)
                                {
                                    PosStr.Append(cols.FieldName);
                                    PosStr.Append("*");
                                    PosStr.Append(cols.Width);
                                    PosStr.Append("*");
                                }
                                PosStr.Append("#");
                                foreach(Xceed.Grid.Column cols in detailGrid.Columns)
                                {
                                    PosStr.Append(cols.FieldName);
                                    PosStr.Append("*");
                                    PosStr.Append(cols.SortDirection);
                                    PosStr.Append("*");
                                }
                                PosStr.Append("#");
                                foreach(Xceed.Grid.Column cols in detailGrid.Columns)
                                {
                                    PosStr.Append(cols.FieldName);
                                    PosStr.Append("*");
                                    PosStr.Append(cols.VisibleIndex);
                                    PosStr.Append("*");
                                }
                            }
                        }
                        returnStr = PosStr.ToString();
                    }
                    catch (Exception ex) 
                    {
                        GridLogger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                        throw;
                    }

                    return returnStr;
                }

            }

            /// <summary>
            /// Sets up all settings on a specific detail grid.
            /// </summary>
            /// <param name="allColSettings">containes visibility, width, sort direction and visible index of all columns</param>
            /// <param name="detailGrid">the detail grid to be used</param>
            public void _setAllGridSettingsDetailGrid(string allColSettings,Xceed.Grid.DetailGrid detailGrid)
            {
                lock(this)
                {
                    // A null detail grid does nothing at all, not even logging.
                    if(detailGrid!=null)
                    {
                        try 
                        {
                            string allColumnSetting = allColSettings;
                            // A null string leaves the detail grid untouched.
                            if(allColumnSetting!=null)
                            {
                                if(allColumnSetting==null)
                                    this._optimizeColumnWidth_DetailGrid(detailGrid);
                                else if(allColumnSetting!=null && allColumnSetting.Equals(string.Empty))
                                    this._optimizeColumnWidth_DetailGrid(detailGrid);
                                else if(allColumnSetting!=null && allColumnSetting.Equals("0"))
                                    this._optimizeColumnWidth_DetailGrid(detailGrid);
                                else
                                {
                                    // Reached for any other text; an empty string or "0" only fits
                                    // the widths.
                                    VisibleHT.Clear();
                                    WidthHT.Clear();
                                    SortDirectionHT.Clear();
                                    VisibleIndexHT.Clear();

                                    Regex regexp				= new Regex("#");
                                    // Splits the text into the four sections. Fewer than four
                                    // makes one of the tabs indexes below throw, which the catch
                                    // handles.
                                    string[] tabs				= regexp.Split(allColumnSetting);

                                    // Example: "A*True*B*False*" loses its final '*', becomes
                                    // "A#True#B#False", and splits into A, True, B, False, giving
                                    // the pairs (A, True) and (B, False).
                                    string tabs1string=tabs[0];
                                    if(tabs1string.EndsWith("*"))
                                        tabs1string = tabs1string.Remove(tabs1string.Length-1,1);// we dont want an empty last element.
                                    regexp						= new Regex("#");
                                    string tempStr				= tabs1string.Replace("*","#");
                                    string[] pairs				= regexp.Split(tempStr);
                                    // Length/2 counts whole pairs only, so an unmatched last name
                                    // is dropped. Example: five parts give two pairs.
                                    for(int p=0; p < (pairs.Length/2); p++)
                                        VisibleHT.Add(pairs[2*p],pairs[2*p+1]);

                                    string tabs2string = tabs[1];

                                    if(tabs2string.EndsWith("*"))
                                        tabs2string = tabs2string.Remove(tabs2string.Length-1,1);
                                    regexp						= new Regex("#");
                                    tempStr						= tabs2string.Replace("*","#");
                                    pairs						= regexp.Split(tempStr);

                                    for(int p=0; p < (pairs.Length/2); p++)
                                        WidthHT.Add(pairs[2*p],pairs[2*p+1]);


                                    string tabs3string = tabs[2];

                                    if(tabs3string.EndsWith("*"))
                                        tabs3string = tabs3string.Remove(tabs3string.Length-1,1);
                                    regexp						= new Regex("#");
                                    tempStr						= tabs3string.Replace("*","#");
                                    pairs						= regexp.Split(tempStr);
                                    for(int p=0; p < (pairs.Length/2); p++)
                                        SortDirectionHT.Add(pairs[2*p],pairs[2*p+1]);


                                    string tabs4string = tabs[3];

                                    if(tabs4string.EndsWith("*"))
                                        tabs4string = tabs4string.Remove(tabs4string.Length-1,1);
                                    regexp						= new Regex("#");
                                    tempStr						= tabs4string.Replace("*","#");
                                    pairs						= regexp.Split(tempStr);
                                    for(int p=0; p < (pairs.Length/2); p++)
                                        VisibleIndexHT.Add(pairs[2*p],pairs[2*p+1]);

                                    // Applied in the order visibility, width, sort, then position.
                                    setColumnVisible_DetailGrid(VisibleHT,detailGrid);
                                    setColumnWidth_DetailGrid(WidthHT,detailGrid);
                                    setColumnSort_DetailGrid(SortDirectionHT,detailGrid);
                                    setColumnOrder_DetailGrid(VisibleIndexHT,detailGrid);
                                }

                                // Runs for every branch, including the width-fitting one.
                                gridControl1.UpdateDetailGrids();
                            }
                        }
                        catch (Exception ex) 
                        {
                            resetGridSettingsHelper();
                            GridLogger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                            throw;
                        }
                        finally
                        {
                        }

                    }
                }
            }

            #endregion


            #region Customization of the Grid
            /// <summary>
            /// Set the order of columns on the grid.
            /// </summary>
            /// <param name="hash">contains columns(names) and position(index based)</param>
            private void setColumnOrder(Hashtable hash)
            {
                    // This setter and the three below it, like setRowVisible, take no lock of
                    // their own; _setAllGridSettings calls them while it already holds it.
                    try 
                    {
                        foreach(Xceed.Grid.Column cols in gridControl1.Columns)
                        {
                            if(hash.Contains(cols.FieldName))
                            {
                                cols.VisibleIndex = int.Parse((string)hash[cols.FieldName]);
                            }
                        }
                    }
                    catch (Exception ex) 
                    {
                        GridLogger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                        throw;
                    }
            }

            /// <summary>
            /// Set the width of columns on the grid.
            /// </summary>
            /// <param name="hash">hash contains columns(fieldname) and widthsize</param>
            private void setColumnWidth(Hashtable hash)
            {
                    try 
                    {
                        foreach(Xceed.Grid.Column cols in gridControl1.Columns)
                        {
                            if(hash.Contains(cols.FieldName))
                            {
                                cols.Width = int.Parse((string)hash[cols.FieldName]);
                            }
                        }
                    }
                    catch (Exception ex) 
                    {
                        GridLogger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                        throw;
                    }
            }

            /// <summary>
            /// Set the sort order on columns on the grid.
            /// </summary>
            /// <param name="hash">hash containes columns and sort order.</param>
            private void setColumnSort(Hashtable hash)
            {
                    // Values must be the enum names written by SortDirection.ToString(). A column
                    // missing from the table gives null and keeps its direction.
                    try 
                    {
                        foreach(Xceed.Grid.Column cols in gridControl1.Columns)
                        {
                            if((string)hash[cols.FieldName]=="None")
                                cols.SortDirection = Xceed.Grid.SortDirection.None;
                            else if((string)hash[cols.FieldName]=="Ascending")
                                cols.SortDirection = Xceed.Grid.SortDirection.Ascending;
                            else if((string)hash[cols.FieldName]=="Descending")
                                cols.SortDirection = Xceed.Grid.SortDirection.Descending;
                        }

                    }
                    catch (Exception ex) 
                    {
                        GridLogger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                        throw;
                    }
            }

            /// <summary>
            /// Set the visibility on columns on the grid.
            /// </summary>
            /// <param name="hash">hash containes columns and visibility.</param>
            private void setColumnVisible(Hashtable hash)
            {
                    try 
                    {

                        foreach(Xceed.Grid.Column cols in gridControl1.Columns)
                        {
                            if(hash.Contains(cols.FieldName))
                            {
                                // Same "True"/"False" matching as the detail grid variant.
                                if((string)hash[cols.FieldName]=="True")
                                    cols.Visible = true;
                                else if((string)hash[cols.FieldName]=="False")
                                    cols.Visible = false;
                            }
                        }
                    }
                    catch (Exception ex) 
                    {
                        GridLogger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                        throw;
                    }
            }

            /// <summary>
            /// Set the row visibility of datarows on the grid.
            /// </summary>
            /// <param name="hash">hash containes rows and visibility.</param>
            private void setRowVisible(Hashtable hash)
            {
                    try 
                    {
                        foreach(Xceed.Grid.DataRow datarow in gridControl1.DataRows)
                        {
                            // The row key is the cell value turned to a string, so a row whose
                            // HorizontalColumnFieldName cell is null throws here. The caller then
                            // resets the layout.
                            if(hash.Contains(((Xceed.Grid.Cell)datarow.Cells[HorizontalColumnFieldName]).Value.ToString()))
                            {
                                // The same key text is looked up again for each test.
                                if((string)hash[(((Xceed.Grid.Cell)datarow.Cells[HorizontalColumnFieldName]).Value).ToString()]=="True")
                                    datarow.Visible = true;
                                else if((string)hash[(((Xceed.Grid.Cell)datarow.Cells[HorizontalColumnFieldName]).Value).ToString()]=="False")
                                    datarow.Visible = false;
                            }
                        }

                    }
                    catch (Exception ex) 
                    {
                        GridLogger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                        throw;
                    }
            }

            /// <summary>
            /// Get the grid settings.
            /// </summary>
            /// <returns>a long string with all settings about columns</returns>
            public string _getAllColumnSettings()
            {
                // Builds the layout string that _setAllGridSettings reads back. The section order
                // and the '*' and '#' separators must stay in step with that parser. Field names
                // or values that contain '*' or '#' would shift every pair after them.
                lock(this)
                {
                    // 2000 is only a starting capacity; the builder grows for larger grids.
                    StringBuilder PosStr = new StringBuilder(2000);
                    string returnStr = "";

                    try 
                    {

                        #region column visibles
                        //row Visibility
                        ArrayList dataRowFieldNamesAL = new ArrayList();
                        // In row mode the first section holds one entry per distinct key value, in
                        // DataRows order.
                        if(this.HorizontalColumnFieldName!="")
                        {
                            foreach(Xceed.Grid.DataRow datarow in gridControl1.DataRows)
                            {
                                // Only the first row for each distinct key value is saved. Later
                                // rows with the same value are left out, so all of them are
                                // restored from that one entry.
                                if(!dataRowFieldNamesAL.Contains(((Xceed.Grid.CellRow)datarow).Cells[HorizontalColumnFieldName].Value))
                                {
                                    // A null key value is written as an empty name.
                                    PosStr.Append(((Xceed.Grid.CellRow)datarow).Cells[HorizontalColumnFieldName].Value+"");
                                    PosStr.Append("*");
                                    PosStr.Append(datarow.Visible);
                                    PosStr.Append("*");

                                    // The raw value, not its text, is remembered, so Contains
                                    // compares boxed values with Equals.
                                    dataRowFieldNamesAL.Add(((Xceed.Grid.CellRow)datarow).Cells[HorizontalColumnFieldName].Value);
                                }

                            }
                        }
                        else
                        {

                            // In column mode there is one entry per column in collection order,
                            // hidden ones included.
                            foreach(Xceed.Grid.Column cols in gridControl1.Columns)
                            {
                                PosStr.Append(cols.FieldName);
                                PosStr.Append("*");
                                PosStr.Append(cols.Visible);
                                PosStr.Append("*");
                            }


                        }
                        // The '#' closes the visibility section, and the width section follows
                        // with nothing in front of it.
                        PosStr.Append("#");
                        #endregion


                        #region column widths
                        // Widths are saved per column, even in row mode.
                        foreach(Xceed.Grid.Column cols in gridControl1.Columns)
                        {
                            PosStr.Append(cols.FieldName);
                            PosStr.Append("*");
                            PosStr.Append(cols.Width);
                            PosStr.Append("*");
                        }
                        #endregion


                        #region sort order
                        PosStr.Append("#");
                        foreach(Xceed.Grid.Column cols in gridControl1.Columns)
                        {
                            PosStr.Append(cols.FieldName);
                            PosStr.Append("*");
                            PosStr.Append(cols.SortDirection);
                            PosStr.Append("*");
                        }
                        #endregion


                        #region column position
                        PosStr.Append("#");
                        foreach(Xceed.Grid.Column cols in gridControl1.Columns)
                        {
                            PosStr.Append(cols.FieldName);
                            PosStr.Append("*");
                            PosStr.Append(cols.VisibleIndex);
                            PosStr.Append("*");
                        }


                        returnStr = PosStr.ToString();
                        #endregion

                    }
                    catch (Exception ex) 
                    {
                        GridLogger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                        throw;
                    }

                    return returnStr;
                }
            }

            /// <summary>
            /// Sets up gridsettings.
            /// </summary>
            /// <param name="allColSettings">containes visibility, width, sort direction and visible index of all columns</param>
            public void _setAllGridSettings(string allColSettings)
            {
                lock(this)
                {
                    try 
                    {
                        string allColumnSetting =  allColSettings;
                        // A null string changes nothing.
                        if(allColumnSetting!=null)
                        {
                            if(allColumnSetting==null)
                                this._optimizeColumnWidth();
                            else if(allColumnSetting!=null && allColumnSetting.Equals(string.Empty))
                                this._optimizeColumnWidth();
                            else if(allColumnSetting!=null && allColumnSetting.Equals("0"))
                                this._optimizeColumnWidth();
                            else
                            {									
                                // Reached for any other text. An empty string or "0" instead
                                // refits the widths and rebuilds the context menu through
                                // _optimizeColumnWidth.
                                VisibleHT.Clear();
                                WidthHT.Clear();
                                SortDirectionHT.Clear();
                                VisibleIndexHT.Clear();

                                Regex regexp			= new Regex("#");
                                // Example: "A*True*#A*90*#A*None*#A*0*" splits into four sections,
                                // each giving the pair for column A.
                                string[] tabs			= regexp.Split(allColumnSetting);

                                //visible#
                                string tabs1string=tabs[0];
                                if(tabs1string.EndsWith("*"))
                                    tabs1string = tabs1string.Remove(tabs1string.Length-1,1);
                                regexp					= new Regex("#");
                                string tempStr			= tabs1string.Replace("*", "#");
                                string[] pairs			= regexp.Split(tempStr);
                                // Same whole-pair rule as the detail grid parser: an odd part at
                                // the end is dropped.
                                for(int p=0; p<(pairs.Length/2); p++)
                                    VisibleHT.Add(pairs[2*p],pairs[2*p+1]);

                                //width#
                                string tabs2string = tabs[1];
                                if(tabs2string.EndsWith("*"))
                                    tabs2string = tabs2string.Remove(tabs2string.Length-1,1);
                                regexp					= new Regex("#");
                                tempStr					= tabs2string.Replace("*","#");
                                pairs					= regexp.Split(tempStr);
                                for(int p=0; p < (pairs.Length/2); p++)
                                    WidthHT.Add(pairs[2*p],pairs[2*p+1]);

                                //sort direction#
                                string tabs3string = tabs[2];
                                if(tabs3string.EndsWith("*"))
                                    tabs3string = tabs3string.Remove(tabs3string.Length-1,1);
                                regexp					= new Regex("#");
                                tempStr					= tabs3string.Replace("*","#");
                                pairs					= regexp.Split(tempStr);
                                for(int p=0; p < (pairs.Length/2); p++)
                                    SortDirectionHT.Add(pairs[2*p],pairs[2*p+1]);

                                // re-organize columns
                                string tabs4string = tabs[3];
                                if(tabs4string.EndsWith("*"))
                                    tabs4string = tabs4string.Remove(tabs4string.Length-1,1);
                                regexp					= new Regex("#");
                                tempStr					= tabs4string.Replace("*","#");
                                pairs					= regexp.Split(tempStr);
                                for(int p=0; p < (pairs.Length/2); p++)
                                    VisibleIndexHT.Add(pairs[2*p],pairs[2*p+1]);

                                // With HorizontalColumnFieldName set, the first section holds row
                                // visibility keyed by that cell's value, not column visibility.
                                if(HorizontalColumnFieldName!="")
                                    setRowVisible(VisibleHT);
                                else
                                    setColumnVisible(VisibleHT);

                                // Width and sort change only for the columns named in their
                                // sections.
                                setColumnWidth(WidthHT);
                                setColumnSort(SortDirectionHT);
                                // The order is applied last, after visibility and widths. Each
                                // VisibleIndex is set one column at a time, so the final order
                                // depends on the grid reshuffling the columns it has not yet
                                // reached.
                                setColumnOrder(VisibleIndexHT);
                            }
                        }
                    }
                    catch (Exception ex) 
                    {
                        // A layout that fails to parse or apply puts the columns back to their
                        // defaults before the exception is rethrown, so the grid is never left
                        // half restored.
                        resetGridSettingsHelper();
                        GridLogger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                        throw;
                    }
                    finally
                    {
                    }
                }
            }

            #endregion



            #region Events

            private void cell_ValueChanging(object sender, Xceed.Grid.ValueChangingEventArgs e)
            {
                lock (this) 
                {                        
                    try {
                        // As in every forwarder below, the null check skips the call when there
                        // are no subscribers. A subscriber that throws has its exception logged
                        // here and rethrown into the grid's event dispatch.
                        if (cellValueChangedEvent != null)
                            cellValueChangedEvent(sender,e);
                    }
                    catch (Exception ex) {
                        GridLogger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                        throw;
                    }
                }
            }

            private void cell_LeavingEdit (object sender,Xceed.Grid.LeavingEditEventArgs e) 
            {
                lock (this) 
                {                       
                    try 
                    {
                        if (leavingEditEvent != null)
                            leavingEditEvent(sender,e);
                    }
                    catch (Exception ex) 
                    {
                        GridLogger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                        throw;
                    }
                }
            }

            /// <summary>
            /// Enter on a row that is not being edited toggles its first detail grid, expanding it
            /// when collapsed and collapsing it when open.
            /// </summary>
            private void cell_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
            {
                lock (this)
                {                       
                    try 
                    {
                        // Keys.Enter and Keys.Return share the same value, so either test alone
                        // matches the key.
                        if((e.KeyCode == System.Windows.Forms.Keys.Enter) || (e.KeyCode == System.Windows.Forms.Keys.Return))
                        {
                            // The current row is cast to DataRow, so a current row of another type
                            // throws InvalidCastException, which is logged and rethrown.
                            if(gridControl1.CurrentRow!=null &&
                                !((Xceed.Grid.DataRow)gridControl1.CurrentRow).IsBeingEdited &&
                                ((Xceed.Grid.DataRow)gridControl1.CurrentRow).DetailGrids.Count>0)
                            {
                                // Only the first detail grid is toggled.
                                if(((Xceed.Grid.DataRow)gridControl1.CurrentRow).DetailGrids[0].Collapsed)
                                    ((Xceed.Grid.DataRow)gridControl1.CurrentRow).DetailGrids[0].Expand();
                                else
                                    ((Xceed.Grid.DataRow)gridControl1.CurrentRow).DetailGrids[0].Collapse();
                            }
                        }
                    }
                    catch (Exception ex) 
                    {
                        GridLogger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                        throw;
                    }
                }
            }

            private void cell_EnteringEdit (object sender,Xceed.Grid.EnteringEditEventArgs e) 
            {
                lock (this) 
                {                                               
                    try {
                        if (enteringEditEvent != null)
                            enteringEditEvent(sender,e);
                    }
                    catch (Exception ex) 
                    {
                        GridLogger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                        throw;
                    }
                }
            }

            /// <summary>
            /// Clicking an editable combo cell opens edit mode and drops the list straight away.
            /// DoEvents lets the editor be created before DroppedDown is set. Grids whose Tag is
            /// "ProgramProcessesCC" do not get this, and a null Tag throws here.
            /// </summary>
            private void cell_Click (object sender, System.EventArgs e) 
            {
                lock (this) 
                {                               
                    try 
                    {
                        // With no current cell, the click neither opens a combo nor raises
                        // dataCellClickEvent.
                        if(gridControl1.CurrentCell!=null)
                        {
                            // The combo check reads the current cell, while the Tag and read-only
                            // checks read the clicked cell; both casts expect data cells.
                            if(((Xceed.Grid.DataCell)gridControl1.CurrentCell).CellEditor!=null && ((Xceed.Grid.DataCell)gridControl1.CurrentCell).CellEditor is GridComboBox &&
                                !(((Xceed.Grid.Cell)sender).GridControl).Tag.ToString().Equals("ProgramProcessesCC")  && !((Xceed.Grid.Cell)sender).ReadOnly)
                            {
                                ((Xceed.Grid.Cell)sender).EnterEdit();
                                System.Windows.Forms.Application.DoEvents();
                                ((System.Windows.Forms.ComboBox)(GridComboBox)((Xceed.Grid.DataCell)gridControl1.CurrentCell).CellEditor).DroppedDown = true;
                            }
                            // Raised for every click that has a current cell, combo or not.
                            if (dataCellClickEvent != null)
                                dataCellClickEvent(sender,e);
                        }

                    }
                    catch (Exception ex) 
                    {
                        GridLogger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                        throw;
                    }
                }
            }


            private void cell_ValidationError(object sender, Xceed.Grid.CellValidationErrorEventArgs e)
            {
                lock (this) 
                {                              
                    try 
                    {
                        // Forwarded from the DataCell validation hooked in setDefaultSettings.
                        if (cellValidationErrorEvent != null)
                            cellValidationErrorEvent(sender,e);
                    }
                    catch (Exception ex) 
                    {
                        GridLogger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                        throw;
                    }
                }
            }

            private void cell_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
            {
                lock (this) 
                {                           
                    try 
                    {
                        if (cellKeyUpEvent != null) 
                        {
                            cellKeyUpEvent(sender, e);
                        }
                    }
                    catch (Exception ex) 
                    {
                        GridLogger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                        throw;
                    }
                }
            }

            private void gridControl1_DataRowsChanged(object sender, System.EventArgs e)
            {
                lock (this) 
                {                       
                    try 
                    {
                        // Raised from the control's DataRowsChanged, which setDefaultSettings
                        // hooks.
                        if (dataRowChangedEvent != null) 
                            dataRowChangedEvent(sender,e);
                    }
                    catch (Exception ex) 
                    {
                        GridLogger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                        throw;
                    }
                }
            }

            private void gridControl1_FirstVisibleColumnChanged (object sender, System.EventArgs e)
            {
                lock (this) 
                {                               
                    try 
                    {
                        if(this.FirstColumnFixed)
                            if (firstVisibleColumnChangedEvent != null)
                                firstVisibleColumnChangedEvent(sender,e);
                    }
                    catch (Exception ex) 
                    {
                        GridLogger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                        throw;
                    }
                }
            }


            /// <summary>
            /// Redraws the highlight when focus comes back, because LostFocus painted the current
            /// cell white.
            /// </summary>
            private void gridControl1_GotFocus(object sender,System.EventArgs e)
            {
                lock(this)
                {
                    try 
                    {
                        // ResetBackColor returns the previous cell to its default colour here,
                        // whatever the grid's name, unlike gridControl1_CurrentCellChanged.
                        if(previousCurrentCell!=null)
                        {
                            ((Xceed.Grid.GridElement)previousCurrentCell).ResetBackColor();
                        }
                        // Cells named "ColorComponent" or "Color", cells without an editor and
                        // combo cells are not highlighted.
                        if(gridControl1.CurrentCell!=null &&
                            gridControl1.CurrentCell.FieldName!="ColorComponent" && ((Xceed.Grid.GridControl)sender).CurrentCell.FieldName!="Color" &&
                            gridControl1.CurrentCell.CellEditor!=null && !(gridControl1.CurrentCell.CellEditor is GridComboBox))
                        {
                            // Read-only cells turn light gray and editable ones light sky blue.
                            // Unlike gridControl1_CurrentCellChanged, this handler does not save
                            // oldBackColor.
                            if(((Xceed.Grid.GridElement)((Xceed.Grid.GridControl)sender).CurrentCell).ReadOnly)
                            {
                                ((Xceed.Grid.GridElement)gridControl1.CurrentCell).BackColor = System.Drawing.Color.LightGray;
                                // Remembered so the next move or focus gain can restore it.
                                previousCurrentCell = gridControl1.CurrentCell;
                            }
                            else
                            {
                                ((Xceed.Grid.GridElement)gridControl1.CurrentCell).BackColor = System.Drawing.Color.LightSkyBlue;
                                previousCurrentCell = gridControl1.CurrentCell;
                            }
                        }


                        // Raised on every focus gain, even when the current cell did not change.
                        if (currentCellChangedEvent != null)
                            currentCellChangedEvent(sender, e);
                    }
                    catch(Exception ex) 
                    {
                        GridLogger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                        throw;
                    }


                }

            }

            /// <summary>
            /// Paints the current cell white, except colour cells, and scrolls left when that
            /// option is on. It does not scroll while a row is being edited, so the editor is not
            /// moved out of view.
            /// </summary>
            protected void gridControl1_LostFocus(object sender, System.EventArgs e)
            {
                lock (this) 
                {                           
                    try 
                    {
                        // Set to white rather than reset, so the highlight is gone while the grid
                        // is unfocused. Colour cells keep their own colour.
                        if(gridControl1.CurrentCell!=null && gridControl1.CurrentCell.FieldName!="Color" &&
                            gridControl1.CurrentCell.FieldName!="ColorComponent")
                            ((Xceed.Grid.GridElement)gridControl1.CurrentCell).BackColor = System.Drawing.Color.White;

                        // The current row is cast to DataRow, so a current row of another type
                        // throws.
                        if(gridControl1.CurrentRow!=null && ScroolGridToLeftWhenLostFocus &&
                            !((Xceed.Grid.DataRow)gridControl1.CurrentRow).IsBeingEdited)
                            gridControl1.Scroll(ScrollDirection.ScrollLeft);

                        if (lostFocusEvent != null)
                            lostFocusEvent(sender,e);

                    }
                    catch (Exception ex) 
                    {
                        GridLogger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                        throw;
                    }
                }
            }

            private void gridControl1_InitializingDetailGrid (object sender, Xceed.Grid.InitializingDetailGridEventArgs e) 
            {
                lock (this) 
                {                               
                    try 
                    {
                        // Wired in InitializeComponent, so it is forwarded even before a data
                        // source is set.
                        if (initializingDetailGridEvent != null)
                            initializingDetailGridEvent(sender,e);
                    }
                    catch (Exception ex) 
                    {
                        GridLogger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                        throw;
                    }
                }
            }


            private void gridControl1_CurrentRowChanged(object sender, System.EventArgs e)
            {
                lock (this) 
                {                           
                    try 
                    {
                        // Also wired in InitializeComponent. It fires on every change of current
                        // row, whether or not the grid has focus.
                        if (currentRowChangedEvent != null) 
                            currentRowChangedEvent(sender,e);
                    }
                    catch (Exception ex) 
                    {
                        GridLogger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                        throw;
                    }
                }
            }

            public void ResetPreviousCurrentCell()
            {
                // After this, the next highlight change restores no colour, since there is no
                // remembered cell.
                this.previousCurrentCell=null;
            }

            /// <summary>
            /// Highlights the current cell only while the grid has focus: light gray for read-only
            /// cells, light sky blue for editable ones. The colour of the previous cell is restored
            /// first. Only the grid named "gridVentilation" gets back its remembered oldBackColor;
            /// the others reset to the default. Cells named "Color" or "ColorComponent" and combo
            /// cells are not highlighted, so their own colours stay visible.
            /// </summary>
            private void gridControl1_CurrentCellChanged(object sender, System.EventArgs e)
            {
                lock(this)
                {
                    try 
                    {
                        // Moves that happen while the grid is unfocused neither repaint nor raise
                        // currentCellChangedEvent.
                        if(gridControl1.Focused)
                        {
                            if(previousCurrentCell!=null)
                            {
                                // The sender's Name, not this control's, decides which restore is
                                // used.
                                if(((Xceed.Grid.GridControl)sender).Name=="gridVentilation")
                                    ((Xceed.Grid.GridElement)previousCurrentCell).BackColor = oldBackColor;
                                else
                                    ((Xceed.Grid.GridElement)previousCurrentCell).ResetBackColor();
                            }
                            if(gridControl1.CurrentCell!=null &&
                                ((Xceed.Grid.GridControl)sender).CurrentCell.FieldName!="ColorComponent" && ((Xceed.Grid.GridControl)sender).CurrentCell.FieldName!="Color" &&
                                gridControl1.CurrentCell.CellEditor!=null && !(gridControl1.CurrentCell.CellEditor is GridComboBox))
                            {
                                if(((Xceed.Grid.GridElement)((Xceed.Grid.GridControl)sender).CurrentCell).ReadOnly)
                                {
                                    // Saved before painting so the colour can be put back when the
                                    // cell loses the highlight.
                                    oldBackColor=((Xceed.Grid.GridElement)gridControl1.CurrentCell).BackColor;
                                    ((Xceed.Grid.GridElement)gridControl1.CurrentCell).BackColor = System.Drawing.Color.LightGray;
                                    previousCurrentCell = gridControl1.CurrentCell;
                                }
                                else
                                {
                                    oldBackColor=((Xceed.Grid.GridElement)gridControl1.CurrentCell).BackColor;
                                    ((Xceed.Grid.GridElement)gridControl1.CurrentCell).BackColor = System.Drawing.Color.LightSkyBlue;
                                    previousCurrentCell = gridControl1.CurrentCell;
                                }							
                            }

                            if (currentCellChangedEvent != null) 
                                currentCellChangedEvent(sender,e);

                        }
                    }
                    catch (Exception ex) 
                    {
                        GridLogger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                        throw;
                    }
                }
            }

            private void gridControl1_AddingDataRow (object sender, Xceed.Grid.AddingDataRowEventArgs e)
            {
                lock (this) 
                {                           
                    try {
                        // Forwarded from AddingDataRow, which InitializeComponent wires.
                        if (addRowEvent != null) 
                            addRowEvent(sender,e);

                    }
                    catch (Exception ex) 
                    {
                        GridLogger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                        throw;
                    }
                }
            }


            #region context menu related events
            /// <summary>
            /// Reset the grid to default settings.
            /// </summary>
            private void resetGridSettingsHelper()
            {
                lock (this) 
                {                           
                    try 
                    {
                        // Widths and positions are left alone; only visibility, alignment and sort
                        // change.
                        foreach(Xceed.Grid.Column cols in gridControl1.Columns)
                        {
                            // Example: an untagged column is shown, a column tagged
                            // DO_NOT_SHOW_COLUMN is hidden, and a column with any other tag is
                            // shown.
                            if(((Xceed.Grid.GridElement)cols).Tag==null)
                            {
                                ((Xceed.Grid.GridElement)cols).Visible		= true;
                                ((Xceed.Grid.GridElement)cols).HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
                                
                                cols.SortDirection = Xceed.Grid.SortDirection.None;
                            }



                            if(((Xceed.Grid.GridElement)cols).Tag!=null)
                            {
                                // Tags are compared as text, matching the enum names that
                                // _SetColumnVisibleAndSetTag stores.
                                if(((Xceed.Grid.GridElement)cols).Tag.ToString()!=COLUMN_TAG.DO_NOT_SHOW_COLUMN.ToString())
                                {
                                    ((Xceed.Grid.GridElement)cols).Visible		= true;
                                    ((Xceed.Grid.GridElement)cols).HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;

                                    cols.SortDirection = Xceed.Grid.SortDirection.None;
                                }
                                else
                                {
                                    ((Xceed.Grid.GridElement)cols).Visible				= false;
                                    ((Xceed.Grid.GridElement)cols).HorizontalAlignment	= Xceed.Grid.HorizontalAlignment.Left;

                                    cols.SortDirection = Xceed.Grid.SortDirection.None;
                                }
                            }
                        }
                    }
                    catch (Exception ex) 
                    {
                        GridLogger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                        throw;
                    }
                }
            }
            #endregion

            private void gridControl1_KeyDown(object sender, KeyEventArgs e)
            {
                lock (this) 
                {                           
                    try 
                    {
                        if(gridControl1.CurrentCell!=null)
                        {
                        }
                    }
                    catch (Exception ex) 
                    {
                        GridLogger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                        throw;
                    }
                }

            }

            /// <summary>
            /// Alt+Down opens edit on the current writable cell and drops the list when its editor
            /// is a combo box, matching the usual combo box shortcut.
            /// </summary>
            private void dataRowTemplate1_KeyDown(object sender, KeyEventArgs ev)
            {
                lock(this)
                {
                    try 
                    {

                        // KeyData must equal Alt+Down exactly, so Alt+Shift+Down does not match.
                        if(ev.KeyData==(Keys.Down | Keys.Alt))
                        {
                            // The current cell is cast to DataCell, and a read-only cell is left
                            // alone.
                            if(gridControl1.CurrentCell!=null && !((Xceed.Grid.DataCell)gridControl1.CurrentCell).ReadOnly)
                            {
                                ((Xceed.Grid.Cell)gridControl1.CurrentCell).EnterEdit();
                                System.Windows.Forms.Application.DoEvents();
                                // For editors other than a combo box, the cell is only put into
                                // edit mode.
                                if(((Xceed.Grid.Cell)gridControl1.CurrentCell).CellEditor is GridComboBox)
                                    ((System.Windows.Forms.ComboBox)(GridComboBox)((Xceed.Grid.Cell)gridControl1.CurrentCell).CellEditor).DroppedDown = true;
                            }
                        }

                    }
                    catch (Exception ex) 
                    {
                        GridLogger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                        throw;
                    }
                }
            }

            private void row_EditEnded (object sender, System.EventArgs e)
            {
                lock (this) 
                {                           
                    try 
                    {
                        // Row EditEnded is hooked on each bound row in setDefaultSettings.
                        if (editEndedEvent != null)
                            editEndedEvent(sender,e);
                    }
                    catch (Exception ex) 
                    {
                        GridLogger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                        throw;
                    }
                }
            }

            private void row_ValidationError (object sender, Xceed.Grid.RowValidationErrorEventArgs e)
            {
                lock (this) 
                {                               
                    try 
                    {
                        // Forwarded from the row validation hooked on each bound row.
                        if (rowValidationErrorEvent != null)
                            rowValidationErrorEvent(sender,e);
                    }
                    catch (Exception ex) 
                    {
                        GridLogger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                        throw;
                    }
                }
            }

            /// <summary>
            /// Escape cancels the edit of the current row and raises editCanceledEvent. Releasing
            /// Ctrl opens the context menu in the centre of the grid.
            /// </summary>
            private void dataRowTemplate1_KeyUp (object sender, System.Windows.Forms.KeyEventArgs e)
            {
                lock (this) 
                {                           
                    try 
                    {
                        if (e.KeyCode == System.Windows.Forms.Keys.Escape)
                        { 
                            // Escape outside edit mode does nothing.
                            if((gridControl1.CurrentRow as Xceed.Grid.DataRow)!=null && (gridControl1.CurrentRow as Xceed.Grid.DataRow).IsBeingEdited)
                            {
                                (gridControl1.CurrentRow as Xceed.Grid.DataRow).CancelEdit();
                                // Raised only after CancelEdit has run on a row that was being
                                // edited.
                                if (editCanceledEvent != null) 
                                    editCanceledEvent(sender,e);
                            }
                        }
                        else if (e.KeyCode == System.Windows.Forms.Keys.ControlKey)
                        { 
                            // KeyCode is ControlKey when the Ctrl key itself is released. The menu
                            // appears only when the current row is a DataRow.
                            if((gridControl1.CurrentRow as Xceed.Grid.DataRow)!=null)
                            {
                                int x = gridControl1.Width;
                                int y = gridControl1.Height;
                                // Example: a grid of 816 × 616 opens the menu at (408, 308), in
                                // gridControl1's coordinates.
                                gridControl1.ContextMenu.Show(gridControl1,new Point(x/2,y/2));

                            }
                        }
                    }
                    catch (Exception ex) 
                    {
                        GridLogger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                        throw;
                    }
                }
            }
            #endregion

            #region Export
            // -------------------------------------------------------------------------
            public void Export2TabbedFile()
            {
                lock(this)
                {
                    try
                    {
                        SaveFileDialog sfd = new SaveFileDialog();
                        sfd.Title = "Vælg fil format";
                        sfd.Filter = "txt files (*.txt)|*.txt |Excel files(*.xls)|*.xls |All files (*.*)|*.*";
                        // FilterIndex counts from 1, so the second entry, *.xls, is preselected.
                        // The content is tab-separated Unicode text whichever entry is chosen.
                        sfd.FilterIndex = 2;
                        sfd.RestoreDirectory = true;
                        sfd.CheckPathExists = true;
                        sfd.OverwritePrompt = true;
                        sfd.ValidateNames = true;
                        sfd.ShowHelp = false;

                        // Passing this makes the dialog modal to the control's window.
                        DialogResult dRes = sfd.ShowDialog(this);

                        string filePath;
                        if (dRes == DialogResult.OK)
                            filePath = sfd.FileName;
                        else
                            return;

                        // FileMode.Create overwrites an existing file, after the dialog's
                        // overwrite prompt.
                        FileStream fileStream = new FileStream(filePath, System.IO.FileMode.Create);
                        // Encoding.Unicode writes UTF-16 little-endian text with a byte-order
                        // mark.
                        StreamWriter sw = new StreamWriter(fileStream, System.Text.Encoding.Unicode);


                        #region localVar
                        int colIndex;
                        string str = "";
                        #endregion


                        // This loop only leaves colIndex at a value that is never used afterwards,
                        // and nothing is written.
                        for (int colIter = 0; colIter < gridControl1.Columns.Count; colIter++)
                        {
                            for (colIndex = 0; colIndex < gridControl1.Columns.Count; colIndex++)
                            {
                                if (gridControl1.Columns[colIndex].Visible && (gridControl1.Columns[colIndex].VisibleIndex == colIter))
                                    break;
                            }
                        }

                        // Grouped grids export group by group with heading lines; otherwise all
                        // rows are written in one pass.
                        if (gridControl1.Groups.Count > 0)
                        {
                            for (int i = 0; i < gridControl1.Groups.Count; i++)
                            {
                                this.ExportGroup(gridControl1, gridControl1.Groups[i], sw);
                            }
                        }
                        else
                        {
                            Xceed.Grid.Collections.ReadOnlyDataRowList gridRows = gridControl1.GetSortedDataRows(true);
                            this.ExportRows(gridControl1, gridRows, sw);
                        }

                        str = "";
                        Clipboard.SetDataObject(str, true);
                        // ExportRows flushes the writer after its rows, which moves the text into
                        // the stream before it is closed here.
                        fileStream.Close();

                    }
                    catch(Exception ex)
                    {
                        GridLogger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                        throw;
                    }
                }
            }

            private void ExportGroup(Xceed.Grid.GridControl exportGrid, Xceed.Grid.Group exportGroup,System.IO.StreamWriter sw)
            {
                lock(this)
                {
                    try
                    {
                        // Each subgroup writes a "title: value" heading line. Nested groups
                        // recurse, and only the innermost groups write rows.
                        if(exportGroup.Groups.Count == 0)
                        {
                            // A group without subgroups writes its own heading and rows, and the
                            // loop below then does nothing.
                            sw.WriteLine(exportGroup.GroupByRowTitle+": " + (exportGroup as Xceed.Grid.GroupBase).Title);
                            ExportRows(exportGrid, exportGroup.GetSortedDataRows(false), sw);
                        }
                        for(int i=0;i<exportGroup.Groups.Count;i++)
                        {
                            sw.WriteLine(exportGroup.Groups[i].GroupByRowTitle+": " + (exportGroup.Groups[i] as Xceed.Grid.GroupBase).Title);

                            // Deeper groups recurse and write their subgroup headings there.
                            if(exportGroup.Groups[i].Groups.Count > 0) 
                            {
                                ExportGroup(exportGrid,exportGroup.Groups[i],sw);
                            }
                            else
                            {
                                Xceed.Grid.Collections.ReadOnlyDataRowList gridRows = exportGroup.Groups[i].GetSortedDataRows(false);
                                ExportRows(exportGrid, gridRows, sw);
                            }
                        }
                    }
                    catch (Exception ex) 
                    {
                        GridLogger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                        throw;
                    }
                }
            }

            private void ExportRows(Xceed.Grid.GridControl exportGrid, Xceed.Grid.Collections.ReadOnlyDataRowList gridRows, System.IO.StreamWriter sw)
            {
                lock (this) 
                {
                    try 
                    {
                        int colIndex;

                        for (int r = 0; r < gridRows.Count; r++) 
                        {
                            // Hidden rows, such as those outside the From/To range, are left out.
                            if(gridRows[r].Visible)
                            {
                                // Columns are written in VisibleIndex order by searching for the
                                // column at each position, which costs columns squared per row.
                                for (int ind = 0; ind < exportGrid.Columns.Count; ind++) 
                                {
                                    for (colIndex = 0; colIndex < exportGrid.Columns.Count; colIndex++) 
                                    {
                                        // Cells[colIndex] expects each row's cells to be in the
                                        // same order as the grid's columns.
                                        if(exportGrid.Columns[colIndex].Visible && (exportGrid.Columns[colIndex].VisibleIndex == ind))
                                        {
                                            if(((Xceed.Grid.CellRow)gridRows[r]).Cells[colIndex].CellViewer==null)
                                            {
                                                // A null value becomes an empty field, and each
                                                // value, the last included, is followed by a tab.
                                                // Example: values 1 and "x" give "1\tx\t" and then a
                                                // line break.
                                                sw.Write(((Xceed.Grid.CellRow)gridRows[r]).Cells[colIndex].Value+"" + "\t");
                                            }
                                            else
                                            {
                                                string sb=((Xceed.Grid.CellRow)gridRows[r]).Cells[colIndex].Value+"";
                                                // Combo cells export the display text found through
                                                // the DataView or DataTable behind them. If neither
                                                // cast works, the raw value is kept.
                                                if(((Xceed.Grid.CellRow)gridRows[r]).Cells[colIndex].CellViewer is GridComboBox)
                                                {
                                                    GridComboBox gcb= (GridComboBox)((Xceed.Grid.CellRow)gridRows[r]).Cells[colIndex].CellViewer;
                                                    try{
                                                        DataView dv=(DataView)gcb.DataSource;
                                                        // Only an InvalidCastException moves on to the
                                                        // DataTable attempt. Any other error from
                                                        // FindComboEntry on a DataView stops the export.
                                                        sb = FindComboEntry(dv,((Xceed.Grid.CellRow)gridRows[r]).Cells[colIndex].Value,gcb.ValueMember,gcb.DisplayMember);
                                                    }
                                                    catch(InvalidCastException)
                                                    {
                                                        try
                                                        {
                                                            DataView dv=((DataTable)gcb.DataSource).DefaultView;
                                                            sb = FindComboEntry(dv,((Xceed.Grid.CellRow)gridRows[r]).Cells[colIndex].Value,gcb.ValueMember,gcb.DisplayMember);
                                                        }
                                                        catch{}
                                                    }
                                                }
                                                if(((Xceed.Grid.CellRow)gridRows[r]).Cells[colIndex].CellViewer is GridDateTimePicker)
                                                {
                                                    // A separate DateTimePicker formats the value with
                                                    // the viewer's Format, so the file shows the text
                                                    // the cell shows. A null or non-DateTime value
                                                    // throws.
                                                    DateTimePicker dtp = new DateTimePicker();
                                                    dtp.Format			= ((DateTimePicker)((Xceed.Grid.CellRow)gridRows[r]).Cells[colIndex].CellViewer).Format;
                                                    dtp.Value			= (DateTime)((Xceed.Grid.CellRow)gridRows[r]).Cells[colIndex].Value;
                                                    sb = dtp.Text;
                                                }
                                                sw.Write(sb + "\t");
                                            }
                                        }
                                    }
                                }
                                sw.WriteLine ();
                            }

                        }
                        sw.Flush();
                    }
                    catch (Exception ex) 
                    {
                        GridLogger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                        throw;
                    }
                }
            }

            /// <summary>
            /// Sorts the view on the value member so Find can search it. A value it cannot find is
            /// written as is.
            /// </summary>
            private string FindComboEntry(System.Data.DataView dv,object searchValue,string sortBy,string displayMember)
            {
                lock(this)
                {
                    try
                    {
                        // Sort is set on the combo's own view, or on the table's DefaultView, so
                        // that sort stays in place after the export.
                        dv.Sort  = sortBy;
                        // Find returns -1 when no row has the value.
                        int i   = dv.Find(searchValue);
                        // With no match the raw value is written, and a null value then throws on
                        // ToString.
                        if(i > -1)
                            return dv[i][displayMember].ToString();
                        else
                            return searchValue.ToString();
                    }
                    catch (Exception e) 
                    {
                        GridLogger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
                        throw;
                    }
                }
            }

            #endregion



            /// <summary>
            /// Only logs. Whether the process ends is decided by IsTerminating.
            /// </summary>
            private void CurrentDomain_UnhandledException(object sender,UnhandledExceptionEventArgs e)
            {
                // A null ExceptionObject is handled so that the log line is still written.
                if(e.ExceptionObject != null)
                    GridLogger.Instance.logMessage("UNHANDLED_EXCEPTION in CustomControlCL.dll.  IsTerminating = "+e.IsTerminating.ToString()+" "+
                        e.ExceptionObject.ToString());
                else
                    GridLogger.Instance.logMessage("UNHANDLED_EXCEPTION in CustomControlCL.dll.  IsTerminating = "+e.IsTerminating.ToString());
            }
        }
}
