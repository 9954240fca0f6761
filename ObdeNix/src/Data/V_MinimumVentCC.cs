/*
 * Shows a room's minimum ventilation entries in a grid and saves the user's column layout back to
 * the user record. buildGrid binds the grid to the entity holder's list. It sorts rows by Day when
 * there are any, hides the Changed column, orders the remaining columns and applies language and
 * stored user settings. It then locks every column read-only and grey when the selected room
 * number equals the central exhaust room. saveGridSettings does the reverse trip, copying the
 * grid's current column settings into the user and sending the user as changed.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.Grid;
using Lanrarex.Ixvario.UI.Util;
using Xceed.Grid;

namespace Lanrarex.Ixvario.UI.Data {
	public class V_MinimumVentCC : V_SuperCC {

		public V_MinimumVentCC() {
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Tag is set after InitializeComponent because the designer code assigns an empty Tag,
			// which would otherwise overwrite this value.
			this.Tag = "P_v_minimumventcc";
		}

		#region Component Designer generated code
		private void InitializeComponent() {
			// 
			// V_MinimumVentCC
			// 
			this.Name = "V_MinimumVentCC";
			this.Size = new System.Drawing.Size(936, 616);
			this.Tag = "";
		}
		#endregion

		#region Methods
		
		protected override void setupHelpProvider() {
            helpProvider1.SetHelpKeyword(this, "Minimum_ventilation.htm");
		}

		protected override void saveGridSettings() {
			try {
				// Does nothing unless the grid, coh and its user all exist.
				if (grid1!=null && coh!=null && coh.getUser()!=null) {
					gridSettings = grid1._getAllColumnSettings();
					coh.getUser().Guisettings_v_minimumvent = gridSettings;
					sendChangedUserData(EntityType.USER,coh.getUser(),Status.CHANGED);
				}
			}
			catch (Exception e) {
                // A validation exception, whether thrown directly or wrapped one level as the
                // inner exception, gets a translated message; anything else is logged and shown
                // raw.
                if (e != null && e is DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
                else if (e != null && e.InnerException != null && e.InnerException is DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
                else {
                    GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
				    MessageBox.Show(e.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
                }
			}
		}

		public override void buildGrid(Grid.Grid grid) {
			// The lock and the isEditing flag cover the whole rebuild, and the finally block
			// always clears the flag again.
			lock (this) {
				isEditing = true;
				bool initOpen = false;
				try {
					doInheritedWork(false);
					grid._beginInit();
					// initOpen records that _beginInit has not yet been matched, so the finally
					// block closes it if an exception interrupts the build.
					initOpen = true;

					// A pending cell edit is committed before the data source changes; if
					// committing throws, the edit is discarded instead.
					if (grid.gridControl1.CurrentRow!=null && grid.gridControl1.CurrentRow is Xceed.Grid.CellRow) {
						try {
							((Xceed.Grid.CellRow)grid.gridControl1.CurrentRow).EndEdit();
						}
						catch {
							((Xceed.Grid.CellRow)grid.gridControl1.CurrentRow).CancelEdit();
						}
					}
					
					if (entityHolder != null) {

						grid._SetDataSource(entityHolder.M_V_MinimumVentList_Adv);
			
						// The Day comparer and sort are applied only when the list has at least
						// one entry.
						if (entityHolder.M_V_MinimumVentList_Adv!=null && entityHolder.M_V_MinimumVentList_Adv.Count > 0) {
							grid.gridControl1.Columns["Day"].DataComparer = new DayComparer();
							grid.gridControl1.SortedColumns.Add(grid.gridControl1.Columns["Day"]);
						}

						ArrayList removeAL = new ArrayList();
						removeAL.AddRange(new string[] {"Changed"});
						grid._RemoveColumns(removeAL);

						ArrayList positionAL = new ArrayList();
						positionAL.AddRange(new string[] {"Day","On","Off","PercentOfVentilation"});
						grid._setColumnPosition(positionAL);
						grid.ContextMenuLanguageAL = getGridContextLanguage();

						grid._setupLanguageOnGrid(hashLanguage);
						// The flag is cleared before _endInit so that, if _endInit itself throws,
						// finally does not call it a second time.
						initOpen = false;
						grid._endInit();

						grid._optimizeColumnWidth();
						// Stored user settings are applied after width optimization, so they take
						// effect over the optimized widths.
						grid._setAllGridSettings(coh.getUser().Guisettings_v_minimumvent);

						// For example, room 3 with central exhaust room 3 locks the grid. A room
						// value above 255 makes the byte cast throw, which lands in the catch
						// below.
						SetIsCentralExhaust(((byte)numRoomNo.Value) == coh.VentilationCentralExhaustRoomNo);
					}
				}
				catch (Exception e) {
                    if (e != null && e is DataValidatingException)
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
                    else if (e != null && e.InnerException != null && e.InnerException is DataValidatingException)
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
                    else {
                        GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
					    MessageBox.Show(e.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
                    }
				}
				finally {
					if (initOpen)
						grid._endInit();
					grid.gridControl1.Update();
					grid.gridControl1.Refresh();
					isEditing = false;
				}
			}
		}

		public override void SetIsCentralExhaust(bool isCentralExhaust) {
			if (isCentralExhaust) {
				// Every column is switched together; there is no per-column exception.
				foreach(Column c in grid1.gridControl1.Columns) {
					c.ReadOnly = true;
					c.BackColor = Color.LightGray;
				}
			}
			else {
				foreach(Column c in grid1.gridControl1.Columns) {
					c.ReadOnly = false;
					c.BackColor = Color.White;
				}
			}
		}


		#endregion
	}
}
