/*
 * Shows climate values for two-zone ventilation in a pivoted grid: each row is one source property
 * and each RoomN column holds that room's value. buildGrid turns the entity holder's climate list
 * into horizontal-view rows and binds them. It then hides and orders columns, applies the language
 * and the user's saved column settings, and hides rooms that are not in use. saveGridSettings
 * writes the current column settings back to the same user field and sends the user as changed.
 * Both methods show data-validation errors translated, and log and display all other errors.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Serialization;

using Lanrarex.Ixvario.PDBServer.BusinessEntities;

using Lanrarex.Ixvario.UI.Util;
using	Lanrarex.Ixvario.UI.Grid;


namespace Lanrarex.Ixvario.UI.Data
{
	public class V_Climate2zoneCC : Lanrarex.Ixvario.UI.Data.V_SuperCC
	{
		#region insert to edit view

		public V_Climate2zoneCC() 
		{
			InitializeComponent();
			// Set after InitializeComponent, because that method resets Tag to an empty string.
			this.Tag = "P_v_climate2zonecc";
			panel4.Visible = false;
		}

		#region Component Designer generated code
		/// <summary> 
		/// Rydder alle anvendte ressourcer.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			// 
			// V_Climate2zoneCC
			// 
			this.Name = "V_Climate2zoneCC";
			this.Size = new System.Drawing.Size(936, 616);
			this.Tag = "";

		}
		#endregion

		protected override void setupHelpProvider ()
		{
			helpProvider1.SetHelpKeyword (this, "klima2zone.htm");
		}


		protected override void saveGridSettings()
		{

			try
			{
				// If the grid, coh or its user is missing, nothing is saved and no error is shown.
				if ( this.grid1 != null && this.coh != null && this.coh.getUser ()!= null)
					{
					this.gridSettings = this.grid1._getAllColumnSettings ();

					this.coh.getUser ().Guisettings_v_climate2zone=this.gridSettings;
					sendChangedUserData (EntityType.ENTITY_USER, this.coh.getUser (), Status.STATUS_CHANGED);
				}
			}
			catch (System.Exception exc)
			{
				if ( exc != null && exc is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException )
					GUI_Message.Instance.showDataValidatingExceptionTranslated ( exc );
				else if ( exc != null && exc.InnerException != null && exc.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException )
					GUI_Message.Instance.showDataValidatingExceptionTranslated ( exc );
				else
				{
					GUI_Logger.Instance.logMessage ( "Message: " + exc.Message + "\nStackTrace: "+ exc.StackTrace);
					MessageBox.Show(exc.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error );
				}
			}
		}


		public override void buildGrid(UI.Grid.Grid grid)
		{
			lock (this)
			{
				// isEditing stays true for the whole rebuild and is reset in the finally block,
				// even when the rebuild fails.
				this.isEditing = true;

				// Records whether _beginInit still needs a matching _endInit, so the finally block
				// closes an open init exactly once.
				bool initOpen = false;
				try
				{


					doInheritedWork(false);

					grid._beginInit();
					initOpen = true;
					// Commits any pending cell edit before the data source is replaced; if the
					// commit throws, the edit is cancelled instead.
					if (grid.gridControl1.CurrentRow!=null&&grid.gridControl1.CurrentRow is Xceed.Grid.CellRow)
					{
						try
						{
							((Xceed.Grid.CellRow)grid.gridControl1.CurrentRow ).EndEdit ();
						}
						catch
						{
							((Xceed.Grid.CellRow)grid.gridControl1.CurrentRow ).CancelEdit();
						}
					}



					if (entityHolder != null)
					{
						// An empty list lets the horizontal-view rows be built without a null
						// list.
						if (this.entityHolder.M_V_ClimateList_Adv== null ) 
						{
							//avoid object is null inlclimateHandling
							this.entityHolder.M_V_ClimateList_Adv = new V_ClimateList_Adv();
						}

						this.entityHolder.M_GridHorizontalViewObjectModeSettings = entityHolder.fillGridHorizontalViewObjectList( (IList)this.entityHolder.M_V_ClimateList_Adv);

						grid._SetDataSource (this.entityHolder.M_GridHorizontalViewObjectModeSettings);

						ArrayList columnsNotNeeded = new ArrayList ();
						columnsNotNeeded.AddRange( new object[]{"SourceList", "SourceListCount", "SourcePropertyName"});

						grid._RemoveColumns(columnsNotNeeded);



						// With no columns, the name lookups below would fail, so they are skipped.
						if (grid.gridControl1.Columns.Count>0 )
						{
							grid.gridControl1.Columns["FixedProperty"].Visible = false;
							grid.gridControl1.Columns["SourcePropertyDisplayName"].ReadOnly = true;
						}


						ArrayList columnPosition = new ArrayList ();
						columnPosition.AddRange (new object [] {"SourcePropertyDisplayName", "Room1", "Room2", "Room3", "Room3", "Room4", "Room5", "Room6", "Room7", "Room8", "Room9", "Room10"});
						grid._setColumnPosition (columnPosition);

						grid.HorizontalColumnFieldName = "SourcePropertyDisplayName";
						grid.ContextMenuLanguageAL = this.getGridContextLanguage();

                        this.disableSorting(grid, "SourcePropertyDisplayName");
						// Cleared just before the normal _endInit so that the finally block does
						// not end the init a second time.
						initOpen = false;
						grid._endInit();

						grid._setupLanguageOnGrid (hashLanguage);

						addCombosForEnums(grid);

						grid._optimizeColumnWidth ();


						// Applied after the width optimisation, so the user's saved widths and
						// layout take precedence over the computed ones.
						grid._setAllGridSettings (this.coh.getUser().Guisettings_v_climate2zone );

						byte ventilationCentralExhaustRoomNo = coh.VentilationCentralExhaustRoomNo;
						byte roomCount = (byte) coh.VentilationRoomCount;
						Xceed.Grid.Column gridCol;
						foreach (Xceed.Grid.Column item in grid.gridControl1.Columns)
						{
							gridCol = item;
							// Example: with central exhaust room 3 and a room count of 6, Room3 is
							// hidden as the exhaust room and Room7 to Room10 are hidden as over
							// the count. Room1, Room2, Room4, Room5 and Room6 stay visible.
							if(gridCol.FieldName == "Room" + ventilationCentralExhaustRoomNo)
							{
								gridCol.Visible = false;
							}
							else if (gridCol.FieldName.StartsWith("Room")) 
							{
								// The digits after the four-character "Room" prefix give the room
								// number, so "Room10" parses to 10.
								if(Convert.ToInt32(gridCol.FieldName.Substring(4, gridCol.FieldName.Length - 4)) > roomCount) 
								{
									gridCol.Visible = false;
								}
							}
						}
					}
				}
				catch (System.Exception exc)
				{
					if ( exc != null && exc is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException )
						GUI_Message.Instance.showDataValidatingExceptionTranslated ( exc );
					else if ( exc != null && exc.InnerException != null && exc.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException )
						GUI_Message.Instance.showDataValidatingExceptionTranslated ( exc );
					else
					{
						GUI_Logger.Instance.logMessage ( "Message: " + exc.Message + "\nStackTrace: "+ exc.StackTrace);
						MessageBox.Show(exc.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error );
					}
				}
				finally
				{
					if (initOpen)
						grid._endInit();
					// Runs even after an error, so the grid repaints with whatever state it
					// reached.
					grid.gridControl1.Update();
					grid.gridControl1.Refresh();
					this.isEditing = false;
				}
			}
		}
		#endregion
	}
}
