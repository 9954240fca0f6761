/*
 * Prepares the manual operation panel. setData shows or hides group boxes for the plant type,
 * shows the translated operation mode and subscribes to the shared GUI events. It then fills the
 * scale combo, loads the manual operation and, when one exists, fills the remaining combos before
 * building the delivery plant level grid. Most combos are filled by two reflection helpers that
 * turn entity lists into ThreeValDictionaryEntry rows, while the section, section silo and remote
 * scale lists build DictionaryEntry rows directly. When the panel is hidden, OnVisibleChanged
 * saves the grid layout and removes the handlers that setData added.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Lanrarex.Ixvario.UI.Util;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.Grid;
using Janus.Windows.GridEX;

namespace Lanrarex.Ixvario.UI.Data
{
    #region class ManuelCC
    /// <summary>
    /// Description: This is a panel with Operation buttons and data for creating recipes in manual mode (auto = false). 
    /// </summary>
    public partial class ManuelCC : SuperCC
    {
        #region setup and gui updating

        /// <summary>
        /// This shows or hides the panel's group boxes to match the plant type. The scale panel and
        /// panels 1, 8 and 9 are first shown, as the designer has them, so a case hides them only
        /// for its own plant. KO0 only sets the boxes named in its case, and every other box keeps
        /// its current visibility. A plant type with no case changes nothing else.
        /// </summary>
        private void setupPCType()
        {
            pnlScaleNo.Visible = panel1.Visible = panel8.Visible = panel9.Visible = true;
            switch (coh.Plant_type)
            {
                // DRY_FEEDING shows the drive unit, feed hopper and dry feed weight boxes, and
                // hides the mill, LM, agitator, component and pen, pipe and scale boxes.
                case PLANT_TYPE.DRY_FEEDING:
                    gbDriveUnit.Visible = true;
                    gbFeedHopper.Visible = true;
                    gbDryfeedWeight.Visible = true;
                    gbMill.Visible = false;
                    gbLM.Visible = false;

                    gbAgigatorSpeed.Visible = false;
                    gbComponentAndPen.Visible = false;
                    gbPipe.Visible = false;
                    gbScaleNo.Visible = false;
                    // DRY_FEEDING hides the scale panel as well as the scale group box.
                    pnlScaleNo.Visible = false;
                    break;

                // SINGLEPATH is the reverse of DRY_FEEDING for these boxes: the agitator,
                // component and pen, pipe and scale boxes are shown, and the dry feeding, mill and
                // LM boxes are hidden.
                case PLANT_TYPE.SINGLEPATH:
                    gbDryfeedWeight.Visible = false;
                    gbFeedHopper.Visible = false;
                    gbDriveUnit.Visible = false;
                    gbMill.Visible = false;
                    gbLM.Visible = false;

                    gbAgigatorSpeed.Visible = true;
                    gbComponentAndPen.Visible = true;
                    gbPipe.Visible = true;
                    gbScaleNo.Visible = true;
                    break;
                // LM shows only its own box and the scale box among the boxes handled here.
                case PLANT_TYPE.LM:
                    gbDryfeedWeight.Visible = false;
                    gbFeedHopper.Visible = false;
                    gbDriveUnit.Visible = false;
                    gbMill.Visible = false;
                    gbLM.Visible = true;
                    gbAgigatorSpeed.Visible = false;
                    gbComponentAndPen.Visible = false;
                    gbPipe.Visible = false;
                    gbScaleNo.Visible = true;
                    break;
                // MILL keeps the agitator and component and pen boxes next to its own mill box,
                // but hides the pipe box.
                case PLANT_TYPE.MILL:
                    gbDryfeedWeight.Visible = false;
                    gbFeedHopper.Visible = false;
                    gbDriveUnit.Visible = false;
                   
                    gbLM.Visible = false;
                 
                    gbAgigatorSpeed.Visible = true;
                    gbComponentAndPen.Visible = true;
                    gbPipe.Visible = false;
                    gbMill.Visible = true;
                    // These three panels are hidden only for MILL.
                    panel1.Visible = false;
                    panel8.Visible = false;
                    panel9.Visible = false;
                    gbScaleNo.Visible = true;
                    
                    break;
                case PLANT_TYPE.KO0:
                    gbDryfeedWeight.Visible = false;
                    gbFeedHopper.Visible = false;
                    gbDriveUnit.Visible = false;
                    gbScaleNo.Visible = true;
                    break;
            }

        }

        /// <summary>
        /// Writes the translated name of the current operation mode into txtOperationmode. The
        /// button names are the lookup keys, so the text matches the label of the button for that
        /// mode.
        /// </summary>
        private void setStatusMode()
        {
            OperationMode mode = coh.getOperationMode();
            // The language table is looked up by the user's language and this control's ToString
            // text. When it is null, the mode text is left as it was.
            Hashtable bt = coh.getLanguage(coh.getUser().Language, ToString());
            if (bt != null)
            {
                // A mode other than auto, manual or stop falls through every branch and leaves the
                // text unchanged.
                if (mode == OperationMode.ModeAuto)
                {
                    if (bt.ContainsKey(btnAuto.Name))
                    {
                        txtOperationmode.Text = (string)bt[btnAuto.Name];
                    }
                }
                else if (mode == OperationMode.ModeManual)
                {
                    if (bt.ContainsKey(btnAuto.Name))
                    {
                        txtOperationmode.Text = (string)bt[btnManual.Name];
                    }
                }
                else if (mode == OperationMode.ModeStop)
                {
                    if (bt.ContainsKey(btnAuto.Name))
                    {
                        txtOperationmode.Text = (string)bt[btnStop.Name];
                    }
                }
            }
        }
        /// <summary>
        /// Binds grid1 to the delivery plant level list and sets column order, translated titles,
        /// read-only columns and the user's saved layout. setData calls it after init, so it can
        /// show a list even when no manual operation was loaded.
        /// </summary>
        public void buildGrid()
        {
            try
            {

                lock (this)
                {
                    // A loaded manual operation that carries a level list replaces the list in the
                    // entity holder. Otherwise the list already held there is shown.
                    if (manualOperation != null)
                    {
                        if (manualOperation.DeliveryplantlevelList != null)
                        {
                            // Other code that locks this shared list waits while the reference is
                            // swapped.
                            lock (EntityHolder.Instance.M_ManualOperationDeliveryPlantLeveList_Adv)
                                entityHolder.M_ManualOperationDeliveryPlantLeveList_Adv = manualOperation.DeliveryplantlevelList;
                        }
                    }
                    // With no list in the holder the grid is not touched at all, and it keeps
                    // whatever it showed before.
                    if (entityHolder.M_ManualOperationDeliveryPlantLeveList_Adv != null)
                    {

                        // All configuration sits between _beginInit and _endInit, and _RefreshGrid
                        // redraws the grid only after the setup is complete.
                        grid1._beginInit();
                        grid1._SetDataSource(entityHolder.M_ManualOperationDeliveryPlantLeveList_Adv);

                        // The column names are property names of the list's entries, and their
                        // order here is the order passed to _setColumnPosition.
                        ArrayList columnNames = new ArrayList();
                        columnNames.AddRange(new string[] { "DeliveryplantId",
                                                       "DeliveryplantLevelId",
                                                       "DriveUnitActive",
                                                       "DeliveryplantOultetOpen",
                                                       "DeliveryplantReturnOutletOpen"});

                        grid1._setColumnPosition(columnNames);
                        // The grid as a whole is marked editable, but each of the five listed
                        // columns is then set read-only one by one.
                        grid1._SetGridReadOnly = false;
                        // Each title is fetched from the constant text table in the current user's
                        // language.
                        grid1._SetColumnTitle("DriveUnitActive", coh.getConstText(CLIENT_LANGUAGE.Ixvario_Constants_Labels_DriveUnit, ClientObjectHolder.Instance.getUser().Language));
                        grid1._SetColumnTitle("DeliveryplantReturnOutletOpen", coh.getConstText(CLIENT_LANGUAGE.Ixvario_Constants_Labels_ReturnValve, ClientObjectHolder.Instance.getUser().Language));
                        grid1._SetColumnTitle("DeliveryplantLevelId", coh.getConstText(CLIENT_LANGUAGE.Common_Labels_Level, ClientObjectHolder.Instance.getUser().Language));
                        grid1._SetColumnTitle("DeliveryplantId", coh.getConstText(CLIENT_LANGUAGE.Ixvario_Constants_Labels_FeedHopperNo, ClientObjectHolder.Instance.getUser().Language));
                        grid1._SetColumnTitle("DeliveryplantOultetOpen", coh.getConstText(CLIENT_LANGUAGE.Ixvario_Constants_Labels_FeedValve, ClientObjectHolder.Instance.getUser().Language));
                        grid1._SetIdColumn("DeliveryplantId");
                        grid1._SetColumnReadOnly("DeliveryplantLevelId", true);
                        grid1._SetColumnReadOnly("DeliveryplantId", true);
                        grid1._SetColumnReadOnly("DriveUnitActive", true);
                        grid1._SetColumnReadOnly("DeliveryplantReturnOutletOpen", true);
                        grid1._SetColumnReadOnly("DeliveryplantOultetOpen", true);
                        grid1.ContextMenuLanguageAL = getGridContextLanguage();
                        grid1._optimizeColumnWidth();
                        // The saved layout string is the one saveGridSettings stores. It is
                        // applied after the width optimization, so its settings are the last ones
                        // set.
                        grid1._setAllGridSettings(coh.getUser().Guisettings_manual_operation_grid);
                        grid1._endInit();
                        grid1._RefreshGrid();
                       
                    }
                }
            }
            catch (Exception ex)
            {
                // A DataValidatingException, thrown directly or as the inner exception, is shown
                // as a translated message. Any other exception is logged with its stack trace and
                // shown in an error box.
                if (ex != null && ex is DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        /// <summary>
        /// Copies the grid's column layout into the current user and, when sendToServer is true,
        /// sends the user entity as changed. OnVisibleChanged calls it with true when the panel is
        /// hidden.
        /// </summary>
        private void saveGridSettings(bool sendToServer)
        {
            try
            {
                lock (this)
                {
                    // When the grid, the holder or the user is missing, the method does nothing.
                    if (grid1 != null && coh != null && coh.getUser() != null)
                    {
                        // With no data rows, the stored layout string is kept as it was rather
                        // than being replaced by the empty grid's settings.
                        if (grid1.gridControl1.DataRows.Count > 0)
                        {
                            string settings = grid1._getAllColumnSettings();
                            coh.getUser().Guisettings_manual_operation_grid = settings;
                        }
                        // The user is sent whenever sendToServer is true, even when the layout was
                        // not updated above.
                        if (sendToServer)
                        {
                            sendChangedUserData(EntityType.User, coh.getUser(), Status.Changed);
                        }
                    }
                }
            }
            catch (Exception ex)
            {


                if (ex != null && ex is DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        /// <summary>
        /// Entry point that fills the panel. Its order matters: the plant type boxes are set, the
        /// mode text is shown, events are subscribed, the scale combo is built and given a default,
        /// the manual operation is loaded, init runs only if it exists, and the grid is built last.
        /// </summary>
        public void setData()
        {
            try
            {

                lock (this)
                {
                    setupHelpProvider();
                    // A new scale list is made on each call before buildScaleComboBox fills the
                    // scale combo.
                    scaleNoList = new ArrayList();
                    setupPCType();



                    doInheritedWork();

                    toolTip1.SetToolTip(pictureBoxToolTip, coh.getConstText(CLIENT_LANGUAGE.Common_Tooltips_NoticeThatDataNotEffected, coh.getUser().Language));

                    setStatusMode();

                    // These handlers are removed in OnVisibleChanged when the panel becomes
                    // hidden.
                    GuiDelegates.Instance.changedEntityEvent += new GuiDelegates.ChangedEntityDelegate(Instance_changedEntityEvent);
                    GuiDelegates.Instance.commitAnyActiveControlEvent += new GuiDelegates.CommitAnyActiveControlDelegate(Instance_commitAnyActiveControlEvent);



                    buildScaleComboBox();

                    // Scale "1" is chosen only when the scale combo has rows, and it is set as the
                    // string "1".
                    if (cbScaleNo.DropDownList.RowCount > 0)
                    {
                        cbScaleNo.Value = "1";
                    }

                    getManualOperationObj();

                    // init reads manualOperation in many of its builders, so it is skipped when
                    // none was loaded. buildGrid still runs and falls back to the list already in
                    // the entity holder.
                    if (manualOperation != null)
                    {
                        init();
                    }
                    buildGrid();
                }
            }
            catch (Exception ex)
            {
                if (ex != null && ex is DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        /// <summary>
        /// Fills the operation combos and then the text fields and check boxes. Every combo below
        /// the scale combo depends on at least one scale row being present.
        /// </summary>
        void init()
        {
            try
            {

                lock (this)
                {

                    // With an empty scale combo none of these combos are built and SetComboBoxes
                    // is not called here.
                    if (cbScaleNo.DropDownList.RowCount > 0)
                    {
                        buildAgigatorComboBox();
                        buildShutOffValveComboBox();
                        buildThrottleValvesComboBox();
                        buildMillDirectionComboBox();
                        buildFeedPumpSpeedComboBox();
                        buildValveSensorActComboBox();

                        buildRemoteScaleComboBox();

                        SetComboBoxes();
                    }

                    // The extra dry feeding lists read manualOperation, which init is only called with
                    // when it is non-null.
                    if (coh.Plant_type == PLANT_TYPE.DRY_FEEDING)
                    {
                        buildFeedHopperIdComboBox();
                        buildFeedHopperDeliveryPlantIdComboBox();
                        buildPrimarySecondaryComboBox();
                        buildSectionIdComboBox();
                        buildMixSiloIdComboBox();
                        buildSectionDirectionComboBox();
                        buildTwoWayDistributorComboBox();
                        buildMixSiloDeliveryPlantComboBox();
                        buildSectionSiloIdComboBox();

                        buildDryFeedAgigatorComboBox();
                        buildOutletIdComboBox();
                        buildDFValveSensorActComboBox();
                        BuildDFPenComboBox();
                        // SetComboBoxes runs a second time here so that the dry feeding lists built just
                        // above are included.
                        SetComboBoxes();
                        // For example, with no scale rows the dry feeding lists are still built,
                        // but the dry feed weight box stays disabled.
                        gbDryfeedWeight.Enabled = (cbScaleNo.DropDownList.RowCount > 0);                        
                    } 
                    // Text fields and check boxes are filled on every call, whatever the plant
                    // type and scale count.
                    setTextFields();
                    setCheckBoxes();
                }
            }
            catch (Exception ex)
            {
                if (ex != null && ex is DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Reacts to visibility changes only once the start form has loaded.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (coh.StartFormIsLoaded)
            {
                if (!Visible)
                {
                    // Hiding the panel saves the grid layout to the server and removes the two
                    // handlers that setData subscribed.
                    saveGridSettings(true);
                    GuiDelegates.Instance.changedEntityEvent -= Instance_changedEntityEvent;
                    GuiDelegates.Instance.commitAnyActiveControlEvent -= Instance_commitAnyActiveControlEvent;
                }
                else
                {
                    // When the panel is shown again, the operation mode is checked and focus goes
                    // to the scale combo if it is enabled, or to the mode text box if it is not.
                    checkOperationMode();
                    if (cbScaleNo.Enabled)
                        cbScaleNo.Focus();
                    else
                        txtOperationmode.Focus();
                }
            }
        }

        private void setupHelpProvider()
        {
            // Links this control to its help page through the help provider.
            helpProvider1.SetHelpKeyword(this, "Manueldrift.htm");
        }
        private void checkProcessType()
        {

        }
        #endregion

        #region BuildcomboBox


        /// <summary>
        /// Fills a multi column combo from an entity list by reflection. Each entry's keyName and
        /// valueName properties become a ThreeValDictionaryEntry with the key, the value and the
        /// text "key - value". An empty list leaves the combo unchanged.
        /// </summary>
        private void BuildComboHelper(CollectionBase list, string keyName, string valueName, Janus.Windows.GridEX.EditControls.MultiColumnCombo combo)
        {
            // The list is locked while it is read, so other code that locks on the same list
            // waits.
            lock (list)
            {


                if (list.Count > 0)
                {
                    ArrayList arrylist = new ArrayList();

                    foreach (object obj in list)
                    {
                        Type t = obj.GetType();
                        // The key is parsed as an integer through its text, and only entries with
                        // a key above zero are listed. A key whose text is not an integer makes
                        // Int32.Parse throw.
                        if (Int32.Parse(t.GetProperty(keyName).GetValue(obj, null).ToString()) > 0)
                        {

                            // For example, an entry with Id 3 and Name "Pen A" becomes Key 3,
                            // Value "Pen A" and Display "3 - Pen A".
                            arrylist.Add(new ThreeValDictionaryEntry(
                                t.GetProperty(keyName).GetValue(obj, null),
                               t.GetProperty(valueName).GetValue(obj, null),
                              t.GetProperty(keyName).GetValue(obj, null) + " - " + t.GetProperty(valueName).GetValue(obj, null)));

                        }
                    }
                    combo.DropDownList.DataSource = arrylist;
                    combo.DropDownList.DisplayMember = "Display";
                    combo.DropDownList.ValueMember = "Key";

                    // RetrieveStructure builds the Key, Value and Display columns from the entry
                    // type. The Key and Value columns are shown, while Display is only used as the
                    // text of the selected item.
                    combo.DropDownList.RetrieveStructure();
                    combo.DropDownList.Columns["Key"].Visible = true;
                    combo.DropDownList.Columns["Value"].Visible = true;
                    combo.DropDownList.Columns["Display"].Visible = false;
                    combo.DropDownList.Columns["Key"].Width = 35;


                    //works for feedhoppers.
                    if (combo.Value == null)
                    {

                        // A combo with no value gets the key of the first listed entry. Callers
                        // such as BuildDFPenComboBox may then overwrite it with the stored value.
                        combo.Value = ((ThreeValDictionaryEntry)((ArrayList)combo.DropDownList.DataSource)[0]).Key;
                    }
                }
            }
        }
        /// <summary>
        /// Fills a combo with only the entries whose sortKeyName property, as text, equals
        /// showThisValue. The keyShown value serves as key, value and display text, and the entries
        /// are ordered by it.
        /// </summary>
        private void BuildComboHelperSorted(CollectionBase list, string sortKeyName, string keyShown, string showThisValue, Janus.Windows.GridEX.EditControls.MultiColumnCombo combo)
        {
            lock (list)
            {
                if (list.Count > 0)
                {

                    SortedList sortedList = new SortedList();
                    foreach (Object obj in list)
                    {
                        Type t = obj.GetType();
                        // The comparison is done on strings, so showThisValue must match the
                        // property's ToString text exactly.
                        if (t.GetProperty(sortKeyName).GetValue(obj, null).ToString() == showThisValue)
                        {
                            // SortedList keeps the entries ordered by key, so hoppers with Id 4
                            // and 2 are listed as 2, 4. A repeated key makes Add throw an
                            // ArgumentException.
                            sortedList.Add(t.GetProperty(keyShown).GetValue(obj, null), new ThreeValDictionaryEntry(t.GetProperty(keyShown).GetValue(obj, null),
                                t.GetProperty(keyShown).GetValue(obj, null),
                                t.GetProperty(keyShown).GetValue(obj, null)));
                        }
                    }
                    ArrayList arrylist = new ArrayList();
                    foreach (ThreeValDictionaryEntry v in sortedList.Values)
                    {
                        arrylist.Add(v);
                    }

                    combo.DropDownList.DataSource = arrylist;
                    combo.DropDownList.DisplayMember = "Display";
                    combo.DropDownList.ValueMember = "Key";

                    combo.DropDownList.RetrieveStructure();
                    // Only the Value column is shown, because key, value and display hold the same
                    // data.
                    combo.DropDownList.Columns["Key"].Visible = false;
                    combo.DropDownList.Columns["Value"].Visible = true;

                    combo.DropDownList.Columns["Display"].Visible = false;
                    //works for feedhoppers.
                    if (combo.Value == null && arrylist.Count > 0)
                    {
                        combo.Value = ((ThreeValDictionaryEntry)((ArrayList)combo.DropDownList.DataSource)[0]).Key;
                    }
                }
            }
        }


        /// <summary>
        /// Builds the dry feeding pen combo from the pen list and then selects the manual
        /// operation's pen number.
        /// </summary>
        private void BuildDFPenComboBox()
        {

            // The list is not rebuilt while the dropdown is open, so it isn't replaced under the
            // user.
            if (!cbDFPenNo.DroppedDown)
            {
                BuildComboHelper(entityHolder.M_PenList_Adv, "Id", "Name", cbDFPenNo);
                // This replaces the default the helper may have chosen with the stored pen number.
                cbDFPenNo.Value=manualOperation.PenNo;
            }
        }
        private void BuildPenComboBox()
        {

            if (!cbPenNo.DroppedDown)
            {
                BuildComboHelper(entityHolder.M_PenList_Adv, "Id", "Name", cbPenNo);
            }
        }
        /// <summary>
        /// Type 1 fills the wet feeding component combo, and any other value fills the LM component
        /// combo from the same component list.
        /// </summary>
        private void BuildComponentComboBox(int type)
        {
            if (type == 1)
            {
                BuildComboHelper(entityHolder.M_componentList_Adv, "Id", "Name", cbComponentNo);
            }
            else
            {
                BuildComboHelper(entityHolder.M_componentList_Adv, "Id", "Name", cb_lm_ComponentNo);
            }


        }
        private void BuildDFComponentComboBox()
        {
            if (!cbDFComponentNo.DroppedDown)
            {
                BuildComboHelper(entityHolder.M_componentList_Adv, "Id", "Name", cbDFComponentNo);
            }

        }
        private void BuildPipeCircuitComboBox()
        {


            // Unlike the pen and component builders, this one has no dropdown check and rebuilds
            // the list every time.
            BuildComboHelper(entityHolder.M_PipeList_Adv, "Id", "Name", cbPipeCircuitNo);
        }
        /// <summary>
        /// Fills the remote scale combo from the server's remote scale list and selects the entry
        /// whose Id equals the manual operation's LM_RemoteScaleId.
        /// </summary>
        private void buildRemoteScaleComboBox()
        {
            try
            {
                Result r = coh.getAllRemoteScales();
                ArrayList arr;
                if (r.Succeed)
                {
                    arr = new ArrayList();
                    RemoteScaleList remoteScales = (RemoteScaleList)r.EntityObject;
                    lock (remoteScales)
                    {
                        foreach (RemoteScale remoteScale in remoteScales.List)
                        {
                            // Each entry's key is the text "PcId + ScaleId" and its value is the
                            // Id. For example, PcId 2, ScaleId 5 and Id 17 give Key "2 + 5" and
                            // Value "17".
                            arr.Add(new DictionaryEntry(remoteScale.PcId.ToString() + " + " + remoteScale.ScaleId.ToString(), remoteScale.Id.ToString()));
                        }
                    }
                    cbRemoteScale.DropDownList.DataSource = arr;
                    cbRemoteScale.DropDownList.DisplayMember = "Key";
                    // Both members are Key, so the combo's value is the "PcId + ScaleId" text and
                    // not the Id.
                    cbRemoteScale.DropDownList.ValueMember = "Key";

                    cbRemoteScale.DropDownList.RetrieveStructure();
                    // Column 0 takes its caption from the remote scale label, and column 1, which
                    // holds the Id, is hidden.
                    if (cbRemoteScale.DropDownList.Columns.Count > 1)
                    {
                        cbRemoteScale.DropDownList.Columns[0].Width = 150;
                        cbRemoteScale.DropDownList.Columns[0].Caption = lbllm_remoteScaleID.Text;
                        cbRemoteScale.DropDownList.Columns[1].Visible = false;
                    }

                    // A stored id of 0 sets the value "0" instead of searching the list.
                    if (manualOperation.LM_RemoteScaleId == 0)
                    {
                        cbRemoteScale.Value = "0";
                    }
                    else
                    {
                        arr = (ArrayList)cbRemoteScale.DropDownList.DataSource;

                        // The search matches the stored id's text against each entry's value and
                        // stops at the first match. For example, a stored 17 selects "2 + 5". With
                        // no match the value stays as it was.
                        for (int i = 0; i < arr.Count; i++)
                        {
                            DictionaryEntry entry = (DictionaryEntry)arr[i];

                            if (manualOperation.LM_RemoteScaleId.ToString() == entry.Value.ToString())
                            {
                                cbRemoteScale.Value = ((DictionaryEntry)((ArrayList)cbRemoteScale.DataSource)[i]).Key;
                                break;

                            }
                        }
                    }
                }
                else
                {
                    // When the request fails, the translated error is shown and the combo is left
                    // unchanged.
                    MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(r), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                if (ex != null && ex is DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Lists only the feed hoppers whose DeliveryPlantId is "1", sorted by Id, and then selects
        /// the manual operation's feed hopper.
        /// </summary>
        private void buildFeedHopperIdComboBox()
        {

            if (!cmbFeedHopperId.DroppedDown)
            {

                BuildComboHelperSorted(entityHolder.M_DF_FeedhopperList_Adv, "DeliveryPlantId", "Id", "1", cmbFeedHopperId);

                cmbFeedHopperId.Value = manualOperation.DF_FeedhopperId;
            }
        }

        /// <summary>
        /// Builds the section combo directly from the section list, using the id text as both key
        /// and value, and selects the manual operation's section.
        /// </summary>
        private void buildSectionIdComboBox()
        {
            try
            {
                if (!cmbSectionId.DroppedDown)
                {

                    ArrayList arr = new ArrayList();
                    foreach (Section s in entityHolder.M_SectionList.List)
                    {
                        // Entries with an id of zero or less are left out.
                        if (s.Id > 0)
                        {
                            arr.Add(new DictionaryEntry("" + s.Id, "" + s.Id));
                        }
                    }
                    cmbSectionId.DropDownList.DataSource = arr;
                    cmbSectionId.DropDownList.DisplayMember = "Value";
                    cmbSectionId.DropDownList.ValueMember = "Key";

                    cmbSectionId.DropDownList.RetrieveStructure();
                    if (cmbSectionId.DropDownList.Columns.Count > 1)
                    {
                        // Only the first column is kept visible, because key and value hold the
                        // same text.
                        cmbSectionId.DropDownList.Columns[1].Visible = false;
                    }
                    // The stored section id replaces whatever value the combo held before.
                    cmbSectionId.Value = manualOperation.SectionId;
                }
            }
            catch (Exception ex)
            {
                if (ex != null && ex is DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        /// <summary>
        /// Same pattern as the section combo, but it reads the section silo ids from the dry
        /// feeding section silo list and selects the manual operation's section silo.
        /// </summary>
        private void buildSectionSiloIdComboBox()
        {
            try
            {
                if (!cmbSectionSiloId.DroppedDown)
                {
                    ArrayList arr = new ArrayList();
                    foreach (DF_SectionSilo ss in entityHolder.M_DF_SectionSiloList_Adv)
                    {
                        // Only section silo ids above zero are listed.
                        if (ss.SectionSiloId > 0)
                        {

                            arr.Add(new DictionaryEntry("" + ss.SectionSiloId, "" + ss.SectionSiloId));

                        }
                    }
                    cmbSectionSiloId.DropDownList.DataSource = arr;
                    cmbSectionSiloId.DropDownList.DisplayMember = "Value";
                    cmbSectionSiloId.DropDownList.ValueMember = "Key";

                    cmbSectionSiloId.DropDownList.RetrieveStructure();
                    if (cmbSectionSiloId.DropDownList.Columns.Count > 1)
                    {
                        cmbSectionSiloId.DropDownList.Columns[1].Visible = false;
                    }
                    // The stored section silo id is set last, after the list has been rebuilt.
                    cmbSectionSiloId.Value = manualOperation.SectionsiloId;
                }
            }
            catch (Exception ex)
            {
                if (ex != null && ex is DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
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
    #endregion
}
