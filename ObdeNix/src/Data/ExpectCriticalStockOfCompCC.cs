/*
 * A user control that shows the expected critical stock of components as a read-only grid on the
 * left and a Gantt chart of remaining days on the right, separated by a splitter. setData fetches
 * the list from the client object holder into the shared entity holder, then builds the grid and
 * draws the chart from that list. The isEditing flag is set during setData so saving the grid
 * layout is suppressed while the grid is rebuilt. Outside loading, hiding the control stores the
 * user's column layout. Each step shows or logs its errors and does not rethrow them.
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
	public class ExpectCriticalStockOfCompCC : SuperCC
	{
		Panel	panel1;
		Button	btnClose;
		/// <summary>
		/// True only while setData runs; saveGridSettings checks it so no layout is saved from a
		/// grid that is being rebuilt.
		/// </summary>
		protected bool isEditing;
		Panel panel2;
		Panel panel3;
		private Lanrarex.Ixvario.UI.Grid.Grid grid1;
		Panel panel4;
		Lanrarex.Ixvario.UI.Chart.Chart chart2;
		
		private Splitter splitter1;
		private Panel panel5;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Holds the last column-settings string read from the grid by saveGridSettings.
		/// </summary>
		string gridSettings = "";

		public ExpectCriticalStockOfCompCC()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			this.Tag = "P_expectcriticalstockofcompcc";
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

		#region Setup HelpProvider
		private void setupHelpProvider()
		{
			helpProvider1.SetHelpKeyword(this, "Forventedekritiskbeholdning.htm");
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
			// ExpectCriticalStockOfCompCC
			// 
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Name = "ExpectCriticalStockOfCompCC";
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
		public void setData()
		{
			try
			{
				setupHelpProvider();
				// Set before buildGrid runs, because buildGrid calls saveGridSettings, which must
				// do nothing during loading. The finally block clears it even when loading fails.
				this.isEditing = true;
				doInheritedWork();

				ExpectedCriticalStockOfCompList_Adv list = this.coh.getExpectedCriticalStockOfComp();
				// A null list leaves the existing entity holder data, grid and chart untouched.
				if (list != null)
				{
					this.entityHolder.M_expectedCriticalStockOfCompList_Adv = list;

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
					// Any exception that is not a DataValidatingException, either directly or as
					// the inner exception, is logged and shown in a message box and then
					// swallowed. The other methods in this control handle errors the same way.
					GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
					MessageBox.Show(e.Message, "Error",	MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			finally
			{
				this.isEditing = false;
			}
		}
		#endregion

		#region OnVisibleChanged
		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			// Before the start form has loaded, visibility changes neither save settings nor move
			// focus.
			if (coh.StartFormIsLoaded)
			{
				if (this.Visible == false) // If you leave this class save GUI settings
					saveGridSettings();
				else
				{
					this.grid1.Focus();
				}
			}
		}
		#endregion

		#region SaveGridSettings
		void saveGridSettings()
		{
			try
			{
				// Skips saving while loading or when no user is set. The saved string is the
				// grid's whole column layout.
				if (!isEditing && this.grid1 != null && this.coh != null && this.coh.getUser() != null)
				{
					gridSettings = this.grid1._getAllColumnSettings();
					this.coh.getUser().Guisettings_expectcriticalstockofcomp = gridSettings;
					// The user is passed on as an UPDATE so the layout is kept in
					// Guisettings_expectcriticalstockofcomp, which buildGrid reads back through
					// _setAllGridSettings.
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
		private void drawChart()
		{

			try
			{
				// Serializes drawChart calls on this instance so two redraws cannot interleave
				// their OpenData and CloseData steps.
				lock(this)
				{
					chart2.chartfx.ClearData(SoftwareFX.ChartFX.ClearDataFlag.Values);
					SoftwareFX.ChartFX.TitleDockable topTitle = new SoftwareFX.ChartFX.TitleDockable();
					topTitle.Font = new Font("Arial",9.75F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
					topTitle.TextColor = Color.Black;
					// The earlier title is removed first; ClearData(Values) keeps the titles.
					chart2.chartfx.Titles.Clear();
					chart2.chartfx.Titles.AddRange(new SoftwareFX.ChartFX.TitleDockable[] { topTitle});
					
					topTitle.Text = this.coh.getConstText(CLIENT_LANGUAGE.KRITISK_MATERIALEBEHOLDNING, ClientObjectHolder.Instance.getUser().Language);
					this.chart2.chartfx.AxisY.Title.Text = this.coh.getConstText(CLIENT_LANGUAGE.ANTAL_DAGE, ClientObjectHolder.Instance.getUser().Language);
					this.chart2.chartfx.AxisX.Title.Text = this.coh.getConstText(CLIENT_LANGUAGE.KOMPONENT, ClientObjectHolder.Instance.getUser().Language);

					chart2.chartfx.Gallery = SoftwareFX.ChartFX.Gallery.Gantt;
					// Two data sets are opened. IniValues hold each bar's start and Values hold
					// its end, so every Gantt bar runs from 0 to the component's day count.
					chart2.chartfx.OpenData(SoftwareFX.ChartFX.COD.Values, 1, -1);
					chart2.chartfx.OpenData(SoftwareFX.ChartFX.COD.IniValues, 1, -1);
					chart2.chartfx.AxisY.LabelsFormat.Format = SoftwareFX.ChartFX.AxisFormat.None;
					chart2.chartfx.AxisY.LabelsFormat.CustomFormat = "0";
					chart2.chartfx.AxisY.Step = 10;
					int counter = 0;
					lock (EntityHolder.Instance.M_expectedCriticalStockOfCompList_Adv)
					{
						for(Int32 ci = 0; ci < this.entityHolder.M_expectedCriticalStockOfCompList_Adv.Count; ci++)
						{
							ExpectedCriticalStockOfComp ecsoc = entityHolder.M_expectedCriticalStockOfCompList_Adv[ci];
							DateTime c = ecsoc.Date;
							System.TimeSpan diffResult = c.Subtract(DateTime.Now);
							// Days is the whole-day part of the difference, truncated toward zero.
							// For example, a date 2 days 20 hours ahead gives 2, and a date 1 day
							// 12 hours in the past gives -1.
							int days = diffResult.Days;
							chart2.chartfx.IniValue[0,counter] = 0;
							chart2.chartfx.Value[0,counter] = days;
							chart2.chartfx.Legend[counter] = ecsoc.ComponentId.ToString();
							counter++;
						}
					}
					// With 1 to 7 components, the remaining slots up to index 7 get 1.0E+108 as
					// both start and end. For example, 3 components fill indexes 3 to 7. An empty
					// list, or a list of 8 or more, gets no padding.
					if (counter < 8 && counter > 0)
					{
						for (int j = counter; j < 8; j++)
						{
							chart2.chartfx.IniValue[0,j] = 1.0E+108;
							chart2.chartfx.Value[0,j] = 1.0E+108;
						}
					}

					chart2.chartfx.CloseData(SoftwareFX.ChartFX.COD.Values);
					chart2.chartfx.CloseData(SoftwareFX.ChartFX.COD.IniValues);
					chart2.chartfx.Border = true;
					chart2.chartfx.BorderEffect = SoftwareFX.ChartFX.BorderEffect.Raised;
					chart2.chartfx.Grid = SoftwareFX.ChartFX.ChartGrid.Horz;
					chart2.chartfx.MultipleColors = true;		   
					// The Y axis is fixed at 0 to 120 days, whatever the day counts are.
					chart2.chartfx.AxisY.Min = 0;
					chart2.chartfx.AxisY.Max = 120;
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
		public void buildGrid(Lanrarex.Ixvario.UI.Grid.Grid grid)
		{
			try
			{
				doInheritedWork(false);
				// Refetches only when the holder list is missing or empty, so buildGrid can also
				// be called on its own.
				if (entityHolder.M_expectedCriticalStockOfCompList_Adv == null || entityHolder.M_expectedCriticalStockOfCompList_Adv.Count < 1)
				{
					ExpectedCriticalStockOfCompList_Adv list = this.coh.getExpectedCriticalStockOfComp();
					if (list != null)
					{
						this.entityHolder.M_expectedCriticalStockOfCompList_Adv = list;
					}
				}
				// Commits a pending edit in the current row before the data source is replaced. If
				// committing throws, the edit is canceled instead.
				if (grid.gridControl1.CurrentRow != null && grid.gridControl1.CurrentRow is Xceed.Grid.CellRow)
				{
					try 
					{
						((Xceed.Grid.CellRow)grid.gridControl1.CurrentRow).EndEdit();
					}
					// cancels the edit to avoid sorting problems
					catch { ((Xceed.Grid.CellRow)grid.gridControl1.CurrentRow).CancelEdit(); }
				}

				// Saves the current layout before rebinding; during setData this does nothing
				// because isEditing is set.
				saveGridSettings();
				if (this.entityHolder != null)
				{
					grid._beginInit();
					grid._SetDataSource(this.entityHolder.M_expectedCriticalStockOfCompList_Adv);
					ArrayList removeColumns = new ArrayList();
					// The Id column is dropped from the grid.
					removeColumns.AddRange(new string[]{"Id"});
					grid._RemoveColumns(removeColumns);
					ArrayList arr = new ArrayList();
					// ComponentId is used instead of ComponentNumber, as other forms also refer to the row name "ComponentId"
					arr.AddRange(new string[] { "ComponentId ", "ComponentName", "Date"});
					grid._setColumnPosition(arr);

					if (grid.gridControl1.Columns["Date"] != null)
						grid.gridControl1.Columns["Date"].CellViewer = new DateTimeViewer(DATE_TIME_VIEWER_FORMAT.DATE);

					grid._SetIdColumn("ComponentId");
					grid.ContextMenuLanguageAL = getGridContextLanguage();
					grid._optimizeColumnWidth();
					// The user's saved layout is applied after column order and width
					// optimization, so the saved settings take precedence over both.
					grid._setAllGridSettings(this.coh.getUser().Guisettings_expectcriticalstockofcomp);

					grid._setupLanguageOnGrid(this.hashLanguage);

					// The grid is made read-only here, although the designer sets it editable.
					grid._SetGridReadOnly = true;
					grid._endInit();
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
			// Hiding raises OnVisibleChanged, which saves the grid layout once the start form is
			// loaded.
			this.Hide();
		}
		#endregion
	}
}
