namespace Lanrarex.Ixvario.UI.Function
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using Lanrarex.Ixvario.PDBServer.BusinessEntities;
	using Lanrarex.Ixvario.UI.Grid;
	using Lanrarex.Ixvario.UI.Util;
	using Lanrarex.Ixvario.UI.Data;
	using Janus.Windows.GridEX;
	using Xceed.Grid.Editors;
	using Xceed.Grid;

	/// <summary>
	/// Relay view working with the central exhaust component.
	/// </summary>
	public class V_CentralExhaust_RelyCC : Lanrarex.Ixvario.UI.Data.V_SuperCC
	{
		public V_CentralExhaust_RelyCC() : base()
		{
			// This call is used by the Windows.Forms Designer.
			InitializeComponent();
			this.Tag = "P_v_iocc";		
			panel4.Visible = false;
			numRoomNo.Enabled = false;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
				if (components != null) 
				{
					components.Dispose();
				}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.Name = "V_IOCC";
			this.Size = new System.Drawing.Size(880, 528);
			this.Tag = "";
		}

		protected override void setupHelpProvider()
		{
			helpProvider1.SetHelpKeyword(this, "CentraludsugningRelae.htm");
		}

		//----------------------------------------------------------------------
		/// <summary>
		/// Save grid settings
		/// </summary>
		
		protected override void saveGridSettings()
		{
			if ((grid1 != null) && ( coh != null ) && ( coh.getUser() != null ))
			{
				// The settings are stored on the user entity and sent as a changed USER record, so
				// the layout follows the user.
				gridSettings = grid1._getAllColumnSettings();
				coh.getUser().Guisettings_centralexhaust_rely = gridSettings;
				sendChangedUserData( EntityType.USER, coh.getUser(), Status.CHANGED );
			}
		}
		//----------------------------------------------------------------------
		public override void buildGrid(Lanrarex.Ixvario.UI.Grid.Grid grid)
		{
			// Marks the grid as being rebuilt until the finally block resets it, so it is cleared
			// even after an error.
			isEditing = true;
			lock(this)
			{
				bool initOpen = false;
				try
				{
					// The false argument is passed on to the base work unchanged.
					base.doInheritedWork(false);

					grid._beginInit();
					initOpen = true;
									
					// A pending edit is committed before the data source is replaced; if the
					// commit fails, the edit is dropped instead so rebuilding can go on.
					if (grid.gridControl1.CurrentRow != null && grid.gridControl1.CurrentRow is CellRow)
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

						// Guarantees a list, possibly empty, so fillGridHorizontalViewObjectList
						// always gets an object.
						if (entityHolder.M_V_IO_List_Adv == null)
							entityHolder.M_V_IO_List_Adv = new V_IOList_Adv();

						entityHolder.M_GridHorizontalViewObjectIO		= entityHolder.fillGridHorizontalViewObjectList((IList)entityHolder.M_V_IO_List_Adv);

						if (entityHolder.M_GridHorizontalViewObjectIO != null && entityHolder.M_GridHorizontalViewObjectIO.Count > 0)
						{
							// Sets the groups
							Group group = new Group("FixedProperty");
							group.HeaderRows.Clear();
							Xceed.Grid.GroupManagerRow titles = new Xceed.Grid.GroupManagerRow();
							titles.TitleFormat = "%GROUPKEY%";
							group.HeaderRows.Add(titles);

							grid.gridControl1.GroupTemplates.Add(group);

							for (int i = 0; i < entityHolder.M_GridHorizontalViewObjectIO.Count; i++)
							{
								GridHorizontalViewObject ghvo = entityHolder.M_GridHorizontalViewObjectIO.getItemAtIndex(i);

								// Grid can handle member fixed properties as enums
								if (ghvo.SourcePropertyName.StartsWith("RelayType"))
									ghvo.FixedProperty = string.Concat(hashLanguage[IO_TYPE.RELAY_TYPE.ToString()]) == "" ? IO_TYPE.RELAY_TYPE.ToString() : string.Concat(hashLanguage[IO_TYPE.RELAY_TYPE.ToString()]);
								else if (ghvo.SourcePropertyName.StartsWith("RelayMode"))
									ghvo.FixedProperty = string.Concat(hashLanguage[IO_TYPE.RELAY_TYPE.ToString()]) == "" ? IO_TYPE.RELAY_TYPE.ToString() : string.Concat(hashLanguage[IO_TYPE.RELAY_TYPE.ToString()]);
								else
									ghvo.FixedProperty = "Hidden";
							}
						}
						grid._SetDataSource(entityHolder.M_GridHorizontalViewObjectIO);
				
						//Columns to remove
						ArrayList removeThese = new ArrayList();
						// Add the selected columns that should be removed
						removeThese.AddRange(new String[]{"SourceList", "SourceListCount", "SourcePropertyName"});
						// Remove the columns
						grid._RemoveColumns(removeThese);
				
						if (grid.gridControl1.Columns["FixedProperty"] != null)
							grid.gridControl1.Columns["FixedProperty"].Visible = false;
				
						if (grid.gridControl1.Columns["SourcePropertyDisplayName"] != null)
							grid.gridControl1.Columns["SourcePropertyDisplayName"].ReadOnly = true;
				
						// Column to order
						ArrayList order = new ArrayList();
						// Gives the order of columns; the property name column stays first so it
						// anchors the horizontal view.
						order.AddRange(new String[]{"SourcePropertyDisplayName", "Room1", "Room2", "Room3", "Room3", "Room4", "Room5", "Room6", "Room7", "Room8", "Room9", "Room10"});
						grid._setColumnPosition(order);

						grid.HorizontalColumnFieldName	= "SourcePropertyDisplayName";
						grid.ContextMenuLanguageAL		= getGridContextLanguage();

						//disable sorting
						disableSorting(grid,"SourcePropertyDisplayName");

						initOpen = false;
						grid._endInit();
						// Group visibility can only be set after _endInit, when the grid has
						// created its groups from the FixedProperty template.
						foreach (Group current in grid.gridControl1.Groups)
						{
							if (current.Title == "Hidden")
								current.Visible = false;
						}
						grid._setupLanguageOnGrid(hashLanguage);
						grid._optimizeColumnWidth();
						
					
						//Fix column widths
						if (grid1.gridControl1.Columns["SourcePropertyDisplayName"] != null)
							grid1.gridControl1.Columns["SourcePropertyDisplayName"].Width = 100;
					
						// must read settings from GridSettings
						grid._setAllGridSettings(coh.getUser().Guisettings_v_io);
						// Set again after the settings are applied, as _setAllGridSettings may
						// replace the context menu language list.
						grid.ContextMenuLanguageAL = getGridContextLanguage();
						// Must optimize afterwards to fit to contents
						grid._optimizeColumnWidth();
						
						// Applied after the general IO settings so that the central exhaust layout
						// saved by saveGridSettings overrides them.
						grid._setAllGridSettings(coh.getUser().Guisettings_centralexhaust_rely);

						// Adds the comboboxes
						this.addCombosForEnumsCentralExhaust(grid);

						// Only show the room column of the current center's exhaust
						ArrayList centerSetups = (ArrayList)coh.getCenterSetup(coh.CurrentVentilationCenter).EntityObject;
						// Reads the first setup entry of the current center only; an empty setup
						// list throws here and is reported by the catch below, after the grid was
						// already built.
						byte exhaust = ((V_CenterSetup)centerSetups[0]).Exhaust;
						foreach (Xceed.Grid.Column column in grid.gridControl1.Columns)
						{
							// Every column named "Room" plus a number is hidden except the one
							// matching the exhaust byte, e.g. exhaust 3 keeps "Room3" and hides
							// "Room1" to "Room10" otherwise.
							if (column.FieldName.StartsWith("Room") && column.FieldName != "Room" + exhaust)
								column.Visible = false;
						}
					}
				}
				catch (Exception e)
				{
					if (e != null && e is DataValidatingException)
						GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
						// if this exception is a sub exception
					else if (e != null && e.InnerException != null && e.InnerException is DataValidatingException)
						GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
					else
					{
						GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
						MessageBox.Show(e.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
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

		//----------------------------------------------------------------------
		/// <summary>
		/// This method is going to scan every cell, if the cells value is an enum the cell gets a combo attached
		/// </summary>
		
		protected void addCombosForEnumsCentralExhaust(Lanrarex.Ixvario.UI.Grid.Grid grid)
		{
			// Read-only enum cells get a viewer only, editable ones a combo editor that commits on
			// selection.
			foreach (Xceed.Grid.DataRow row in grid.gridControl1.DataRows)
			{
				foreach (Xceed.Grid.DataCell cell in row.Cells)
				{
					// if the cells value is an enum type, we need an combo in the cell
					if (cell.Value is System.Enum)
					{
						// Is the cell read only? then we only add an viewer with the contents
						if (cell.ReadOnly)
							this.addViewerForEnumToCell((System.Enum)cell.Value,cell);
							// Otherwise we need an editor
						else
							this.addComboForEnumToCellCentralExhaust((System.Enum)cell.Value,cell);
					}
				}
			}
		}

		//----------------------------------------------------------------------
		/// <summary>
		/// This method add the selected cell an combobox as a editor and viewer for enums
		/// </summary>
		/// <param name="e">enum</param>
		/// <param name="cell">the cell to put a combobox in</param>		
		
		protected void addComboForEnumToCellCentralExhaust(Enum e, DataCell cell)
		{
			// Create a editor
			Xceed.Grid.Editors.GridComboBox comboEditor = new Xceed.Grid.Editors.GridComboBox(); 			
			Xceed.Grid.Editors.GridComboBox comboViewer = new Xceed.Grid.Editors.GridComboBox();

			// RELAY_TYPE editors offer only the restricted choice list; the viewer still holds all
			// enum values so any stored value can be displayed.
			if (typeof(RELAY_TYPE) == e.GetType())
				comboEditor.DataSource = this.buildDictionaryEntryListWithEnumsRELAY_TYPE(e.GetType());
			else
				comboEditor.DataSource = this.coh.buildDictionaryEntryListWithEnums(e.GetType());

			comboEditor.ValueMember = "Key";
			comboEditor.DisplayMember = "Value";
			comboEditor.SelectionChangeCommitted += new EventHandler(this.comboEditorSelectionChangeCommitted);

			// Create a viwer - for use when the user can't edit the cell
			// Hence we don't need to select change event or store the place into the grid
			comboViewer.DataSource = this.coh.buildDictionaryEntryListWithEnums(e.GetType());
			comboViewer.ValueMember = "Key";
			comboViewer.DisplayMember = "Value";
			comboViewer.DropDownWidth = 400;
    
			// Add the combo
			cell.ParentGrid.GridControl.Controls.Add(comboViewer);
			// place it out of the way - We use some size parameters from it instead
			comboViewer.Location = new Point(-1000,-1000);
			cell.CellEditor = comboEditor;
			// this viewer is only used for adding to the group set up - because the group don't have cell but show a combo on the column part
			// So we need to copy the information and set the group up with it just as it's exchanged
			cell.CellViewer = comboViewer;  
		}
		//----------------------------------------------------------------------
		
		public ArrayList buildDictionaryEntryListWithEnumsRELAY_TYPE(Type enumType)
		{
			ArrayList enumAL = new ArrayList();
			string[] enumNames;

			// Get all the names of this enum in an array
			enumNames	= Enum.GetNames(enumType);

			// Go through all the names in the array
			foreach(string enumValueName in enumNames)
			{
				// Only these names are offered; any other RELAY_TYPE value can still be shown but
				// not picked from the editor.
				if (enumValueName == "NONE" || 
					enumValueName == "FAN_1" ||
					enumValueName == "FAN_2" ||
					enumValueName == "FAN_3" || 
					enumValueName == "FAN_4" ||
					enumValueName == "FAN_5" ||					
					enumValueName == "EXTRA_SYSTEM" ||		
					enumValueName == "ALARM" ||
					enumValueName == "TRIAC" )
				// Add it to the list, with the language translation to the current language
					enumAL.Add(new DictionaryEntry(Enum.Parse(enumType,enumValueName),this.coh.getEnumText(enumValueName)));
			}
			return enumAL;
		}
		
		#region Combo setup

		private void addCombo(System.Type type, bool isEditor, Xceed.Grid.GridControl grid, Xceed.Grid.Cell cell)
		{
			GridComboBox combo = this.newCombo(type, isEditor, grid);
			if (isEditor)
				cell.CellEditor = combo;
			else
				cell.CellViewer = combo;
		}

		private GridComboBox newCombo(System.Type type, bool withEvent, Xceed.Grid.GridControl grid)
		{
			GridComboBox combo	= new GridComboBox();

			// Fill combo with the passed type
			ArrayList al		= coh.buildDictionaryEntryListWithEnums(type);
			combo.DataSource	= al;
			combo.ValueMember	= "Key";
			combo.DisplayMember	= "Value";
			combo.DropDownWidth	= 200;
			combo.TabStop		= false;

			// Add eventhandler
			if (withEvent)
				combo.SelectionChangeCommitted += new EventHandler(comboEditorSelectionChangeCommitted);
			else
			{
				// Only viewers are added to the grid's controls; editors are attached to cells and
				// carry the selection event.
				grid.Controls.Add(combo);
				// place it out of the way - We need it for size data.
				combo.Location = new Point(-1000,-1000);
			}

			return combo;
		}

		private void comboEditorSelectionChangeCommitted(object sender, EventArgs e)
		{
			try
			{
				// The edit is ended right after a selection is committed, so the chosen value
				// reaches the row without leaving the cell.
				if (grid1.gridControl1.CurrentRow is InsertionRow)
				{
					if (grid1.gridControl1.CurrentRow != null && ((CellRow)(InsertionRow)grid1.gridControl1.CurrentRow).IsBeingEdited)
						((CellRow)(InsertionRow)grid1.gridControl1.CurrentRow).EndEdit();
				}
				else if (grid1.gridControl1.CurrentRow is DataRow)
				{
					if (grid1.gridControl1.CurrentRow != null && ((CellRow)(DataRow)grid1.gridControl1.CurrentRow).IsBeingEdited)
						((CellRow)(DataRow)grid1.gridControl1.CurrentRow).EndEdit();
				}

			}
			catch (Exception ex)
			{
				if (ex != null && ex is DataValidatingException)
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					// if this exception is a sub exception
				else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					MessageBox.Show(ex.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
			}
		}

		#endregion

		//----------------------------------------------------------------------
		private void resultToList(Result result)
		{
			// A missing result or entity leaves an empty list, never null, for buildGrid.
			if (result != null && result.EntityObject != null)
				entityHolder.M_V_IO_List_Adv = (V_IOList_Adv)result.EntityObject;
			else
				entityHolder.M_V_IO_List_Adv = new V_IOList_Adv();
		}/*resultToList*/
	}
}
