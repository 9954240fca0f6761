/*
 * Part of the InputOutputCC control that fills the IO grids and carries cell edits back to the
 * server. buildGridHelper rebinds a grid to a list and shows only the rows of one type. It relies
 * on setupGridColumns for translated titles and the mode combo boxes. The three component cell
 * handlers share one path: read the edited row's entity from its EntityHolder list, set the
 * changed property by reflection, and send it with coh.updateSingleLogicPhysicIOs. On success they
 * replace the list entry and mirror it into M_IO_all through updateAll_IO_List. Every edit takes
 * IO_Lock.Instance first and then the list's own lock.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Reflection;
using Lanrarex.Ixvario.UI.Grid;
using Lanrarex.Ixvario.UI.Util;
using Lanrarex.Ixvario.UI.Data;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Xceed.Grid;
using Xceed.Grid.Editors;


namespace Lanrarex.Ixvario.UI.Function{
	/// <summary>
	/// InputOutputCC draws different types of InputOuput grid.
	/// </summary>
	public partial class InputOutputCC : SuperCC{		
		#region Grid View			
		/// <summary>
		/// Rebinds the grid to list and shows only the rows whose fieldName cell equals
		/// currentType. For example, with cell values A, B, A and currentType A, rows 1 and 3 stay
		/// visible and row 2 is hidden. currentPhysicio_exit_type is passed by value, so the exit
		/// type found here reaches hideGridColumns but not the caller. If no row matches, the value
		/// passed in is used. currentType must not be null, because Equals is called on it.
		/// </summary>
		private void buildGridHelper(Grid.Grid grid, ViewLogicPhysicIOsList_Adv list, string fieldName, object currentType, PHYSICIO_EXIT_TYPE currentPhysicio_exit_type, string gridSettings){
			// A cell still being edited is committed before the data source under it is replaced.
			if( (DataRow)grid.gridControl1.CurrentRow != null && ((CellRow)(DataRow)grid.gridControl1.CurrentRow).IsBeingEdited ){
				((CellRow)(DataRow)grid.gridControl1.CurrentRow).EndEdit();
			}
			
			grid.gridControl1.DetailGridTemplates.Clear();
			// Binding the data source and setting up columns and the context menu happen between
			// _beginInit and _endInit, so the rows exist before the filter loop below runs.
			grid._beginInit();
			grid._SetDataSource(list);
			setupGridColumns(grid);
			grid.ContextMenuLanguageAL = getGridContextLanguage();
			grid.setupContextMenu();
			grid._endInit();	
			
			// Stays true until the first matching row is met, so only that row supplies the exit
			// type.
			bool flag = true;
			foreach( DataRow row in grid.gridControl1.DataRows){
				foreach( Cell c in row.Cells ){
					// Every cell is visited, but only the fieldName cell decides visibility. A row
					// with no such cell keeps its current visibility.
					if( c.FieldName == fieldName && row.Cells[fieldName]!=null ){	
						if( currentType.Equals( c.Value ) ){
							if( flag ){								
								// Reads the ExitType cell of the same row, which must hold a
								// PHYSICIO_EXIT_TYPE or the cast throws.
								currentPhysicio_exit_type = (PHYSICIO_EXIT_TYPE)c.ParentRow.Cells["ExitType"].Value;
								flag = false;
							}
							row.Visible = true;
						}
						else{
							row.Visible = false;
						}
					}
				}
			}
				
			// Column order and stored settings are applied before hideGridColumns, which needs the
			// exit type found by the filter loop.
			setColumnOrder(grid);
			grid._setAllGridSettings(gridSettings);
			hideGridColumns(grid, currentPhysicio_exit_type);	
			// hideGridColumns just above locks every column, so these two are unlocked again to
			// stay editable.
			grid._SetColumnReadOnly("PhysicIOId", false );
			grid._SetColumnReadOnly("IoModuleNo", false );

			grid.gridControl1.UpdateDetailGrids();
			grid.gridControl1.Update();			
			grid.gridControl1.Refresh();
			// The sort is reset to LogicIOId alone, and left empty when the grid has no such
			// column.
			grid.gridControl1.SortedColumns.Clear();
			if( grid.gridControl1.Columns["LogicIOId"]!=null )
				grid.gridControl1.SortedColumns.Add("LogicIOId");

			grid.RestoreCurrentCell();
			
		}
		
		/// <summary>
		/// Sets each column title from a language text, looked up for the current user's language
		/// on every call. The Reset column and the two mode columns are set up only when the grid
		/// has them.
		/// </summary>
		private void setupGridColumns(Grid.Grid grid1){
			grid1._SetColumnTitle("Id", 
					coh.getConstText(CLIENT_LANGUAGE.LABEL_GRID_COLUMN_LOGICIO_PHYSICIO_ID_SCALEID, ClientObjectHolder.Instance.getUser().Language)
				);
			grid1._SetColumnTitle("Name", 
					coh.getConstText(CLIENT_LANGUAGE.LABEL_GRID_COLUMN_NAME, ClientObjectHolder.Instance.getUser().Language)
				);
			grid1._SetColumnTitle("LastValveNo", 
					coh.getConstText(CLIENT_LANGUAGE.LABEL_GRID_COLUMN_FEED_LASTVALVENO, ClientObjectHolder.Instance.getUser().Language)
				);
			grid1._SetColumnTitle("ScaleDescription", 
					coh.getConstText(CLIENT_LANGUAGE.LABEL_INPUTOUTPUTCONTROL_COLUMN_SCALEDESCRIPTION, ClientObjectHolder.Instance.getUser().Language)
				);
			grid1._SetColumnTitle("FeedingValveDescriptionStr", 
					coh.getConstText(CLIENT_LANGUAGE.LABL_INPTUOUTPUTCONTROL_FEEDINGVALVEDESCRIPTIONSTR, ClientObjectHolder.Instance.getUser().Language)
				);
			grid1._SetColumnTitle("AnalogInMode", 
					coh.getConstText(CLIENT_LANGUAGE.LABEL_ENABLESETTING_ANALOGIN_MODE, ClientObjectHolder.Instance.getUser().Language)
				);
			grid1._SetColumnTitle("DigitalInMode", 
				coh.getConstText(CLIENT_LANGUAGE.LABEL_ENABLESETTING_DIGITALIN_MODE, ClientObjectHolder.Instance.getUser().Language)
			);

			grid1._SetColumnTitle("LogicIOId", 
				coh.getConstText(CLIENT_LANGUAGE.LABEL_LOGICIOID, ClientObjectHolder.Instance.getUser().Language)
			);
			grid1._SetColumnTitle("LogicState", 
				coh.getConstText(CLIENT_LANGUAGE.LABEL_LOGICSTATE, ClientObjectHolder.Instance.getUser().Language)
			);
			grid1._SetColumnTitle("IsInverted", 
				coh.getConstText(CLIENT_LANGUAGE.LABEL_ISINVERTED, ClientObjectHolder.Instance.getUser().Language)
			);
			grid1._SetColumnTitle("PhysicIOId", 
				coh.getConstText(CLIENT_LANGUAGE.LABEL_PHYSICIOID, ClientObjectHolder.Instance.getUser().Language)
			);
			grid1._SetColumnTitle("PhysicState", 
				coh.getConstText(CLIENT_LANGUAGE.LABEL_PHYSICSTATE, ClientObjectHolder.Instance.getUser().Language)
			);
			grid1._SetColumnTitle("ScaleComponentType", 
				coh.getConstText(CLIENT_LANGUAGE.LABLE_GRID_COLUMN_SCALECOMPONENTTYPE, ClientObjectHolder.Instance.getUser().Language)
			);
			grid1._SetColumnTitle("IsAllocated", 
				coh.getConstText(CLIENT_LANGUAGE.LABEL_ISALLOCATED, ClientObjectHolder.Instance.getUser().Language)
			);
			grid1._SetColumnTitle("IsAllocatedByPCId", 
				coh.getConstText(CLIENT_LANGUAGE.LABEL_ISALLOCATEDBYPCID, ClientObjectHolder.Instance.getUser().Language)
			);
			grid1._SetColumnTitle("IsHardwired", 
				coh.getConstText(CLIENT_LANGUAGE.LABEL_ISHARDWIRED, ClientObjectHolder.Instance.getUser().Language)
			);
			grid1._SetColumnTitle("IoModuleNo", 
				coh.getConstText(CLIENT_LANGUAGE.LABEL_IOMODULENO, ClientObjectHolder.Instance.getUser().Language)
			);
			grid1._SetColumnTitle("ScaleID", 
				coh.getConstText(CLIENT_LANGUAGE.LABEL_SCALEID, ClientObjectHolder.Instance.getUser().Language)
			);

			if( grid1.gridControl1.Columns["Reset"]!=null){
				// The same first image of the grid's image list is used for both states, so Reset
				// always shows one icon, and the column is read-only.
				ImageViewer imgViewer=new ImageViewer();
				imgViewer.BitmapBatchNotActive     = (Bitmap)grid1.imageList1.Images[0];
				imgViewer.BitmapBatchActive        = (Bitmap)grid1.imageList1.Images[0];
				grid1.gridControl1.Columns["Reset"].CellViewer  = imgViewer;
				grid1._SetColumnTitle("Reset", 
					coh.getConstText(CLIENT_LANGUAGE.LABEL_BATCHRESET, ClientObjectHolder.Instance.getUser().Language)
				);
				grid1._SetColumnReadOnly("Reset", true);
			}

			// Each entry pairs an enum value (Key, the stored cell value) with its translated text
			// (Value, what is shown). The editor and the viewer of a column share one list.
			ArrayList orders = new ArrayList();
			// set analogIn DataSource
			GridComboBox status_comboEditor = new GridComboBox();
			GridComboBox status_comboViewer = new GridComboBox();
			if(grid1.gridControl1.Columns["AnalogInMode"]!=null){   
				orders.Add( new DictionaryEntry( ANALOGINMODE.READ  , coh.getConstText(CLIENT_LANGUAGE.LABEL_ANALOGINMODE_READ,   ClientObjectHolder.Instance.getUser().Language )) );
				orders.Add( new DictionaryEntry( ANALOGINMODE.OVERRIDE, coh.getConstText(CLIENT_LANGUAGE.LABEL_ANALOGINMODE_OVERRIDE, ClientObjectHolder.Instance.getUser().Language )) );
				status_comboEditor.DataSource=orders;
				status_comboEditor.ValueMember="Key";
				status_comboEditor.DisplayMember="Value";
				status_comboEditor.DropDownWidth = 250;
				status_comboEditor.TabStop=false;
				// Only the editor combo gets the SelectionChangeCommitted handler, since the
				// viewer combo only displays values.
				status_comboEditor.SelectionChangeCommitted+=new EventHandler( status_comboEditor_SelectionChangeCommitted );
				
				status_comboViewer.DataSource=orders;
				status_comboViewer.ValueMember="Key";
				status_comboViewer.DisplayMember="Value";
				status_comboViewer.DropDownWidth = 250;
				status_comboViewer.TabStop=false;
				// The viewer combo is parented to the grid control but placed at -1000,-1000, out
				// of the visible area.
				grid1.gridControl1.Controls.Add(status_comboViewer);
				status_comboViewer.Location=new Point(-1000,-1000);
			
				grid1.gridControl1.Columns["AnalogInMode"].CellEditor = status_comboEditor;
				grid1.gridControl1.Columns["AnalogInMode"].CellViewer = status_comboViewer;
			}	
			// set DigitalInMode DataSource
			if(grid1.gridControl1.Columns["DigitalInMode"]!=null){
				// A new list and new combo instances are made for DigitalInMode, so the
				// AnalogInMode combos keep their own entries.
				orders = new ArrayList();
				orders.Add( new DictionaryEntry( DIGITALINMODE.READ, coh.getConstText(CLIENT_LANGUAGE.LABEL_DIGITALINMODE_READ, ClientObjectHolder.Instance.getUser().Language )) );
				orders.Add( new DictionaryEntry( DIGITALINMODE.OVERRIDE, coh.getConstText(CLIENT_LANGUAGE.LABEL_DIGITALINMODE_OVERRIDE, ClientObjectHolder.Instance.getUser().Language )) );
				status_comboEditor = new GridComboBox();
				status_comboViewer = new GridComboBox();
				status_comboEditor.DataSource=orders;
				status_comboEditor.ValueMember="Key";
				status_comboEditor.DisplayMember="Value";
				status_comboEditor.DropDownWidth = 250;
				status_comboEditor.TabStop=false;
				status_comboEditor.SelectionChangeCommitted+=new EventHandler( status_comboEditor_SelectionChangeCommitted );
				
				status_comboViewer.DataSource=orders;
				status_comboViewer.ValueMember="Key";
				status_comboViewer.DisplayMember="Value";
				status_comboViewer.DropDownWidth = 250;
				status_comboViewer.TabStop=false;
				grid1.gridControl1.Controls.Add(status_comboViewer);
				status_comboViewer.Location=new Point(-1000,-1000);
			
				grid1.gridControl1.Columns["DigitalInMode"].CellEditor = status_comboEditor;
				grid1.gridControl1.Columns["DigitalInMode"].CellViewer = status_comboViewer;
			}
		}
		
		/// <summary>
		/// On a failed cell validation the edit is not cancelled, and a translated rule message is
		/// shown. Any exception while showing it is reported as raw text. lock(this) lets only one
		/// such message be shown at a time across threads.
		/// </summary>
		private void gridTaskAllInputOutput_cellValidationErrorEvent(object sender, CellValidationErrorEventArgs e){
			lock(this){
				try{
					e.CancelEdit=false;
					MessageBox.Show(coh.getConstText(CLIENT_LANGUAGE.INFO_NOTMATCH_RULE, coh.getUser().Language), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}catch(Exception ex){
					MessageBox.Show(ex.ToString());
				}
			}//end lock
		}

		/// <summary>
		/// Same handling as the cell case, but for whole-row validation errors.
		/// </summary>
		private void gridTaskAllInputOutput_rowValidationErrorEvent(object sender, RowValidationErrorEventArgs e){
			lock(this){
				try{
					e.CancelEdit=false;
					MessageBox.Show(coh.getConstText(CLIENT_LANGUAGE.INFO_NOTMATCH_RULE, coh.getUser().Language), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}catch(Exception ex){
					MessageBox.Show(ex.ToString());
				}
			}//end lock
		}
		#endregion		
		
		#region Grid Updated
		
		/// <summary>
		/// Searches M_IO_all in order for the first entry with the same LogicIOId and copies the
		/// entity's properties onto it. When no entry matches, nothing changes. The component
		/// handlers call it while already holding IO_Lock.Instance, which a Monitor lets the same
		/// thread enter again.
		/// </summary>
		private void updateAll_IO_List(ViewLogicPhysicIOs entity){
			// check whether LogicIOId is stored in memory, update it if exists
			lock(IO_Lock.Instance){
				int j;
				lock(EntityHolder.Instance.M_IO_all){
					for(j=0; j<EntityHolder.Instance.M_IO_all.Count; j++){
						if(EntityHolder.Instance.M_IO_all[j].LogicIOId==entity.LogicIOId){
							ReflectionUtil.Instance.copyPropertiesOnEntityObject(entity, EntityHolder.Instance.M_IO_all[j], "", "");
							break;
						}
					}
				}
			}
		}
		
		#endregion

		/// <summary>
		/// Only in the PIPE_CIRCUITS_VALVES view, gives each Int32 LogicIOId cell above 50000 a
		/// viewer bound to txtBox's Text. For example, 50001 gets the text viewer and 50000 keeps
		/// its viewer. Cells at or below the limit are not reset. A null cell value makes ToString
		/// throw, which is logged and shown.
		/// </summary>
		private void gridTaskPipeCircuits_dataRowChangedEvent(object sender, EventArgs e){
			try{
				if( currentViewType == IO_SETTINGS_TYPE.PIPE_CIRCUITS_VALVES){
					// Int32 LogicIOId above 50000 is shown as text
					foreach( DataRow row in ((GridControl)sender).DataRows){
						foreach( Cell c in row.Cells ){
							if( c.FieldName == "LogicIOId" && c.ParentColumn.DataType==typeof(System.Int32))
							{
								int integerValue = int.Parse(c.Value.ToString());
								if( integerValue > 50000 ){
									c.CellViewer = new ControlViewer(txtBox, "Text");
								}
							}
								
						}
					}
				}
			}catch(Exception ex){
				GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
				MessageBox.Show( ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		
		#region 
		
		/// <summary>
		/// Handles a value change on the component equipment grid. oldValue is read from the cell
		/// before the change is applied. The edited row index is used directly as the position in
		/// M_IO_equip, so grid rows and list entries must line up.
		/// </summary>
		private void gridTaskComponentEquip_cellValueChangedEvent(object sender, ValueChangingEventArgs e){
			lock(IO_Lock.Instance){
				try{			
					if( sender != null ){		
						object oldValue= ((DataCell)sender).Value;
						bool flag = true;
						string propertyName = ((DataCell)sender).FieldName.ToString();
						int index = -1;
						index = gridTaskComponentEquip._getEditedRowIndex();

					//update
						lock(EntityHolder.Instance.M_IO_equip){
							ViewLogicPhysicIOs entity = entityHolder.M_IO_equip[index];
							entity.View_logic_physic_io_type = VIEW_LOGIC_PHYSIC_IO_TYPE.COMPONENT_EQUIPMENT;
							// A PhysicIOId cannot be set while IoModuleNo is 0. The new value is
							// replaced by the old one and no server call is made.
							if(propertyName=="PhysicIOId"){
								if(entity.IoModuleNo==0){
									flag = false;
									e.NewValue = oldValue;
									MessageBox.Show(coh.getConstText(CLIENT_LANGUAGE.INFO_PLEASE_SETUP_IOMODULENO_AS_TRUE_VALUE, coh.getUser().Language),"", MessageBoxButtons.OK, MessageBoxIcon.Error);
								}
							}
							if(flag){
								// Sets the property named like the cell's field. With
								// DeclaredOnly, the property must be declared on
								// ViewLogicPhysicIOs itself; if it is inherited or missing,
								// InvokeMember throws and the exception propagates.
								Type t1 = typeof(ViewLogicPhysicIOs);
								t1.InvokeMember(propertyName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly | BindingFlags.SetProperty, null, entity, new object[]{e.NewValue});
								
								Result result=null;
								// The entity is already changed locally before this call. On a
								// refused update both the cell value and the entity are restored.
								result = coh.updateSingleLogicPhysicIOs(entity);
								if(result!=null){
									if(result.Succeed){
										// On success the list entry is replaced by the object the
										// server returned, and M_IO_all is brought in line with
										// it.
										entityHolder.M_IO_equip[index] = (ViewLogicPhysicIOs)result.EntityObject;
										updateAll_IO_List((ViewLogicPhysicIOs)result.EntityObject);
									}else{
										e.NewValue = oldValue;
										t1.InvokeMember(propertyName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly | BindingFlags.SetProperty, null, entity, new object[]{oldValue});
										// e.Cancel is set to false; the old value is restored
										// through e.NewValue.
										e.Cancel=false;
										MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
									}
								}else{
									// When no result comes back, only a message is shown, and the
									// entity and the cell keep the new value.
									MessageBox.Show("Error","Server error",MessageBoxButtons.OK,MessageBoxIcon.Error);
								}
							}
						}//end lock
						// The grid is redrawn after the list lock is released, whichever branch
						// ran.
						gridTaskComponentEquip.Refresh();
						gridTaskComponentEquip.Update();
					}
				}catch(Exception){
					// Exceptions are rethrown unchanged, after IO_Lock.Instance is released by
					// leaving the lock block.
					throw;
				}
			}//end lock
		}

		/// <summary>
		/// Same edit path as the equipment handler, but it works on the preparation grid, updates
		/// M_IO_prep and tags the entity COMPONENT_PREP_UNITS. The same rules apply: the IoModuleNo
		/// check, the restore on refusal and no rollback on a null result.
		/// </summary>
		private void gridTaskPrepOfComp_cellValueChangedEvent(object sender, ValueChangingEventArgs e){
			lock(IO_Lock.Instance){
				try{			
					if( sender != null ){		
						object oldValue= ((DataCell)sender).Value;
						bool flag = true;
						string propertyName = ((DataCell)sender).FieldName.ToString();
						int index = -1;
						index = gridTaskPrepOfComp._getEditedRowIndex();

						//update
						lock(EntityHolder.Instance.M_IO_prep){
							// The edited row index must match the entity's position in M_IO_prep.
							ViewLogicPhysicIOs entity = entityHolder.M_IO_prep[index];
							entity.View_logic_physic_io_type = VIEW_LOGIC_PHYSIC_IO_TYPE.COMPONENT_PREP_UNITS;
							if(propertyName=="PhysicIOId"){
								if(entity.IoModuleNo==0){
									flag = false;
									e.NewValue = oldValue;
									MessageBox.Show(coh.getConstText(CLIENT_LANGUAGE.INFO_PLEASE_SETUP_IOMODULENO_AS_TRUE_VALUE, coh.getUser().Language),"", MessageBoxButtons.OK, MessageBoxIcon.Error);
								}
							}
							if(flag){
								Type t1 = typeof(ViewLogicPhysicIOs);
								t1.InvokeMember(propertyName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly | BindingFlags.SetProperty, null, entity, new object[]{e.NewValue});
							
								Result result=null;
								result = coh.updateSingleLogicPhysicIOs(entity);
								if(result!=null){
									if(result.Succeed){
										entityHolder.M_IO_prep[index] = (ViewLogicPhysicIOs)result.EntityObject;
										updateAll_IO_List((ViewLogicPhysicIOs)result.EntityObject);
									}else{
										// On refusal both the cell value and the entity property
										// are returned to oldValue before the message is shown.
										e.NewValue = oldValue;
										t1.InvokeMember(propertyName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly | BindingFlags.SetProperty, null, entity, new object[]{oldValue});
										e.Cancel=false;
										MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
									}
								}else{
									MessageBox.Show("Error","Server error",MessageBoxButtons.OK,MessageBoxIcon.Error);
								}
							}
						}//end lock
						gridTaskPrepOfComp.Refresh();
						gridTaskPrepOfComp.Update();
					}
				}catch(Exception){
					throw;
				}
			}//end lock
		}

		/// <summary>
		/// Same edit path again, for the intake grid, M_IO_intake and COMPONENT_INTAKE_VALVES.
		/// </summary>
		private void gridTaskIntakeOfComp_cellValueChangedEvent(object sender, ValueChangingEventArgs e){
			lock(IO_Lock.Instance){
				try{			
					if( sender != null ){		
						object oldValue= ((DataCell)sender).Value;
						bool flag = true;
						string propertyName = ((DataCell)sender).FieldName.ToString();
						int index = -1;
						index = gridTaskIntakeOfComp._getEditedRowIndex();
					
						//update
						lock(EntityHolder.Instance.M_IO_intake){
							// The edited row index must match the entity's position in
							// M_IO_intake.
							ViewLogicPhysicIOs entity = entityHolder.M_IO_intake[index];
							entity.View_logic_physic_io_type = VIEW_LOGIC_PHYSIC_IO_TYPE.COMPONENT_INTAKE_VALVES;
							if(propertyName=="PhysicIOId"){
								if(entity.IoModuleNo==0){
									flag = false;
									e.NewValue = oldValue;
									MessageBox.Show(coh.getConstText(CLIENT_LANGUAGE.INFO_PLEASE_SETUP_IOMODULENO_AS_TRUE_VALUE, coh.getUser().Language),"", MessageBoxButtons.OK, MessageBoxIcon.Error);
								}
							}
							if(flag){
								Type t1 = typeof(ViewLogicPhysicIOs);
								t1.InvokeMember(propertyName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly | BindingFlags.SetProperty, null, entity, new object[]{e.NewValue});
													
								Result result=null;
								result = coh.updateSingleLogicPhysicIOs(entity);
								if(result!=null){
									if(result.Succeed){
										// The object the server returned replaces the list entry,
										// and its properties are then copied onto the matching
										// M_IO_all entry.
										entityHolder.M_IO_intake[index] = (ViewLogicPhysicIOs)result.EntityObject;
										updateAll_IO_List((ViewLogicPhysicIOs)result.EntityObject);
									}else{
										e.NewValue = oldValue;
										t1.InvokeMember(propertyName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly | BindingFlags.SetProperty, null, entity, new object[]{oldValue});
										e.Cancel=false;
										MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
									}
								}else{
									MessageBox.Show("Error","Server error",MessageBoxButtons.OK,MessageBoxIcon.Error);
								}
							}
						}//end lock
						gridTaskIntakeOfComp.Refresh();
						gridTaskIntakeOfComp.Update();
					}
				}catch(Exception){
					throw;
				}
			}//end lock
		}
		#endregion 
	}
}
