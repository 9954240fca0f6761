/*
 * Shows the sprinkling schedule as an editable grid of From and To times followed by the
 * SetPercent, On, MaxOff and MinOff columns. buildGrid binds the holder's sprinkling list, gives
 * every DateTime column a time editor and an HH:MM viewer, removes Changed, orders the columns,
 * and applies language and the user's saved settings. It then calls SetIsCentralExhaust for the
 * selected room. For the central exhaust room that call locks and greys every column; for any
 * other room it makes them editable and white. saveGridSettings stores the current column settings
 * on the user and sends them as updated user settings, reporting errors and translating validation
 * errors.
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
	/// Summary description for V_SprinklingCC.
	/// </summary>
	public class V_SprinklingCC : V_SuperCC
	{
		public V_SprinklingCC()
		{
			InitializeComponent();

			// Must follow InitializeComponent, which resets Tag to an empty string.
			this.Tag = "P_v_sprinklingcc";
		}


		#region Window Form Designer
		private void InitializeComponent()
		{
			this.Name = "V_SprinklingCC";
			this.Size = new System.Drawing.Size(936, 616);
			this.Tag = "";

		}
		#endregion


		#region PROTECTED METHODS
		//---------------------------PROTECTED METHODS------------------------------
		protected override void setupHelpProvider()
		{
			// Set help file keyword
			helpProvider1.SetHelpKeyword(this, "Overbrusning.htm");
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
					coh.getUser().Guisettings_v_sprinkling = gridSettings; 
					sendChangedUserData(PDBServer.BusinessEntities.EntityType.USERSETTINGS, coh.getUser(), Status.UPDATED); 
				}

			}
			catch (System.Exception e )
			{
				// A validation error, direct or as the inner exception, is translated; other
				// errors are logged and shown.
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
			lock(this)
			{
				// isEditing stays true for the whole locked rebuild and is reset in finally; the
				// grid is not made read-only here, which leaves editability to
				// SetIsCentralExhaust.
				isEditing = true;
				// True while _beginInit has no matching _endInit, so finally ends init only on the
				// error path.
				bool inInit = false;

				try
				{
					doInheritedWork(false);

					grid._beginInit();
					inInit = true;

					//try to accept editing changes
					if (grid.gridControl1.CurrentRow != null && grid.gridControl1.CurrentRow is CellRow)
					{
						// Commits the current cell edit before rebinding, and discards it if the
						// commit throws.
						try { ((CellRow)grid.gridControl1.CurrentRow).EndEdit(); }
						catch { ((CellRow)grid.gridControl1.CurrentRow).CancelEdit(); }
					}

					if (entityHolder != null)
					{
						grid._SetDataSource(entityHolder.M_V_SprinklingList_Adv);

						//Setup cell editors
						foreach( Xceed.Grid.Column col in grid.gridControl1.Columns )
						{
							// Runs after binding so the loop sees the bound columns; each DateTime
							// column is edited and shown as hours and minutes only, e.g. 06:30.
							if((System.Type)col.DataType==typeof(DateTime))
							{
								col.CellEditor =new TimeCellEditor();
								col.CellViewer = new DateTimeViewer( Lanrarex.Ixvario.UI.Grid.DATE_TIME_VIEWER_FORMAT.TIME_HHMM);
							}
						}

						ArrayList colNameAL = new ArrayList();;
						colNameAL.Add("Changed");
						grid._RemoveColumns(colNameAL);

						ArrayList posAL = new ArrayList();
						posAL.Add("From");
						posAL.Add("To");
						posAL.Add("SetPercent");
						posAL.Add("On");
						posAL.Add("MaxOff");
						posAL.Add("MinOff");
						grid._setColumnPosition(posAL);

						//Setup language
						grid.ContextMenuLanguageAL = getGridContextLanguage();
						grid._setupLanguageOnGrid(hashLanguage);

						// The flag is cleared first, so a later exception does not make finally
						// end init twice.
						inInit = false;
						grid._endInit();

						grid._optimizeColumnWidth();

						// Applied after width optimization, so the saved settings are set last.
						grid._setAllGridSettings( coh.getUser().Guisettings_v_sprinkling );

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
					if (inInit)
					{
						grid._endInit();
					}
					grid.gridControl1.Update();
					grid.gridControl1.Refresh();
					isEditing = false;
				}
			}
		}

		public override void SetIsCentralExhaust(bool isCentralExhaust)
		{
			// ReadOnly is set in both branches, so switching from the central exhaust room to
			// another room makes the columns editable again.
			if (isCentralExhaust)
			{
				foreach (Column col in grid1.gridControl1.Columns)
				{
					col.ReadOnly = true;
					col.BackColor = Color.LightGray;
				}
			}
			else
			{
				foreach (Column col in grid1.gridControl1.Columns)
				{
					col.ReadOnly = false;
					col.BackColor = Color.White;
				}
			}
		}

		#endregion
	}
}
