/*
 * A WinForms user control that shows the section silo list from the entity holder in an editable
 * grid, sends each edited cell to the server, and keeps the user's column layout and from/to row
 * range in the user's settings. setData or setPrintData raise isEditing, run the inherited
 * preparation and then buildGrid, which binds the list, orders and titles the columns and restores
 * the saved layout and range. While isEditing is true, the two range handlers do nothing. Cell
 * edits go through grid1_cellValueChangedEvent, which sets the matching entity property by
 * reflection and replaces the list entry with the server's answer. Hiding the control, including
 * through Close, saves the grid settings back to the user.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.Grid;

namespace Lanrarex.Ixvario.UI.Data
{
    /// <summary>
    /// Summary description for SectionSiloCC.
    /// </summary>
    public class SectionSiloCC : Lanrarex.Ixvario.UI.Data.SuperCC
    {
        #region UI-Controls

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        /// <summary>
        /// Public so code outside this control can reach the grid; buildGrid takes a grid parameter
        /// but is called with this one here.
        /// </summary>
        public Lanrarex.Ixvario.UI.Grid.Grid grid1;

        #endregion

        #region Declarations

        private System.ComponentModel.Container components = null;
        /// <summary>
        /// True while data is being loaded; both numeric range handlers check it and skip saving
        /// and filtering while it is set.
        /// </summary>
        private bool isEditing;
        /// <summary>
        /// Holds the serialized column settings last read in saveGridSettings; it is written only
        /// there.
        /// </summary>
        private string gridSettings = "";

        #endregion

        #region Constructors and Destructor

        //--------------------------------------------------------------------
        // Constructor
        //--------------------------------------------------------------------
        public SectionSiloCC()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
            // Set after InitializeComponent because that method assigns an empty Tag at its end,
            // which would overwrite a value set earlier.
            this.Tag = "P_sectionsilocc";
            // The grid raises its own validation and value events, and these subscriptions route
            // them to the handlers further down.
            this.grid1.cellValidationErrorEvent += new Lanrarex.Ixvario.UI.Grid.Grid.CellValidationErrorDelegate(this.grid1_cellValidationErrorEvent);
            this.grid1.rowValidationErrorEvent += new Lanrarex.Ixvario.UI.Grid.Grid.RowValidationErrorDelegate(this.grid1_rowValidationErrorEvent);
            this.grid1.cellValueChangedEvent += new Lanrarex.Ixvario.UI.Grid.Grid.CellValueChangedDelegate(this.grid1_cellValueChangedEvent);
            // The from/to range controls belong to the grid; their changes reach handlers that
            // save settings and refilter rows unless isEditing is set.
            this.grid1.numericUpDownFrom.ValueChanged += new EventHandler(this.numericUpDownFrom_ValueChanged);
            this.grid1.numericUpDownTo.ValueChanged += new EventHandler(this.numericUpDownTo_ValueChanged);

            #region HelpProvider

            // Help requests on the inner grid control go to an empty handler, so the control-level
            // help keyword set in setupHelpProvider is the only help configured here.
            this.grid1.gridControl1.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.gridControl1_HelpRequested);

            #endregion
        }

        //--------------------------------------------------------------------
        // Dispose		
        //--------------------------------------------------------------------
        protected override void Dispose(bool disposing)
        {
            // Only a managed dispose releases the designer container; the base class is disposed
            // in every case.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        //--------------------------------------------------------------------
        // InitializeComponent		
        //--------------------------------------------------------------------
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.grid1 = new Lanrarex.Ixvario.UI.Grid.Grid();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 568);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(936, 48);
            this.panel1.TabIndex = 0;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnClose.Location = new System.Drawing.Point(16, 13);
            this.btnClose.Name = "btnClose";
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(936, 568);
            this.panel2.TabIndex = 2;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.grid1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(936, 568);
            this.panel3.TabIndex = 0;
            // 
            // grid1
            // 
            this.grid1._AllowColumnnOrder = true;
            this.grid1._AllowColumnnSort = true;
            this.grid1._AllowColumnResize = true;
            this.grid1._InsertRowVisible = false;
            this.grid1._MayDeleteRow = true;
            this.grid1._RowHeight = 16;
            this.grid1._SetGridBackColor = System.Drawing.SystemColors.Window;
            this.grid1._SetGridFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.grid1._SetGridForeColor = System.Drawing.SystemColors.ControlText;
            this.grid1._SetGridHeight = 536;
            this.grid1._SetGridLeft = 0;
            this.grid1._SetGridReadOnly = false;
            this.grid1._SetGridTop = 0;
            this.grid1._SetGridVisible = true;
            this.grid1._SetGridWidth = 936;
            this.grid1._SetGridWordWrap = true;
            this.grid1._SetRowMaxHeight = -1;
            this.grid1._SetRowMinHeight = 0;
            this.grid1._ShowColumnRowGroupBox = true;
            this.grid1._ShowContextmenu = true;
            this.grid1._ShowLogControls = false;
            this.grid1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.grid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid1.Location = new System.Drawing.Point(0, 0);
            this.grid1.Name = "grid1";
            this.grid1.ScroolGridToLeftWhenLostFocus = false;
            this.grid1.Size = new System.Drawing.Size(936, 568);
            this.grid1.TabIndex = 0;
            this.grid1.Tag = "";

            // 
            // SectionSiloCC
            // 
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "SectionSiloCC";
            this.Size = new System.Drawing.Size(936, 616);
            this.Tag = "";
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }


        #endregion

        #endregion

        #region data

        /// <summary>
        /// isEditing is saved and put back instead of being forced to false, so a call made while a
        /// load is already running leaves the flag as the outer caller expects.
        /// </summary>
        public void setPrintData()
        {
            // This is the same as setData, but with no help setup and no error
            // handling. Exceptions from the build reach the caller.
            bool wasEditing = isEditing;
            // Raised for the whole build so that the range handlers skip their save and filter
            // work while the grid is rebuilt.
            isEditing = true;
            try
            {
                doInheritedWork();
                buildGrid(grid1);
            }
            finally
            {
                // Runs even when the build throws, so the flag never stays stuck at true and the
                // range controls keep working afterwards.
                isEditing = wasEditing;
            }
        }


        //--------------------------------------------------------------------
        // setData
        //--------------------------------------------------------------------
        public void setData()
        {
            try
            {
                // The help keyword is set before loading, so help works even if the load below
                // fails.
                setupHelpProvider();
                // Set only after the help setup; if setupHelpProvider throws, the flag is still
                // cleared in finally.
                isEditing = true;
                doInheritedWork();
                buildGrid(grid1);
            }
            catch (Exception ex)
            {
                // A DataValidatingException, thrown directly or wrapped as the inner exception, is
                // shown as a translated message; in both cases the outer exception is passed on.
                // Every other exception is logged with its stack trace and shown in a plain error
                // box, so none of them leaves this method.
                if (ex != null
                    && ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                    Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                else if (ex != null && ex.InnerException != null &&
                    ex.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                    Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                else
                {
                    Lanrarex.Ixvario.UI.Util.GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    MessageBox.Show(ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            finally
            {
                // Always set to false, not restored to an earlier value as setPrintData does.
                isEditing = false;
            }
        }

        //--------------------------------------------------------------------
        // OnVisibleChanged		
        //--------------------------------------------------------------------
        protected override void OnVisibleChanged(EventArgs e)
        {

            base.OnVisibleChanged(e);
            // Nothing happens until the start form has loaded, so visibility changes during
            // startup neither save settings nor move focus.
            if (coh.StartFormIsLoaded)
            {
                if (this.Visible == false)
                {
                    // Every hide writes the current layout and range to the user and sends the
                    // user as changed, so settings persist no matter how the control was hidden.
                    saveGridSettings();
                }
                else
                {

                    // On show, keyboard focus goes straight to the grid.
                    grid1.Focus();
                }

            }
        }
        private void setupHelpProvider()
        {
            #region HelpProvider

            // Assigns the help page keyword for this whole control through the help provider
            // inherited from the base class.
            helpProvider1.SetHelpKeyword((System.Windows.Forms.Control)this, "Sektionssilo_2.htm");
            #endregion
        }



        #endregion

        #region GUI-Settings

        /// <summary>
        /// Reads the grid's column settings and from/to values into the user object and sends the
        /// user as a changed entity; errors are reported here and never thrown on.
        /// </summary>
        private void saveGridSettings()
        {
            try
            {
                //save Grid-Settings
                if (grid1 != null
                    && coh != null
                    && coh.getUser() != null)
                {
                    // The null checks above skip the whole save when the grid, holder or user is
                    // missing, so nothing is sent in that case.
                    gridSettings = grid1._getAllColumnSettings();
                    coh.getUser().Guisettings_sectionsilo = gridSettings;
                    // The decimal range values are cast to int, which drops any fraction; for
                    // example 12.7 is stored as 12.
                    coh.getUser().Guisettings_sectionsilo_from = (int)grid1.numericUpDownFrom.Value;
                    coh.getUser().Guisettings_sectionsilo_to = (int)grid1.numericUpDownTo.Value;
                    // Each call sends the whole user entity, and it runs on every range change and
                    // every hide.
                    sendChangedUserData(EntityType.eT_User, coh.getUser(), Status.eS_Changed);
                }
            }
            catch (Exception ex)
            {
                if (ex != null
                    && ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                    Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                else if (ex != null && ex.InnerException != null &&
                    ex.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                    Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                else
                {
                    Lanrarex.Ixvario.UI.Util.GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    MessageBox.Show(ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            finally
            {
            }

        }

        #endregion

        #region events

        //--------------------------------------------------------------------
        // numericUpDownFrom_ValueChanged				
        //--------------------------------------------------------------------
        private void numericUpDownFrom_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // While a load is running the change comes from the program rather than the user,
                // so nothing is saved or filtered.
                if (isEditing ==false)
                {
                    // Saving first sends the current layout and range to the server before the
                    // rows are filtered.
                    saveGridSettings();
                    coh.getUser().Guisettings_sectionsilo_from = (int)grid1.numericUpDownFrom.Value;
                    // Refilters the rows with the new lower bound, then invalidates the grid
                    // control and its children so they repaint.
                    grid1._filterRows();
                    grid1.gridControl1.Invalidate(true);
                }
            }
            catch (Exception ex)
            {
                if (ex != null
                    && ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                    Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                else if (ex != null && ex.InnerException != null &&
                    ex.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                    Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                else
                {
                    Lanrarex.Ixvario.UI.Util.GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    MessageBox.Show(ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        //--------------------------------------------------------------------
        // numericUpDownTo_ValueChanged				
        //--------------------------------------------------------------------
        private void numericUpDownTo_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (isEditing == false)
                {
                    // Same order as the from handler: save the settings, store the new upper bound
                    // on the user, then refilter the rows.
                    saveGridSettings();
                    coh.getUser().Guisettings_sectionsilo_to = (int)grid1.numericUpDownTo.Value;
                    grid1._filterRows();
                }
            }
            catch (Exception ex)
            {
                if (ex != null
                    && ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                    Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                else if (ex != null && ex.InnerException != null &&
                    ex.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                    Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                else
                {
                    Lanrarex.Ixvario.UI.Util.GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    MessageBox.Show(ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        #region buildGrid

        public void buildGrid(Lanrarex.Ixvario.UI.Grid.Grid grid)
        {
            // Locks on this control instance, so two builds of the same control cannot run at
            // once.
            lock (this)
            {

                ArrayList columnList;
                ArrayList columnPosition;
                try
                {
                    doInheritedWork(false);
                    // Paired with _endInit in finally, so the grid always leaves init mode even
                    // when setup throws.
                    grid._beginInit();
                    
                    // A cell row still in edit is committed before rebinding; if the commit
                    // throws, the edit is cancelled, so no pending edit survives the rebind.
                    if (grid.gridControl1.CurrentRow != null && grid.gridControl1.CurrentRow is Xceed.Grid.CellRow)
                    {
                        try { 
                            (grid.gridControl1.CurrentRow as Xceed.Grid.CellRow).EndEdit();
                        }
                        catch
                        {
                            (grid.gridControl1.CurrentRow as Xceed.Grid.CellRow).CancelEdit();
                        }
                    }
                    // With no entity holder nothing is bound or set up, but the finally block
                    // still ends init, filters and refreshes the grid.
                    if (entityHolder != null)
                    {
                        grid._SetDataSource(entityHolder.M_DF_SectionSiloList_Adv);

                        columnList = new ArrayList();
                        columnList.AddRange(new string[] { 
												  "",       
											});

                        grid._RemoveColumns(columnList);
                        columnPosition = new ArrayList();
                        // Column display order by field name; SectionPlantId takes part in the
                        // ordering and is removed from display right after.
                        columnPosition.AddRange(new string[] {  
												"SectionSiloId",
                                                "Name",
                                                "SectionPlantId",
                                                "EmptySensorAmount",
                                                "LevelSensorAmount",
                                                "FullSensorAmount",
                                                "OutletId"
											});
                        grid._setColumnPosition(columnPosition);

                        // Caps the upper range control at 100.
                        grid.numericUpDownTo.Maximum = 100;

                        grid._RemoveColumn("SectionPlantId");

                        // The id column can't be edited and is marked as the grid's row id.
                        grid._SetColumnReadOnly("SectionSiloId", true);

                        grid._SetIdColumn("SectionSiloId");

                        // Column titles are looked up in the constant text table in the current
                        // user's language.
                        grid._SetColumnTitle("SectionSiloId", coh.getConstText(CLIENT_LANGUAGE.T_GUI_grid_SECTION, Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language));
                        grid._SetColumnTitle("Name", coh.getConstText(CLIENT_LANGUAGE.T_GUI_NAME, Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language));
                        
                        grid._SetColumnTitle("EmptySensorAmount", coh.getConstText(CLIENT_LANGUAGE.T_GUI_grid_SECTION_LEVEL_EMPTY, Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language));
                        grid._SetColumnTitle("LevelSensorAmount", coh.getConstText(CLIENT_LANGUAGE.T_GUI_grid_SECTION_LEVEL, Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language));
                        grid._SetColumnTitle("FullSensorAmount", coh.getConstText(CLIENT_LANGUAGE.T_GUI_grid_SECTION_LEVEL_FULL, Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language));
                        grid._SetColumnTitle("OutletId", coh.getConstText(CLIENT_LANGUAGE.T_GUI_OUTLET, Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language));

                        grid._ShowColumnRowGroupBox = true;

                        grid.ContextMenuLanguageAL = getGridContextLanguage();

                        // Widths are fitted first, and the saved range and all saved column
                        // settings are applied after it, so the saved layout is set last.
                        grid._optimizeColumnWidth();
                        grid._setFromField(coh.getUser().Guisettings_sectionsilo_from);
                        grid._setToField(coh.getUser().Guisettings_sectionsilo_to);

                        grid._setAllGridSettings(coh.getUser().Guisettings_sectionsilo);
                        // The language table inherited from the base is applied to the grid last,
                        // after the saved settings.
                        grid._setupLanguageOnGrid(hashLanguage);
                    }
                }
                catch (Exception ex)
                {
                    if (ex != null
                        && ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                        Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                    else if (ex != null && ex.InnerException != null &&
                        ex.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                        Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                    else
                    {
                        Lanrarex.Ixvario.UI.Util.GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                        MessageBox.Show(ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                finally
                {
                    // Runs whether or not setup failed: ends init, reapplies the row filter, then
                    // updates and refreshes the grid control so it repaints.
                    grid._endInit();
                    grid._filterRows();



                    grid.gridControl1.Update();
                    grid.gridControl1.Refresh();
                }
            }
        }

        #endregion

        //--------------------------------------------------------------------
        // grid1_cellValidationErrorEvent			
        //--------------------------------------------------------------------
        private void grid1_cellValidationErrorEvent(object sender,
            Xceed.Grid.CellValidationErrorEventArgs e)
        {
            try
            {

                // Leaves the edit open instead of cancelling it, so the user can correct the value
                // after the message.
                e.CancelEdit = false;
                MessageBox.Show(coh.getConstText(CLIENT_LANGUAGE.T_GUI_MESSAGE_CELLVALIDATIONERROR
                    , coh.getUser().Language),
                    "",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                // Any failure while showing the message is shown as the raw exception text.
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }
        }

        //--------------------------------------------------------------------
        // grid1_rowValidationErrorEvent			
        //--------------------------------------------------------------------
        private void grid1_rowValidationErrorEvent(object sender,
            Xceed.Grid.RowValidationErrorEventArgs e)
        {
            try
            {

                // Same handling for rows as for cells, and it shows the same cell validation
                // message text.
                e.CancelEdit = false;
                MessageBox.Show(coh.getConstText(CLIENT_LANGUAGE.T_GUI_MESSAGE_CELLVALIDATIONERROR
                    , coh.getUser().Language),
                    "",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }
        }

        //--------------------------------------------------------------------
        // grid1_cellValueChangedEvent			
        //--------------------------------------------------------------------
        private void grid1_cellValueChangedEvent(object sender,
            Xceed.Grid.ValueChangingEventArgs e)
        {
            // Set to true and never changed, so the save block below runs on every call.
            bool eventError = true;
            // The cell's value is captured before the change, so it can be put back if the update
            // fails or throws.
            object oldValue = ((Xceed.Grid.DataCell)sender).Value;
            try
            {
                string fieldModify = ((Xceed.Grid.DataCell)sender).FieldName.ToString();
                // The edited row index is used directly as the index into the entity list.
                int currentRow = grid1._getEditedRowIndex();

                // The list is locked for the whole reflection write and server update; the nested
                // lock below is on the same object, which the same thread can enter again.
                lock (Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.M_DF_SectionSiloList_Adv)
                {
                    Lanrarex.Ixvario.PDBServer.BusinessEntities.DF_SectionSilo modifyEntity =
                        entityHolder.M_DF_SectionSiloList_Adv[currentRow];

                    object o;
                    string editedFieldValue = ((Xceed.Grid.DataCell)sender).FieldName;
                    //check if to save something
                    if (eventError)
                    {
                        //save modified section	
                        Type tc = typeof(Lanrarex.Ixvario.PDBServer.BusinessEntities.DF_SectionSilo);
                        // Calls the setter of the property named like the cell's field on the
                        // entity, for example a Name cell set to "A" runs modifyEntity.Name = "A".
                        // DeclaredOnly limits the lookup to members declared on DF_SectionSilo
                        // itself, and NonPublic also allows non-public setters.
                        o = tc.InvokeMember(editedFieldValue, System.Reflection.BindingFlags.SetProperty |
                                            System.Reflection.BindingFlags.Instance |
                                            System.Reflection.BindingFlags.Public |
                                            System.Reflection.BindingFlags.NonPublic |
                                            System.Reflection.BindingFlags.DeclaredOnly,
                                            null, modifyEntity, new object[] { e.NewValue });

                        Result r = null;
                        // The changed entity goes to the server; a null result leaves the list and
                        // the cell as they are.
                        r = coh.updateSectionSilo(modifyEntity);
                        if (r != null)
                        {
                            if (r.Succeed)
                            {
                                // On success the entity returned by the server replaces the list
                                // entry, so the list holds the server's version.
                                if (r.EntityObject is DF_SectionSilo)
                                {
                                    lock (Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.M_DF_SectionSiloList_Adv)
                                    {
                                        entityHolder.M_DF_SectionSiloList_Adv[currentRow] = (DF_SectionSilo)r.EntityObject;
                                    }
                                }
                            }
                            else
                            {
                                // On failure the cell's new value is set back to the captured old
                                // value and the translated error from the result is shown.
                                e.NewValue = oldValue;
                                e.Cancel = false;
                                MessageBox.Show(Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.getTranslatedErrorCode(r), "", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception also sets the cell back to its old value before the error is
                // reported as in the other handlers.
                e.NewValue = oldValue;
                e.Cancel = false;

                if (ex != null
                    && ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                    Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                else if (ex != null && ex.InnerException != null &&
                    ex.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                    Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                else
                {
                    Lanrarex.Ixvario.UI.Util.GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    MessageBox.Show(ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }

        }

        #endregion

        #region close and others

        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                // Unsubscribes from entity updates before hiding; the hide then reaches
                // OnVisibleChanged, which saves the grid settings once the start form has loaded.
                unsubscribeFromEntity();
                this.Hide();
            }
            catch (Exception ex)
            {
                if (ex != null
                    && ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                    Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                else if (ex != null && ex.InnerException != null &&
                    ex.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                    Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                else
                {
                    Lanrarex.Ixvario.UI.Util.GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    MessageBox.Show(ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }
        #endregion

        /// <summary>
        /// Subscribed in the constructor but has no body, so help requested on the grid gets no
        /// handling from this control.
        /// </summary>
        private void gridControl1_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
        }


    }

}
