/*
 * Rebuilds an input/output grid and filters its rows to the chosen exit type or sub-type. When
 * ignoreParameters is set, the control's own current fields and the view's dedicated grid replace
 * the arguments. Most views run under a global IO lock and a lock on the control. They bind a list
 * held by entityHolder, build columns and the menu between _beginInit and _endInit, and hide
 * non-matching rows. They then apply column order, saved user settings, column hiding and a
 * LogicIOId sort. The ALL view fetches its list through coh first, and the digital filling views
 * delegate to buildGridHelper. Users without write access get a read-only grid, and exceptions are
 * reported, not rethrown.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Xceed.Grid;
using Xceed.Grid.Collections;
using Xceed.Grid.Editors;

using Lanrarex.Ixvario.UI.Util;
using Lanrarex.Ixvario.UI.Grid;
using Lanrarex.Ixvario.UI.Data;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;


namespace Lanrarex.Ixvario.UI.Function
{
   public partial class InputOutputCC : SuperCC
   {
      /// <summary>
      /// Apart from grid and currentViewType, each argument is a filter value that one or a few
      /// views read. For example, the SCALE case reads currentScaleComponentType and scaleNo, and
      /// the OUTLET case reads current_OUTLET_INPUT_TYPE. When ignoreParameters is false, the
      /// caller's grid and values are used exactly as passed. The method returns nothing, and
      /// failures surface only as a message box or a log entry.
      /// </summary>
      public void buildGrid(bool ignoreParameters,Grid.Grid grid, IO_SETTINGS_TYPE currentViewType,  PHYSICIO_EXIT_TYPE currentPhysicio_exit_type, SCALE_COMPONENT_TYPE currentScaleComponentType, PIPE_INPUT_OUTPUT current_PIPE_INPUT_OUTPUT,
         OUTLET_INPUT_TYPE current_OUTLET_INPUT_TYPE, MIXSILO_INPUT_TYPE current_MIXSILO_INPUT_TYPE, DF_MIXSILO_INPUT_OUTPUT_TYPE current_DF_MIXSILO_INPUT_OUTPUT_TYPE,
         DELIVERY_PLANT_ONE_INPUT_OUTPUT_TYPE current_DELIVERY_PLANT_ONE_INPUT_OUTPUT_TYPE, DELIVERY_PLANT_TWO_INPUT_OUTPUT_TYPE current_DELIVERY_PLANT_TWO_INPUT_OUTPUT_TYPE,
         DF_SECTION_INPUT_OUTPUT_TYPE current_DF_SECTION_INPUT_OUTPUT_TYPE, DF_SECTIONSILO_INPUT_TYPE current_DF_SECTIONSILO_INPUT_TYPE, DF_DELIVERY_OUTLET_INPUT_OUTPUT_TYPE current_DF_DELIVERY_OUTLET_INPUT_OUTPUT_TYPE, String scaleNo)
      {
         // With ignoreParameters set, every filter argument is overwritten by the control's field
         // of the same name, so the passed values have no effect. scaleNo is not taken here; the
         // SCALE case reads it from multiColumnCombo1. The grid argument is swapped for the view's
         // own grid inside each named case.
         if (ignoreParameters)
         {
            currentViewType = this.currentViewType;
            currentPhysicio_exit_type = this.currentPhysicio_exit_type;
            currentScaleComponentType = this.currentScaleComponentType;
            current_PIPE_INPUT_OUTPUT = this.current_PIPE_INPUT_OUTPUT;
            current_OUTLET_INPUT_TYPE = this.current_OUTLET_INPUT_TYPE;
            current_MIXSILO_INPUT_TYPE = this.current_MIXSILO_INPUT_TYPE;
            current_DF_MIXSILO_INPUT_OUTPUT_TYPE = this.current_DF_MIXSILO_INPUT_OUTPUT_TYPE;
            current_DELIVERY_PLANT_ONE_INPUT_OUTPUT_TYPE = this.current_DELIVERY_PLANT_ONE_INPUT_OUTPUT_TYPE;
            current_DELIVERY_PLANT_TWO_INPUT_OUTPUT_TYPE = this.current_DELIVERY_PLANT_TWO_INPUT_OUTPUT_TYPE;
            current_DF_SECTION_INPUT_OUTPUT_TYPE = this.current_DF_SECTION_INPUT_OUTPUT_TYPE; //digital filling resources
            current_DF_SECTIONSILO_INPUT_TYPE = this.current_DF_SECTIONSILO_INPUT_TYPE;
            current_DF_DELIVERY_OUTLET_INPUT_OUTPUT_TYPE = this.current_DF_DELIVERY_OUTLET_INPUT_OUTPUT_TYPE;

            current_AUGER_INPUT_OUTPUT = current_AUGER_INPUT_OUTPUT;
         }

         // The global IO lock is taken before the lock on this control, and any other path that
         // needs both must take them in the same order to avoid a deadlock. Both locks are held
         // for the whole rebuild. That includes the message boxes shown on failure, so other
         // holders wait until the user closes them.
         lock (IO_Lock.Instance)
         {
            lock (this)
            {
               // Everything in the rebuild sits inside this try, including the final read-only
               // pass. A failure in any view therefore ends in the catch below while both locks
               // are still held, and the lock statements release them afterwards.
               try
               {
                  // Runs before any grid is touched, once per call, for every view including the
                  // default case.
                  doInheritedWork(false);

                  // Assigned only in the ALL case. That is the one view that fetches its data here
                  // instead of binding a list already held in entityHolder.
                  Result res;
                  // Each named case selects and rebuilds exactly one grid. The filter values
                  // decide which rows and columns that grid ends up showing.
                  switch (currentViewType)
                  {
                     // The ALL view shows logical/physical IO rows of the chosen exit type and is
                     // the only view that reloads its list and rewrites names in it. It also sorts
                     // by LogicIOId descending. Column order, settings, column hiding and sorting
                     // still run after a failed or null load, without a new data source.
                     case IO_SETTINGS_TYPE.ALL:
                     {
                        // Only with ignoreParameters is the caller's grid replaced by the ALL
                        // view's own grid. Otherwise the caller's grid is rebuilt as the ALL view.
                        if (ignoreParameters)
                           grid = gridTaskAllInputOutput;

                        // A row still in edit mode is ended first, so rebinding does not start
                        // while an edit is open. A grid with no current row, or with a row not
                        // being edited, skips this step.
                        if (grid.gridControl1.CurrentRow != null && ((CellRow)grid.gridControl1.CurrentRow).IsBeingEdited)
                        {
                           ((CellRow)grid.gridControl1.CurrentRow).EndEdit();
                        }

                        // Detail grid templates are cleared before _beginInit, so none from an
                        // earlier build remain on the grid being rebuilt.
                        grid.gridControl1.DetailGridTemplates.Clear();

                        // Opens the init bracket. Each of the three outcome paths below calls
                        // _endInit exactly once to close it: success, failed result and null
                        // result.
                        grid._beginInit();

                        // setup grid columns
                        setupGridColumns(grid);

                        // Fetches the ALL list fresh on every build of this view, rather than
                        // reading a list already held by entityHolder as the other views do.
                        res = coh.viewIOModulesLogicPhysicIOs();

                        // A null result is only logged, while a non-null failed result is shown to
                        // the user. In both cases the method goes on to order columns, apply
                        // settings and sort.
                        if (res != null)
                        {
                           if (res.Succeed)
                           {
                              // The fetched entity replaces whatever list entityHolder.M_IO_all
                              // held before. The cast throws if the result carries another type,
                              // and that ends the build in the catch below.
                              entityHolder.M_IO_all = (ViewLogicPhysicIOsList_Adv)res.EntityObject;

                              foreach (ViewLogicPhysicIOs vlpo in entityHolder.M_IO_all)
                              {
                                 // Names are replaced by LogicIOId range, with both bounds
                                 // exclusive. For example, 10500 and 20999 fall in a feeding valve
                                 // range, and 13250 and 43001 fall in a scale range. 10000, 11000
                                 // and 12000 match neither and keep the Name they were loaded
                                 // with.
                                 if ((vlpo.LogicIOId > 10000 && vlpo.LogicIOId < 11000) || (vlpo.LogicIOId > 20000 && vlpo.LogicIOId < 21000))
                                 {
                                    // The feeding valve description value is converted with
                                    // ToString and sent with the user's language and the
                                    // FEEDING_VALVE_DESCRIPTION key. The returned text overwrites
                                    // Name in the list itself before binding, so the grid shows
                                    // the replaced name.
                                    vlpo.Name = coh.getConstTextIncludeParameters(vlpo.FeedingValveDescription.ToString(), coh.getUser().Language, "FEEDING_VALVE_DESCRIPTION");
                                 }
                                 else if ((vlpo.LogicIOId > 13000 && vlpo.LogicIOId < 14000) || (vlpo.LogicIOId > 23000 && vlpo.LogicIOId < 24000)
                                    || (vlpo.LogicIOId > 33000 && vlpo.LogicIOId < 34000) || (vlpo.LogicIOId > 43000 && vlpo.LogicIOId < 44000))
                                 {
                                    // Scale rows get their Name the same way from ScaleDescription
                                    // under the SCALE_DESCRIPTION key. The two groups of ranges do
                                    // not overlap, so each id gets at most one rewrite.
                                    vlpo.Name = coh.getConstTextIncludeParameters(vlpo.ScaleDescription.ToString(), coh.getUser().Language, "SCALE_DESCRIPTION");
                                 }
                              }

                              // Binding comes after the renaming loop so the grid reads the
                              // rewritten names, and it happens only when the fetch succeeded.
                              grid._SetDataSource(entityHolder.M_IO_all);

                              // setup grid columns
                              setupGridColumns(grid);

                              // This follows the same order as every other view built in this
                              // method. The menu's language list is assigned first, then
                              // setupContextMenu is called, then _endInit closes the bracket.
                              grid.ContextMenuLanguageAL = getGridContextLanguage();

                              grid.setupContextMenu();

                              // Rows are filtered after _endInit closes the init bracket, working
                              // on the data rows of the newly bound list.
                              grid._endInit();

                              // hide all grid rows first
                              foreach (DataRow dr in grid.gridControl1.DataRows)
                                 dr.Visible = false;

                              // then only show the right exit type
                              lock (grid.gridControl1)
                              {
                                 // Show pass: visibility is set again for every row that has an
                                 // ExitType cell. The earlier hide pass therefore matters only for
                                 // rows without that cell, which stay hidden.
                                 foreach (DataRow dr in grid.gridControl1.DataRows)
                                 {
                                    // The inner loop visits every cell but acts only on the one
                                    // named ExitType, so each row is decided once. The lookup by
                                    // name that follows reads that same cell.
                                    foreach (Cell cell in dr.Cells)
                                    {
                                       if (cell.FieldName == "ExitType")
                                       {
                                          if (dr.Cells["ExitType"] != null)
                                          {
                                             // Unboxing needs the cell to hold a non-null value of
                                             // the enum or its underlying type. A null value
                                             // throws, which ends this build in the catch below.
                                             PHYSICIO_EXIT_TYPE exit_type = (PHYSICIO_EXIT_TYPE)dr.Cells["ExitType"].Value;
                                           
                                             // A row is shown only on an exact match with
                                             // currentPhysicio_exit_type. With analogInput
                                             // selected, an analogInput row is shown and a
                                             // digitalOutput row is hidden.
                                             if (exit_type == currentPhysicio_exit_type)
                                                dr.Visible = true;
                                             else
                                                dr.Visible = false;
                                          }
                                       }
                                    }
                                 }
                              }
                           }
                           else
                           {
                              // The init bracket is closed on this path too, so a failed load does
                              // not leave the grid inside _beginInit.
                              grid._endInit();
                              // A failed result shows its translated error code with an empty
                              // title. No new data source is set, but the steps after this branch
                              // still run.
                              MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                           }
                        }
                        else
                        {
                           // A null result closes the bracket and is only logged; the user sees no
                           // message.
                           grid._endInit();
                           GUI_Logger.Instance.logMessage("InputOutputCC: BuildGrid(): res == null");
                        }

                        // Column order is applied after the row filter, on every outcome of the
                        // load.
                        setColumnOrder(grid);
                        // Each view reads its own saved settings object from the user; here it is
                        // the one for the ALL view.
                        grid._setAllGridSettings(coh.getUser().Guisettings_taskAllInputOutput);

                        // Column hiding follows the saved settings, and only these four exit types
                        // choose a column set. Any other exit type leaves the columns as setup and
                        // the settings left them.
                        if (currentPhysicio_exit_type == PHYSICIO_EXIT_TYPE.digitalInput)
                           hideGridColumns(grid, PHYSICIO_EXIT_TYPE.digitalInput);
                        else if (currentPhysicio_exit_type == PHYSICIO_EXIT_TYPE.digitalOutput)
                           hideGridColumns(grid, PHYSICIO_EXIT_TYPE.digitalOutput);
                        else if (currentPhysicio_exit_type == PHYSICIO_EXIT_TYPE.analogInput)
                           hideGridColumns(grid, PHYSICIO_EXIT_TYPE.analogInput);
                        else if (currentPhysicio_exit_type == PHYSICIO_EXIT_TYPE.FeedValveGroup)
                           hideGridColumns(grid, PHYSICIO_EXIT_TYPE.FeedValveGroup);



                        // update grid info
                        grid.gridControl1.UpdateDetailGrids();
                        // Update and Refresh follow UpdateDetailGrids, once filtering and all
                        // column changes are finished.
                        grid.gridControl1.Update();
                        grid.gridControl1.Refresh();

                        grid.gridControl1.SortedColumns.Clear(); // needed to delete the sorted column stored in overviewmodel
                        // Only the ALL view sorts descending, by setting SortDirection on the
                        // column after clearing. The other views add LogicIOId to SortedColumns
                        // instead.
                        grid.gridControl1.Columns["LogicIOId"].SortDirection = SortDirection.Descending;

                        // Called last, after the sort, so the current cell is restored on the
                        // final row order.
                        grid.RestoreCurrentCell();

                        break;
                     }
                     // Liquid minerals binds the list already in entityHolder without reloading it
                     // and filters rows by exit type as ALL does. Unlike ALL, it makes PhysicIOId
                     // and IoModuleNo editable and sorts through SortedColumns.Add.
                     case IO_SETTINGS_TYPE.LIQUID_MINERALS:
                     {
                        if (ignoreParameters)
                           grid = gridTaskLiquidMinerals;

                        if (grid.gridControl1.CurrentRow != null && ((CellRow)grid.gridControl1.CurrentRow).IsBeingEdited)
                           ((CellRow)grid.gridControl1.CurrentRow).EndEdit();

                        grid.gridControl1.DetailGridTemplates.Clear();

                        grid._beginInit();

                        // M_IO_liquidMinerals_all is bound as held, and no names are rewritten for
                        // this view.
                        grid._SetDataSource(entityHolder.M_IO_liquidMinerals_all);

                        // setup grid columns
                        setupGridColumns(grid);

                        grid.ContextMenuLanguageAL = getGridContextLanguage();

                        grid.setupContextMenu();

                        grid._endInit();

                        // hide all grid rows first
                        foreach (DataRow dr in grid.gridControl1.DataRows)
                           dr.Visible = false;

                        // then only show the right exit type
                        lock (grid.gridControl1)
                        {
                           // This uses the same two-pass filter as ALL. Rows lacking an ExitType
                           // cell stay hidden, and every other row is shown only when its exit
                           // type equals currentPhysicio_exit_type.
                           foreach (DataRow dr in grid.gridControl1.DataRows)
                           {
                              foreach (Cell cell in dr.Cells)
                              {
                                 if (cell.FieldName == "ExitType")
                                 {
                                    if (dr.Cells["ExitType"] != null)
                                    {
                                       PHYSICIO_EXIT_TYPE exit_type = (PHYSICIO_EXIT_TYPE)dr.Cells["ExitType"].Value;

                                       if (exit_type == currentPhysicio_exit_type)
                                          dr.Visible = true;
                                       else
                                          dr.Visible = false;
                                    }
                                 }
                              }
                           }
                        }

                        setColumnOrder(grid);
                        // The view's own saved settings are applied before the exit-type column
                        // hiding below, so the hiding is applied after the saved layout.
                        grid._setAllGridSettings(coh.getUser().Guisettings_taskLiquidMinerals);

                        if (currentPhysicio_exit_type == PHYSICIO_EXIT_TYPE.digitalInput)
                           hideGridColumns(grid, PHYSICIO_EXIT_TYPE.digitalInput);
                        else if (currentPhysicio_exit_type == PHYSICIO_EXIT_TYPE.digitalOutput)
                           hideGridColumns(grid, PHYSICIO_EXIT_TYPE.digitalOutput);
                        else if (currentPhysicio_exit_type == PHYSICIO_EXIT_TYPE.analogInput)
                           hideGridColumns(grid, PHYSICIO_EXIT_TYPE.analogInput);
                        else if (currentPhysicio_exit_type == PHYSICIO_EXIT_TYPE.FeedValveGroup)
                           hideGridColumns(grid, PHYSICIO_EXIT_TYPE.FeedValveGroup);

                        // change readonly on columns to false so we can add a new row...
                        grid._SetColumnReadOnly("PhysicIOId", false);
                        // These editable flags are set after the saved settings. For users without
                        // write access, the read-only pass after the switch overrides them.
                        grid._SetColumnReadOnly("IoModuleNo", false);

                        // update grid info
                        grid.gridControl1.UpdateDetailGrids();
                        grid.gridControl1.Update();
                        grid.gridControl1.Refresh();

                        grid.gridControl1.SortedColumns.Clear(); // needed to delete the sorted column stored in overviewmodel
                        // Added right after Clear, so LogicIOId ends up as the only sorted column.
                        grid.gridControl1.SortedColumns.Add("LogicIOId");

                        grid.RestoreCurrentCell();

                        break;
                     }
                     // Component equipment follows the same shape as liquid minerals with its own
                     // list and settings. It alone also makes Name editable, and it chooses a
                     // column set only for digital input or output.
                     case IO_SETTINGS_TYPE.COMPONENT_EQUIPMENT:
                     {
                        if (ignoreParameters)
                           grid = gridTaskComponentEquip;

                        if (grid.gridControl1.CurrentRow != null && ((CellRow)grid.gridControl1.CurrentRow).IsBeingEdited)
                           ((CellRow)grid.gridControl1.CurrentRow).EndEdit();

                        grid.gridControl1.DetailGridTemplates.Clear();

                        grid._beginInit();

                        // M_IO_equip is bound directly, with no fetch and no renaming.
                        grid._SetDataSource(entityHolder.M_IO_equip);

                        // setup grid columns
                        setupGridColumns(grid);

                        grid.ContextMenuLanguageAL = getGridContextLanguage();

                        grid.setupContextMenu();

                        grid._endInit();

                        // hide all grid rows first
                        foreach (DataRow dr in grid.gridControl1.DataRows)
                           dr.Visible = false;

                        // then only show the right exit type
                        lock (grid.gridControl1)
                        {
                           foreach (DataRow dr in grid.gridControl1.DataRows)
                           {
                              foreach (Cell cell in dr.Cells)
                              {
                                 if (cell.FieldName == "ExitType")
                                 {
                                    if (dr.Cells["ExitType"] != null)
                                    {
                                       PHYSICIO_EXIT_TYPE exit_type = (PHYSICIO_EXIT_TYPE)dr.Cells["ExitType"].Value;
                                    
                                       if (exit_type == currentPhysicio_exit_type)
                                          dr.Visible = true;
                                       else
                                          dr.Visible = false;
                                    }
                                 }
                              }
                           }
                        }

                        setColumnOrder(grid);
                        grid._setAllGridSettings(coh.getUser().Guisettings_taskComponentEquip);

                        // Component equipment handles only the digital input and output column sets, so other
                        // exit types hide no columns.
                        if (currentPhysicio_exit_type == PHYSICIO_EXIT_TYPE.digitalInput)
                           hideGridColumns(grid, PHYSICIO_EXIT_TYPE.digitalInput);
                        else if (currentPhysicio_exit_type == PHYSICIO_EXIT_TYPE.digitalOutput)
                           hideGridColumns(grid, PHYSICIO_EXIT_TYPE.digitalOutput);

                        // change readonly on columns to false so we can add a new row...
                        grid._SetColumnReadOnly("Name", false);
                        // The read-only pass after the switch can undo these three editable flags,
                        // Name included.
                        grid._SetColumnReadOnly("PhysicIOId", false);
                        grid._SetColumnReadOnly("IoModuleNo", false);

                        // update grid info
                        grid.gridControl1.UpdateDetailGrids();
                        grid.gridControl1.Update();
                        grid.gridControl1.Refresh();

                        grid.gridControl1.SortedColumns.Clear(); // needed to delete the sorted column stored in overviewmodel
                        grid.gridControl1.SortedColumns.Add("LogicIOId");

                        grid.RestoreCurrentCell();

                        break;
                     }
                     // Intake of components binds M_IO_intake and filters rows by exit type like
                     // the views above. Its show pass runs without the lock on the grid control
                     // that most of them take.
                     case IO_SETTINGS_TYPE.INTAKE_OF_COMPONENTS:
                     {
                        if (ignoreParameters)
                           grid = gridTaskIntakeOfComp;

                        if (grid.gridControl1.CurrentRow != null && ((CellRow)grid.gridControl1.CurrentRow).IsBeingEdited)
                           ((CellRow)grid.gridControl1.CurrentRow).EndEdit();

                        grid.gridControl1.DetailGridTemplates.Clear();

                        grid._beginInit();

                        // The intake list is bound as held in entityHolder.
                        grid._SetDataSource(entityHolder.M_IO_intake);

                        // setup grid columns
                        setupGridColumns(grid);

                        grid.ContextMenuLanguageAL = getGridContextLanguage();

                        grid.setupContextMenu();

                        grid._endInit();

                        // hide all grid rows first
                        foreach (DataRow dr in grid.gridControl1.DataRows)
                           dr.Visible = false;

                        // then only show the right exit type
                        foreach (DataRow dr in grid.gridControl1.DataRows)
                        {
                           foreach (Cell cell in dr.Cells)
                           {
                              if (cell.FieldName == "ExitType")
                              {
                                 if (dr.Cells["ExitType"] != null)
                                 {
                                    PHYSICIO_EXIT_TYPE exit_type = (PHYSICIO_EXIT_TYPE)dr.Cells["ExitType"].Value;
                                 
                                    if (exit_type == currentPhysicio_exit_type)
                                       dr.Visible = true;
                                    else
                                       dr.Visible = false;
                                 }
                              }
                           }
                        }

                        setColumnOrder(grid);
                        grid._setAllGridSettings(coh.getUser().Guisettings_taskIntakeOfComp);

                        if (currentPhysicio_exit_type == PHYSICIO_EXIT_TYPE.digitalInput)
                           hideGridColumns(grid, PHYSICIO_EXIT_TYPE.digitalInput);
                        else if (currentPhysicio_exit_type == PHYSICIO_EXIT_TYPE.digitalOutput)
                           hideGridColumns(grid, PHYSICIO_EXIT_TYPE.digitalOutput);
                        else if (currentPhysicio_exit_type == PHYSICIO_EXIT_TYPE.analogInput)
                           hideGridColumns(grid, PHYSICIO_EXIT_TYPE.analogInput);
                        else if (currentPhysicio_exit_type == PHYSICIO_EXIT_TYPE.FeedValveGroup)
                           hideGridColumns(grid, PHYSICIO_EXIT_TYPE.FeedValveGroup);

                        // change readonly on columns to false so we can add a new row...
                        grid._SetColumnReadOnly("PhysicIOId", false);
                        grid._SetColumnReadOnly("IoModuleNo", false);

                        // update grid info
                        grid.gridControl1.UpdateDetailGrids();
                        grid.gridControl1.Update();
                        grid.gridControl1.Refresh();

                        grid.gridControl1.SortedColumns.Clear(); // needed to delete the sorted column stored in overviewmodel
                        grid.gridControl1.SortedColumns.Add("LogicIOId");

                        grid.RestoreCurrentCell();

                        break;
                     }
                     // Preparation of components binds M_IO_prep and hides the digital output
                     // column set once, right after _endInit and before the row filter and saved
                     // settings. A second hide call after the settings then uses the current exit
                     // type.
                     case IO_SETTINGS_TYPE.PREPARATION_OF_COMPONENTS:
                     {
                        if (ignoreParameters)
                           grid = gridTaskPrepOfComp;

                        if (grid.gridControl1.CurrentRow != null && ((CellRow)grid.gridControl1.CurrentRow).IsBeingEdited)
                           ((CellRow)grid.gridControl1.CurrentRow).EndEdit();

                        grid.gridControl1.DetailGridTemplates.Clear();

                        grid._beginInit();

                        // The preparation list is bound as held in entityHolder.
                        grid._SetDataSource(entityHolder.M_IO_prep);

                        // setup grid columns
                        setupGridColumns(grid);

                        grid.ContextMenuLanguageAL = getGridContextLanguage();

                        grid.setupContextMenu();

                        grid._endInit();

                        hideGridColumns(grid, PHYSICIO_EXIT_TYPE.digitalOutput);

                        // hide all grid rows first
                        foreach (DataRow dr in grid.gridControl1.DataRows)
                           dr.Visible = false;

                        // then only show the right exit type
                        lock (grid.gridControl1)
                        {
                           foreach (DataRow dr in grid.gridControl1.DataRows)
                           {
                              foreach (Cell cell in dr.Cells)
                              {
                                 if (cell.FieldName == "ExitType")
                                 {
                                    if (dr.Cells["ExitType"] != null)
                                    {
                                       PHYSICIO_EXIT_TYPE exit_type = (PHYSICIO_EXIT_TYPE)dr.Cells["ExitType"].Value;
                                    
                                       if (exit_type == currentPhysicio_exit_type)
                                          dr.Visible = true;
                                       else
                                          dr.Visible = false;
                                    }
                                 }
                              }
                           }
                        }

                        setColumnOrder(grid);
                        grid._setAllGridSettings(coh.getUser().Guisettings_taskPrepOfComp);

                        if (currentPhysicio_exit_type == PHYSICIO_EXIT_TYPE.digitalInput)
                           hideGridColumns(grid, PHYSICIO_EXIT_TYPE.digitalInput);
                        else if (currentPhysicio_exit_type == PHYSICIO_EXIT_TYPE.digitalOutput)
                           hideGridColumns(grid, PHYSICIO_EXIT_TYPE.digitalOutput);
                        else if (currentPhysicio_exit_type == PHYSICIO_EXIT_TYPE.analogInput)
                           hideGridColumns(grid, PHYSICIO_EXIT_TYPE.analogInput);
                        else if (currentPhysicio_exit_type == PHYSICIO_EXIT_TYPE.FeedValveGroup)
                           hideGridColumns(grid, PHYSICIO_EXIT_TYPE.FeedValveGroup);

                        // change readonly on columns to false so we can add a new row...
                        grid._SetColumnReadOnly("PhysicIOId", false);
                        grid._SetColumnReadOnly("IoModuleNo", false);

                        // update grid info
                        grid.gridControl1.UpdateDetailGrids();
                        grid.gridControl1.Update();
                        grid.gridControl1.Refresh();

                        grid.gridControl1.SortedColumns.Clear(); // needed to delete the sorted column stored in overviewmodel
                        grid.gridControl1.SortedColumns.Add("LogicIOId");

                        grid.RestoreCurrentCell();

                        break;
                     }
                     // The pipe view decides rows by their PipeInputOutput value rather than by
                     // ExitType. The exit type it computes below only chooses the column set.
                     case IO_SETTINGS_TYPE.PIPE_CIRCUITS_VALVES:
                     {
                        if (ignoreParameters)
                           grid = gridTaskPipeCircuits;

                        if (grid.gridControl1.CurrentRow != null && ((CellRow)grid.gridControl1.CurrentRow).IsBeingEdited)
                           ((CellRow)grid.gridControl1.CurrentRow).EndEdit();

                        // The pipe view derives its exit type from the selected pipe sub-type, so
                        // any passed-in exit type is overwritten. Water output for component
                        // preparation uses the digitalInput column set and everything else uses digitalOutput.
                        if (current_PIPE_INPUT_OUTPUT == PIPE_INPUT_OUTPUT.OUTPUT_WATER_PREPARATION_OF_COMPONENTS)
                           currentPhysicio_exit_type = PHYSICIO_EXIT_TYPE.digitalInput;
                        else
                          currentPhysicio_exit_type = PHYSICIO_EXIT_TYPE.digitalOutput;

                        // Templates are cleared only after the exit type has been derived. Neither
                        // step depends on the other.
                        grid.gridControl1.DetailGridTemplates.Clear();

                        grid._beginInit();

                        // M_IO_pipe is bound after the exit type has been derived, but only
                        // hideGridColumns further down uses that derived value.
                        grid._SetDataSource(entityHolder.M_IO_pipe);

                        // setup grid columns
                        setupGridColumns(grid);

                        grid.ContextMenuLanguageAL = getGridContextLanguage();

                        grid.setupContextMenu();
                        grid._endInit();
                        // hide all grid rows first
                        foreach (DataRow dr in grid.gridControl1.DataRows)
                           dr.Visible = false;

                        // then only show the right type
                        foreach (DataRow dr in grid.gridControl1.DataRows)
                        {
                           // Rows are hidden first and then decided one by one. A row without a
                           // PipeInputOutput cell stays hidden.
                           foreach (Cell cell in dr.Cells)
                           {
                              if (cell.FieldName == "PipeInputOutput")
                              {
                                 if (dr.Cells["PipeInputOutput"] != null)
                                 {
                                    // Unboxing a null PipeInputOutput value throws and ends the
                                    // build in the catch.
                                    PIPE_INPUT_OUTPUT pipe_type = (PIPE_INPUT_OUTPUT)dr.Cells["PipeInputOutput"].Value;

                                    // A row is shown when its pipe type equals
                                    // current_PIPE_INPUT_OUTPUT and is one of the nine types
                                    // tested here. With INPUT_FOOD selected, an INPUT_FOOD row
                                    // shows and an OUTPUT_MIXING_SILO row hides. A row with a pipe
                                    // type outside the nine hides even if it equals the selection.
                                    if (pipe_type == PIPE_INPUT_OUTPUT.OUTPUT_WATER_PREPARATION_OF_COMPONENTS)
                                    {
                                       if (current_PIPE_INPUT_OUTPUT == PIPE_INPUT_OUTPUT.OUTPUT_WATER_PREPARATION_OF_COMPONENTS)
                                          dr.Visible = true;
                                       else
                                          dr.Visible = false;
                                    }
                                    else if (pipe_type == PIPE_INPUT_OUTPUT.OUTPUT_WATER_INTAKE_OF_COMPONENTS)
                                    {
                                       if (current_PIPE_INPUT_OUTPUT == PIPE_INPUT_OUTPUT.OUTPUT_WATER_INTAKE_OF_COMPONENTS)
                                          dr.Visible = true;
                                       else
                                          dr.Visible = false;
                                    }
                                    else if (pipe_type == PIPE_INPUT_OUTPUT.INPUT_SECTION)
                                    {
                                       if (current_PIPE_INPUT_OUTPUT == PIPE_INPUT_OUTPUT.INPUT_SECTION)
                                          dr.Visible = true;
                                       else
                                          dr.Visible = false;
                                    }
                                    else if (pipe_type == PIPE_INPUT_OUTPUT.OUTPUT_WATER_ONLY_TOUCH)
                                    {
                                       if (current_PIPE_INPUT_OUTPUT == PIPE_INPUT_OUTPUT.OUTPUT_WATER_ONLY_TOUCH)
                                          dr.Visible = true;
                                       else
                                          dr.Visible = false;
                                    }
                                    else if (pipe_type == PIPE_INPUT_OUTPUT.INPUT_ASSISTANT_SEMI_AUTOMATIC)
                                    {
                                       if (current_PIPE_INPUT_OUTPUT == PIPE_INPUT_OUTPUT.INPUT_ASSISTANT_SEMI_AUTOMATIC)
                                          dr.Visible = true;
                                       else
                                          dr.Visible = false;
                                    }
                                    else if (pipe_type == PIPE_INPUT_OUTPUT.INPUT_DIRECT_SIEMENS_GROUP)
                                    {
                                       if (current_PIPE_INPUT_OUTPUT == PIPE_INPUT_OUTPUT.INPUT_DIRECT_SIEMENS_GROUP)
                                          dr.Visible = true;
                                       else
                                          dr.Visible = false;
                                    }
                                    else if (pipe_type == PIPE_INPUT_OUTPUT.INPUT_FOOD)
                                    {
                                       if (current_PIPE_INPUT_OUTPUT == PIPE_INPUT_OUTPUT.INPUT_FOOD)
                                          dr.Visible = true;
                                       else
                                          dr.Visible = false;
                                    }
                                    else if (pipe_type == PIPE_INPUT_OUTPUT.OUTPUT_MIXING_SILO)
                                    {
                                       if (current_PIPE_INPUT_OUTPUT == PIPE_INPUT_OUTPUT.OUTPUT_MIXING_SILO)
                                          dr.Visible = true;
                                       else
                                          dr.Visible = false;
                                    }
                                    else if (pipe_type == PIPE_INPUT_OUTPUT.INPUT_OUTLET)
                                    {
                                       if (current_PIPE_INPUT_OUTPUT == PIPE_INPUT_OUTPUT.INPUT_OUTLET)
                                          dr.Visible = true;
                                       else
                                          dr.Visible = false;
                                    }
                                    else
                                       dr.Visible = false;
                                 }
                              }
                           }
                        }

                        setColumnOrder(grid);
                        // The pipe view's own saved settings are applied before its column hiding,
                        // as in the other views.
                        grid._setAllGridSettings(coh.getUser().Guisettings_taskPipeCircuits);
                        // The derived exit type is passed on directly, without the if-chain other
                        // views use to limit which types choose a column set.
                        hideGridColumns(grid, currentPhysicio_exit_type);

                        grid._SetColumnReadOnly("PhysicIOId", false);
                        grid._SetColumnReadOnly("IoModuleNo", false);

                        // update grid info
                        grid.gridControl1.UpdateDetailGrids();
                        grid.gridControl1.Update();
                        grid.gridControl1.Refresh();

                        grid.gridControl1.SortedColumns.Clear(); // needed to delete the sorted column stored in overviewmodel
                        grid.gridControl1.SortedColumns.Add("LogicIOId");

                        grid.RestoreCurrentCell();

                        break;
                     }
                     // Light in piggery binds M_IO_light and applies no row filter after binding.
                     // currentPhysicio_exit_type is not read in this case, and the digital output
                     // column set is hidden whatever was passed.
                     case IO_SETTINGS_TYPE.LIGHT_IN_PIGGERY:
                     {
                        if (ignoreParameters)
                           grid = gridTaskLight;

                        if (grid.gridControl1.CurrentRow != null && ((CellRow)grid.gridControl1.CurrentRow).IsBeingEdited)
                           ((CellRow)grid.gridControl1.CurrentRow).EndEdit();

                        // hide all grid rows first
                        foreach (DataRow dr in grid.gridControl1.DataRows)
                           dr.Visible = false;

                        // The hide loop above runs on the rows present before the data source is
                        // replaced. No visibility is set on the rows of the newly bound list.
                        grid.gridControl1.DetailGridTemplates.Clear();

                        grid._beginInit();

                        grid._SetDataSource(entityHolder.M_IO_light);

                        // setup grid columns
                        setupGridColumns(grid);

                        grid.ContextMenuLanguageAL = getGridContextLanguage();

                        grid.setupContextMenu();

                        grid._endInit();

                        setColumnOrder(grid);
                        grid._setAllGridSettings(coh.getUser().Guisettings_taskLight);

                        // Fixed column set for this view, independent of any filter argument.
                        hideGridColumns(grid, PHYSICIO_EXIT_TYPE.digitalOutput);

                        grid._SetColumnReadOnly("PhysicIOId", false);
                        grid._SetColumnReadOnly("IoModuleNo", false);

                        // update grid info
                        grid.gridControl1.UpdateDetailGrids();
                        grid.gridControl1.Update();
                        grid.gridControl1.Refresh();

                        grid.gridControl1.SortedColumns.Clear(); // needed to delete the sorted column stored in overviewmodel
                        grid.gridControl1.SortedColumns.Add("LogicIOId");

                        grid.RestoreCurrentCell();

                        break;
                     }
                     // Silo follows the light view's shape with M_IO_silo and its own settings. It
                     // hides the digital input column set instead, again whatever exit type was
                     // passed.
                     case IO_SETTINGS_TYPE.SILO:
                     {
                        if (ignoreParameters)
                           grid = gridTaskSilo;

                        if (grid.gridControl1.CurrentRow != null && ((CellRow)grid.gridControl1.CurrentRow).IsBeingEdited)
                           ((CellRow)grid.gridControl1.CurrentRow).EndEdit();

                        // hide all grid rows first
                        foreach (DataRow dr in grid.gridControl1.DataRows)
                           dr.Visible = false;

                        grid.gridControl1.DetailGridTemplates.Clear();

                        grid._beginInit();

                        grid._SetDataSource(entityHolder.M_IO_silo);

                        // setup grid columns
                        setupGridColumns(grid);

                        grid.ContextMenuLanguageAL = getGridContextLanguage();

                        grid.setupContextMenu();

                        grid._endInit();

                        setColumnOrder(grid);
                        grid._setAllGridSettings(coh.getUser().Guisettings_taskSilo);

                        // Fixed digital input column set, chosen without reading
                        // currentPhysicio_exit_type.
                        hideGridColumns(grid, PHYSICIO_EXIT_TYPE.digitalInput);

                        grid._SetColumnReadOnly("PhysicIOId", false);
                        grid._SetColumnReadOnly("IoModuleNo", false);

                        // update grid info
                        grid.gridControl1.UpdateDetailGrids();
                        grid.gridControl1.Update();
                        grid.gridControl1.Refresh();

                        grid.gridControl1.SortedColumns.Clear(); // needed to delete the sorted column stored in overviewmodel
                        grid.gridControl1.SortedColumns.Add("LogicIOId");

                        grid.RestoreCurrentCell();

                        break;
                     }
                     // Feed valve groups binds M_IO_feedingvalves and filters by exit type under a
                     // lock on the grid control. Like ALL, it chooses among four column sets by
                     // exit type.
                     case IO_SETTINGS_TYPE.FEED_VALVE_GROUPS:
                     {
                        if (ignoreParameters)
                           grid = gridTaskFeedingvalve;

                        if (grid.gridControl1.CurrentRow != null && ((CellRow)grid.gridControl1.CurrentRow).IsBeingEdited)
                           ((CellRow)grid.gridControl1.CurrentRow).EndEdit();

                        grid.gridControl1.DetailGridTemplates.Clear();

                        grid._beginInit();

                        // The feed valve list is bound as held in entityHolder.
                        grid._SetDataSource(entityHolder.M_IO_feedingvalves);

                        // setup grid columns
                        setupGridColumns(grid);

                        grid.ContextMenuLanguageAL = getGridContextLanguage();

                        grid.setupContextMenu();

                        grid._endInit();

                        // hide all grid rows first
                        foreach (DataRow dr in grid.gridControl1.DataRows)
                           dr.Visible = false;

                        // then only show the right exit type
                        lock (grid.gridControl1)
                        {
                           foreach (DataRow dr in grid.gridControl1.DataRows)
                           {
                              foreach (Cell cell in dr.Cells)
                              {
                                 if (cell.FieldName == "ExitType")
                                 {
                                    if (dr.Cells["ExitType"] != null)
                                    {
                                       PHYSICIO_EXIT_TYPE exit_type = (PHYSICIO_EXIT_TYPE)dr.Cells["ExitType"].Value;
                                    
                                       if (exit_type == currentPhysicio_exit_type)
                                          dr.Visible = true;
                                       else
                                          dr.Visible = false;
                                    }
                                 }
                              }
                           }
                        }

                        setColumnOrder(grid);
                        grid._setAllGridSettings(coh.getUser().Guisettings_taskFeedingvalve);

                        if (currentPhysicio_exit_type == PHYSICIO_EXIT_TYPE.digitalInput)
                           hideGridColumns(grid, PHYSICIO_EXIT_TYPE.digitalInput);
                        else if (currentPhysicio_exit_type == PHYSICIO_EXIT_TYPE.digitalOutput)
                           hideGridColumns(grid, PHYSICIO_EXIT_TYPE.digitalOutput);
                        else if (currentPhysicio_exit_type == PHYSICIO_EXIT_TYPE.analogInput)
                           hideGridColumns(grid, PHYSICIO_EXIT_TYPE.analogInput);
                        else if (currentPhysicio_exit_type == PHYSICIO_EXIT_TYPE.FeedValveGroup)
                           hideGridColumns(grid, PHYSICIO_EXIT_TYPE.FeedValveGroup);

                        // change readonly on columns to false so we can add a new row...
                        grid._SetColumnReadOnly("PhysicIOId", false);
                        grid._SetColumnReadOnly("IoModuleNo", false);

                        // update grid info
                        grid.gridControl1.UpdateDetailGrids();
                        grid.gridControl1.Update();
                        grid.gridControl1.Refresh();

                        grid.gridControl1.SortedColumns.Clear(); // needed to delete the sorted column stored in overviewmodel
                        grid.gridControl1.SortedColumns.Add("LogicIOId");

                        grid.RestoreCurrentCell();

                        break;
                     }
                     // The scale view filters rows by scale component type and scale number
                     // instead of exit type. It makes five scale columns visible and does all its
                     // grid work while holding the scale list's lock.
                     case IO_SETTINGS_TYPE.SCALE:
                     {
                        if (ignoreParameters)
                        {
                           grid = gridTaskScales;
                           // With ignoreParameters set, the scale number comes from the combo
                           // box's current value, trimmed. A null value throws here and ends the
                           // build in the catch.
                           scaleNo = multiColumnCombo1.Value.ToString().Trim();
                        }

                        if (grid.gridControl1.CurrentRow != null && ((CellRow)grid.gridControl1.CurrentRow).IsBeingEdited)
                           ((CellRow)grid.gridControl1.CurrentRow).EndEdit();

                        // A third lock, taken after IO_Lock and this control, holds the scale
                        // list's monitor while the list is bound, filtered and sorted. Any other
                        // path that takes these locks together must keep the same order.
                        lock (entityHolder.M_IO_scales)
                        {
                           grid.gridControl1.DetailGridTemplates.Clear();

                           grid._beginInit();

                           // M_IO_scales is bound inside its own lock.
                           grid._SetDataSource(entityHolder.M_IO_scales);

                           // setup grid columns
                           setupGridColumns(grid);

                           // make scale description visible
                           grid._SetColumnVisible("ScaleDescription", true);
                           // These scale columns are made visible after setupGridColumns and
                           // before _endInit. Name is made visible later, after the saved settings
                           // and column hiding.
                           grid._SetColumnVisible("ScaleDescriptionStr", true);
                           grid._SetColumnVisible("ScaleComponentTypeStr", true);
                           grid._SetColumnVisible("ScaleComponentType", true);
                           grid._SetColumnVisible("ScaleID", true);

                           grid.ContextMenuLanguageAL = getGridContextLanguage();

                           grid.setupContextMenu();

                           // Closes the init bracket before any row is filtered, as the other
                           // views do.
                           grid._endInit();

                           // hide all rows first
                           foreach (DataRow dr in grid.gridControl1.DataRows)
                              dr.Visible = false;

                           // then only show the right rows (component type AND scaleNo)
                           foreach (DataRow dr in grid.gridControl1.DataRows)
                           {
                              foreach (Cell cell in dr.Cells)
                              {
                                 if (cell.FieldName == "ScaleComponentType")
                                 {
                                    // A row is decided only when both its ScaleComponentType and
                                    // ScaleID cells exist; a row missing either stays hidden.
                                    if (dr.Cells["ScaleComponentType"] != null && dr.Cells["ScaleID"] != null)
                                    {
                                       // ScaleID is compared with scaleNo as an exact,
                                       // case-sensitive string. With scaleNo "3" and a matching
                                       // component type, a ScaleID of 3 gives "3" and shows, while
                                       // 13 gives "13" and hides. Only scaleNo is trimmed; the row
                                       // value is not.
                                       string ScaleID = dr.Cells["ScaleID"].Value.ToString();

                                       SCALE_COMPONENT_TYPE scaleComponentType = (SCALE_COMPONENT_TYPE)dr.Cells["ScaleComponentType"].Value;

                                       // Both conditions must hold. A row of the right scale but
                                       // another component type stays hidden.
                                       if (scaleComponentType == currentScaleComponentType && ScaleID == scaleNo)
                                          dr.Visible = true;
                                       else
                                          dr.Visible = false;
                                    }
                                 }
                              }
                           }

                           setColumnOrder(grid);
                           // The scale settings are applied inside the list lock, before column
                           // hiding and before Name is made visible, so those later steps act on
                           // the saved layout.
                           grid._setAllGridSettings(coh.getUser().Guisettings_taskScales);

                           // The scale view maps each component type onto an exit type's column
                           // set to choose which columns to hide: each signal kind takes the exit type
                           // of the same kind, and Scale takes FeedValveGroup.
                           if (currentScaleComponentType == SCALE_COMPONENT_TYPE.digitalInput)
                              hideGridColumns(grid, PHYSICIO_EXIT_TYPE.digitalInput);
                           else if (currentScaleComponentType == SCALE_COMPONENT_TYPE.digitalOutput)
                              hideGridColumns(grid, PHYSICIO_EXIT_TYPE.digitalOutput);
                           else if (currentScaleComponentType == SCALE_COMPONENT_TYPE.analogInput)
                              hideGridColumns(grid, PHYSICIO_EXIT_TYPE.analogInput);
                           else if (currentScaleComponentType == SCALE_COMPONENT_TYPE.Scale)
                              hideGridColumns(grid, PHYSICIO_EXIT_TYPE.FeedValveGroup);

                           // make description visible in ALL
                           grid._SetColumnVisible("Name", true);

                           // change readonly on columns to false so we can add a new row...
                           grid._SetColumnReadOnly("PhysicIOId", false);
                           // These flags stay editable only if the read-only pass after the switch
                           // does not apply.
                           grid._SetColumnReadOnly("IoModuleNo", false);

                           // update grid info
                           grid.gridControl1.UpdateDetailGrids();
                           grid.gridControl1.Update();
                           grid.gridControl1.Refresh();

                           grid.gridControl1.SortedColumns.Clear(); // needed to delete the sorted column stored in overviewmodel
                           grid.gridControl1.SortedColumns.Add("LogicIOId");

                           grid.RestoreCurrentCell();
                        }

                        break;
                     }
                     // Section water binds M_IO_SectionWater and applies no row filter after
                     // binding. It hides the digital input column set whatever exit type was
                     // passed.
                     case IO_SETTINGS_TYPE.SECTION_WATER:
                     {
                        if (ignoreParameters)
                           grid = gridTaskSectionWater;

                        if (grid.gridControl1.CurrentRow != null && ((CellRow)grid.gridControl1.CurrentRow).IsBeingEdited)
                           ((CellRow)grid.gridControl1.CurrentRow).EndEdit();

                        // hide all grid rows first
                        foreach (DataRow dr in grid.gridControl1.DataRows)
                           dr.Visible = false;

                        grid.gridControl1.DetailGridTemplates.Clear();

                        grid._beginInit();

                        grid._SetDataSource(entityHolder.M_IO_SectionWater);

                        // setup grid columns
                        setupGridColumns(grid);

                        grid.ContextMenuLanguageAL = getGridContextLanguage();

                        grid.setupContextMenu();

                        grid._endInit();

                        setColumnOrder(grid);
                        grid._setAllGridSettings(coh.getUser().Guisettings_taskSectionWater);

                        hideGridColumns(grid, PHYSICIO_EXIT_TYPE.digitalInput);

                        grid._SetColumnReadOnly("PhysicIOId", false);
                        grid._SetColumnReadOnly("IoModuleNo", false);

                        // update grid info
                        grid.gridControl1.UpdateDetailGrids();
                        grid.gridControl1.Update();
                        grid.gridControl1.Refresh();

                        grid.gridControl1.SortedColumns.Clear(); // needed to delete the sorted column stored in overviewmodel
                        grid.gridControl1.SortedColumns.Add("LogicIOId");

                        grid.RestoreCurrentCell();

                        break;
                     }
                     // Section temperature has the same shape with M_IO_SectionTemperature, but
                     // hides the analog input column set.
                     case IO_SETTINGS_TYPE.SECTION_TEMPERATURE:
                     {
                        if (ignoreParameters)
                           grid = gridTaskSectionTemperature;

                        if (grid.gridControl1.CurrentRow != null && ((CellRow)grid.gridControl1.CurrentRow).IsBeingEdited)
                           ((CellRow)grid.gridControl1.CurrentRow).EndEdit();

                        // hide all grid rows first
                        foreach (DataRow dr in grid.gridControl1.DataRows)
                           dr.Visible = false;

                        grid.gridControl1.DetailGridTemplates.Clear();

                        grid._beginInit();

                        grid._SetDataSource(entityHolder.M_IO_SectionTemperature);

                        // setup grid columns
                        setupGridColumns(grid);

                        grid.ContextMenuLanguageAL = getGridContextLanguage();

                        grid.setupContextMenu();

                        grid._endInit();

                        setColumnOrder(grid);
                        grid._setAllGridSettings(coh.getUser().Guisettings_taskSectionTemperature);

                        hideGridColumns(grid, PHYSICIO_EXIT_TYPE.analogInput);

                        grid._SetColumnReadOnly("PhysicIOId", false);
                        grid._SetColumnReadOnly("IoModuleNo", false);

                        // update grid info
                        grid.gridControl1.UpdateDetailGrids();
                        grid.gridControl1.Update();
                        grid.gridControl1.Refresh();

                        grid.gridControl1.SortedColumns.Clear(); // needed to delete the sorted column stored in overviewmodel
                        grid.gridControl1.SortedColumns.Add("LogicIOId");

                        grid.RestoreCurrentCell();

                        break;
                     }
                     // Outlet rows are narrowed by exit type and by outlet input type. Only
                     // digital input and digital output choose a column set.
                     case IO_SETTINGS_TYPE.OUTLET:
                     {
                        if (ignoreParameters)
                           grid = gridTaskOutlet;

                        if (grid.gridControl1.CurrentRow != null && ((CellRow)grid.gridControl1.CurrentRow).IsBeingEdited)                        
                           ((CellRow)grid.gridControl1.CurrentRow).EndEdit();
                     
                        // hide all grid rows first
                        foreach (DataRow dr in grid.gridControl1.DataRows)
                           dr.Visible = false;

                        grid.gridControl1.DetailGridTemplates.Clear();

                        grid._beginInit();

                        grid._SetDataSource(entityHolder.M_IO_Outlet);

                        // setup grid columns
                        setupGridColumns(grid);

                        grid.ContextMenuLanguageAL = getGridContextLanguage();

                        grid.setupContextMenu();

                        grid._endInit();

                        // A row can be hidden by its exit type cell and again by its outlet input
                        // type cell, and either check alone is enough to hide it.
                        lock (grid.gridControl1)
                        {
                           foreach (DataRow dr in grid.gridControl1.DataRows)
                           {
                              foreach (Cell cell in dr.Cells)
                              {
                                 if (cell.FieldName == "ExitType")
                                 {
                                    if (dr.Cells["ExitType"] != null)
                                    {
                                       PHYSICIO_EXIT_TYPE exit_type = (PHYSICIO_EXIT_TYPE)dr.Cells["ExitType"].Value;
                                    
                                       // Example: with digitalInput and outlet input type A
                                       // selected, a digitalOutput row hides on its exit type. A
                                       // digitalInput row of type B hides on its outlet type. A
                                       // digitalInput row of type A keeps the visibility it had
                                       // after binding.
                                       if (exit_type != currentPhysicio_exit_type)
                                          dr.Visible = false;
                                    }
                                 }

                                 // Outlet rows are filtered only by hiding. A row that failed an
                                 // earlier check stays hidden, because nothing here sets Visible
                                 // back to true. The outlet input type check applies only while
                                 // the exit type is digitalInput.
                                 if (currentPhysicio_exit_type == PHYSICIO_EXIT_TYPE.digitalInput && cell.FieldName == "OutletInputType")
                                 {
                                    if (dr.Cells["OutletInputType"] != null)
                                    {
                                       OUTLET_INPUT_TYPE outlet_input_type = (OUTLET_INPUT_TYPE)dr.Cells["OutletInputType"].Value;
                                       if (current_OUTLET_INPUT_TYPE != outlet_input_type)
                                          dr.Visible = false;
                                    }
                                 }
                              }
                           }
                        }

                        setColumnOrder(grid);
                        grid._setAllGridSettings(coh.getUser().Guisettings_taskOutlet);

                        // Any other exit type leaves the saved column layout unchanged.
                        if (currentPhysicio_exit_type == PHYSICIO_EXIT_TYPE.digitalInput)
                           hideGridColumns(grid, PHYSICIO_EXIT_TYPE.digitalInput);
                        else if (currentPhysicio_exit_type == PHYSICIO_EXIT_TYPE.digitalOutput)
                           hideGridColumns(grid, PHYSICIO_EXIT_TYPE.digitalOutput);

                        grid._SetColumnReadOnly("PhysicIOId", false);
                        grid._SetColumnReadOnly("IoModuleNo", false);

                        grid.gridControl1.SortedColumns.Clear(); // needed to delete the sorted column stored in overviewmodel
                        grid.gridControl1.SortedColumns.Add("LogicIOId");

                        grid.RestoreCurrentCell();

                        break;
                     }
                     // Augers follow the outlet pattern with M_IO_Auger. After binding, rows are
                     // only hidden, by exit type and by pipe input/output value.
                     case IO_SETTINGS_TYPE.AUGER:
                     {
                        if (ignoreParameters)
                           grid = gridTaskAuger;

                        if (grid.gridControl1.CurrentRow != null && ((CellRow)grid.gridControl1.CurrentRow).IsBeingEdited)
                           ((CellRow)grid.gridControl1.CurrentRow).EndEdit();

                        // hide all grid rows first
                        foreach (DataRow dr in grid.gridControl1.DataRows)
                           dr.Visible = false;

                        grid.gridControl1.DetailGridTemplates.Clear();

                        grid._beginInit();

                        // The auger list is bound as held in entityHolder.
                        grid._SetDataSource(entityHolder.M_IO_Auger);

                        // setup grid columns
                        setupGridColumns(grid);

                        grid.ContextMenuLanguageAL = getGridContextLanguage();

                        grid.setupContextMenu();

                        grid._endInit();

                        lock (grid.gridControl1)
                        {
                           foreach (DataRow dr in grid.gridControl1.DataRows)
                           {
                              foreach (Cell cell in dr.Cells)
                              {
                                 if (cell.FieldName == "ExitType")
                                 {
                                    if (dr.Cells["ExitType"] != null)
                                    {
                                       PHYSICIO_EXIT_TYPE exit_type = (PHYSICIO_EXIT_TYPE)dr.Cells["ExitType"].Value;
                                    
                                       if (exit_type != currentPhysicio_exit_type)
                                          dr.Visible = false;
                                    }
                                 }

                                 // For augers, the pipe input/output value is compared with the
                                 // auger field, not with the current pipe parameter. The check
                                 // applies only while the exit type is digitalInput.
                                 if (currentPhysicio_exit_type == PHYSICIO_EXIT_TYPE.digitalInput && cell.FieldName == "PipeInputOutput")
                                 {
                                    if (dr.Cells["PipeInputOutput"] != null)
                                    {
                                       // The cell is read as PIPE_INPUT_OUTPUT, the same enum the
                                       // pipe view filters on. A null value throws into the catch.
                                       PIPE_INPUT_OUTPUT pipe_input_output = (PIPE_INPUT_OUTPUT)dr.Cells["PipeInputOutput"].Value;
                                       if (current_AUGER_INPUT_OUTPUT != pipe_input_output)
                                          dr.Visible = false;
                                    }
                                 }
                              }
                           }
                        }

                        setColumnOrder(grid);
                        grid._setAllGridSettings(coh.getUser().Guisettings_taskAuger);

                        // The exit type is passed on unchanged, without the if-chain other views
                        // use to limit it to certain types.
                        hideGridColumns(grid, currentPhysicio_exit_type);

                        grid._SetColumnReadOnly("PhysicIOId", false);
                        grid._SetColumnReadOnly("IoModuleNo", false);

                        grid.gridControl1.SortedColumns.Clear(); // needed to delete the sorted column stored in overviewmodel
                        grid.gridControl1.SortedColumns.Add("LogicIOId");

                        grid.RestoreCurrentCell();

                        break;
                     }
                     // Mix silo uses M_IO_MixSilo with the same hide-only filtering as outlet and
                     // auger. Rows are also narrowed by MixsiloInputType, and the exit type goes
                     // to hideGridColumns unchanged.
                     case IO_SETTINGS_TYPE.MIXSILO:
                     {
                        if (ignoreParameters)
                           grid = gridTaskMixSilo;

                        if (grid.gridControl1.CurrentRow != null && ((CellRow)grid.gridControl1.CurrentRow).IsBeingEdited)
                           ((CellRow)grid.gridControl1.CurrentRow).EndEdit();

                        // hide all grid rows first
                        foreach (DataRow dr in grid.gridControl1.DataRows)
                           dr.Visible = false;

                        grid.gridControl1.DetailGridTemplates.Clear();

                        grid._beginInit();

                        // The mix silo list is bound as held in entityHolder.
                        grid._SetDataSource(entityHolder.M_IO_MixSilo);

                        // setup grid columns
                        setupGridColumns(grid);

                        grid.ContextMenuLanguageAL = getGridContextLanguage();

                        grid.setupContextMenu();

                        grid._endInit();

                        lock (grid.gridControl1)
                        {
                           foreach (DataRow dr in grid.gridControl1.DataRows)
                           {
                              foreach (Cell cell in dr.Cells)
                              {
                                 if (cell.FieldName == "ExitType")
                                 {
                                    if (dr.Cells["ExitType"] != null)
                                    {
                                       PHYSICIO_EXIT_TYPE exit_type = (PHYSICIO_EXIT_TYPE)dr.Cells["ExitType"].Value;
                                    
                                       if (exit_type != currentPhysicio_exit_type)
                                          dr.Visible = false;
                                    }
                                 }

                                 // The mix silo input type narrows the rows only when the exit
                                 // type is digitalInput. With any other exit type, rows are filtered by
                                 // exit type alone.
                                 if (currentPhysicio_exit_type == PHYSICIO_EXIT_TYPE.digitalInput && cell.FieldName == "MixsiloInputType")
                                 {
                                    if (dr.Cells["MixsiloInputType"] != null)
                                    {
                                       MIXSILO_INPUT_TYPE mixsilo_input_type = (MIXSILO_INPUT_TYPE)dr.Cells["MixsiloInputType"].Value;
                                       // Example: with digitalInput and mix silo input type X
                                       // selected, a digitalInput row of type Y is hidden. With
                                       // digitalOutput selected, MixsiloInputType is never read.
                                       if (current_MIXSILO_INPUT_TYPE != mixsilo_input_type)
                                          dr.Visible = false;
                                    }
                                 }
                              }
                           }
                        }

                        setColumnOrder(grid);
                        grid._setAllGridSettings(coh.getUser().Guisettings_taskMixSilo);

                        hideGridColumns(grid, currentPhysicio_exit_type);

                        grid._SetColumnReadOnly("PhysicIOId", false);
                        grid._SetColumnReadOnly("IoModuleNo", false);

                        grid.gridControl1.SortedColumns.Clear(); // needed to delete the sorted column stored in overviewmodel
                        grid.gridControl1.SortedColumns.Add("LogicIOId");

                        grid.RestoreCurrentCell();


                        break;
                     }

                     // digital filling resources
                     case IO_SETTINGS_TYPE.DF_MIXSILO:
                     {
                        // Digital filling views do all their grid work in buildGridHelper. Each
                        // case picks the grid, its entityHolder list, the name of the column that
                        // holds the row's sub-type, the selected sub-type, the exit type and the
                        // view's saved settings.
                        if (ignoreParameters)
                           grid = gridTaskDF_MixSilo;

                        // The argument order is the same in all six calls: grid, list, sub-type
                        // column name, selected sub-type, exit type, settings.
                        buildGridHelper(grid, entityHolder.M_IO_DF_MixSilo, "DF_MixsiloType", current_DF_MIXSILO_INPUT_OUTPUT_TYPE,  currentPhysicio_exit_type, coh.getUser().Guisettings_taskdf_mixsilo);

                        break;
                     }
                     case IO_SETTINGS_TYPE.DF_DELIVERY_PLANT_ONE:
                     {
                        if (ignoreParameters)
                           grid = gridTaskDF_DeliveryPlantOne;
                           
                        // Delivery plant one filters on the DF_DeliveryPlantOneType column against
                        // its own selected value.
                        buildGridHelper(grid, entityHolder.M_IO_DF_DeliveryPlant_One, "DF_DeliveryPlantOneType", current_DELIVERY_PLANT_ONE_INPUT_OUTPUT_TYPE, currentPhysicio_exit_type, coh.getUser().Guisettings_taskdeliveryplantone);

                        break;
                     }
                     case IO_SETTINGS_TYPE.DF_DELIVERY_PLANT_TWO:
                     {
                        if (ignoreParameters)
                           grid = gridTaskDF_DeliveryPlantTwo;

                        // Delivery plant two uses its own list, column name, selected value and
                        // settings.
                        buildGridHelper(grid, entityHolder.M_IO_DF_DeliveryPlant_Two, "DF_DeliveryPlantTwoType", current_DELIVERY_PLANT_TWO_INPUT_OUTPUT_TYPE, currentPhysicio_exit_type, coh.getUser().Guisettings_taskdeliveryplanttwo);

                        break;
                     }
                     case IO_SETTINGS_TYPE.DF_SECTION:
                     {
                        if (ignoreParameters)
                           grid = gridTaskDF_Section;

                        // The section view passes the DF_SectionType column and the selected
                        // section input/output type.
                        buildGridHelper(grid, entityHolder.M_IO_DF_Section, "DF_SectionType", current_DF_SECTION_INPUT_OUTPUT_TYPE, currentPhysicio_exit_type, coh.getUser().Guisettings_taskdf_section);

                        break;
                     }
                     case IO_SETTINGS_TYPE.DF_SECTIONSILO:
                     {
                        if (ignoreParameters)
                           grid = gridTaskDF_SectionSilo;

                        // The section silo view passes DF_SectionSiloType and the selected section
                        // silo input type.
                        buildGridHelper(grid, entityHolder.M_IO_DF_SectionSilo, "DF_SectionSiloType", current_DF_SECTIONSILO_INPUT_TYPE, currentPhysicio_exit_type, coh.getUser().Guisettings_tasksectionsilo);

                        break;
                     }
                     case IO_SETTINGS_TYPE.DF_DELIVERY_OUTLET:
                     {
                        if (ignoreParameters)
                           grid = gridTaskDF_DeliveryOutlet;
                        
                        // The delivery outlet view passes DF_DeliveryOutletType and the selected
                        // delivery outlet type.
                        buildGridHelper(grid, entityHolder.M_IO_DF_DeliveryOutlet, "DF_DeliveryOutletType", current_DF_DELIVERY_OUTLET_INPUT_OUTPUT_TYPE, currentPhysicio_exit_type, coh.getUser().Guisettings_taskdeliveryoutlet);
                        
                        break;
                     }
                     // An unrecognised view type changes no grid, but the read-only pass below
                     // still runs on the caller's grid.
                     default:
                        break;
                  }

                  

                  // Readonly after showing grid and grid data is entered...
                  if (coh.getUser().P_inputoutputcc != (int)GraphicalAccessType.Write)
                  {
                     // Runs after every case, the digital filling views and default included, so
                     // it overrides every column made editable above. For a user whose access
                     // value is not Write, every column of the built grid ends up read-only, with
                     // no exception for PhysicIOId, IoModuleNo or Name.
                     for (int i = 0; i < grid.gridControl1.Columns.Count; i++)
                        grid.gridControl1.Columns[i].ReadOnly = true;
                  }
               }
               catch (Exception ex)
               {
                  // A DataValidatingException thrown directly, or wrapped once as the inner
                  // exception, goes to the translated validation display, which receives the outer
                  // exception in both cases. Deeper nesting falls through to the generic branch.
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
                     // Other failures are logged with their message and stack trace, then shown in
                     // an error box. Nothing is rethrown, so the caller cannot tell that the build
                     // failed.
                     GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					      MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                  }
               }
            }
         }
      }
   }
}
