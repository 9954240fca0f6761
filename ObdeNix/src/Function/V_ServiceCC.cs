/*
 * Builds the service grid: each row is a service setting, each RoomN field is a column, and rows
 * are grouped under translated category labels. buildGrid converts the holder's service list into
 * horizontal view objects and tags each with a category. It then groups by that category, arranges
 * and hides columns, and applies viewers, saved user settings and enum combos. Last, it marks
 * temperature, humidity and feed cells in the central exhaust room's column read-only and grey.
 * saveGridSettings writes the current column layout back to the user entity, which buildGrid
 * reapplies on the next build. isEditing is true for the whole rebuild, which runs under a lock on
 * the control itself.
 */
#region

using System;
using System.Collections;
using System.Windows.Forms;
using Xceed.Grid;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI;
using Lanrarex.Ixvario.UI.Data;
using Lanrarex.Ixvario.UI.Function;
using Lanrarex.Ixvario.UI.Grid;
using Lanrarex.Ixvario.UI.Util;
using System.Drawing;

#endregion

namespace Lanrarex.Ixvario.UI.Function
{
    /// <summary>
    /// Service view built on V_SuperCC; this class overrides the help keyword, the saved-settings
    /// slot and the grid construction.
    /// </summary>
    public class V_ServiceCC : V_SuperCC
    {
        public V_ServiceCC()
        {
            // InitializeComponent assigns Tag an empty string, so the Tag below has to be set
            // afterwards or it would be overwritten.
            InitializeComponent();

            Tag = "P_v_servicecc";

            // Hides the inherited panel and the cancel, send and copy buttons, so they are not
            // shown in the service view.
            panel4.Visible = false;
            btnCancel.Visible = false;
            btnSend.Visible = false;
            btnCopy.Visible = false;
        }

        private void InitializeComponent()
        {
            Name = "V_ServiceCC";
            Size = new System.Drawing.Size(880, 528);
            Tag = "";
        }

        protected override void setupHelpProvider()
        {
            // Points the help provider for this control at the Service.htm topic.
            helpProvider1.SetHelpKeyword(this, "Service.htm");
        }

        protected override void saveGridSettings()
        {
            // Saving is skipped when the grid, coh or its current user is null, so no partial user
            // data is sent.
            if ((null != grid1) && (null != coh) &&
                (null != coh.getUser()))
            {
                // Reads every column's settings from the grid and stores them in the user's
                // Guisettings_v_service slot, which buildGrid passes to _setAllGridSettings on the
                // next build.
                gridSettings = grid1._getAllColumnSettings();
                coh.getUser().Guisettings_v_service = gridSettings;
                // Sends the modified user entity with status Changed so the new layout is passed
                // on as user data.
                sendChangedUserData(EntityType.USER_DATA, coh.getUser(),
                                    Status.Changed);
            }
        }

        public override void buildGrid(Grid.Grid grid)
        {
            // Rebuilds on this instance run one at a time; isEditing stays true until the finally
            // block clears it, even when building fails.
            lock (this)
            {
                isEditing = true;
                // initOpen is true only between _beginInit and the matching _endInit, so the
                // finally block can close an init that an exception left open.
                bool initOpen = false;
                try
                {
                    try
                    {
                        doInheritedWork(false);

                        grid.gridControl1.ReadOnly = true;
                        grid._beginInit();
                        initOpen = true;

                        // A row still being edited is committed first; if committing throws, the
                        // edit is cancelled instead, so no half-finished edit remains when the
                        // data source is replaced.
                        if ((null != grid.gridControl1.CurrentRow) &&
                            (grid.gridControl1.CurrentRow is CellRow))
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
                            // Old group templates are removed so repeated builds do not stack a
                            // second grouping on the first.
                            grid.gridControl1.GroupTemplates.Clear();
                            // An empty list is supplied when none exists, so the conversion below
                            // always receives a list.
                            if (entityHolder.M_V_ServiceList == null)
                            {
                                entityHolder.M_V_ServiceList = new ArrayList();
                            }

                            // Converts the service list into the horizontal view objects that
                            // become the grid's data source.
                            entityHolder.M_GridHorizontalViewObjectService =
                                entityHolder.
                                    fillGridHorizontalViewObjectList(
                                        entityHolder.M_V_ServiceList);

                            if (entityHolder.
                                    M_GridHorizontalViewObjectService
                                != null
                                &&
                                entityHolder.
                                    M_GridHorizontalViewObjectService.
                                    Count > 0)
                            {
                                // Each object gets a FixedProperty category label from its
                                // SourcePropertyName. Temperature and Humidity are matched as
                                // prefixes and the other names exactly, and a name matching none
                                // keeps its current FixedProperty. For example, "Temperature2"
                                // gets the temperature label and "FoodPerHour" the feed label.
                                for (int i = 0;
                                     i < entityHolder.
                                             M_GridHorizontalViewObjectService.
                                             Count;
                                     i++)
                                {
                                    GridHorizontalViewObject gridObj =
                                        entityHolder.
                                            M_GridHorizontalViewObjectService.
                                            getItemAtIndex(i);
                                    string fieldName =
                                        gridObj.
                                            SourcePropertyName;
                                    if (fieldName.
                                            StartsWith("Temperature"))
                                    {
                                        // Label rule used throughout: when the hashLanguage entry
                                        // for the enum name converts to an empty string (as a null
                                        // entry does), the enum name itself is used, e.g.
                                        // "TEMPERATURE"; otherwise the translated text is used.
                                        // The read-only pass below rebuilds labels the same way,
                                        // so both must stay identical.
                                        gridObj.FixedProperty =
                                            (Convert.ToString(hashLanguage[
                                                 SERVICE_TYPE.TEMPERATURE.
                                                     ToString()]) ==
                                             "" ?
                                             SERVICE_TYPE.TEMPERATURE.ToString() :
                                             hashLanguage[
                                                 SERVICE_TYPE.TEMPERATURE.
                                                     ToString()].ToString());
                                    }
                                    else if (fieldName.
                                                 StartsWith("Humidity"))
                                    {
                                        gridObj.FixedProperty =
                                            (Convert.ToString(hashLanguage[
                                                 SERVICE_TYPE.HUMIDITY.
                                                     ToString()]) ==
                                             "" ?
                                             SERVICE_TYPE.HUMIDITY.ToString() :
                                             hashLanguage[
                                                 SERVICE_TYPE.HUMIDITY.
                                                     ToString()].ToString());
                                    }
                                    else if (fieldName ==
                                             "MinimumMotorSpeed" ||
                                             fieldName == "FreezeProtect")
                                    {
                                        // MinimumMotorSpeed and FreezeProtect both go under the
                                        // AIR_SPEED label.
                                        gridObj.FixedProperty =
                                            (Convert.ToString(hashLanguage[
                                                 SERVICE_TYPE.AIR_SPEED.
                                                     ToString()]) ==
                                             "" ?
                                             SERVICE_TYPE.AIR_SPEED.ToString() :
                                             hashLanguage[
                                                 SERVICE_TYPE.AIR_SPEED.
                                                     ToString()].ToString());
                                    }
                                    else if (fieldName ==
                                             "WaterPerHour" ||
                                             fieldName ==
                                             "FoodPerHour")
                                    {
                                        // WaterPerHour and FoodPerHour both go under the FEED
                                        // label.
                                        gridObj.FixedProperty =
                                            (Convert.ToString(hashLanguage[
                                                 SERVICE_TYPE.FEED.ToString()]) ==
                                             "" ?
                                             SERVICE_TYPE.FEED.ToString() :
                                             hashLanguage[
                                                 SERVICE_TYPE.FEED.ToString()].
                                                 ToString());
                                    }
                                    else if (fieldName ==
                                             "Software" ||
                                             fieldName == "U5" ||
                                             fieldName == "U10")
                                    {
                                        // Software, U5 and U10 share the SOFTWARE label.
                                        gridObj.FixedProperty =
                                            (Convert.ToString(hashLanguage[
                                                 SERVICE_TYPE.SOFTWARE.
                                                     ToString()]) ==
                                             "" ?
                                             SERVICE_TYPE.SOFTWARE.ToString() :
                                             hashLanguage[
                                                 SERVICE_TYPE.SOFTWARE.
                                                     ToString()].ToString());
                                    }
                                }

                                // Rows are grouped by their FixedProperty value; the grouping is
                                // added only when at least one view object exists.
                                Group groupService = new Group("FixedProperty");
                                groupService.HeaderRows.Clear();

                                GroupManagerRow gmrService = new GroupManagerRow
                                    ();
                                // The %GROUPKEY% title format makes each group header show the
                                // category label.
                                gmrService.TitleFormat = "%GROUPKEY%";
                                groupService.HeaderRows.Add(gmrService);
                                grid.gridControl1.GroupTemplates.Add(
                                    groupService);
                                // Groups start expanded so every row is visible after the build.
                                groupService.Expand();
                            }

                            grid._SetDataSource(
                                entityHolder.
                                    M_GridHorizontalViewObjectService);


                            // These helper properties of the view object are dropped from the
                            // visible columns.
                            ArrayList removableColumns =
                                new ArrayList();
                            removableColumns.AddRange(
                                new string[]
                                    {
                                        "SourceList",
                                        "SourceListCount",
                                        "SourcePropertyName"
                                    });
                            grid._RemoveColumns(removableColumns);

                            {
                                if (grid.gridControl1.Columns[
                                        "FixedProperty"] != null)
                                {
                                    // FixedProperty is hidden because its value already appears as
                                    // the group header.
                                    grid.gridControl1.Columns[
                                        "FixedProperty"].Visible = false;
                                }

                                if (grid.gridControl1.Columns[
                                        "SourcePropertyDisplayName"] !=
                                    null)
                                {
                                    // The property name column is read-only; below it is also made
                                    // the horizontal column and excluded from sorting.
                                    grid.gridControl1.Columns[
                                        "SourcePropertyDisplayName"]
                                        .ReadOnly =
                                        true;
                                }

                                // Column order: property name first, then the room columns in
                                // ascending number.
                                ArrayList columns = new ArrayList();
                                columns.AddRange(
                                    new string[]
                                        {
                                            "SourcePropertyDisplayName",
                                            "Room1", "Room2", "Room3",
                                            "Room3", "Room4", "Room5", "Room6",
                                            "Room7",
                                            "Room8", "Room9", "Room10"
                                        });
                                grid._setColumnPosition(columns);
                            }

                            grid.HorizontalColumnFieldName =
                                "SourcePropertyDisplayName";

                            grid.ContextMenuLanguageAL =
                                getGridContextLanguage();
                            disableSorting(grid, "SourcePropertyDisplayName");
                            // initOpen is cleared before _endInit so the finally block does not
                            // end the init a second time.
                            initOpen = false;
                            grid._endInit();
                            // Language text is applied only after the init has been closed.
                            grid._setupLanguageOnGrid(hashLanguage);

                            // Every cell holding a float or double gets a DecimalCellViewer
                            // created with 1, 255 and "N/A"; cells of other types keep their
                            // default viewer.
                            foreach (DataRow dr in
                                grid.gridControl1.DataRows)
                            {
                                foreach (Cell cellValue in
                                    dr.Cells)
                                {
                                    if (cellValue.Value is float ||
                                        cellValue.Value is double)
                                    {
                                        cellValue.CellViewer = new
                                            DecimalCellViewer(1, 255,
                                                              "N/A");
                                    }
                                }
                            }

                            // Column widths are optimised first and the user's saved settings are
                            // applied afterwards, so the stored settings are applied last.
                            grid._optimizeColumnWidth();
                            grid._setAllGridSettings(
                                coh.getUser().Guisettings_v_service);


                            addCombosForEnums(grid);

                            // The central exhaust room number selects the RoomN column whose cells
                            // may be set read-only; for example, 3 selects "Room3".
                            object centralVent =
                                coh.
                                    VentilationCentralExhaustRoomNo;
                            object roomcount = coh.
                                VentilationRoomCount;
                            // Only the first column whose FieldName matches is handled, because of
                            // the break at the end; if no column matches, no cell changes.
                            foreach (Column column in
                                grid.gridControl1.Columns)
                            {
                                if (column.FieldName ==
                                    "Room" + centralVent.ToString())
                                {
                                    foreach (DataRow dr in
                                        grid.gridControl1.DataRows)
                                    {
                                        foreach (Cell value2 in
                                            dr.Cells)
                                        {
                                            // For each row, the FixedProperty cell's text is
                                            // compared with the temperature, humidity and feed
                                            // labels. On a match, that row's cell in the central
                                            // room column becomes read-only and light grey, while
                                            // air speed and software rows stay unchanged.
                                            if (value2.FieldName ==
                                                "FixedProperty")
                                            {
                                                if (((object)value2.Value)
                                                        .ToString() ==
                                                    (Convert.ToString(hashLanguage[
                                                         SERVICE_TYPE.TEMPERATURE
                                                             .ToString()]) ==
                                                     ""
                                                         ?
                                                     SERVICE_TYPE.TEMPERATURE.
                                                         ToString()
                                                         :
                                                     hashLanguage[
                                                         SERVICE_TYPE.TEMPERATURE
                                                             .ToString()].
                                                         ToString())
                                                    ||
                                                    ((object)value2.Value)
                                                        .ToString() ==
                                                    (Convert.ToString(hashLanguage[
                                                         SERVICE_TYPE.HUMIDITY.
                                                             ToString()]) ==
                                                     ""
                                                         ?
                                                     SERVICE_TYPE.HUMIDITY.
                                                         ToString()
                                                         :
                                                     hashLanguage[
                                                         SERVICE_TYPE.HUMIDITY.
                                                             ToString()].
                                                         ToString()) ||
                                                    ((object)value2.Value)
                                                        .ToString() ==
                                                    (Convert.ToString(hashLanguage[
                                                         SERVICE_TYPE.FEED.
                                                             ToString()]) == ""
                                                         ?
                                                     SERVICE_TYPE.FEED.
                                                         ToString()
                                                         :
                                                     hashLanguage[
                                                         SERVICE_TYPE.FEED.
                                                             ToString()].
                                                         ToString()))
                                                {
                                                    dr.Cells
                                                        [column.Index].
                                                        ReadOnly = true;
                                                    dr
                                                        .Cells[column.Index]
                                                        .BackColor = Color
                                                        .LightGray;
                                                }
                                                // The scan of a row's cells stops at its
                                                // FixedProperty cell, whether or not the label
                                                // matched.
                                                break;
                                            }
                                        }
                                    }
                                    break;
                                }
                            }
                        }
                    }

                    catch (Exception ex)
                    {
                        // A DataValidatingException, whether thrown directly or wrapped as the
                        // inner exception, is shown as a translated message. Any other exception
                        // is logged with its stack trace and shown in an error box. Nothing is
                        // rethrown, so the caller sees a normal return.
                        if ((null != ex) &&
                            (ex is DataValidatingException))
                        {
                            GUI_Message.Instance.
                                showDataValidatingExceptionTranslated(ex);
                        }
                        else if ((null != ex) && null != ex.InnerException &&
                                 (ex.InnerException is DataValidatingException)
                            )
                        {
                            GUI_Message.Instance.
                                showDataValidatingExceptionTranslated(ex);
                        }
                        else
                        {
                            GUI_Logger.Instance.
                                logMessage("Message: " + ex.Message +
                                           "\nStackTrace: " + ex.StackTrace);
                            MessageBox.Show(ex.Message, "Error",
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Error);
                        }
                    }
                }
                finally
                {
                    // Closes the init only if an exception left it open, then redraws the grid and
                    // clears isEditing.
                    if (initOpen)
                        grid._endInit();
                    grid.gridControl1.Update();
                    grid.gridControl1.Refresh();
                    isEditing = false;
                }
            }
        }
    }
}
