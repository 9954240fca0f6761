/*
 * Shows the daily temperature history for the room chosen in numRoomNo as a read-only grid beside
 * a chart, with Day passed as the chart's X column. buildGrid locks the control, commits or
 * cancels a pending edit, and binds the room's list or an empty one. It orders the columns between
 * _beginInit and _endInit, then applies the user's saved column settings. As its last step it
 * shades every column gray when the room is the central exhaust room and white otherwise.
 * saveGridSettings stores the column settings on the user's temperature slot and sends the user as
 * updated.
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
	
	public class V_HistoryTemperatureCC : V_SuperCC {
		
		public V_HistoryTemperatureCC() {
			// initialize UI components
			InitializeComponent();
			
			Tag = "P_v_historytemperaturecc";
			
			pnlChart.Visible = true;
			
			chartXColumn = "Day";
			
			btnSend.Visible = false;
			btnCancel.Visible = false;
			btnCopy.Visible = false;
		}
		
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numRoomNo)).BeginInit();
			this.panel5.SuspendLayout();
			this.gbTop.SuspendLayout();
			this.pnlChart.SuspendLayout();
			this.panel7.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Name = "panel1";
			// 
			// btnClose
			// 
			this.btnClose.Name = "btnClose";
			// 
			// panel2
			// 
			this.panel2.Name = "panel2";
			// 
			// panel3
			// 
			this.panel3.Name = "panel3";
			// 
			// grid1
			// 
			this.grid1.Name = "grid1";
			// 
			// panel4
			// 
			this.panel4.Name = "panel4";
			// 
			// lblRoomNo
			// 
			this.lblRoomNo.Name = "lblRoomNo";
			// 
			// numRoomNo
			// 
			this.numRoomNo.Name = "numRoomNo";
			// 
			// panel5
			// 
			this.panel5.Name = "panel5";
			// 
			// btnCancel
			// 
			this.btnCancel.Name = "btnCancel";
			// 
			// btnSend
			// 
			this.btnSend.Name = "btnSend";
			// 
			// gbTop
			// 
			this.gbTop.Name = "gbTop";
			// 
			// pnlChart
			// 
			this.pnlChart.Name = "pnlChart";
			// 
			// panel7
			// 
			this.panel7.Name = "panel7";
			// 
			// splitter1
			// 
			this.splitter1.Name = "splitter1";
			// 
			// chart1
			// 
			this.chart1.Name = "chart1";
			// 
			// V_HistoryTemperatureCC
			// 
			this.Name = "V_HistoryTemperatureCC";
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numRoomNo)).EndInit();
			this.panel5.ResumeLayout(false);
			this.gbTop.ResumeLayout(false);
			this.pnlChart.ResumeLayout(false);
			this.panel7.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
				
		protected override void setupHelpProvider() {
			helpProvider1.SetHelpKeyword(this, "HistorikTemp.htm");
		}
		
		protected override void saveGridSettings() {
			try {
				// Nothing is saved when the grid, the holder or the user is missing.
				if (grid1 != null && coh != null && coh.getUser() != null) {
					gridSettings = grid1._getAllColumnSettings();
					coh.getUser().Guisettings_v_historytemperature = gridSettings;
					sendChangedUserData(EntityType.USER, coh.getUser(), Status.UPDATED);
				}
			} catch (Exception e) {
				// A validation exception, thrown directly or as the inner exception, is shown
				// translated. Anything else is logged and shown in an error box.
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

			lock (this) {
				isEditing = true;
				
				// Stays true only while _beginInit is open without a matching _endInit, so the
				// finally block never ends the init twice.
				bool initOpen = false;
				try {
					grid.gridControl1.ReadOnly = true;
					
					doInheritedWork(false);
					
					grid._beginInit();
					initOpen = true;
					
					// Any pending edit is committed, or cancelled if the commit throws, before the
					// data source changes.
					if (	grid.gridControl1.CurrentRow != null &&
							grid.gridControl1.CurrentRow is Xceed.Grid.CellRow) {
						
						try {
							((Xceed.Grid.CellRow) grid.gridControl1.CurrentRow).EndEdit();
						} catch {
							((Xceed.Grid.CellRow) grid.gridControl1.CurrentRow).CancelEdit();
						}
					}
					
					if (entityHolder != null) {
						// The room number picks this room's list. If there is no list or the count
						// check fails, an empty V_HistoryTemperatureHumidityList_Adv is bound so
						// the columns still exist.
						if (entityHolder.M_V_HistoryTemperature != null && entityHolder.M_V_HistoryTemperature.Count >= (byte) numRoomNo.Value) {
							grid._SetDataSource(entityHolder.M_V_HistoryTemperature[(byte) numRoomNo.Value]);
						} else {
							grid._SetDataSource(new V_HistoryTemperatureHumidityList_Adv());
						}
						
						// remove columns
						ArrayList removeAL = new ArrayList();
						removeAL.AddRange(new string[] { "Changed" });
						grid._RemoveColumns(removeAL);
						
						// set order of columns
						ArrayList orderAL = new ArrayList();
						// Day comes first, followed by the minimum, average and maximum columns in
						// that order.
						orderAL.AddRange(new string[] { "Day", "Min", "Average", "Max" });
						grid._setColumnPosition(orderAL);
						
						addDecimalViewers(grid, 1, -1d, "N/A");
						
						grid.ContextMenuLanguageAL = getGridContextLanguage();
						
						grid._setupLanguageOnGrid(hashLanguage);
						
						initOpen = false;
						grid._endInit();
						
						//-------Below several methods must be called AFTER endInit---------
						
						grid._optimizeColumnWidth();

						// The user's saved column settings are applied after _endInit and after
						// the widths are optimized.
						grid._setAllGridSettings(coh.getUser().Guisettings_v_historytemperature);
						
						// For example, with VentilationCentralExhaustRoomNo at 5, room 5 turns
						// every column gray and room 3 turns them white. The call sits inside the
						// try, so an earlier exception skips it.
						SetIsCentralExhaust((byte) numRoomNo.Value == coh.VentilationCentralExhaustRoomNo);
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
					// isEditing is reset in finally, so a failed build doesn't leave the control
					// marked as editing.
					isEditing = false;
				}
			}
		}
		
		/// <summary>
		/// Works on grid1's columns rather than on a grid passed to buildGrid, and sets the
		/// BackColor of each column.
		/// </summary>
		public override void SetIsCentralExhaust(bool isCentralExhaust) {
			if (isCentralExhaust) {
				// Set background to gray
				foreach (Xceed.Grid.Column col in grid1.gridControl1.Columns) {
					col.BackColor = System.Drawing.Color.LightGray;
				}
			} else {
				// Set background to white
				foreach (Xceed.Grid.Column col in grid1.gridControl1.Columns) {
					col.BackColor = System.Drawing.Color.White;
				}
			}
		}
	}
}
