/*
 * Shows the analog outputs held by the current entity holder in a grid and stores the user's
 * column layout back on the user record. buildGrid binds the grid to the holder's V_AOList_Adv
 * list, removes the Changed column, orders the columns and makes Number and AnalogOutput
 * read-only. It then gives each enum cell either a combo editor or a read-only viewer. Which enum
 * texts are used depends on the room number. When numRoomNo equals
 * coh.VentilationCentralExhaustRoomNo, texts ending in _CENTRAL_EXHAUST are used and
 * ANALOG_OUTPUT_TYPE is cut down to a fixed set of names; otherwise the general combos are used. A
 * room-number handler redoes that choice on grid1, and committing a combo choice ends the current
 * row's edit at once.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Lanrarex.Ixvario.UI.Data;
using Lanrarex.Ixvario.UI.Util;
using Lanrarex.Ixvario.UI.Grid;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using System.Collections;
using ComInterfaces;
using Xceed.Grid;
using NineRays.Reporting;
using Lanrarex.Ixvario.UI;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.Grid;
using Xceed.SmartUI.Controls.TextBox;
using PureComponents.NicePanel;

namespace Lanrarex.Ixvario.UI.Function
{
	public class V_CalibrateAnalogOutCC : V_SuperCC
	{
		public V_CalibrateAnalogOutCC()
		{
			InitializeComponent();
			// InitializeComponent sets Tag to an empty string, so this assignment must come after
			// it; swapping the two lines would leave Tag empty.
			this.Tag = "P_v_calibrateanalogoutcc";
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					// The component container is released only on an explicit dispose; when
					// disposing is false, only the base class cleanup runs.
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		private void InitializeComponent() {
			this.Name = "V_CalibrateAnalogOutCC";
            this.Size = new System.Drawing.Size(880, 528);
			this.Tag = "";
		}

		#endregion

		#region overrides

		/// <summary>
		/// Override setupHelpProvider in aboutCC for implementing HelpText
		/// </summary>
		protected override void setupHelpProvider() {
			// Binds context help for this control to the named help topic.
			helpProvider1.SetHelpKeyword(this, "Kaliber_analoge_udgange.htm");
		}

		protected override void saveGridSettings() {
			// Nothing is saved unless the grid, coh and its user all exist. The column settings
			// are copied onto the user's Guisettings_v_calibrateanalogout field, which is the same
			// field buildGrid reads back. The user is then sent as changed.
			if (grid1 != null && coh != null && coh.getUser() != null) {
				gridSettings = grid1._getAllColumnSettings();
				coh.getUser().Guisettings_v_calibrateanalogout = gridSettings;
				this.sendChangedUserData(EntityType.CL_USER, coh.getUser(), Status.Changed);
			}
		}


		/// <summary>
		/// Method containing the functionality to build the grid for this user control
		/// </summary>
		public override void buildGrid(Lanrarex.Ixvario.UI.Grid.Grid grid) {
			// isEditing stays true for the whole rebuild and is reset in the finally block, even
			// when building fails.
			this.isEditing = true;
            lock (this) {
			    // initOpen records that _beginInit has run without its matching _endInit, so
			    // finally closes the init only when the normal path did not reach it.
			    bool initOpen = false;
			    try {
                    this.doInheritedWork(false);

                    grid._beginInit();
                    initOpen = true;

                    // A pending edit on the current row is committed before the data source
                    // changes; if committing throws, the edit is discarded instead so the rebuild
                    // can go on.
                    if (grid.gridControl1.CurrentRow != null) {
                        if (grid.gridControl1.CurrentRow is Xceed.Grid.CellRow) {
                            try {
                                ((Xceed.Grid.CellRow)grid.gridControl1.CurrentRow).EndEdit();
                            } catch {
                                ((Xceed.Grid.CellRow)grid.gridControl1.CurrentRow).CancelEdit();
                            }
                        } 
                    }

                    // With no entity holder the grid is left unbound and only the redraw in
                    // finally runs.
                    if (this.entityHolder != null) {
                        // An empty list is created and stored on the holder, so the grid always
                        // has a list to bind to.
                        if (this.entityHolder.M_V_AOList_Adv == null) {
                            this.entityHolder.M_V_AOList_Adv = new V_AOList_Adv();
                        }

                        grid._SetDataSource(this.entityHolder.M_V_AOList_Adv);

                        ArrayList columns_toremove = new ArrayList();
                        columns_toremove.AddRange(new string[] {"Changed"});
                        grid._RemoveColumns(columns_toremove);

                        ArrayList columnpositions_toset = new ArrayList();
                        columnpositions_toset.AddRange(new string[] {"Number", 
                                                                     "AnalogOutput",  
                                                                     "MinVoltage",
                                                                     "MaxVoltage"});
                        grid._setColumnPosition(columnpositions_toset);

                        grid.ContextMenuLanguageAL = this.getGridContextLanguage();

                        // These flags decide the cell setup further down: read-only enum cells get
                        // only a viewer, and editable ones get a combo editor. They must therefore
                        // be set before the combos are added.
                        grid.gridControl1.Columns["Number"].ReadOnly = true;
                        grid.gridControl1.Columns["AnalogOutput"].ReadOnly = true;

                        // initOpen is cleared before _endInit so that, if _endInit itself throws,
                        // finally does not call it a second time.
                        initOpen = false;
                        grid._endInit();

                        grid._optimizeColumnWidth();

                        grid._setupLanguageOnGrid(this.hashLanguage);

                        // Saved column settings are applied after the automatic width fitting, so
                        // they are the last to be set.
                        grid._setAllGridSettings(coh.getUser().Guisettings_v_calibrateanalogout);

                        // Removing the handler before adding it keeps exactly one subscription,
                        // however many times buildGrid runs.
                        numRoomNo.ValueChanged -= new EventHandler(numRoomNo_ValueChanged_Check_For_Central_Exhaust);
                        numRoomNo.ValueChanged += new EventHandler(numRoomNo_ValueChanged_Check_For_Central_Exhaust);

                        // Example: if coh.VentilationCentralExhaustRoomNo is 5 and numRoomNo shows
                        // 5, the enum cells get the _CENTRAL_EXHAUST lists; at 4 they get the
                        // general combos.
                        if ((byte)numRoomNo.Value == coh.VentilationCentralExhaustRoomNo)
                        {
                            this.addCombosForEnumsCentralExhaust(grid);
                        }
                        else
                        {
                            this.addCombosForEnums(grid);
                        }
                    }
			    } catch (Exception exc) {
                    // A DataValidatingException is shown as a translated validation message,
                    // whether it was thrown directly or wrapped as the inner exception. Any other
                    // error is logged with its stack trace and shown in an error box.
                    if (exc != null && exc is DataValidatingException) {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
                    }
                    else if (exc != null && exc.InnerException != null && exc.InnerException is DataValidatingException) {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
                    }
                    else {
				        GUI_Logger.Instance.logMessage("Message: " + exc.Message + "\nStackTrace: " + exc.StackTrace);
				        MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				    }
                } finally {
				    if (initOpen)
				        grid._endInit();
				    // The grid is redrawn whether or not the build succeeded.
				    grid.gridControl1.Update();
				    grid.gridControl1.Refresh();
				
                    this.isEditing = false;
			    }
            }
		}

        protected void addCombosForEnumsCentralExhaust(Grid.Grid grid)
        {
            // Only data rows are visited. Cells whose value is null are skipped, because null is
            // not an Enum.
            foreach (Xceed.Grid.DataRow row in grid.gridControl1.DataRows)
            {
                foreach (Xceed.Grid.DataCell cell in row.Cells)
                {
                    if (cell.Value is Enum)
                    {
                        if (cell.ReadOnly)
                        {
                            this.addViewerForEnumToCellCentralExhaust((Enum)cell.Value, cell);
                        }
                        else
                        {
                            this.addComboForEnumToCellCentralExhaust((Enum)cell.Value, cell);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds key/text pairs for an enum type. Each key is the enum value and each text is
        /// coh.getEnumText for the name plus _CENTRAL_EXHAUST. For ANALOG_OUTPUT_TYPE only names
        /// from the listed eight are kept; other enum types keep every name, in the order
        /// Enum.GetNames returns them. Example: INLET_DUMPER yields the key
        /// ANALOG_OUTPUT_TYPE.INLET_DUMPER with the text looked up for
        /// INLET_DUMPER_CENTRAL_EXHAUST.
        /// </summary>
        public ArrayList buildDictionaryEntryListWithEnumsForCentralExhaust(Type enumType)
        {
            ArrayList arrayList = new ArrayList();
            String[] names;
            names = System.Enum.GetNames(enumType);

            foreach (String item in names)
            {
                // Fejlmati specielt for typen ANALOG_OUTPUT_TYPE
                if (enumType == typeof(ANALOG_OUTPUT_TYPE))
                {
                    // Der må kun udfyldes med biblokken tekster for følgende typer
                    if (item == "NONE" || item == "VARIABLE_HEAT" || item == "OUTLET_DUMPER" || item == "INLET_DUMPER" || 
                        item == "EXTRA_FUNCTION_1" || item == "EXTRA_FUNCTION_2" || item == "EXTRA_FUNCTION_3" || item == "EXTRA_FUNCTION_4")
                    {
                        // An ANALOG_OUTPUT_TYPE value outside the listed names gets no entry, so a
                        // cell holding such a value has no matching item in the list.
                        arrayList.Add(new DictionaryEntry(Enum.Parse(enumType, item), coh.getEnumText(item + "_CENTRAL_EXHAUST")));
                    }
                }
                else
                {
                    arrayList.Add(new DictionaryEntry(Enum.Parse(enumType, item), coh.getEnumText(item + "_CENTRAL_EXHAUST")));
                }
            }
            return arrayList;
        }

        /// <summary>
        /// For ANALOG_OUTPUT_TYPE, the editor and the viewer both use the filtered _CENTRAL_EXHAUST
        /// list; other enum types use coh's general list. Each control gets its own freshly built
        /// list with the same content.
        /// </summary>
        protected void addComboForEnumToCellCentralExhaust(Enum e, DataCell cell)
        {
            Xceed.Grid.Editors.GridComboBox editor = new Xceed.Grid.Editors.GridComboBox();
            Xceed.Grid.Editors.GridComboBox viewer = new Xceed.Grid.Editors.GridComboBox();

            // Fejlmati specielt for typen ANALOG_OUTPUT_TYPE
            if (e.GetType() != typeof(ANALOG_OUTPUT_TYPE))
            {
                editor.DataSource = coh.buildDictionaryEntryListWithEnums(e.GetType());
            }
            else
            {
                editor.DataSource = this.buildDictionaryEntryListWithEnumsForCentralExhaust(e.GetType());
            }

            editor.ValueMember = "Key";
            editor.DisplayMember = "Value";
            // Committing a selection runs the handler below, which ends the current row's edit
            // straight away.
            editor.SelectionChangeCommitted +=new EventHandler(comboEditorSelectionChangeCommitted);

            // Fejlmati specielt for typen ANALOG_OUTPUT_TYPE
            if (e.GetType() != typeof(ANALOG_OUTPUT_TYPE))
            {
                viewer.DataSource = coh.buildDictionaryEntryListWithEnums(e.GetType());
            }
            else
            {
                viewer.DataSource = this.buildDictionaryEntryListWithEnumsForCentralExhaust(e.GetType());
            }

            viewer.ValueMember = "Key";
            viewer.DisplayMember = "Value";
            viewer.DropDownWidth = 400;
            // The viewer combo is placed in the grid's control collection and moved to (-1000,
            // -1000), outside the visible area.
            cell.ParentGrid.GridControl.Controls.Add(viewer);
            viewer.Location = new System.Drawing.Point(-1000, -1000);

            cell.CellEditor = editor;
            cell.CellViewer = viewer;
        }

        /// <summary>
        /// Read-only cells always use this class's list builder, so even enum types other than
        /// ANALOG_OUTPUT_TYPE show _CENTRAL_EXHAUST texts here.
        /// </summary>
        protected void addViewerForEnumToCellCentralExhaust(Enum e, DataCell cell)
        {
            Grid.DictionaryEntryViewer viewer = new DictionaryEntryViewer();
            viewer.DataSource = this.buildDictionaryEntryListWithEnumsForCentralExhaust(e.GetType());
            cell.CellViewer = viewer;
        }

        #endregion

        #region combo events

        /// <summary>
        /// Works on grid1's current row rather than on the grid passed to buildGrid. An insertion
        /// row or data row that is being edited has its edit ended, and a validation failure is
        /// reported the same way as in buildGrid.
        /// </summary>
        private void comboEditorSelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                if (grid1.gridControl1.CurrentRow is Xceed.Grid.InsertionRow)
                {
                    if (((Xceed.Grid.InsertionRow)grid1.gridControl1.CurrentRow) != null && ((Xceed.Grid.InsertionRow)grid1.gridControl1.CurrentRow).IsBeingEdited)
                    {
                        ((Xceed.Grid.InsertionRow)grid1.gridControl1.CurrentRow).EndEdit();
                    }
                }
                else
                {
                    if (grid1.gridControl1.CurrentRow is Xceed.Grid.DataRow)
                    {
                        if (((Xceed.Grid.DataRow)grid1.gridControl1.CurrentRow) != null && ((Xceed.Grid.DataRow)grid1.gridControl1.CurrentRow).IsBeingEdited)
                        {
                            ((Xceed.Grid.DataRow)grid1.gridControl1.CurrentRow).EndEdit();
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                if (exc != null && exc is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
                }
                else if (exc != null && exc.InnerException != null && exc.InnerException is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
                }
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + exc.Message + "\nStackTrace: " + exc.StackTrace);
                    MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Repeats the room check from the end of buildGrid on grid1 whenever the room number
        /// changes, so moving onto or off the central-exhaust room swaps the lists in the enum
        /// cells.
        /// </summary>
        private void numRoomNo_ValueChanged_Check_For_Central_Exhaust(object sender, EventArgs e)
        {
            if ((byte)numRoomNo.Value == coh.VentilationCentralExhaustRoomNo)
            {
                this.addCombosForEnumsCentralExhaust(grid1);
            }
            else
            {
                this.addCombosForEnums(grid1);
            }
        }

        #endregion
	}
}
