/*
 * Fills a read-only ventilation grid with per-room values for the current ventilation center and
 * builds and paints a plant overview picture. For the grid, the room list is fetched and flattened
 * into rows of one property each. Those rows are bound, and then each cell gets a viewer chosen
 * from its property name or value type. Plant-overview display flags are copied from stored
 * overview objects into form fields before drawPlant paints silos and pipes into a fresh bitmap.
 * Timers drive repainting and an alarm icon thread. Changed grid layouts are stored on the user
 * and sent through an asynchronous delegate whose callback ends the call.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;

using Microsoft.Win32;
using PureComponents.NicePanel;
using NineRays.Reporting;

using System.Threading;
using System.Drawing.Drawing2D;
using Xceed.Grid;
using Lanrarex.Ixvario.UI.Grid;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.Util;
using Lanrarex.Ixvario.UI.Data;
namespace Lanrarex.Ixvario.UI.Data
{
    public partial class StartForm : System.Windows.Forms.Form
    {        
        #region private property

        /// <summary>
        /// Rebuilds the room view from scratch on each call. It fetches the list, binds its
        /// flattened form, and then hides, orders and labels the columns. It then assigns per-cell
        /// viewers, greys the central exhaust room's unused cells, and refreshes the alarm and time
        /// texts. The column work sits between gridControl1.BeginInit and gridVentilation._endInit,
        /// and the user's saved settings are applied only after that bracket closes.
        /// </summary>
        private void buildGrid()
        {
            // Opens the init bracket that _endInit closes further down; the column removals,
            // ordering and read-only flag are all set while it is open.
            gridVentilation.gridControl1.BeginInit();

            // The currently held list is passed in together with the current ventilation center,
            // and the returned Result carries the new list.
            Result result = coh.getVentilationEntityList(entityHolder.M_V_RoomViewList_Adv, coh.CurrentVentilationCenter, 0);
            // hasShownError keeps a run of failures from opening one dialog each. For the results
            // fail, fail, succeed, fail, only the first and fourth show a message, because a
            // success clears the flag again.
            if (!hasShownError && result != null && !result.Succeed)
            {
                hasShownError = true;
                MessageBox.Show(UI.Util.GUI_Message.Instance.getTranslatedErrorCode(result), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (result != null && result.Succeed)
            {
                hasShownError = false;
            }

            // A null entity object is swapped for an empty list, so the flattening, the later lock
            // and the Count check always have an object to work on.
            entityHolder.M_V_RoomViewList_Adv = (V_RoomViewList_Adv)result.EntityObject;
            if (entityHolder.M_V_RoomViewList_Adv == null)
            {
                entityHolder.M_V_RoomViewList_Adv = new V_RoomViewList_Adv();
            }
            // Turns the room list into horizontal rows, each holding a SourcePropertyName, a
            // display name and a value per RoomN column. The later loops read both kinds of name.
            entityHolder.M_GridHorizontalViewObjectRoomView = entityHolder.fillGridHorizontalViewObjectList(entityHolder.M_V_RoomViewList_Adv);
            gridVentilation.gridControl1.DataSource = entityHolder.M_GridHorizontalViewObjectRoomView;

            // columns that are not shown in the room view
            ArrayList removedColumns = new ArrayList();
            // These helper fields of the row objects would otherwise show up as columns.
            removedColumns.AddRange(new string[] { "FixedProperty", "SourceList", "SourceListCount", "SourcePropertyName" });
            gridVentilation._RemoveColumns(removedColumns);

            ArrayList columnPositions = new ArrayList();
            // Puts the property label column first, followed by the room columns in room order.
            columnPositions.AddRange(new string[] { "SourcePropertyDisplayName", "Room1", "Room2", "Room3", "Room3", "Room4", "Room5", "Room6", "Room7", "Room8", "Room9", "Room10" });
            gridVentilation._setColumnPosition(columnPositions);

            // Marks the label column as the one holding the row captions of this horizontal view.
            gridVentilation.HorizontalColumnFieldName = "SourcePropertyDisplayName";
            gridVentilation.ContextMenuLanguageAL = getGridContextLanguage();
            gridVentilation.gridControl1.ReadOnly = true;
            // Leaves the label column as the only sortable one, so rows can be ordered by caption
            // but not by a room's values.
            disableSorting("SourcePropertyDisplayName");
            gridVentilation._endInit();

            // Language, width optimization and refresh run first. The user's stored settings come
            // last, so whatever those settings carry is set over the computed widths.
            gridVentilation._setupLanguageOnGrid(hashLanguage);
            gridVentilation._optimizeColumnWidth();
            gridVentilation.gridControl1.Update();
            gridVentilation.gridControl1.Refresh();
            gridVentilation._setAllGridSettings(coh.getUser().Guisettings_v_roomview);

            // The lookup is checked because the column may not exist, for example when the data
            // source produced no columns.
            if (gridVentilation.gridControl1.Columns["SourcePropertyDisplayName"] != null)
            {
                gridVentilation.gridControl1.Columns["SourcePropertyDisplayName"].ReadOnly = true;
            }

            // The loop pairs entity row i with grid DataRows[i], which relies on the grid keeping
            // the rows in list order, one grid row per list item.
            if (gridVentilation.gridControl1.DataRows.Count > 0)
            {
                for (int rowIndex = 0; rowIndex < entityHolder.M_GridHorizontalViewObjectRoomView.Count; rowIndex++)
                {
                    GridHorizontalViewObject hor = entityHolder.M_GridHorizontalViewObjectRoomView.getItemAtIndex(rowIndex);
                    foreach (Xceed.Grid.Cell cell in gridVentilation.gridControl1.DataRows[rowIndex].Cells)
                    {
                        // The caption cell keeps its default viewer; only room value cells get a
                        // type-specific one.
                        if (cell.FieldName != "SourcePropertyDisplayName")
                        {
                            // set grid view from property type...
                            if (hor.SourcePropertyName == "Time")
                            {
                                // Rows for the Time property get a time editor and an
                                // hours:minutes viewer in every room cell, whatever the value's
                                // runtime type is.
                                cell.CellEditor = new TimeCellEditor();
                                cell.CellViewer = new Lanrarex.Ixvario.UI.Grid.DateTimeViewer(Lanrarex.Ixvario.UI.Grid.DATE_TIME_VIEWER_FORMAT.HH_mm);
                            }
                            else if (cell.Value is Enum)
                            {
                                // Enum values are shown through a lookup list built from the enum
                                // type, so the cell shows an entry text instead of the raw member.
                                addViewerForEnumToCell((Enum)cell.Value, cell);
                            }
                            else
                            {
                                // Floating values are shown with one decimal and integers with
                                // none. Values of any other type keep the grid's default viewer.
                                if (cell.Value.GetType() == typeof(float) ||
                                    cell.Value.GetType() == typeof(double))
                                {
                                    cell.CellViewer = new Lanrarex.Ixvario.UI.Grid.DecimalCellViewer(1, 255D, "N/A", false);
                                }
                                if (cell.Value.GetType() == typeof(int))
                                {
                                    cell.CellViewer = new Lanrarex.Ixvario.UI.Grid.DecimalCellViewer(0, 255D, "N/A", false);
                                }
                            }
                        }
                    }
                }
            }

            // Mark the values of the central exhaust room that are not used.
            foreach (Xceed.Grid.Column column in gridVentilation.gridControl1.Columns)
            {
                // Matches the column named after the central exhaust room number. For example, a
                // room number of 4 selects the column "Room4".
                if (column.FieldName == "Room" + coh.VentilationCentralExhaustRoomNo &&
                    gridVentilation.gridControl1.DataRows.Count > 0)
                {
                    // For that column, every row whose property is in the list below gets a light
                    // gray background. Rows for properties outside the list keep their normal
                    // color.
                    for (int rowIndex = 0; rowIndex < entityHolder.M_GridHorizontalViewObjectRoomView.Count; rowIndex++)
                    {
                        GridHorizontalViewObject o = entityHolder.M_GridHorizontalViewObjectRoomView.getItemAtIndex(rowIndex);
                        foreach (Xceed.Grid.Cell roomCell in gridVentilation.gridControl1.DataRows[rowIndex].Cells)
                        {
                            if (roomCell.FieldName != "SourcePropertyDisplayName")
                            {
                                if (o.SourcePropertyName == "GrowthDay" ||
                                    o.SourcePropertyName == "AverageTemperature" ||
                                    o.SourcePropertyName == "OutsideTemperature" ||
                                    o.SourcePropertyName == "TemperatureSensor1" ||
                                    o.SourcePropertyName == "TemperatureSensor2" ||
                                    o.SourcePropertyName == "TargetTemperature" ||
                                    o.SourcePropertyName == "Humidity" ||
                                    o.SourcePropertyName == "TargetHumidity" ||
                                    o.SourcePropertyName == "OutletDumper" ||
                                    o.SourcePropertyName == "InletDumper" ||
                                    o.SourcePropertyName == "Winch" ||
                                    o.SourcePropertyName == "ExtraFunction1" ||
                                    o.SourcePropertyName == "ExtraFunction2" ||
                                    o.SourcePropertyName == "ExtraFunction3" ||
                                    o.SourcePropertyName == "ExtraFunction4" ||
                                    o.SourcePropertyName == "ExtraFunction5" ||
                                    o.SourcePropertyName == "CycleHeat" ||
                                    o.SourcePropertyName == "ContHeat" ||
                                    o.SourcePropertyName == "Cool" ||
                                    o.SourcePropertyName == "Sprinkler" ||
                                    o.SourcePropertyName == "FeedDaily" ||
                                    o.SourcePropertyName == "FeedDailyChange" ||
                                    o.SourcePropertyName == "FeedDailyTotal" ||
                                    o.SourcePropertyName == "WaterDaily" ||
                                    o.SourcePropertyName == "WaterDailyChange" ||
                                    o.SourcePropertyName == "WaterTotal" ||
                                    o.SourcePropertyName == "Mode")
                                {
                                    // The cell is taken by column.Index from the current row, so
                                    // only the matched room column is colored, whichever cell the
                                    // inner loop is on.
                                    Xceed.Grid.Cell s = gridVentilation.gridControl1.DataRows[rowIndex].Cells[column.Index];
                                    s.BackColor = Color.LightGray;
                                }
                            }
                        }
                    }
                    // The loop leaves after the first column that matches the field name.
                    break;
                }
            }

            // AlarmOnPlant is the static flag that timerAlarmIcon_Elapsed reads when deciding
            // whether to restart the icon thread.
            if (entityHolder.M_V_Alarms != null && entityHolder.M_V_Alarms.Count > 0)
            {
                AlarmOnPlant = true;
                txtAlarm.Text = string.Concat(hashLanguage["CenterHasAlarms"]);
            }
            else
            {
                AlarmOnPlant = false;
                txtAlarm.Text = "";
            }

            // The held list is locked while its first entry is read. The time of that first room
            // stands for the whole view, and the text is blank when the list is empty.
            lock (entityHolder.M_V_RoomViewList_Adv)
            {
                if (entityHolder.M_V_RoomViewList_Adv.Count > 0)
                {
                    V_RoomView v_RoomView = entityHolder.M_V_RoomViewList_Adv[0];
                    txtTime.Text = v_RoomView.Time.ToShortTimeString();
                }
                else
                {
                    txtTime.Text = "";
                }
            }
        }

        /// <summary>
        /// Builds a new lookup viewer for each call from every member of the value's enum type, so
        /// cells holding different enum types each get their own list.
        /// </summary>
        protected void addViewerForEnumToCell(Enum e, Xceed.Grid.Cell cell)
        {
            Lanrarex.Ixvario.UI.Grid.DictionaryEntryViewer viewer = new Lanrarex.Ixvario.UI.Grid.DictionaryEntryViewer();
            // add enumeration to the viewer.
            viewer.DataSource = coh.buildDictionaryEntryListWithEnums(e.GetType());
            cell.CellViewer = viewer;
        }

        /// <summary>
        /// Writes a skeleton of Field entries, each with an empty Data text, to a fixed file that
        /// is overwritten on each call. With the horizontal list bound, the entries are named after
        /// the rows' display captions; with any other data source they are named after the column
        /// field names. The form's ToString value becomes the Form name attribute.
        /// </summary>
        private void dumpColNames()
        {
            ArrayList al = new ArrayList();

            if (gridVentilation.gridControl1.DataSource is Lanrarex.Ixvario.UI.Grid.GridHorizontalViewObjectList_Adv)
            {
                foreach (Xceed.Grid.DataRow row in gridVentilation.gridControl1.DataRows)
                {
                    al.Add(row.Cells["SourcePropertyDisplayName"].Value);
                }
            }
            else
            {
                foreach (Xceed.Grid.Column c in gridVentilation.gridControl1.Columns)
                {
                    al.Add(c.FieldName);
                }
            }
            // File.CreateText replaces any earlier content of this file.
            StreamWriter sw = File.CreateText(@"c:\Ventilation\Main.txt");
            sw.WriteLine("<Form Name=\"" + this + "\">");

            foreach (string s in al)
            {
                sw.WriteLine("<Field Name=\"" + s + "\">");
                sw.WriteLine("<Text value=\"Data\"><![CDATA[]]></Text>");
                sw.WriteLine("</Field>");
            }
            sw.WriteLine("</Form>");
            sw.Close();
        }

        /// <summary>
        /// Appends one Field entry with an empty Data text for the given name. The file is created
        /// on first use and kept between calls.
        /// </summary>
        private void dumpControlName(string str)
        {
            string filename = @"c:\Ventilation\Controls.txt";

            StreamWriter sw = null;
            // Open the file to read from.
            if (File.Exists(filename))
            {
                sw = File.AppendText(filename);
            }
            else
            {
                sw = File.CreateText(filename);
            }
            sw.WriteLine("<Field Name=\"" + str + "\">");
            sw.WriteLine("<Text value=\"Data\"><![CDATA[]]></Text>");
            sw.WriteLine("</Field>");

            sw.Close();
        }
        /// <summary>
        /// Turns sorting off on every column except the one whose field name equals except. If no
        /// column matches, no column stays sortable.
        /// </summary>
        protected void disableSorting(string except)
        {
            foreach (Xceed.Grid.Column c in gridVentilation.gridControl1.Columns)
            {
                if (c.FieldName == except)
                {
                    c.CanBeSorted = true;
                }
                else
                {
                    c.CanBeSorted = false;
                }
            }
        }

        /// <summary>
        /// Collects the grid context menu texts in the order the grid expects, each one read in the
        /// logged-in user's language. If a lookup throws, the texts added before the failure are
        /// still returned, so the list can be shorter than six.
        /// </summary>
        protected ArrayList getGridContextLanguage()
        {
            ArrayList al = new ArrayList();
            try
            {
                al.Add(
                    coh.getConstText((CLIENT_LANGUAGE)646, Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language).ToString());
                al.Add(
                    coh.getConstText((CLIENT_LANGUAGE)647, Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language).ToString());
                al.Add(
                    coh.getConstText((CLIENT_LANGUAGE)648, Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language).ToString());
                al.Add(
                    coh.getConstText((CLIENT_LANGUAGE)649, Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language).ToString());
                al.Add(
                    coh.getConstText((CLIENT_LANGUAGE)650, Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language).ToString());
                al.Add(
                    coh.getConstText((CLIENT_LANGUAGE)653, Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language).ToString());


            }
            catch (Exception e)
            {
                // Validation exceptions, whether thrown directly or wrapped as the inner
                // exception, get the translated validation message. Any other exception is logged
                // with its stack trace and shown in a plain error box.
                if (e != null &&
                    e is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
                }
                else
                    if (e != null &&
                        e.InnerException != null &&
                        e.InnerException is DataValidatingException)
                    {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
                    }
                    else
                    {
                        GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
                        MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
            }
            return al;
        }

        /// <summary>
        /// Stores the grid's current column settings on the user object and sends the changed user
        /// asynchronously. Nothing happens when the grid, the holder or the user is missing. The
        /// same settings are applied again by buildGrid through _setAllGridSettings.
        /// </summary>
        private void saveGridSettings()
        {
            try
            {
                if (gridVentilation != null
                    && coh != null
                    && coh.getUser() != null)
                {
                    // save grid setting for merging with user setting                    
                    gridSettings = gridVentilation._getAllColumnSettings();
                    // The user object is updated locally before the send, so a later buildGrid in
                    // this session sees the new layout even while the send is still in progress.
                    coh.getUser().Guisettings_v_roomview = gridSettings;
                    sendChangedUserData(EntityType.User,
                        coh.getUser(),
                        Status.Changed);
                }

            }
            catch (Exception e)
            {
                if (e != null &&
                    e is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
                }
                else
                    if (e != null &&
                        e.InnerException != null &&
                        e.InnerException is DataValidatingException)
                    {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
                    }
                    else
                    {
                        GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
                        MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
            }

        }
        /// <summary>
        /// Queues sendChangedUserDataHelper on a thread-pool thread through the delegate's
        /// BeginInvoke and returns at once. The delegate itself is passed as the async state so
        /// that the callback can cast it back and call EndInvoke. A null entity sends nothing.
        /// </summary>
        protected void sendChangedUserData(EntityType entityType, object entity, Status changeType)
        {
            try
            {
                if (entity != null)
                {
                    AsyncDelegateWorker.sendChangedEntityAsyncDelegate dEvent = new AsyncDelegateWorker.sendChangedEntityAsyncDelegate(sendChangedUserDataHelper);
                    dEvent.BeginInvoke(entityType, entity, changeType, new AsyncCallback(sendChangedUserDataCallbackMethod), dEvent);
                }
            }
            catch (Exception e)
            {
                if (e != null && e is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
                }
                else if (e != null && e.InnerException != null && e.InnerException is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
                }
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
                    MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Runs on a worker thread once the queued send finishes. EndInvoke completes the
        /// asynchronous call and rethrows anything the helper let escape. The catch below then
        /// reports it the same way as the other handlers.
        /// </summary>
        private void sendChangedUserDataCallbackMethod(IAsyncResult ar)
        {
            try
            {
                if (ar != null && ar.AsyncState != null)
                {
                    AsyncDelegateWorker.sendChangedEntityAsyncDelegate dEvent = (AsyncDelegateWorker.sendChangedEntityAsyncDelegate)ar.AsyncState;
                    dEvent.EndInvoke(ar);
                }
            }
            catch (Exception e)
            {
                if (e != null && e is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
                }
                else if (e != null && e.InnerException != null && e.InnerException is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
                }
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
                    MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Does the actual send on the worker thread and reports its own failures there, so errors
        /// from the holder are shown from this method rather than from EndInvoke.
        /// </summary>
        private void sendChangedUserDataHelper(EntityType entityType, object entity, Status changeType)
        {

            try
            {
                if (entity != null)
                {
                    ClientObjectHolder.Instance.sendChangedUserData(entityType, entity, changeType);
                }
            }
            catch (Exception e)
            {
                if (e != null && e is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
                }
                else if (e != null && e.InnerException != null && e.InnerException is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
                }
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
                    MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Registers five fresh overview objects under the keys 1 to 5 before the saved settings
        /// are loaded. It then copies object 1's flags into the form and shows a scale name.
        /// Finally it fetches the plant definition to pass the number of scales and the background
        /// color on. Any exception is logged and its stack trace is shown.
        /// </summary>
        private void buildPlantView()
        {
            try
            {            
                PlantOverviewObj p1 = new PlantOverviewObj(1);
                PlantOverviewObj p2 = new PlantOverviewObj(2);
                PlantOverviewObj p3 = new PlantOverviewObj(3);
                PlantOverviewObj p4 = new PlantOverviewObj(4);
                PlantOverviewObj p5 = new PlantOverviewObj(5);
                // The objects are in plantViews before the settings load and before
                // updatePlantOverviewObjects reads key 1 back.
                ClientObjectHolder.Instance.plantViews[1] = p1;
                ClientObjectHolder.Instance.plantViews[2] = p2;
                ClientObjectHolder.Instance.plantViews[3] = p3;
                ClientObjectHolder.Instance.plantViews[4] = p4;
                ClientObjectHolder.Instance.plantViews[5] = p5;
                // ..and load any saved settings for the WEMP overview. Otherwise, default values are used.
                PlantOverviewUtil.Instance.loadPlantOverviewObjSettings();
                // ..and update the plant overview objects.
                updatePlantOverviewObjects(1);


                // The scale list is locked while a name is read, and the status text is left
                // unchanged when the list is empty.
                lock (EntityHolder.Instance.M_ScaleList)
                {
                    if (EntityHolder.Instance.M_ScaleList.List.Count > 0)
                    {
                        txtStatusBarScaleName.Text = ((Scale)entityHolder.M_ScaleList.List[1]).Name;
                    }
                }
                // ..and get the number of scales from the explicit table  ..
                Result result;
                // On failure the translated error is shown and the scale count handler is not
                // called.
                result = ClientObjectHolder.Instance.sendSelectEntity(EntityType.PlantDefinitionSetting);
                if (result.Succeed)
                {
                    PlantDefinitionSetting plantDefinitionSetting = (PlantDefinitionSetting)result.EntityObject;
                    // The number of scales and the background color come from the same fetched
                    // setting object and are handed over in a single call.
                    internalSafeGuiUpdater_numberOfScalesChagedEvent(plantDefinitionSetting.NumberOfScales, plantDefinitionSetting.Backgroundcolor);
                }
                else
                {
                    MessageBox.Show(UI.Util.GUI_Message.Instance.getTranslatedErrorCode(result), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception e)
            {
                GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
                MessageBox.Show(e.StackTrace);
            }
        }

        /// <summary>
        /// Raises the login status and user name display events through guiDelegate. Failures, such
        /// as a missing user, are only logged, and no dialog is shown.
        /// </summary>
        private void setupLoginStatusText()
        {            
            try
            {            
                // Setup user role info.
                guiDelegate.callLoginStatusEvent(true);
                // Setup login in info.
                guiDelegate.callLoginInStatusDisplayEvent(coh.getUser().UserName);
            }
            catch (Exception e)
            {
                GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
            }
        }

        /// <summary>
        /// Must be called with GUI-Thread for proper rendering!
        /// </summary>
        private void setupOperationMode()
        {
            try
            {                
                // Setup operation mode info.
                OperationMode op = coh.getOperationMode();
                // The mode read from the holder is passed on as it is, and any exception is only
                // logged.
                guiDelegate.callOperationModeChangedEvent(op);
            }
            catch (Exception e)
            {
                GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
            }
        }


        /// <summary>
        /// Copies every show flag of the chosen overview object into the same-named form field,
        /// inside a layout suspension. The finally block resumes layout and invalidates the panel
        /// and its children, so a repaint with the new flags follows even when the copy failed
        /// partway. The method locks the form object, the same lock drawPlant takes, so a drawing
        /// pass never sees half-updated flags.
        /// </summary>
        private void updatePlantOverviewObjects(int plantOverviewObjNumber)
        {
            lock (this)
            {
                try
                {
                    this.SuspendLayout();
                    // Get the local settings from the PlantOverviewObj, corresponding 
                    // to the current scale on the WEMP overview. Then, update the local
                    // ronsetting variables and refresh the form.
                    int localPlantOverviewObjNumber;
                    localPlantOverviewObjNumber = plantOverviewObjNumber;
                    // If no object is stored under the number, the lookup or the first read of p
                    // throws. The catch then logs it and shows the stack trace, and the fields
                    // keep whatever values were already copied.
                    PlantOverviewObj p = (PlantOverviewObj)coh.plantViews[localPlantOverviewObjNumber];
                    if (p.showAlternativeComp == true)
                    {
                        showAlternativeComp = true;
                    }
                    else
                    {
                        showAlternativeComp = false;
                    }
                    if (p.showFeedDistributionRate == true)
                    {
                        showFeedDistributionRate = true;
                    }
                    else
                    {
                        showFeedDistributionRate = false;
                    }
                    if (p.showFeedPump == true)
                    {
                        showFeedPump = true;
                    }
                    else
                    {
                        showFeedPump = false;
                    }
                    if (p.showFeedPumpOnIntakeTank == true)
                    {
                        showFeedPumpOnIntakeTank = true;
                    }
                    else
                    {
                        showFeedPumpOnIntakeTank = false;
                    }

                    if (p.showFeedValveOnIntakeTank == true)
                    {
                        showFeedValveOnIntakeTank = true;
                    }
                    else
                    {
                        showFeedValveOnIntakeTank = false;
                    }

                    if (p.showFeedValveToSatelliteTank == true)
                    {
                        showFeedValveToSatelliteTank = true;
                    }
                    else
                    {
                        showFeedValveToSatelliteTank = false;
                    }
                    if (p.showFlowValveOnIntakeTank == true)
                    {
                        showFlowValveOnIntakeTank = true;
                    }
                    else
                    {
                        showFlowValveOnIntakeTank = false;
                    }
                    if (p.showFlowValveToSatellitetank == true)
                    {
                        showFlowValveToSatellitetank = true;
                    }
                    else
                    {
                        showFlowValveToSatellitetank = false;
                    }
                    if (p.showIntaketank == true)
                    {
                        showIntaketank = true;
                    }
                    else
                    {
                        showIntaketank = false;
                    }
                    if (p.showMixDesignationAndMixName == true)
                    {
                        showMixDesignationAndMixName = true;
                    }
                    else
                    {
                        showMixDesignationAndMixName = false;
                    }
                    if (p.showPipeCircuitForFeeding == true)
                    {
                        showPipeCircuitForFeeding = true;
                    }
                    else
                    {
                        showPipeCircuitForFeeding = false;
                    }
                    if (p.showPipeCircuitForFeedingDualPipe == true)
                    {
                        showPipeCircuitForFeedingDualPipe = true;
                    }
                    else
                    {
                        showPipeCircuitForFeedingDualPipe = false;
                    }
                    if (p.showPrimaryComp == true)
                    {
                        showPrimaryComp = true;
                    }
                    else
                    {
                        showPrimaryComp = false;
                    }
                    if (p.showSatellittank == true)
                    {
                        showSatellittank = true;
                    }
                    else
                    {
                        showSatellittank = false;
                    }
                    if (p.showTroughSensor == true)
                    {
                        showTroughSensor = true;
                    }
                    else
                    {
                        showTroughSensor = false;
                    }
                    if (p.showValveUnderMixingTank == true)
                    {
                        showValveUnderMixingTank = true;
                    }
                    else
                    {
                        showValveUnderMixingTank = false;
                    }

                    if (p.showAgitator == true)
                    {
                        showAgitator = true;
                    }
                    else
                    {
                        showAgitator = false;
                    }

                    if (p.showDiagonalMixer == true)
                    {
                        showDiagonalMixer = true;
                    }
                    else
                    {
                        showDiagonalMixer = false;
                    }

                    if (p.showHorizontalMixerOvercontainer == true)
                    {
                        showHorizontalMixerOvercontainer = true;
                    }
                    else
                    {
                        showHorizontalMixerOvercontainer = false;
                    }

                    if (p.showHorizontalMixerUndercontainer == true)
                    {
                        showHorizontalMixerUndercontainer = true;
                    }
                    else
                    {
                        showHorizontalMixerUndercontainer = false;
                    }
                    if (p.showDiagonalMixer == true)
                    {
                        showDiagonalMixer = true;
                    }
                    else
                    {
                        showDiagonalMixer = false;
                    }

                    if (p.showHorizontalMixerOvercontainer == true)
                    {
                        showHorizontalMixerOvercontainer = true;
                    }
                    else
                    {
                        showHorizontalMixerOvercontainer = false;
                    }

                    if (p.showHorizontalMixerUndercontainer == true)
                    {
                        showHorizontalMixerUndercontainer = true;
                    }
                    else
                    {
                        showHorizontalMixerUndercontainer = false;
                    }
                }
                catch (Exception e)
                {
                    GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
                    MessageBox.Show(e.StackTrace);
                }
                finally
                {
                    this.ResumeLayout();
                    pnlPlantOverview.Invalidate(true);
                }

            }
        }

        /// <summary>
        /// Only drawing on image.
        /// </summary>
        private void drawPlant()
        {

            lock (this)
            {
                try
                {
                    Bitmap image = null;
                    Graphics graphics = null;

                    // A zero client width or height, as with a minimized form, makes the Bitmap
                    // constructor throw an ArgumentException, and the catch below only logs it.
                    image = new Bitmap(pictureBoxPlantOverview.ClientRectangle.Width, pictureBoxPlantOverview.ClientRectangle.Height);

                    // The bitmap is assigned to the picture box before drawing, so the Graphics
                    // below draws straight into the image the box shows.
                    pictureBoxPlantOverview.Image = image;
                    pictureBoxPlantOverview.SizeMode = PictureBoxSizeMode.Normal;

                    graphics = Graphics.FromImage(pictureBoxPlantOverview.Image);
                    graphics.Clear(pnlPlantOverview.BackColor);
                    graphics.SmoothingMode = smoothingMode;
                    // The silos and pipes the mill picture (MILL) draws on this image: the
                    // component silos beside their labels, the mix silo left of its labels (the
                    // tooltip areas of StartForm.LineStatusAndTooltips.cs); the pipes run from the
                    // silos to the mill and from the lower mixer to the mix silo.
                    primarySiloDrawing = new PlantItem.Silo();
                    primarySiloDrawing.GraphicsObject = graphics;
                    primarySiloDrawing.X = 422;
                    primarySiloDrawing.Y = 20;
                    alternativeSiloDrawing = new PlantItem.Silo();
                    alternativeSiloDrawing.GraphicsObject = graphics;
                    alternativeSiloDrawing.X = 568;
                    alternativeSiloDrawing.Y = 20;
                    mixSiloDrawing = new PlantItem.Silo();
                    mixSiloDrawing.GraphicsObject = graphics;
                    mixSiloDrawing.X = 750;
                    mixSiloDrawing.Y = 220;
                    primaryPipeDrawing = new PlantItem.Pipe();
                    primaryPipeDrawing.GraphicsObject = graphics;
                    primaryPipeDrawing.Width = 8;
                    // Each pipe is a polyline of points. This one runs down from (460,130) to y
                    // 175, across to x 534 and down to (534,200); the alternative pipe ends with
                    // the same two points, so both meet in one shared drop.
                    primaryPipeDrawing.Points = new Point[] { new Point(460, 130), new Point(460, 175), new Point(534, 175), new Point(534, 200) };
                    alternativePipeDrawing = new PlantItem.Pipe();
                    alternativePipeDrawing.GraphicsObject = graphics;
                    alternativePipeDrawing.Width = 8;
                    alternativePipeDrawing.Points = new Point[] { new Point(606, 130), new Point(606, 175), new Point(534, 175), new Point(534, 200) };
                    pipeMixSiloDrawing = new PlantItem.Pipe();
                    pipeMixSiloDrawing.GraphicsObject = graphics;
                    pipeMixSiloDrawing.Width = 8;
                    // Runs right from (585,305), up at x 660 to y 190, right to x 788 and down to
                    // (788,220), which is the top of the mix silo placed at (750,220).
                    pipeMixSiloDrawing.Points = new Point[] { new Point(585, 305), new Point(660, 305), new Point(660, 190), new Point(788, 190), new Point(788, 220) };
                    doubleBufferPaintRoutine(graphics);

                }
                catch (Exception e)
                {
                    GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
                }
            }
        }

        /// <summary>
        /// start Timers runnumg.
        /// </summary>
        private void startTimers()
        {
            // The scale paint timer is not started for the multi-center plant type, while the
            // alarm icon and memory timers are started for every type.
            if (coh.Plant_type != PLANT_TYPE.WEMP_MULTICENTER)
            {                
                timerPaintScale.Start();
            }
            timerAlarmIcon.Start();
            memoryTimer.Start();
        }

        /// <summary>
        /// Stops all three timers regardless of plant type. Stopping the scale timer that was never
        /// started only leaves it disabled.
        /// </summary>
        public void stopTimers()
        {            
            timerPaintScale.Stop();
            timerAlarmIcon.Stop();
            memoryTimer.Stop();
        }

        /// <summary>
        /// SINGLE or SINGLE_PLANT_OVERVIEW
        /// plant type
        /// </summary>
        private void timerPaintScale_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            if (Application_Is_Running == true)
            {
                checkTimeout();
                lock (StartForm.drawScaleLockObject)
                {
                    try
                    {
                        paintDynamicPlant();                        
                    }
                    catch (Exception ex)
                    {
                        GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    }
                }
            }
        }

        /// <summary>
        /// The timer is disabled while the tick runs and is re-enabled in finally, so a slow tick
        /// does not pile up further ticks. Once Application_Is_Running is false, the timer is
        /// switched off and this handler never re-enables it.
        /// </summary>
        private void timerAlarmIcon_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            if (Application_Is_Running == true)
            {
                lock (StartForm.alarmIconLockObject)
                {
                    try
                    {
                        timerAlarmIcon.Enabled = false;

                        // The first tick always starts the icon thread, even without an alarm.
                        // After that, a new thread is started only when the previous one has ended
                        // and AlarmOnPlant is set. For example, with no alarm and the first thread
                        // already finished, later ticks start nothing.
                        if (m_iconThread == null)
                        {
                            m_iconThread = new Thread(new ThreadStart(iconThread));
                            // A background thread does not keep the process alive when the form
                            // closes.
                            m_iconThread.IsBackground = true;
                            m_iconThread.Name = "iconThread";
                            m_iconThread.Start();
                        }
                        else if (!m_iconThread.IsAlive && StartForm.AlarmOnPlant)
                        {
                            m_iconThread = new Thread(new ThreadStart(iconThread));
                            m_iconThread.IsBackground = true;
                            m_iconThread.Name = "iconThread";
                            m_iconThread.Start();
                        }

                    }
                    catch (Exception ex)
                    {
                        GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    }
                    finally
                    {
                        timerAlarmIcon.Enabled = true;
                    }
                }
            }
            else
            {
                timerAlarmIcon.Enabled = false;
            }
        }
        #endregion private property

    }
}
