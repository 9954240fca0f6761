/*
 * Shows the analog outputs of the current entity holder in a grid for central exhaust, always with
 * the _CENTRAL_EXHAUST enum texts. The constructor hides panel4 and disables numRoomNo, so the
 * room number cannot be changed from here and buildGrid never checks it. buildGrid binds the
 * holder's V_AOList_Adv list, removes the Changed column, orders the columns and makes Number and
 * AnalogOutput read-only. It also applies the user's saved column settings from
 * Guisettings_v_calibrateanalogout. It then gives each enum cell a combo editor or a read-only
 * viewer, and committing a combo choice ends the current row's edit at once.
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
    public class V_CentralExhaust_CalibrateAnalogOutCC : V_SuperCC
	{ 
        public V_CentralExhaust_CalibrateAnalogOutCC()
		{
			InitializeComponent();
            // panel4 is hidden and numRoomNo is disabled, so the room number cannot be edited from
            // this control.
            panel4.Visible = false;
            // Name is set here because InitializeComponent in this class only creates the
            // component container.
            this.Name = "V_CentralExhaust_CalibrateAnalogOutCC";
            numRoomNo.Enabled = false;
		}

		protected override void Dispose( bool disposing )
		{
            if (disposing)
            {
                if (components != null)
                {
                    // The container is released only on an explicit dispose; when disposing is
                    // false, only the base class cleanup runs.
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
		}

		#region overrides

		/// <summary>
		/// Override setupHelpProvider in aboutCC for implementing HelpText
		/// </summary>
		protected override void setupHelpProvider() {
			// Binds context help for this control to the central-exhaust analog output help topic.
			helpProvider1.SetHelpKeyword(this, "CentraludsugningAnalogeUdgange.htm");
		}

		/// <summary>
		/// Method containing the functionality to build the grid for this user control
		/// </summary>
		public override void buildGrid(Lanrarex.Ixvario.UI.Grid.Grid grid) {
			// isEditing stays true for the whole rebuild and is reset in finally, even when
			// building fails.
			this.isEditing = true;
            lock (this) {
			    // initOpen marks that _beginInit has run without its matching _endInit, so finally
			    // closes the init only when the normal path did not.
			    bool initOpen = false;
			    try {
                    this.doInheritedWork(false);

                    grid._beginInit();
                    initOpen = true;

                    // A pending edit on the current row is committed before rebinding; if
                    // committing throws, it is cancelled so the rebuild continues.
                    if (grid.gridControl1.CurrentRow != null) {
                        if (grid.gridControl1.CurrentRow is Xceed.Grid.CellRow) {
                            try {
                                ((Xceed.Grid.CellRow)grid.gridControl1.CurrentRow).EndEdit();
                            } catch {
                                ((Xceed.Grid.CellRow)grid.gridControl1.CurrentRow).CancelEdit();
                            }
                        } 
                    }

                    // Without an entity holder nothing is bound and only the redraw in finally
                    // runs.
                    if (this.entityHolder != null) {
                        // An empty list is stored on the holder, so the grid always has a list to
                        // bind to.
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

                        // Read-only cells get only a viewer further down, so these flags must be
                        // set before the combos are added.
                        grid.gridControl1.Columns["Number"].ReadOnly = true;
                        grid.gridControl1.Columns["AnalogOutput"].ReadOnly = true;

                        // initOpen is cleared first so that, if _endInit throws, finally does not
                        // call it again.
                        initOpen = false;
                        grid._endInit();

                        grid._optimizeColumnWidth();

                        grid._setupLanguageOnGrid(this.hashLanguage);

                        // The column layout is read from the user's
                        // Guisettings_v_calibrateanalogout field after the width fitting, so it is
                        // applied last.
                        grid._setAllGridSettings(coh.getUser().Guisettings_v_calibrateanalogout);

                        // The _CENTRAL_EXHAUST combos are applied with no room-number check.
                        this.addCombosForEnumsCentralExhaust(grid);
                    }
			    } catch (Exception exc) {
                    // A DataValidatingException, thrown directly or as the inner exception, is
                    // shown translated. Anything else is logged with its stack trace and shown in
                    // an error box.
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
            // Only data rows are visited. Null cell values are skipped, and enum cells get a
            // viewer when read-only or a combo editor otherwise.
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
        /// Pairs each enum value with the text that coh.getEnumText returns for its name plus
        /// _CENTRAL_EXHAUST. For ANALOG_OUTPUT_TYPE only names from the listed eight are kept;
        /// other enum types keep every name, in Enum.GetNames order. Example: NONE yields the key
        /// ANALOG_OUTPUT_TYPE.NONE with the text for NONE_CENTRAL_EXHAUST.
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
                        // ANALOG_OUTPUT_TYPE names outside the listed ones get no entry, so a cell
                        // holding one has no matching item.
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
        /// ANALOG_OUTPUT_TYPE cells use the filtered _CENTRAL_EXHAUST list for both controls, and
        /// other enum types use coh's general list. The editor and the viewer each get their own
        /// freshly built list.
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
            // A committed selection ends the current row's edit immediately through the handler
            // below.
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
            // The viewer combo joins the grid's controls and is moved to (-1000, -1000), outside
            // the visible area.
            cell.ParentGrid.GridControl.Controls.Add(viewer);
            viewer.Location = new System.Drawing.Point(-1000, -1000);

            cell.CellEditor = editor;
            cell.CellViewer = viewer;
        }

        /// <summary>
        /// Read-only cells use this class's builder for every enum type, so they always show
        /// _CENTRAL_EXHAUST texts.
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
        /// Acts on grid1's current row, not on the grid passed to buildGrid. An insertion or data
        /// row being edited has its edit ended, and errors are reported as in buildGrid.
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

        #endregion
	}
}
