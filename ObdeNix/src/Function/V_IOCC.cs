/*
 * Builds an editable grid of input/output settings: each row is one setting, the columns are Room1
 * to Room10, and rows are grouped under relay, analog output, analog input or digital input
 * headings. buildGrid fills the rows from entityHolder, removes or hides helper columns, and
 * orders the columns. It then applies the user's saved column layout and gives every enum cell a
 * combo box. The column of the central exhaust room gets a shorter list of relay types.
 * saveGridSettings writes the layout back to the user that buildGrid reads, and committing a combo
 * choice ends the row edit at once.
 */
#region

using System;
using System.Collections;
using System.Windows.Forms;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.Data;
using Lanrarex.Ixvario.UI.Grid;
using Lanrarex.Ixvario.UI.Util;
using Xceed.Grid;
using Xceed.Grid.Editors;

#endregion

namespace Lanrarex.Ixvario.UI.Function
{
	public class V_IOCC : V_SuperCC
	{
		public V_IOCC()
		{
			InitializeComponent();
			// InitializeComponent sets Tag to an empty string, so this assignment must come after
			// that call or the value would be lost.
			Tag = "P_v_iocc";
			panel4.Visible = false;
		}

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>

        private void InitializeComponent()
		{
			// 
			// V_IOCC
			// 
			Name = "V_IOCC";
			Size = new System.Drawing.Size(880, 528);
			Tag = "";

		}
		#endregion

        protected override void setupHelpProvider()
        {
            helpProvider1.SetHelpKeyword(this, "InputOuputindstillinger.htm");
        }

        #region Logic
        /// <summary>
        /// Saves only when the grid, coh and its user all exist. The settings go into
        /// Guisettings_v_io, which buildGrid reads back through _setAllGridSettings, and a Changed
        /// notice for the user entity is then sent.
        /// </summary>
        protected override void saveGridSettings()
        {
            if (grid1 != null && coh != null && coh.getUser() != null)
            {
                gridSettings = grid1._getAllColumnSettings();
                coh.getUser().Guisettings_v_io = gridSettings;
                sendChangedUserData(EntityType.User, coh.getUser(), Status.Changed);
            }
        }

		public override void buildGrid(Lanrarex.Ixvario.UI.Grid.Grid grid)
		{
			// The lock keeps two builds from running at once. isEditing stays true for the whole
			// build and is reset in the finally block, even if the build fails.
			lock(this)
			{
				isEditing = true;
				GridHorizontalViewObject gridHorizontalViewObject;
				// initOpen is true only while _beginInit has no matching _endInit. The finally
				// block uses it to close the init exactly once, whether or not an exception was
				// thrown.
				bool initOpen = false;
				try
				{
                    doInheritedWork(false);
					grid._beginInit();
					initOpen = true;
					// A pending cell edit is committed before the data source is replaced. If the
					// commit throws, the edit is cancelled instead, so the row is not left in edit
					// mode.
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
						// A missing list is replaced by an empty one, so
						// fillGridHorizontalViewObjectList always gets a list.
						if (entityHolder.M_V_IO_List_Adv == null) 
							entityHolder.M_V_IO_List_Adv = new V_IOList_Adv();
						entityHolder.M_GridHorizontalViewObjectIO = entityHolder.fillGridHorizontalViewObjectList(entityHolder.M_V_IO_List_Adv);
						if (entityHolder.M_GridHorizontalViewObjectIO != null && entityHolder.M_GridHorizontalViewObjectIO.Count > 0) 
						{
							// Rows are grouped by their FixedProperty value, and the %GROUPKEY%
							// title shows that value as each group's header.
							Group group = new Group("FixedProperty");
							group.HeaderRows.Clear();
							GroupManagerRow groupManagerRow = new GroupManagerRow();
							groupManagerRow.TitleFormat = "%GROUPKEY%";
							group.HeaderRows.Add(groupManagerRow);
							grid.gridControl1.GroupTemplates.Add(group);
							// Sets FixedProperty from the prefix of SourcePropertyName, so the row
							// lands in the matching group. For example, "RelayMode…" goes under
							// the translated Relay text. string.Concat turns a missing translation
							// into "", and the enum name is then used instead. Names that match no
							// prefix, such as AnalogInput1, keep the FixedProperty they had.
							for (int i = 0; i < entityHolder.M_GridHorizontalViewObjectIO.Count; i++)
							{
							   gridHorizontalViewObject = entityHolder.M_GridHorizontalViewObjectIO.getItemAtIndex(i);
							   if (gridHorizontalViewObject.SourcePropertyName.StartsWith("RelayType")) 
								   gridHorizontalViewObject.FixedProperty = string.Concat(hashLanguage[IO_TYPE.Relay.ToString()]) == "" ? IO_TYPE.Relay.ToString() : string.Concat(hashLanguage[IO_TYPE.Relay.ToString()]);
							   else if (gridHorizontalViewObject.SourcePropertyName.StartsWith("RelayMode")) 
								   gridHorizontalViewObject.FixedProperty = string.Concat(hashLanguage[IO_TYPE.Relay.ToString()]) == "" ? IO_TYPE.Relay.ToString() : string.Concat(hashLanguage[IO_TYPE.Relay.ToString()]);
							   else if (gridHorizontalViewObject.SourcePropertyName.StartsWith("AnalogOutput")) 
								   gridHorizontalViewObject.FixedProperty = string.Concat(hashLanguage[IO_TYPE.AnalogOutput.ToString()]) == "" ? IO_TYPE.AnalogOutput.ToString() : string.Concat(hashLanguage[IO_TYPE.AnalogOutput.ToString()]);
							   else if (gridHorizontalViewObject.SourcePropertyName.StartsWith("AnalogInput2") || gridHorizontalViewObject.SourcePropertyName.StartsWith("AnalogInput3")) 
								   gridHorizontalViewObject.FixedProperty = string.Concat(hashLanguage[IO_TYPE.AnalogInput.ToString()]) == "" ? IO_TYPE.AnalogInput.ToString() : string.Concat(hashLanguage[IO_TYPE.AnalogInput.ToString()]);
							   else if (gridHorizontalViewObject.SourcePropertyName.StartsWith("AnalogInputHumidity")) 
								   gridHorizontalViewObject.FixedProperty = string.Concat(hashLanguage[IO_TYPE.AnalogInput.ToString()]) == "" ? IO_TYPE.AnalogInput.ToString() : string.Concat(hashLanguage[IO_TYPE.AnalogInput.ToString()]);
							   else if (gridHorizontalViewObject.SourcePropertyName.StartsWith("AnalogInputTemperature")) 
								   gridHorizontalViewObject.FixedProperty = string.Concat(hashLanguage[IO_TYPE.AnalogInput.ToString()]) == "" ? IO_TYPE.AnalogInput.ToString() : string.Concat(hashLanguage[IO_TYPE.AnalogInput.ToString()]);
							   else if (gridHorizontalViewObject.SourcePropertyName.StartsWith("DigitalInput")) 
								   gridHorizontalViewObject.FixedProperty = string.Concat(hashLanguage[IO_TYPE.DigitalInput.ToString()]) == "" ? IO_TYPE.DigitalInput.ToString() : string.Concat(hashLanguage[IO_TYPE.DigitalInput.ToString()]);
							}
						}
						// After binding, the helper columns are removed. FixedProperty is hidden
						// but kept, since grouping reads it, and the name column is made
						// read-only.
						grid._SetDataSource(entityHolder.M_GridHorizontalViewObjectIO);
						ArrayList cols = new ArrayList();
						cols.AddRange(new string[] {"SourceList", "SourceListCount", "SourcePropertyName"});
						grid._RemoveColumns(cols);
						if (grid.gridControl1.Columns["FixedProperty"] != null)
							grid.gridControl1.Columns["FixedProperty"].Visible = false;
						if (grid.gridControl1.Columns["SourcePropertyDisplayName"] != null)
							grid.gridControl1.Columns["SourcePropertyDisplayName"].ReadOnly = true;

						ArrayList cols2 = new ArrayList();
						cols2.AddRange(new string[] {"SourcePropertyDisplayName", "Room1", "Room2", "Room3", "Room3", "Room4", "Room5", "Room6", "Room7", "Room8", "Room9", "Room10"});
						grid._setColumnPosition(cols2);

						grid.HorizontalColumnFieldName = "SourcePropertyDisplayName";
						grid.ContextMenuLanguageAL = getGridContextLanguage();

                        disableSorting(grid, "SourcePropertyDisplayName");

						// initOpen is cleared before _endInit so that the finally block does not
						// end the init a second time.
						initOpen = false;
						grid._endInit();
						grid._setupLanguageOnGrid(hashLanguage);
						grid._optimizeColumnWidth();
						if (grid1.gridControl1.Columns["SourcePropertyDisplayName"]!=null)
						  grid1.gridControl1.Columns["SourcePropertyDisplayName"].Width = 100;

						// The saved user layout is applied only after the default columns and
						// widths have been built.
						grid._setAllGridSettings(coh.getUser().Guisettings_v_io);
						grid.ContextMenuLanguageAL = getGridContextLanguage();

						grid._optimizeColumnWidth();
						// Combos can only be attached now, after binding, because the cells exist
						// only then. The exhaust room number picks which column gets the shorter
						// relay list.
						addCombosForEnums(grid, coh.VentilationCentralExhaustRoomNo);
						foreach (Group row in grid.gridControl1.Groups)
							row.Collapse();
					}
				}
				catch (Exception ex)
				{
					// A DataValidatingException, thrown directly or as the inner exception, is
					// shown as a translated message. In both cases the outer exception is passed
					// on. Any other error is logged with its stack trace and shown in a message
					// box.
					if (ex != null && ex is DataValidatingException)
					{
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					}
					else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
					{
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					}
					else
					{
						GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
						MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
				finally
				{
					if (initOpen)
						grid._endInit();
					// The grid is updated and refreshed even when the build failed, so it never
					// shows a half-built state.
					grid.gridControl1.Update();
					grid.gridControl1.Refresh();
					isEditing = false;
				}
			}
		}
		  
		/// <summary>
		/// When centralExhaustRoomNo is above zero, the column whose FieldName is "Room" plus that
		/// number is looked up. For 3 that is "Room3". Its Index is then compared with each cell's
		/// position j. If the number is 0 or no column matches, the index stays -1 and every enum
		/// cell gets the normal combo.
		/// </summary>
		protected void addCombosForEnums(Lanrarex.Ixvario.UI.Grid.Grid grid, byte centralExhaustRoomNo)
		{
			int centralExhaustColumn = -1;
			if (centralExhaustRoomNo > 0)
			{
				foreach (Column column in grid.gridControl1.Columns)
				{
					if (column.FieldName == "Room" + centralExhaustRoomNo)
						centralExhaustColumn = column.Index;
				}
			}
			foreach (DataRow dataRow in grid.gridControl1.DataRows)
			{
				// Find Enums  
				// If type is Enum, add corresponding Combo
				for (int j = 0; j < dataRow.Cells.Count; j++)
				{
					DataCell dataCell = (DataCell) dataRow.Cells[j];
					// Only cells whose current value is an Enum get a combo, and other cells are
					// left as they are. Read-only cells get a viewer only. Editable cells get the
					// restricted relay editor when they are in the exhaust column and hold a
					// RELAY_TYPE, and the full-list editor otherwise.
					if (dataCell.Value is Enum)
					{
						if (j == centralExhaustColumn && dataCell.Value is RELAY_TYPE)
						{
							if (dataCell.ReadOnly)
								addViewerForEnumToCell((Enum) dataCell.Value, dataCell);
							else
								addComboForEnumToCellCentralExhaust((Enum) dataCell.Value, dataCell);
						}
						else
						{
							if (dataCell.ReadOnly)
								addViewerForEnumToCell((Enum) dataCell.Value, dataCell);
							else
								addComboForEnumToCell((Enum) dataCell.Value, dataCell);
						}
					}
				}
			}
		}

		/// <summary>
		/// The editor uses the restricted relay list only when the value is a RELAY_TYPE. The
		/// viewer always uses the full enum list, so a stored value outside the restricted list
		/// still shows its text. The viewer is added to the grid's controls but placed at
		/// -1000,-1000, out of view.
		/// </summary>
		protected void addComboForEnumToCellCentralExhaust(Enum e, DataCell cell)
		{
			GridComboBox cellEditorCombo = new GridComboBox();
			GridComboBox cellViewerCombo = new GridComboBox();

			if (typeof(RELAY_TYPE) == e.GetType())
				cellEditorCombo.DataSource = buildDictionaryEntryListWithEnumsRELAY_TYPE(e.GetType());
			else
                cellEditorCombo.DataSource = coh.buildDictionaryEntryListWithEnums(e.GetType());
            
			cellEditorCombo.ValueMember = "Key";
			cellEditorCombo.DisplayMember = "Value";
			cellEditorCombo.SelectionChangeCommitted += new EventHandler(this.comboEditorSelectionChangeCommitted);

			cellViewerCombo.DataSource = coh.buildDictionaryEntryListWithEnums(e.GetType());
			cellViewerCombo.ValueMember = "Key";
			cellViewerCombo.DisplayMember = "Value";
			cellViewerCombo.DropDownWidth = 400;
			cell.ParentGrid.GridControl.Controls.Add(cellViewerCombo);
			cellViewerCombo.Location = new System.Drawing.Point(- 1000, -1000);
			cell.CellEditor = cellEditorCombo;
			cell.CellViewer = cellViewerCombo;  
		}

        //This is a special case for choosing the central exhaust channel. Only the relay
        //types listed below are offered.
		public ArrayList buildDictionaryEntryListWithEnumsRELAY_TYPE(Type enumType)
		{
			// Names come from Enum.GetNames, so the entries keep the enum's value order. Each key
			// is the parsed enum value and each text comes from coh.getEnumText. If the enum has
			// none of the listed names, the list is empty.
			ArrayList array = new ArrayList();
            string[] names = Enum.GetNames(enumType);
			foreach(string name in names)
			{
                if (name == "NONE" ||
					name == "FAN_1" ||
					name == "FAN_2" ||
					name == "FAN_3" ||
					name == "FAN_4" ||
					name == "FAN_5" ||
					name == "EXTRA_SYSTEM" ||
					name == "ALARM" ||
					name == "TRIAC" 
					)
					array.Add(new DictionaryEntry(Enum.Parse(enumType, name), coh.getEnumText(name)));

            }
			return array;
		}


		/// <summary>
		/// The same kind of combo becomes the cell's editor or its viewer, depending on isEditor.
		/// </summary>
		private void addCombo(Type type, bool isEditor, GridControl grid, Cell cell)
		{
			GridComboBox gridCombobox = newCombo(type, isEditor, grid);
            if (isEditor)
				cell.CellEditor = gridCombobox;  
			else
				cell.CellViewer = gridCombobox;
		}
		/// <summary>
		/// Both kinds are filled with the full enum list and are 200 pixels wide. An editor
		/// (withEvent true) gets the commit handler and is not added to the grid. A viewer is added
		/// to the grid's controls at -1000,-1000, out of view.
		/// </summary>
		private GridComboBox newCombo(Type type, bool withEvent, GridControl grid)
		{  
			GridComboBox gridCombobox = new GridComboBox();
			ArrayList entriesArray = coh.buildDictionaryEntryListWithEnums(type);
			gridCombobox.DataSource = entriesArray;
			gridCombobox.ValueMember = "Key";
			gridCombobox.DisplayMember = "Value";
			gridCombobox.DropDownWidth = 200;
			gridCombobox.TabStop = false;
			if (withEvent)
			{
				gridCombobox.SelectionChangeCommitted += new EventHandler(this.comboEditorSelectionChangeCommitted);
			}
			else
			{
				grid.Controls.Add(gridCombobox);
				gridCombobox.Location = new System.Drawing.Point(- 1000, -1000);
			}
			return gridCombobox;  
		}

		/// <summary>
		/// Reacts to the user committing a choice in an editor combo. It always works on grid1's
		/// current row, whichever combo raised the event. That row's edit is ended only if the row
		/// is an insertion or data row that is being edited.
		/// </summary>
		private void comboEditorSelectionChangeCommitted(object sender, EventArgs e)
		{
			try
			{
				// Due to AccessViolationException
				// inform Xceed SmartUI that editing is finished
				// See http://support.xceedsoft.com/idkb/question.aspx?parent=558
				if (grid1.gridControl1.CurrentRow is InsertionRow)
				{
					if ((InsertionRow)grid1.gridControl1.CurrentRow != null && ((InsertionRow) grid1.gridControl1.CurrentRow).IsBeingEdited)
					{
						((InsertionRow)grid1.gridControl1.CurrentRow).EndEdit();
					}
				}
				else if (grid1.gridControl1.CurrentRow is DataRow)
				{
					if ((DataRow)grid1.gridControl1.CurrentRow != null && ((DataRow) grid1.gridControl1.CurrentRow).IsBeingEdited)
					{
						((DataRow)grid1.gridControl1.CurrentRow).EndEdit();
					}
				}
			}
			catch (Exception ex)
			{
				// Errors are handled the same way as in buildGrid: validation errors get a
				// translated message, and any other error is logged and shown.
				if (ex != null && ex is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				}
				else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// The list becomes the entity from the result. When the result or its entity is null, an
		/// empty list is used instead, so buildGrid never finds the list null. An entity of any
		/// other type makes the cast throw.
		/// </summary>
		private void resultToList(Result result)
		{
			if (result != null && result.EntityObject != null)
			{
				entityHolder.M_V_IO_List_Adv = (V_IOList_Adv) result.EntityObject;
			}
			else
			{
				entityHolder.M_V_IO_List_Adv = new V_IOList_Adv();
			}
		}
		#endregion
	}
}
