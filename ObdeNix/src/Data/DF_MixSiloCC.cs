/*
 * Lists the mix silos from the entity holder in the custom Grid, sends each cell edit to the
 * server, and fills each row's batch detail grid when the row is expanded. setData raises
 * isEditing and then calls buildGrid, which binds the list, hides and orders columns, adds the
 * batch template and restores the user's saved layout and from/to values. Changing from/to, or
 * hiding the control, writes those settings back onto the user entity and sends it. Edits are
 * applied to a clone, and the list entry is replaced only by the object the server returns.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.Grid;
using Xceed.Grid;

namespace Lanrarex.Ixvario.UI.Data
{
    /// <summary>
    /// Mix silos of a dry-feed (DF) plant: one editable row per mix silo, with the silo's batches
    /// in a read-only detail grid.
    /// </summary>
    public class DF_MixSiloCC : Lanrarex.Ixvario.UI.Data.SuperCC
    {
        #region UI-Controls

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        public Lanrarex.Ixvario.UI.Grid.Grid grid1;

        #endregion

        #region Declarations

        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Set only by setData and cleared in its finally block, so a failed build never leaves the
        /// from/to handlers switched off.
        /// </summary>
        private bool isEditing;
        /// <summary>
        /// Holds the last column layout string read from grid1 by saveGridSettings.
        /// </summary>
        private string gridSettings = "";

        #endregion

        #region Constructors and Destructor

        //--------------------------------------------------------------------
        // Constructor
        //--------------------------------------------------------------------
        public DF_MixSiloCC()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
            // InitializeComponent sets Tag to an empty string, so this assignment must come after
            // it for this value to stay.
            this.Tag = "P_df_mixsilocc";
            // The validation, value-change and detail-grid events of grid1 are routed here, and so
            // are its own from/to numeric controls.
            this.grid1.cellValidationErrorEvent += new Lanrarex.Ixvario.UI.Grid.Grid.CellValidationErrorDelegate(this.grid1_cellValidationErrorEvent);
            this.grid1.rowValidationErrorEvent += new Lanrarex.Ixvario.UI.Grid.Grid.RowValidationErrorDelegate(this.grid1_rowValidationErrorEvent);
            this.grid1.cellValueChangedEvent += new Lanrarex.Ixvario.UI.Grid.Grid.CellValueChangedDelegate(this.grid1_cellValueChangedEvent);
            this.grid1.initializingDetailGridEvent += new Lanrarex.Ixvario.UI.Grid.Grid.InitializingDetailGridDelegate(this.grid1_initializingDetailGridEvent);
            this.grid1.numericUpDownFrom.ValueChanged += new EventHandler(this.numericUpDownFrom_ValueChanged);
            this.grid1.numericUpDownTo.ValueChanged += new EventHandler(this.numericUpDownTo_ValueChanged);
        }

        //--------------------------------------------------------------------
        // Dispose		
        //--------------------------------------------------------------------
        protected override void Dispose(bool disposing)
        {
            // Contained components are released only on an explicit Dispose. The base class is
            // disposed in every case.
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
            // DF_MixSiloCC
            // 
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "DF_MixSiloCC";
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

        //--------------------------------------------------------------------
        // setData
        //--------------------------------------------------------------------
        public void setData()
        {
            try
            {
                setupHelpProvider();
                // isEditing stays true while the grid is rebuilt, so the from/to handlers do not
                // save settings and filter again in the middle of the build.
                isEditing = true;
                // doInheritedWork runs here with no argument, then again inside buildGrid with
                // false, in that order.
                doInheritedWork();
                // buildGrid catches its own exceptions, so this catch mostly covers
                // setupHelpProvider and doInheritedWork.
                buildGrid(grid1);
            }
            catch (Exception ex)
            {
                showException(ex);
            }
            finally
            {
                // Cleared even when the build throws, otherwise the from/to handlers would stay
                // inactive.
                isEditing = false;
            }
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // Nothing happens until StartFormIsLoaded is true. After that, hiding saves the layout
            // and showing gives the grid focus.
            if (coh.StartFormIsLoaded)
            {
                if (this.Visible == false)
                {
                    saveGridSettings();
                }
                else
                {
                    grid1.Focus();
                }
            }
        }

        private void setupHelpProvider()
        {
            // Links this control to its help page through the shared helpProvider1.
            helpProvider1.SetHelpKeyword((System.Windows.Forms.Control)this, "Færdigvaresilo.htm");
        }

        #endregion

        #region GUI-Settings

        /// <summary>
        /// Saves the grid layout and the from/to values on the user entity and sends the whole
        /// changed user. It does nothing if the grid, coh or the user is null.
        /// </summary>
        private void saveGridSettings()
        {
            try
            {
                if (grid1 != null
                    && coh != null
                    && coh.getUser() != null)
                {
                    gridSettings = grid1._getAllColumnSettings();
                    coh.getUser().Guisettings_df_mixsilo = gridSettings;
                    // NumericUpDown.Value is decimal, and the int cast truncates it, so 3.7
                    // becomes 3. A value outside the int range throws, and the catch below reports
                    // it.
                    coh.getUser().Guisettings_df_mixsilo_from = (int)grid1.numericUpDownFrom.Value;
                    coh.getUser().Guisettings_df_mixsilo_to = (int)grid1.numericUpDownTo.Value;
                    sendChangedUserData(EntityType.eT_User, coh.getUser(), Status.eS_Changed);
                }
            }
            catch (Exception ex)
            {
                showException(ex);
            }
        }

        #endregion

        #region events

        /// <summary>
        /// Ignored while setData is rebuilding. Otherwise every change saves the settings and sends
        /// the user once, then filters the rows again.
        /// </summary>
        private void numericUpDownFrom_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (isEditing == false)
                {
                    saveGridSettings();
                    grid1._filterRows();
                    // Invalidate(true) also marks grid1's child controls for repaint.
                    grid1.gridControl1.Invalidate(true);
                }
            }
            catch (Exception ex)
            {
                showException(ex);
            }
        }

        private void numericUpDownTo_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Like the From handler: it does nothing while isEditing is true, otherwise it
                // saves the settings and filters again.
                if (isEditing == false)
                {
                    saveGridSettings();
                    grid1._filterRows();
                }
            }
            catch (Exception ex)
            {
                showException(ex);
            }
        }

        #region buildGrid

        public void buildGrid(Lanrarex.Ixvario.UI.Grid.Grid grid)
        {
            // Locking on this control serialises rebuilds against any other code that locks the
            // same instance.
            lock (this)
            {
                try
                {
                    doInheritedWork(false);
                    grid._beginInit();

                    // A pending edit on the current row is committed first. If EndEdit throws, for
                    // example on an invalid value, the edit is cancelled so the rebuild never
                    // starts with a row still in edit mode.
                    if (grid.gridControl1.CurrentRow != null && grid.gridControl1.CurrentRow is Xceed.Grid.CellRow)
                    {
                        try
                        {
                            (grid.gridControl1.CurrentRow as Xceed.Grid.CellRow).EndEdit();
                        }
                        catch
                        {
                            (grid.gridControl1.CurrentRow as Xceed.Grid.CellRow).CancelEdit();
                        }
                    }
                    // Clearing first keeps exactly one template across repeated builds, which the
                    // [0] index below relies on.
                    grid.gridControl1.DetailGridTemplates.Clear();
                    // With no entity holder the data source is left as it was, but the finally
                    // block still ends init, filters and refreshes.
                    if (entityHolder != null)
                    {
                        grid._SetDataSource(entityHolder.M_MixsiloList);

                        ArrayList columnList = new ArrayList();
                        // The batch list columns are removed from the main rows because their
                        // batches appear in the detail grid instead.
                        columnList.AddRange(new string[] { "BatchAL", "AllBatchesAL" });
                        grid._RemoveColumns(columnList);

                        ArrayList columnPosition = new ArrayList();
                        columnPosition.AddRange(new string[] {
                                                "MixsiloId",
                                                "Name",
                                                "MixtureId",
                                                "MultiphaseMixtureId",
                                                "ActualContentKg",
                                                "MaxLimit",
                                                "OutletId",
                                                "SectionId",
                                                "NumberOfOrdersWaiting"
                                            });
                        grid._setColumnPosition(columnPosition);

                        // MixsiloId is the key that grid1_initializingDetailGridEvent reads from
                        // the parent row, so it cannot be edited.
                        grid._SetColumnReadOnly("MixsiloId", true);
                        grid._SetIdColumn("MixsiloId");

                        // The batches of each mix silo are shown read-only below its row.
                        DetailGrid batchGrid = new DetailGrid();
                        // These column names must match the cell names filled in
                        // grid1_initializingDetailGridEvent. Amount and SumKg are doubles.
                        batchGrid.Columns.Add(new Column("BatchNo", typeof(int)));
                        batchGrid.Columns.Add(new Column("DeliveryDate", typeof(DateTime)));
                        batchGrid.Columns.Add(new Column("SupplierName", typeof(string)));
                        batchGrid.Columns.Add(new Column("SupplierBatchNo", typeof(string)));
                        batchGrid.Columns.Add(new Column("Amount", typeof(double)));
                        batchGrid.Columns.Add(new Column("SumKg", typeof(double)));
                        // Only these two detail columns get translated titles here. The others
                        // keep their field names.
                        batchGrid.Columns["BatchNo"].Title = coh.getConstText(CLIENT_LANGUAGE.BATCH_NO, coh.getUser().Language);
                        batchGrid.Columns["SupplierBatchNo"].Title = coh.getConstText(CLIENT_LANGUAGE.SUPPLIER_BATCH_NO, coh.getUser().Language);
                        grid.gridControl1.DetailGridTemplates.Add(batchGrid);
                        // The template starts collapsed, so batches are loaded only when a row is
                        // expanded.
                        grid.gridControl1.DetailGridTemplates[0].Collapse();

                        grid._ShowColumnRowGroupBox = true;
                        grid.ContextMenuLanguageAL = getGridContextLanguage();

                        grid._optimizeColumnWidth();
                        // Setting from/to fires their ValueChanged handlers. When called from
                        // setData those handlers return at once, but if buildGrid is called
                        // elsewhere with isEditing false, each one saves and sends the user.
                        grid._setFromField(coh.getUser().Guisettings_df_mixsilo_from);
                        grid._setToField(coh.getUser().Guisettings_df_mixsilo_to);

                        // The saved layout is applied after _optimizeColumnWidth, so whatever it
                        // sets overrides the optimized widths.
                        grid._setAllGridSettings(coh.getUser().Guisettings_df_mixsilo);
                        grid._setupLanguageOnGrid(hashLanguage);
                    }
                }
                catch (Exception ex)
                {
                    showException(ex);
                }
                finally
                {
                    // This always runs, so the grid never stays in init state. Rows are filtered
                    // only after init ends, using the restored from/to values.
                    grid._endInit();
                    grid._filterRows();

                    grid.gridControl1.Update();
                    grid.gridControl1.Refresh();
                }
            }
        }

        /// <summary>
        /// Detail grids are filled only when a row is expanded; printing calls this to fill all
        /// of them.
        /// </summary>
        public void ForceBuildOfDetailGrids(Lanrarex.Ixvario.UI.Grid.Grid grid)
        {
            for (int i = 0; i < grid.gridControl1.DataRows.Count; i++)
            {
                // Only rows that have a detail grid are filled. The handler is called directly
                // with a null sender, which it never reads.
                if (grid.gridControl1.DataRows[i].DetailGrids.Count > 0)
                {
                    grid1_initializingDetailGridEvent(null, new InitializingDetailGridEventArgs(grid.gridControl1.DataRows[i].DetailGrids[0]));
                }
            }
        }

        #endregion

        /// <summary>
        /// Fills the detail grid of the expanded row with the batches of the mix silo whose
        /// MixsiloId is in that row.
        /// </summary>
        private void grid1_initializingDetailGridEvent(object sender, Xceed.Grid.InitializingDetailGridEventArgs e)
        {
            try
            {
                // The cast throws if the cell is empty or not an int, and the catch below reports
                // that through showException.
                int mixsiloId = (int)e.Grid.ParentDataRow.Cells["MixsiloId"].Value;
                lock (entityHolder.M_MixsiloList)
                {
                    foreach (MP_Mixsilo mixsilo in entityHolder.M_MixsiloList)
                    {
                        // Every silo in the list is scanned. If none matches, the detail grid
                        // stays empty; if several share the id, all of their batches are added.
                        if (mixsilo.MixsiloId != mixsiloId)
                            continue;
                        foreach (Batch batch in mixsilo.BatchAL)
                        {
                            // Each batch becomes a new row, kept in Tag, filled, made read-only
                            // and committed with EndEdit.
                            Xceed.Grid.DataRow dataRow = e.Grid.DataRows.AddNew();
                            dataRow.Tag = batch;
                            dataRow.Cells["BatchNo"].Value = batch.BatchNo;
                            dataRow.Cells["DeliveryDate"].Value = batch.DeliveryDate;
                            dataRow.Cells["SupplierName"].Value = batch.SupplierName;
                            dataRow.Cells["SupplierBatchNo"].Value = batch.SupplierBatchNo;
                            dataRow.Cells["Amount"].Value = batch.Amount;
                            dataRow.Cells["SumKg"].Value = batch.SumKg;
                            dataRow.ReadOnly = true;
                            dataRow.EndEdit();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                showException(ex);
            }
        }

        private void grid1_cellValidationErrorEvent(object sender,
            Xceed.Grid.CellValidationErrorEventArgs e)
        {
            try
            {
                // CancelEdit is set to false, so this handler does not cancel the edit. It only
                // shows the translated error message.
                e.CancelEdit = false;
                MessageBox.Show(coh.getConstText(CLIENT_LANGUAGE.T_GUI_MESSAGE_CELLVALIDATIONERROR
                    , coh.getUser().Language),
                    "",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                // Used when the translated text cannot be fetched, for example when getUser
                // returns null.
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }
        }

        private void grid1_rowValidationErrorEvent(object sender,
            Xceed.Grid.RowValidationErrorEventArgs e)
        {
            try
            {
                // Row validation failures show the same translated message as cell failures.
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

        /// <summary>
        /// Writes the edited cell into a copy of the row's mix silo and sends it. On success the
        /// server's copy replaces the one in the list; otherwise the cell keeps its old value.
        /// </summary>
        private void grid1_cellValueChangedEvent(object sender,
            Xceed.Grid.ValueChangingEventArgs e)
        {
            // Captured before the try so that both failure paths below can restore it.
            object oldValue = ((Xceed.Grid.DataCell)sender).Value;
            try
            {
                string editedFieldValue = ((Xceed.Grid.DataCell)sender).FieldName;
                // This row index is used directly on M_MixsiloList, so the grid rows and the list
                // must be in the same order.
                int currentRow = grid1._getEditedRowIndex();

                lock (Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.M_MixsiloList)
                {
                    // The list entry is cloned so it stays unchanged until the server accepts the
                    // edit.
                    MP_Mixsilo modifyEntity = ((MP_Mixsilo)entityHolder.M_MixsiloList[currentRow]).clone();

                    // The column name is the property name; properties of the Silo base class
                    // (Name, MaxLimit, ...) are found too.
                    typeof(MP_Mixsilo).InvokeMember(editedFieldValue, System.Reflection.BindingFlags.SetProperty |
                                        System.Reflection.BindingFlags.Instance |
                                        System.Reflection.BindingFlags.Public,
                                        null, modifyEntity, new object[] { e.NewValue });

                    Result r = new Result();
                    r.setResult(true, modifyEntity);
                    Result newR = coh.updateMixsilo(r);
                    // Success needs a non-null result, Succeed set, and an MP_Mixsilo as the
                    // entity. Anything else is treated as a failure.
                    if (newR != null && newR.Succeed && newR.EntityObject is MP_Mixsilo)
                    {
                        entityHolder.M_MixsiloList[currentRow] = (MP_Mixsilo)newR.EntityObject;
                    }
                    else
                    {
                        // A null result reverts the cell silently. Otherwise the translated error
                        // code is shown.
                        e.NewValue = oldValue;
                        e.Cancel = false;
                        if (newR != null)
                            MessageBox.Show(Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.getTranslatedErrorCode(newR), "", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, including an index outside the list, restores the old cell value
                // before it is reported.
                e.NewValue = oldValue;
                e.Cancel = false;
                showException(ex);
            }
        }

        #endregion

        #region close and others

        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                // Hiding the control triggers OnVisibleChanged, which saves the grid settings.
                unsubscribeFromEntity();
                this.Hide();
            }
            catch (Exception ex)
            {
                showException(ex);
            }
        }

        private void showException(Exception ex)
        {
            // A DataValidatingException, whether thrown directly or as the inner exception, gets
            // the translated message, and the outer exception is what is passed on. Every other
            // exception is logged with its stack trace and shown as plain text.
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
        #endregion
    }

}
