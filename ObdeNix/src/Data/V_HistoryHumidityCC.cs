/*
 * Shows a room's humidity history in a read-only grid beside a chart keyed on the Day column.
 * buildGrid binds the list for the room chosen in numRoomNo, removes the Changed column, orders
 * the rest, and applies language and the user's saved column settings. It then calls
 * SetIsCentralExhaust, which greys every column when that room is the central exhaust room.
 * saveGridSettings writes the grid's current column settings back onto the user's humidity-history
 * setting and sends them as an updated user-settings entity. Both methods catch every exception
 * and report it, translating validation errors.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.Grid;
using Lanrarex.Ixvario.UI.Util;
using Lanrarex.Ixvario.UI.Dialog;
using Xceed.Grid;

namespace Lanrarex.Ixvario.UI.Data
{
	/// <summary>
	/// Summary description for V_HistoryHumidityCC.
	/// </summary>
	public class V_HistoryHumidityCC : V_SuperCC
	{

		public V_HistoryHumidityCC()
		{
			InitializeComponent();

			// InitializeComponent resets Tag to an empty string, so this value must be set after
			// it.
			this.Tag = "P_v_historyhumiditycc";

			pnlChart.Visible = true;
			chartXColumn = "Day";
			
			// Send, cancel and copy are hidden because buildGrid makes this grid read-only.
			btnSend.Visible = false;
			btnCancel.Visible = false;
			btnCopy.Visible = false;
		}


		#region Window Form Designer
		private void InitializeComponent()
		{
			this.Name = "V_HistoryHumidityCC";
			this.Size = new System.Drawing.Size(936, 616);
			this.Tag = "";
		}
		#endregion


		#region PROTECTED METHODS
		//---------------------------PROTECTED METHODS------------------------------
		protected override void setupHelpProvider()
		{
			// Set help file keyword
            helpProvider1.SetHelpKeyword(this, "HistorikFugtighed.htm");
		}

		protected override void saveGridSettings()
		{
			try
			{
				// Skips silently when the grid, the holder or the user is absent.
				if (grid1 != null && coh != null && coh.getUser() != null)
				{
					gridSettings = grid1._getAllColumnSettings();                 
					//save to database
					coh.getUser().Guisettings_v_historyhumidity = gridSettings; 
					sendChangedUserData(PDBServer.BusinessEntities.EntityType.USERSETTINGS, coh.getUser(), Status.UPDATED); 
				}

			}
			catch (System.Exception e )
			{
				// A validation error, thrown directly or wrapped once as the inner exception, gets
				// a translated message; anything else is logged with its stack trace and shown as
				// it is.
				if (e != null && e is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				}
				else	if (e != null &&  e.InnerException != null && e.InnerException is DataValidatingException)
				{ 
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace );
					MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
				}
			}

		}

		#endregion  PROTECTED METHODS

		#region PUBLIC METHODS
		/// <summary>
		/// Rebuild the grid based by this entityHolder
		/// </summary>
		/// <param name="grid"></param>
		public override void buildGrid(Grid.Grid grid)
		{
			// Locks on the control so two rebuilds cannot interleave; isEditing stays true for the
			// whole rebuild and is cleared in finally.
			lock(this)
			{
				isEditing = true;

				// Tracks whether _beginInit still lacks its _endInit, so finally ends init only
				// when the normal path did not.
				bool initOpen = false;
				try
				{
					grid.gridControl1.ReadOnly = true;

					doInheritedWork(false);

					grid._beginInit();
					initOpen = true;

					//try to accept editing changes
					if (grid.gridControl1.CurrentRow != null && grid.gridControl1.CurrentRow is CellRow)
					{
						// Commits a pending cell edit before the data source is replaced; if the
						// commit throws, the edit is discarded instead.
						try { ((CellRow)grid.gridControl1.CurrentRow).EndEdit(); }
						catch { ((CellRow)grid.gridControl1.CurrentRow).CancelEdit(); }
					}

					if (entityHolder != null)
					{
						// Takes the room's list when Count is at least the selected room number,
						// e.g. room 3 needs a Count of 3 or more; otherwise it binds a new empty
						// list.
						if (entityHolder.M_V_HistoryHumidity != null && entityHolder.M_V_HistoryHumidity.Count >= (byte)numRoomNo.Value)
						{
							grid._SetDataSource(entityHolder.M_V_HistoryHumidity[(byte)(numRoomNo.Value)]);
						}
						else
						{
							grid._SetDataSource(new V_HistoryTemperatureHumidityList_Adv());
						}

						ArrayList colNameAL = new ArrayList();;
						colNameAL.Add("Changed");
						grid._RemoveColumns(colNameAL);

						ArrayList posAL = new ArrayList();
						posAL.Add("Day");
						posAL.Add("Min");
						posAL.Add("Average");
						posAL.Add("Max");
						grid._setColumnPosition(posAL);

						addDecimalViewers(grid, 1, -1.0, "N/A");

						//Setup language
						grid.ContextMenuLanguageAL = getGridContextLanguage();
						grid._setupLanguageOnGrid(hashLanguage);

						// The flag is cleared before ending init, so an exception later in this
						// block does not make finally end it a second time.
						initOpen = false;
						grid._endInit();

						grid._optimizeColumnWidth();

						// Saved settings are applied after width optimization, so whatever they
						// hold is set on top of the computed widths.
						grid._setAllGridSettings( coh.getUser().Guisettings_v_historyhumidity );

                        // This acts on grid1, not on the grid passed in.
                        SetIsCentralExhaust((byte)numRoomNo.Value == coh.VentilationCentralExhaustRoomNo);
					}
				}
				catch (System.Exception e )
				{
					if (e != null && e is DataValidatingException)
					{
						GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
					}
					else	if (e != null &&  e.InnerException != null && e.InnerException is DataValidatingException)
					{ 
						GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
					}
					else
					{
						GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace );
						MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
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

		public override void SetIsCentralExhaust( bool isCentralExhaust )
		{
			// Only colours change here; unlike the sprinkling view, the columns are not switched
			// between read-only and editable.
			if (isCentralExhaust)
			{        
				foreach (Column col in grid1.gridControl1.Columns)
				{
					col.BackColor = Color.LightGray;
				}
			}
			else
			{
				foreach (Column col in grid1.gridControl1.Columns)
				{
					col.BackColor = Color.White;
				} 
			}
		}

		#endregion
	}
}
