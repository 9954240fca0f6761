/*
 * Shows the feedhopper list from the entity holder in a grid, sends each edited cell to
 * coh.updateFeedhopper and filters rows by the delivery plant chosen in the combo. setData builds
 * the grid and then, in its finally block, fills the combo, which applies the first plant filter.
 * The isEditing flag stops the combo and the grid's From/To range handlers from reacting while the
 * grid is being rebuilt. Column settings are written to the user's Guisettings_feedhopper when the
 * control is hidden or a range value changes, and buildGrid reads them back.
 */
namespace Lanrarex.Ixvario.UI.Data
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Runtime.Remoting.Messaging;
	using Xceed.Grid;
	using Lanrarex.Ixvario.PDBServer.BusinessEntities;
	using Lanrarex.Ixvario.UI.Util;
	using Lanrarex.Ixvario.UI.Data;
	using Lanrarex.Ixvario.UI.Grid;
	
	/// <summary>
	/// Summary description for FeedhopperCC.
	/// </summary>
	public partial class FeedhopperCC : SuperCC
	{
		
		#region vars

		/// <summary>
		/// True only while setData rebuilds the grid; the combo handler and both range handlers do
		/// nothing while it is set.
		/// </summary>
		private bool isEditing = false;

		#endregion

		#region Constructor

		public FeedhopperCC()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Replaces the empty Tag the designer assigns, so the value is in place before any
			// caller reads it.
			this.Tag = "P_feedhoppercc";
			this.grid1.cellValidationErrorEvent += new Lanrarex.Ixvario.UI.Grid.Grid.CellValidationErrorDelegate(this.grid1_cellValidationErrorEvent);
			this.grid1.rowValidationErrorEvent += new Lanrarex.Ixvario.UI.Grid.Grid.RowValidationErrorDelegate(this.grid1_rowValidationErrorEvent);
			this.grid1.cellValueChangedEvent += new Lanrarex.Ixvario.UI.Grid.Grid.CellValueChangedDelegate(this.grid1_cellValueChangedEvent);
			// The grid's own From/To range controls; their handlers save the column settings and
			// filter the rows again.
			this.grid1.numericUpDownFrom.ValueChanged += new EventHandler(numericUpDownFrom_ValueChanged);
			this.grid1.numericUpDownTo.ValueChanged += new EventHandler(numericUpDownTo_ValueChanged);
			// The handler wired here has an empty body.
			this.grid1.gridControl1.HelpRequested += new HelpEventHandler(gridControl1_HelpRequested);
		}
		#endregion
		#region vars
		/// <summary>
		/// Holds the last string read from _getAllColumnSettings; only saveGridSettings writes it.
		/// </summary>
		string gridSettings = "";
		#endregion

		#region Methods

		/// <summary>
		/// Builds the grid without the help keyword, the isEditing guard or the combo fill, so no
		/// delivery plant filter is applied to the rows.
		/// </summary>
		public void setPrintData()
		{
			this.doInheritedWork();
			this.buildGrid(this.grid1);
		}

		/// <summary>
		/// Sets isEditing before the rebuild so events raised while binding do not save settings or
		/// filter rows. The finally block fills the combo even when the rebuild fails, and only
		/// then clears the flag.
		/// </summary>
		public void setData()
		{
			try 
			{			
				setupHelpProvider();
				isEditing = true;
				this.doInheritedWork();
				this.buildGrid(this.grid1);
			} 
			catch(Exception e) 
			{
				// && binds tighter than ||, so the translated message is shown when the exception
				// or its inner exception is a DataValidatingException; any other exception is
				// logged and shown as is.
				if(e != null && e is DataValidatingException || e.InnerException != null && e.InnerException is DataValidatingException)
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				else 
				{
					GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
					MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);	
				}
			}
			finally 
			{
				this.fillDeliveryPlantCombo();
				isEditing = false;
			}
		}

		/// <summary>
		/// Binds the combo to DeliveryPlantNumbers, with Key as the selected value and Value as the
		/// shown text, then selects PLANT_1 and filters the rows to match.
		/// </summary>
		public void fillDeliveryPlantCombo() 
		{
			try 
			{
				cbDeliveryPlantId.DataSource = entityHolder.DeliveryPlantNumbers;
				cbDeliveryPlantId.ValueMember = "Key";
				cbDeliveryPlantId.DisplayMember = "Value";
		
				// Cleared before selecting so the direct call to the selection handler below is
				// not skipped; during setData the flag is still true while DataSource is assigned,
				// so binding alone filters nothing.
				this.isEditing = false;
				if(entityHolder.DeliveryPlantNumbers.Count > 0) 
				{
					try 
					{
						// Setting SelectedValue may or may not raise SelectedValueChanged, so the
						// handler is also called directly; any exception from either step is
						// ignored.
						cbDeliveryPlantId.SelectedValue = DELIVERYPLANT_SELECTION.PLANT_1;
						this.cbDeliveryPlantId_SelectedValueChanged(cbDeliveryPlantId,null);
					}
					catch {}
				}
			} 
			catch(Exception e) 
			{
				// Errors while binding are only written to the console; nothing is shown to the
				// user.
				Console.Out.WriteLine(e.ToString());
			}
		}

		/// <summary>
		/// Once the start form is loaded, hiding the control saves the grid's column settings and
		/// showing it moves focus to the grid.
		/// </summary>
		protected override void OnVisibleChanged(EventArgs e) 
		{
			base.OnVisibleChanged (e);
			if(coh.StartFormIsLoaded && this.Visible == false) 
			{
				saveGridSettings();
			}
			if(this.Visible && coh.StartFormIsLoaded)
				grid1.Focus();	
		}

		private void setupHelpProvider() 
		{
			this.helpProvider1.SetHelpKeyword(this,"Optagerstation_2.htm");
		}

		/// <summary>
		/// Nothing is saved unless the grid, coh and the current user all exist. The settings
		/// string is put on the user object and sent as an UPDATED USER entity; buildGrid reads the
		/// same property back.
		/// </summary>
		private void saveGridSettings() 
		{
			try 
			{
				if (this.grid1 != null && coh != null && coh.getUser() != null)
				{
					gridSettings = this.grid1._getAllColumnSettings();
					coh.getUser().Guisettings_feedhopper = gridSettings;
					this.sendChangedUserData(EntityType.USER, coh.getUser(), Status.UPDATED);
				}
			}
			catch(Exception e) 
			{
				if(e != null && e is DataValidatingException || e.InnerException != null && e.InnerException is DataValidatingException)
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				else 
				{
					GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
					MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);	
				}
			}
		}

		#endregion

		#region Event handlers

		/// <summary>
		/// While the grid is not being rebuilt, saves the column settings, filters the rows again
		/// and repaints the grid together with its child controls.
		/// </summary>
		private void numericUpDownFrom_ValueChanged(object sender, EventArgs e) 
		{
			try 
			{
				if(!isEditing) 
				{
					saveGridSettings();
					this.grid1._filterRows();
					grid1.gridControl1.Invalidate(true);
				}
			}
			catch(Exception ex) 
			{
				if(ex != null && ex is DataValidatingException || ex.InnerException != null && ex.InnerException is DataValidatingException)
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				else 
				{
					GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);	
				}
			}
		}

		/// <summary>
		/// Does the same as the From handler, but without the Invalidate(true) repaint.
		/// </summary>
		private void numericUpDownTo_ValueChanged(object sender, EventArgs e) 
		{
			try 
			{
				if(!isEditing) 
				{
					saveGridSettings();
					this.grid1._filterRows();
				}
			}
			catch(Exception ex) 
			{
				if(ex != null && ex is DataValidatingException || ex.InnerException != null && ex.InnerException is DataValidatingException)
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				else 
				{
					GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);	
				}
			}
		}

		/// <summary>
		/// The lock on this makes two rebuilds of the control run one after another. _beginInit
		/// here is balanced by _endInit in the finally block, which also refreshes the grid when an
		/// exception is thrown or entityHolder is null.
		/// </summary>
		public void buildGrid(Lanrarex.Ixvario.UI.Grid.Grid grid) {
			
			try 
			{
				lock(this) 
				{
					this.doInheritedWork(false);
					grid._beginInit();

					// Ends any open edit before the grid is bound again; if EndEdit throws, for
					// example because the value fails validation, the edit is cancelled instead.
					if(grid.gridControl1.CurrentRow != null && grid.gridControl1.CurrentRow is CellRow) 
					{
						try 
						{
							((CellRow)grid.gridControl1.CurrentRow).EndEdit();
						}
						catch 
						{
							((CellRow)grid.gridControl1.CurrentRow).CancelEdit();
						}
					}

					if(entityHolder != null)
					{
						grid._SetDataSource(entityHolder.M_DF_FeedhopperList_Adv);
				
						// These columns are taken out of the grid, so the key and the start/stop
						// pulse values are never shown.
						ArrayList remList = new ArrayList();
						remList.AddRange(new string[] {				
													   "UniqueKey",
													   "StartPulseValue",
													   "StopPulseValue"});
						grid._RemoveColumns(remList);

						// Column order for the listed fields; AnalogFeedhopperSpeedInPercent and
						// RunningAs are not in this list.
						ArrayList posList = new ArrayList();
						posList.AddRange(new string[] {

														 "Id",
														 "DeliveryPlantId",
														 "DiscCountToZeroPoint",
														 "IsRunning",
														 "LastStopped",
														 "AmountInKgPrRound",
														 "AmountInKgPrMin",
														 "TotalPulseCount",
														 "TaringLowAnalogPercent",
														 "TaringLowAnalogAmountPrRound",
														 "TaringLowAnalogAmountPrMin",
														 "TaringHighAnalogPercent",
														 "TaringHighAnalogAmountPrRound",
														 "TaringHighAnalogAmountPrMin"
													 }); 

						grid._setColumnPosition(posList);
				
						// Setting ID column readOnly.
						grid._SetColumnReadOnly("Id", true);
						grid._SetIdColumn("Id");
						
						try 
						{
							// Sorts by delivery plant and then by Id; any failure here is ignored
							// so the rest of the setup still runs.
							grid.gridControl1.SortedColumns.Clear();
							grid.gridControl1.SortedColumns.Add(grid.gridControl1.Columns["DeliveryPlantId"]);
							grid.gridControl1.SortedColumns.Add(grid.gridControl1.Columns["Id"]);
						}
						catch {} 
			
						// One list built from the FEEDHOPPER_RUNNING_AS enum feeds two combos:
						// comboRunningAs edits the cell and ends the row edit on commit, and
						// comboViewRunningAs only displays the value.
						ArrayList comboTypesRunningAs = coh.buildDictionaryEntryListWithEnums(typeof(FEEDHOPPER_RUNNING_AS));
						Xceed.Grid.Editors.GridComboBox comboRunningAs = new Xceed.Grid.Editors.GridComboBox();
						Xceed.Grid.Editors.GridComboBox comboViewRunningAs = new Xceed.Grid.Editors.GridComboBox();

						comboRunningAs.DataSource = comboTypesRunningAs;
						comboRunningAs.ValueMember = "Key";
						comboRunningAs.DisplayMember = "Value";
						comboRunningAs.DropDownWidth = 400;
						comboRunningAs.TabStop = false;
						comboRunningAs.SelectionChangeCommitted += new EventHandler(this.comboEditorSelectionChangeCommitted);

						comboViewRunningAs.DataSource = comboTypesRunningAs;
						comboViewRunningAs.ValueMember = "Key";
						comboViewRunningAs.DisplayMember = "Value";
						comboViewRunningAs.DropDownWidth = 400;
						comboViewRunningAs.TabStop = false;
						grid.gridControl1.Controls.Add(comboViewRunningAs);
						// The viewer combo is added to the grid's controls but placed at
						// -1000,-1000, so it has a parent and stays out of sight.
						comboViewRunningAs.Location = new Point(-1000,-1000);

						// The editor and viewer are attached only when a RunningAs column exists.
						if(grid.gridControl1.Columns["RunningAs"] != null) 
						{
							grid.gridControl1.Columns["RunningAs"].CellEditor = comboRunningAs;
							grid.gridControl1.Columns["RunningAs"].CellViewer = comboViewRunningAs;
						}
						
						// Setting translated Grid columns
						grid._SetColumnTitle("Id", coh.getConstText(CLIENT_LANGUAGE.FEEDHOPPER_ID,ClientObjectHolder.Instance.getUser().Language));
						grid._SetColumnTitle("DeliveryPlantId", coh.getConstText(CLIENT_LANGUAGE.FEEDHOPPER_DELIVERYPLANT_ID,ClientObjectHolder.Instance.getUser().Language));
						grid._SetColumnTitle("DiscCountToZeroPoint", coh.getConstText(CLIENT_LANGUAGE.FEEDHOPPER_DISC_COUNT_TO_ZERO_POINT,ClientObjectHolder.Instance.getUser().Language));
						grid._SetColumnTitle("IsRunning", coh.getConstText(CLIENT_LANGUAGE.FEEDHOPPER_IS_RUNNING,ClientObjectHolder.Instance.getUser().Language));
						grid._SetColumnTitle("LastStopped", coh.getConstText(CLIENT_LANGUAGE.FEEDHOPPER_LAST_STOPPED,ClientObjectHolder.Instance.getUser().Language));		
						grid._SetColumnTitle("AmountInKgPrRound", coh.getConstText(CLIENT_LANGUAGE.FEEDHOPPER_KG_PR_ROUND,ClientObjectHolder.Instance.getUser().Language));
						grid._SetColumnTitle("AmountInKgPrMin", coh.getConstText(CLIENT_LANGUAGE.FEEDHOPPER_KG_PR_MIN,ClientObjectHolder.Instance.getUser().Language));
						grid._SetColumnTitle("TotalPulseCount", coh.getConstText(CLIENT_LANGUAGE.FEEDHOPPER_TOTAL_PULSE_COUNTER,ClientObjectHolder.Instance.getUser().Language));
						grid._SetColumnTitle("TaringLowAnalogPercent", coh.getConstText(CLIENT_LANGUAGE.FEEDHOPPER_TARING_LOW_ANALOG_PERCENT,ClientObjectHolder.Instance.getUser().Language));
						grid._SetColumnTitle("TaringLowAnalogAmountPrRound", coh.getConstText(CLIENT_LANGUAGE.FEEDHOPPER_TARING_LOW_ANALOG_ROUND,ClientObjectHolder.Instance.getUser().Language));
						grid._SetColumnTitle("TaringLowAnalogAmountPrMin", coh.getConstText(CLIENT_LANGUAGE.FEEDHOPPER_TARING_LOW_ANALOG_MIN,ClientObjectHolder.Instance.getUser().Language));
						grid._SetColumnTitle("TaringHighAnalogPercent", coh.getConstText(CLIENT_LANGUAGE.FEEDHOPPER_TARING_HIGH_ANALOG_PERCENT,ClientObjectHolder.Instance.getUser().Language));
						grid._SetColumnTitle("TaringHighAnalogAmountPrRound", coh.getConstText(CLIENT_LANGUAGE.FEEDHOPPER_TARING_HIGH_ANALOG_ROUND,ClientObjectHolder.Instance.getUser().Language));
						grid._SetColumnTitle("TaringHighAnalogAmountPrMin", coh.getConstText(CLIENT_LANGUAGE.FEEDHOPPER_TARING_HIGH_ANALOG_MIN,ClientObjectHolder.Instance.getUser().Language));
						grid._SetColumnTitle("AnalogFeedhopperSpeedInPercent", coh.getConstText(CLIENT_LANGUAGE.FEEDHOPPER_ANALOG_PERCENT,ClientObjectHolder.Instance.getUser().Language));
						grid._SetColumnTitle("RunningAs", coh.getConstText(CLIENT_LANGUAGE.FEEDHOPPER_RUN_AS,ClientObjectHolder.Instance.getUser().Language));

						grid.ContextMenuLanguageAL = this.getGridContextLanguage();
						grid._optimizeColumnWidth();
						// The stored user settings are applied after the width optimisation, so
						// they are the last column settings set.
						grid._setAllGridSettings(coh.getUser().Guisettings_feedhopper);

						grid._setupLanguageOnGrid(hashLanguage);
					}
				}
			}
			catch(Exception e) 
			{
				if(e != null && e is DataValidatingException || e.InnerException != null && e.InnerException is DataValidatingException)
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				else 
				{
					GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
					MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);	
				}
			}
			finally 
			{
				grid._endInit();
				grid.gridControl1.Update();
				grid.gridControl1.Refresh();
			}        	
		}

		/// <summary>
		/// When a RunningAs choice is committed, the edit on the current insertion row or data row
		/// is ended at once, so the value reaches the cell without the user leaving the row.
		/// </summary>
		private void comboEditorSelectionChangeCommitted(object sender, EventArgs e) 
		{
			try 
			{
				if(grid1.gridControl1.CurrentRow is InsertionRow) 
				{
					if((InsertionRow)grid1.gridControl1.CurrentRow != null && ((CellRow)(InsertionRow)grid1.gridControl1.CurrentRow).IsBeingEdited)  
					{
						((CellRow)(InsertionRow)grid1.gridControl1.CurrentRow).EndEdit();
					}
				} 
				else if(grid1.gridControl1.CurrentRow is DataRow) 
				{
					if((DataRow)grid1.gridControl1.CurrentRow != null && ((CellRow)(DataRow)grid1.gridControl1.CurrentRow).IsBeingEdited) 
					{
						((CellRow)(DataRow)grid1.gridControl1.CurrentRow).EndEdit();
					}
				}
			} 
			catch(Exception ex) 
			{
				if(ex != null && ex is DataValidatingException || ex.InnerException != null && ex.InnerException is DataValidatingException)
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				else 
				{
					GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);	
				}
			}
		}

		private void grid1_cellValidationErrorEvent(object sender, Xceed.Grid.CellValidationErrorEventArgs e) 
		{
			try 
			{
				// CancelEdit is set to false, so the edit is not cancelled when the invalid-data
				// message is shown.
				e.CancelEdit = false;
				MessageBox.Show(coh.getConstText(CLIENT_LANGUAGE.FEEDHOPPER_INVALID_DATA, coh.getUser().Language), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch(Exception ex) 
			{
				MessageBox.Show(ex.ToString());
			}
		}

		private void grid1_rowValidationErrorEvent(object sender, Xceed.Grid.RowValidationErrorEventArgs e) 
		{
			try 
			{
				// Same handling as for a cell, but for a whole row that failed validation.
				e.CancelEdit = false;
				MessageBox.Show(coh.getConstText(CLIENT_LANGUAGE.FEEDHOPPER_INVALID_DATA, coh.getUser().Language), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch(Exception ex) 
			{
				MessageBox.Show(ex.ToString());
			}
		}

		private void grid1_cellValueChangedEvent(object sender, Xceed.Grid.ValueChangingEventArgs e) 
		{
			// remote is always true, so the update path below always runs.
			bool remote = true;
			// Taken from the sender cell before the change is stored, so it can be used to undo a
			// failed update.
			object oldval = ((DataCell)sender).Value;
			DF_Feedhopper lobj = null;

			try 
			{
				string theCellName = ((DataCell) sender).FieldName.ToString();		
				// The edited row index is used directly as the index into M_DF_FeedhopperList_Adv.
				int index = grid1._getEditedRowIndex();

				lock(EntityHolder.Instance.M_DF_FeedhopperList_Adv) 
				{
					lobj = (DF_Feedhopper)entityHolder.M_DF_FeedhopperList_Adv[index];

					// Updating entity	
					string lpropertyName = theCellName;
					if(remote) 
					{
						Type t = typeof(DF_Feedhopper);
						// Sets the DF_Feedhopper property that has the cell's field name. Because
						// of DeclaredOnly, only properties declared on DF_Feedhopper itself are
						// found; a missing name throws and is undone in the catch block.
						t.InvokeMember(lpropertyName, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.SetProperty, null, lobj, new object[] {e.NewValue});

						Result result = null;
						// The entity is changed before the server answers; on failure both the
						// cell's new value and lobj are put back to the old value.
						result = coh.updateFeedhopper(lobj);

						// A null result changes nothing further, so the entity and the cell both
						// keep the new value.
						if(result != null) 
						{
							if(result.Succeed) 
							{
								if(result.EntityObject is DF_Feedhopper) 
								{
									lock(EntityHolder.Instance.M_DF_FeedhopperList_Adv) 
									{
										// On success the list entry is replaced by the entity the
										// update returned.
										entityHolder.M_DF_FeedhopperList_Adv[index] = ((DF_Feedhopper)result.EntityObject);
									}
								}
							}
							else 
							{
								// On failure the cell's new value is set back to oldval, the
								// entity property is reset, and the translated error code is
								// shown.
								e.NewValue = oldval;
								e.Cancel = false;
								restoreFeedhopperValue(lobj, lpropertyName, oldval);
								MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
							}
						}
					}
				}
			}
			catch(Exception ex) 
			{
				// Rolls back the same way as a failed result; lobj is still null if the error
				// happened before the entity was fetched, and restoreFeedhopperValue then does
				// nothing.
				e.NewValue = oldval;
				e.Cancel = false;
				restoreFeedhopperValue(lobj, ((DataCell)sender).FieldName.ToString(), oldval);
				if(ex != null && ex is DataValidatingException || ex.InnerException != null && ex.InnerException is DataValidatingException)
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				else 
				{
					GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);	
				}
			}
		}

		/// <summary>
		/// Resets one property by the same reflection call used in the edit handler. A null entity
		/// is skipped and any error is swallowed, so a rollback never throws out of the handler.
		/// </summary>
		private void restoreFeedhopperValue(DF_Feedhopper lobj, string propertyName, object value)
		{
			if(lobj == null)
				return;
			try 
			{
				typeof(DF_Feedhopper).InvokeMember(propertyName, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.SetProperty, null, lobj, new object[] {value});
			}
			catch {}
		}

		/// <summary>
		/// BOTH makes every row visible; any other selection shows only rows whose DeliveryPlantId
		/// equals the selection's int value. For example, if the selection's value is 1, a row with
		/// plant 1 stays visible and a row with plant 2 is hidden. The cell value must be a boxed
		/// int for the unboxing cast.
		/// </summary>
		public void hideRows(DELIVERYPLANT_SELECTION selection, Xceed.Grid.GridControl grid) {
			foreach(Xceed.Grid.DataRow row in grid.DataRows) 
			{
				if(selection == DELIVERYPLANT_SELECTION.BOTH) 
				{
					row.Visible = true;
				} 
				else if((int)row.Cells["DeliveryPlantId"].Value == (int)selection) 
					{
						row.Visible = true;
					}
					else {
						row.Visible = false;
					}
			}
		}

		/// <summary>
		/// Unsubscribes from the entity before hiding; the Hide then reaches OnVisibleChanged,
		/// which saves the grid settings once the start form is loaded.
		/// </summary>
		private void btnClose_Click(object sender, System.EventArgs e){
			try 
			{
				this.unsubscribeFromEntity();
				this.Hide();
			} 
			catch(Exception ex) 
			{
				if(ex != null && ex is DataValidatingException || ex.InnerException != null && ex.InnerException is DataValidatingException)
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				else 
				{
					GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);	
				}
			}
		}

		private void gridControl1_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
		}

		/// <summary>
		/// Does nothing while the grid is being rebuilt or when nothing is selected, for example
		/// when the plant list is empty.
		/// </summary>
		private void cbDeliveryPlantId_SelectedValueChanged(object sender, System.EventArgs e)
		{
			if(!isEditing) 
			{
				if(cbDeliveryPlantId.SelectedValue != null)
					this.hideRows((DELIVERYPLANT_SELECTION)cbDeliveryPlantId.SelectedValue, this.grid1.gridControl1);
			}
		}
		#endregion
	}
}
