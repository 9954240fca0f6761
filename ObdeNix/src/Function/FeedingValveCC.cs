/*
 * Lists groups of feeding valves in a master grid, with each group's valves in an expandable
 * detail grid, and sends cell edits to the server through coh. setData reads the user's permission
 * property, subscribes to group updates and calls buildGrid, which binds the group list and
 * creates the detail template. OnVisibleChanged later turns valve editing on or off and saves
 * column layouts when the control is hidden. Group edits go through grid1_cellValueChangedEvent,
 * which replaces the holder's list contents on success. Valve edits go through cell_ValueChanging,
 * and only while isReady is true. Detail rows are filled when a detail grid initializes, and are
 * refreshed for one group at a time by buildGridInvoker on the UI thread.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using System.Reflection;

using Lanrarex.Ixvario.UI.Data;

using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.Util;
using Lanrarex.Ixvario.UI.Grid;

using Xceed.Grid;
using Xceed.Grid.Collections;
using Xceed.Grid.Editors;

namespace Lanrarex.Ixvario.UI.Function
{
	/// <summary>
	/// Description of FeedingValveCC.
	/// </summary>
	public class FeedingValveCC : SuperCC
	{
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Panel panel2;
		private Lanrarex.Ixvario.UI.Grid.Grid grid1;
		
		
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Label lblInfo;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.GroupBox groupBox1;
		

		/// <summary>
		/// Gates cell_ValueChanging. It is true only while the control is visible after the start
		/// form has loaded, and it is cleared temporarily while detail rows are filled or a valve
		/// edit is being sent.
		/// </summary>
		bool isReady = false;
		
		/// <summary>
		/// Set from the user's permission property in setData. When true, every detail row created
		/// in grid1_initializingDetailGridEvent is read-only.
		/// </summary>
		bool detailGridReadOnly = false;
		
		/// <summary>
		/// Holds the master grid column layout last saved by saveGridSettings.
		/// </summary>
		string gridSettings = "";
        /// <summary>
        /// Replaced with a new template on every buildGrid call. This initial instance is never
        /// added to the grid.
        /// </summary>
        Xceed.Grid.DetailGrid feedingvalveDetailGrid = new DetailGrid();
		
		/// <summary>
		/// Keeps detail row filling and the replacement of the group list after a successful group
		/// update from overlapping.
		/// </summary>
		private object lockObject = new Object();
		
		public FeedingValveCC()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			
			//Tag needs to be set, eventhough it is also set in the wiz.
			this.Tag = "P_feedingvalvecc";
			
			// Master grid events are wired once here. Detail cell and row handlers are attached
			// per template in buildGrid instead.
			grid1.cellValidationErrorEvent +=new Lanrarex.Ixvario.UI.Grid.Grid.CellValidationErrorDelegate(grid1_cellValidationErrorEvent);
			grid1.rowValidationErrorEvent +=new Lanrarex.Ixvario.UI.Grid.Grid.RowValidationErrorDelegate(grid1_rowValidationErrorEvent);
			grid1.cellValueChangedEvent +=new Lanrarex.Ixvario.UI.Grid.Grid.CellValueChangedDelegate(grid1_cellValueChangedEvent);
			grid1.dataRowChangedEvent +=new Lanrarex.Ixvario.UI.Grid.Grid.DataRowChangedDelegate(grid1_dataRowChangedEvent);
			grid1.initializingDetailGridEvent += new Lanrarex.Ixvario.UI.Grid.Grid.InitializingDetailGridDelegate(grid1_initializingDetailGridEvent);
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
		
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnClose = new System.Windows.Forms.Button();
			this.panel2 = new System.Windows.Forms.Panel();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.lblInfo = new System.Windows.Forms.Label();
			this.grid1 = new Lanrarex.Ixvario.UI.Grid.Grid();
			this.panel3 = new System.Windows.Forms.Panel();
			this.panel4 = new System.Windows.Forms.Panel();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel4.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.btnClose);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 480);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(880, 48);
			this.panel1.TabIndex = 5;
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
			this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel2.Controls.Add(this.groupBox1);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(880, 48);
			this.panel2.TabIndex = 6;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.lblInfo);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox1.Location = new System.Drawing.Point(0, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(878, 46);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			// 
			// lblInfo
			// 
			this.lblInfo.AutoSize = true;
			this.lblInfo.BackColor = System.Drawing.Color.WhiteSmoke;
			this.lblInfo.Location = new System.Drawing.Point(16, 16);
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.Size = new System.Drawing.Size(171, 16);
			this.lblInfo.TabIndex = 3;
			this.lblInfo.Text = "Click on the + sign to view details";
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
			this.grid1._SetGridHeight = 432;
			this.grid1._SetGridLeft = 0;
			this.grid1._SetGridReadOnly = false;
			this.grid1._SetGridTop = 0;
			this.grid1._SetGridVisible = true;
			this.grid1._SetGridWidth = 880;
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
			this.grid1.Size = new System.Drawing.Size(880, 432);
			this.grid1.TabIndex = 0;
			this.grid1.Tag = "";
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.panel4);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel3.Location = new System.Drawing.Point(0, 48);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(880, 432);
			this.panel3.TabIndex = 7;
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.grid1);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel4.Location = new System.Drawing.Point(0, 0);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(880, 432);
			this.panel4.TabIndex = 0;
			// 
			// FeedingValveCC
			// 
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Name = "FeedingValveCC";
			this.Size = new System.Drawing.Size(880, 528);
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		
		/* INHERITED VIRTUAL METHODS START */
		public void setData()
		{
			try
			{
				#region Set user settings
				setupHelpProvider();
				if(coh.getUser() != null)
				{
					UserData ud = (UserData)coh.getUser();
					if(ud != null)
					{
						//Get the logged in user's properties.
					    Type type = ud.GetType();
						
						PropertyInfo[] propertyInfoArray = type.GetProperties();
						
						// Builds the permission property name from the control Name. With Name
						// "FeedingValveCC" the lookup is "P_feedingvalvecc", the same string
						// assigned to Tag.
						string culpr = "P_"+this.Name.ToLower();
						
						PropertyInfo pinfo = type.GetProperty(culpr);
						
						int ivalue = -1;
						
						if(pinfo != null)
						{
							// The property value is unboxed to int, so a property of any other
							// type throws and ends up in the catch below. Value 1 makes detail
							// rows read-only, 0 leaves the current flag unchanged, and any other
							// value such as 2 makes them editable.
							ivalue = (int)pinfo.GetValue(ud,null);
							if(ivalue == 0)
							{
							} else if(ivalue== 1)
							{
								detailGridReadOnly = true;
							} else
							{
								detailGridReadOnly = false;
							}
						}
					}
				}
				#endregion
				
				doInheritedWork();
			
				// Lists the entity types this control works with.
				entities = new EntityType[] {EntityType.FeedingValve,EntityType.FeedingValveGroups};
			
				// Each setData call adds one subscription, and each hide in OnVisibleChanged
				// removes one.
				GuiDelegates.Instance.feedingValveGroupsUpdateEvent+= new Lanrarex.Ixvario.UI.Util.GuiDelegates.FeedingValveGroupsUpdateDelegate(Instance_feedingValveGroupsUpdateEvent);
				buildGrid();
			} 
			catch (Exception exc)
			{
				// Validation failures, whether thrown directly or wrapped as the inner exception,
				// are shown as translated messages. Anything else is logged with its stack trace
				// and shown raw.
				if (exc != null && exc is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
				}
				else if (exc != null && exc.InnerException != null && exc.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
				}
				else
				{
					GUI_Logger.Instance.logMessage( "Message: " + exc.Message + "\nStackTrace: " + exc.StackTrace );
					MessageBox.Show(exc.Message, "Error" , MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			finally
			{
				// Valve edits stay ignored after setup until OnVisibleChanged sets isReady when
				// the control is shown.
				isReady = false;
			}
		}
		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);//In SuperCC
			// Does nothing until the start form reports it is loaded, so showing and hiding during
			// startup neither saves settings nor enables editing.
			if(coh.StartFormIsLoaded)
			{
				if(!Visible)
				{
					// Hiding stops group update refreshes, stores both column layouts and disables
					// valve edits.
					GuiDelegates.Instance.feedingValveGroupsUpdateEvent -= new Lanrarex.Ixvario.UI.Util.GuiDelegates.FeedingValveGroupsUpdateDelegate(Instance_feedingValveGroupsUpdateEvent);
					saveGridSettings();
					isReady = false;
				} else
				{
					// Becoming visible enables cell_ValueChanging.
					grid1.Focus();
					isReady = true;
				}
			}
		}
		
		/* INHERITED VIRTUAL METHODS END */
		
		/* PRIVATE METHODS START */
		private void setupHelpProvider()
		{
			helpProvider1.SetHelpKeyword(this, "Foderventilgrupper.htm");
			helpProvider1.SetShowHelp(btnClose, true);
			helpProvider1.SetHelpKeyword(btnClose, "Luk15.htm");
			helpProvider1.SetHelpNavigator(btnClose, HelpNavigator.Topic);
		}
		
		private void saveGridSettings()
		{
			if(grid1 != null && coh != null && coh.getUser() != null)
			{
				// The detail layout is only read when the first master row already has a detail
				// grid. Otherwise Guisettings_feedingvalve keeps its earlier value, while the
				// master layout below is always refreshed.
				if(grid1 != null && grid1.gridControl1.DataRows.Count > 0 && grid1.gridControl1.DataRows[0].DetailGrids.Count > 0)
				{
					string settings = "";
					DetailGrid detailGrid = grid1._getDetailGridIfExist();
					if(detailGrid != null)
					{
						settings = grid1._getAllColumnSettingsDetailGrid(detailGrid);
						coh.getUser().Guisettings_feedingvalve = settings;
					}
				}
				gridSettings = grid1._getAllColumnSettings();
				coh.getUser().Guisettings_feedingvalvegroups = gridSettings;
				
				// Sends the user object, with both layout strings, as an updated UserData entity.
				sendChangedUserData(EntityType.UserData, coh.getUser(), Status.Updated);
			}
		}
		
		
		private void buildGrid()
		{
			try
			{
				lock (this)
				{
					// Clears existing templates first so that repeated calls do not stack a second
					// detail template onto the grid.
					grid1.gridControl1.DetailGridTemplates.Clear();
					grid1._beginInit();
					
					
					// Commits any edit in progress before rebinding. If the commit throws, the
					// edit is cancelled instead so rebinding can continue.
					if(grid1.gridControl1.CurrentRow != null && grid1.gridControl1.CurrentRow is CellRow)
					{
						try
						{
							((CellRow)grid1.gridControl1.CurrentRow).EndEdit();
						}
						catch
						{
							((CellRow)grid1.gridControl1.CurrentRow).CancelEdit();
						}
					}
					
					if(entityHolder != null)
					{
						// The master grid binds directly to the holder's list object, so its row
						// order matches list indexes. grid1_cellValueChangedEvent and
						// buildGridInvoker both depend on that match.
						grid1._SetDataSource(entityHolder.M_FeedingValveGroupsList.List);
						
						ArrayList removeAL = new ArrayList ();
						// Hides the valve table and the IO and disc position properties from the
						// master grid. DF_DiscPosition appears only in the detail grid, and only
						// for DustFree plants.
						removeAL.AddRange(new string[]{
						                          	"FeedingValvesHT",
			                                "LogicIOFeedValveActiveOut",
			                                "LogicIOTroughSensorActiveOut",
			                                "LogicIORemoteOut",
			                                "LogicIOSensorIn",
			                                "LogicIORemoteIn",
                        			        "DF_DiscPosition"
						}
						);




						grid1._RemoveColumns(removeAL);

						ArrayList columnOrderAL = new ArrayList();
						columnOrderAL.AddRange(new string[]
						                       {
						                       	"Id",
						                       	"ValveGroupName",
						                       	"LastValve"});
						grid1._setColumnPosition(columnOrderAL);
						grid1._SetIdColumn("Id");
						grid1._SetColumnReadOnly("Id",true);



						grid1._SetColumnTitle("Id",coh.getConstText(CLIENT_LANGUAGE.feeding_valve_gruop_id,ClientObjectHolder.Instance.getUser().Language));
						grid1._SetColumnTitle("ValveGroupName",coh.getConstText(CLIENT_LANGUAGE.feeding_valve_gruop_Name,ClientObjectHolder.Instance.getUser().Language));
						grid1._SetColumnTitle("LastValve",coh.getConstText(CLIENT_LANGUAGE.feeding_valve_gruop_lastvalve,ClientObjectHolder.Instance.getUser().Language));

						grid1.ContextMenuLanguageAL = getGridContextLanguage();
						grid1._optimizeColumnWidth();
						// Saved column settings are applied after the width optimization, so
						// stored widths take precedence over the optimized ones.
						grid1._setAllGridSettings(coh.getUser().Guisettings_feedingvalvegroups);
				
						//Indsæt Detailgridden
						feedingvalveDetailGrid = new Xceed.Grid.DetailGrid();
						feedingvalveDetailGrid.BackColor = Color.LightYellow;
						
						
						Xceed.Grid.ColumnManagerRow columnHeader = new Xceed.Grid.ColumnManagerRow();
					
						columnHeader.AutoHeightMode = AutoHeightMode.AllContent;
						
						feedingvalveDetailGrid.HeaderRows.Add(columnHeader);


						feedingvalveDetailGrid.Columns.Add(new Xceed.Grid.Column("Id",typeof(Int32)));
						// Detail rows are sorted by valve Id.
						feedingvalveDetailGrid.SortedColumns.Add("Id");
						feedingvalveDetailGrid.Columns.Add(new Xceed.Grid.Column("Name",typeof(string)));

						if( coh.Plant_type == PLANT_TYPE.ColdMix )
						{
                            feedingvalveDetailGrid.Columns.Add(new Xceed.Grid.Column("AfterflowInKg", typeof(double)));
                            feedingvalveDetailGrid.Columns.Add(new Xceed.Grid.Column("MaxAfterflow", typeof(double)));
                            feedingvalveDetailGrid.Columns.Add(new Xceed.Grid.Column("SecondaryAfterflowInKg", typeof(double)));
                            feedingvalveDetailGrid.Columns.Add(new Xceed.Grid.Column("AnalogPumpeSpeedMix1", typeof(int)));
                            feedingvalveDetailGrid.Columns.Add(new Xceed.Grid.Column("AnalogPumpeSpeedMix2", typeof(int)));
						}
						else if( coh.Plant_type == PLANT_TYPE.DustFree )
						{
                            feedingvalveDetailGrid.Columns.Add(new Xceed.Grid.Column("DF_DiscPosition", typeof(int)));	//Diskpositionsnummer for ventilgruppen
						}
						
						feedingvalveDetailGrid.Columns["Id"].Title = coh.getConstText(CLIENT_LANGUAGE.feeding_valve_id,ClientObjectHolder.Instance.getUser().Language);
						feedingvalveDetailGrid.Columns["Name"].Title = coh.getConstText(CLIENT_LANGUAGE.feeding_valve_name,ClientObjectHolder.Instance.getUser().Language);
						if( coh.Plant_type == PLANT_TYPE.ColdMix )
						{
							feedingvalveDetailGrid.Columns["AfterflowInKg"].Title = coh.getConstText(CLIENT_LANGUAGE.feeding_valve_afterflow,ClientObjectHolder.Instance.getUser().Language);
							feedingvalveDetailGrid.Columns["MaxAfterflow"].Title = coh.getConstText(CLIENT_LANGUAGE.feeding_valve_max_afterflow,ClientObjectHolder.Instance.getUser().Language);
							feedingvalveDetailGrid.Columns["SecondaryAfterflowInKg"].Title = coh.getConstText(CLIENT_LANGUAGE.feeding_valve_secondary_afterflow,ClientObjectHolder.Instance.getUser().Language);
							feedingvalveDetailGrid.Columns["AnalogPumpeSpeedMix1"].Title = coh.getConstText(CLIENT_LANGUAGE.feeding_valve_analog_pumpe_speed_mix1,ClientObjectHolder.Instance.getUser().Language);
							feedingvalveDetailGrid.Columns["AnalogPumpeSpeedMix2"].Title = coh.getConstText(CLIENT_LANGUAGE.feeding_valve_analog_pumpe_speed_mix2,ClientObjectHolder.Instance.getUser().Language);
						}
						else if( coh.Plant_type == PLANT_TYPE.DustFree )
						{
							feedingvalveDetailGrid.Columns["DF_DiscPosition"].Title = coh.getConstText(CLIENT_LANGUAGE.feeding_valve_DF_DiscPositionName,ClientObjectHolder.Instance.getUser().Language);
						}

						grid1.gridControl1.DetailGridTemplates.Add(feedingvalveDetailGrid);

						if(grid1.gridControl1.DetailGridTemplates.Count > 0)
						{
							// Detail grids start collapsed, so rows are only filled when the user
							// expands a group.
							grid1.gridControl1.DetailGridTemplates[0].Collapse();
						}
						
						if(grid1.gridControl1.DetailGridTemplates.Count > 0)
						{
							// Valve edit, validation and key handlers are attached to the cells of
							// the template's row, which is the template detail rows are created
							// from.
							foreach(Cell c in grid1.gridControl1.DetailGridTemplates[0].DataRowTemplate.Cells)
							{
								c.ValueChanging += new ValueChangingEventHandler(cell_ValueChanging);
								c.ValidationError +=new CellValidationErrorEventHandler(cell_ValidationError);
								c.KeyDown += new KeyEventHandler(cell_KeyDown);
							}

							foreach(DataRow dr in grid1.gridControl1.DetailGridTemplates[0].DataRows)
							{
								dr.ValidationError +=new Xceed.Grid.RowValidationErrorEventHandler(row_ValidationError);
							}
						}
						
						grid1._endInit();
				

						// The stored detail layout is applied to the first master row's detail
						// grid only when one exists. The string "0" is treated as no stored
						// layout.
						if(grid1 != null && grid1.gridControl1.DataRows.Count > 0 && grid1.gridControl1.DataRows[0].DetailGrids.Count > 0)
						{
							if(coh.getUser().Guisettings_feedingvalve != "0")
							{
								grid1._setAllGridSettingsDetailGrid(coh.getUser().Guisettings_feedingvalve, grid1.gridControl1.DataRows[0].DetailGrids[0]);
							}
							
						}
						// Shows the expand sign on group rows.
						grid1._showPlusMinusSign();
						
						grid1.gridControl1.Update();
						grid1.gridControl1.Refresh();
					}
				}
			} 
			catch (Exception exc)
			{
				if (exc != null && exc is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
				}
				else if (exc != null && exc.InnerException != null && exc.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
				}
				else
				{
					GUI_Logger.Instance.logMessage( "Message: " + exc.Message + "\nStackTrace: " + exc.StackTrace );
					MessageBox.Show(exc.Message, "Error" , MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}
		
		/* CELL & ROW - METHODS START */
		
		/* GRID METHODS START */
		
		private void grid1_cellValidationErrorEvent(object sender, Xceed.Grid.CellValidationErrorEventArgs e)
		{
			try
			{
				// Leaves the invalid edit open instead of cancelling it, and shows one generic
				// translated error message.
				e.CancelEdit = false;
				MessageBox.Show(coh.getConstText(CLIENT_LANGUAGE.cumulated_error_message,coh.getUser().Language),"",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			catch (Exception exp)
			{
				MessageBox.Show(exp.ToString());
			}
		}

		private void grid1_rowValidationErrorEvent(object sender, Xceed.Grid.RowValidationErrorEventArgs e)
		{
			try
			{
				e.CancelEdit = false;
				MessageBox.Show(coh.getConstText(CLIENT_LANGUAGE.cumulated_error_message,coh.getUser().Language),"",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			catch (Exception exp)
			{
				MessageBox.Show(exp.ToString());
			}
		}


		private void grid1_cellValueChangedEvent(object sender, Xceed.Grid.ValueChangingEventArgs e)
		{
			// Captures the detail column layout before the update, because detail grids are
			// regenerated in the finally block and the layout is reapplied there.
			string gridSett = "";
			if(grid1.gridControl1.DataRows.Count > 0 && grid1.gridControl1.DataRows[0].DetailGrids.Count > 0)
			{
				gridSett = grid1._getAllColumnSettingsDetailGrid(grid1.gridControl1.DataRows[0].DetailGrids[0]);
			}
			
			// The cell's value before the edit, restored into e.NewValue if the update fails.
			object temp = ((DataCell)sender).Value;
			try
			{
				// The edited master row index doubles as the index into the holder's list, which
				// is valid because the grid is bound to that same list.
				int editRowIndex =	grid1._getEditedRowIndex();
				
				lock(EntityHolder.Instance.M_FeedingValveGroupsList)
				{
					
					FeedingValveGroups result = (FeedingValveGroups)entityHolder.M_FeedingValveGroupsList.List[editRowIndex];
			
			
			
					string fieldName = ((DataCell)sender).FieldName;
					Type objDetails = typeof(FeedingValveGroups);
			
					// Sets the property named by the cell's field name on the group object.
					// DeclaredOnly means a property inherited from a base type is not found and
					// the call throws, which leads to the rollback in the catch.
					objDetails.InvokeMember(fieldName, BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.SetProperty, null, result, new Object[]{e.NewValue});
					Result r = null;
			
					r = coh.updateFeedingValveGroup(result);
					if (r!=null)
					{
						if(r.Succeed == true)
						{
							lock(lockObject)
							{
								// The server returns the complete group list on success. The
								// edited row's detail rows are cleared and the holder's list is
								// refilled in place, so the grid's data source reference stays the
								// same object.
								if(r.EntityObject is FeedingValveGroupsList)
								{
									if(((DataRow)((DataCell)sender).ParentRow).DetailGrids.Count > 0)
									{
										((DataRow)((DataCell)sender).ParentRow).DetailGrids[0].DataRows.Clear();
										grid1.gridControl1.UpdateDetailGrids();
									}
									
									lock(EntityHolder.Instance.M_FeedingValveGroupsList)
									{
										EntityHolder.Instance.M_FeedingValveGroupsList.List.Clear();
										foreach(FeedingValveGroups resultFvg in ((FeedingValveGroupsList)r.EntityObject).List)
										{
											entityHolder.M_FeedingValveGroupsList.List.Add(resultFvg);
										}
									}
								}
							}
						}
						else
						{	
							// On a failed update, writing the old value back into e.NewValue keeps
							// the grid cell unchanged, and the translated server error code is
							// shown.
							e.NewValue = temp;
							e.Cancel = false;
							MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(r),"",MessageBoxButtons.OK,MessageBoxIcon.Error);
						}
					}
				}
			} 
			catch (Exception exc)
			{
				e.NewValue = temp;
				e.Cancel = false;

				if (exc != null && exc is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
				}
				else if (exc != null && exc.InnerException != null && exc.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
				}
				else
				{
					GUI_Logger.Instance.logMessage( "Message: " + exc.Message + "\nStackTrace: " + exc.StackTrace );
					MessageBox.Show(exc.Message, "Error" , MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			finally
			{
				// Runs on every path, so detail grids are regenerated and their saved layout
				// restored even after an error.
				grid1.gridControl1.UpdateDetailGrids();
				if(grid1.gridControl1.DataRows.Count > 0 && grid1.gridControl1.DataRows[0].DetailGrids.Count > 0)
				{
					grid1._setAllGridSettingsDetailGrid(gridSett, grid1.gridControl1.DataRows[0].DetailGrids[0]);
				}
			}
		}
		private void grid1_dataRowChangedEvent(object sender, EventArgs e)
		{
			
		}
		
		private void grid1_initializingDetailGridEvent(object sender, InitializingDetailGridEventArgs e)
		{
			// Tracks valve Ids already added, so a valve that appears in more than one group's
			// table produces a single detail row.
			Hashtable addedValveIds = new Hashtable();
			// lock
			lock (lockObject)
			{
				// Saves isReady and clears it so that the values written into new rows do not
				// reach cell_ValueChanging and the server. The saved value is restored in finally.
				bool dummyIsReady = isReady;
				try
				{
					isReady = false;
					// Scans every group, not just the parent. For example, with a parent row whose
					// Id is 3, each valve in any group whose FeedingValveGroup_ID is 3 is added
					// once.
					ArrayList fvgl = (ArrayList)e.Grid.ParentGrid.DataSource;

					lock (fvgl.SyncRoot)
					{
						if (fvgl != null)
						{
							foreach(FeedingValveGroups objItem in fvgl)
							{
								foreach( DictionaryEntry myDE in objItem.FeedingValvesHT)
								{
									FeedingValve objFV = (FeedingValve)myDE.Value;
									if ( objFV.FeedingValveGroup_ID == (int)e.Grid.ParentDataRow.Cells["Id"].Value)
									{
										if (!addedValveIds.ContainsKey(objFV.Id.ToString()))
										{
											DataRow newRow = e.Grid.DataRows.AddNew();
											addedValveIds.Add(objFV.Id.ToString(), objFV.Id.ToString());
								
											// The valve object travels in the row's Tag.
											// cell_ValueChanging and restoreValveValue read it
											// back to apply edits.
											newRow.Tag = objFV;
											newRow.Cells["Id"].Value = objFV.Id;
											newRow.Cells["Name"].Value = objFV.Name;
											if( coh.Plant_type == PLANT_TYPE.ColdMix )
											{
												newRow.Cells["AfterflowInKg"].Value = objFV.AfterflowInKg;
												newRow.Cells["MaxAfterflow"].Value = objFV.MaxAfterflow;
												newRow.Cells["SecondaryAfterflowInKg"].Value = objFV.SecondaryAfterflowInKg;
												newRow.Cells["AnalogPumpeSpeedMix1"].Value = objFV.AnalogPumpeSpeedMix1;
												newRow.Cells["AnalogPumpeSpeedMix2"].Value = objFV.AnalogPumpeSpeedMix2;
											}
											else if( coh.Plant_type == PLANT_TYPE.DustFree )
											{
												newRow.Cells["DF_DiscPosition"].Value = objFV.DF_DiscPosition;
											}
												
											// Id is always read-only. The rest of the row follows
											// the user's permission flag.
											newRow.Cells["Id"].ReadOnly=true;
											
											if(detailGridReadOnly)
											{
												newRow.ReadOnly = true;
												
											} else
											{
												newRow.ReadOnly = false;
											}
											
											// Commits the new row so it shows as a normal data
											// row.
											newRow.EndEdit();
										}
									}
								}
							}
						}
					}
				}
				catch (Exception exp)
				{
					if (exp != null && exp is DataValidatingException)
					{
						GUI_Message.Instance.showDataValidatingExceptionTranslated(exp);
					}
					else if (exp != null && exp.InnerException != null && exp.InnerException is DataValidatingException)
					{
						GUI_Message.Instance.showDataValidatingExceptionTranslated(exp);
					}
					else
					{
						GUI_Logger.Instance.logMessage( "Message: " + exp.Message + "\nStackTrace: " + exp.StackTrace );
						MessageBox.Show(exp.Message, "Error" , MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
				finally
				{
					isReady = dummyIsReady;
				}
			}
		}
		/* GRID METHODS END */
		
		
		/* DETAIL GRID CELL METHODS START */
		
		private void cell_ValueChanging(object sender, Xceed.Grid.ValueChangingEventArgs e)
		{
			// Edits are ignored unless the control is visible and no fill or other edit is
			// running. Clearing the flag here blocks reentry while the server call and any
			// rollback run.
			if(isReady)
			{
				isReady = false;
				object temp = ((DataCell)sender).Value;
				try
				{
					DataRow parentRow = (DataRow)((DataCell)sender).ParentRow;
					if (parentRow != null && parentRow.Tag!=null)
					{
						FeedingValve result = (FeedingValve)parentRow.Tag;

						string fieldName = ((DataCell)sender).FieldName;
						Type objDetails = typeof(FeedingValve);

						// The valve object receives the new value before the server call. On
						// failure, restoreValveValue undoes this change.
						objDetails.InvokeMember(fieldName, BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.SetProperty, null, result, new Object[]{e.NewValue});

						// The edited valve is sent wrapped in a Result. On failure, setting
						// e.NewValue back to the old cell value rolls back the grid cell. The
						// FeedingValve object is set back to the old value as well.
						Result tempObj = new Result(result);
						// A null result is treated like success, and the new value stays.
						Result r = coh.updateFeedingValveReturnGroup(tempObj);
						if (r!=null)
						{
							if(r.Succeed == false)
							{	
								e.NewValue = temp;
								restoreValveValue((DataCell)sender, temp);
								e.Cancel = false;
								MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(r),"",MessageBoxButtons.OK,MessageBoxIcon.Error);
							}
						}
					}
				} 
				catch (Exception exc)
				{
					e.NewValue = temp;
					restoreValveValue((DataCell)sender, temp);
					e.Cancel = false;

					if (exc != null && exc is DataValidatingException)
					{
						GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
					}
					else if (exc != null && exc.InnerException != null && exc.InnerException is DataValidatingException)
					{
						GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
					}
					else
					{
						GUI_Logger.Instance.logMessage( "Message: " + exc.Message + "\nStackTrace: " + exc.StackTrace );
						MessageBox.Show(exc.Message, "Error" , MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
				finally
				{
					// Re-enables edits on every path, which is correct because the flag was true
					// on entry.
					isReady = true;
				}
			}
		}

		/// <summary>
		/// Reverses the reflection write on the row's valve. Failures are only logged, so the
		/// caller still shows its error message.
		/// </summary>
		private void restoreValveValue(DataCell cell, object oldValue)
		{
			try
			{
				DataRow row = (DataRow)cell.ParentRow;
				if (row != null && row.Tag is FeedingValve)
				{
					typeof(FeedingValve).InvokeMember(cell.FieldName, BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.SetProperty, null, row.Tag, new Object[]{oldValue});
				}
			}
			catch (Exception exp)
			{
				GUI_Logger.Instance.logMessage( "Message: " + exp.Message + "\nStackTrace: " + exp.StackTrace );
			}
		}

		private void cell_ValidationError(object sender, Xceed.Grid.CellValidationErrorEventArgs e)
		{
			try
			{
				e.CancelEdit = false;
				MessageBox.Show(coh.getConstText(CLIENT_LANGUAGE.cumulated_error_message,coh.getUser().Language),"",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			catch (Exception exp)
			{
				MessageBox.Show(exp.ToString());
			}
		}
		
		private void cell_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				// Enter toggles the current row's first detail grid, but only when the row is not
				// being edited and has a detail grid.
				if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return )
				{
					if( grid1.gridControl1.CurrentRow != null 
					&& ((CellRow)(DataRow)grid1.gridControl1.CurrentRow).IsBeingEdited == false 
					&& ((DataRow)grid1.gridControl1.CurrentRow).DetailGrids.Count>0)
					{
						if(((DataRow)grid1.gridControl1.CurrentRow).DetailGrids[0].Collapsed)
						{
							((DataRow)grid1.gridControl1.CurrentRow).DetailGrids[0].Expand();
						}
						else
						{
							((DataRow)grid1.gridControl1.CurrentRow).DetailGrids[0].Collapse();
						}
					}
				}
				else if(e.KeyCode==Keys.ControlKey)
				{
					// Ctrl opens the grid's context menu at the grid's center. For an 880 by 432
					// grid, that is the point (440, 216).
					if((DataRow)grid1.gridControl1.CurrentRow != null)
					{
						int w = grid1.gridControl1.Width;
						int h = grid1.gridControl1.Height;
						grid1.gridControl1.ContextMenu.Show(grid1.gridControl1,new Point(w/2,h/2));
					}
				}
				else if(grid1.gridControl1.CurrentCell != null && grid1.gridControl1.CurrentCell.ParentColumn.FieldName == "MinRateKgSec")
				{
					Xceed.Grid.Editors.GridMaskedTextBox tb = (Xceed.Grid.Editors.GridMaskedTextBox)grid1.gridControl1.CurrentCell.CellEditor;
					
				}
			}
			catch(Exception exp)
			{
				if (exp != null && exp is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(exp);
				}
				else if (exp != null && exp.InnerException != null && exp.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(exp);
				}
				else
				{
					GUI_Logger.Instance.logMessage( "Message: " + exp.Message + "\nStackTrace: " + exp.StackTrace );
					MessageBox.Show(exp.Message, "Error" , MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}
		private void row_ValidationError(object sender, Xceed.Grid.RowValidationErrorEventArgs e)
		{
			try
			{
				// Same handling as the master row case: the edit stays open and a generic
				// translated message is shown.
				e.CancelEdit = false;
				MessageBox.Show(coh.getConstText(CLIENT_LANGUAGE.cumulated_error_message,coh.getUser().Language),"",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			catch (Exception exp)
			{
				MessageBox.Show(exp.ToString());
			}
		}
		/* DETAIL GRID CELL METHODS END */
		
		private void btnClose_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Hiding the control also runs OnVisibleChanged, which saves settings there when
				// the start form is loaded, so settings can be sent twice.
				unsubscribeFromEntity();
				
				this.Hide();
				
				saveGridSettings();
			} 
			catch (Exception exc)
			{
				if (exc != null && exc is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
				}
				else if (exc != null && exc.InnerException != null && exc.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
				}
				else
				{
					GUI_Logger.Instance.logMessage( "Message: " + exc.Message + "\nStackTrace: " + exc.StackTrace );
					MessageBox.Show(exc.Message, "Error" , MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}
		/* PRIVATE METHODS END */
		
		private void Instance_feedingValveGroupsUpdateEvent(int listIndex)
		{
			// BeginInvoke queues the refresh onto the control's UI thread. Updates that arrive
			// before the handle exists are dropped.
			if (this.IsHandleCreated)
			{
				this.BeginInvoke(new Lanrarex.Ixvario.UI.Util.GuiDelegates.FeedingValveGroupsUpdateDelegate(this.buildGridInvoker), new object[] { listIndex });
			}
		}
		
		private void buildGridInvoker(int listIndex)
		{
			// Paired with the _endInit in finally, so the grid leaves init mode even when the
			// refresh throws.
			grid1._beginInit();
			try
			{
			
			// listIndex indexes both this list and the master DataRows, which line up because the
			// grid is bound to the list.
			ArrayList fvgl = (ArrayList)grid1.gridControl1.DataSource;
			
			lock (grid1.gridControl1)
			{
				FeedingValveGroups fvg = (FeedingValveGroups)fvgl[listIndex];
				foreach(DictionaryEntry de in fvg.FeedingValvesHT)
				{
					FeedingValve fv = (FeedingValve)de.Value;

					// Matches detail rows by valve Id. Existing rows are updated in place and
					// missing valves get new rows. This needs the master row's detail grid to
					// exist, and otherwise the exception is only logged.
					DataRow existingRow = grid1.FindRow(grid1.gridControl1.DataRows[listIndex].DetailGrids[0].DataRows,"Id",fv.Id);
					
					if(existingRow != null)
					{
						grid1.UpdateRow(fv, existingRow);
					}
					else
					{
						DataRow newRow = grid1.gridControl1.DataRows[listIndex].DetailGrids[0].DataRows.AddNew();
						grid1.UpdateRow(fv, newRow);
						newRow.EndEdit();

						//Sign for newly added detailrows
						grid1._showPlusMinusSign();
					}
				}
			}
			}
			catch (Exception exc)
			{
				GUI_Logger.Instance.logMessage( "Message: " + exc.Message + "\nStackTrace: " + exc.StackTrace );
			}
			finally
			{
				grid1._endInit();
			}
		}
	}
}
