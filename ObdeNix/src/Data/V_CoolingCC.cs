/*
 * Shows and edits the current room's cooling schedule in a grid bound to the entity holder's
 * cooling list, and keeps the user's column layout as a per-user setting. buildGrid does the
 * binding. It gives DateTime columns a time editor and an HH:MM viewer, drops the Changed column,
 * orders the rest, and applies the language and the saved layout. It then greys out every column
 * and makes it read-only when the room number is the central exhaust room. saveGridSettings stores
 * the layout on the user and sends that user as updated. Both methods send validation errors to
 * the translated message and log and show any other error.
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
	/// Cooling schedule of the current room: From/To times with the temperature difference,
	/// On/Off times and the humidity limit (RH) of each period.
	/// </summary>
	public class V_CoolingCC : V_SuperCC
	{
		public V_CoolingCC()
		{
			InitializeComponent();

			// InitializeComponent clears Tag to "", so this tag must be set after that call to
			// stay.
			this.Tag = "P_v_coolingcc";
		}


		#region Window Form Designer
		private void InitializeComponent()
		{
			this.Name = "V_CoolingCC";
			this.Size = new System.Drawing.Size(936, 616);
			this.Tag = "";

		}
		#endregion


		#region PROTECTED METHODS
		//---------------------------PROTECTED METHODS------------------------------
		protected override void setupHelpProvider()
		{
			// Set help file keyword
			helpProvider1.SetHelpKeyword(this, "Køling.htm");
		}

		protected override void saveGridSettings()
		{
			try
			{
				// Without a grid, a holder or a logged-in user, nothing is saved.
				if (grid1 != null && coh != null && coh.getUser() != null)
				{
					gridSettings = grid1._getAllColumnSettings();
					//save to database
					coh.getUser().Guisettings_v_cooling = gridSettings;
					sendChangedUserData(PDBServer.BusinessEntities.EntityType.USERSETTINGS, coh.getUser(), Status.UPDATED);
				}

			}
			catch (System.Exception e )
			{
				// A validation error, thrown directly or as the inner exception, gets the
				// translated message; any other error is logged with its stack trace and shown in
				// a box.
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
			// Rebuilds on this control run one at a time, and isEditing is true throughout so code
			// that checks it can ignore the grid's own changes.
			lock(this)
			{
				isEditing = true;

				// Records whether _beginInit is still unmatched, so _endInit runs once: at the
				// normal end, or in finally when an exception or a null entityHolder leaves it
				// open.
				bool initOpen = false;
				try
				{
					doInheritedWork(false);

					grid._beginInit();
					initOpen = true;

					//try to accept editing changes
					if (grid.gridControl1.CurrentRow != null && grid.gridControl1.CurrentRow is CellRow)
					{
						// A pending cell edit is committed before rebinding; if the commit throws,
						// the edit is cancelled so the rebind can go on.
						try { ((CellRow)grid.gridControl1.CurrentRow).EndEdit(); }
						catch { ((CellRow)grid.gridControl1.CurrentRow).CancelEdit(); }
					}

					if (entityHolder != null)
					{
						grid._SetDataSource(entityHolder.M_V_CoolingListList_Adv);

						//Setup cell editors
						foreach( Xceed.Grid.Column col in grid.gridControl1.Columns )
						{
							if((System.Type)col.DataType==typeof(DateTime))
							{
								col.CellEditor =new TimeCellEditor();
								col.CellViewer = new DateTimeViewer( Lanrarex.Ixvario.UI.Grid.DATE_TIME_VIEWER_FORMAT.TIME_HHMM);
							}
						}

						ArrayList colNameAL = new ArrayList();
						colNameAL.Add("Changed");
						grid._RemoveColumns(colNameAL);

						ArrayList posAL = new ArrayList();
						posAL.Add("From");
						posAL.Add("To");
						posAL.Add("Difference");
						posAL.Add("On");
						posAL.Add("Off");
						posAL.Add("RH");
						grid._setColumnPosition(posAL);

						//Setup language
						grid.ContextMenuLanguageAL = getGridContextLanguage();
						grid._setupLanguageOnGrid(hashLanguage);

						initOpen = false;
						grid._endInit();

						grid._optimizeColumnWidth();

						// The saved layout is applied after _optimizeColumnWidth, so the user's
						// own widths win over the computed ones.
						grid._setAllGridSettings( coh.getUser().Guisettings_v_cooling );

						// For the central exhaust room the whole schedule is read-only and grey.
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

		public override void SetIsCentralExhaust(bool isCentralExhaust)
		{
			// Acts on grid1 only. Passing false makes the columns editable again and white.
			foreach (Column col in grid1.gridControl1.Columns)
			{
				col.ReadOnly = isCentralExhaust;
				col.BackColor = isCentralExhaust ? Color.LightGray : Color.White;
			}
		}

		#endregion
	}
}
