/*
 * A grid control, derived from V_SuperCC, that shows the V_Animal list turned sideways: each row
 * is one source property and the Room columns hold the value for each room. buildGrid turns
 * entityHolder.M_V_AnimalList into M_GridHorizontalViewObjectAnimal and groups the rows under a
 * translated FixedProperty heading. It then binds the data, hides helper columns, applies the
 * user's saved layout and hides the exhaust room's column. Edited YES_NO cells are passed back to
 * the V_Animal for that room. saveGridSettings stores the column layout on the user entity and
 * sends that user as changed.
 */
using System;
using System.Collections.Generic;
using Lanrarex.Ixvario.UI.Grid;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Xceed.Grid;
using System.Collections;

namespace Lanrarex.Ixvario.UI.Data
{
    public class V_AnimalCC : V_SuperCC
    {
        public V_AnimalCC()
        {
            InitializeComponent();
            // Tag is set after InitializeComponent because that method clears Tag to an empty
            // string; swapping the two lines would leave Tag blank.
            this.Tag = "P_v_animalcc";
            panel4.Visible = false;
        }

        private void InitializeComponent()
        {
            this.Name = "V_AnimalCC";
            this.Size = new System.Drawing.Size(936, 616);
            this.Tag = "";
        }

        protected override void setupHelpProvider()
        {
            this.helpProvider1.SetHelpKeyword(this, "Sektioner2.htm");
        }

        #region save_grid_settings
        protected override void saveGridSettings()
        {
            try
            {
                // Nothing is saved unless the grid, the holder and its user all exist, so a
                // control closed before login makes no call.
                if (grid1 != null && coh != null && coh.getUser() != null)
                {
                    gridSettings = grid1._getAllColumnSettings();
                    coh.getUser().Guisettings_v_animal = gridSettings;
                    // The layout is persisted only by sending the whole user entity as a CHANGED
                    // USER entity.
                    this.sendChangedUserData(EntityType.USER, coh.getUser(), Status.CHANGED);
                }
            }
            catch (Exception e)
            {
                // Validation errors, whether thrown directly or wrapped as the inner exception,
                // are shown translated; any other exception is logged with its stack trace and
                // shown in an error box.
                if (e != null && e is DataValidatingException)
                {
                    Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
                }
                else if (e != null && e.InnerException != null && e.InnerException is DataValidatingException)
                {
                    Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
                }
                else
                {
                    Util.GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
                    System.Windows.Forms.MessageBox.Show(e.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
            }
        }
        #endregion

        #region build_grid2
        public override void buildGrid(Grid.Grid grid)
        {
            // isEditing stays true for the whole rebuild and is reset in the finally block, even
            // when the build fails.
            this.isEditing = true;
            lock (this)
            {
                // initOpen records that _beginInit has run without a matching _endInit, so the
                // finally block closes the init exactly once, whether the failure comes before or
                // after the normal _endInit.
                bool initOpen = false;
                try
                {
                    doInheritedWork(false);
                    grid._beginInit();
                    initOpen = true;
                    // Any pending cell edit is committed before the data is rebound; if committing
                    // throws, the edit is cancelled instead.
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
                    // The group templates are cleared on every rebuild so that repeated calls do
                    // not stack duplicate groups.
                    grid.gridControl1.GroupTemplates.Clear();

                    if (entityHolder != null)
                    {

                        // A null list is replaced by an empty one, so the grid is still bound and
                        // set up when there are no animals.
                        if (entityHolder.M_V_AnimalList == null)
                        {
                            entityHolder.M_V_AnimalList = new ArrayList();
                        }

                        entityHolder.M_GridHorizontalViewObjectAnimal = entityHolder.fillGridHorizontalViewObjectList(entityHolder.M_V_AnimalList);

                        // Grouping is only set up when there is at least one row to group.
                        if (entityHolder.M_GridHorizontalViewObjectAnimal != null && entityHolder.M_GridHorizontalViewObjectAnimal.Count > 0)
                        {
                            // Create the group templates.
                            Xceed.Grid.Group myGroup = new Xceed.Grid.Group("FixedProperty");
                            myGroup.HeaderRows.Clear();

                            Xceed.Grid.GroupManagerRow myFirstHeaderRow = new Xceed.Grid.GroupManagerRow();
                            myFirstHeaderRow.TitleFormat = "%GROUPKEY%";
                            myGroup.HeaderRows.Add(myFirstHeaderRow);

                            // Add the templates to the Grid.
                            grid.gridControl1.GroupTemplates.Add(myGroup);
                            for (int i = 0; i < entityHolder.M_GridHorizontalViewObjectAnimal.Count; i++)
                            {
                                GridHorizontalViewObject gridViewObj = entityHolder.M_GridHorizontalViewObjectAnimal.getItemAtIndex(i);
                                string propertyName = gridViewObj.SourcePropertyName;

                                // Properties whose names start with "Animal", and "AddMortality",
                                // go under COUNT_GROUP; all others go under ANIMAL_GROUP. Adding
                                // "" turns a null translation into an empty string, and an empty
                                // result falls back to the enum name. For example, if
                                // "COUNT_GROUP" has no text, the heading is "COUNT_GROUP".
                                if (propertyName.StartsWith("Animal") || propertyName == "AddMortality")
                                {
                                    gridViewObj.FixedProperty = hashLanguage[ANIMAL_GROUP.COUNT_GROUP.ToString()] + "" == "" ? ANIMAL_GROUP.COUNT_GROUP.ToString() : hashLanguage[ANIMAL_GROUP.COUNT_GROUP.ToString()] + "";
                                }
                                else
                                {
                                    gridViewObj.FixedProperty = hashLanguage[ANIMAL_GROUP.ANIMAL_GROUP.ToString()] + "" == "" ? ANIMAL_GROUP.ANIMAL_GROUP.ToString() : hashLanguage[ANIMAL_GROUP.ANIMAL_GROUP.ToString()] + "";
                                }
                            }

                            // Expand the templates.
                            myGroup.Expand();
                        }
                        

                        grid._SetDataSource(entityHolder.M_GridHorizontalViewObjectAnimal);

                        ArrayList removeColumns = new ArrayList();
                        removeColumns.AddRange(new string[] { "SourceList", "SourceListCount", "SourcePropertyName" });
                        // These columns hold the source list and property name that each row needs
                        // internally; they are removed so the user does not see them.
                        grid._RemoveColumns(removeColumns);

                        // FixedProperty is hidden because its value already shows as the group
                        // header, and the property label column is made read-only so that only
                        // room values can be edited.
                        if (grid.gridControl1.Columns.Count > 0)
                        {
                            grid.gridControl1.Columns["FixedProperty"].Visible = false;
                            grid.gridControl1.Columns["SourcePropertyDisplayName"].ReadOnly = true;
                        }

                        ArrayList columnOrder = new ArrayList();
                        columnOrder.AddRange(new string[] { "SourcePropertyDisplayName", "Room1", "Room2", "Room3", "Room3", "Room4", "Room5", "Room6","Room7", "Room8", "Room9", "Room10" });
                        grid._setColumnPosition(columnOrder);

                        grid.HorizontalColumnFieldName = "SourcePropertyDisplayName";
                        grid.ContextMenuLanguageAL = getGridContextLanguage();

                        this.disableSorting(grid, "SourcePropertyDisplayName");

                        // initOpen is cleared before the normal _endInit so the finally block does
                        // not end the init a second time.
                        initOpen = false;
                        grid._endInit();

                        grid._optimizeColumnWidth();
                        // The saved user layout, the translations and the enum combos are applied
                        // only after init has ended and the columns exist.
                        grid._setAllGridSettings(coh.getUser().Guisettings_v_animal);
                        grid._setupLanguageOnGrid(hashLanguage);

                        addCombosForEnums(grid);

                        // The column whose name is "Room" plus the exhaust room number is hidden;
                        // for example, a value of 3 hides Room3. A number that matches no column
                        // hides nothing.
                        byte excludeRoom = coh.VentilationCentralExhaustRoomNo;

                        foreach (Xceed.Grid.Column col in grid.gridControl1.Columns)
                        {
                            if (col.FieldName == "Room" + excludeRoom)
                            {
                                col.Visible = false;
                            }
                        }
                    }
                                      
                }
                catch (Exception exc)
                {
                    if (exc != null && exc is DataValidatingException)
                    {
                        Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
                    }
                    else if (exc != null && exc.InnerException != null && exc.InnerException is DataValidatingException)
                    {
                        Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
                    }
                    else
                    {
                        Util.GUI_Logger.Instance.logMessage("Message: " + exc.Message + "\nStackTrace: " + exc.StackTrace);
                        System.Windows.Forms.MessageBox.Show(exc.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    }
                }
                finally
                {
                    if (initOpen)
                    {
                        grid._endInit();
                    }
                    // The grid is redrawn whether the build succeeded or not.
                    grid.gridControl1.Update();
                    grid.gridControl1.Refresh();
                    this.isEditing = false;
                }
            }
        }
        #endregion

        #region grid1_event_methods
        protected override void grid1_cellValueChangedEvent(object sender, Xceed.Grid.ValueChangingEventArgs e)
        {
            // The base handler runs first; this override only adds the handling for the YES_NO
            // group flag.
            base.grid1_cellValueChangedEvent(sender, e);


            GridHorizontalViewObjectList_Adv gridListObj = ((GridHorizontalViewObjectList_Adv)grid1.gridControl1.DataSource);
            Cell cell = (Cell)sender;

            if (gridListObj != null)
            {
                // Only YES_NO cells are passed back to an animal. The room number comes from the
                // column name, so "Room4" gives index 3 in the row's SourceList, which holds one
                // V_Animal per room. The new value is applied through NewGroupChange.
                if (cell.Value is YES_NO)
                {
                    // Fetch the edited row.
                    int rowIndex = grid1._getEditedRowIndex();
                    IList list = gridListObj.getItemAtIndex(rowIndex).SourceList;

                    // Which pig?
                    V_Animal animal = (V_Animal)list[int.Parse(cell.FieldName.Replace("Room", "")) - 1];

                    animal.NewGroupChange((YES_NO)e.NewValue);
                }
                // The list is refreshed after every edited cell, not only YES_NO ones, so that
                // values derived from the change are shown again.
                gridListObj.refreshList();
            }                     
        }
        #endregion
    }
}
