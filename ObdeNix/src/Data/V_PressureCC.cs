/*
 * A grid view of the current room's pressure-regulation rows, taken from the entity holder, whose
 * column layout is stored per user. buildGrid binds the rows, hides the Changed column, fixes the
 * column order, applies the language and closes the grid's init block. It then sizes the columns
 * and applies the user's saved layout on top. saveGridSettings reads the layout back from the grid
 * and sends the updated user object. Both methods show validation errors translated; any other
 * error is logged and shown in a message box.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.Grid;
using Lanrarex.Ixvario.UI.Util;
using Xceed.Grid;


namespace Lanrarex.Ixvario.UI.Data
{
	/// <summary>
	/// Pressure regulation of the current room: PID, wind and minimum ventilation, the actual
	/// inlet, the alarm limits and the warm/cold targets with their band.
	/// </summary>
	public class V_PressureCC : V_SuperCC
	{
		public V_PressureCC()
		{
			InitializeComponent();

			// The Tag must be set after InitializeComponent, because the designer method sets Tag
			// to an empty string and would overwrite it.
			this.Tag = "P_v_pressurecc";
		}


		#region Window Form Designer
		private void InitializeComponent()
		{
			this.Name = "V_PressureCC";
			this.Size = new System.Drawing.Size(936, 616);
			this.Tag = "";

		}
		#endregion


		#region PROTECTED METHODS
		//---------------------------PROTECTED METHODS------------------------------
		protected override void setupHelpProvider()
		{
			// Set help file keyword
			helpProvider1.SetHelpKeyword(this, "Tryk.htm");
		}

		/// <summary>
		/// Saves only when the grid, coh and its user all exist; otherwise it returns silently and
		/// nothing is sent.
		/// </summary>
		protected override void saveGridSettings()
		{
			try
			{
				if (grid1 != null && coh != null && coh.getUser() != null)
				{
					gridSettings = grid1._getAllColumnSettings();
					//save to database
					coh.getUser().Guisettings_v_pressure = gridSettings;
					// The user entity goes out marked UPDATED, so the new layout reaches the
					// database through the shared change path.
					sendChangedUserData(PDBServer.BusinessEntities.EntityType.USERSETTINGS, coh.getUser(), Status.UPDATED);
				}

			}
			catch (System.Exception e )
			{
				// A validation error is shown translated whether it is thrown directly or wrapped
				// one level deep; anything else is logged with its stack trace and shown as a raw
				// message.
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

		#endregion  


		#region PUBLIC METHODS
		/// <summary>
		/// Rebuild the grid based by this entityHolder
		/// </summary>
		/// <param name="grid"></param>
		public override void buildGrid(Grid.Grid grid)
		{
			// The lock stops two rebuilds on the same view from interleaving, and isEditing stays
			// true for the whole rebuild until finally resets it.
			lock(this)
			{
				isEditing = true;

				// initOpen is true while _beginInit has no matching _endInit. For example, if
				// _SetDataSource throws, initOpen is still true and finally closes the init block
				// exactly once.
				bool initOpen = false;
				try
				{
					doInheritedWork(false);

					grid._beginInit();
					initOpen = true;

					//try to accept editing changes
					if (grid.gridControl1.CurrentRow != null && grid.gridControl1.CurrentRow is CellRow)
					{
						// A pending cell edit is committed before the data source is swapped; if
						// the commit throws, the edit is discarded instead.
						try { ((CellRow)grid.gridControl1.CurrentRow).EndEdit(); }
						catch { ((CellRow)grid.gridControl1.CurrentRow).CancelEdit(); }
					}

					// With no entityHolder, no data source is set, and finally still closes the
					// init block and refreshes the grid.
					if (entityHolder != null)
					{
						grid._SetDataSource(entityHolder.M_V_PressureList_Adv);

						ArrayList colNameAL = new ArrayList();
						colNameAL.Add("Changed");
						grid._RemoveColumns(colNameAL);

						ArrayList posAL = new ArrayList();
						posAL.AddRange(new string[] {
							"Pid", "Wind", "MinVent", "Inlet", "AlarmLow", "AlarmHigh",
							"TargetWarm", "TargetCold", "Band", "TempWarm", "TempCold" });
						grid._setColumnPosition(posAL);

						//Setup language
						grid.ContextMenuLanguageAL = getGridContextLanguage();
						grid._setupLanguageOnGrid(hashLanguage);

						// The flag is cleared before _endInit, so finally never calls it a second
						// time, even if _endInit itself throws.
						initOpen = false;
						grid._endInit();

						grid._optimizeColumnWidth();

						// Saved settings are applied after the optimized widths, so anything they
						// set overrides the computed values.
						grid._setAllGridSettings( coh.getUser().Guisettings_v_pressure );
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
					// This runs on every path, including after an error, so the grid is always
					// redrawn.
					grid.gridControl1.Update();
					grid.gridControl1.Refresh();
					isEditing = false;
				}
			}
		}

		#endregion
	}
}
