/*
 * Shows the expected kg consumption per mix as a read-only grid and a bar chart side by side, with
 * a close bar at the bottom. setData fetches the list from coh and stores it on entityHolder. It
 * then calls buildGrid and drawChart, which both read that shared list rather than taking it as a
 * parameter. The user's column layout is kept as a string on the user entity: buildGrid reads it
 * back, and saveGridSettings writes it out whenever the screen is hidden. The isEditing flag
 * blocks that write-out while setData rebuilds the grid.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using SoftwareFX.ChartFX;

using Xceed.Grid;

using Lanrarex.Ixvario.PDBServer.BusinessEntities;

using Lanrarex.Ixvario.UI.Util;
using Lanrarex.Ixvario.UI.Grid;

namespace Lanrarex.Ixvario.UI.Data
{
	/// <summary>
	/// Screen that lists the expected consumption of each mix (kg between start and end date)
	/// in a grid and charts the kg per mix.
	/// </summary>
	public class ExpectConsumptionOfMixCC : SuperCC
	{
		/// <summary>
		/// Bottom strip that holds only the close button; the grid and chart sit in panel2 above
		/// it.
		/// </summary>
		Panel	panel1;
		Button	btnClose;
		/// <summary>
		/// True while setData runs, so saveGridSettings does not overwrite the user's stored column
		/// layout while the grid is being rebuilt.
		/// </summary>
		protected bool isEditing;
		/// <summary>
		/// Fills the space above panel1 and holds the grid side (panel3) and the chart side
		/// (panel5), with splitter1 between them.
		/// </summary>
		Panel panel2;
		Panel panel3;
		private Lanrarex.Ixvario.UI.Grid.Grid grid1;
		Panel panel4;
		Lanrarex.Ixvario.UI.Chart.Chart chart2;
		
		/// <summary>
		/// Docked right next to panel5, so dragging it resizes the chart while the grid takes
		/// whatever width is left.
		/// </summary>
		private Splitter splitter1;
		private Panel panel5;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Holds the last layout string read from grid1; it starts empty and is only written by
		/// saveGridSettings.
		/// </summary>
		string gridSettings = "";

		public ExpectConsumptionOfMixCC()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// The Tag carries a fixed key string for this screen, set once after the designer code
			// has run.
			this.Tag = "P_expectconsumptionofmixcc";
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The designer container is disposed only on an explicit Dispose, not on the finalizer
			// path.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Setup HelpProvider
		/// <summary>
		/// Called at the start of every setData, so the help keywords are applied again on each
		/// load; the help navigator for the screen itself is set in InitializeComponent.
		/// </summary>
		private void setupHelpProvider()
		{
			helpProvider1.SetHelpKeyword(this, "Forventetforbrugblanding.htm");
			helpProvider1.SetShowHelp(btnClose,true);

			helpProvider1.SetHelpKeyword(btnClose, "Luk19.htm");
			helpProvider1.SetHelpNavigator( btnClose, HelpNavigator.Topic );
		}
		#endregion

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnClose = new System.Windows.Forms.Button();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panel3 = new System.Windows.Forms.Panel();
			this.panel4 = new System.Windows.Forms.Panel();
			this.grid1 = new Lanrarex.Ixvario.UI.Grid.Grid();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.panel5 = new System.Windows.Forms.Panel();
			this.chart2 = new Lanrarex.Ixvario.UI.Chart.Chart();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel4.SuspendLayout();
			this.panel5.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.btnClose);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 520);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(992, 48);
			this.panel1.TabIndex = 9;
			this.panel1.TabStop = true;
			// 
			// btnClose
			// 
			this.btnClose.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnClose.Location = new System.Drawing.Point(16, 13);
			this.btnClose.Name = "btnClose";
			this.btnClose.TabIndex = 1;
			this.btnClose.Text = "Close";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.panel3);
			this.panel2.Controls.Add(this.splitter1);
			this.panel2.Controls.Add(this.panel5);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(992, 520);
			this.panel2.TabIndex = 11;
			this.panel2.TabStop = true;
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.panel4);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel3.Location = new System.Drawing.Point(0, 0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(500, 520);
			this.panel3.TabIndex = 2;
			this.panel3.TabStop = true;
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.grid1);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel4.Location = new System.Drawing.Point(0, 0);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(500, 520);
			this.panel4.TabIndex = 0;
			this.panel4.TabStop = true;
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
			this.grid1._SetGridHeight = 520;
			this.grid1._SetGridLeft = 0;
			this.grid1._SetGridReadOnly = false;
			this.grid1._SetGridTop = 0;
			this.grid1._SetGridVisible = true;
			this.grid1._SetGridWidth = 500;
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
			this.grid1.Size = new System.Drawing.Size(500, 520);
			this.grid1.TabIndex = 0;
			this.grid1.Tag = "";
			// 
			// splitter1
			// 
			this.splitter1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.splitter1.Dock = System.Windows.Forms.DockStyle.Right;
			this.splitter1.Location = new System.Drawing.Point(500, 0);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(12, 520);
			this.splitter1.TabIndex = 1;
			this.splitter1.TabStop = false;
			// 
			// panel5
			// 
			this.panel5.Controls.Add(this.chart2);
			this.panel5.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel5.Location = new System.Drawing.Point(512, 0);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(480, 520);
			this.panel5.TabIndex = 0;
			// 
			// chart2
			// 
			this.chart2.BackColor = System.Drawing.Color.WhiteSmoke;
			this.chart2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.chart2.Location = new System.Drawing.Point(0, 0);
			this.chart2.Name = "chart2";
			this.chart2.Size = new System.Drawing.Size(480, 520);
			this.chart2.TabIndex = 2;
			this.chart2.TabStop = false;
			// 
			// ExpectConsumptionOfMixCC
			// 
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Name = "ExpectConsumptionOfMixCC";
			this.helpProvider1.SetShowHelp(this, true);
			this.Size = new System.Drawing.Size(992, 568);
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.panel5.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#region SetData
		/// <summary>
		/// Loads the list, then builds the grid and chart; if the server returns null, the grid and
		/// chart are left as they were.
		/// </summary>
		public void setData()
		{
			try
			{
				setupHelpProvider();
				// Set before anything can trigger saveGridSettings and reset in finally, so a
				// failed load never leaves saving blocked.
				this.isEditing = true;
				doInheritedWork();

				// A null result skips both builds, so the grid and chart keep their previous data.
				// An empty list is stored, and buildGrid then fetches once more before binding.
				ExpectedConsumptionOfMixList_Adv list = this.coh.getExpectedConsumptionOfMix();
				if (list != null)
				{
					this.entityHolder.M_expectedConsumptionOfMixList_Adv = list;

					// Because isEditing is true here, the saveGridSettings call inside buildGrid
					// does nothing. The stored layout is therefore read back rather than
					// overwritten by the layout of the grid about to be replaced.
					buildGrid(this.grid1);
					drawChart();

				}
			}
			catch (Exception e)
			{
				// Also checks inner exceptions for the DataValidatingException
				if (e != null && e is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				else if (e != null && e.InnerException != null && e.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				else
				{
					// Any other exception is logged with its stack trace and shown in an error
					// box; nothing is rethrown, so setData always returns normally.
					GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
					MessageBox.Show(e.Message, "Error",	MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			finally
			{
				// Runs on success and on failure, so the next hide of the screen can save the
				// layout again.
				this.isEditing = false;
			}
		}
		#endregion

		#region OnVisibleChanged
		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			// Nothing is saved or focused until the start form has loaded, so visibility changes
			// during start-up send no user updates.
			if (coh.StartFormIsLoaded)
			{
				// Hiding the screen is the point where the column layout is written back to the
				// user.
				if (this.Visible == false)
					saveGridSettings();
				else
				{
					// Showing the screen puts keyboard focus on the grid.
					this.grid1.Focus();
				}
			}
		}
		#endregion

		#region SaveGridSettings
		/// <summary>
		/// Skipped while editing or without a user; otherwise it stores the grid layout on the user
		/// and sends the user as an update.
		/// </summary>
		void saveGridSettings()
		{
			try
			{
				// Each condition guards the next: without coh or a logged-in user, the method
				// returns without reading the layout or sending anything.
				if (!isEditing && this.grid1 != null && this.coh != null && this.coh.getUser() != null)
				{
					gridSettings = this.grid1._getAllColumnSettings();
					this.coh.getUser().Guisettings_expectconsumptionofmix = gridSettings;
					// The user entity is sent as an UPDATE every time the guard passes, whether or
					// not the layout string changed.
					sendChangedUserData(EntityType.USER, this.coh.getUser(), Status.UPDATE);
				}
			}
			catch (Exception e)
			{
				// Also checks inner exceptions for the DataValidatingException
				if (e != null && e is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				else if (e != null && e.InnerException != null && e.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
					MessageBox.Show(e.Message, "Error",	MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}
		#endregion

		#region drawChart
		/// <summary>
		/// One bar per mix with its expected consumption in kg.
		/// </summary>
		private void drawChart()
		{

			try
			{
				// Two drawChart calls on this instance cannot run the block below at the same
				// time, so their Open/CloseData sequences never interleave.
				lock(this)
				{
					// Old values and titles are cleared on every draw, so a repeated load replaces
					// the chart rather than adding to it.
					chart2.chartfx.ClearData(SoftwareFX.ChartFX.ClearDataFlag.Values);
					SoftwareFX.ChartFX.TitleDockable topTitle = new SoftwareFX.ChartFX.TitleDockable();
					topTitle.Font = new Font("Arial",9.75F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
					topTitle.TextColor = Color.Black;
					chart2.chartfx.Titles.Clear();
					chart2.chartfx.Titles.AddRange(new SoftwareFX.ChartFX.TitleDockable[] { topTitle});

					// The title is looked up in hashLanguage by this.ToString(). A missing key
					// gives null, which string.Concat turns into an empty title instead of an
					// exception.
					topTitle.Text = string.Concat(this.hashLanguage[this.ToString()]);
					// Both axis titles are fetched in the current user's language, so getUser()
					// must return a user here.
					this.chart2.chartfx.AxisY.Title.Text = this.coh.getConstText(CLIENT_LANGUAGE.KG, ClientObjectHolder.Instance.getUser().Language);
					this.chart2.chartfx.AxisX.Title.Text = this.coh.getConstText(CLIENT_LANGUAGE.MIX, ClientObjectHolder.Instance.getUser().Language);

					chart2.chartfx.Gallery = SoftwareFX.ChartFX.Gallery.Bar;
					// Values are written only between OpenData and CloseData, and only one series,
					// index 0, is opened.
					chart2.chartfx.OpenData(SoftwareFX.ChartFX.COD.Values, 1, -1);
					int counter = 0;
					lock (EntityHolder.Instance.M_expectedConsumptionOfMixList_Adv)
					{
						// Each list item becomes one point, and counter always equals ci. For two
						// mixes, Value[0,0] and Value[0,1] get their Kg and Legend[0..1] their
						// MixId, which gives two bars. An empty list gives a chart with titles and
						// no bars.
						for(Int32 ci = 0; ci < this.entityHolder.M_expectedConsumptionOfMixList_Adv.Count; ci++)
						{
							ExpectedConsumptionOfMix eco = (ExpectedConsumptionOfMix)entityHolder.M_expectedConsumptionOfMixList_Adv[ci];
							chart2.chartfx.Value[0,counter] = eco.Kg;
							chart2.chartfx.Legend[counter] = eco.MixId.ToString();
							counter++;
						}
					}

					chart2.chartfx.CloseData(SoftwareFX.ChartFX.COD.Values);
					chart2.chartfx.Border = true;
					chart2.chartfx.BorderEffect = SoftwareFX.ChartFX.BorderEffect.Raised;
					chart2.chartfx.Grid = SoftwareFX.ChartFX.ChartGrid.Horz;
					// With a single series, this gives each point its own colour.
					chart2.chartfx.MultipleColors = true;		   
				}
			}
			catch (Exception e)
			{
				// Also checks inner exceptions for the DataValidatingException
				if (e != null && e is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				else if (e != null && e.InnerException != null && e.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
					MessageBox.Show(e.Message, "Error",	MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}
		#endregion

		#region BuildGrid
		/// <summary>
		/// Binds the shared list to the grid passed in. Before rebinding, the layout of grid1 is
		/// saved, but only when isEditing is false.
		/// </summary>
		public void buildGrid(Lanrarex.Ixvario.UI.Grid.Grid grid)
		{
			try
			{
				// If the list is empty or null it is fetched again here, so buildGrid can also be
				// called without setData (printing).
				doInheritedWork(false);
				// An empty list (Count 0) is treated like null and fetched again; if that fetch
				// returns null, the old list stays in place.
				if (entityHolder.M_expectedConsumptionOfMixList_Adv == null || entityHolder.M_expectedConsumptionOfMixList_Adv.Count < 1)
				{
					ExpectedConsumptionOfMixList_Adv list = this.coh.getExpectedConsumptionOfMix();
					if (list != null)
					{
						this.entityHolder.M_expectedConsumptionOfMixList_Adv = list;
					}
				}
				// An open cell edit is committed before the data source is replaced; if committing
				// throws, the edit is cancelled so the rebind can go ahead.
				if (grid.gridControl1.CurrentRow != null && grid.gridControl1.CurrentRow is Xceed.Grid.CellRow)
				{
					try 
					{
						((Xceed.Grid.CellRow)grid.gridControl1.CurrentRow).EndEdit();
					}
					catch { ((Xceed.Grid.CellRow)grid.gridControl1.CurrentRow).CancelEdit(); }
				}

				// Stores the layout of grid1 as it is now, before it is rebuilt; when called from
				// setData this does nothing because isEditing is true.
				saveGridSettings();
				if (this.entityHolder != null)
				{
					// All column changes below happen between _beginInit and _endInit.
					grid._beginInit();
					grid._SetDataSource(this.entityHolder.M_expectedConsumptionOfMixList_Adv);
					ArrayList removeColumns = new ArrayList();
					// The Id column is kept out of the display.
					removeColumns.AddRange(new string[]{"Id"});
					grid._RemoveColumns(removeColumns);
					ArrayList arr = new ArrayList();
					// Sets the default column order; the user's stored layout is applied after it
					// further down.
					arr.AddRange(new string[] { "MixId", "MixName", "Kg", "StartDate", "EndDate"});
					grid._setColumnPosition(arr);

					// Each date column is checked before use because the bound list decides which
					// columns exist; the viewer shows the date only.
					if (grid.gridControl1.Columns["StartDate"] != null)
						grid.gridControl1.Columns["StartDate"].CellViewer = new DateTimeViewer(DATE_TIME_VIEWER_FORMAT.DATE);
					if (grid.gridControl1.Columns["EndDate"] != null)
						grid.gridControl1.Columns["EndDate"].CellViewer = new DateTimeViewer(DATE_TIME_VIEWER_FORMAT.DATE);

					// MixId is the key column, the same value the chart uses as its legend.
					grid._SetIdColumn("MixId");
					grid.ContextMenuLanguageAL = getGridContextLanguage();
					grid._optimizeColumnWidth();
					// The user's saved layout is applied after the default order and the width
					// pass, so it is the last setting made.
					grid._setAllGridSettings(this.coh.getUser().Guisettings_expectconsumptionofmix);

					grid._setupLanguageOnGrid(this.hashLanguage);

					// Read-only is set on every build, even though the designer creates grid1
					// editable.
					grid._SetGridReadOnly = true;
					grid._endInit();
					// Update followed by Refresh repaints the grid with the new data straight
					// away.
					grid.Update();
					grid.Refresh();
				}
			}
			catch (Exception e)
			{
				// Also checks inner exceptions for the DataValidatingException
				if (e != null && e is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				else if (e != null && e.InnerException != null && e.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
					MessageBox.Show(e.Message, "Error",	MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}
		#endregion


		#region CLICKEVENT: btnClose_Click
		private void btnClose_Click(object sender, System.EventArgs e)
		{
			// Hiding does not dispose the control. It fires OnVisibleChanged, which saves the grid
			// layout.
			this.Hide();
		}
		#endregion
	}
}
