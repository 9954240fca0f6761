/*
 * A user control that shows the outlet list held by the entity holder in an editable grid and
 * saves each cell edit back as a modified outlet entity. setData marks the control as editing,
 * runs the inherited setup, and then calls buildGrid, which binds the list and shapes columns,
 * editors, titles and the from/to filter for a mill or a dry-feeding plant. When a cell changes,
 * the matching MP_Outlet property is set through reflection, the entity is sent, and the local
 * entry is replaced with the returned entity or the edit is reverted. The column layout and the
 * from/to spinner values are stored as user settings whenever the control is hidden or a spinner
 * changes outside setData.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Xceed.Grid;
using Xceed.Grid.DataServices;
using Xceed.Grid.Editors;
using Lanrarex.Ixvario.UI;
using Lanrarex.Ixvario.UI.Grid;
using Lanrarex.Ixvario.UI.Util;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Janus.Data;

namespace Lanrarex.Ixvario.UI.Data
{
	/// <summary>
	/// Relies on members of SuperCC such as coh, entityHolder and helpProvider1; setData must run
	/// before the grid shows any data.
	/// </summary>
	public class Mill_OutletCC : SuperCC
	{
		private System.Windows.Forms.Panel panel1;
		private Lanrarex.Ixvario.UI.Grid.Grid grid1;
		private System.Windows.Forms.Button btnClose;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// True only while setData runs, so the from/to ValueChanged handlers ignore spinner
		/// changes made during the build and neither save settings nor refilter.
		/// </summary>
		private bool isEditing = false;
		/// <summary>
		/// Holds the last column-settings string that saveGridSettings read from the grid; only
		/// that method writes it.
		/// </summary>
		private string gridSettings = "";
		
		public Mill_OutletCC() 
		{
			InitializeComponent();
		    this.Tag = "P_mill_outlet";
			this.grid1.cellValidationErrorEvent += new Lanrarex.Ixvario.UI.Grid.Grid.CellValidationErrorDelegate(grid1_cellValidationErrorEvent);
			this.grid1.rowValidationErrorEvent += new Lanrarex.Ixvario.UI.Grid.Grid.RowValidationErrorDelegate(grid1_rowValidationErrorEvent);
			this.grid1.cellValueChangedEvent += new Lanrarex.Ixvario.UI.Grid.Grid.CellValueChangedDelegate(grid1_cellValueChangedEvent);
		    // The from/to spinners belong to grid1, so these subscriptions tie their changes to
		    // the stored show-from and show-to settings.
		    this.grid1.numericUpDownFrom.ValueChanged += new System.EventHandler(numericUpDownFrom_ValueChanged);
			this.grid1.numericUpDownTo.ValueChanged += new System.EventHandler(numericUpDownTo_ValueChanged);
			this.grid1.gridControl1.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.gridControl1_HelpRequested);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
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
			this.panel1 = new System.Windows.Forms.Panel();
			this.grid1 = new Lanrarex.Ixvario.UI.Grid.Grid();
			this.btnClose = new System.Windows.Forms.Button();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.btnClose);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 568);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(936, 48);
			this.panel1.TabIndex = 0;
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
			this.grid1._SetGridFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.grid1._SetGridForeColor = System.Drawing.SystemColors.WindowText;
			this.grid1._SetGridHeight = 536;
			this.grid1._SetGridLeft = 0;
			this.grid1._SetGridReadOnly = false;
			this.grid1._SetGridTop = 0;
			this.grid1._SetGridVisible = true;
			this.grid1._SetGridWidth = 936;
			this.grid1._SetGridWordWrap = true;
			this.grid1._SetRowMaxHeight = -1;
			this.grid1._SetRowMinHeight = 0;
			this.grid1._ShowColumnRowGroupBox = true;
			this.grid1._ShowContextmenu = true;
			this.grid1._ShowLogControls = false;
			this.grid1.BackColor = System.Drawing.Color.WhiteSmoke;
			this.grid1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grid1.Location = new System.Drawing.Point(0, 0);
			this.grid1.Name = "grid1";
			this.grid1.ScroolGridToLeftWhenLostFocus = false;
			this.grid1.Size = new System.Drawing.Size(936, 568);
			this.grid1.TabIndex = 1;
			this.grid1.Tag = "";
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
			// Mill_OutletCC
			// 
			this.Controls.Add(this.grid1);
			this.Controls.Add(this.panel1);
			this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Name = "Mill_OutletCC";
			this.helpProvider1.SetShowHelp(this, true);
			this.Size = new System.Drawing.Size(936, 616);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		#region Methods
		/// <summary>
		/// The steps run in a fixed order: help keyword, editing flag, inherited work, then grid
		/// build. The finally block clears isEditing even on failure, so the spinner handlers start
		/// working again. buildGrid catches its own exceptions, so this catch mostly sees failures
		/// from the steps before it.
		/// </summary>
		public void setData()
		{
			try 
			{	
				this.setupHelpProvider();
				
				isEditing = true;
				doInheritedWork();
				buildGrid();	
			} 
			catch (System.Exception e)
			{ 

				// A DataValidatingException, thrown directly or wrapped as the inner exception,
				// gets a translated message; any other exception is logged with its stack trace
				// and shown raw. The other handlers in this class repeat this dispatch.
				if (e != null && e is Ixvario.PDBServer.BusinessEntities.DataValidatingException) 
					Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				else if (e != null && e.InnerException != null && e.InnerException is Ixvario.PDBServer.BusinessEntities.DataValidatingException)
					Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				else 
				{
					GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
					MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			finally 
			{
				isEditing = false;
			}
		}


		/// <summary>
		/// Does nothing until the start form has loaded. After that, hiding the control saves the
		/// grid settings and showing it puts focus on the grid, so the Hide in btnClose_Click also
		/// triggers a save.
		/// </summary>
		protected override void OnVisibleChanged(System.EventArgs e)
		{
			base.OnVisibleChanged (e);
     
			if(coh.StartFormIsLoaded)
			{
			
				// Save settings in db.
				if (!this.Visible)
				{
					this.saveGridSettings();
				}
				else
				{
			    	this.grid1.Focus();
				}
			} 
		}
		#endregion

		#region GUI event methods

		/// <summary>
		/// For other plant types no keyword is set here, so the help provider keeps whatever
		/// keyword it already had.
		/// </summary>
		private void setupHelpProvider() 
		{ 

			// A help keyword is only set for dry feeding plants.
			if (coh.Plant_type == PLANT_TYPE.DRY_FEEDING) 
				this.helpProvider1.SetHelpKeyword(this,"Spjæld.htm");
		}

		/// <summary>
		/// Unsubscribes before hiding. Hide raises OnVisibleChanged, which then saves the grid
		/// settings.
		/// </summary>
		private void btnClose_Click(object sender, System.EventArgs e)
		{
			try 
			{
				this.unsubscribeFromEntity();
				this.Hide();
			}
			catch (System.Exception ex)
			{
				if (ex != null && ex is Ixvario.PDBServer.BusinessEntities.DataValidatingException) 
					Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				else if (ex != null && ex.InnerException != null && ex.InnerException is Ixvario.PDBServer.BusinessEntities.DataValidatingException)
					Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				else 
				{
					GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Does nothing if the grid, coh or the current user is null. Otherwise it stores the
		/// column layout and both spinner values, then sends the user as a modified USER_SETTING
		/// entity. The decimal spinner values are cast to int, so for example 12.7 is stored as 12.
		/// </summary>
		private void saveGridSettings()
		{
			try 
			{			
				if (grid1 != null && coh != null && coh.getUser() != null)
				{	
					gridSettings = grid1._getAllColumnSettings();			
					coh.getUser().setSetting(USER_SETTING.Mill_outlet_grid_settings, gridSettings);
					coh.getUser().setSetting(USER_SETTING.Mill_outlet_grid_showFrom, (int)grid1.numericUpDownFrom.Value);
					coh.getUser().setSetting(USER_SETTING.Mill_outlet_grid_showTo, (int)grid1.numericUpDownTo.Value);
					this.sendChangedUserData(PDBServer.BusinessEntities.EntityType.USER_SETTING, coh.getUser(), Status.Modified);
				}
			}
			catch (System.Exception e)
			{
				if (e != null && e is Ixvario.PDBServer.BusinessEntities.DataValidatingException) 
					Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				else if (e != null && e.InnerException != null && e.InnerException is Ixvario.PDBServer.BusinessEntities.DataValidatingException)
					Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				else 
				{
					GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
					MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// saveGridSettings already stores and sends showFrom. The handler then sets the same value
		/// locally again, refilters the rows and invalidates the grid control and its children so
		/// it repaints.
		/// </summary>
		private void numericUpDownFrom_ValueChanged(object sender, System.EventArgs e)
		{
			try 
			{
				if(!this.isEditing)
				{
					// trigger the save of grid settings
					this.saveGridSettings();
					
					// Save the new Show From in the user settings
					coh.getUser().setSetting(USER_SETTING.Mill_outlet_grid_showFrom, (int)grid1.numericUpDownFrom.Value);
			
					// update grid content
					grid1._filterRows();
					grid1.gridControl1.Invalidate(true);
				}
			}
			catch (System.Exception ex)
			{
				if (ex != null && ex is Ixvario.PDBServer.BusinessEntities.DataValidatingException) 
					Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				else if (ex != null && ex.InnerException != null && ex.InnerException is Ixvario.PDBServer.BusinessEntities.DataValidatingException)
					Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				else 
				{
					GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}


		/// <summary>
		/// Same flow as the From handler, for the show-to value; no Invalidate call follows the
		/// refilter here.
		/// </summary>
		private void numericUpDownTo_ValueChanged(object sender, System.EventArgs e)
		{
			try 
			{
				if(!this.isEditing)
				{
					// trigger the save of grid settings
					this.saveGridSettings();
					
					// Save the new Show To in the user settings
					coh.getUser().setSetting(USER_SETTING.Mill_outlet_grid_showTo, (int)grid1.numericUpDownTo.Value);
				
					// update grid content
					grid1._filterRows();
				}
			}
			catch (System.Exception ex)
			{
				if (ex != null && ex is Ixvario.PDBServer.BusinessEntities.DataValidatingException) 
					Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				else if (ex != null && ex.InnerException != null && ex.InnerException is Ixvario.PDBServer.BusinessEntities.DataValidatingException)
					Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				else 
				{
					GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}
		#endregion

		#region Grid layout methods

		// ======================================= BUILD GRID START
		public void buildGrid()
		{
			// Locks on the control so two builds cannot interleave. _beginInit here is always
			// paired with _endInit in the finally block, even when an exception is thrown.
			lock(this)
			{
				try 
				{ 
					grid1._beginInit();
				
					// A pending edit on the current row is committed before rebinding. If EndEdit
					// throws, for example on a value that fails validation, the edit is cancelled
					// instead, so the rebind is not blocked.
					if (grid1.gridControl1.CurrentRow != null && grid1.gridControl1.CurrentRow is CellRow)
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
					
					// With no entity holder the grid stays unbound, but the finally block still
					// filters and refreshes it.
					if (entityHolder != null)
					{
						// Fill grid with data						
						grid1._SetDataSource(((EntityHolder)entityHolder).M_MP_OutletList_Adv);
				
						ArrayList removeColumnsAL = new ArrayList();


						// START GRID SPECIFIC METODIK ////////////////////////////////////////

						if (coh.Plant_type == PLANT_TYPE.MILL)
						{
							// A mill hides the digital I/O columns and the disc position. The
							// dry-feeding branch hides the I/O columns, emptying time and outlet
							// type. Any other plant type keeps every column and skips all shaping
							// below.
							removeColumnsAL.AddRange(new string[]{"OutletDigitalOutLogicId", "OutletOpenDigitalInLogicId", "OutletClosedDigitalInLogicId", "DF_DiscPosition"});
							grid1._RemoveColumns(removeColumnsAL);

							ArrayList setColumnPositionsAL = new ArrayList();										
							setColumnPositionsAL.AddRange(new string[]{"OutletId", "OutletName", "EmptyingTime", "OutletType"});
							grid1._setColumnPosition(setColumnPositionsAL);

							grid1._setColumnSortDirection("OutletId", SortDirection.Ascending);
							

							// Each entry maps an OUTLET_TYPE key to its text in the user's
							// language. Both combos bind "Key" as the value and "Value" as the
							// display text.
							ArrayList dropDownEntriesAL = new ArrayList();
							dropDownEntriesAL.Add(new DictionaryEntry(OUTLET_TYPE.small, coh.getConstText(CLIENT_LANGUAGE.outlet_type_small, Util.ClientObjectHolder.Instance.getUser().Language)));
							dropDownEntriesAL.Add(new DictionaryEntry(OUTLET_TYPE.large, coh.getConstText(CLIENT_LANGUAGE.outlet_type_large, Util.ClientObjectHolder.Instance.getUser().Language)));

							// gc edits the cell and commits the row on selection. gc_viewer only
							// renders values: it is added to the grid control and placed at
							// (-1000, -1000), out of sight.
							GridComboBox gc = new GridComboBox();
							GridComboBox gc_viewer = new GridComboBox();

							gc.DataSource = dropDownEntriesAL;
							gc.ValueMember = "Key";
							gc.DisplayMember = "Value";
							gc.DropDownWidth = 250;
							gc.TabStop = false;
							gc.SelectionChangeCommitted += new EventHandler(this.outletType_comboEditor_SelectionChangeCommitted);
							
							gc_viewer.DataSource = dropDownEntriesAL;
							gc_viewer.ValueMember = "Key";
							gc_viewer.DisplayMember = "Value";
							gc_viewer.DropDownWidth = 250;
							gc_viewer.TabStop = false;

							grid1.gridControl1.Controls.Add(gc_viewer);
							gc_viewer.Location = new Point(-1000, -1000);

							// If no OutletType column exists, neither combo is attached.
							if (grid1.gridControl1.Columns["OutletType"] != null)
							{
								grid1.gridControl1.Columns["OutletType"].CellEditor = gc;
								grid1.gridControl1.Columns["OutletType"].CellViewer = gc_viewer;
							}


							// OutletId cannot be edited and serves as the grid's id column.
							grid1._SetColumnReadOnly("OutletId", true);
							grid1._SetIdColumn("OutletId");		
							grid1._ShowColumnRowGroupBox = true;
							grid1.ContextMenuLanguageAL = this.getGridContextLanguage();
							grid1._optimizeColumnWidth();
							// The stored from/to values and column settings are applied after
							// _optimizeColumnWidth, in this order.
							grid1._setFromField(coh.getUser().getIntSetting(USER_SETTING.Mill_outlet_grid_showFrom));
							grid1._setToField(coh.getUser().getIntSetting(USER_SETTING.Mill_outlet_grid_showTo));
							grid1._setAllGridSettings(coh.getUser().getStringSetting(USER_SETTING.Mill_outlet_grid_settings));

							// Column titles are set last, translated into the current user's
							// language.
							grid1._SetColumnTitle("OutletId", coh.getConstText(CLIENT_LANGUAGE.Outlet_EDIT_OutletId, Util.ClientObjectHolder.Instance.getUser().Language));
							grid1._SetColumnTitle("OutletName", coh.getConstText(CLIENT_LANGUAGE.Outlet_EDIT_OutletName, Util.ClientObjectHolder.Instance.getUser().Language));
							grid1._SetColumnTitle("EmptyingTime", coh.getConstText(CLIENT_LANGUAGE.Outlet_EDIT_EmptyingTime, Util.ClientObjectHolder.Instance.getUser().Language));
							grid1._SetColumnTitle("OutletType", coh.getConstText(CLIENT_LANGUAGE.Outlet_EDIT_OutletType, Util.ClientObjectHolder.Instance.getUser().Language));
						}
						else if (coh.Plant_type == PLANT_TYPE.DRY_FEEDING) 
						{
							removeColumnsAL.AddRange(new string[]{"OutletDigitalOutLogicId", "OutletOpenDigitalInLogicId", "OutletClosedDigitalInLogicId", "EmptyingTime", "OutletType"});
							grid1._RemoveColumns(removeColumnsAL);

							ArrayList setColumnPositionsAL = new ArrayList();										
							setColumnPositionsAL.AddRange(new string[]{"OutletId", "OutletName", "DF_DiscPosition"});
							grid1._setColumnPosition(setColumnPositionsAL);

							grid1._setColumnSortDirection("OutletId", SortDirection.Ascending);

							grid1._SetColumnReadOnly("OutletId", true);
							grid1._SetIdColumn("OutletId");		
							grid1._ShowColumnRowGroupBox = true;
							grid1.ContextMenuLanguageAL = this.getGridContextLanguage();
							grid1._optimizeColumnWidth();
							grid1._setFromField(coh.getUser().getIntSetting(USER_SETTING.Mill_outlet_grid_showFrom));
							grid1._setToField(coh.getUser().getIntSetting(USER_SETTING.Mill_outlet_grid_showTo));
							grid1._setAllGridSettings(coh.getUser().getStringSetting(USER_SETTING.Mill_outlet_grid_settings));

							grid1._SetColumnTitle("OutletId", coh.getConstText(CLIENT_LANGUAGE.Outlet_EDIT_OutletId, Util.ClientObjectHolder.Instance.getUser().Language));
							grid1._SetColumnTitle("OutletName", coh.getConstText(CLIENT_LANGUAGE.Outlet_EDIT_OutletName, Util.ClientObjectHolder.Instance.getUser().Language));
							grid1._SetColumnTitle("DF_DiscPosition", coh.getConstText(CLIENT_LANGUAGE.Outlet_EDIT_DoseFeederDiscPosition, Util.ClientObjectHolder.Instance.getUser().Language));
						}
						

						// END GRID SPECIFIC METODIK ////////////////////////////////////////
					}

				} 
				catch (System.Exception ex)
				{
					if (ex != null && ex is Ixvario.PDBServer.BusinessEntities.DataValidatingException) 
						Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					else if (ex != null && ex.InnerException != null && ex.InnerException is Ixvario.PDBServer.BusinessEntities.DataValidatingException)
						Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					else 
					{
						GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
						MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
				finally 
				{
					// _endInit, row filtering and the repaint run even after a failed build, so
					// the grid is never left in init mode.
					grid1._endInit();
					grid1._filterRows();
				
					grid1.gridControl1.Update();
					grid1.gridControl1.Refresh();
				}
			}
		}


		#endregion

		#region Grid event handling

		/// <summary>
		/// Sets CancelEdit to false and shows the translated "data misformatted" message. If
		/// showing that message fails, the raw exception text is shown instead.
		/// </summary>
		private void grid1_cellValidationErrorEvent(object sender, CellValidationErrorEventArgs e)
		{
			try 
			{
				e.CancelEdit = false;

				MessageBox.Show(this.coh.getConstText(CLIENT_LANGUAGE.DataMisFormatted, this.coh.getUser().Language), "", MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}
		}

		/// <summary>
		/// Handles row validation failures the same way as cell validation failures.
		/// </summary>
		private void grid1_rowValidationErrorEvent(object sender, RowValidationErrorEventArgs e)
		{
			try 
			{
				e.CancelEdit = false;

				MessageBox.Show(this.coh.getConstText(CLIENT_LANGUAGE.DataMisFormatted, this.coh.getUser().Language), "", MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}
		}

		/// <summary>
		/// The old value is read before the try block so that both the failure branch and the catch
		/// can restore it.
		/// </summary>
		private void grid1_cellValueChangedEvent(object sender, ValueChangingEventArgs e)
		{			
			object oldValue = ((DataCell)sender).Value;

			try 
			{
				// Get the field name for sender.
				string fieldName = ((DataCell)sender).FieldName.ToString();
				
				// The edited row index is used directly as the position in M_MP_OutletList_Adv.
				int index = grid1._getEditedRowIndex();
				
				// hent entitet
				lock(Util.EntityHolder.Instance.M_MP_OutletList_Adv) 
				{
					MP_Outlet outlet = entityHolder.M_MP_OutletList_Adv[index];

					// Set new value for changed column.
					Type t = typeof(MP_Outlet);
					// The cell's field name must match a property declared on MP_Outlet itself,
					// since DeclaredOnly excludes inherited ones. NewValue is passed unconverted,
					// so a missing property or a type mismatch throws and lands in the catch.
					t.InvokeMember(fieldName,  System.Reflection.BindingFlags.DeclaredOnly |   
						System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | 
						System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.SetProperty, null, outlet, new Object[]{e.NewValue});			
					
					// Send ny entitet og gem hvad der evt. kommer retur
					Result returnResult = null;
					// Whatever entity comes back is kept. A null result leaves both the local
					// entity, already changed, and the cell value as they are.
					returnResult = coh.sendChangedEntity(EntityType.MP_OUTLET, outlet, Status.Modified);
				
					// Set value
					if (returnResult != null)
					{
						if (returnResult.Succeed)
						{
							// Entitet kan indeholde nye vaerdier som skal opdateres
							if (returnResult.EntityObject is MP_Outlet)
							{
								// Re-entering a lock already held by this thread succeeds in .NET,
								// so this nested lock does not block.
								lock(Util.EntityHolder.Instance.M_MP_OutletList_Adv) 
								{
									// The returned entity may carry values set on the server side,
									// so it replaces the local entry at the same index.
									entityHolder.M_MP_OutletList_Adv[index] = (MP_Outlet)returnResult.EntityObject;
								}	
							}
						}
						else
						{
							// On a refused change the cell keeps its old value and the translated
							// error code is shown.
							e.NewValue = oldValue;

							((System.ComponentModel.CancelEventArgs)e).Cancel = false;

							MessageBox.Show(Util.GUI_Message.Instance.getTranslatedErrorCode(returnResult), "", MessageBoxButtons.OK, MessageBoxIcon.Stop);
						}
					}
				}
			}
			catch (System.Exception ex)
			{
				e.NewValue = oldValue;

				((System.ComponentModel.CancelEventArgs)e).Cancel = false;

				if (ex != null && ex is Ixvario.PDBServer.BusinessEntities.DataValidatingException) 
					Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				else if (ex != null && ex.InnerException != null && ex.InnerException is Ixvario.PDBServer.BusinessEntities.DataValidatingException)
					Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				else 
				{
					GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Ends the current row's edit as soon as an outlet type is picked, instead of waiting for
		/// the user to leave the row. A current row that is not an Xceed DataRow makes the cast
		/// throw, and the catch below handles it.
		/// </summary>
		private void outletType_comboEditor_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			try
			{
				if (grid1.gridControl1.CurrentRow != null && ((Xceed.Grid.DataRow)grid1.gridControl1.CurrentRow).IsBeingEdited)
				{
					((Xceed.Grid.DataRow)grid1.gridControl1.CurrentRow).EndEdit();
				}
			}
			catch (System.Exception ex)
			{
				if (ex != null && ex is Ixvario.PDBServer.BusinessEntities.DataValidatingException) 
					Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				else if (ex != null && ex.InnerException != null && ex.InnerException is Ixvario.PDBServer.BusinessEntities.DataValidatingException)
					Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				else 
				{
					GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}


		private void gridControl1_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
	
		}

		#endregion
	}
}
