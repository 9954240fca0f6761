/*
 * A WinForms user control that lists the references held by entityHolder in an editable grid, with
 * a Close button in a bottom panel. setData sets the help keywords, runs the inherited
 * doInheritedWork and then builds the grid. buildGrid binds M_ReferenceList, orders, locks and
 * titles the columns, attaches a status combo box and reapplies the user's stored column layout. A
 * cell edit goes to grid1_cellValueChangedEvent, which writes the new value onto the matching
 * Reference by reflection and sends it through coh.sendChangedEntity, reverting the cell on
 * failure. Column settings are written to the user's Guisettings_references when the control is
 * hidden and before each rebuild.
 */
using System;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using System.Collections;
using Lanrarex.Ixvario.UI.Util;
using System.Windows.Forms;
using System.ComponentModel;
using System.Reflection;
using Lanrarex.Ixvario.UI.Dialog;
using Xceed.Grid.Editors;
using Lanrarex.Ixvario.UI.Grid;
using Xceed.Grid;
using System.Drawing;

namespace Lanrarex.Ixvario.UI.Data 
{
	/// <summary>
    /// ReferencesCC the functionality for the ReferencesCC
	/// </summary>
	public class ReferencesCC : SuperCC		
	{
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lbInfoText;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private Grid.Grid grid1;
        private string gridSettings = "";
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Sets the Tag and hooks the grid's validation and value-change events.
        /// </summary>
        public ReferencesCC()
        {
            InitializeComponent();

            // InitializeComponent sets Tag to an empty string, so this assignment must follow it
            // or it would be overwritten.
            this.Tag = "P_referencescc";
            // grid1 only exists once InitializeComponent has run, so these subscriptions must come
            // after it.
            this.grid1.cellValidationErrorEvent += new Lanrarex.Ixvario.UI.Grid.Grid.CellValidationErrorDelegate(grid1_cellValidationErrorEvent);
            this.grid1.rowValidationErrorEvent += new Lanrarex.Ixvario.UI.Grid.Grid.RowValidationErrorDelegate(grid1_rowValidationErrorEvent);
            grid1.cellValueChangedEvent += new Lanrarex.Ixvario.UI.Grid.Grid.CellValueChangedDelegate(grid1_cellValueChangedEvent);
		}

        /// <summary>
        /// components is null unless something assigns it, hence the check; base.Dispose runs in
        /// both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }


		/// <summary>
		/// Layout: panel1 is docked at the bottom with the Close button and a red, initially empty
		/// info label; panel2 fills the rest and holds panel3, which holds the grid filling its
		/// area.
		/// </summary>
		private void InitializeComponent()
		{
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.lbInfoText = new System.Windows.Forms.Label();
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
            this.panel1.Controls.Add(this.lbInfoText);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 528);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(784, 48);
            this.panel1.TabIndex = 1;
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
            // lbInfoText
            // 
            this.lbInfoText.AutoSize = true;
            this.lbInfoText.ForeColor = System.Drawing.Color.Red;
            this.lbInfoText.Location = new System.Drawing.Point(8, 8);
            this.lbInfoText.Name = "lbInfoText";
            this.lbInfoText.Size = new System.Drawing.Size(0, 16);
            this.lbInfoText.TabIndex = 1;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(784, 528);
            this.panel2.TabIndex = 2;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel3.Controls.Add(this.grid1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(784, 528);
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
            this.grid1._SetGridFont = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)) );
            this.grid1._SetGridForeColor = System.Drawing.SystemColors.ControlText;
            this.grid1._SetGridHeight = 528;
            this.grid1._SetGridLeft = 0;
            this.grid1._SetGridReadOnly = false;
            this.grid1._SetGridTop = 0;
            this.grid1._SetGridVisible = true;
            this.grid1._SetGridWidth = 784;
            this.grid1._SetGridWordWrap = true;
            this.grid1._SetRowMaxHeight = -1;
            this.grid1._SetRowMinHeight = 0;
            this.grid1._ShowColumnRowGroupBox = false;
            this.grid1._ShowContextmenu = true;
            this.grid1._ShowLogControls = false;
            this.grid1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.grid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid1.Location = new System.Drawing.Point( 0, 0 );
            this.grid1.Name = "grid1";
            this.grid1.Size = new System.Drawing.Size(784, 528);
            this.grid1.TabIndex = 1;
            this.grid1.Tag = "";

            // 
            // ReferencesCC
            // 
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "ReferencesCC";
            this.Size = new System.Drawing.Size(784, 576);
            this.Tag = "";
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

		}
        /// <summary>
        /// Help setup runs first, then the inherited work, then the grid build; buildGrid catches
        /// its own errors, so this catch mainly covers the first two steps.
        /// </summary>
        public void setData() 
        {
            try
            {
                setupHelpProvider();

                doInheritedWork();
                buildGrid(grid1);
            }
            catch (Exception ex)
            {
                // Shared error pattern: a DataValidatingException, thrown directly or wrapped as
                // the inner exception, goes to the translated validation message; anything else is
                // logged with its stack trace and shown in an error box.
                if (ex is DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                else if (ex.InnerException != null && ex.InnerException is DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        /// <summary>
        /// Nothing happens here until coh reports the start form as loaded. Hiding the control
        /// stores the grid layout, and showing it puts focus on the grid.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (coh.StartFormIsLoaded)
            {
                if (!Visible)
                    saveGridSettings();
                else
                    grid1.Focus();
            }
        }

        private void setupHelpProvider() 
        {
            // Keywords point the control and the Close button at their help pages, and the button
            // opens its page as a topic.
            helpProvider1.SetHelpKeyword(this, "Referencer.htm");
            helpProvider1.SetShowHelp(btnClose, true);
            helpProvider1.SetHelpKeyword(btnClose, "Luk8.htm");
            helpProvider1.SetHelpNavigator(btnClose, HelpNavigator.Topic);
        }


        /// <summary>
        /// Stores the grid's current column layout on the user and sends the updated user; it does
        /// nothing when the grid, coh or the user is null.
        /// </summary>
        private void saveGridSettings()
        {
            try
            {
                if (grid1 != null && coh != null && coh.getUser() != null)
                {
                    gridSettings = grid1._getAllColumnSettings();

                    // A trimmed result of exactly "###" is neither stored on the user nor sent.
                    if (gridSettings.Trim() != "###")
                    {
                        coh.getUser().Guisettings_references = gridSettings;
                        sendChangedUserData(EntityType.EntityType_User, coh.getUser(), Status.UPDATE);
                    }
                }
            }
            catch (Exception ex)
            {
                if (ex is DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                else if (ex.InnerException != null && ex.InnerException is DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

        }

        #region EventHandler
        /// <summary>
        /// Unsubscribes before hiding. Hide raises OnVisibleChanged, which stores the grid layout
        /// once the start form is loaded.
        /// </summary>
        private void btnClose_Click(object sender, System.EventArgs e)
        {

            try
            {
                unsubscribeFromEntity();
                Hide();
            }
            catch (Exception ex)
            {
                if (ex is DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                else if (ex.InnerException != null && ex.InnerException is DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            
        }

        // das GridControl bauen
        public void buildGrid(Grid.Grid grid)
        {
            // Serializes builds on this instance; the lock is reentrant, so a nested call on the
            // same thread does not block.
            lock (this)
            {
                try
                {
                    doInheritedWork(false);

                    // The current layout is stored before the data source is replaced, so it can
                    // be reapplied from Guisettings_references near the end.
                    saveGridSettings();

                    // An open edit on the current row is committed before rebinding; if committing
                    // throws, the edit is cancelled instead.
                    if (grid.gridControl1.CurrentRow != null && grid.gridControl1.CurrentRow is Xceed.Grid.CellRow)
                    {
                        try
                        {
                            ((Xceed.Grid.CellRow)grid.gridControl1.CurrentRow).EndEdit();
                        }
                        catch
                        {
                            ((Xceed.Grid.CellRow)grid.gridControl1.CurrentRow).CancelEdit();
                        }
                    }

                    // With no entityHolder, nothing is rebound and the grid keeps whatever it
                    // showed before.
                    if (entityHolder != null)
                    {
                        grid._beginInit();

                        grid._SetDataSource(entityHolder.M_ReferenceList);

                        // The GridId column is dropped from the bound list's columns.
                        grid._RemoveColumn("GridId");

                        ArrayList columnOrder = new ArrayList();
                        // These three columns are placed first, in this order.
                        columnOrder.AddRange(new string[] { "ReferenceNo", "Name", "Status" });
                        grid._setColumnPosition(columnOrder);

                        // ReferenceNo cannot be edited here and is also set as the grid's id
                        // column further down.
                        grid._SetColumnReadOnly("ReferenceNo", true);

                        ArrayList ephSex = new ArrayList();
                        // Each DictionaryEntry pairs a REFERENCE_STATUS value (Key) with its text
                        // in the user's language (Value), matching the ValueMember and
                        // DisplayMember set below.
                        ephSex.Add(new System.Collections.DictionaryEntry(REFERENCE_STATUS.Active, coh.getConstText(CLIENT_LANGUAGE.Constant_Active, ClientObjectHolder.Instance.getUser().Language)));
                        ephSex.Add(new System.Collections.DictionaryEntry(REFERENCE_STATUS.Inactive, coh.getConstText(CLIENT_LANGUAGE.Constant_Inactive, ClientObjectHolder.Instance.getUser().Language)));
                        
                        // Both combos share the same status list: gcb1 edits the Status cell and
                        // gcb2 displays it. Only the editor gets the SelectionChangeCommitted
                        // handler.
                        GridComboBox gcb1 = new GridComboBox();
                        GridComboBox gcb2 = new GridComboBox();
                        
                        gcb1.DataSource = ephSex;
                        gcb1.ValueMember = "Key";
                        gcb1.DisplayMember = "Value";
                        gcb1.DropDownWidth = 400;
                        gcb1.TabStop = false;
                        gcb1.SelectionChangeCommitted += new System.EventHandler(status_comboEditor_SelectionChangeCommitted);
                        
                        gcb2.DataSource = ephSex;
                        gcb2.ValueMember = "Key";
                        gcb2.DisplayMember = "Value";
                        gcb2.DropDownWidth = 400;
                        gcb2.TabStop = false;
                        
                        // The viewer combo is parented to the grid control but placed at (-1000,
                        // -1000), outside its visible area.
                        grid.gridControl1.Controls.Add(gcb2);
                        gcb2.Location = new Point(-1000, -1000);

                        grid.gridControl1.Columns["Status"].CellEditor = gcb1;
                        grid.gridControl1.Columns["Status"].CellViewer = gcb2;
                        
                        // Column titles come from coh's constant texts in the current user's
                        // language.
                        grid._SetColumnTitle("ReferenceNo", coh.getConstText(CLIENT_LANGUAGE.Constant_ReferenceNo, ClientObjectHolder.Instance.getUser().Language));

                        grid._SetColumnTitle("Name", coh.getConstText(CLIENT_LANGUAGE.Constant_Name, ClientObjectHolder.Instance.getUser().Language));                        
                        
						grid._SetColumnTitle("Status", coh.getConstText(CLIENT_LANGUAGE.Constant_Status, ClientObjectHolder.Instance.getUser().Language));                       

                        grid._ShowFromToFields(false);
                        
                        grid._SetIdColumn("ReferenceNo");
                        grid.ContextMenuLanguageAL = getGridContextLanguage();

                        // Widths are optimized first, and the stored settings are applied
                        // afterwards, so any layout they carry is not replaced by the computed
                        // widths.
                        grid._optimizeColumnWidth();
                        grid._setAllGridSettings(coh.getUser().Guisettings_references);
                        grid._endInit();
                        grid.gridControl1.UpdateDetailGrids();
                        grid.gridControl1.Update();
                        grid.gridControl1.Refresh();
                        

                    }
                }
                catch (Exception ex)
                {
                    if (ex is DataValidatingException)
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                    else if (ex.InnerException != null && ex.InnerException is DataValidatingException)
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                    else
                    {
                        GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                        MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        /// <summary>
        /// Keeps the cell edit open rather than cancelling it and shows the localized invalid-input
        /// message; if that fails, the raw exception text is shown.
        /// </summary>
        private void grid1_cellValidationErrorEvent(object sender, Xceed.Grid.CellValidationErrorEventArgs e)
        {
            try
            {
                e.CancelEdit = false;
                MessageBox.Show(coh.getConstText(CLIENT_LANGUAGE.Constant_InputInvalid, this.coh.getUser().Language), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex) 
            { 
                MessageBox.Show(ex.ToString()); 
            }
        }

        /// <summary>
        /// Same handling as the cell case, applied to row validation errors.
        /// </summary>
        private void grid1_rowValidationErrorEvent(object sender, Xceed.Grid.RowValidationErrorEventArgs e)
        {
            try
            {
                e.CancelEdit = false;
                MessageBox.Show(coh.getConstText(CLIENT_LANGUAGE.Constant_InputInvalid, this.coh.getUser().Language), "", MessageBoxButtons.OK , MessageBoxIcon.Error);
            }
            catch (Exception ex) 
            { 
                MessageBox.Show(ex.ToString()); 
            }
        }

        /// <summary>
        /// Validates, applies and saves a single cell change. On refusal, a failed send or an
        /// exception, e.NewValue is reset to the value captured from the cell, leaving it
        /// unchanged.
        /// </summary>
        private void grid1_cellValueChangedEvent(object sender, Xceed.Grid.ValueChangingEventArgs e)
        {
            object value = new object();

            try
            {
                value = ((DataCell)sender).Value;
                string cellName = ((DataCell)sender).FieldName.ToString(); 
                // The edited row index is used directly as the index into M_ReferenceList.
                int rowIndex = grid1._getEditedRowIndex();

                // The list stays locked while the reference is read, changed and sent, and while
                // the reply replaces it.
                lock(EntityHolder.Instance.M_ReferenceList)
                {
                    Reference reference = entityHolder.M_ReferenceList[rowIndex];

                    // reference Name not empty?
                    if (cellName == "Name")
                    {
                        // A name that is empty after trimming, e.g. "   ", asks for confirmation,
                        // and any answer other than Yes restores the old value. A null NewValue
                        // throws at ToString and reaches the catch, which also restores it.
                        if (e.NewValue.ToString().Trim().Length == 0)
                        {                          
                            SimpleYesNoDialog yesno_SHE3 = new SimpleYesNoDialog(coh.getConstText(CLIENT_LANGUAGE.Constant_IgnoreReferenceNameWarning, ClientObjectHolder.Instance.getUser().Language),
                                                                            coh.getConstText(CLIENT_LANGUAGE.Constant_Warning, ClientObjectHolder.Instance.getUser().Language));
                            if (yesno_SHE3.ShowDialog() != DialogResult.Yes)
                            {
                                e.NewValue = value;
                                e.Cancel = false;
                                return;
                            }
                        }
                    }
                 
                    // Sets the Reference property named after the cell's field name. DeclaredOnly
                    // restricts this to properties declared on Reference itself, and a missing
                    // property throws into the catch.
                    Type type = typeof(Reference);
                    type.InvokeMember(cellName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.SetProperty | BindingFlags.DeclaredOnly, null, reference, new object[] { e.NewValue });
                    
                    // On success, the list entry is replaced with the entity the send returns,
                    // provided it is a Reference. On failure, the old value is restored and the
                    // translated error code is shown.
                    Result result = coh.sendChangedEntity(EntityType.EntityType_Reference, reference, Status.UPDATE);

                    if (result.Succeed)
                    {
                        if (result.EntityObject is Reference)
                            lock (EntityHolder.Instance.M_ReferenceList)
                                entityHolder.M_ReferenceList[rowIndex] = (Reference)result.EntityObject;
                    }
                    else
                    {
                        e.NewValue = value;
                        e.Cancel = false;
                        MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }                    
                }
            }
            catch (Exception ex)
            {
                e.NewValue = value;
                e.Cancel = false;

                if (ex is DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                else if (ex.InnerException != null && ex.InnerException is DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Ends the current row's edit as soon as a status is picked in the editor combo. A current
        /// row that is not a DataRow makes the cast throw, and that exception lands in the catch.
        /// </summary>
        private void status_comboEditor_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                if (((Xceed.Grid.DataRow)grid1.gridControl1.CurrentRow) != null && ((Xceed.Grid.DataRow)grid1.gridControl1.CurrentRow).IsBeingEdited)
                    ((Xceed.Grid.DataRow)grid1.gridControl1.CurrentRow).EndEdit();
            }
            catch (Exception ex)
            {
                if (ex is DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                else if (ex.InnerException != null && ex.InnerException is DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
		#endregion
	}
}
