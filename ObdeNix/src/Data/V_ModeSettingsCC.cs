/*
 * Shows the mode settings as a horizontal grid: each row is one setting, and the Room columns hold
 * that setting's value for each room. The rows are grouped under translated headings chosen by the
 * setting's name. buildGrid turns entityHolder's control-mode list into row objects through
 * fillGridHorizontalViewObjectList and gives each row a group title. It then binds the rows and
 * hides the helper columns, the RoomNo row and the central exhaust room's column. Edits come back
 * through grid1_cellValueChangedEvent. It passes YES_NO changes on to the room's V_Animal, marks
 * that room's V_ViewControlMode as changed, and refreshes the list. saveGridSettings stores the
 * column settings on the user's mode-settings slot.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.Grid;
using Lanrarex.Ixvario.UI.Util;
using Xceed.Grid;
using Xceed.Grid.Editors;
using Xceed.UI;

namespace Lanrarex.Ixvario.UI.Data {
	
	public class V_ModeSettingsCC : V_SuperCC {
		
		public V_ModeSettingsCC() {
			// initialize UI components
			InitializeComponent();
			
			// InitializeComponent sets Tag to an empty string, so this assignment has to come
			// after it.
			Tag = "P_v_modesettingscc";
			
			// This view shows every room at once as columns, and buildGrid never reads numRoomNo.
			panel4.Visible = false;
		}
		
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			// 
			// V_ModeSettingsCC
			// 
			this.Name = "V_ModeSettingsCC";
			this.Size = new System.Drawing.Size(936, 616);
			Tag = "";
		}
		#endregion
				
		protected override void setupHelpProvider() {
			helpProvider1.SetHelpKeyword(this, "Mode_Indstillinger2.htm");
		}
		
		protected override void saveGridSettings() {
			
			try {
				if (grid1 != null && coh != null && coh.getUser() != null) {
					gridSettings = grid1._getAllColumnSettings();
					coh.getUser().Guisettings_v_modesettings = gridSettings;
					// The user, now holding the new settings, is sent as an updated USER entity so
					// the settings are saved.
					sendChangedUserData(EntityType.USER, coh.getUser(), Status.UPDATED);
				}
			} catch (Exception e) {
				if (e != null && e is DataValidatingException) {
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				} else if (e != null && e.InnerException != null && e.InnerException is DataValidatingException) {
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				} else {
					GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
					MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}
		
		public override void buildGrid(Grid.Grid grid) {
			
			// Here isEditing is set before the lock is taken. The finally block inside the lock
			// clears it.
			isEditing = true;
			
			lock (this) {
				
				bool initOpen = false;
				try {
					doInheritedWork(false);
					
					grid._beginInit();
					initOpen = true;
					
					if (	grid.gridControl1.CurrentRow != null &&
							grid.gridControl1.CurrentRow is Xceed.Grid.CellRow) {
						
						try {
							((Xceed.Grid.CellRow) grid.gridControl1.CurrentRow).EndEdit();
						} catch {
							((Xceed.Grid.CellRow) grid.gridControl1.CurrentRow).CancelEdit();
						}
					}
					
					// A group is added on every build, so the old templates must be cleared first
					// or repeated builds would stack groups.
					grid.gridControl1.GroupTemplates.Clear();
					
					if (entityHolder != null) {
						
						if (entityHolder.M_V_ViewControlModeList == null) {
							// A missing list is replaced with an empty one so
							// fillGridHorizontalViewObjectList always gets a list.
							entityHolder.M_V_ViewControlModeList = new V_ViewControlModeList_Adv();
						}
						
						// The row objects are rebuilt from the control-mode list on every build.
						entityHolder.M_GridHorizontalViewObjectModeSettings = entityHolder.fillGridHorizontalViewObjectList(entityHolder.M_V_ViewControlModeList);
						
						// Grouping and titles are set up only when there are rows. The list is
						// bound afterwards either way.
						if (entityHolder.M_GridHorizontalViewObjectModeSettings != null && entityHolder.M_GridHorizontalViewObjectModeSettings.Count > 0) {
							
							// ********************************** Make Grouping by FixedProperty ************************************************
							Xceed.Grid.Group group = new Xceed.Grid.Group("FixedProperty");
							
							// remove default count based row
							group.HeaderRows.Clear();
							
							// add GroupManagerRow, it is the control that allows to enter groupwork for adding titles to the groups
							GroupManagerRow groupManagerRow = new GroupManagerRow();
							
							// %GROUPKEY% makes each group header show its key, which is the
							// FixedProperty text set in the loop below.
							groupManagerRow.TitleFormat = "%GROUPKEY%";
							
							// make a groupRow based on the GroupManagerRow
							group.HeaderRows.Add(groupManagerRow);
							
							// add grouping to the grid
							grid.gridControl1.GroupTemplates.Add(group);
							
							// ************************ fill fixedproperty **********************
							for (int i = 0; i < entityHolder.M_GridHorizontalViewObjectModeSettings.Count; i++) {
								
								GridHorizontalViewObject item = entityHolder.M_GridHorizontalViewObjectModeSettings.getItemAtIndex(i);
								
								string tempStr = item.SourcePropertyName;
								
								// The group is chosen by the prefix of SourcePropertyName, in the
								// user's language. A name starting with Heat gets the Heating
								// text, and any name without a listed prefix falls under
								// MODE_SETTING.
								if (tempStr.StartsWith("PreWashing")) {
									item.FixedProperty = coh.getConstText("PreWashing", ClientObjectHolder.Instance.getUser().Language);
								} else if (tempStr.StartsWith("Washing")) {
									item.FixedProperty = coh.getConstText("Washing", ClientObjectHolder.Instance.getUser().Language);
								} else if (tempStr.StartsWith("Empty")) {
									item.FixedProperty = coh.getConstText("Empty", ClientObjectHolder.Instance.getUser().Language);
								} else if (tempStr.StartsWith("Heat")) {
									item.FixedProperty = coh.getConstText("Heating", ClientObjectHolder.Instance.getUser().Language);
								} else {
									item.FixedProperty = coh.getConstText("MODE_SETTING", ClientObjectHolder.Instance.getUser().Language);
								}
							}
							
							// Expand all group rows
							group.Expand();
						}
						
						grid._SetDataSource(entityHolder.M_GridHorizontalViewObjectModeSettings);
						
						grid.gridControl1.Title = "V_ModeSettingsCC";
						
						// remove columns
						ArrayList removeAL = new ArrayList();
						
						removeAL.AddRange(new string[]{"SourceList", "SourceListCount", "SourcePropertyName"});
						
						grid._RemoveColumns(removeAL);
						
						// FixedProperty is hidden because its text already appears in the group
						// headers. The display-name column is made read-only so only the room
						// values can be edited.
						if (grid.gridControl1.Columns.Count > 0) {
							grid.gridControl1.Columns["FixedProperty"].Visible = false;
							grid.gridControl1.Columns["SourcePropertyDisplayName"].ReadOnly = true;
						}
						
						// ***********************  Set columns order **********************
						ArrayList orderAL = new ArrayList();

						orderAL.AddRange(new string[] { "SourcePropertyDisplayName", "Room1", "Room2", "Room3", "Room3", "Room4", "Room5", "Room6", "Room7", "Room8", "Room9", "Room10" });

						grid._setColumnPosition(orderAL);
						
						// the grid should sort values compared with the HorizontalColumnFieldName
						grid.HorizontalColumnFieldName = "SourcePropertyDisplayName";
						
						grid.ContextMenuLanguageAL = getGridContextLanguage();
						
						disableSorting(grid, "SourcePropertyDisplayName");
						initOpen = false;
						// _setupLanguageOnGrid, the enum combos, the widths and the saved settings
						// all run after _endInit.
						grid._endInit();
						
						//-------Below several methods must be called AFTER endInit---------
						
						grid._setupLanguageOnGrid(hashLanguage);
						
						addCombosForEnums(grid);
						
						grid._optimizeColumnWidth();
						
						grid._setAllGridSettings(coh.getUser().Guisettings_v_modesettings);
						
						// remove RoomNo row
						bool broken = false;
						// The first row that has any cell whose text is RoomNo is removed. The
						// broken flag leaves both loops straight after Remove, because DataRows
						// has just changed and enumeration can't go on. Only one such row is
						// removed.
						foreach (Xceed.Grid.DataRow dataRow in grid.gridControl1.DataRows) {
							foreach (Xceed.Grid.DataCell cell in dataRow.Cells) {
								if (cell.Value.ToString() == "RoomNo") {
									grid.gridControl1.DataRows.Remove(dataRow);
									broken = true;
									break;
								}
							}
							if (broken) break;
						}
						
						// hide central exhaust column
						byte ventilationCentralExhaustRoomNo = coh.VentilationCentralExhaustRoomNo;
						
						// The field name is built from the room number, so room 10 hides Room10. A
						// number with no matching Room column hides nothing.
						foreach (Column column in grid.gridControl1.Columns) {
							if (column.FieldName == "Room" + ventilationCentralExhaustRoomNo) {
								column.Visible = false;
							}
						}
					}
				} catch (Exception exp) {
					if (exp != null && exp is DataValidatingException) {
						GUI_Message.Instance.showDataValidatingExceptionTranslated(exp);
					} else if (exp != null && exp.InnerException != null && exp.InnerException is DataValidatingException) {
						GUI_Message.Instance.showDataValidatingExceptionTranslated(exp);
					} else {
						GUI_Logger.Instance.logMessage("Message: " + exp.Message + "\nStackTrace: " + exp.StackTrace);
						MessageBox.Show(exp.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				} finally {
					if (initOpen)
						grid._endInit();
					grid.gridControl1.Update();
					grid.gridControl1.Refresh();
					isEditing = false;
				}
			}
		}
		
		protected override void grid1_cellValueChangedEvent(object sender, Xceed.Grid.ValueChangingEventArgs e) {
			base.grid1_cellValueChangedEvent(sender, e);
			
			// Edits work on the bound GridHorizontalViewObjectList_Adv, and the sender is the cell
			// being changed.
			GridHorizontalViewObjectList_Adv gridHorizontalViewObjectList_Adv = (GridHorizontalViewObjectList_Adv) grid1.gridControl1.DataSource;
			Xceed.Grid.Cell cell = (Xceed.Grid.Cell) sender;
			
			if (gridHorizontalViewObjectList_Adv != null) {
				
				// For a YES_NO cell the room number is taken from the field name to index the
				// edited row's SourceList. Room3 becomes 3, so the index is 2. e.NewValue is used
				// because the cell still holds the old value while it is changing.
				if (cell.Value is YES_NO) {
					int alTempRowIndex = grid1._getEditedRowIndex();
					
					IList sourceList = gridHorizontalViewObjectList_Adv.getItemAtIndex(alTempRowIndex).SourceList;
					
					V_Animal animal = (V_Animal) sourceList[(int.Parse((cell.FieldName).Replace("Room", ""))) - 1];
					
					animal.NewGroupChange((YES_NO) e.NewValue);
				}
				
				if (cell.FieldName.StartsWith("Room")) {
					// Substring(4) strips the Room prefix, so Room10 gives 10. Only the first
					// control-mode item for that room is flagged Changed.
					byte roomNo = Convert.ToByte(cell.FieldName.Substring(4));
					
					foreach (V_ViewControlMode item in entityHolder.M_V_ViewControlModeList) {
						if (item.RoomNo == roomNo) {
							item.Changed = true;
							break;
						}
					}
				}
				
				// The list is refreshed after the source objects change.
				gridHorizontalViewObjectList_Adv.refreshList();
			}
		}
	}
}
