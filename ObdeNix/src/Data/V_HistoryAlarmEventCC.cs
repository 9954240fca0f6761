/*
 * Shows the alarm and event history for the room chosen in numRoomNo as a read-only grid, with two
 * checkboxes that filter alarm rows and event rows. The constructor hides the send, cancel and
 * copy buttons and wires both checkboxes to checkedChanged. buildGrid runs under a lock with
 * isEditing set. It binds the room's list, or an empty one, and shapes the columns between
 * _beginInit and _endInit. After that it applies the user's saved column settings and gives each
 * AlarmEvents cell its viewer. Its finally block calls checkedChanged again so the checkbox filter
 * holds after every rebuild, and saveGridSettings writes the column settings back to the user.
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

namespace Lanrarex.Ixvario.UI.Data {
	
	public class V_HistoryAlarmEventCC : V_SuperCC {
		
		public V_HistoryAlarmEventCC() {
			// initialize UI components
			InitializeComponent();

			// InitializeComponent sets Tag to an empty string, so this assignment has to come
			// after that call.
			Tag = "P_v_historyalarmeventcc";
			
			btnSend.Visible = false;
			btnCancel.Visible = false;

			pnlCheckboxes.Visible = true;
			
			// Both checkboxes share one handler that reads both states every time, so it doesn't
			// matter which box changed.
			cbAlarms.CheckedChanged += new EventHandler(checkedChanged);
			cbEvents.CheckedChanged += new EventHandler(checkedChanged);
			btnCopy.Visible = false;
		}
		
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			// 
			// V_HistoryAlarmEventCC
			// 
			this.Name = "V_HistoryAlarmEventCC";
			this.Size = new System.Drawing.Size(936, 616);
			Tag = "";
		}
		#endregion
				
		protected override void setupHelpProvider() {
			helpProvider1.SetHelpKeyword(this, "HistorikAlarmer.htm");
		}
		
		protected override void saveGridSettings() {

			try {
				// Nothing is saved if the grid, the holder or the user is missing. Otherwise the
				// current column settings go into the user's alarm/event slot, and the user is
				// sent as an updated USER entity.
				if (grid1 != null && coh != null && coh.getUser() != null) {
					gridSettings = grid1._getAllColumnSettings();
					coh.getUser().Guisettings_v_historyalarmevent = gridSettings;
					sendChangedUserData(EntityType.USER, coh.getUser(), Status.UPDATED);
				}
			} catch (Exception e) {
				// A DataValidatingException, whether thrown directly or wrapped as the inner
				// exception, is shown as a translated validation message. Any other exception is
				// logged with its stack trace and shown in an error box.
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

			// The lock serializes rebuilds on this control, and isEditing stays true until the
			// finally block resets it.
			lock (this) {
				isEditing = true;
				
				bool initOpen = false;
				try {
					grid.gridControl1.ReadOnly = true;

					doInheritedWork(false);

					grid._beginInit();
					// initOpen records that _endInit is still owed. It is cleared just before the
					// normal _endInit, so the finally block closes the init only when an exception
					// left it open.
					initOpen = true;
					
					// A pending edit in the current row is committed before the data source is
					// replaced. If the commit throws, the edit is cancelled instead so the rebuild
					// can go on.
					if (	grid.gridControl1.CurrentRow != null &&
							grid.gridControl1.CurrentRow is Xceed.Grid.CellRow) {
						
						try {
							((Xceed.Grid.CellRow) grid.gridControl1.CurrentRow).EndEdit();
						} catch {
							((Xceed.Grid.CellRow) grid.gridControl1.CurrentRow).CancelEdit();
						}
					}
					
					if (entityHolder != null) {
						// The numRoomNo value is cast to byte and used as the index into the
						// per-room lists. When there is no list, or the count check fails, an
						// empty list is bound so the grid still gets its columns.
						if (entityHolder.M_V_HistoryAlarmEvent != null && entityHolder.M_V_HistoryAlarmEvent.Count >= (byte) numRoomNo.Value) {
							grid._SetDataSource(entityHolder.M_V_HistoryAlarmEvent[(byte) numRoomNo.Value]);
						} else {
							grid._SetDataSource(new V_HistoryAlarmEventList_Adv());
						}

						// remove columns
						ArrayList removeAL = new ArrayList();
						removeAL.AddRange(new string[] { "Changed", "List", "Code" });
						grid._RemoveColumns(removeAL);

						if (grid.gridControl1.Columns["Time"] != null) {
							// The Time column gets a time editor and a full date-time viewer. The
							// null check covers data sources that have no Time column.
							grid.gridControl1.Columns["Time"].CellEditor = new TimeCellEditor();
							grid.gridControl1.Columns["Time"].CellViewer = new DateTimeViewer(DATE_TIME_VIEWER_FORMAT.ALL);
						}
						
						if (grid.gridControl1.Columns["Attribute"] != null) {
							grid._SetColumnVisibleAndSetTag("Attribute", false, COLUMN_TAG.NULL);
						}
						
						// set order of columns
						ArrayList orderAL = new ArrayList();
						
						orderAL.AddRange(new string[] { "Day", "Time" });
						
						grid._setColumnPosition(orderAL);
						
						addDecimalViewers(grid, 1, -1d, "N/A");
						
						grid.ContextMenuLanguageAL = getGridContextLanguage();
						
						grid._setupLanguageOnGrid(hashLanguage);
						
						initOpen = false;
						grid._endInit();
						
						//-------Below several methods must be called AFTER endInit---------
						
						grid._optimizeColumnWidth();

						// The saved settings are applied after _optimizeColumnWidth, so they are
						// the last layout step.
						grid._setAllGridSettings(coh.getUser().Guisettings_v_historyalarmevent);

						addCombosForEnums(grid, "AlarmEvents");
						
						if (grid.gridControl1.Columns["AlarmEvents"] != null) {
							// Each AlarmEvents cell gets its own viewer. An EVENT row whose
							// message is UPDATE_COMMAND gets a V_EventTypeViewer built from
							// getNamesForCommands and the UPDATED enum text. Every other row goes
							// through addViewerForEnumToCell.
							foreach (Xceed.Grid.DataRow dataRow in grid.gridControl1.DataRows) {
								if ((ALARM_EVENT) ((CellRow) dataRow).Cells["Type"].Value == ALARM_EVENT.EVENT && 
								    (ALARMS_EVENTS_MESSAGE) ((CellRow) dataRow).Cells["AlarmEvents"].Value == ALARMS_EVENTS_MESSAGE.UPDATE_COMMAND) {
									
									((CellRow) dataRow).Cells["AlarmEvents"].CellViewer = new V_EventTypeViewer(getNamesForCommands(), coh.getEnumText("UPDATED"));
								} else {
									addViewerForEnumToCell(ALARMS_EVENTS_MESSAGE.UPDATE_COMMAND, (DataCell) ((CellRow) dataRow).Cells["AlarmEvents"]);
								}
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
					
					// Reapplies the checkbox filter to grid1's rows after every rebuild, including
					// one that failed.
					checkedChanged(null, null);
					isEditing = false;
				}
			}
		}

		
		private Hashtable getNamesForCommands() {
			Hashtable hash = new Hashtable();
			
			return hash;
		}
		
		private void checkedChanged(object sender, EventArgs e) {
			bool alarms = cbAlarms.Checked;
			bool events = cbEvents.Checked;
			// Rows are hidden, not removed, so checking a box again shows them. ALARM rows follow
			// cbAlarms and every other type follows cbEvents; with only cbAlarms checked, all
			// event rows are hidden.
			foreach (Xceed.Grid.DataRow dataRow in grid1.gridControl1.DataRows) {
				
				if ((ALARM_EVENT) ((CellRow) dataRow).Cells["Type"].Value == ALARM_EVENT.ALARM) {
					dataRow.Visible = alarms;
				} else {
					dataRow.Visible = events;
				}
			}
		}
	}
}
