/*
 * A WinForms control that lets the user choose search conditions in a shared farm header and tick
 * report types, then prints the ticked reports together. For each ticked report it builds that
 * report's control without showing it, and takes the control's visible grid columns, rows, totals
 * and a bitmap of its chart. These go into a NineRays report generator under keys numbered per
 * page, and a modal preview opens at the end. The constructor fills the farm combo, groups and
 * date pickers with isEditing raised, so the farm TextChanged handler does not load components
 * during the fill. setData reads Parent.Name to fill the checklist, so it needs a parent.
 * btnPrint_Click also casts Parent to FarmMain.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using SoftwareFX.ChartFX;
using System.IO;
using Util = Lanrarex.Ixvario.UI.Util;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.Util;
using Lanrarex.Ixvario.UI.Data;
using Lanrarex.Ixvario.UI.ComInterface;
using Lanrarex.Ixvario.UI;
using PureComponents.NicePanel;
using System.Resources;
using NineRays.Reporting.View;
using NineRays.Reporting.Components;
using NineRays.Reporting.DOM;
using FarmDatabase.SharedClasses;
using Xceed.Grid;

namespace Lanrarex.Ixvario.UI.FarmDatabase
{
	/// <summary>
	/// Summary description for PrintGroupReportCC.
	/// </summary>
	public class PrintGroupReportCC : SuperCC
	{
		private FarmDatabaseHeader farmDatabaseHeader1;
		private System.Windows.Forms.Label lblReportsToPrint;
		private PureComponents.NicePanel.NicePanel nicePanelReportsToPrint;
		private System.Windows.Forms.CheckedListBox clbReportsToPrint;
		public System.Windows.Forms.Button btnPrint;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// The template comes from the form's resources; data sources are assigned by key on every
		/// print, so later clicks overwrite values stored under the same keys.
		/// </summary>
		private NineRays.Reporting.Components.ReportGenerator reportGenerator1;
		
		/// <summary>
		/// Raised while the control fills its own header so that cbFarms_TextChanged ignores the
		/// text changes this causes; each finally block lowers it again.
		/// </summary>
		private Boolean isEditing = false;

		public PrintGroupReportCC()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			#region Make interface specific visual changes - is done in the constructor cause some elements are not public.
			this.farmDatabaseHeader1._BatchListboxVisible = false;
			this.farmDatabaseHeader1._ComponentListboxVisible = false;
			this.farmDatabaseHeader1._SectionSelectionVisible = false;
			this.farmDatabaseHeader1._PenSelectionVisible = false;
			this.farmDatabaseHeader1._SowListboxVisible = false;
			this.farmDatabaseHeader1._SumPerPigCheckboxVisible = false;
			this.farmDatabaseHeader1._BatchInfoListBoxVisible = false;
			farmDatabaseHeader1._ShowDayWeekMonthBox = false;
			//print button visible flase - because no print to all.
			this.farmDatabaseHeader1.btnExecute.Visible = false;
			this.farmDatabaseHeader1.btnPrint.Visible = false;
			#endregion
			// Repaints the control and its children after the header visibility changes above.
			this.Invalidate(true);

			// The handler is attached before buildFarmCombo runs, so the isEditing flag raised
			// below is what stops the initial fill from triggering a component lookup.
			this.farmDatabaseHeader1.cbFarms.TextChanged+=new EventHandler(cbFarms_TextChanged);
			
			try
			{
				farmDatabaseHeader1._InfoHeaderText = Util.ClientObjectHolder.Instance.getConstText(CLIENT_LANGUAGE._FARM_DB_INFO_ENTER_SEARCH_CONDITIONS,coh.getUser().Language);
				nicePanelReportsToPrint.HeaderText=Util.ClientObjectHolder.Instance.getConstText(CLIENT_LANGUAGE._RPT_REPORTS_TO_INCLUDE,coh.getUser().Language);
				
				doInheritedWork();

				isEditing = true;

				buildFarmCombo();

				buildGroup();
			
				buildDateTimePickers();
			}
			catch(Exception ex)
			{
				// A validation exception, whether thrown directly or wrapped one level as
				// InnerException, gets the translated message (the outer exception is passed in
				// both cases); anything else is logged with its stack trace and shown in an error
				// box.
				if(ex != null && ex is DataValidatingException)
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					MessageBox.Show(ex.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error);					
				}
			}
			finally
			{
				isEditing = false; // Let the application work normally.
			}

		}

		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components owns reportGenerator1, which was created with this.components, so
			// disposing it releases the generator too.
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			PureComponents.NicePanel.ContainerImage containerImage1 = new PureComponents.NicePanel.ContainerImage();
			PureComponents.NicePanel.HeaderImage footerImage1 = new PureComponents.NicePanel.HeaderImage();
			PureComponents.NicePanel.HeaderImage headerImage1 = new PureComponents.NicePanel.HeaderImage();
			PureComponents.NicePanel.PanelStyle panelStyle1 = new PureComponents.NicePanel.PanelStyle();
			PureComponents.NicePanel.ContainerStyle containerStyle1 = new PureComponents.NicePanel.ContainerStyle();
			PureComponents.NicePanel.PanelHeaderStyle panelHeaderStyle1 = new PureComponents.NicePanel.PanelHeaderStyle();
			PureComponents.NicePanel.PanelHeaderStyle panelHeaderStyle2 = new PureComponents.NicePanel.PanelHeaderStyle();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PrintGroupReportCC));
			this.farmDatabaseHeader1 = new Lanrarex.Ixvario.UI.FarmDatabase.FarmDatabaseHeader();
			this.nicePanelReportsToPrint = new PureComponents.NicePanel.NicePanel();
			this.btnPrint = new System.Windows.Forms.Button();
			this.lblReportsToPrint = new System.Windows.Forms.Label();
			this.clbReportsToPrint = new System.Windows.Forms.CheckedListBox();
			this.reportGenerator1 = new NineRays.Reporting.Components.ReportGenerator(this.components);
			this.nicePanelReportsToPrint.SuspendLayout();
			this.SuspendLayout();
			// 
			// farmDatabaseHeader1
			// 
			this.farmDatabaseHeader1._BatchListboxVisible = false;
			this.farmDatabaseHeader1._ComponentListboxVisible = false;
			this.farmDatabaseHeader1._InfoHeaderText = "";
			this.farmDatabaseHeader1.BackColor = System.Drawing.Color.WhiteSmoke;
			this.farmDatabaseHeader1.Dock = System.Windows.Forms.DockStyle.Top;
			this.farmDatabaseHeader1.Location = new System.Drawing.Point(0, 0);
			this.farmDatabaseHeader1.Name = "farmDatabaseHeader1";
			this.farmDatabaseHeader1.Size = new System.Drawing.Size(800, 192);
			this.farmDatabaseHeader1.TabIndex = 0;
			// 
			// nicePanelReportsToPrint
			// 
			this.nicePanelReportsToPrint.BackColor = System.Drawing.Color.Transparent;
			this.nicePanelReportsToPrint.CollapseButton = false;
			containerImage1.Alignment = System.Drawing.ContentAlignment.BottomRight;
			containerImage1.ClipArt = PureComponents.NicePanel.ImageClipArt.None;
			containerImage1.Image = null;
			containerImage1.Size = PureComponents.NicePanel.ContainerImageSize.Normal;
			containerImage1.Transparency = 50;
			this.nicePanelReportsToPrint.ContainerImage = containerImage1;
			this.nicePanelReportsToPrint.Controls.Add(this.btnPrint);
			this.nicePanelReportsToPrint.Controls.Add(this.lblReportsToPrint);
			this.nicePanelReportsToPrint.Controls.Add(this.clbReportsToPrint);
			this.nicePanelReportsToPrint.Dock = System.Windows.Forms.DockStyle.Top;
			footerImage1.ClipArt = PureComponents.NicePanel.ImageClipArt.None;
			footerImage1.Image = null;
			this.nicePanelReportsToPrint.FooterImage = footerImage1;
			this.nicePanelReportsToPrint.FooterText = "";
			this.nicePanelReportsToPrint.ForeColor = System.Drawing.Color.Black;
			headerImage1.ClipArt = PureComponents.NicePanel.ImageClipArt.Report_Icon;
			headerImage1.Image = null;
			this.nicePanelReportsToPrint.HeaderImage = headerImage1;
			this.nicePanelReportsToPrint.HeaderText = "";
			this.nicePanelReportsToPrint.IsExpanded = true;
			this.nicePanelReportsToPrint.Location = new System.Drawing.Point(0, 192);
			this.nicePanelReportsToPrint.Name = "nicePanelReportsToPrint";
			this.nicePanelReportsToPrint.OriginalFooterVisible = true;
			this.nicePanelReportsToPrint.OriginalHeight = 0;
			this.nicePanelReportsToPrint.Size = new System.Drawing.Size(800, 224);
			containerStyle1.BackColor = System.Drawing.Color.Gainsboro;
			containerStyle1.BaseColor = System.Drawing.Color.Transparent;
			containerStyle1.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(1)), ((System.Byte)(45)), ((System.Byte)(150)));
			containerStyle1.BorderStyle = PureComponents.NicePanel.BorderStyle.RoundedCorners;
			containerStyle1.CaptionAlign = PureComponents.NicePanel.CaptionAlign.Left;
			containerStyle1.FadeColor = System.Drawing.Color.WhiteSmoke;
			containerStyle1.FillStyle = PureComponents.NicePanel.FillStyle.Gradient;
			containerStyle1.FlashItemBackColor = System.Drawing.Color.Red;
			containerStyle1.FocusItemBackColor = System.Drawing.Color.WhiteSmoke;
			containerStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			containerStyle1.ForeColor = System.Drawing.Color.Black;
			containerStyle1.Shape = PureComponents.NicePanel.Shape.Rectangular;
			panelStyle1.ContainerStyle = containerStyle1;
			panelHeaderStyle1.BackColor = System.Drawing.Color.Silver;
			panelHeaderStyle1.ButtonColor = System.Drawing.Color.Gainsboro;
			panelHeaderStyle1.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(51)), ((System.Byte)(51)), ((System.Byte)(51)));
			panelHeaderStyle1.FillStyle = PureComponents.NicePanel.FillStyle.HorizontalGradient;
			panelHeaderStyle1.FlashBackColor = System.Drawing.Color.FromArgb(((System.Byte)(243)), ((System.Byte)(122)), ((System.Byte)(1)));
			panelHeaderStyle1.FlashFadeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(215)), ((System.Byte)(159)));
			panelHeaderStyle1.FlashForeColor = System.Drawing.Color.White;
			panelHeaderStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			panelHeaderStyle1.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(169)), ((System.Byte)(198)), ((System.Byte)(237)));
			panelHeaderStyle1.Size = PureComponents.NicePanel.PanelHeaderSize.Tiny;
			panelStyle1.FooterStyle = panelHeaderStyle1;
			panelHeaderStyle2.BackColor = System.Drawing.Color.Silver;
			panelHeaderStyle2.ButtonColor = System.Drawing.Color.Gainsboro;
			panelHeaderStyle2.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(51)), ((System.Byte)(51)), ((System.Byte)(51)));
			panelHeaderStyle2.FillStyle = PureComponents.NicePanel.FillStyle.HorizontalGradient;
			panelHeaderStyle2.FlashBackColor = System.Drawing.Color.FromArgb(((System.Byte)(243)), ((System.Byte)(122)), ((System.Byte)(1)));
			panelHeaderStyle2.FlashFadeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(215)), ((System.Byte)(159)));
			panelHeaderStyle2.FlashForeColor = System.Drawing.Color.White;
			panelHeaderStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
			panelHeaderStyle2.ForeColor = System.Drawing.Color.WhiteSmoke;
			panelHeaderStyle2.Size = PureComponents.NicePanel.PanelHeaderSize.Small;
			panelStyle1.HeaderStyle = panelHeaderStyle2;
			this.nicePanelReportsToPrint.Style = panelStyle1;
			this.nicePanelReportsToPrint.TabIndex = 1;
			// 
			// btnPrint
			// 
			this.btnPrint.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnPrint.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnPrint.Location = new System.Drawing.Point(8, 176);
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.Size = new System.Drawing.Size(70, 24);
			this.btnPrint.TabIndex = 13;
			this.btnPrint.Text = "Print";
			this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
			// 
			// lblReportsToPrint
			// 
			this.lblReportsToPrint.AutoSize = true;
			this.lblReportsToPrint.Location = new System.Drawing.Point(8, 40);
			this.lblReportsToPrint.Name = "lblReportsToPrint";
			this.lblReportsToPrint.Size = new System.Drawing.Size(98, 16);
			this.lblReportsToPrint.TabIndex = 1;
			this.lblReportsToPrint.Text = "Reports to include:";
			// 
			// clbReportsToPrint
			// 
			this.clbReportsToPrint.CheckOnClick = true;
			this.clbReportsToPrint.Location = new System.Drawing.Point(184, 40);
			this.clbReportsToPrint.Name = "clbReportsToPrint";
			this.clbReportsToPrint.Size = new System.Drawing.Size(400, 124);
			this.clbReportsToPrint.TabIndex = 0;
			this.clbReportsToPrint.ThreeDCheckBoxes = true;
			// 
			// reportGenerator1
			// 
			this.reportGenerator1.DataSources = new NineRays.Reporting.Components.ObjectPointerCollection(new string[] {
																															   }, new object[] {
																																				   });
			this.reportGenerator1.Template = ((NineRays.Reporting.DOM.Document)(resources.GetObject("reportGenerator1.Template")));
			// 
			// PrintGroupReportCC
			// 
			this.Controls.Add(this.nicePanelReportsToPrint);
			this.Controls.Add(this.farmDatabaseHeader1);
			this.Name = "PrintGroupReportCC";
			this.Load += new System.EventHandler(this.PrintGroupReportCC_Load);
			this.nicePanelReportsToPrint.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		

		

		#region Ui stuff

		/// <summary>
		/// Build the combobox with all the farms
		/// </summary>
		private void buildFarmCombo()
		{
			// Display and value both use the "Key" column, so the combo's Value is the key that
			// cbFarms_TextChanged parses as an integer farm ID.
			farmDatabaseHeader1.cbFarms.DropDownList.DataSource = FarmDatabaseHeaderUtil.Instance.buildFarmCombo();
			farmDatabaseHeader1.cbFarms.DropDownList.DisplayMember = "Key";
			farmDatabaseHeader1.cbFarms.DropDownList.ValueMember = "Key";
			farmDatabaseHeader1.cbFarms.DropDownList.RetrieveStructure();

			// The width and hiding are applied only when RetrieveStructure produced at least two
			// columns; with one column the list is left as built.
			if(farmDatabaseHeader1.cbFarms.DropDownList.Columns.Count > 1)
			{					
				farmDatabaseHeader1.cbFarms.DropDownList.Columns[0].Width = 84;
				farmDatabaseHeader1.cbFarms.DropDownList.Columns[1].Visible = false;
			}
			
		}		

		/// <summary>
		/// A thin wrapper that passes this control's header to the shared helper; the other build
		/// methods below follow the same pattern.
		/// </summary>
		private void buildSowsList(ArrayList sowsAL)
		{
			FarmDatabaseHeaderUtil.Instance.buildSowsList(sowsAL,farmDatabaseHeader1);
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

		#endregion

		#region Event handlers

		private void cbFarms_TextChanged(object sender, EventArgs e)
		{
			// Nothing happens while isEditing is set or when no farm value is selected; a value
			// that is not numeric makes int.Parse throw.
			if (!isEditing && ((MultiColumnCombo)sender).Value != null)
			{
				int nFarmID = int.Parse(((MultiColumnCombo)sender).Value.ToString());
				ArrayList comps = FarmDatabaseCommunicator.Instance.getComponents(nFarmID);
				// A null component list leaves the header's component list unchanged.
				if (comps != null)
				{
					FarmDatabaseHeaderUtil.Instance.buildComponentList(comps,farmDatabaseHeader1);
				}
			}
		}
		#endregion

		#region overriden base class methods
		/// <summary>
		/// Set data to the control. Used when we need to show data in controls, but not to call the data layer.
		/// </summary>
		public void setData()
		{
			// Uses the report version of the info header text, unlike the constructor, which uses
			// the plain search-conditions text.
			try
			{
				farmDatabaseHeader1._InfoHeaderText = Util.ClientObjectHolder.Instance.getConstText(CLIENT_LANGUAGE._FARM_DB_INFO_ENTER_SEARCH_CONDITIONS_REPORT,coh.getUser().Language);

				doInheritedWork();

				isEditing = true;
			}			
			catch(Exception ex)
			{
				if(ex != null && ex is DataValidatingException)
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					MessageBox.Show(ex.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error);					
				}
			}
			finally
			{
				isEditing = false; // Let the application work normally.
			}

			// Clearing first means repeated setData calls do not duplicate entries.
			this.clbReportsToPrint.Items.Clear();

			// Captions come from the language table for the parent's name; a missing key returns
			// null from the Hashtable, and + "" turns it into an empty caption.
			Hashtable menuItems =  Util.ClientObjectHolder.Instance.getLanguage(Util.ClientObjectHolder.Instance.getUser().Language, this.Parent.Name);

			// The order of these six items fixes the checked index that each switch case in
			// btnPrint_Click handles, so 0 is component consumption and 5 is dead pigs; reordering
			// them changes which report is printed.
			clbReportsToPrint.Items.Add(new PrintGroupReportCC.ListBoxItem(menuItems["miConsumptionOfComponent"] + "", "miConsumptionOfComponent"));
			clbReportsToPrint.Items.Add(new PrintGroupReportCC.ListBoxItem(menuItems["miConsumptionOfNutrient"] + "", "miConsumptionOfNutrient"));
			clbReportsToPrint.Items.Add(new PrintGroupReportCC.ListBoxItem(menuItems["miConsumptionOfMixes"] + "", "miConsumptionOfMixes"));
			clbReportsToPrint.Items.Add(new PrintGroupReportCC.ListBoxItem(menuItems["miConsumptionOfMixesTime"] + "", "miConsumptionOfMixesTime"));
			clbReportsToPrint.Items.Add(new PrintGroupReportCC.ListBoxItem(menuItems["miGroupPeriod"] + "", "miGroupPeriod"));
			clbReportsToPrint.Items.Add(new PrintGroupReportCC.ListBoxItem(menuItems["miDeadPigs"] + "", "miDeadPigs"));
		}
		#endregion

		#region BtnPrint event handler

		private void btnPrint_Click(object sender, EventArgs e)
		{
			
			try
			{
				this.Cursor = Cursors.WaitCursor;

				// The farm check comes before any query; this path resets the cursor itself
				// because the method has no finally block.
				if(farmDatabaseHeader1.cbFarms.Value == null || farmDatabaseHeader1.cbFarms.Text == "")
				{
					string messageAddNewSowData = Util.ClientObjectHolder.Instance.getConstText(CLIENT_LANGUAGE._FARM_DB_SELECT_FARM,Util.ClientObjectHolder.Instance.getUser().Language);
					MessageBox.Show( messageAddNewSowData ,"",MessageBoxButtons.OK,MessageBoxIcon.Information);
					this.Cursor = Cursors.Default;
					return;
				}

				// build one parameter class and one query type - this will be sufficient for all the report extractions
				FarmDatabaseResult fdResult = getResultForCC(FARM_DB_RESULT.GROUP_REPORT_TOTALS);
				// With a null totals result, nothing is printed and no preview opens. The totals
				// are read later by position: 0 and 1 are DateTimes for first and last feeding, 2
				// and 3 are ints for inserted and dead pigs, and 4 and 5 are doubles. A different
				// type at any position throws on the cast, and the outer catch handles it.
				if(fdResult != null)
				{
					foreach (Object o in fdResult.ResultList)
					{
						// Writes each total only to the console; the report itself uses the values
						// through the positional reads below.
						System.Console.Out.WriteLine("Report total: " + o);
					}


					// Holds one empty-valued entry per printed page, keyed by page number, and is
					// handed to the generator as "Data".
					SortedList sl = new SortedList();

					Cursor = Cursors.WaitCursor;

					// Advances only for reports that produced a control. For example, ticking
					// indices 0 and 2 when index 0 returns null gives the mixes report page key 1,
					// not 2.
					int nPrintPageNr = 1;
					// CheckedIndices are in ascending index order, so pages follow the checklist
					// order, not the order in which items were ticked.
					foreach(int nCheckedIndex in clbReportsToPrint.CheckedIndices)
					{													
						UserControl control = null;

						FarmDatabaseResult farmDatabaseResult = null;

						// Create the correct user control
						switch(nCheckedIndex)
						{
							// Each case runs its own query type and builds the matching control
							// only for a non-null result: it sets the data source, builds the
							// grid, sets fields for the controls that take them, and draws the
							// chart.
							case 0:
								farmDatabaseResult = this.getResultForCC(FARM_DB_RESULT.SUM_USAGE_FOR_COMPONENTS);
								if(farmDatabaseResult !=  null)
								{
									ConsumptionOfComponentCC ccc = new ConsumptionOfComponentCC();
									ccc.datasourceAL = farmDatabaseResult.ResultList;
									ccc.buildGrid();
									ccc.setFields(farmDatabaseResult);
									ccc.drawChart();

									control = ccc;
								}
								break;
							case 1:
								farmDatabaseResult = this.getResultForCC(FARM_DB_RESULT.SUM_ANALYSE_VALUES);
								if(farmDatabaseResult !=  null)
								{
									ConsumptionOfNutrientCC cn = new ConsumptionOfNutrientCC();
									cn.datasourceAL = farmDatabaseResult.ResultList;
									cn.buildGrid();
									cn.drawChart();

									control = cn;
								}
								break;
							case 2:
								farmDatabaseResult = this.getResultForCC(FARM_DB_RESULT.SUM_USAGE_MIXES);
								if(farmDatabaseResult !=  null)
								{
									ConsumptionOfMixesCC cm = new ConsumptionOfMixesCC();
									cm.datasourceAL = farmDatabaseResult.ResultList;
									cm.buildGrid();
									cm.setFields(farmDatabaseResult);
									cm.drawChart();

									control = cm;
								}
								break;
							case 3:
								farmDatabaseResult = this.getResultForCC(FARM_DB_RESULT.USAGE_MIXES_OVER_TIME);
								if(farmDatabaseResult !=  null)
								{
									ConsumptionOfMixesTimeCC cmt = new ConsumptionOfMixesTimeCC();
									cmt.datasourceAL = farmDatabaseResult.ResultList;
									cmt.buildGrid();
									cmt.setFields(farmDatabaseResult);
									cmt.drawChart();

									control = cmt;
								}
								break;
							case 4:
								farmDatabaseResult = this.getResultForCC(FARM_DB_RESULT.GROUP_PERIOD);
								if(farmDatabaseResult !=  null)
								{
									GroupPeriodCC gpc = new GroupPeriodCC();
									gpc.datasourceAL = farmDatabaseResult.ResultList;
									gpc.buildGrid();
									gpc.setFields(farmDatabaseResult);
									gpc.drawChart();

									control = gpc;
								}
								break;
							case 5:
								farmDatabaseResult = this.getResultForCC(FARM_DB_RESULT.DEAD_PIGS);
								if(farmDatabaseResult !=  null)
								{
									DeadPigsCC dpc = new DeadPigsCC();
									dpc.datasourceAL = farmDatabaseResult.ResultList;
									dpc.buildGrid();
									dpc.drawChart();

									control = dpc;
								}
								break;
							case 6:
								farmDatabaseResult = this.getResultForCC(FARM_DB_RESULT.USAGE_COMPONENT_OVER_TIME);
								if(farmDatabaseResult !=  null)
								{
									ConsumptionOfComponentTimeCC ComsumptionOfComponentTimeCC = new ConsumptionOfComponentTimeCC();
									ComsumptionOfComponentTimeCC.datasourceAL = farmDatabaseResult.ResultList;
									ComsumptionOfComponentTimeCC.buildGrid();
									ComsumptionOfComponentTimeCC.setFields(farmDatabaseResult);
									ComsumptionOfComponentTimeCC.drawChart();
									
									control = ComsumptionOfComponentTimeCC;
								}
								break;
						}

						// control stays null when the query returned null, and that report is then
						// skipped without using a page number.
						if(control !=  null)
						{
							// Get data to the printing document							
							GridControl gc = null;
							SoftwareFX.ChartFX.Chart chart = null;
							FarmDatabaseHeader fdh = null; // not used for now

							// gc and chart are filled through out parameters by the parent, which
							// must be a FarmMain; bottomInfo is passed in and later becomes this
							// page's totals source.
							ArrayList bottomInfo = new ArrayList();
							string title = "";
							
							((FarmMain)this.Parent).fillPrintDataForCC(out gc,out chart,out fdh,bottomInfo,control);

							// control.ToString() serves as both the language page and the key; a
							// missing entry gives an empty title.
							title = Util.ClientObjectHolder.Instance.getLanguage(Util.ClientObjectHolder.Instance.getUser().Language,control.ToString())[control.ToString()] + "";

							// If there are no data in the report.
							if(farmDatabaseResult.ResultList == null || farmDatabaseResult.ResultList.Count == 0)
							{
								// An empty result gets one DummyEntry row so the grid still has a
								// column, and that column's title becomes the localized no-data
								// text.
								ArrayList emptyList = new ArrayList();
								emptyList.Add(new DummyEntry());
								gc.DataSource = emptyList;
								
								string noData = Util.ClientObjectHolder.Instance.getConstText(CLIENT_LANGUAGE._RPT_NO_DATA_AVAILABLE,coh.getUser().Language);
								gc.Columns[0].Title = noData;
							}

							// Add column names
							SortedList columnNames = new SortedList();
							// Visible columns are keyed by VisibleIndex, so the later ArrayList of
							// values follows the on-screen column order; two columns with the same
							// VisibleIndex would make SortedList.Add throw.
							foreach (Xceed.Grid.Column c in gc.Columns)
							{
								if(c.Visible)
									columnNames.Add(c.VisibleIndex,c.FieldName);
							}

							control.SuspendLayout();

							// The chart is undocked and set to 330 by 330 so the exported bitmap
							// has a fixed size whatever the control's layout.
							chart.Dock = DockStyle.None;
							chart.Size = new Size(330,330);

							// Set correct label display direction
							if(control is GroupPeriodCC)
							{
								// Only for GroupPeriodCC, the Y labels are angled at 45 degrees
								// for the export and set back to 0 afterwards.
								chart.AxisY.LabelAngle = 45;
							}
							chart.Refresh();

							// Make a picture
							MemoryStream ms = new MemoryStream();	
							// The stream is rewound to 0 before Image.FromStream reads it, and it
							// is left open because GDI+ needs the stream for as long as the image
							// exists.
							chart.Export(FileFormat.Bmp,ms);
							ms.Position = 0;
							Image im = Image.FromStream(ms);

							// Docking is restored to Fill after the export.
							chart.Dock = DockStyle.Fill;
							// Set correct label display direction
							if(control is GroupPeriodCC)
							{
								chart.AxisY.LabelAngle = 0;
							}
							control.ResumeLayout();
							
							string searchCriteria = farmDatabaseHeader1.SearchCriteria;
							// The post-increment stores the current page number and then advances
							// it, so (nPrintPageNr - 1) on the following lines names the same
							// page. On the first page the key is "1" and the sources are totals1,
							// ColumnNames1, Rows1 and Header1.
							sl[nPrintPageNr++ + ""] = "";						
							reportGenerator1.DataSources["totals" + (nPrintPageNr - 1)] = bottomInfo;
							reportGenerator1.DataSources["ColumnNames" + (nPrintPageNr - 1)] = new ArrayList(columnNames.Values);
							reportGenerator1.DataSources["Rows" + (nPrintPageNr - 1)] = gc.DataRows;

							string phString = Util.ClientObjectHolder.Instance.getConstText(CLIENT_LANGUAGE._RPT_PRINT_HEADER,coh.getUser().Language);

							reportGenerator1.DataSources["Header" + (nPrintPageNr - 1)] = new PrintHeader(title,searchCriteria,phString,im);
						}
					}

					// add the editierbare text - sum per pig,fesv per pig etc header into Report generator.
					reportGenerator1.DataSources["Data"] = sl;
					// The group report header combines localized labels with values from the
					// totals result and is stored under "HeaderGroupReport".
					PrintHeaderGroupReport ph = new PrintHeaderGroupReport();
					ph.DeadPigs = Util.ClientObjectHolder.Instance.getConstText(CLIENT_LANGUAGE._RPT_STRING_DEAD_PIGS,coh.getUser().Language);
					ph.DeadPigsAvgWeight = Util.ClientObjectHolder.Instance.getConstText(CLIENT_LANGUAGE._RPT_STRING_DEAD_PIGS_AVG_WEIGHT,coh.getUser().Language);
					ph.FesvPrPig = Util.ClientObjectHolder.Instance.getConstText(CLIENT_LANGUAGE._RPT_STRING_FESV_PR_PIG,coh.getUser().Language);
					ph.FirstFeeding = Util.ClientObjectHolder.Instance.getConstText(CLIENT_LANGUAGE._RPT_STRING_FIRST_FEEDING,coh.getUser().Language);
					ph.GroupReport = Util.ClientObjectHolder.Instance.getConstText(CLIENT_LANGUAGE._RPT_HEADER_GROUP_REPORT,coh.getUser().Language);
					ph.InsertedPigs = Util.ClientObjectHolder.Instance.getConstText(CLIENT_LANGUAGE._RPT_STRING_INSERTED_PIGS,coh.getUser().Language);
					ph.LastFeeding = Util.ClientObjectHolder.Instance.getConstText(CLIENT_LANGUAGE._RPT_STRING_LAST_FEEDING,coh.getUser().Language);
					//from SQ data
					ph.DeadPigsAvgWeightVal = Math.Round(Convert.ToDecimal((double)fdResult.ResultList[4]),1).ToString();
					ph.DeadPigsVal = "" + ((int)fdResult.ResultList[3]);
					// Going through decimal lets Math.Round use banker's rounding to one place, so
					// 12.25 becomes 12.2 and 12.35 becomes 12.4; the dates use the current
					// culture's short date format.
					ph.FesvPrPigVal = Math.Round(Convert.ToDecimal((double)fdResult.ResultList[5]),1).ToString();
					ph.FirstFeedingVal = ((DateTime)fdResult.ResultList[0]).ToShortDateString();
					ph.LastFeedingVal = ((DateTime)fdResult.ResultList[1]).ToShortDateString();
					ph.InsertedPigsVal = "" + ((int)fdResult.ResultList[2]);

					reportGenerator1.DataSources["HeaderGroupReport"] = ph;


					// Report Generator
					if(reportGenerator1.Template != null)
					{
						// prepare report, i.e. calculates total page count
						try
						{
							// Prepare builds every page before the preview opens. Any exception
							// from Prepare or the preview is swallowed by the inner catch, so
							// nothing is logged or shown for it.
							reportGenerator1.Prepare();
							// display preview form
							PreviewForm fp = new PreviewForm(reportGenerator1);
							// The preview fits the page width, runs modally with this control as
							// owner, and is disposed when it closes.
							using(fp)
							{
								fp.WindowState = FormWindowState.Maximized;
								fp.ReportViewer.Zoom = new NineRays.Reporting.View.Zoom(NineRays.Reporting.View.ZoomMode.PageWidth);
								fp.ShowDialog(this);
							}
						}
						catch(Exception)
						{
							// this exception is thrown if user press Close before all pages are generated
						}
					}	
				}				
			}
			catch(Exception ex)
			{				
				// Any failure while querying, building or exporting is written to the console and
				// the log, and shown in an error box.
				Console.WriteLine(ex.Message + "\r\n" + ex.StackTrace);
				GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
				MessageBox.Show(ex.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			// Reached after both success and a caught error; the early return for a missing farm
			// resets the cursor on its own.
			this.Cursor = Cursors.Default;
		}
		#endregion		
		#region Query methods

		/// <summary>
		/// This methods builds the query type & parameters & posts the query.
		/// </summary>
		private FarmDatabaseResult getResultForCC(FARM_DB_RESULT queryType)
		{
			// createParam builds the filter from the header's current state. Null means no usable
			// parameters and is passed on as null, which skips one report or, for the totals
			// query, the whole print.
			FilterParameters param = FarmDatabaseHeaderUtil.Instance.createParam(farmDatabaseHeader1,queryType);
			if (param != null)
			{
				FarmDatabaseResult fdResult = FarmDatabaseCommunicator.Instance.getData(param, queryType);
				return fdResult;
			}
			else
				return null;
		}

		#endregion
		#region class DummyEntry
		/// <summary>
		/// Created if there are not matching data for a report
		/// </summary>
		public class DummyEntry
		{
			/// <summary>
			/// Backs NoData, which gives a grid bound to this type a column; the row is added
			/// without setting it, so the cell stays empty.
			/// </summary>
			string noData;
			public DummyEntry()
			{
			}

			public string NoData
			{
				set{noData = value;}
				get{return noData;}
			}

		}

		#endregion

		private void PrintGroupReportCC_Load(object sender, System.EventArgs e)
		{
			
		}

		#region class ListBoxItem
		/// <summary>
		/// Class representing a listbox item
		/// </summary>
		private class ListBoxItem
		{
			private string text;
			private string identifyer;
			/// <summary>
			/// text is the caption shown in the checklist and identifyer is the menu key the
			/// caption was looked up by.
			/// </summary>
			public ListBoxItem(string text, string identifyer)
			{
				this.text = text;
				this.identifyer = identifyer;
			}
			public string Identifyer
			{
				get{return this.identifyer;}
				set{this.identifyer = value;}
			}
			/// <summary>
			/// CheckedListBox shows items through ToString, so the caption appears in the list
			/// while the key stays available through Identifyer.
			/// </summary>
			public override string ToString()
			{
				return this.text;
			}
		}
		#endregion
	}
}
