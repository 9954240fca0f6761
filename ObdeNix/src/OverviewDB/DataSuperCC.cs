/*
 * Shows overview results for one view type (feeding, dead animals, pH, temperature or water) as a
 * grid on the left and a line chart on the right. setData reads the cached result and search
 * parameters from OverviewDatabaseCommunicator. fillList flattens them into dataSourceList for the
 * grid and into keyed rows in chartList for the chart. fillGrid then binds and groups the grid,
 * and fillChart draws one series per row. fillChart also rebuilds xValueList, which lets a click
 * on a point open that day's hourly values through fillClockChart; another click returns to the
 * daily chart. The grid's column layout is stored per view type on the user object and sent in the
 * background, and the print button passes the exported chart and the grid rows to a report
 * preview.
 */
using System;
using System.IO;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Lanrarex.Ixvario.UI.Util;
using Lanrarex.Ixvario.UI.ComInterface;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.OverviewDB.SharedClasses;
using Lanrarex.Ixvario.UI.Grid;
using Lanrarex.Ixvario.UI.Chart;
using Lanrarex.Ixvario.UI.FarmDatabase;

namespace Lanrarex.Ixvario.UI.OverviewDB
{
	/// <summary>  
	/// Base control showing overview data in a grid and a chart
	/// </summary>
	public class DataSuperCC : System.Windows.Forms.UserControl
	{
		protected System.Windows.Forms.Panel pnlLeft;
		protected System.Windows.Forms.Splitter splitter1;
		protected System.Windows.Forms.Panel pnlLeftFill;
		protected System.Windows.Forms.Panel pnlFill;
		protected System.Windows.Forms.Panel pnlChart;
		protected Chart.Chart chart1;
		protected System.Windows.Forms.Panel panel2;
		/// <summary>
		/// comboType picks the feed measure (FEED_VIEW), comboSort picks total or per-pig values
		/// (SORT_TYPE) and comboDeadSort picks sum or percentage for dead animals (DEAD_VIEW). All
		/// three are filled in the constructor and start hidden.
		/// </summary>
		protected System.Windows.Forms.ComboBox comboType;
		protected System.Windows.Forms.ComboBox comboSort;
		private Xceed.Editors.WinButton btnPrint;
		/// <summary>
		/// Backing field for Type. It decides which result lists fillList reads, whether clock
		/// values are averaged or summed, which user setting fillGrid and saveGridSettings use, and
		/// which language keys name the chart axes.
		/// </summary>
		protected VIEW_TYPE type;
		public VIEW_TYPE Type
		{
			get { return type; }
			set { type = value; }
		}
		protected Grid.Grid grid1;
		/// <summary>
		/// Client holder singleton. It is assigned only when not in design mode, and fillGrid,
		/// saveGridSettings and btnPrint_Click read the current user through it.
		/// </summary>
		protected ClientObjectHolder coh;
		/// <summary>
		/// Snapshot taken by fillList. getCurrentSearchType, getDates and addSectionsToChartList
		/// read lastSearchParams, so fillList must run before them, and getCurrentSearchType reads
		/// its Groups and Sections counts directly.
		/// </summary>
		protected FarmOverviewResult lastResult;
		protected FarmOverviewSearchParams lastSearchParams;
        protected System.Windows.Forms.ComboBox comboDeadSort;
        private NineRays.Reporting.Components.ReportGenerator reportGenerator1;
        private System.ComponentModel.IContainer components;

		/// <summary>
		/// True while the hourly drill-down chart is shown. fillChart clears it and fillClockChart
		/// sets it, and chartfx_MouseDown uses it to decide whether a click drills down or goes
		/// back.
		/// </summary>
		protected bool showClockValuesInChart;
		/// <summary>
		/// Flat rows for the grid. chartList holds one keyed row per chart series, and xValueList
		/// maps chart point indexes to those keys.
		/// </summary>
		protected ArrayList dataSourceList = new ArrayList();
		protected ArrayList chartList = new ArrayList();
		/// <summary>
		/// Filled by getDates with DateTime values or by getGroupDays with int GroupDay values, to
		/// match the key type of the chart rows.
		/// </summary>
		protected ArrayList xValueList = new ArrayList();
		/// <summary>
		/// Per-form language table, loaded in DataSuperCC_Load. addGroups and addGroupsToChartList
		/// read the "Group" and "RefGroup" labels from it, whereas fillChart and the constructor
		/// use OverviewDBMain.hashLanguage. Before Load this table is empty, so a label built from
		/// it reads as a space followed by the id.
		/// </summary>
		protected Hashtable hashLanguage = new Hashtable();
		public DataSuperCC()
		{
			InitializeComponent();
            // The handler is attached to the inner chartfx object, so it receives ChartFX hit
            // information such as HitType, Series and Point.
            this.chart1.chartfx.MouseDown +=new SoftwareFX.ChartFX.MouseEventHandlerX(chartfx_MouseDown);
            if (!this.DesignMode)
            {
                coh = ClientObjectHolder.Instance;
            }
            // The combos start hidden; comboSort.Visible later decides whether per-pig division
            // applies in fillChart.
            this.comboType.DataSource = coh.buildDictionaryEntryListWithEnums(typeof(FEED_VIEW), OverviewDBMain.hashLanguage);
            this.comboType.ValueMember = "Key";
            this.comboType.DisplayMember = "Value";
            this.comboType.Visible = false;
            this.comboSort.DataSource = coh.buildDictionaryEntryListWithEnums(typeof(SORT_TYPE), OverviewDBMain.hashLanguage);
            this.comboSort.ValueMember = "Key";
            this.comboSort.DisplayMember = "Value";
            this.comboSort.Visible = false;
            this.comboDeadSort.DataSource = coh.buildDictionaryEntryListWithEnums(typeof(DEAD_VIEW), OverviewDBMain.hashLanguage);
            this.comboDeadSort.ValueMember = "Key";
            this.comboDeadSort.DisplayMember = "Value";
            this.comboDeadSort.Visible = false;
            // Sets up a flat, unstacked line chart with a series legend docked top right, x labels
            // turned 90 degrees and point highlighting.
            this.chart1.chartfx.Gallery = SoftwareFX.ChartFX.Gallery.Lines;
            this.chart1.chartfx.Chart3D = false;
            this.chart1.chartfx.Stacked = SoftwareFX.ChartFX.Stacked.None;
            this.chart1.chartfx.SerLegBox = true;
            this.chart1.chartfx.SerLegBoxObj.Alignment =SoftwareFX.ChartFX.ToolAlignment.Near;
            this.chart1.chartfx.LegendBoxObj.AutoSize = true;
            this.chart1.chartfx.SerLegBoxObj.Docked = SoftwareFX.ChartFX.Docked.TopRight;
            this.chart1.chartfx.AxisX.LabelAngle = 90;
            this.chart1.chartfx.TipMask = "%s: (%l: %v)";
            this.chart1.chartfx.Highlight.Enabled = true;
		}
		/// <summary>
		/// Disposes the designer container, which owns reportGenerator1. Child controls are
		/// disposed by the base class.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Code from Visual Studio
		/// <summary>
		/// Designer layout: a 300-pixel left panel holding the grid, a 7-pixel splitter, and a fill
		/// panel with the chart above a 32-pixel bottom bar. comboSort and comboDeadSort are both
		/// placed at (6,4), so they overlap if both are visible. The report template is loaded from
		/// resources, and the Load and VisibleChanged handlers are wired here.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DataSuperCC));
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.pnlLeftFill = new System.Windows.Forms.Panel();
            this.grid1 = new Lanrarex.Ixvario.UI.Grid.Grid();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.pnlFill = new System.Windows.Forms.Panel();
            this.pnlChart = new System.Windows.Forms.Panel();
            this.chart1 = new Lanrarex.Ixvario.UI.Chart.Chart();
            this.panel2 = new System.Windows.Forms.Panel();
            this.comboSort = new System.Windows.Forms.ComboBox();
            this.btnPrint = new Xceed.Editors.WinButton();
            this.comboType = new System.Windows.Forms.ComboBox();
            this.reportGenerator1 = new NineRays.Reporting.Components.ReportGenerator(this.components);
            this.comboDeadSort = new System.Windows.Forms.ComboBox();
            this.pnlLeft.SuspendLayout();
            this.pnlLeftFill.SuspendLayout();
            this.pnlFill.SuspendLayout();
            this.pnlChart.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlLeft
            // 
            this.pnlLeft.Controls.Add(this.pnlLeftFill);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(300, 384);
            this.pnlLeft.TabIndex = 0;
            // 
            // pnlLeftFill
            // 
            this.pnlLeftFill.Controls.Add(this.grid1);
            this.pnlLeftFill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLeftFill.Location = new System.Drawing.Point(0, 0);
            this.pnlLeftFill.Name = "pnlLeftFill";
            this.pnlLeftFill.Size = new System.Drawing.Size(300, 384);
            this.pnlLeftFill.TabIndex = 0;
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
            this.grid1._SetGridFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grid1._SetGridForeColor = System.Drawing.SystemColors.WindowText;
            this.grid1._SetGridHeight = 384;
            this.grid1._SetGridLeft = 0;
            this.grid1._SetGridReadOnly = false;
            this.grid1._SetGridTop = 0;
            this.grid1._SetGridVisible = true;
            this.grid1._SetGridWidth = 300;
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
            this.grid1.Size = new System.Drawing.Size(300, 384);
            this.grid1.TabIndex = 0;
            this.grid1.Tag = "";
            // 
            // splitter1
            // 
            this.splitter1.BackColor = System.Drawing.Color.MediumSeaGreen;
            this.splitter1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitter1.Location = new System.Drawing.Point(300, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(7, 384);
            this.splitter1.TabIndex = 1;
            this.splitter1.TabStop = false;
            // 
            // pnlFill
            // 
            this.pnlFill.Controls.Add(this.pnlChart);
            this.pnlFill.Controls.Add(this.panel2);
            this.pnlFill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFill.Location = new System.Drawing.Point(307, 0);
            this.pnlFill.Name = "pnlFill";
            this.pnlFill.Size = new System.Drawing.Size(501, 384);
            this.pnlFill.TabIndex = 2;
            // 
            // pnlChart
            // 
            this.pnlChart.Controls.Add(this.chart1);
            this.pnlChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlChart.Location = new System.Drawing.Point(0, 0);
            this.pnlChart.Name = "pnlChart";
            this.pnlChart.Size = new System.Drawing.Size(501, 352);
            this.pnlChart.TabIndex = 1;
            // 
            // chart1
            // 
            this.chart1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chart1.Location = new System.Drawing.Point(0, 0);
            this.chart1.Name = "chart1";
            this.chart1.Size = new System.Drawing.Size(501, 352);
            this.chart1.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.Control;
            this.panel2.Controls.Add(this.comboDeadSort);
            this.panel2.Controls.Add(this.comboSort);
            this.panel2.Controls.Add(this.btnPrint);
            this.panel2.Controls.Add(this.comboType);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 352);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(501, 32);
            this.panel2.TabIndex = 3;
            // 
            // comboSort
            // 
            this.comboSort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboSort.Location = new System.Drawing.Point(6, 4);
            this.comboSort.Name = "comboSort";
            this.comboSort.Size = new System.Drawing.Size(144, 21);
            this.comboSort.TabIndex = 2;
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrint.ButtonType = new Xceed.Editors.ButtonType(((Xceed.Editors.ButtonBackgroundImageType)(1)), ((Xceed.Editors.ButtonImageType)(33)));
            this.btnPrint.Location = new System.Drawing.Point(464, 4);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(32, 23);
            this.btnPrint.TabIndex = 1;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // comboType
            // 
            this.comboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboType.Location = new System.Drawing.Point(160, 4);
            this.comboType.Name = "comboType";
            this.comboType.Size = new System.Drawing.Size(144, 21);
            this.comboType.TabIndex = 0;
            // 
            // reportGenerator1
            // 
            this.reportGenerator1.DataSources = new NineRays.Reporting.Components.ObjectPointerCollection(new string[0], new object[0]);
            this.reportGenerator1.Template = ((NineRays.Reporting.DOM.Document)(resources.GetObject("reportGenerator1.Template")));
            // 
            // comboDeadSort
            // 
            this.comboDeadSort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboDeadSort.Location = new System.Drawing.Point(6, 4);
            this.comboDeadSort.Name = "comboDeadSort";
            this.comboDeadSort.Size = new System.Drawing.Size(144, 21);
            this.comboDeadSort.TabIndex = 3;
            // 
            // DataSuperCC
            // 
            this.Controls.Add(this.pnlFill);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.pnlLeft);
            this.Name = "DataSuperCC";
            this.Size = new System.Drawing.Size(808, 384);
            this.VisibleChanged += new System.EventHandler(this.DataSuperCC_VisibleChanged);
            this.Load += new System.EventHandler(this.DataSuperCC_Load);
            this.pnlLeft.ResumeLayout(false);
            this.pnlLeftFill.ResumeLayout(false);
            this.pnlFill.ResumeLayout(false);
            this.pnlChart.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
		/// <summary>
		/// Flattens every day result into a single grid row labelled with the localized group
		/// prefix and the group id.
		/// </summary>
		private void addGroups(ArrayList groupList)
		{
			// Each result is tested against all three wrapper types in turn, so a result of
			// another type adds no row. Clock results are not merged here: every hourly entry
			// becomes its own grid row, unlike in the chart, where they are merged per day.
			foreach (ResultGroup resultGroup in groupList)
			{
                foreach (DayResult dayResult in resultGroup.Values)
				{
					if (dayResult is DayFeedingResult)
					{
                        dataSourceList.Add(new WrapperDayFeedingResult(resultGroup.Id, hashLanguage["Group"]+" "+resultGroup.Id, (DayFeedingResult)dayResult));
					}
					if (dayResult is DayDeadResult)
					{
                        dataSourceList.Add(new WrapperDayDeadResult(resultGroup.Id, hashLanguage["Group"]+" " + resultGroup.Id, (DayDeadResult)dayResult));
					}
                    if (dayResult is DayClockResult)
					{
                        dataSourceList.Add(new WrapperDayClockResult(resultGroup.Id, hashLanguage["Group"]+" " + resultGroup.Id, (DayClockResult)dayResult));
					}
				}
			}
		}

		/// <summary>
		/// Same as addGroups, but labelled with the section name.
		/// </summary>
		private void addSections(ArrayList sectionList)
		{
			// Rows are added in section order and then value order. The Id is the section id and
			// the label is the section name, with no language prefix.
			foreach (ResultSection resultSection in sectionList)
			{
                foreach (DayResult dayResult in resultSection.Values)
				{
					if (dayResult is DayFeedingResult)
					{
                        dataSourceList.Add(new WrapperDayFeedingResult(resultSection.Id, resultSection.Name, (DayFeedingResult)dayResult));
					}
					if (dayResult is DayDeadResult)
					{
                        dataSourceList.Add(new WrapperDayDeadResult(resultSection.Id, resultSection.Name, (DayDeadResult)dayResult));
					}
                    if (dayResult is DayClockResult)
					{
                        dataSourceList.Add(new WrapperDayClockResult(resultSection.Id, resultSection.Name, (DayClockResult)dayResult));
					}
				}
			}
		}

		/// <summary>
		/// Builds one SortedList per series, keyed by GroupDay, holding wrapper objects or gap
		/// placeholders.
		/// </summary>
		private void addGroupsToChartList(ArrayList groupList)
		{
			SortedList row = null;

			// minDay uses -1 for "no day seen yet", and maxDay starts at 0. Both span the actual
			// and reference data of every group. For example, groups with days 3 to 7 and 5 to 9
			// give minDay 3 and maxDay 9, and gap filling then adds the missing keys from 3 to 8.
			int minDay = -1;
            int maxDay = 0;
			foreach (ResultGroup resultGroup in groupList)
			{
				// The row is added before it is filled and removed again further down if it stays
				// empty.
				row = new SortedList();
				chartList.Add(row);
				
				// State for the current clock run: lastDr is the run's first entry, sum and rows
				// accumulate Val and the entry count, and rawValuesList collects the raw entries
				// that the wrapper keeps for drill-down.
				DayClockResult lastDr = null;
				double sum = 0;
				int rows = 0;
				ArrayList rawValuesList = null;
                foreach (DayResult dayResult in resultGroup.Values)
				{
					if (minDay == -1)
					{
						minDay = dayResult.GroupDay;
					}
					else
					{
						minDay = minDay > dayResult.GroupDay ? dayResult.GroupDay : minDay;
					}
					maxDay = maxDay < dayResult.GroupDay ? dayResult.GroupDay : maxDay;

					// Feeding and dead results are keyed by GroupDay through the indexer, so a
					// second result for the same day replaces the first instead of throwing.
					if (dayResult is DayFeedingResult)
					{
                        row[dayResult.GroupDay] = new WrapperDayFeedingResult(resultGroup.Id, hashLanguage["Group"]+" " + resultGroup.Id, (DayFeedingResult)dayResult);
					}
					
					if (dayResult is DayDeadResult)
					{
                        row[dayResult.GroupDay] = new WrapperDayDeadResult(resultGroup.Id, hashLanguage["Group"] + " " + resultGroup.Id, (DayDeadResult)dayResult);
					}

                    if (dayResult is DayClockResult)
					{
						// A new run starts on the first clock entry or when GroupDay changes. The
						// finished run is written under its own day before the accumulators are
						// reset.
						if (lastDr == null || lastDr.GroupDay != dayResult.GroupDay)
						{
							if (lastDr != null)
							{
								// Clock values arrive as several entries per day. Consecutive
								// entries with the same GroupDay are merged into one chart point:
								// averaged for temperature and pH, summed otherwise. Readings 20,
								// 22 and 24 on day 5 give 22 for temperature but 66 for water.
								// Only consecutive runs merge, so the values must come ordered by
								// GroupDay; a later run for the same day overwrites the earlier
								// point.
								if (Type == VIEW_TYPE.TEMPERATURE || Type == VIEW_TYPE.PH)
								{
									sum /= rows;
								}
                                // The wrapper takes its Id, day and other fields from the first
                                // entry of the run, with the merged value and the raw list passed
                                // in alongside.
                                row[lastDr.GroupDay] = new WrapperDayClockResult(resultGroup.Id, hashLanguage["Group"] + " " + resultGroup.Id, (DayClockResult)lastDr, sum, rawValuesList);
							}

							sum = 0;
							rows = 0;
							rawValuesList = new ArrayList();
							lastDr = (DayClockResult)dayResult;
						}

						// Every clock entry, including the first of a run, is added to the running
						// sum, the count and the raw list.
						sum += ((DayClockResult)dayResult).Val;
						rows++;
						rawValuesList.Add((DayClockResult)dayResult);
					}
				}
				
				// The last day's run is still open when the loop ends and has to be flushed here,
				// or the final day would be missing from the chart.
				if (lastDr != null)
				{
					if (Type == VIEW_TYPE.TEMPERATURE || Type == VIEW_TYPE.PH)
					{
						sum /= rows;
					}
                    row[lastDr.GroupDay] = new WrapperDayClockResult(resultGroup.Id, hashLanguage["Group"]+" " + resultGroup.Id, (DayClockResult)lastDr, sum, rawValuesList);
				}

				// ArrayList.Remove finds this row by reference, so only the row just built is
				// dropped.
				if (row.Count == 0)
				{
					chartList.Remove(row);
				}

				// Clears the run state so the reference pass does not continue a run from the
				// actual values.
				lastDr = null;
				sum = 0;
				rows = 0;
				rawValuesList = null;

				// Each group adds a second series built from its reference data, so chartList
				// holds up to two rows per group (actual, then reference). Rows left empty are
				// dropped, so row positions do not map back to group positions.
				row = new SortedList();
				chartList.Add(row);
                // The reference series reuses the same merge rules but labels its rows with the
                // "RefGroup" text, so the legend tells the two apart.
                foreach (DayResult dayResult in resultGroup.ReferenceData.Values)
				{
					if (minDay == -1)
					{
						minDay = dayResult.GroupDay;
					}
					else
					{
						minDay = minDay > dayResult.GroupDay ? dayResult.GroupDay : minDay;
					}
					maxDay = maxDay < dayResult.GroupDay ? dayResult.GroupDay : maxDay;

					if (dayResult is DayFeedingResult)
					{
						row[dayResult.GroupDay] = new WrapperDayFeedingResult(resultGroup.Id, hashLanguage["RefGroup"] + " " + resultGroup.Id, (DayFeedingResult)dayResult);
					}
					
					if (dayResult is DayDeadResult)
					{
						row[dayResult.GroupDay] = new WrapperDayDeadResult(resultGroup.Id, hashLanguage["RefGroup"] + " " + resultGroup.Id, (DayDeadResult)dayResult);
					}

					if (dayResult is DayClockResult)
					{
						if (lastDr == null || lastDr.GroupDay != dayResult.GroupDay)
						{
							if (lastDr != null)
							{
								if (Type == VIEW_TYPE.TEMPERATURE || Type == VIEW_TYPE.PH)
								{
									sum /= rows;
								}
								row[lastDr.GroupDay] = new WrapperDayClockResult(resultGroup.Id, hashLanguage["RefGroup"] + " " + resultGroup.Id, (DayClockResult)lastDr, sum, rawValuesList);
							}

							sum = 0;
							rows = 0;
							rawValuesList = new ArrayList();
							lastDr = (DayClockResult)dayResult;
						}
						sum += ((DayClockResult)dayResult).Val;
						rows++;
						rawValuesList.Add((DayClockResult)dayResult);
					}
				}
				
				if (lastDr != null)
				{
					if (Type == VIEW_TYPE.TEMPERATURE || Type == VIEW_TYPE.PH)
					{
						sum /= rows;
					}
					row[lastDr.GroupDay] = new WrapperDayClockResult(resultGroup.Id, hashLanguage["RefGroup"] + " " + resultGroup.Id, (DayClockResult)lastDr, sum, rawValuesList);
				}

				if (row.Count == 0)
				{
					chartList.Remove(row);
				}
			}

            //Fix empty days...			
			foreach (SortedList row2 in chartList)
			{
				// Missing days get an empty-string placeholder so every row shares the same keys;
				// getGroupDays reads the x-axis from the first row only. The loop stops before
				// maxDay, so maxDay itself is not filled. fillChart plots placeholders as 0 for
				// dead animals and as the 1E108 gap value otherwise.
				for (int i = minDay; i < maxDay; i++)
				{
					// Keys that already hold data are left alone, so only true gaps get the
					// empty-string placeholder.
					if (!row2.ContainsKey(i))
					{
						row2.Add(i, "");
					}
				}
			}
		}

		/// <summary>
		/// Builds one SortedList per section, keyed by date within the search range.
		/// </summary>
		private void addSectionsToChartList(ArrayList sectionList)
		{
			// TimeSpan.Days counts whole days only. For example, From at 10:00 on one day and To
			// at 08:00 two days later is 46 hours, which gives 1.
			int NrOfDays = (lastSearchParams.To - lastSearchParams.From).Days;
			DateTime minimumDate = lastSearchParams.From;

			SortedList row = null;

			// The loop index is declared outside the section loop and reset by each pre-fill loop.
			int ih = 0;
			foreach (ResultSection resultSection in sectionList)
			{
				row = new SortedList();
				// Every section row is pre-filled with one int 0 per day from From up to, but not
				// including, To. For example, From = day 1 and To = day 8 gives 7 keys. This
				// matches the count of x labels from getDates. A result whose Date is not one of
				// these keys adds an extra key and shifts the row against the labels.
				for (ih = 0; ih < NrOfDays; ih++)
				{
					// The int 0 placeholders are not wrapper objects. fillChart plots them as 0
					// for dead animals and as the 1E108 gap value for other types, and
					// chartfx_MouseDown ignores them.
					row.Add(minimumDate.AddDays(ih), 0);
				}
				chartList.Add(row);

				// lastDr is typed DayResult here and cast to DayClockResult when the wrapper is
				// built.
				DayResult lastDr = null;
				double sum = 0;
				int rows = 0;
				ArrayList rawValuesList = null;
				foreach (DayResult dayResult in resultSection.Values)
				{
					if (dayResult is DayFeedingResult)
					{
						// Feeding and dead results overwrite the zero placeholder for their date,
						// or a result already stored for that date.
						row[dayResult.Date] = new WrapperDayFeedingResult(resultSection.Id, resultSection.Name, (DayFeedingResult)dayResult);
					}

					if (dayResult is DayDeadResult)
					{
						row[dayResult.Date] = new WrapperDayDeadResult(resultSection.Id, resultSection.Name, (DayDeadResult)dayResult);
					}

					if (dayResult is DayClockResult)
					{
						// Same per-day merge as for groups, keyed on Date instead of GroupDay;
						// temperature and pH are averaged, other types summed. Unlike the group
						// version, empty section rows stay in chartList.
						if (lastDr == null || lastDr.Date != dayResult.Date)
						{
							if (lastDr != null)
							{
								if (Type == VIEW_TYPE.TEMPERATURE || Type == VIEW_TYPE.PH)
								{
									sum /= rows;
								}
								row[lastDr.Date] = new WrapperDayClockResult(resultSection.Id, resultSection.Name, (DayClockResult)lastDr, sum, rawValuesList);
							}

							sum = 0;
							rows = 0;
							rawValuesList = new ArrayList();
							// The run is keyed by the first entry's Date, so all entries of one
							// date merge into one point.
							lastDr = dayResult;
						}

						// Val from each clock entry is accumulated whether the run is new or
						// continuing, as in the group version.
						sum += ((DayClockResult)dayResult).Val;
						rows++;
						rawValuesList.Add((DayClockResult)dayResult);
					}
				}
				
				// Flushes the final run of the section, which the loop does not write out.
				if (lastDr != null)
				{
					if (Type == VIEW_TYPE.TEMPERATURE || Type == VIEW_TYPE.PH)
					{
						sum /= rows;
					}
					row[lastDr.Date] = new WrapperDayClockResult(resultSection.Id, resultSection.Name, (DayClockResult)lastDr, sum, rawValuesList);
				}
			}
		}

		/// <summary>
		/// Rebuilds the grid and chart source lists from the communicator's cached result for the
		/// current view type.
		/// </summary>
		public void fillList()
		{
			// Both values are read from the communicator singleton on every call, so the control
			// always shows that singleton's latest search.
			lastResult = OverviewDatabaseCommunicator.Instance.LastResult;
			lastSearchParams = OverviewDatabaseCommunicator.Instance.LastSearchParams;

            // With no cached result nothing is cleared, so the grid and chart keep showing the
            // previous data.
            if (lastResult != null && lastSearchParams != null)
            {

                // xValueList is not cleared here. It is rebuilt from these lists when fillChart
                // calls getDates or getGroupDays.
                dataSourceList.Clear();
                chartList.Clear();

                // Type holds one value, so at most one of the branches below runs. Any other view
                // type leaves both lists empty.
                if (Type == VIEW_TYPE.DEAD)
                {
                    // A scale search (neither groups nor sections) takes the else branch, so it
                    // reads the section lists.
                    if (getCurrentSearchType() == SEARCH_TYPE.GROUP)
                    {
                        addGroups(lastResult.DeadGroups);
                        addGroupsToChartList(lastResult.DeadGroups);
                    }
                    else
                    {
                        addSections(lastResult.DeadSections);
                        addSectionsToChartList(lastResult.DeadSections);
                    }
                }
                if (Type == VIEW_TYPE.FEED)
                {
                    if (getCurrentSearchType() == SEARCH_TYPE.GROUP)
                    {
                        addGroups(lastResult.FeedingGroups);
                        addGroupsToChartList(lastResult.FeedingGroups);
                    }
                    else
                    {
                        addSections(lastResult.FeedingSections);
                        addSectionsToChartList(lastResult.FeedingSections);
                    }
                }
                // pH always comes from PhScales through the section path, whatever the search
                // type.
                if (Type == VIEW_TYPE.PH)
                {
                    addSections(lastResult.PhScales);
                    addSectionsToChartList(lastResult.PhScales);
                }
                if (Type == VIEW_TYPE.TEMPERATURE)
                {
                    if (getCurrentSearchType() == SEARCH_TYPE.GROUP)
                    {
                        addGroups(lastResult.TemperatureGroups);
                        addGroupsToChartList(lastResult.TemperatureGroups);
                    }
                    else
                    {
                        addSections(lastResult.TemperatureSections);
                        addSectionsToChartList(lastResult.TemperatureSections);
                    }
                }
                if (Type == VIEW_TYPE.WATER)
                {
                    if (getCurrentSearchType() == SEARCH_TYPE.GROUP)
                    {
                        addGroups(lastResult.WaterGroups);
                        addGroupsToChartList(lastResult.WaterGroups);
                    }
                    else
                    {
                        addSections(lastResult.WaterSections);
                        addSectionsToChartList(lastResult.WaterSections);
                    }
                }
            }
		}

		public void setData()
		{
			// The same null check as in fillList, done before saveGridSettings, so nothing is
			// saved or redrawn while no result is cached.
			if (OverviewDatabaseCommunicator.Instance.LastResult != null && OverviewDatabaseCommunicator.Instance.LastSearchParams != null)
			{
				// Grid settings are saved before fillList and fillGrid rebind the grid, so the
				// user's current column layout is stored rather than replaced by the defaults.
				// The lists are filled before the combos are reset, as a reset redraws the chart.
				saveGridSettings();
				fillList();
                try
                {
                    // Selecting index 0 throws when a combo has no entries. That is ignored so the
                    // data still loads with the remaining selections.
                    this.comboType.SelectedIndex = 0;
                    this.comboSort.SelectedIndex = 0;
                    this.comboDeadSort.SelectedIndex = 0;
                }
                catch { }
				// The grid is bound before the chart is drawn. Both read the lists that fillList
				// has just rebuilt.
				fillGrid();
                fillChart();
			}
		}

		/// <summary>
		/// Used by makeSummaryRow. char counts as numeric here, so a char column would be summed.
		/// Types not listed, such as uint, fall through to the other summary rules.
		/// </summary>
		private bool IsNumericType(Type dataType)
		{
			return (dataType == typeof(int) ||
					dataType == typeof(Int64) ||
					dataType == typeof(byte) ||
					dataType == typeof(char) ||
					dataType == typeof(Decimal) ||
					dataType == typeof(double) ||
					dataType == typeof(Int16) ||
					dataType == typeof(float));
		}

        /// <summary>
        /// Returns the labels as short date strings in the current culture, while xValueList keeps
        /// the matching DateTime keys. When To is not after From, the day count is 0 or negative
        /// and both lists stay empty.
        /// </summary>
        private ArrayList getDates()
        {
            xValueList.Clear();
            // The day count must match the pre-filled keys in addSectionsToChartList, or labels
            // and points no longer line up.
            int NrOfDays = (lastSearchParams.To - lastSearchParams.From).Days;
            DateTime minimumDate = lastSearchParams.From;
            ArrayList alResult = new ArrayList();
            for (int i = 0; i < NrOfDays; i++)
            {
                xValueList.Add(minimumDate.AddDays(i));
                alResult.Add(minimumDate.AddDays(i).ToShortDateString());
            }
            return alResult;
        }

        /// <summary>
        /// Returns the GroupDay keys of the first row as text, in ascending key order, and stores
        /// the int keys in xValueList at the same positions.
        /// </summary>
        private ArrayList getGroupDays()
        {
            xValueList.Clear();
            ArrayList alResult = new ArrayList();
            // Assumes every row has the same keys, which the gap filling in addGroupsToChartList
            // provides. Only called when chartList is not empty.
            foreach (int i in ((SortedList)chartList[0]).Keys)
            {
                xValueList.Add(i);
                alResult.Add(i.ToString());
            }
            return alResult;
        }

        /// <summary>
        /// Called from fillList, fillChart, fillClockChart, fillGrid and the mouse handler, each
        /// time reading the current lastSearchParams.
        /// </summary>
        private SEARCH_TYPE getCurrentSearchType()
        {
            // Groups take precedence over sections; a search with neither is treated as a scale
            // search.
            if (lastSearchParams.Groups.Count > 0)
                return SEARCH_TYPE.GROUP;
            if (lastSearchParams.Sections.Count > 0)
                return SEARCH_TYPE.SECTION;
            return SEARCH_TYPE.SCALE;
        }

		/// <summary>
		/// Draws one line per chartList row using the selected feed, sort and dead-animal options.
		/// </summary>
		protected virtual void fillChart()
		{
            // The local table shadows the field, so axis titles come from the global
            // OverviewDBMain table, not from the per-form table loaded in Load.
            Hashtable hashLanguage = OverviewDBMain.hashLanguage;
            // Drawing the daily chart always leaves drill-down mode, whether it was called from
            // setData or from a click on the hourly chart.
            showClockValuesInChart = false;
            SEARCH_TYPE current = this.getCurrentSearchType();
            try
            {

                // Values, series and titles are cleared first, so when chartList is empty the
                // result is a blank chart rather than stale lines.
                chart1.chartfx.ClearData(SoftwareFX.ChartFX.ClearDataFlag.Values |
                                            SoftwareFX.ChartFX.ClearDataFlag.Series |
                                            SoftwareFX.ChartFX.ClearDataFlag.Titles);
                chart1.chartfx.ResetSeries();
                chart1.chartfx.Legend.Clear();
                chart1.chartfx.Titles.Clear();

                if (chartList.Count > 0)
                {
                    chart1._setHeaderText(this.Text);
                    // The x title key is "X_" followed by the search type name, so group, section
                    // and scale searches can each have their own axis text.
                    chart1._TitleAxisX = Convert.ToString(hashLanguage["X_" + getCurrentSearchType()]);
                    string appendType = "";
                    if (this.type == VIEW_TYPE.FEED)
                        appendType = "_" + this.comboType.SelectedValue;
                    else if (this.type == VIEW_TYPE.DEAD)
                        appendType = "_" + this.comboDeadSort.SelectedValue;
                    // The y title key adds the selected feed measure or dead-animal mode to the
                    // view type, so each chart variant can have its own unit text.
                    chart1._TitleAxisY = Convert.ToString(hashLanguage["Y_" + this.type + appendType]);


                    ArrayList alResult = new ArrayList();
                    ArrayList arSubresult = null;
                    ArrayList valueList;
                    // One legend slot per chartList row. A row made only of placeholders sets no
                    // legend and leaves its slot null.
                    string[] legends = new string[chartList.Count];

                    // Without a visible comboSort, values are always plotted as totals, whatever
                    // that combo holds.
                    SORT_TYPE sortType = SORT_TYPE.TOTAL;
                    if (comboSort.Visible)
                        sortType = (SORT_TYPE)comboSort.SelectedValue;

                    double min = 0, max = 0;
                    bool bFirst = true;
                    for (int j = 0; j < chartList.Count; j++)
                    {
                        // SortedList.Values enumerates in key order, so points run in ascending
                        // GroupDay or Date, matching the label lists.
                        valueList = new ArrayList(((SortedList)chartList[j]).Values);
                        arSubresult = new ArrayList();
                        for (int k = 0; k < valueList.Count; k++)
                        {
                            if (valueList[k] is WrapperDayFeedingResult)
                            {
                                WrapperDayFeedingResult dayResult = ((WrapperDayFeedingResult)valueList[k]);
                                
                                // 1 leaves the value unchanged in total mode. In per-pig mode, Kg
                                // 120 with PigCount 40 plots 3. Values of 0 or below plot as 0 in
                                // either mode.
                                int numberOfSubjects = 1;
                                // Per-pig mode divides by the day's pig count. With no pigs the
                                // divisor is set to 0 and the point is plotted as 0 instead of
                                // dividing by zero.
                                if (sortType == SORT_TYPE.PIG)
                                {
                                    if (dayResult.PigCount > 0)
                                    {
                                        numberOfSubjects = dayResult.PigCount;
                                    }
                                    else
                                    {
                                        numberOfSubjects = 0; 
                                    }
                                }


                                // SelectedValue is cast to FEED_VIEW, and only KG, FEDR and FESV
                                // add a point.
                                if ((FEED_VIEW)comboType.SelectedValue == FEED_VIEW.KG)
                                {
                                    arSubresult.Add(dayResult.Kg > 0 && numberOfSubjects > 0 ? dayResult.Kg / numberOfSubjects : 0);
                                }
                                else if ((FEED_VIEW)this.comboType.SelectedValue == FEED_VIEW.FEDR)
                                {
                                    arSubresult.Add(dayResult.Fedr > 0 && numberOfSubjects > 0 ? dayResult.Fedr / numberOfSubjects : 0);
                                }
                                else if ((FEED_VIEW)comboType.SelectedValue == FEED_VIEW.FESV)
                                {
                                    arSubresult.Add(dayResult.Fesv > 0 && numberOfSubjects > 0 ? dayResult.Fesv / numberOfSubjects : 0);
                                }
                                // Every wrapper in a row carries the same label, so the last one
                                // read sets the series legend.
                                legends[j] = ((WrapperDayFeedingResult)valueList[k]).Name;
                            }
                            else if (valueList[k] is WrapperDayDeadResult)
                            {
                                // SUM plots the dead pig count and any other choice plots the
                                // percentage. Both are cast to double so the min and max checks
                                // below can unbox them.
                                if ((DEAD_VIEW)this.comboDeadSort.SelectedValue == DEAD_VIEW.SUM)
                                {
                                    arSubresult.Add((double)((WrapperDayDeadResult)valueList[k]).SumDeadPigCount);
                                }
                                else
                                {
                                    arSubresult.Add((double)((WrapperDayDeadResult)valueList[k]).DeadPigCountPercentage);
                                }
                                legends[j] = ((WrapperDayDeadResult)valueList[k]).Name;
                            }
                            else if (valueList[k] is WrapperDayClockResult)
                            {
                                WrapperDayClockResult dayResult = ((WrapperDayClockResult)valueList[k]);
                                // Only water is divided per pig. Temperature and pH plot the
                                // merged Val, which is already an average.
                                if (this.type == VIEW_TYPE.WATER)
                                {
                                    int numberOfSubjects = 1;
                                    if (sortType == SORT_TYPE.PIG)
                                    {
                                        if (dayResult.PigCount > 0)
                                        {
                                            numberOfSubjects = dayResult.PigCount;
                                        }
                                        else
                                        {
                                            numberOfSubjects = 0;
                                        }
                                    }

                                    arSubresult.Add(dayResult.Val > 0 && numberOfSubjects > 0 ? (dayResult.Val / numberOfSubjects) : 0);
                                }
                                else
                                {
                                    arSubresult.Add(dayResult.Val);
                                }
                                legends[j] = ((WrapperDayClockResult)valueList[k]).Name;
                            }
                            else if (this.type == VIEW_TYPE.DEAD)
                            {
                                arSubresult.Add((double)0);
                            }
                            else
                            {
                                // 1E108 marks a missing point. It is kept out of min and max below
                                // so one gap cannot stretch the Y axis.
                                arSubresult.Add((double)1E108);
                            }

                            #region Get max and min
                            // min is seeded by the first real value and then only moves down. max
                            // is re-seeded while it is still 0 and otherwise only moves up, so
                            // when every value is negative, max stays 0.
                            if (arSubresult.Count > 0)
                            {
                                if (bFirst || (double)arSubresult[arSubresult.Count - 1] < min)
                                {
                                    if ((double)arSubresult[arSubresult.Count - 1] != 1E108)
                                    {
                                        min = (double)arSubresult[arSubresult.Count - 1];
                                        bFirst = false;
                                    }
                                }
                            }

                            if (max == 0 || (double)arSubresult[arSubresult.Count - 1] > max)
                            {
                                if ((double)arSubresult[arSubresult.Count - 1] != 1E108)
                                {
                                    max = (double)arSubresult[arSubresult.Count - 1];
                                }
                            }
                            #endregion
                        }
                        // Zero days take the last non-zero value before them, so the dead-animal
                        // line does not drop between reported days. For example, 3, 0, 0, 5 is
                        // plotted as 3, 3, 3, 5. Leading zeros stay 0.
                        if (this.type == VIEW_TYPE.DEAD)
                        {
                            double prev = 0;
                            double currentValue = 0;
                            for (int i = 0; i < arSubresult.Count; i++)
                            {
                                currentValue = (double)arSubresult[i];
                                if (currentValue == 0)
                                {
                                    arSubresult[i] = prev;
                                }
                                else
                                {
                                    prev = currentValue;
                                }
                            }
                        }
                        // One value list per chartList row, in row order, so list j becomes series
                        // j.
                        alResult.Add(arSubresult);
                    }

                    // The x-label list is appended after all value lists. xValueList is rebuilt in
                    // the same order, so a point index maps back to a chartList key.
                    if (current == SEARCH_TYPE.GROUP && this.type != VIEW_TYPE.PH)
                    {
                        if (chartList[0] != null)
                        {
                            alResult.Add(getGroupDays());
                        }
                    }
                    else
                    {
                        alResult.Add(getDates());
                    }
                    // A result list always holds at least the label list at this point, so
                    // emptyCount only reaches the total when the labels and every series are
                    // empty.
                    if (alResult.Count > 0)
                    {
                        int emptyCount = 0;
                        foreach (ArrayList al in alResult)
                            if (al.Count == 0)
                                emptyCount++;

                        // Data is bound only when at least one list has entries. Series[j] gets
                        // its legend from row j, so legends must stay index-aligned with
                        // chartList.
                        if (emptyCount < alResult.Count)
                        {
                            // The same index order ties together chartList rows, value lists,
                            // series and legends.
                            SoftwareFX.ChartFX.Data.ListProvider lp = new SoftwareFX.ChartFX.Data.ListProvider(alResult);
                            chart1.chartfx.DataSourceSettings.DataSource = lp;
                            for (int j = 0; j < legends.Length; j++)
                            {
                                chart1.chartfx.Series[j].Legend = legends[j];
                            }
                        }
                    }


                    // The Y axis is padded by a tenth of the range on both sides, with the bottom
                    // clamped at 0. For example, min 10 and max 60 give a padding of 5 and an axis
                    // of 5 to 65.
                    double diff = (max - min);
                    diff /= 10;
                    // Guards against a negative range, so the padding is never negative. With no
                    // real values, min and max stay 0 and the axis runs from 0 to 0.
                    if (diff < 0) diff = 0;

                    chart1.chartfx.AxisY.Min = (min - diff) >= 0 ? (min - diff) : 0;
                    chart1.chartfx.AxisY.Max = (max + diff);
                }
                chart1.Refresh();
            }
            catch (Exception ex)
            {
                // Any failure while drawing is logged with its stack trace and also shown to the
                // user, and the chart stays as far as it was built.
                GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                MessageBox.Show(ex.StackTrace);
            }
		}

        /// <summary>
        /// Replaces the daily chart with the hourly values of one day.
        /// </summary>
        protected virtual void fillClockChart(WrapperDayClockResult dayClockResult)
        {
            // Set first so the next chart click rebuilds the daily chart instead of drilling down
            // again.
            showClockValuesInChart = true;
            try
            {
                // Uses the global language table like fillChart does.
                Hashtable hashLanguage = OverviewDBMain.hashLanguage;
                chart1.chartfx.ClearData(SoftwareFX.ChartFX.ClearDataFlag.Values |
                                            SoftwareFX.ChartFX.ClearDataFlag.Series |
                                            SoftwareFX.ChartFX.ClearDataFlag.Titles);
                chart1.chartfx.ResetSeries();
                chart1.chartfx.Legend.Clear();
                chart1.chartfx.Titles.Clear();

                // With a null result the chart is only cleared, but the flag stays set, so the
                // next click still restores the daily chart.
                if (dayClockResult != null)
                {
                    chart1._setHeaderText(this.Text);
                    // The "_CLOCK" suffix selects a separate x-axis title for hours.
                    chart1._TitleAxisX = Convert.ToString(hashLanguage["X_" + getCurrentSearchType() + "_CLOCK"]);
                    string appendType = "";
                    if (this.type == VIEW_TYPE.FEED)
                        appendType = "_" + this.comboType.SelectedValue;
                    chart1._TitleAxisY = Convert.ToString(hashLanguage["Y_" + this.type + appendType]);


                    ArrayList alResult = new ArrayList();
                    ArrayList valueList = new ArrayList();
                    ArrayList clockValueList = new ArrayList();
                    // Entries are plotted in the order they were collected in the builder's raw
                    // list, that is, in input order for that day.
                    foreach (DayClockResult item in dayClockResult.ClockValueList)
                    {
                        // Raw values are plotted as they are, without per-pig division or the
                        // daily average.
                        valueList.Add(item.Val);
                        // Clock is used as the hour of a DateTime, so it must be 0 to 23. Any
                        // other value throws, which the catch below logs and shows.
                        clockValueList.Add(new DateTime(1, 1, 1, item.Clock, 0, 0, 0).ToShortTimeString());
                    }
                    alResult.Add(valueList);
                    alResult.Add(clockValueList);

                    SoftwareFX.ChartFX.Data.ListProvider lp = new SoftwareFX.ChartFX.Data.ListProvider(alResult);
                    chart1.chartfx.DataSourceSettings.DataSource = lp;
                    // The hourly chart has exactly one series, named after the clicked row's
                    // label.
                    chart1.chartfx.Series[0].Legend = dayClockResult.Name;
                }
                chart1.Refresh();
            }
            catch (Exception ex)
            {
                GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                MessageBox.Show(ex.StackTrace);
            }
        }

		/// <summary>
		/// The layout comes from the grid's current columns and is written to the user field for
		/// this Type. A Type with no matching branch still sends the user object unchanged.
		/// </summary>
		public void saveGridSettings()
		{
			 // Skipped until the grid has columns and a user is known; the layout is stored in the
			 // user field for this view type and sent in the background.
			 if (grid1 != null && grid1.gridControl1.Columns.Count > 0 && coh != null && coh.getUser() != null)
				{
					// Read before fillGrid rebinds the grid, since a new DataSource rebuilds the
					// columns.
					string settings = grid1._getAllColumnSettings();
                    if (Type == VIEW_TYPE.FEED)
                    {
                        coh.getUser().Guisettings_feedingusage = settings;
                    }
                    else if (Type == VIEW_TYPE.DEAD)
                    {
                        coh.getUser().Guisettings_deadpigs = settings;
                    }
                    else if (Type == VIEW_TYPE.PH)
                    {
                        coh.getUser().Guisettings_ph = settings;
                    }
                    else if (Type == VIEW_TYPE.TEMPERATURE)
                    {
                        coh.getUser().Guisettings_temperature = settings;
                    }
                    else if (Type == VIEW_TYPE.WATER)
                    {
                        coh.getUser().Guisettings_waterusage = settings;
                    }
                    // The user object is sent through the background path below, so the UI thread
                    // does not wait on the server.
                    this.sendChangedUserData(EntityType.USERINFO, coh.getUser(), Status.CHANGED);
				}
		}

        /// <summary>
        /// Only exceptions raised while starting BeginInvoke are caught here. Errors from the send
        /// itself are handled inside sendChangedUserDataHelper on the worker thread.
        /// </summary>
        protected void sendChangedUserData(EntityType entityType, object entity, Status changeType)
        {
            try
            {
                if (entity != null)
                {
                    // The delegate is passed as the async state so the callback can call EndInvoke
                    // on it. EndInvoke rethrows any exception from the worker thread there.
                    AsyncDelegateWorker.sendChangedEntityAsyncDelegate delighted = new AsyncDelegateWorker.sendChangedEntityAsyncDelegate(this.sendChangedUserDataHelper);
                    // The odd name delighted is just the local delegate variable. The same
                    // instance comes back as AsyncState in the callback.
                    delighted.BeginInvoke(entityType, entity, changeType, new AsyncCallback(this.sendChangedUserDataCallbackMethod), delighted);
                }
            }
            catch (Exception ex)
            {
                // A DataValidatingException, whether direct or wrapped as InnerException, gets the
                // translated validation message. Anything else is logged and shown as a plain
                // error box.
                if (ex != null && ex is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        /// <summary>
        /// Runs on the worker thread once the helper returns. EndInvoke completes the asynchronous
        /// call and rethrows only what escaped the helper.
        /// </summary>
        private void sendChangedUserDataCallbackMethod(IAsyncResult ar)
        {
            try
            {
                if (ar != null && ar.AsyncState != null)
                {
                    // The cast relies on the delegate that sendChangedUserData passed as state.
                    AsyncDelegateWorker.sendChangedEntityAsyncDelegate del = (AsyncDelegateWorker.sendChangedEntityAsyncDelegate)ar.AsyncState;
                    del.EndInvoke(ar);
                }
            }
            catch (Exception ex)
            {
                if (ex != null && ex is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread through BeginInvoke.
        /// </summary>
        private void sendChangedUserDataHelper(EntityType entityType, object entity, Status changeType)
        {
            try
            {
                if (entity != null)
                {
                    // Because this body catches every exception itself, its log entries and
                    // message boxes come from the worker thread.
                    coh.sendChangedUserData(entityType, entity, changeType);
                }
            }
            catch (Exception ex)
            {
                if (ex != null && ex is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

		/// <summary>
		/// Binds dataSourceList and sets up the formats, column order and name and date groupings
		/// with summary rows.
		/// </summary>
		protected void fillGrid()
		{
			try
            {
				// The grid is read-only because rows are views of the result wrappers, not
				// editable data.
				grid1.gridControl1.ReadOnly = true;
				grid1._ShowContextmenu = true;
                // BeginInit and EndInit wrap the rebinding, column edits and group setup, so the
                // grid lays itself out once at the end.
                grid1.gridControl1.BeginInit();
                // Group templates are cleared so that repeated fills do not stack groups from
                // earlier calls.
                grid1.gridControl1.GroupTemplates.Clear();

                // The columns come from the bound wrapper objects, so they are only available
                // after this assignment.
                grid1.gridControl1.DataSource = dataSourceList;

                if (getCurrentSearchType() != SEARCH_TYPE.GROUP)
                {
                    // GroupDay only has meaning when searching by group.
                    grid1._RemoveColumn("GroupDay");
                }

                // ClockValueList holds the raw hourly entries for drill-down, not a displayable
                // value.
                grid1._RemoveColumn("ClockValueList");

                // The checks run in order: DateTime gets a short date format, double two decimals,
                // a column named Clock an hour-and-minute view and int no decimals. A Clock column
                // that is neither DateTime nor double therefore shows as a time, not as a number.
                foreach (Xceed.Grid.Column column in grid1.gridControl1.Columns)
                {
                    if (column.DataType == typeof(DateTime))
                    {
                        column.FormatSpecifier = "d";
                    }
                    else if (column.DataType == typeof(double))
                    {
                        column.CellViewer = new DecimalCellViewer(2);
                    }
                    else if (column.FieldName == "Clock")
                    {
                        column.CellViewer = new DateTimeViewer(DATE_TIME_VIEWER_FORMAT.HH_mm);
                    }
                    else if (column.DataType == typeof(int))
                    {
                        column.CellViewer = new DecimalCellViewer(0);
                    }
                }

                grid1.ContextMenuLanguageAL = OverviewDBMain.getGridContextLanguage();
				grid1._optimizeColumnWidth();
				// Column captions come from the language table for this control's Name, in the
				// user's language.
				grid1._setupLanguageOnGrid(ClientObjectHolder.Instance.getLanguage(ClientObjectHolder.Instance.getUser().Language, this.Name));

				if (Type == VIEW_TYPE.FEED)
				{
                    // Default column order is applied first. The user's saved settings for this
                    // view type are applied afterwards and override it.
                    grid1._setColumnPosition(new ArrayList(new string[] { "Id", "Name", "Date", "GroupDay", "Kg", "Fesv", "Fedr" }));
                    grid1._setAllGridSettings(coh.getUser().Guisettings_feedingusage);
				}
				if (Type == VIEW_TYPE.DEAD)
				{
                    grid1._setColumnPosition(new ArrayList(new string[] { "Id", "Name", "Date", "GroupDay", "PigCount" }));
                    grid1._setAllGridSettings(coh.getUser().Guisettings_deadpigs);
				}
				if (Type == VIEW_TYPE.PH)
				{
                    // pH and temperature grids drop PigCount, while feed and water grids keep it,
                    // since water can be shown per pig.
                    grid1._RemoveColumn("PigCount");
                    grid1._setColumnPosition(new ArrayList(new string[] { "Id", "Name", "Date", "Clock", "GroupDay", "Val" }));
                    grid1._setAllGridSettings(coh.getUser().Guisettings_ph);
				}
                if (Type == VIEW_TYPE.TEMPERATURE)
				{
                    grid1._RemoveColumn("PigCount");
                    grid1._setColumnPosition(new ArrayList(new string[] { "Id", "Name", "Date", "Clock", "GroupDay", "Val" }));
                    grid1._setAllGridSettings(coh.getUser().Guisettings_temperature);
				}
				if (Type == VIEW_TYPE.WATER)
				{
                    grid1._setColumnPosition(new ArrayList(new string[] { "Id", "Name", "Date", "Clock", "GroupDay", "Val" }));
                    grid1._setAllGridSettings(coh.getUser().Guisettings_waterusage);
				}


                // Groups are only added when there are rows, so an empty result shows a plain,
                // ungrouped grid.
                if (dataSourceList != null && dataSourceList.Count > 0)
                {
                    if (grid1.gridControl1.Columns["Name"] != null)
                    {
                        // The first template groups by Name, so each group, reference group or
                        // section gets a header showing its key and then a yellow summary row.
                        Xceed.Grid.Group group = new Xceed.Grid.Group("Name");
                        group.HeaderRows.Clear();
                        Xceed.Grid.GroupManagerRow headergroup = new Xceed.Grid.GroupManagerRow();
                        headergroup.TitleFormat = "%GROUPKEY%";
                        group.HeaderRows.Add(headergroup);
                        // The per-name summary skips Date, Clock and GroupDay because totals of
                        // those mean nothing.
                        group.HeaderRows.Add(makeSummaryRow(Color.LightYellow, new ArrayList(new string[] { "Date", "Clock", "GroupDay" })));
                        grid1.gridControl1.GroupTemplates.Add(group);
                        // Groups start collapsed. makeSummaryRow sets VisibleWhenCollapsed, so the
                        // totals stay visible.
                        group.Collapse();
                    }

                    // A Clock column means hourly rows, so those are grouped by date inside each
                    // name group.
                    if (grid1.gridControl1.Columns["Clock"] != null)
                    {
                        // Added after the Name template, so Date groups nest inside each name.
                        // Their summary row ignores no columns, so Date itself shows no summary
                        // and Clock is handled by its type.
                        Xceed.Grid.Group group = new Xceed.Grid.Group("Date");
                        group.HeaderRows.Clear();
                        Xceed.Grid.GroupManagerRow headergroup = new Xceed.Grid.GroupManagerRow();
                        headergroup.TitleFormat = "%GROUPKEY%";
                        group.HeaderRows.Add(headergroup);
                        group.HeaderRows.Add(makeSummaryRow(Color.AliceBlue));
                        grid1.gridControl1.GroupTemplates.Add(group);
                        group.Collapse();
                    }

                }

                grid1.gridControl1.EndInit();
                grid1.gridControl1.Refresh();
            }
            catch (Exception e)
            {
                // Grid setup errors are only written to the console, and the grid stays in
                // whatever state it had reached.
                Console.Out.WriteLine(e.ToString()); 
            }
		}

        /// <summary>
        /// Convenience overload that ignores no columns.
        /// </summary>
        private SummaryRow makeSummaryRow(Color color)
        {
            return makeSummaryRow(color, new ArrayList());
        }
        /// <summary>
        /// Columns listed in ignoreColumns get a Custom summary type instead of a computed one.
        /// </summary>
        private SummaryRow makeSummaryRow(Color color, ArrayList ignoreColumns)
        {
            SummaryRow summaryRowAll = new SummaryRow();
            summaryRowAll.BackColor = color;
            // Summary types are inserted at column.Index, which relies on Columns being iterated
            // in index order.
            foreach (Xceed.Grid.Column column in grid1.gridControl1.Columns)
            {
                if (!ignoreColumns.Contains(column.FieldName))
                {
                    if (this.IsNumericType(column.DataType))
                    {
                        if (column.FieldName == "Id")
                        {
                            // Ids are numeric but not summed. Val is averaged for pH and
                            // temperature and summed otherwise, matching how the chart merges a
                            // day's values.
                            summaryRowAll.SummaryTypes.Insert(column.Index, SummaryRow.SummaryTypeEnum.NoSummary);
                        }
                        else if (column.FieldName == "Val" && (this.type == VIEW_TYPE.PH || this.type == VIEW_TYPE.TEMPERATURE))
                        {
                            summaryRowAll.SummaryTypes.Insert(column.Index, SummaryRow.SummaryTypeEnum.Avg);
                        }
                        else
                        {
                            summaryRowAll.SummaryTypes.Insert(column.Index, SummaryRow.SummaryTypeEnum.Sum);
                        }
                    }
                    else if (column.DataType == typeof(DateTime))
                    {
                        summaryRowAll.SummaryTypes.Insert(column.Index, SummaryRow.SummaryTypeEnum.NoSummary);
                    }
                    else if (column.DataType == typeof(string))
                    {
                        summaryRowAll.SummaryTypes.Insert(column.Index, SummaryRow.SummaryTypeEnum.Count);
                    }
                    else
                    {
                        summaryRowAll.SummaryTypes.Insert(column.Index, SummaryRow.SummaryTypeEnum.Custom);
                    }
                }
                else
                {
                    summaryRowAll.SummaryTypes.Insert(column.Index, SummaryRow.SummaryTypeEnum.Custom);
                }
            }
            summaryRowAll.VisibleWhenCollapsed = true;
            return summaryRowAll;
        }

        private void chartfx_MouseDown(object sender, SoftwareFX.ChartFX.MouseEventArgsX e)
        {
            // Only a click on a point label in the daily chart drills down, and only for the
            // clock-based types. Any click while the hourly chart is shown returns to the daily
            // chart.
            if(!this.showClockValuesInChart && e.HitType == SoftwareFX.ChartFX.HitType.PointLabel)
            {
                // The series index equals the chartList row index, because fillChart binds the
                // series in row order.
                int series = e.Series;
                int point = e.Point;
                // xValueList holds the real row keys (int GroupDay or DateTime) at each point
                // index, so the clicked point can be looked up in its series row.
                object obStringValue = this.xValueList[point];
                SEARCH_TYPE current = this.getCurrentSearchType();
                // Feed and dead-animal charts have no hourly data, so clicks on them do nothing.
                if (this.type == VIEW_TYPE.TEMPERATURE || this.type == VIEW_TYPE.WATER || this.type == VIEW_TYPE.PH)
                {
                    SortedList valueList = (SortedList)chartList[series];
                    // Gap placeholders ("" or int 0) fail this check, so clicking an empty day
                    // does not drill down.
                    if (valueList[obStringValue] is WrapperDayClockResult)
                    {
                        fillClockChart((WrapperDayClockResult)valueList[obStringValue]);
                    }
                }
            }
            else if (this.showClockValuesInChart)
            {
                // Any click on the hourly chart, whatever was hit, redraws the daily chart from
                // the lists already built.
                fillChart();
            }
        }

        #region Language eventhandler

        /// <summary>
        /// The cast requires the control to sit inside an OverviewDBMain form. The language table
        /// is then loaded for that form's Name, together with the suffix set just before it.
        /// </summary>
        private void DataSuperCC_Load(object sender, EventArgs e)
        {
            if (!this.DesignMode)
            {
                ((OverviewDBMain)this.TopLevelControl).LanguageAppendToFormName = "_" + this.Type.ToString();
                hashLanguage = ClientObjectHolder.Instance.getLanguage(ClientObjectHolder.Instance.getUser().Language, this.TopLevelControl.Name);

                if (Type == VIEW_TYPE.FEED)
                {
                    // The feed title key includes the selected feed measure, while other views use
                    // the view type name alone.
                    this.Text = Convert.ToString(hashLanguage[(type + "_" + comboType.SelectedValue)]);
                }
                else
                {
                    this.Text = Convert.ToString(hashLanguage[(type).ToString()]);
                }
                // The chart header is set at once, so it shows the title before any data is drawn.
                chart1._setHeaderText(this.Text);
            }
        }

        /// <summary>
        /// Sets the form's language suffix to this view's type each time the control becomes
        /// visible.
        /// </summary>
        private void DataSuperCC_VisibleChanged(object sender, EventArgs e)
        {
            if (!this.DesignMode)
            {
                if (this.Visible)
                {
                    ((OverviewDBMain)this.TopLevelControl).LanguageAppendToFormName = "_" + this.Type.ToString();
                }
            }
        }

        #endregion

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // SortedList.Add throws on a duplicate key, so two visible columns with the same
            // VisibleIndex would stop the print.
            SortedList columnNames = new SortedList();
            foreach (Xceed.Grid.Column column in grid1.gridControl1.Columns)
            {
                if (column.Visible)
                {
                    // Keyed by visible index so the printed columns follow the on-screen order.
                    columnNames.Add(column.VisibleIndex, column.FieldName);
                }
            }

            // Layout is suspended while the chart is resized for export, so the form does not
            // reflow twice.
            this.SuspendLayout();
            // The chart is undocked and fixed at 330 by 330 so the exported EMF has a known size,
            // then docked again.
            this.chart1.chartfx.Dock = DockStyle.None;
            this.chart1.chartfx.Size = new Size(330, 330);
            this.chart1.chartfx.Refresh();
            // The stream stays open, because an Image from Image.FromStream needs its stream for
            // the image's lifetime.
            MemoryStream stream = new MemoryStream();
            this.chart1.chartfx.Export(SoftwareFX.ChartFX.FileFormat.Emf, stream);
            stream.Position = 0;
            Image bmp = Image.FromStream(stream);
            // Docking is restored straight after the export, so the on-screen chart fills its
            // panel again.
            this.chart1.chartfx.Dock = DockStyle.Fill;
            this.ResumeLayout();

            // The report gets an empty totals list, the visible column names in display order, and
            // the grid's data rows.
            this.reportGenerator1.DataSources["Totals"] = new ArrayList();
            this.reportGenerator1.DataSources["ColumnNames"] = new ArrayList(columnNames.Values);
            this.reportGenerator1.DataSources["Rows"] = grid1.gridControl1.DataRows;

            String dateText = ClientObjectHolder.Instance.getConstText(CLIENT_LANGUAGE.MAIN_PRINT_DATE, coh.getUser().Language);
            // The header carries the control's title and the exported chart image.
            this.reportGenerator1.DataSources["Header"] = new PrintHeader(this.Text, "", "", bmp);
            // Without a template nothing is shown. Errors while preparing or previewing the report
            // are ignored, so the click then has no visible effect.
            if (this.reportGenerator1.Template != null)
            {
                try
                {
                    this.reportGenerator1.Prepare();
                    using (NineRays.Reporting.View.PreviewForm ppr = new NineRays.Reporting.View.PreviewForm(this.reportGenerator1))
                    {
                        ppr.WindowState = FormWindowState.Maximized;
                        ppr.ReportViewer.Zoom = new NineRays.Reporting.View.Zoom(NineRays.Reporting.View.ZoomMode.PageWidth);
                        ppr.ShowDialog(this);
                    }
                }
                catch (Exception)
                {
                }
            }
        }
		
	}
}
