/*
 * Builds the alarm-settings grid, where each alarm property becomes one row grouped under a
 * translated heading and the room values are the columns. buildGrid turns
 * entityHolder.M_V_AlarmSettingsList into horizontal-view rows, binds them, attaches enum combo
 * editors and reapplies the user's stored layout. saveGridSettings writes that layout into
 * Guisettings_v_alarmsettings, which is the value buildGrid reads back.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Xceed.Grid;
using Xceed.Editors;
using Lanrarex.Ixvario.UI.Util;
using Lanrarex.Ixvario.UI.Grid;
using Lanrarex.Ixvario.UI.Data;

namespace Lanrarex.Ixvario.UI.Function
{
	/// <summary>
	/// Summary description for V_AlarmSettingsCC.
	/// </summary>
	public class V_AlarmSettingsCC : V_SuperCC
	{
		public V_AlarmSettingsCC()
		{
			InitializeComponent();
			// InitializeComponent resets Tag to an empty string, so the tag has to be assigned
			// after it.
			this.Tag = "P_v_alarmsettingscc";
			this.panel4.Visible = false; // dont need total width
		}

		private void InitializeComponent()
		{
				this.Name = "V_AlarmSettingsCC";
				this.Size = new System.Drawing.Size(880, 528);
				this.Tag = "";
		}
		protected override void setupHelpProvider()
		{
			helpProvider1.SetHelpKeyword(this, "Alarm_indstillinger.htm");
		}
		protected override void saveGridSettings() 
		{
			if (this.grid1 != null && this.coh != null && this.coh.getUser() != null)
			{
				gridSettings = this.grid1._getAllColumnSettings();
				coh.getUser().Guisettings_v_alarmsettings = gridSettings;
				this.sendChangedUserData(EntityType.User, coh.getUser(), Status.CHANGED);
			}
		}
		
		public override void buildGrid(Lanrarex.Ixvario.UI.Grid.Grid grid)
		{
			lock(this)
			{
				isEditing = true;
				
				// Tracks whether _beginInit is still unmatched, so the finally block calls
				// _endInit only when the normal path did not reach it.
				bool initOpen = false;
				try
				{
					doInheritedWork(false);

					grid._beginInit();
					initOpen = true;

					// A pending cell edit is committed before the data source is replaced; if
					// committing throws, the edit is cancelled instead so the rebuild can go on.
					if (grid.gridControl1.CurrentRow != null && grid.gridControl1.CurrentRow is Xceed.Grid.CellRow)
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

					if (entityHolder != null)
					{
						grid.gridControl1.GroupTemplates.Clear();
						if (entityHolder.M_V_AlarmSettingsList == null) 
						{ 
							// A null list is replaced by an empty one, so the fill step below
							// never receives null.
							entityHolder.M_V_AlarmSettingsList = new ArrayList();
						}

						// The rows built from this list carry these names in SourcePropertyName,
						// which the loop below matches to pick each row's heading.
						string[] sourcePropertyNames = new string[]{"Delay", "Aux", "MaxWater", "MaxFood", "Compensate", "HighTemperature", "VariableSpeedStop"};
						entityHolder.M_GridHorizontalViewObjectAlarmSettings = entityHolder.fillGridHorizontalViewObjectList(entityHolder.M_V_AlarmSettingsList, sourcePropertyNames);

						Xceed.Grid.Group group = new Xceed.Grid.Group("FixedProperty");
						group.HeaderRows.Clear();
						Xceed.Grid.GroupManagerRow groupRow = new Xceed.Grid.GroupManagerRow();
						groupRow.TitleFormat = "%GROUPKEY%";
						group.HeaderRows.Add(groupRow);
						group.Expand();
						grid.gridControl1.GroupTemplates.Add(group);

						for (int i=0; i < entityHolder.M_GridHorizontalViewObjectAlarmSettings.Count; i++) 
						{
							GridHorizontalViewObject gridRow = entityHolder.M_GridHorizontalViewObjectAlarmSettings.getItemAtIndex(i);	
							// Compensate and HighTemperature go under HIGH, VariableSpeedStop
							// under LOW, and Delay, Aux, MaxWater and MaxFood under GENERAL;
							// string.Concat yields an empty string when the looked-up value is
							// null.
							if (gridRow.SourcePropertyName == "Compensate" || gridRow.SourcePropertyName == "HighTemperature") 
							{
								gridRow.FixedProperty = string.Concat(hashLanguage["HIGH"]);
							}
							else if (gridRow.SourcePropertyName == "VariableSpeedStop") 
							{
								gridRow.FixedProperty = string.Concat(hashLanguage["LOW"]);
							}
							else 
							{
								gridRow.FixedProperty = string.Concat(hashLanguage["GENERAL"]);
							}			
						}

						grid._SetDataSource(entityHolder.M_GridHorizontalViewObjectAlarmSettings);

						ArrayList hideColumns = new ArrayList();
						hideColumns.AddRange(new string[]{"SourceList", "SourceListCount", "SourcePropertyName"});
						grid._RemoveColumns(hideColumns);

						if (grid.gridControl1.Columns["FixedProperty"] != null)
						{
							// The heading already appears in the group header row, so its own
							// column is hidden.
							grid.gridControl1.Columns["FixedProperty"].Visible = false;
						}
						if (grid.gridControl1.Columns["SourcePropertyDisplayName"] != null)
						{
							grid.gridControl1.Columns["SourcePropertyDisplayName"].ReadOnly = true;
						}

						disableSorting(grid, "SourcePropertyDisplayName");

						ArrayList columns = new ArrayList();						
						columns.AddRange(new string[]{"SourcePropertyDisplayName", "Room1", "Room2", "Room3", "Room3", "Room4", "Room5", "Room6", "Room7", "Room8", "Room9", "Room10"});
						grid._setColumnPosition(columns);

						grid.HorizontalColumnFieldName = "SourcePropertyDisplayName";
						grid.ContextMenuLanguageAL = getGridContextLanguage();
						disableSorting(grid, "SourcePropertyDisplayName");
						// Cleared before the call, so the finally block does not end init a second
						// time even if _endInit throws.
						initOpen = false;
						grid._endInit();

						if (entityHolder.M_GridHorizontalViewObjectAlarmSettings != null && entityHolder.M_GridHorizontalViewObjectAlarmSettings.Count > 0)
						{
							// Every cell whose current value is an enum gets a combo editor built
							// from that value.
							foreach (Xceed.Grid.DataRow currentRow in grid.gridControl1.DataRows)
							{ 
								foreach (Xceed.Grid.DataCell cell in currentRow.Cells) 
								{
									if (cell.Value is Enum) 
									{
										this.addComboForEnumToCell((Enum)cell.Value, cell);
									}
								}
							}
						}
						// Widths are optimised first and the stored layout is applied after it, so
						// the saved settings are applied last.
						grid._optimizeColumnWidth();

						//Set the grid settings
						grid._setAllGridSettings(coh.getUser().Guisettings_v_alarmsettings);
						
						grid._setupLanguageOnGrid(hashLanguage);
					}
				}
				catch(Exception ex)
				{
					// Validation errors, direct or wrapped one level deep, are shown translated;
					// anything else is logged with its stack trace and shown in a box, and nothing
					// is rethrown.
					if (ex != null && ex is DataValidatingException)
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					else if (ex != null && ex.InnerException is DataValidatingException)
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					else
					{
						GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
						System.Windows.Forms.MessageBox.Show(ex.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
				}
				finally
				{
					if (initOpen)
						grid._endInit();
					grid.gridControl1.Update();
					grid.gridControl1.Refresh();
					isEditing = false;
				}
			}
		}
	}
}
