/*
 * Shows the central exhaust pressure values of a ventilation center as a grid with one row per
 * pressure property and one column per room. buildGrid turns the entity holder's pressure list
 * into row objects and tags each row with a localized group label. It then binds the rows to the
 * grid and prunes, orders, localizes and hides columns. Rows not labelled as setpoint, alarm or
 * actual fall into a group titled Hidden, which is hidden afterwards. saveGridSettings captures
 * the column layout and reports it as changed user data, and both methods report failures in the
 * same way.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;

using Xceed.Grid;

using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.Util;
using Lanrarex.Ixvario.UI;
using Lanrarex.Ixvario.UI.Grid;

namespace Lanrarex.Ixvario.UI.Data
{
    /// <summary>
    /// Grid view built on V_SuperCC; members such as grid1, coh, entityHolder, panel4 and numRoomNo
    /// are inherited from it.
    /// </summary>
    public class V_CentralExhaustSystemPressureCC : V_SuperCC
    {
        public V_CentralExhaustSystemPressureCC()
        {
            InitializeComponent();
            // InitializeComponent has already run at this point, so this Tag value replaces the
            // empty Tag it assigned.
            Tag = "P_v_centralexhaustsystempressurecc";
            panel4.Visible = false;
        }

        /// <summary>
        /// Sets the control name and design size, clears Tag and disables the room-number input;
        /// the constructor runs it before its own assignments.
        /// </summary>
        private void InitializeComponent()
        {
            Name = "V_CentralExhaustSystemPressureCC";
            Size = new System.Drawing.Size(936, 616);
            Tag = "";

            numRoomNo.Enabled = false;
        }

        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit dispose; the base class is disposed in
            // every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        protected override void setupHelpProvider()
        {
            // Binds F1 help on this control to the given help topic page.
            helpProvider1.SetHelpKeyword(this, "CentraludsugningTryk.htm");
        }

        protected override void saveGridSettings()
        {
            try
            {
                // Nothing is saved or reported unless the grid, coh and the user returned by
                // getUser() all exist.
                if (grid1 != null && coh != null && coh.getUser() != null)
                {
                    // gridSettings is updated before the user entity is sent with status
                    // _GridChanged.
                    gridSettings = grid1._getAllColumnSettings();
                    this.sendChangedUserData(EntityType._UserProperty, coh.getUser(), Status._GridChanged);
                }
            }
            catch (Exception pEx)
            {
                // A DataValidatingException, thrown directly or wrapped as the inner exception, is
                // shown as a translated message; in both cases the outer exception is passed.
                if (pEx != null && pEx is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(pEx);
                }
                else if (pEx != null && pEx.InnerException != null && pEx.InnerException is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(pEx);
                }
                else
                {
                    // Any other failure is logged with its stack trace and shown to the user in an
                    // error box.
                    GUI_Logger.Instance.logMessage("Message: " + pEx.Message + "\nStackTrace: " + pEx.StackTrace);
                    MessageBox.Show(pEx.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Populate grid
        /// </summary>
        /// <param name="grid"></param>
        public override void buildGrid(Grid.Grid grid)
        {
            // The lock serializes rebuilds on this instance, and isEditing stays true until the
            // finally block clears it.
            lock (this)
            {
                isEditing = true;
                // initOpen is true while _beginInit has run without a matching _endInit, so
                // finally closes the init exactly once, including when entityHolder is null or an
                // exception is thrown.
                bool initOpen = false;
                try
                {
                    doInheritedWork(false);

                    grid._beginInit();
                    initOpen = true;

                    #region close edit field before new data is written
                    //try to end edit. If end edit fail then cancel edit.
                    if (grid.gridControl1.CurrentRow != null && grid.gridControl1.CurrentRow is CellRow)
                    {
                        // A pending cell edit is committed before the data source is replaced; if
                        // the commit throws, the edit is cancelled instead so the rebuild can
                        // continue.
                        try
                        {
                            ((CellRow)grid.gridControl1.CurrentRow).EndEdit();
                        }
                        catch { ((CellRow)grid.gridControl1.CurrentRow).CancelEdit(); }
                    }
                    #endregion

                    // Group templates from an earlier build are removed before the grouping is set
                    // up again.
                    grid.gridControl1.GroupTemplates.Clear();

                    if (entityHolder != null)
                    {
                        // An empty pressure list is created on demand so
                        // fillGridHorizontalViewObjectList always receives an object.
                        if (entityHolder.M_V_PressureList_Adv == null)
                        {
                            entityHolder.M_V_PressureList_Adv = new V_PressureList_Adv();
                        }

                        entityHolder.M_GridHorizontalViewObjectModeSettings =
                            entityHolder.fillGridHorizontalViewObjectList(entityHolder.M_V_PressureList_Adv);

                        #region generate group 'FixedProperty' with title == settingName
                        if (entityHolder.M_GridHorizontalViewObjectModeSettings != null
                            && entityHolder.M_GridHorizontalViewObjectModeSettings.Count > 0)
                        {
                            // Rows are grouped by their FixedProperty value, and the %GROUPKEY%
                            // title format shows that key as the group header.
                            Group group = new Group("FixedProperty");
                            group.HeaderRows.Clear();

                            GroupManagerRow groupHeaderRowMode = new GroupManagerRow();
                            groupHeaderRowMode.TitleFormat = "%GROUPKEY%";
                            group.HeaderRows.Add(groupHeaderRowMode);

                            grid.gridControl1.GroupTemplates.Add(group);

                            #region switch(title) deliver a value to the property 'FixedProperty' to determin group.
                            // Each row's group key comes from its source property. TargetWarm,
                            // Band and Wind get the localized Setpoint text, AlarmLow and
                            // AlarmHigh get Alarm, and Inlet gets Actual. Every other property
                            // gets the literal Hidden. For example, an AlarmHigh row is grouped
                            // under the _Alarm text in the user's language.
                            for (int i = 0; i < entityHolder.M_GridHorizontalViewObjectModeSettings.Count; i++)
                            {
                                GridHorizontalViewObject gh = (GridHorizontalViewObject)entityHolder.M_GridHorizontalViewObjectModeSettings.getItemAtIndex(i);
                                string sourcePropertyName = gh.SourcePropertyName;
                                if (sourcePropertyName.Equals("TargetWarm")
                                    || sourcePropertyName.Equals("Band")
                                    || sourcePropertyName.Equals("Wind"))
                                {
                                    gh.FixedProperty = coh.getConstText(CentralExhaustPressure._Setpoint.ToString(), coh.getUser().Language);
                                }
                                else if (sourcePropertyName.Equals("AlarmLow")
                                    || sourcePropertyName.Equals("AlarmHigh"))
                                {
                                    gh.FixedProperty = coh.getConstText(CentralExhaustPressure._Alarm.ToString(), coh.getUser().Language);
                                }
                                else if (sourcePropertyName.Equals("Inlet"))
                                {
                                    gh.FixedProperty = coh.getConstText(CentralExhaustPressure._Actual.ToString(), coh.getUser().Language);
                                }
                                else
                                {
                                    gh.FixedProperty = "Hidden";
                                }
                            }
                            #endregion
                            group.Expand();
                        }
                        #endregion

                        grid._SetDataSource(entityHolder.M_GridHorizontalViewObjectModeSettings);

                        // These properties of the row objects are removed as grid columns.
                        System.Collections.ArrayList removeColumnList = new System.Collections.ArrayList();
                        removeColumnList.AddRange(new string[] {
                            "SourceList"
                            ,"SourceListCount"
                            ,"SourcePropertyName" });
                        grid._RemoveColumns(removeColumnList);

                        // Columns are looked up by name only when the data source produced
                        // columns. FixedProperty stays as a hidden column that carries the group
                        // key, and the display-name column is read-only.
                        if (grid.gridControl1.Columns.Count > 0)
                        {
                            grid.gridControl1.Columns["FixedProperty"].Visible = false;
                            grid.gridControl1.Columns["SourcePropertyDisplayName"].ReadOnly = true;
                        }
                        // The display-name column comes first, followed by the room columns in
                        // numeric order.
                        System.Collections.ArrayList columnSortOrder = new System.Collections.ArrayList();
                        columnSortOrder.AddRange(new string[] {
                            "SourcePropertyDisplayName",
                            "Room1","Room2","Room3","Room3","Room4","Room5","Room6","Room7","Room8","Room9","Room10" });
                        grid._setColumnPosition(columnSortOrder);

                        // The display-name column serves as the horizontal header field and is
                        // excluded from sorting.
                        grid.HorizontalColumnFieldName = "SourcePropertyDisplayName";
                        grid.ContextMenuLanguageAL = getGridContextLanguage();
                        this.disableSorting(grid, "SourcePropertyDisplayName");
                        // initOpen is cleared before _endInit so that an exception from here on
                        // does not trigger a second _endInit in finally.
                        initOpen = false;
                        grid._endInit();
                        // Hides the group keyed Hidden, which collects every row without a
                        // Setpoint, Alarm or Actual label.
                        foreach (Group g in grid.gridControl1.Groups)
                        {
                            if (g.Title == "Hidden") g.Visible = false;
                        }
                        // The user's saved settings for this view are applied first, followed by
                        // the language texts, enum combo boxes and column widths.
                        grid._setAllGridSettings(coh.getUser().Guisettings_v_centralexhaustsystempressure);
                        grid._setupLanguageOnGrid(this.hashLanguage);
                        this.addCombosForEnums(grid);
                        grid._optimizeColumnWidth();

                        // The first entry of the current ventilation center's setup supplies the
                        // exhaust room number and the room count.
                        ArrayList coSetting = (ArrayList)coh.getCenterSetup(coh.CurrentVentilationCenter).EntityObject;
                        byte thisCenterExhaust = ((V_CenterSetup)coSetting[0]).Exhaust;
                        byte thisCenterRooms = ((V_CenterSetup)coSetting[0]).NumberOfRooms;
                        // Only the room column that matches the exhaust room stays visible, and
                        // only if its number does not exceed the room count. Exhaust 3 with 5
                        // rooms keeps Room3; Exhaust 7 with 5 rooms also hides Room7, which leaves
                        // no room column visible.
                        foreach (Column col in grid.gridControl1.Columns)
                        {
                            if (col.FieldName.StartsWith("Room") && col.FieldName != ("Room" + thisCenterExhaust))
                            {
                                col.Visible = false;
                            }
                            else if (col.FieldName.StartsWith("Room") && Convert.ToInt32(col.FieldName.Substring(4, col.FieldName.Length - 4)) > thisCenterRooms)
                            {
                                col.Visible = false;
                            }
                        }
                    }
                }
                catch (Exception pEx)
                {
                    // Failures are reported as in saveGridSettings, and the grid is still closed
                    // and refreshed in finally.
                    if (pEx != null && pEx is DataValidatingException)
                    {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(pEx);
                    }
                    else if (pEx != null && pEx.InnerException != null && pEx.InnerException is DataValidatingException)
                    {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(pEx);
                    }
                    else
                    {
                        GUI_Logger.Instance.logMessage("Message: " + pEx.Message + "\nStackTrace: " + pEx.StackTrace);
                        MessageBox.Show(pEx.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                finally
                {
                    // Closes an init left open by an early exit, then redraws the grid and clears
                    // isEditing.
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
