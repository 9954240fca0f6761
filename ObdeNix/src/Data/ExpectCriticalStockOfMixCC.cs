/*
 * Shows the expected critical stock of each mix as a read-only grid on the left and a Gantt chart
 * on the right, separated by a splitter, with a Close button in a bottom panel. setData drives the
 * flow: it fetches the list from coh, stores it in entityHolder, and then calls buildGrid and
 * drawChart, which both read that shared list. The grid's column layout is read from a settings
 * string on coh's user and written back to it, and saving is suppressed while isEditing is true.
 * Once the start form is loaded, hiding the control (including through Close) saves the layout,
 * and showing it focuses the grid.
 */
namespace Lanrarex.Ixvario.UI.Data {
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using SoftwareFX.ChartFX;
	using Lanrarex.Ixvario.PDBServer.BusinessEntities;
	using Lanrarex.Ixvario.UI;
	using Lanrarex.Ixvario.UI.Chart;
	using Lanrarex.Ixvario.UI.Grid;
	using Lanrarex.Ixvario.UI.Util;
	
	public class ExpectCriticalStockOfMixCC : SuperCC {
		private System.Windows.Forms.Panel panel1;
		private Button btnClose;
		private Label lbInfoText;
		private Panel panel2;
		private Panel panel3;
		private Panel panel4;
		private Panel panel5;
		private Panel panel6;
		private Grid grid1;
		private Splitter splitter1;
		private Panel panel7;
		private Lanrarex.Ixvario.UI.Chart.Chart chart2;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Set for the whole of setData so that saveGridSettings, which buildGrid calls, does
		/// nothing while the grid is rebuilt and does not yet carry the user's layout.
		/// </summary>
		protected bool isEditing = false;
		/// <summary>
		/// Holds the last column layout string that saveGridSettings read from grid1.
		/// </summary>
		private string gridSettings="";

		public ExpectCriticalStockOfMixCC() {
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			this.Tag="P_expectcriticalstockofmixcc";
		}

		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		/// <summary>
		/// Registers the help topics for the control and for the Close button; setData calls it at
		/// the start of each load.
		/// </summary>
		private void setupHelpProvider()
		{
			helpProvider1.SetHelpKeyword(this,"Forventedekritiskbeholdning2.htm");
			helpProvider1.SetShowHelp(this.btnClose,true);
			helpProvider1.SetHelpKeyword(this.btnClose,"Luk16.htm");
			helpProvider1.SetHelpNavigator(this.btnClose, System.Windows.Forms.HelpNavigator.Topic);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnClose = new System.Windows.Forms.Button();
			this.lbInfoText = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panel3 = new System.Windows.Forms.Panel();
			this.panel4 = new System.Windows.Forms.Panel();
			this.panel5 = new System.Windows.Forms.Panel();
			this.panel6 = new System.Windows.Forms.Panel();
			this.grid1 = new Lanrarex.Ixvario.UI.Grid.Grid();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.panel7 = new System.Windows.Forms.Panel();
			this.chart2 = new Lanrarex.Ixvario.UI.Chart.Chart();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel4.SuspendLayout();
			this.panel5.SuspendLayout();
			this.panel6.SuspendLayout();
			this.panel7.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.btnClose);
			this.panel1.Controls.Add(this.lbInfoText);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 520);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(976, 48);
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
			this.panel2.Controls.Add(this.panel3);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(976, 520);
			this.panel2.TabIndex = 4;
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.panel4);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel3.Location = new System.Drawing.Point(0, 0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(976, 520);
			this.panel3.TabIndex = 0;
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.panel5);
			this.panel4.Controls.Add(this.splitter1);
			this.panel4.Controls.Add(this.panel7);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel4.Location = new System.Drawing.Point(0, 0);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(976, 520);
			this.panel4.TabIndex = 11;
			this.panel4.TabStop = true;
			// 
			// panel5
			// 
			this.panel5.Controls.Add(this.panel6);
			this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel5.Location = new System.Drawing.Point(0, 0);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(484, 520);
			this.panel5.TabIndex = 2;
			this.panel5.TabStop = true;
			// 
			// panel6
			// 
			this.panel6.Controls.Add(this.grid1);
			this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel6.Location = new System.Drawing.Point(0, 0);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(484, 520);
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
			this.grid1._SetGridFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.grid1._SetGridForeColor = System.Drawing.SystemColors.WindowText;
			this.grid1._SetGridHeight = 520;
			this.grid1._SetGridLeft = 0;
			this.grid1._SetGridReadOnly = false;
			this.grid1._SetGridTop = 0;
			this.grid1._SetGridVisible = true;
			this.grid1._SetGridWidth = 484;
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
			this.grid1.Size = new System.Drawing.Size(484, 520);
			this.grid1.TabIndex = 0;
			this.grid1.Tag = "";
			// 
			// splitter1
			// 
			this.splitter1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.splitter1.Dock = System.Windows.Forms.DockStyle.Right;
			this.splitter1.Location = new System.Drawing.Point(484, 0);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(12, 520);
			this.splitter1.TabIndex = 1;
			this.splitter1.TabStop = false;
			// 
			// panel7
			// 
			this.panel7.Controls.Add(this.chart2);
			this.panel7.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel7.Location = new System.Drawing.Point(496, 0);
			this.panel7.Name = "panel7";
			this.panel7.Size = new System.Drawing.Size(480, 520);
			this.panel7.TabIndex = 0;
			// 
			// chart2
			// 
			this.chart2.BackColor = System.Drawing.Color.WhiteSmoke;
			this.chart2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.chart2.Location = new System.Drawing.Point(0, 0);
			this.chart2.Name = "chart2";
			this.chart2.Size = new System.Drawing.Size(480, 520);
			this.chart2.TabIndex = 1;
			this.chart2.TabStop = false;
			// 
			// ExpectCriticalStockOfMixCC
			// 
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Name = "ExpectCriticalStockOfMixCC";
			this.helpProvider1.SetShowHelp(this, true);
			this.Size = new System.Drawing.Size(976, 568);
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.panel5.ResumeLayout(false);
			this.panel6.ResumeLayout(false);
			this.panel7.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		/// <summary>
		/// Loads the list and fills the grid and the chart; if coh returns null, the previous list,
		/// grid and chart stay as they were. A DataValidatingException, whether thrown directly or
		/// as the inner exception, is shown as a translated message; any other exception is logged
		/// and shown in a message box.
		/// </summary>
		public void setData()
		{
			try
			{
				setupHelpProvider();

				isEditing=true;

				doInheritedWork();

				ExpectedCriticalStockOfMixList_Adv cl=coh.getExpectedCriticalStockOfMix();
				if (cl!=null)
				{
					entityHolder.M_expectedCriticalStockOfMixList_Adv=cl;

					buildGrid(grid1);
					drawChart();
				}
			}
			catch(Exception e)
			{
				if(e is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException) 
				{
					// If the exception is a DataValidatingException, it has already been validated. So, just show a message.
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				} 
				else if(e.InnerException != null && e.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException) 
				{
					// The inner exception is a DataValidatingException, it has already been validated. So, just show a message.
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				} 
				else 
				{
					// Try to log and show a message
					GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
					MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			finally
			{
				// Reset in finally so that a failed load cannot leave saving blocked for good.
				isEditing=false;
			}

		}
		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged (e);
            // Before the start form is loaded, visibility changes neither save settings nor move
            // the focus.
            if (coh.StartFormIsLoaded)
            {
                if (!this.Visible)
                {
                    // Hiding stores the layout, so column changes survive closing through
                    // btnClose, which only hides the control.
                    saveGridSettings();
                }
                else
                {
                    grid1.Focus();
                }
            }
		}

		private void saveGridSettings()
		{
			try
			{
				// Skips the save while setData runs, and also when there is no grid, no coh or no
				// user to write to.
				if (isEditing==false && grid1!=null && coh!=null && coh.getUser()!=null)
				{				
					gridSettings=grid1._getAllColumnSettings();
					// The layout string is put on the user entity, which is then sent on as an
					// UPDATED user change.
					coh.getUser().Guisettings_expectcriticalstockofmix=gridSettings;
					this.sendChangedUserData(EntityType.USER, coh.getUser(), Status.UPDATED);
				}
			}
			catch(Exception e)
			{
				if(e is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException) 
				{
					// If the exception is a DataValidatingException, it has already been validated. So, just show a message.
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				} 
				else if(e.InnerException != null && e.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException) 
				{
					// The inner exception is a DataValidatingException, it has already been validated. So, just show a message.
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				} 
				else 
				{
					// Try to log and show a message
					GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
					MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Rebuilds the chart on each call: every list entry becomes one bar that starts at 0, ends
		/// at the whole number of days from now to its Date, and is labelled with its MixId. Locks
		/// this so that two calls cannot fill the chart at the same time.
		/// </summary>
		private void drawChart()
		{
			lock(this)
			{
				try
				{
					chart2.chartfx.ClearData(SoftwareFX.ChartFX.ClearDataFlag.AllData);
					TitleDockable td;
					td = new TitleDockable();
					td.Font=new Font("Arial",(float)9.75,System.Drawing.FontStyle.Bold,GraphicsUnit.Point,((byte)(0)));
					td.TextColor = System.Drawing.Color.Black;
					// ClearData(AllData) above also removed the previous title, so each call shows
					// one.
					chart2.chartfx.Titles.AddRange(new TitleDockable[] {td});
                    td.Text=coh.getConstText(Lanrarex.Ixvario.PDBServer.BusinessEntities.CLIENT_LANGUAGE.EXPECTCRITICALSTOCKOFMIXCC_Chart_Title,ClientObjectHolder.Instance.getUser().Language);
                    chart2.chartfx.AxisY.Title.Text=coh.getConstText(Lanrarex.Ixvario.PDBServer.BusinessEntities.CLIENT_LANGUAGE.EXPECTCRITICALSTOCKOFMIXCC_yaxix_Title,ClientObjectHolder.Instance.getUser().Language);
                    chart2.chartfx.AxisX.Title.Text=coh.getConstText(Lanrarex.Ixvario.PDBServer.BusinessEntities.CLIENT_LANGUAGE.EXPECTCRITICALSTOCKOFMIXCC_xaxix_Title,ClientObjectHolder.Instance.getUser().Language);
					chart2.chartfx.Gallery=SoftwareFX.ChartFX.Gallery.Gantt;
					// Values holds the bar ends and IniValues the bar starts, one series each;
					// each OpenData here is paired with a CloseData after the loop.
					chart2.chartfx.OpenData(SoftwareFX.ChartFX.COD.Values,1,-1);
					chart2.chartfx.OpenData(SoftwareFX.ChartFX.COD.IniValues,1,-1);
					chart2.chartfx.AxisY.LabelsFormat.Format=SoftwareFX.ChartFX.AxisFormat.None;
					chart2.chartfx.AxisY.LabelsFormat.CustomFormat="0";
					// Y labels are whole numbers every 10 steps, over the fixed range 0 to
					// ChartDataCount that is set once the data is closed.
					chart2.chartfx.AxisY.Step=10;
					int iScaleMixCount=0;
					// Upper bound of the Y axis, so bars longer than 120 days run past the top.
					int ChartDataCount=120;

				    // The list is locked while it is read, so the counts and indexes stay
				    // consistent during the loop.
				    lock(EntityHolder.Instance.M_expectedCriticalStockOfMixList_Adv)
					{
					for(int i=0;i<entityHolder.M_expectedCriticalStockOfMixList_Adv.Count;i++)
					{
						ExpectedCriticalStockOfMix ecom=entityHolder.M_expectedCriticalStockOfMixList_Adv[i];
						// TimeSpan.Days truncates toward zero: a Date 2 days 20 hours ahead gives
						// 2, one 12 hours ahead or 12 hours past gives 0, and one 1.5 days past
						// gives -1.
						TimeSpan tspan=ecom.Date.Subtract(DateTime.Now);
						int iDays=tspan.Days;
                        chart2.chartfx.IniValue[0, iScaleMixCount] = 0;
						chart2.chartfx.Value[0,iScaleMixCount]=iDays;
						chart2.chartfx.Legend[iScaleMixCount]=ecom.MixId.ToString();
						iScaleMixCount++;
					}
					}
                    // With 1 to 7 mixes, the remaining slots up to index 7 get 1e108 as both start
                    // and end, so the series has 8 points; for example, 3 mixes fill indexes 3 to
                    // 7. With 0 mixes, or with 8 or more, nothing is added.
                    if (iScaleMixCount < 8 && iScaleMixCount>0)
					{
                        for (int i = iScaleMixCount; i < 8; i++)
					   {
                            chart2.chartfx.IniValue[0, i] = 1e108;
                            chart2.chartfx.Value[0, i] = 1e108;
					    }
					}
					chart2.chartfx.CloseData(SoftwareFX.ChartFX.COD.Values);
					chart2.chartfx.CloseData(SoftwareFX.ChartFX.COD.IniValues);

					chart2.chartfx.Border=true;
					chart2.chartfx.BorderEffect=BorderEffect.Raised;
					chart2.chartfx.Grid=ChartGrid.Horizontal;
					chart2.chartfx.MultipleColors=true;
					chart2.chartfx.AxisY.Min=0;
					chart2.chartfx.AxisY.Max=ChartDataCount;
				}
				catch(Exception e)
				{
					if(e is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException) 
					{
						// If the exception is a DataValidatingException, it has already been validated. So, just show a message.
						GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
					} 
					else if(e.InnerException != null && e.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException) 
					{
						// The inner exception is a DataValidatingException, it has already been validated. So, just show a message.
						GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
					} 
					else 
					{
						// Try to log and show a message
						GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
						MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
			}
		}

		/// <summary>
		/// Binds the shared list to the given grid and applies the column setup and the user's
		/// saved layout. The list is reloaded from coh first if it is missing or empty.
		/// </summary>
		public void buildGrid(Grid grid)
		{
			try
			{
				doInheritedWork(false);
				
				if(entityHolder.M_expectedCriticalStockOfMixList_Adv==null||entityHolder.M_expectedCriticalStockOfMixList_Adv.Count<1)
				{
					ExpectedCriticalStockOfMixList_Adv cl=this.coh.getExpectedCriticalStockOfMix();
					if (cl!=null)
					{
						entityHolder.M_expectedCriticalStockOfMixList_Adv=cl;
					}
				}

				// Check if it is necessary to save last grid settings.
				if(grid.gridControl1.CurrentRow != null && grid.gridControl1.CurrentRow is Xceed.Grid.CellRow) 
				{
					// Save last edit in the grid:
					try 
					{
						((Xceed.Grid.CellRow)grid.gridControl1.CurrentRow).EndEdit();
					}
					catch 
					{
						((Xceed.Grid.CellRow)grid.gridControl1.CurrentRow).CancelEdit();
					}
				}
				// The current row's edit has just been committed, or cancelled if committing
				// threw, before this save; inside setData the save is skipped because isEditing is
				// true.
				this.saveGridSettings();

				if(entityHolder != null)
				{
					// All column changes up to _endInit are made inside this _beginInit/_endInit
					// bracket.
					grid._beginInit();
					grid._SetDataSource(entityHolder.M_expectedCriticalStockOfMixList_Adv);

					ArrayList removeColumnsAL = new ArrayList();
					removeColumnsAL.AddRange( new string[] { "Id" });
					// Id is removed from the visible columns.
					grid._RemoveColumns(removeColumnsAL);

					ArrayList positionAL = new ArrayList();
					positionAL.AddRange( new string[] { "MixId ", "MixName", "Date" });
					grid._setColumnPosition(positionAL);

					if(grid.gridControl1.Columns["Date"]!=null)
					{
						// The Date column is shown in year-month-day form, but only if the bound
						// data produced that column.
						grid.gridControl1.Columns["Date"].CellViewer=new Lanrarex.Ixvario.UI.Grid.DateTimeViewer(Lanrarex.Ixvario.UI.Grid.DATE_TIME_VIEWER_FORMAT.YMD); 
					}

					// MixId serves as the row id column.
					grid._SetIdColumn("MixId");
					grid.ContextMenuLanguageAL=getGridContextLanguage();

					// Widths are optimized first, so the user's saved settings, applied next, are
					// laid on top of the computed widths.
					grid._optimizeColumnWidth();
					grid._setAllGridSettings(coh.getUser().Guisettings_expectcriticalstockofmix);
					grid._setupLanguageOnGrid(hashLanguage);
					// The grid is made read-only after the saved settings are applied.
					grid._SetGridReadOnly=true;
					grid._endInit();

					grid.Update();
					grid.Refresh();

				}
			}
			catch(Exception e)
			{
				if(e is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException) 
				{
					// If the exception is a DataValidatingException, it has already been validated. So, just show a message.
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				} 
				else if(e.InnerException != null && e.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException) 
				{
					// The inner exception is a DataValidatingException, it has already been validated. So, just show a message.
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				} 
				else 
				{
					// Try to log and show a message
					GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
					MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}
		private void btnClose_Click(object sender, System.EventArgs e)
		{
			// Hiding raises OnVisibleChanged, which saves the column layout once the start form is
			// loaded.
			Hide();
		}
	}
}
