/*
 * A WinForms user control, derived from SuperCC, that lists the pens from
 * entityHolder.M_PenList_Adv in a grid and lets the user edit pens, jump to a section and open the
 * sow dialogs. setData and setPrintData set isEditing, call doInheritedWork and then buildGrid.
 * buildGrid binds the list and uses the plant type to choose which columns to remove, the column
 * order, the "to" maximum and the valve-status choices. It then restores the user's saved from/to
 * range and column layout. While isEditing is true the from/to ValueChanged handlers do nothing,
 * so restoring saved values neither saves nor refilters. Cell edits are written onto the Pen by
 * reflection and sent through coh.updatePen, and hiding the control writes the layout and range
 * back to the user record.
 */
#pragma warning disable 108
#pragma warning disable 114

namespace Lanrarex.Ixvario.UI.Data
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Reflection;

	using Lanrarex.Ixvario.PDBServer.BusinessEntities;
	using Pen = Lanrarex.Ixvario.PDBServer.BusinessEntities.Pen;
	using Lanrarex.Ixvario.UI.Util;
	using Lanrarex.Ixvario.UI.Grid;
	using Lanrarex.Ixvario.UI.Dialog;

	public class PenCC : SuperCC
	{
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel3;
		/// <summary>
		/// Public field. buildGrid binds whichever Grid it is given, but it still reads grid1's
		/// current row and sets grid1's context-menu language. Every event handler in this class is
		/// wired to this instance.
		/// </summary>
		public Lanrarex.Ixvario.UI.Grid.Grid   grid1;
		private System.Windows.Forms.Button btnGoToSection;
        /// <summary>
        /// Shows the text "Move sow", and its Click runs btnAddSows_Click, which opens
        /// MoveSowDialog.
        /// </summary>
        private System.Windows.Forms.Button btnSowInfo;
		/// <summary>
		/// Shows "Add sow", and its Click runs button1_Click, which opens AddSowDialog.
		/// </summary>
		private System.Windows.Forms.Button btnAddSow;
        private System.Windows.Forms.Button btnDeleteSow;
		private System.Windows.Forms.Button btnSowSearch;
		
		#region privates
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Guard flag shared by setData, setPrintData and the two numericUpDown handlers. buildGrid
		/// does not set it itself. When buildGrid is called on its own, any ValueChanged raised by
		/// restoring the from/to values runs the handlers fully.
		/// </summary>
		private bool isEditing;
		/// <summary>
		/// Holds the last column-layout string read from grid1. It starts empty, is written only by
		/// saveGridSettings, and is copied there to the user's Guisettings_pen.
		/// </summary>
		private string   gridSettings  = "";
		#endregion
		
		/// <summary>
		/// Handlers are attached after InitializeComponent because grid1, its numericUpDownFrom/To
		/// and its gridControl1 exist only once that call has run.
		/// </summary>
		public PenCC()
		{
			InitializeComponent();
			// Must follow InitializeComponent, which assigns an empty Tag. Reversing the order
			// would leave Tag empty.
			Tag  = "P_pencc";
			grid1.cellValidationErrorEvent += new  Lanrarex.Ixvario.UI.Grid.Grid.CellValidationErrorDelegate(grid1_cellValidationErrorEvent);
			grid1.rowValidationErrorEvent  += new  Lanrarex.Ixvario.UI.Grid.Grid.RowValidationErrorDelegate(grid1_rowValidationErrorEvent);
			grid1.cellValueChangedEvent    += new  Lanrarex.Ixvario.UI.Grid.Grid.CellValueChangedDelegate(grid1_cellValueChangedEvent);
			grid1.numericUpDownFrom.ValueChanged += new System.EventHandler(this.numericUpDownFrom_ValueChanged);
			grid1.numericUpDownTo.ValueChanged += new System.EventHandler(this.numericUpDownTo_ValueChanged);
			
			// help logging
			grid1.gridControl1.HelpRequested += new HelpEventHandler(this.gridControl1_HelpRequested);
			
		}

		#region Windows Form Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnSowSearch = new System.Windows.Forms.Button();
			this.btnDeleteSow = new System.Windows.Forms.Button();
			this.btnAddSow = new System.Windows.Forms.Button();
			this.btnSowInfo = new System.Windows.Forms.Button();
			this.btnGoToSection = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
			this.panel3 = new System.Windows.Forms.Panel();
            this.grid1 = new Lanrarex.Ixvario.UI.Grid.Grid();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel3.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.btnSowSearch);
			this.panel1.Controls.Add(this.btnDeleteSow);
			this.panel1.Controls.Add(this.btnAddSow);
			this.panel1.Controls.Add(this.btnSowInfo);
			this.panel1.Controls.Add(this.btnGoToSection);
			this.panel1.Controls.Add(this.btnClose);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 568);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(936, 48);
			this.panel1.TabIndex = 0;
			// 
			// btnSowSearch
			//
			this.btnSowSearch.BackColor     = System.Drawing.Color.WhiteSmoke;
			this.btnSowSearch.DialogResult  = System.Windows.Forms.DialogResult.Cancel;
			this.btnSowSearch.FlatStyle     = System.Windows.Forms.FlatStyle.System;
			this.btnSowSearch.Location      = new System.Drawing.Point(570, 12);
			this.btnSowSearch.Name          = "btnSowSearch";
			this.btnSowSearch.Size          = new System.Drawing.Size(104, 23);
			this.btnSowSearch.TabIndex      = 6;
			this.btnSowSearch.Text          = "So søgning";
            this.btnSowSearch.Click        += new System.EventHandler(this.btnSowSearch_Click);
			// 
			// btnDeleteSow
			//
			this.btnDeleteSow.BackColor     = System.Drawing.Color.WhiteSmoke;
			this.btnDeleteSow.DialogResult  = System.Windows.Forms.DialogResult.Cancel;
			this.btnDeleteSow.FlatStyle     = System.Windows.Forms.FlatStyle.System;
			this.btnDeleteSow.Location      = new System.Drawing.Point(338, 13);
			this.btnDeleteSow.Name          = "btnDeleteSow";
			this.btnDeleteSow.Size          = new System.Drawing.Size(104, 23);
			this.btnDeleteSow.TabIndex      = 4;
			this.btnDeleteSow.Text          = "Delete sow";
			this.btnDeleteSow.Click        += new System.EventHandler(this.btnDeleteSow_Click);
			//
			// btnAddSow
			// 
			this.btnAddSow.BackColor        = System.Drawing.Color.WhiteSmoke;
			this.btnAddSow.DialogResult     = System.Windows.Forms.DialogResult.Cancel;
			this.btnAddSow.FlatStyle        = System.Windows.Forms.FlatStyle.System;
			this.btnAddSow.Location         = new System.Drawing.Point(222, 13);
			this.btnAddSow.Name             = "btnAddSow";
			this.btnAddSow.Size             = new System.Drawing.Size(104, 23);
			this.btnAddSow.TabIndex         = 3;
			this.btnAddSow.Text             = "Add sow";
			this.btnAddSow.Click           += new System.EventHandler(this.button1_Click);
			// 
			// btnSowInfo
			// 
			this.btnSowInfo.BackColor       = System.Drawing.Color.WhiteSmoke;
			this.btnSowInfo.DialogResult    = System.Windows.Forms.DialogResult.Cancel;
			this.btnSowInfo.FlatStyle       = System.Windows.Forms.FlatStyle.System;
			this.btnSowInfo.Location        = new System.Drawing.Point(455, 13);
			this.btnSowInfo.Name            = "btnSowInfo";
			this.btnSowInfo.Size            = new System.Drawing.Size(104, 23);
			this.btnSowInfo.TabIndex        = 5;
			this.btnSowInfo.Text            = "Move sow";
			this.btnSowInfo.Click          += new System.EventHandler(this.btnAddSows_Click);
			// 
			// btnGoToSection
			// 
			this.btnGoToSection.BackColor   = System.Drawing.Color.WhiteSmoke;
			this.btnGoToSection.DialogResult= System.Windows.Forms.DialogResult.Cancel;
			this.btnGoToSection.FlatStyle   = System.Windows.Forms.FlatStyle.System;
			this.btnGoToSection.Location    = new System.Drawing.Point(104, 13);
			this.btnGoToSection.Name        = "btnGoToSection";
			this.btnGoToSection.Size        = new System.Drawing.Size(104, 23);
			this.btnGoToSection.TabIndex    = 1;
			this.btnGoToSection.Text        = "Go to section";
			this.btnGoToSection.Click      += new System.EventHandler(this.btnGoToSection_Click);
			// 
			// btnClose
			// 
			this.btnClose.BackColor         = System.Drawing.Color.WhiteSmoke;
			this.btnClose.DialogResult      = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.FlatStyle         = System.Windows.Forms.FlatStyle.System;
			this.btnClose.Location          = new System.Drawing.Point(16, 13);
			this.btnClose.Name              = "btnClose";
			this.btnClose.TabIndex          = 0;
			this.btnClose.Text              = "Close";
			this.btnClose.Click            += new System.EventHandler(this.btnClose_Click);
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.panel3);
			this.panel2.Dock                = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location            = new System.Drawing.Point(0, 0);
			this.panel2.Name                = "panel2";
			this.panel2.Size                = new System.Drawing.Size(936, 568);
			this.panel2.TabIndex            = 2;
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.grid1);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel3.Location = new System.Drawing.Point(0, 0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(936, 568);
			this.panel3.TabIndex = 0;
			// 
			// grid1
			// 
			this.grid1._AllowColumnnOrder   = true;
			this.grid1._AllowColumnnSort    = true;
			this.grid1._AllowColumnResize   = true;
			this.grid1._InsertRowVisible    = false;
			this.grid1._MayDeleteRow        = true;
			this.grid1._RowHeight           = 16;
			this.grid1._SetGridBackColor    = System.Drawing.SystemColors.Window;
			this.grid1._SetGridFont         = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.grid1._SetGridForeColor    = System.Drawing.SystemColors.ControlText;
			this.grid1._SetGridHeight       = 536;
			this.grid1._SetGridLeft         = 0;
			this.grid1._SetGridReadOnly     = false;
			this.grid1._SetGridTop          = 0;
			this.grid1._SetGridVisible      = true;
			this.grid1._SetGridWidth        = 936;
			this.grid1._SetGridWordWrap     = true;
			this.grid1._SetRowMaxHeight     = -1;
			this.grid1._SetRowMinHeight     = 0;
			this.grid1._ShowColumnRowGroupBox = true;
			this.grid1._ShowContextmenu     = true;
			this.grid1._ShowLogControls     = false;
			this.grid1.BackColor            = System.Drawing.Color.WhiteSmoke;
			this.grid1.Dock                 = System.Windows.Forms.DockStyle.Fill;
			this.grid1.Location             = new System.Drawing.Point(0, 0);
			this.grid1.Name                 = "grid1";
			this.grid1.Size                 = new System.Drawing.Size(936, 568);
			this.grid1.TabIndex             = 0;
			this.grid1.Tag                  = "";
			// 
			// PenCC
			// 
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Name = "PenCC";
			this.Size = new System.Drawing.Size(936, 616);
			this.Tag  = "";
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Disposes the designer container only on an explicit dispose (disposing true). The base
		/// class releases its own resources in both cases.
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

		#region publics
		/// <summary>
		/// Builds the grid for printing. isEditing stays true during the build, so the restored
		/// from/to values do not trigger the save-and-filter handlers.
		/// </summary>
		public void setPrintData()
		{
			isEditing = true;
			try
			{
				// Runs the inherited preparation with its default argument before the build.
				// buildGrid then calls it again with false.
				doInheritedWork();
				buildGrid(grid1);
			}
			finally
			{
				// Reset in finally, so a throw from doInheritedWork cannot leave the from/to
				// handlers switched off.
				isEditing = false;
			}
		}
		
		/// <summary>
		/// Public entry point that adapts the buttons to the plant type and rebuilds the grid.
		/// Unlike setPrintData, it catches and reports its own errors and also sets the help
		/// keyword.
		/// </summary>
		public void setData()
		{
			try 
			{
				// A mill hides all four sow buttons and sets the "_Mill" suffix on
				// LanguageAppendToFormName. Every other plant type shows the buttons with an empty
				// suffix.
				if (coh.Plant_type == PLANT_TYPE.MILL)
				{
					btnAddSow.Visible    = false;
					btnDeleteSow.Visible = false;
					btnSowInfo.Visible   = false;
					btnSowSearch.Visible = false;
					LanguageAppendToFormName = "_Mill";
				}
				else
				{
					LanguageAppendToFormName = "";
					btnAddSow.Visible    = true;
					btnDeleteSow.Visible = true;
					btnSowInfo.Visible   = true;
					btnSowSearch.Visible = true;
				}
      	
				// Runs before the build, so the help keyword is in place even when building the
				// grid fails.
				setupHelpProvider();
				// Raised before doInheritedWork and buildGrid, so restoring the saved from/to
				// values cannot start the save-and-filter path. It is cleared in the finally
				// block.
				isEditing = true;
				doInheritedWork();
				buildGrid(grid1);
			}
 			catch (Exception ex) 
			{
				
				// Errors are routed three ways. A DataValidatingException, or one wrapped as the
				// inner exception, goes to the translated message. Anything else is logged with
				// its stack trace and shown in an error box. Every handler in this class repeats
				// this pattern.
				if (ex != null && ex is DataValidatingException)
				{
					
					GUI_Message.Instance.showDataValidatingExceptionTranslated (ex);
				}
				else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated (ex);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					System.Windows.Forms.MessageBox.Show(ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
				}
			}
			finally 
			{
				isEditing = false;
			}
		}

		#endregion
		
		/// <summary>
		/// Acts only once coh reports the start form as loaded. Hiding the control saves the grid
		/// settings; showing it gives focus to the grid.
		/// </summary>
		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged (e);

			if(coh.StartFormIsLoaded)
			{
				if(!Visible)
				{
						// This is where the column layout and the from/to range are saved,
						// including when btnClose_Click hides the control.
						saveGridSettings();
				}
				else
				{
					grid1.Focus();
				}
			}
		}	
		
		/// <summary>
		/// Points the help provider at this control's help page. setData calls it on every load.
		/// </summary>
		private void setupHelpProvider()
		{
			helpProvider1.SetHelpKeyword ( this, "Stier.htm" );
		}

		#region privates
		/// <summary>
		/// Copies the column layout and the current from/to values onto the user object, then sends
		/// the user as an UPDATED USER entity. It returns without doing anything when grid1, coh or
		/// the user is null. The int casts truncate the decimal Value toward zero, so 12.7 would be
		/// stored as 12.
		/// </summary>
		private void saveGridSettings()
		{
			try
			{
				if (grid1 != null && coh != null && coh.getUser () != null)
				{
					gridSettings = grid1._getAllColumnSettings ();	
					coh.getUser ().Guisettings_pen = gridSettings;	
					coh.getUser ().Guisettings_pen_from = (int)grid1.numericUpDownFrom.Value;
					coh.getUser ().Guisettings_pen_to = (int)grid1.numericUpDownTo.Value;
					// Sent after all three fields are set, so one update carries the layout and
					// both range values.
					sendChangedUserData (EntityType.USER, coh.getUser (), Status.UPDATED);
				}
			}
			catch (Exception ex) 
			{
				
				if (ex != null && ex is DataValidatingException)
				{
					
					GUI_Message.Instance.showDataValidatingExceptionTranslated (ex);
				}
				else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated (ex);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					System.Windows.Forms.MessageBox.Show(ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
				}
			}
		}
		
		/// <summary>
		/// Does nothing while isEditing is set. Otherwise it saves the settings (which already copy
		/// the new from value), sets Guisettings_pen_from again, refilters the rows and repaints.
		/// </summary>
		private void numericUpDownFrom_ValueChanged(object sender, System.EventArgs e)
		{
			try 
			{
				if(!isEditing)
				{
					saveGridSettings();
					coh.getUser().Guisettings_pen_from = (int)grid1.numericUpDownFrom.Value;
					// Filters after the new from value is stored. Invalidate(true) also repaints
					// the grid control's child controls.
					grid1._filterRows();
					grid1.gridControl1.Invalidate(true);
				}
			}
			catch (Exception ex) 
			{
				
				if (ex != null && ex is DataValidatingException)
				{
					
					GUI_Message.Instance.showDataValidatingExceptionTranslated (ex);
				}
				else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated (ex);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					System.Windows.Forms.MessageBox.Show(ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Same steps as the from handler, except that gridControl1 is not invalidated after
		/// filtering.
		/// </summary>
		private void numericUpDownTo_ValueChanged(object sender, System.EventArgs e)
		{
			try 
			{
				if(!isEditing)
				{
					saveGridSettings();
					coh.getUser().Guisettings_pen_to = (int)grid1.numericUpDownTo.Value;
					grid1._filterRows();
				}
			}
			catch (Exception ex) 
			{
				
				if (ex != null && ex is DataValidatingException)
				{
					
					GUI_Message.Instance.showDataValidatingExceptionTranslated (ex);
				}
				else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated (ex);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					System.Windows.Forms.MessageBox.Show(ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Rebuilds the grid from entityHolder.M_PenList_Adv under a lock on this control, so two
		/// builds on one instance cannot interleave. Between _beginInit and _endInit it binds the
		/// data, applies the plant-type column rules, installs the valve-status combos and restores
		/// the saved settings. _endInit, filtering and refresh sit in finally, so the grid is not
		/// left in init mode after an error.
		/// </summary>
		public void buildGrid (Lanrarex.Ixvario.UI.Grid.Grid grid)
		{
			lock(this)
			{
				try 
				{
  				    // Called with false here, after setData and setPrintData have already called
  				    // it with no argument.
  				    doInheritedWork(false);
					grid._beginInit();
					// A row still being edited is committed before rebinding. If EndEdit throws,
					// for example on a validation failure, the edit is cancelled so the rebind can
					// go ahead.
					if (grid1.gridControl1.CurrentRow != null && grid1.gridControl1.CurrentRow is Xceed.Grid.CellRow)
					{
						
						try
						{
							((Xceed.Grid.CellRow)grid1.gridControl1.CurrentRow).EndEdit();
						}
						catch
						{
							((Xceed.Grid.CellRow)grid1.gridControl1.CurrentRow).CancelEdit();
						}
					}
					// With no entityHolder nothing is bound, but the finally block still ends
					// init, filters and refreshes.
					if(entityHolder != null)
					{
						grid._SetDataSource(entityHolder.M_PenList_Adv);
				
						//hide some columns
						if(coh.Plant_type == PLANT_TYPE.SINGLEPATH)
						{
							// Every plant type removes technical and audit columns. SINGLEPATH also
							// hides FeedingValve_Id and MixSiloId. Plant types other than SINGLEPATH,
							// MILL and DRY_FEEDING get no column removal, no ordering and no change
							// to the "to" maximum.
							ArrayList removeColumns = new ArrayList();
							//_RemoveColumns
							removeColumns.AddRange(new string[] {"Tid", 
																	 "RecStatus", 
																	 "PrevtID",
																	 "NexttID",
																	 "OprAf",
																	 "OprDatoTid",
																	 "RetAf",
																	 "RetDatoTid",
																	 "GridId",
																	 "Section_tID",
																	 "SowHT",
																	 "FeedingValve_Id",
																	 "PrevGroupId",
																	 "Auger_EntranceOutletId",
																	 "Auger_PreviousAugerId",
																	 "Auger_LastOutLetId",
																	 "Auger_FirstOutletId",
																	 "Auger_ActivateAugerDigitalOutLogicId",
																	 "Auger_EmptyRunningTime",
																	 "PcId",
																	 "MixSiloId"});
							// Columns are removed before the order is set. For each plant type,
							// the order list contains none of that type's removed names.
							grid._RemoveColumns(removeColumns);
							ArrayList al = new ArrayList();
							al.AddRange(new string[]		{"Id",
																 "Name",
																 "Days",
																 "Weight",
																 "NoOfSows",
																 "NoOfPigs",
																 "Mixture",
																 "Deviation",
																 "DeviationDays",
																 "DeviationPercent",
																 "DistributionQuantityKg",
																 "PercentOfMaxDailyQuantity",
																 "PenDays",
																 "Summation",
																 "FixedQuantity",
																 "ValveStatus",
																 "Section_Id",
																 "Group_ID",
																 "Curve_ID",
																 "MultiphaseMixture" });
							grid._setColumnPosition(al);
							grid.numericUpDownTo.Maximum = 1000;
						}
						else if(coh.Plant_type == PLANT_TYPE.MILL)
						{
							// Compared with SINGLEPATH, mills also drop NoOfSows,
							// DistributionQuantityKg, Summation, Section_Id and the three
							// deviation columns.
							ArrayList removeColumns = new ArrayList();
							//_RemoveColumns
							removeColumns.AddRange(new string[] {"Tid", 
																	 "RecStatus", 
																	 "PrevtID",
																	 "NexttID",
																	 "NoOfSows",
																	 "DistributionQuantityKg",
																	 "Summation",
																	 "Section_Id",
																	 "OprAf",
																	 "OprDatoTid",
																	 "RetAf",
																	 "RetDatoTid",
																	 "GridId",
																	 "Section_tID",
																	 "SowHT",
																	 "FeedingValve_Id",
																	 "PrevGroupId",
																	 "Auger_EntranceOutletId",
																	 "Auger_PreviousAugerId",
																	 "Auger_LastOutLetId",
																	 "Auger_FirstOutletId",
																	 "Auger_ActivateAugerDigitalOutLogicId",
																	 "Auger_EmptyRunningTime",
																	 "PcId",
																	 "MixSiloId",
																	 "Deviation",
																	 "DeviationDays",
																	 "DeviationPercent" });
							grid._RemoveColumns(removeColumns);
							ArrayList al = new ArrayList();
							al.AddRange(new string[] {"Id",
														 "Name",
														 "Days",
														 "Weight",
														 "NoOfPigs",
														 "Mixture",
														 "PercentOfMaxDailyQuantity",
														 "PenDays",
														 "FixedQuantity",
														 "ValveStatus",
														 "Group_ID",
														 "Curve_ID",
														 "MultiphaseMixture"});
							grid._setColumnPosition(al);
							// Gives Id the text stored under Section_Id before
							// _setupLanguageOnGrid applies hashLanguage. The entry is written into
							// hashLanguage itself, so it is still there after this build.
							hashLanguage["Id"] = hashLanguage["Section_Id"];
							// The "to" filter range is 0..99 for mills and 0..1000 for SINGLEPATH and
							// DRY_FEEDING.
							grid.numericUpDownTo.Maximum = 99;
						}
                        else if (coh.Plant_type == PLANT_TYPE.DRY_FEEDING)
                        {
                            // Unlike SINGLEPATH, DRY_FEEDING keeps FeedingValve_Id and MixSiloId and
                            // places FeedingValve_Id last. The deviation columns are removed.
                            var removeColumns = new ArrayList();
                            //_RemoveColumns
                            removeColumns.AddRange(new string[] {"Tid", 
                                                                 "RecStatus", 
                                                                 "PrevtID",
                                                                 "NexttID",
                                                                 "OprAf",
                                                                 "OprDatoTid",
                                                                 "RetAf",
                                                                 "RetDatoTid",
                                                                 "GridId",
                                                                 "Section_tID",
                                                                 "SowHT",
                                                                 "PrevGroupId",
                                                                 "Auger_EntranceOutletId",
                                                                 "Auger_PreviousAugerId",
                                                                 "Auger_LastOutLetId",
                                                                 "Auger_FirstOutletId",
                                                                 "Auger_ActivateAugerDigitalOutLogicId",
                                                                 "Auger_EmptyRunningTime",
                                                                 "PcId",
                                                                 "Deviation",
                                                                 "DeviationDays",
                                                                 "DeviationPercent"
                                                             });
                            // The removal list leaves FeedingValve_Id and MixSiloId in the data;
                            // FeedingValve_Id is then placed last by the order list.
                            grid._RemoveColumns(removeColumns);
                            ArrayList al = new ArrayList();
                            al.AddRange(new string[] {"Id",
                                                      "Name",
                                                      "Days",
                                                      "Weight",
                                                      "NoOfSows",
                                                      "NoOfPigs",
                                                      "Mixture",
                                                      "DistributionQuantityKg",
                                                      "PercentOfMaxDailyQuantity",
                                                      "PenDays",
                                                      "Summation",
                                                      "FixedQuantity",
                                                      "ValveStatus",
                                                      "Section_Id",
                                                      "Group_ID",
                                                      "Curve_ID",
                                                      "MultiphaseMixture",
                                                      "FeedingValve_Id"});
                            grid._setColumnPosition(al);
                            grid.numericUpDownTo.Maximum = 1000;
                        }
						// The valve states offered depend on the plant type. A mill gets four, a
						// dry feeding plant three (no CLOSED), and every other type the full list
						// including cooking and calibration states. A stored value that is missing
						// from this list cannot be matched to a display text.
						ArrayList alValveStatus = new ArrayList();
						if(coh.Plant_type == PLANT_TYPE.MILL)
						{
							// Each entry pairs a status value (Key) with its text in the current
							// user's language (Value). Both combo boxes below bind to these two
							// members.
							alValveStatus.Add(new DictionaryEntry(FEEDINGVALVE_STATUS.NOTSEEDED,   coh.getConstText(CLIENT_LANGUAGE.FEEDINGVALVESTATUS_NOTSEEDED,  ClientObjectHolder.Instance.getUser().Language)));
							alValveStatus.Add(new DictionaryEntry(FEEDINGVALVE_STATUS.SEEDED,      coh.getConstText(CLIENT_LANGUAGE.FEEDINGVALVESTATUS_SEEDED,     ClientObjectHolder.Instance.getUser().Language)));
							alValveStatus.Add(new DictionaryEntry(FEEDINGVALVE_STATUS.CLOSED,      coh.getConstText(CLIENT_LANGUAGE.FEEDINGVALVESTATUS_CLOSED,     ClientObjectHolder.Instance.getUser().Language)));
							alValveStatus.Add(new DictionaryEntry(FEEDINGVALVE_STATUS.FORCEOPENED, coh.getConstText(CLIENT_LANGUAGE.FEEDINGVALVESTATUS_FORCEOPENED,ClientObjectHolder.Instance.getUser().Language)));
						}
                        else if (coh.Plant_type == PLANT_TYPE.DRY_FEEDING)
                        {
                            alValveStatus.Add(new DictionaryEntry(FEEDINGVALVE_STATUS.NOTSEEDED, coh.getConstText(CLIENT_LANGUAGE.FEEDINGVALVESTATUS_NOTSEEDED, ClientObjectHolder.Instance.getUser().Language)));
                            alValveStatus.Add(new DictionaryEntry(FEEDINGVALVE_STATUS.SEEDED, coh.getConstText(CLIENT_LANGUAGE.FEEDINGVALVESTATUS_SEEDED, ClientObjectHolder.Instance.getUser().Language)));
                            alValveStatus.Add(new DictionaryEntry(FEEDINGVALVE_STATUS.FORCEOPENED, coh.getConstText(CLIENT_LANGUAGE.FEEDINGVALVESTATUS_FORCEOPENED, ClientObjectHolder.Instance.getUser().Language)));
                        }
                        else
						{
														  
							alValveStatus.Add(new DictionaryEntry(FEEDINGVALVE_STATUS.NOTSEEDED,   coh.getConstText(CLIENT_LANGUAGE.FEEDINGVALVESTATUS_NOTSEEDED,  ClientObjectHolder.Instance.getUser().Language)));
							alValveStatus.Add(new DictionaryEntry(FEEDINGVALVE_STATUS.SEEDED,      coh.getConstText(CLIENT_LANGUAGE.FEEDINGVALVESTATUS_SEEDED,     ClientObjectHolder.Instance.getUser().Language)));
							alValveStatus.Add(new DictionaryEntry(FEEDINGVALVE_STATUS.COOKING,     coh.getConstText(CLIENT_LANGUAGE.FEEDINGVALVESTATUS_COOKING,    ClientObjectHolder.Instance.getUser().Language)));
							alValveStatus.Add(new DictionaryEntry(FEEDINGVALVE_STATUS.SELECTING,   coh.getConstText(CLIENT_LANGUAGE.FEEDINGVALVESTATUS_SELECTING,  ClientObjectHolder.Instance.getUser().Language)));
							alValveStatus.Add(new DictionaryEntry(FEEDINGVALVE_STATUS.CLOSED,      coh.getConstText(CLIENT_LANGUAGE.FEEDINGVALVESTATUS_CLOSED,     ClientObjectHolder.Instance.getUser().Language)));
							alValveStatus.Add(new DictionaryEntry(FEEDINGVALVE_STATUS.FORCEOPENED, coh.getConstText(CLIENT_LANGUAGE.FEEDINGVALVESTATUS_FORCEOPENED,ClientObjectHolder.Instance.getUser().Language)));
							alValveStatus.Add(new DictionaryEntry(FEEDINGVALVE_STATUS.STARTCALI,   coh.getConstText(CLIENT_LANGUAGE.FEEDINGVALVESTATUS_STARTCALI,  ClientObjectHolder.Instance.getUser().Language)));
							alValveStatus.Add(new DictionaryEntry(FEEDINGVALVE_STATUS.RUNNINGCALI, coh.getConstText(CLIENT_LANGUAGE.FEEDINGVALVESTATUS_RUNCALIB,   ClientObjectHolder.Instance.getUser().Language)));
							alValveStatus.Add(new DictionaryEntry(FEEDINGVALVE_STATUS.STOPCALI,    coh.getConstText(CLIENT_LANGUAGE.FEEDINGVALVESTATUS_STOPCALI,   ClientObjectHolder.Instance.getUser().Language)));
							alValveStatus.Add(new DictionaryEntry(FEEDINGVALVE_STATUS.READVALUE,   coh.getConstText(CLIENT_LANGUAGE.FEEDINGVALVESTATUS_READVALUE,  ClientObjectHolder.Instance.getUser().Language)));
						}

						// Editor used while a cell is being edited. Committing a selection ends
						// the row edit at once through
						// valveStatus_comboEditor_SelectionChangeCommitted.
						Xceed.Grid.Editors.GridComboBox comboEditor = new Xceed.Grid.Editors.GridComboBox();
						comboEditor.DataSource            = alValveStatus;
						comboEditor.ValueMember   = "Key";
						comboEditor.DisplayMember = "Value";
						comboEditor.DropDownWidth = 400;						
						comboEditor.TabStop = false;
						comboEditor.SelectionChangeCommitted += new EventHandler(valveStatus_comboEditor_SelectionChangeCommitted);
		
						// A second combo over the same list draws cells that are not being edited.
						// It is added to gridControl1 and placed at (-1000,-1000), outside the
						// visible area.
						Xceed.Grid.Editors.GridComboBox comboViewer = new Xceed.Grid.Editors.GridComboBox();
						comboViewer.DataSource = alValveStatus;
						comboViewer.ValueMember = "Key";
						comboViewer.DisplayMember = "Value";
						comboViewer.DropDownWidth = 400;						
						comboViewer.TabStop = false;
						grid.gridControl1.Controls.Add(comboViewer);
						comboViewer.Location = new System.Drawing.Point(-1000,-1000);
                        // Skipped when the bound layout has no ValveStatus column.
                        if (grid.gridControl1.Columns["ValveStatus"] != null)
                        {
                            grid.gridControl1.Columns["ValveStatus"].CellEditor = comboEditor;
                            grid.gridControl1.Columns["ValveStatus"].CellViewer = comboViewer;
                        }
						// Id, PcId and MultiphaseMixture cannot be edited in the grid.
						grid._SetColumnReadOnly("Id",true);
						grid._SetColumnReadOnly("PcId", true);
						grid._SetColumnReadOnly("MultiphaseMixture", true);
						grid._SetIdColumn("Id");
						grid._ShowColumnRowGroupBox = true;
						grid1.ContextMenuLanguageAL = getGridContextLanguage();
					
						// Widths are computed before the stored layout is applied, so any widths
						// in that layout are applied after the computed ones.
						grid._optimizeColumnWidth();
				
						// restore to values
						grid._setFromField (coh.getUser().Guisettings_pen_from);
						// The from and to values are set while setData or setPrintData hold
						// isEditing true, so their ValueChanged handlers return at once.
						grid._setToField (coh.getUser().Guisettings_pen_to);
						grid._setAllGridSettings (coh.getUser().Guisettings_pen);
						// Language comes last, with a suffix of an underscore plus the plant
						// type's ToString(), so header texts can differ per plant type.
						grid._setupLanguageOnGrid(hashLanguage, "_" + coh.Plant_type.ToString());
					}
				}
				catch (Exception ex) 
				{
					
					if (ex != null && ex is DataValidatingException)
					{
						
						GUI_Message.Instance.showDataValidatingExceptionTranslated (ex);
					}
					else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
					{
						GUI_Message.Instance.showDataValidatingExceptionTranslated (ex);
					}
					else
					{
						GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
						System.Windows.Forms.MessageBox.Show(ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
					}
				}
				finally 
				{
					// Always runs, so rows are filtered by the restored from/to range and the grid
					// is redrawn even after an error.
					grid._endInit();
					grid._filterRows();
					grid.gridControl1.Update();
					grid.gridControl1.Refresh();
				}
			}
		}
       
		/// <summary>
		/// Sets CancelEdit to false and shows the localized conflicting-data message. If showing it
		/// throws, the raw exception text is shown instead.
		/// </summary>
		private void grid1_cellValidationErrorEvent(object sender,	Xceed.Grid.CellValidationErrorEventArgs	e)
		{
			try
			{	
				// ugly code to show a messagebox
				e.CancelEdit = false;
				MessageBox.Show(coh.getConstText(CLIENT_LANGUAGE.CONFLICTING_DATA,coh.getUser().Language),"", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch(Exception ex)
			{
				System.Windows.Forms.MessageBox.Show(ex.ToString());
			}
		}
		
		/// <summary>
		/// Row-level counterpart of the cell handler above, with the same message and the same
		/// fallback.
		/// </summary>
		private void grid1_rowValidationErrorEvent(object sender, Xceed.Grid.RowValidationErrorEventArgs e)
		{
			try
			{	
				// ugly code to show a messagebox
				e.CancelEdit = false;
				MessageBox.Show(coh.getConstText(CLIENT_LANGUAGE.CONFLICTING_DATA,coh.getUser().Language),"", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch(Exception ex)
			{
				System.Windows.Forms.MessageBox.Show(ex.ToString());
			}
		}
		
		/// <summary>
		/// Writes one edited cell back to its Pen and on to coh.updatePen. On success the list
		/// entry is replaced by the returned Pen. On a failed result or an exception, both the
		/// property and the cell go back to the old value.
		/// </summary>
		private void grid1_cellValueChangedEvent(object sender, Xceed.Grid.ValueChangingEventArgs e)
		{
			bool isOk = true;
			// Captured first, so every rollback path restores the value the cell had before this
			// edit.
			object oldValue = ((Xceed.Grid.DataCell)sender).Value;
			// changedPen and changedField are set only after the reflection write succeeds, so the
			// catch reverts the property only when it was actually changed.
			Pen changedPen = null;
			string changedField = null;
			try
			{
				((Xceed.Grid.DataCell)sender).FieldName.ToString();

				// The edited grid row index is used directly as the index into M_PenList_Adv.
				int curRowIndex=grid1._getEditedRowIndex();
				Pen curPen;
				// Held for the whole edit, including the dialogs and the updatePen call, so other
				// code locking the same list waits until the edit is finished.
				lock(Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.M_PenList_Adv)
				{
					curPen = entityHolder.M_PenList_Adv[curRowIndex];
					// Setting Section_Id to 0 is treated as removing the pen. It is refused with a
					// message if SowHT holds any sows; otherwise the user must answer Yes. Either
					// refusal restores the old cell value and skips the update. A null NewValue
					// also converts to 0 and takes this path.
					string fieldName = ((Xceed.Grid.DataCell)sender).FieldName;
					// sow found in pen
					if(fieldName == "Section_Id" && System.Convert.ToInt32(e.NewValue) == 0)
					{
						//ikke delete pen ud fra simulation. sow hænger fast med den.
						if(curPen.SowHT.Count > 0)
						{

							isOk = false;
							string msg = coh.getConstText(CLIENT_LANGUAGE.SOWSINPEN, coh.getUser().Language);
							MessageBox.Show(msg, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
							e.Cancel = false;
							e.NewValue = oldValue;
						}
						else if(new SimpleYesNoDialog(coh.getConstText(CLIENT_LANGUAGE.DELETE_PEN_TITLE, ClientObjectHolder.Instance.getUser().Language),
							coh.getConstText(CLIENT_LANGUAGE.DELETE_PEN_TEXT, ClientObjectHolder.Instance.getUser().Language)).ShowDialog() != DialogResult.Yes)
						{
								isOk = false;
								e.Cancel = false;
								e.NewValue = oldValue;
						}
					}
		
					if(isOk)
					{
						// set property in object
						Type theType = typeof(Pen);
						// SetProperty with DeclaredOnly finds only properties declared on Pen
						// itself, public or not. A field name with no such property throws and
						// lands in the catch.
						theType.InvokeMember (fieldName,  BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.SetProperty , null, curPen, new object[] {e.NewValue});												
						changedPen = curPen;
						changedField = fieldName;
						Result result = null;
						// Changes to Section_Id, NoOfSows, NoOfPigs or Weight pass true to
						// updatePen; every other field passes false.
						if(fieldName == "Section_Id" || fieldName == "NoOfSows"
							|| fieldName == "NoOfPigs" || fieldName == "Weight")
						{
							result = coh.updatePen (curPen,true);
						}
						else
						{
							result = coh.updatePen (curPen,false);
						}
		
						// With a null result neither branch runs, so the new value stays on the
						// Pen and in the cell.
						if ( result != null)
						{
							if ( result.Succeed)
							{
								// update holder
								if (result.EntityObject is Pen) 
								{
									// The returned Pen replaces the entry at the same index, so
									// later edits of that row work on the returned object.
									lock(Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.M_PenList_Adv)
									{
										entityHolder.M_PenList_Adv[curRowIndex] = (Pen)result.EntityObject;
									}
								}
								
							}
							else
							{
								// On failure, the pen property and the cell value are both
								// put back to the old value.
								theType.InvokeMember (fieldName,  BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.SetProperty , null, curPen, new object[] {oldValue});
								e.NewValue = oldValue;
								e.Cancel = false;
								// The error text is translated from the failed result.
								MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result),"", MessageBoxButtons.OK, MessageBoxIcon.Error);
							}
						}
					}
				}
			}
			catch (Exception ex) 
			{
				// Any exception restores the cell value. The property is reverted by reflection
				// only if the write had happened.
				e.NewValue = oldValue;
				e.Cancel = false;
				if (changedPen != null)
				{
					typeof(Pen).InvokeMember (changedField,  BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.SetProperty , null, changedPen, new object[] {oldValue});
				}
				if (ex != null && ex is DataValidatingException)
				{
					
					GUI_Message.Instance.showDataValidatingExceptionTranslated (ex);
				}
				else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated (ex);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					System.Windows.Forms.MessageBox.Show(ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Commits the row as soon as a status is chosen in the drop-down, so the change is handled
		/// without the user leaving the row.
		/// </summary>
		private void valveStatus_comboEditor_SelectionChangeCommitted(object sender, EventArgs e)
		{
			try
			{
				// A null current row passes the cast and is skipped. A current row of another row
				// type makes the cast throw, which the catch reports.
				if((Xceed.Grid.DataRow)grid1.gridControl1.CurrentRow != null && ((Xceed.Grid.DataRow)grid1.gridControl1.CurrentRow).IsBeingEdited)
				{
					((Xceed.Grid.DataRow)grid1.gridControl1.CurrentRow).EndEdit();
				}
			}
			catch (Exception ex) 
			{
				
				if (ex != null && ex is DataValidatingException)
				{
					
					GUI_Message.Instance.showDataValidatingExceptionTranslated (ex);
				}
				else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated (ex);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					System.Windows.Forms.MessageBox.Show(ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Unsubscribes from entity updates before hiding. Hide then raises OnVisibleChanged, which
		/// saves the grid settings.
		/// </summary>
		private void btnClose_Click(object sender, System.EventArgs e)
		{
			try 
			{
				unsubscribeFromEntity ();
				this.Hide();
			}
 			catch (Exception ex) 
			{
				
				if (ex != null && ex is DataValidatingException)
				{
					
					GUI_Message.Instance.showDataValidatingExceptionTranslated (ex);
				}
				else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated (ex);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					System.Windows.Forms.MessageBox.Show(ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Goes to the current row's section. Non-mill plants read Section_Id and mills read Id,
		/// whose header buildGrid gives Section_Id's text. A value of 0 does nothing, and the (int)
		/// casts throw if a cell holds anything other than a boxed int.
		/// </summary>
		private void btnGoToSection_Click(object sender, System.EventArgs e)
		{
			try 
			{
				if(grid1 != null && grid1.gridControl1.CurrentRow != null)
				{
					Xceed.Grid.DataRow gridCurGridRow = (Xceed.Grid.DataRow)grid1.gridControl1.CurrentRow;
					// feeding plan og feeding farop
					if(coh.Plant_type != PLANT_TYPE.MILL && ((Xceed.Grid.CellRow)gridCurGridRow).Cells["Section_Id"] != null)
					{
						int sectionId = (int)((Xceed.Grid.CellRow)gridCurGridRow).Cells["Section_Id"].Value;
						if (sectionId != 0)
						{
							guiDelegate.callGoToSectionEvent(sectionId);
						}   
					}
					else if(coh.Plant_type == PLANT_TYPE.MILL && ((Xceed.Grid.CellRow)gridCurGridRow).Cells["Id"] != null)
					{
						int sectionId = (int)((Xceed.Grid.CellRow)gridCurGridRow).Cells["Id"].Value;
						if (sectionId != 0)
						{
							guiDelegate.callGoToSectionEvent(sectionId);
						}   
					}
				}
			}
 			catch (Exception ex) 
			{
				
				if (ex != null && ex is DataValidatingException)
				{
					
					GUI_Message.Instance.showDataValidatingExceptionTranslated (ex);
				}
				else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated (ex);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					System.Windows.Forms.MessageBox.Show(ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Handler of btnSowInfo ("Move sow"). It opens MoveSowDialog modally and ignores its
		/// result.
		/// </summary>
		private void btnAddSows_Click(object sender, System.EventArgs e)
        {
            try
            {
                var dialog = new MoveSowDialog();
                dialog.ShowDialog();
            }
            catch (Exception ex)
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
                    MessageBox.Show(ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
            }
		}
		
		/// <summary>
		/// Handler of btnAddSow. It opens AddSowDialog modally and ignores its result.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
        {
            try
            {
                var dialog = new AddSowDialog();
                dialog.ShowDialog();
            }
            catch (Exception ex)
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
                    MessageBox.Show(ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
            }
        }
		
		/// <summary>
		/// Handler of btnDeleteSow. It opens DeleteSowDialog modally and ignores its result.
		/// </summary>
		private void btnDeleteSow_Click(object sender, System.EventArgs e)
        {
            try
            {
                var dialog = new DeleteSowDialog();
                dialog.ShowDialog();
            }
            catch (Exception ex)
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
                    MessageBox.Show(ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
            }
		}

		/// <summary>
		/// Handler of btnSowSearch. It opens SowSearchDialog modally and ignores its result.
		/// </summary>
		private void btnSowSearch_Click(object sender, System.EventArgs e)
        {
            try
            {
                var dialog = new SowSearchDialog();
                dialog.ShowDialog();
            }
            catch (Exception ex)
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
                    MessageBox.Show(ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
            }
		}
		
		private void gridControl1_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
        }
		#endregion
	}
}
