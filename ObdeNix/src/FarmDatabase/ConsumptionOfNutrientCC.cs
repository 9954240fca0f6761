/*
 * A user control that shows summed analysis values for a farm and filter chosen in a shared
 * header, as a read-only grid beside a bar chart. The constructor wires the header's farm combo
 * and Execute button, fills the header lists through FarmDatabaseHeaderUtil and binds an empty
 * grid. Execute builds filter parameters from the header, fetches a result through
 * FarmDatabaseCommunicator and replaces datasourceAL; buildGrid then names and binds the rows and
 * drawChart plots their values. The grid's column layout is written back to the user entity
 * whenever the grid is rebuilt and whenever the control is hidden.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using FarmDatabase.SharedClasses;
using SoftwareFX.ChartFX;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.Chart;
using Lanrarex.Ixvario.UI.ComInterface;
using Lanrarex.Ixvario.UI.Grid;
using Lanrarex.Ixvario.UI.Util;
using Xceed.Grid;
using Font=System.Drawing.Font;

namespace Lanrarex.Ixvario.UI.FarmDatabase
{
	/// <summary>
	/// Summary description for ConsumptionOfNutrientCC.
	/// </summary>
	public class ConsumptionOfNutrientCC : Lanrarex.Ixvario.UI.Data.SuperCC
	{
		/// <summary>
		/// The layout docks the header panel at the top, the Close button panel at the bottom, and
		/// fills the rest with the grid on the left, a splitter, and the chart on the right.
		/// </summary>
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Label lbInfoText;
		private System.Windows.Forms.Panel panel2;
		public Lanrarex.Ixvario.UI.FarmDatabase.FarmDatabaseHeader farmDatabaseHeader1;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Panel panel6;
		public Lanrarex.Ixvario.UI.Grid.Grid grid1;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Splitter splitter1;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		public Lanrarex.Ixvario.UI.Chart.Chart chart1;
		/// <summary>
		/// True only inside the try blocks of the constructor and setData; while it is true,
		/// cbFarms_TextChanged ignores farm changes, so filling the combo does not trigger a sow
		/// lookup.
		/// </summary>
		private bool isEditing;

		/// <summary>
		/// Holds AnaValue items; btnExecute_Click replaces the whole list with each new result, and
		/// buildGrid and drawChart read it.
		/// </summary>
		public ArrayList datasourceAL = new ArrayList();

		public ConsumptionOfNutrientCC()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			chart1.setSilverGradient();

			// These handlers are attached before the combo is filled, which is why isEditing is
			// raised before buildFarmCombo runs.
			farmDatabaseHeader1.cbFarms.TextChanged +=new EventHandler(this.cbFarms_TextChanged);
			farmDatabaseHeader1.btnExecute.Click +=new EventHandler(this.btnExecute_Click);

			try
			{
				//Disable pen lisbox
				farmDatabaseHeader1._BatchInfoListBoxVisible = false;

				//Set the right info text
				farmDatabaseHeader1._InfoHeaderText = coh.getConstText(CLIENT_LANGUAGE.ConsumptionOfNutrientCC,coh.getUser().Language);

				// Starting from an empty list means the first buildGrid binds no rows and only
				// applies the user's saved column layout.
				datasourceAL.Clear();
				doInheritedWork();

				buildGrid();

				// Raised here so that any TextChanged raised while the header combos are filled is
				// ignored.
				isEditing = true;
				buildFarmCombo();
				buildPen();
				buildSection();
				buildGroup();
				buildDateTimePickers();

				// The chart starts empty and is only drawn after the first successful Execute.
				chart1.chartfx.ClearData(ClearDataFlag.HierMask);
			}
			catch (Exception ex)
			{
				// Validation exceptions, thrown directly or wrapped as the inner exception, are
				// shown translated; any other exception is logged with its stack trace and shown
				// in a plain error box. The other catch blocks follow the same pattern.
				if( ex!= null && ex is DataValidatingException )
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				}
				else if(ex!= null && ex.InnerException!=null && ex.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: "+ex.Message+"\nStackTrace: "+ex.StackTrace);
					System.Windows.Forms.MessageBox.Show(ex.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
			}
			finally
			{
				// Reset even after a failure, so later farm selections still load the sows list.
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
				if(components != null)
				{
					components.Dispose();
				}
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
			this.farmDatabaseHeader1.Load += new System.EventHandler(this.farmDatabaseHeader1_Load);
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
			this.grid1._SetGridFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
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
			this.chart1.Size = new System.Drawing.Size(424, 424);
			this.chart1.TabIndex = 0;
			// 
			// ConsumptionOfNutrientCC
			// 
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Name = "ConsumptionOfNutrientCC";
			this.helpProvider1.SetShowHelp(this, true);
			this.Size = new System.Drawing.Size(864, 664);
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
		/// Refreshes the header text, help keyword and inherited setup; it rebuilds neither the
		/// grid nor the header lists. isEditing is set true at the end but the finally block sets
		/// it back to false straight away.
		/// </summary>
		public void setData()
		{
			try
			{
				//Set the right info text
				farmDatabaseHeader1._InfoHeaderText = coh.getConstText(CLIENT_LANGUAGE.ConsumptionOfNutrientCC,coh.getUser().Language);

				helpProvider1.SetHelpKeyword(this,"Oversigtoverforbrugafnæ.htm");

				doInheritedWork();

				isEditing = true;
			}
			catch (Exception ex)
			{
				if( ex!= null && ex is DataValidatingException )
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				}
				else if(ex!= null && ex.InnerException!=null && ex.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: "+ex.Message+"\nStackTrace: "+ex.StackTrace);
					System.Windows.Forms.MessageBox.Show(ex.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
			}
			finally
			{
				isEditing = false;
			}
		}

		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged (e);
			// Nothing happens until the start form has loaded; after that, hiding the control
			// saves the grid layout and showing it puts focus on the farm combo.
			if(coh.StartFormIsLoaded)
			{
				if(!this.Visible)
				{
					saveGridSettings();
				}
				else
				{
					farmDatabaseHeader1.cbFarms.Focus();
				}
			}
		}

		/// <summary>
		/// Stores the grid's column settings on the current user and sends the user as an Update;
		/// it is called on hide and at the start of every buildGrid.
		/// </summary>
		private void saveGridSettings()
		{
			try
			{
				string settings = "";
				if(this.grid1 != null)
				{
					if(coh != null && coh.getUser() != null)
					{
						settings = this.grid1._getAllColumnSettings();
						// A settings string that trims to exactly "###" is not stored and no
						// update is sent.
						if(settings.Trim() != "###")
						{
							coh.getUser().Guisettings_consumptionnutrient = settings;
							this.sendChangedUserData(EntityType.UserEntity,coh.getUser(),Status.Update);
						}
					}
				}
			}
			catch (Exception ex)
			{
				if( ex!= null && ex is DataValidatingException )
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				}
				else if(ex!= null && ex.InnerException!=null && ex.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: "+ex.Message+"\nStackTrace: "+ex.StackTrace);
					System.Windows.Forms.MessageBox.Show(ex.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
			}
		}

		#region Instance building ----------------------------------------------
		private void buildFarmCombo()
		{
			// DisplayMember and ValueMember are both "Key", so the combo's Value is the same key
			// that is shown; cbFarms_TextChanged parses it as the farm number.
			farmDatabaseHeader1.cbFarms.DropDownList.DataSource = FarmDatabaseHeaderUtil.Instance.buildFarmCombo();

			farmDatabaseHeader1.cbFarms.DropDownList.DisplayMember = "Key";
			farmDatabaseHeader1.cbFarms.DropDownList.ValueMember ="Key";

			farmDatabaseHeader1.cbFarms.DropDownList.RetrieveStructure();

			// When the list has two or more columns, the first is set to width 84 and the second
			// is hidden.
			if(farmDatabaseHeader1.cbFarms.DropDownList.Columns.Count>1)
			{
				farmDatabaseHeader1.cbFarms.DropDownList.Columns[0].Width=84;
				farmDatabaseHeader1.cbFarms.DropDownList.Columns[1].Visible=false;
			}		
		}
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
		#endregion-----------------------------------------
		#region Events ---------------------------------------------
		private void cbFarms_TextChanged(object sender, EventArgs e)
		{
			//Building sows list
			if(!isEditing)
			{
				// With no selected value nothing happens; otherwise the value is parsed as an int
				// farm number and the sows list is rebuilt only when getSows returns a non-null
				// list.
				if(	((Janus.Windows.GridEX.EditControls.MultiColumnCombo) sender).Value!=null)
				{
					int farmNo = int.Parse(((Janus.Windows.GridEX.EditControls.MultiColumnCombo) sender).Value.ToString());
					ArrayList sowsAL = FarmDatabaseCommunicator.Instance.getSows(farmNo);
					if(sowsAL!=null)
					{
						this.buildSowsList(sowsAL);
					}	
				}
			}
		}

		/// <summary>
		/// Saves the current layout, gives each row its display name in the user's language, binds
		/// datasourceAL read-only, then applies column order, saved settings, a decimal viewer on
		/// Val and header translations between _beginInit and _endInit.
		/// </summary>
		public void buildGrid()
		{

			lock (this)
			{
				try
				{
					// Saving first captures any column changes the user made, and those are the
					// settings re-applied after the new data is bound.
					saveGridSettings();

					for(int i =0;i<this.datasourceAL.Count ; i++)
					{
						AnaValue anaValue = (AnaValue)datasourceAL[i];
						// For example, an item with AnaValueNo 2 gets the AnaProtConstTxt text in
						// the user's language; numbers outside 1 to 13 keep the name they already
						// had.
						switch(anaValue.AnaValueNo)
						{
							case 1 : anaValue.AnaValueName	=  coh.getConstText(CLIENT_LANGUAGE.AnaFatConstTxt,Util.ClientObjectHolder.Instance.getUser().Language);break;
							case 2 : anaValue.AnaValueName	=  coh.getConstText(CLIENT_LANGUAGE.AnaProtConstTxt,Util.ClientObjectHolder.Instance.getUser().Language);break;
							case 3 : anaValue.AnaValueName	=  coh.getConstText(CLIENT_LANGUAGE.AnaStarchConstTxt,Util.ClientObjectHolder.Instance.getUser().Language);break;
							case 4 : anaValue.AnaValueName	=  coh.getConstText(CLIENT_LANGUAGE.AnaDrymatterConstTxt,Util.ClientObjectHolder.Instance.getUser().Language);break;
							case 5 : anaValue.AnaValueName	=  coh.getConstText(CLIENT_LANGUAGE.ConsValFeedTxt,Util.ClientObjectHolder.Instance.getUser().Language);break;
							case 6 : anaValue.AnaValueName	=  coh.getConstText(CLIENT_LANGUAGE.ConsValProtTxt,Util.ClientObjectHolder.Instance.getUser().Language);break;
							case 7 : anaValue.AnaValueName	=  coh.getConstText(CLIENT_LANGUAGE.ConsValLysinTxt,Util.ClientObjectHolder.Instance.getUser().Language);break;
							case 8 : anaValue.AnaValueName	=  coh.getConstText(CLIENT_LANGUAGE.ConsValnGetconsumption,Util.ClientObjectHolder.Instance.getUser().Language);break;
							case 9 : anaValue.AnaValueName	=  coh.getConstText(CLIENT_LANGUAGE.ConsValnGetTxt,Util.ClientObjectHolder.Instance.getUser().Language);break;
							case 10: anaValue.AnaValueName	=  coh.getConstText(CLIENT_LANGUAGE.EnFEConstTxt,Util.ClientObjectHolder.Instance.getUser().Language);break;
							case 11: anaValue.AnaValueName	=  coh.getConstText(CLIENT_LANGUAGE.EnMEConstTxt,Util.ClientObjectHolder.Instance.getUser().Language);break;
							case 12: anaValue.AnaValueName	=  coh.getConstText(CLIENT_LANGUAGE.EnNEConstTxt,Util.ClientObjectHolder.Instance.getUser().Language);break;
							case 13: anaValue.AnaValueName  =  coh.getConstText(CLIENT_LANGUAGE.ConsValkgtxt,Util.ClientObjectHolder.Instance.getUser().Language) + "";break;
						}
					}

					this.grid1._beginInit();
					this.grid1._SetDataSource(datasourceAL);
					this.grid1._SetGridReadOnly =true;
					this.grid1.ContextMenuLanguageAL = (ArrayList) this.getGridContextLanguage();
					this.grid1._optimizeColumnWidth();

					ArrayList posAL = new ArrayList();
					// Default order is number, name, value; the saved settings applied next can
					// still override it.
					posAL.AddRange(new string[]{"AnaValueNo","AnaValueName","Val"});

					grid1._setColumnPosition(posAL);
					grid1._setAllGridSettings(coh.getUser().Guisettings_consumptionnutrient);

					DecimalCellViewer dv1 = new DecimalCellViewer(1);
					// The viewer is only attached when a column named Val exists in the bound
					// data.
					if (this.grid1.gridControl1.Columns["Val"]!= null)
					{
						this.grid1.gridControl1.Columns["Val"].CellViewer = dv1; 
					}

					grid1._setupLanguageOnGrid(this.hashLanguage);

					this.grid1._endInit();
					this.grid1.gridControl1.UpdateDetailGrids();
					this.grid1.gridControl1.Update();
					this.grid1.gridControl1.Refresh();
				}
				catch (Exception ex)
				{
					if( ex!= null && ex is DataValidatingException )
					{
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					}
					else if(ex!= null && ex.InnerException!=null && ex.InnerException is DataValidatingException)
					{
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					}
					else
					{
						GUI_Logger.Instance.logMessage("Message: "+ex.Message+"\nStackTrace: "+ex.StackTrace);
						System.Windows.Forms.MessageBox.Show(ex.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
				}
			}
		}

		/// <summary>
		/// Fetches SUM_ANALYSE_VALUES for the header's filter and refreshes grid and chart.
		/// UI_timer_is_running stays true for the duration and the finally block clears it and
		/// restores the cursor. A null parameter object does nothing at all.
		/// </summary>
		private void btnExecute_Click(object sender, EventArgs e)
		{
			try
			{
				FarmMain.Instance.UI_timer_is_running=true;
				this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
				FilterParameters parameter = FarmDatabaseHeaderUtil.Instance.createParam(farmDatabaseHeader1,FARM_DB_RESULT.SUM_ANALYSE_VALUES);

				if(parameter != null)
				{
					FarmDatabaseResult fdr = FarmDatabaseCommunicator.Instance.getData(parameter,FARM_DB_RESULT.SUM_ANALYSE_VALUES);
					if(fdr!=null)
					{
						// An empty result still shows the no-data message and then replaces the
						// list, so the grid and chart are redrawn empty.
						if(fdr.ResultList.Count ==0)
						{
							string err = coh.getConstText(CLIENT_LANGUAGE.anaNoData , coh.getUser().Language);
							MessageBox.Show(err,"",MessageBoxButtons.OK,MessageBoxIcon.Information);
						}
						datasourceAL=fdr.ResultList;
						this.buildGrid();
						grid1.gridControl1.Focus();
						drawChart();
					}
					else
					{
						string err = coh.getConstText(CLIENT_LANGUAGE.anaNoData , coh.getUser().Language);
						MessageBox.Show(err,"",MessageBoxButtons.OK,MessageBoxIcon.Information);
					}
				}
			}
			catch(Exception ex)
			{
				// Only an ApplicationException produces a message to the user; every exception is
				// written to the console and nothing else is reported.
				if( ex is ApplicationException)
				{
					string errMsg = coh.getConstText(CLIENT_LANGUAGE.CantConsumpt , Util.ClientObjectHolder.Instance.getUser().Language);
					MessageBox.Show(errMsg,"",MessageBoxButtons.OK,MessageBoxIcon.Information);
				}
				
				System.Console.Write(ex);
			}
			finally
			{
				this.Cursor = System.Windows.Forms.Cursors.Default;
				FarmMain.Instance.UI_timer_is_running=false;
			}
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			// Hiding raises OnVisibleChanged, which saves the grid layout once the start form has
			// loaded.
			this.Hide();
		}
		#endregion --------------------------------

		#region chart
		/// <summary>
		/// Clears the chart, sets one bold title plus localized axis titles and the bar gallery,
		/// then writes each row's Val as a point between OpenData and CloseData.
		/// </summary>
		public void drawChart() 
		{

			try 
			{
				chart1.chartfx.ClearData(ClearDataFlag.HierMask);

				TitleDockable title = new TitleDockable();
				title.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(0))); 
				title.TextColor = System.Drawing.Color.Black;
				// The earlier title is removed first; ClearData(HierMask) keeps the titles.
				chart1.chartfx.Titles.Clear();
				chart1.chartfx.Titles.AddRange(new TitleDockable[] {title});

				chart1.chartfx.AxisY.Title.Text		=	coh.getConstText(CLIENT_LANGUAGE.chartYaxis , Util.ClientObjectHolder.Instance.getUser().Language);
				chart1.chartfx.AxisX.Title.Text		=	coh.getConstText(CLIENT_LANGUAGE.chartConsump , Util.ClientObjectHolder.Instance.getUser().Language) ;

				
				chart1.chartfx.Gallery				= Gallery.Bar;

				ArrayList dataSorceAL2 = new ArrayList();
				// The rows are copied under the list's SyncRoot lock, so the plotting loop reads a
				// stable snapshot.
				lock (this.datasourceAL.SyncRoot)
				{
					
					for(int i=0;i<datasourceAL.Count;i++)
					{
						AnaValue av = 	(AnaValue)	datasourceAL[i];
						dataSorceAL2.Add(av);
					}
				}
				//Draw chart
				chart1.chartfx.OpenData(COD.Values , 1 ,-1);
				chart1.chartfx.OpenData(COD.IniValues , 1, -1);

                int count = 0;
			    lock (dataSorceAL2.SyncRoot)
				{
					for(int i=0;i<dataSorceAL2.Count;i++)
					{
						AnaValue ana  = (AnaValue)dataSorceAL2[i];
						// count is the point index, so the first row goes to point 0, the second
						// to point 1, and so on.
						chart1.chartfx.Value[1, count ]	= ana.Val;
						count++;
					}
				}
				// With 1 to 7 rows the remaining points up to index 7 get 1E108 in series 0; for
				// example 5 rows fill points 5, 6 and 7. With no rows or 8 or more rows no padding
				// is written.
				if(count<8 && count>0)
				{
					for(int i=count;i<8;i++)
					{
						chart1.chartfx.IniValue[0,i] = 1E108;
						chart1.chartfx.Value[0,i] = 1E108;
					}
				}
				
			
				chart1.chartfx.Volume								= 100;
				// Both value sets are closed only after every point and padding value has been
				// written.
				chart1.chartfx.CloseData(COD.Values);
				chart1.chartfx.CloseData(COD.IniValues);

				chart1.chartfx.Border				= true;
				chart1.chartfx.BorderEffect			= BorderEffect.Etched; 


				chart1.chartfx.Grid					= ChartGrid.Horizontal;
				chart1.chartfx.MultipleColors		= true;
			}
			catch (Exception ex)
			{
				if( ex!= null && ex is DataValidatingException )
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				}
				else if(ex!= null && ex.InnerException!=null && ex.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: "+ex.Message+"\nStackTrace: "+ex.StackTrace);
					System.Windows.Forms.MessageBox.Show(ex.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
			}
		}
		#endregion

		#region Screendesign
		/// <summary>
		/// Attached to the header's Load event in InitializeComponent; the body is empty.
		/// </summary>
		private void farmDatabaseHeader1_Load(object sender, System.EventArgs e)
		{

		}
		#endregion----------------------------------
	}
}
