/*
 * These methods fill the Janus multi-column combo boxes of the manual operation form and preselect
 * each one from the matching field of manualOperation. Item lists come from three places: entity
 * lists in entityHolder, fixed enum sets with translated captions, and, for the scale combo on
 * Obsaza plants, the plant definitions. Each builder binds a DataSource, sets the display and
 * value members, builds the columns with RetrieveStructure and then sets Value, so the columns
 * exist before they are hidden or resized. Every method catches its own exceptions: validation
 * errors get the translated message, and anything else is logged and shown in a message box.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;

using Lanrarex.Ixvario.UI.Data;
using Lanrarex.Ixvario.UI.Util;
namespace Lanrarex.Ixvario.UI.Data
{
    public partial class ManuelCC : SuperCC
    {
       
        #region BuildOutletId ComboBox
        /// <summary>
        /// Lists every outlet with a positive id, sorted in ascending numeric order, then selects
        /// the manual operation's outlet.
        /// </summary>
        private void buildOutletIdComboBox()
        {
            try
            {
                // Rebuilding the data source while the list is open would replace the rows under
                // the user, so an open drop-down is left as it is.
                if (!cbDFOutletId.DroppedDown)
                {
                    // The SortedList is keyed by the numeric id, so the order is numeric rather
                    // than textual. For example, ids 10, 2 and 7 come out as 2, 7, 10, where a
                    // string sort would give 10, 2, 7.
                    SortedList outletIdList = new SortedList();
                    // A duplicate OutletId would make SortedList.Add throw ArgumentException,
                    // which ends the whole build and lands in the catch below.
                    foreach (MP_Outlet _outlet1 in entityHolder.M_MP_OutletList_Adv)
                    {
                        //Show only positive outlet ids
                        if (_outlet1.OutletId > 0)
                        {
                            // Key and Value of the entry are the same id string, so hiding either
                            // column loses nothing. For outlets 5, -1 and 0, only "5" is added.
                            outletIdList.Add(_outlet1.OutletId, new DictionaryEntry(_outlet1.OutletId.ToString(), _outlet1.OutletId.ToString()));
                        }
                    }
                    
                    {
                        // The values are copied out of the SortedList into a plain ArrayList in
                        // key order, and that ArrayList becomes the grid's data source.
                        ArrayList sortedArrayList = new ArrayList();
                        foreach (DictionaryEntry _de in outletIdList.Values)
                        {
                            sortedArrayList.Add(_de);
                        }
                        // An empty ArrayList, when no outlet id is positive, still binds. It
                        // simply gives an empty drop-down.
                        cbDFOutletId.DropDownList.DataSource = sortedArrayList;
                        cbDFOutletId.DropDownList.DisplayMember = "Value";
                        cbDFOutletId.DropDownList.ValueMember = "Key";
                        // RetrieveStructure creates one column per public property of
                        // DictionaryEntry. The Columns.Count guard keeps the index below from
                        // failing if fewer columns come back.
                        cbDFOutletId.DropDownList.RetrieveStructure();
                        if (cbDFOutletId.DropDownList.Columns.Count > 1)
                        {
                            cbDFOutletId.DropDownList.Columns[1].Visible = false;
                        }

                        // The selection is assigned after the binding so that the combo can match
                        // it against the freshly bound ValueMember.
                        cbDFOutletId.Value = manualOperation.OutletId;
                    }
                }
            }
            catch (Exception cex)
            {
                // A validation error raised directly, or wrapped one level deep as InnerException,
                // goes to the translated validation message. In the wrapped case the outer
                // exception is the one passed on.
                if (cex is DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(cex);
                else if ((cex.InnerException is DataValidatingException) && cex.InnerException != null)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(cex);
                else
                {
                    // Any other exception is written to the log with its stack trace, and only its
                    // message is shown to the user.
                    GUI_Logger.Instance.logMessage("Message: " + cex.Message + "\nStackTrace: " + cex.StackTrace);
                    MessageBox.Show(cex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        #endregion BuildOutletId ComboBox
        #region buildSectionDirectionComboBox
        /// <summary>
        /// Offers the three section directions as translated text and selects the one stored in
        /// manualOperation.SectionDirection.
        /// </summary>
        private void buildSectionDirectionComboBox()
        {
            try
            {
                // Like the outlet builder, it skips the rebuild while the list is dropped down.
                if (!cmbDirection.DroppedDown)
                {
                    cmbDirection.DropDownList.ScrollBars = Janus.Windows.GridEX.ScrollBars.Vertical;
                    ArrayList dateValueList = new ArrayList();
                    // Each entry pairs the enum member as Key with its caption, which is looked up
                    // by the member name in the current user's language.
                    dateValueList.Add(new DictionaryEntry(SECTION_DELIVERYPLANT_DIRECTION.Both, coh.getConstText(SECTION_DELIVERYPLANT_DIRECTION.Both.ToString(), ClientObjectHolder.Instance.getUser().Language)));
                    dateValueList.Add(new DictionaryEntry(SECTION_DELIVERYPLANT_DIRECTION.Left, coh.getConstText(SECTION_DELIVERYPLANT_DIRECTION.Left.ToString(), ClientObjectHolder.Instance.getUser().Language)));
                    dateValueList.Add(new DictionaryEntry(SECTION_DELIVERYPLANT_DIRECTION.Right, coh.getConstText(SECTION_DELIVERYPLANT_DIRECTION.Right.ToString(), ClientObjectHolder.Instance.getUser().Language)));

                   

                    // The order of the Add calls fixes the order shown: Both, Left, Right.
                    cmbDirection.DropDownList.DataSource = dateValueList;
                    cmbDirection.DropDownList.DisplayMember = "Value";
                    // Both DisplayMember and ValueMember are "Value", so the combo's Value is the
                    // translated caption and not the enum member.
                    cmbDirection.DropDownList.ValueMember = "Value";
                    cmbDirection.DropDownList.RetrieveStructure();
                    // Column 1 is widened to the combo's width and column 0 is hidden, which
                    // leaves a single caption column visible.
                    cmbDirection.DropDownList.Columns[1].Width = cmbDirection.Width;
                    cmbDirection.DropDownList.Columns[0].Visible = false;

                    // The loop finds the entry whose enum name equals
                    // manualOperation.SectionDirection's name. If nothing matches, the loop ends
                    // without touching the current Value.
                    ArrayList asd = (ArrayList)cmbDirection.DropDownList.DataSource;
                    for (int j = 0; j < asd.Count; j++)
                    {
                        DictionaryEntry de = (DictionaryEntry)asd[j];
                        // The comparison uses ToString on both sides, so it matches by member
                        // name. Left matches only the Left entry, whatever its numeric value.
                        if (manualOperation.SectionDirection.ToString() == de.Key.ToString())
                        {
                            // The caption of the matched entry is assigned, because the value
                            // member holds captions. break stops at the first match.
                            cmbDirection.Value = ((System.Collections.DictionaryEntry)((ArrayList)cmbDirection.DataSource)[j]).Value;
                            break;
                        }
                    }
                }
            }
            catch (Exception cex)
            {
                if (cex is DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(cex);
                else if ((cex.InnerException is DataValidatingException) && cex.InnerException != null)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(cex);
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + cex.Message + "\nStackTrace: " + cex.StackTrace);
                    MessageBox.Show(cex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        #endregion buildSectionDirectionComboBox
        #region buildTwoWayDistributorComboBox
        /// <summary>
        /// Builds the two-way distributor choices (Trough, DeliveryOutlet, FeedingHopper) with
        /// translated captions and selects manualOperation.TwoWayDistributorPosition, in the same
        /// way as the section direction builder.
        /// </summary>
        private void buildTwoWayDistributorComboBox()
        {
            try
            {
                if (!cmbTwoWayDistributor.DroppedDown)
                {
                    cmbTwoWayDistributor.DropDownList.ScrollBars = Janus.Windows.GridEX.ScrollBars.Vertical;
                    ArrayList dateValueList = new ArrayList();
                    // The keys are TWO_WAY_DISTRIBUTOR_POSITION members. The captions are looked
                    // up by the member name in the user's language.
                    dateValueList.Add(new DictionaryEntry(TWO_WAY_DISTRIBUTOR_POSITION.Trough, coh.getConstText(TWO_WAY_DISTRIBUTOR_POSITION.Trough.ToString(), ClientObjectHolder.Instance.getUser().Language)));
                    dateValueList.Add(new DictionaryEntry(TWO_WAY_DISTRIBUTOR_POSITION.DeliveryOutlet, coh.getConstText(TWO_WAY_DISTRIBUTOR_POSITION.DeliveryOutlet.ToString(), ClientObjectHolder.Instance.getUser().Language)));
                    dateValueList.Add(new DictionaryEntry(TWO_WAY_DISTRIBUTOR_POSITION.FeedingHopper, coh.getConstText(TWO_WAY_DISTRIBUTOR_POSITION.FeedingHopper.ToString(), ClientObjectHolder.Instance.getUser().Language)));
                    
                    cmbTwoWayDistributor.DropDownList.DataSource = dateValueList;
                    cmbTwoWayDistributor.DropDownList.DisplayMember = "Value";
                    // The value member is the caption, so whatever reads
                    // cmbTwoWayDistributor.Value later receives translated text.
                    cmbTwoWayDistributor.DropDownList.ValueMember = "Value";
                    cmbTwoWayDistributor.DropDownList.RetrieveStructure();
                    cmbTwoWayDistributor.DropDownList.Columns[1].Width = cmbTwoWayDistributor.Width;
                    cmbTwoWayDistributor.DropDownList.Columns[0].Visible = false;


                    ArrayList dateValList = (ArrayList)cmbTwoWayDistributor.DropDownList.DataSource;
                    for (int j = 0; j < dateValList.Count; j++)
                    {
                        DictionaryEntry de = (DictionaryEntry)dateValList[j];
                        // This is a name comparison of the stored position against each enum key.
                        // With no match, the previous selection stays.
                        if (manualOperation.TwoWayDistributorPosition.ToString() == de.Key.ToString())
                        {
                            cmbTwoWayDistributor.Value = ((System.Collections.DictionaryEntry)((ArrayList)cmbTwoWayDistributor.DataSource)[j]).Value;
                            break;
                        }
                    }
                }
            }
            catch (Exception cex)
            {
                if (cex is DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(cex);
                else if ((cex.InnerException is DataValidatingException) && cex.InnerException != null)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(cex);
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + cex.Message + "\nStackTrace: " + cex.StackTrace);
                    MessageBox.Show(cex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        #endregion buildTwoWayDistributorComboBox
        #region buildFeedHopperDeliveryPlantIdComboBox
        /// <summary>
        /// Offers delivery plant "1", plus "2" only when more than one delivery plant number is
        /// known, and selects from manualOperation.FeedhopperDeliveryPlantId.
        /// </summary>
        private void buildFeedHopperDeliveryPlantIdComboBox()
        {

            try
            {
                if (!cmbFeedhopperDeliveryplantId.DroppedDown)
                {
                    ArrayList dateValueList = new ArrayList();
                    // Plant "1" is always offered, even when DeliveryPlantNumbers is empty.
                    dateValueList.Add(new DictionaryEntry("1", "1"));
                    // Only the count is checked and not the actual numbers. Three known plants
                    // still yield just "1" and "2".
                    if (entityHolder.DeliveryPlantNumbers.Count > 1)
                    {
                        dateValueList.Add(new DictionaryEntry("2", "2"));
                    }

                    cmbFeedhopperDeliveryplantId.DropDownList.DataSource = dateValueList;
                    cmbFeedhopperDeliveryplantId.DropDownList.DisplayMember = "Value";
                    // Key and Value are identical strings, so hiding column 1 just drops the
                    // duplicate.
                    cmbFeedhopperDeliveryplantId.DropDownList.ValueMember = "Key";
                    cmbFeedhopperDeliveryplantId.DropDownList.RetrieveStructure();
                    if (cmbFeedhopperDeliveryplantId.DropDownList.Columns.Count > 1)
                    {
                        cmbFeedhopperDeliveryplantId.DropDownList.Columns[1].Visible = false;
                    }
                    // An id of 1 selects "1", and every other id selects "2". For example, 0 and 3
                    // both map to "2".
                    if (this.manualOperation.FeedhopperDeliveryPlantId == 1)
                    {
                        cmbFeedhopperDeliveryplantId.Value = "1";
                    }
                    else
                    {
                        cmbFeedhopperDeliveryplantId.Value = "2";
                    }
                }
            }
            catch (Exception cex)
            {
                if (cex is DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(cex);
                else if ((cex.InnerException is DataValidatingException) && cex.InnerException != null)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(cex);
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + cex.Message + "\nStackTrace: " + cex.StackTrace);
                    MessageBox.Show(cex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        #endregion buildFeedHopperDeliveryPlantIdComboBox
        #region buildMixSiloIdComboBox
        /// <summary>
        /// Lists the mix silos by their id minus 100, sorted numerically, and selects
        /// manualOperation.MixsiloId.
        /// </summary>
        private void buildMixSiloIdComboBox()
        {
            try
            {
                if (!cmbMixSiloId.DroppedDown)
                {
                    // The SortedList orders the reduced ids numerically before they are copied
                    // into arr for binding.
                    SortedList mixsiloIds = new SortedList();
                    ArrayList arr = new ArrayList();

                    // Each silo Id is reduced by 100 for the key and both strings. For example, Id
                    // 103 gives key 3, displayed as "3". Two silos that reduce to the same number
                    // make Add throw, which is handled by the catch.
                    foreach (MP_Mixsilo _ms1 in entityHolder.M_MixsiloList)
                    {
                        //Mixsilo Id is shown with the base of 100 subtracted
                        mixsiloIds.Add(_ms1.Id-100, new DictionaryEntry((_ms1.Id-100).ToString(), (_ms1.Id-100).ToString()));
                    }


                    // The copy follows the SortedList's key order, so silo 101 (shown as 1) comes
                    // before silo 110 (shown as 10).
                    foreach (DictionaryEntry de1 in mixsiloIds.Values)
                    {
                        arr.Add(de1);
                    }
                    cmbMixSiloId.DropDownList.DataSource = arr;
                    cmbMixSiloId.DropDownList.DisplayMember = "Value";
                    cmbMixSiloId.DropDownList.ValueMember = "Key";
                    cmbMixSiloId.DropDownList.RetrieveStructure();
                    if (cmbMixSiloId.DropDownList.Columns.Count > 1)
                    {
                        cmbMixSiloId.DropDownList.Columns[1].Visible = false;
                    }
                    // MixsiloId is assigned as it is, so the selection only succeeds when that
                    // value matches one of the reduced key strings.
                    cmbMixSiloId.Value = manualOperation.MixsiloId;
                }
            }
            catch (Exception cex)
            {
                if (cex is DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(cex);
                else if ((cex.InnerException is DataValidatingException) && cex.InnerException != null)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(cex);
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + cex.Message + "\nStackTrace: " + cex.StackTrace);
                    MessageBox.Show(cex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        #endregion buildMixSiloIdComboBox
       
        #region buildMixSiloDeliveryPlantComboBox
        /// <summary>
        /// Offers delivery plant "1", plus "2" when more than one delivery plant number exists, and
        /// selects manualOperation.MixsiloDeliveryPlantId.
        /// </summary>
        private void buildMixSiloDeliveryPlantComboBox()
        {
            try
            {
                if (!cmbDeliveryPlantId.DroppedDown)
                {
                    ArrayList dateValueList = new ArrayList();
                    dateValueList.Add(new DictionaryEntry("1", "1"));
                    // This uses the same rule as the feed hopper combo: "2" appears only for a
                    // DeliveryPlantNumbers count above one.
                    if (entityHolder.DeliveryPlantNumbers.Count > 1)
                    {
                        dateValueList.Add(new DictionaryEntry("2", "2"));
                    }

                    cmbDeliveryPlantId.DropDownList.DataSource = dateValueList;
                    cmbDeliveryPlantId.DropDownList.DisplayMember = "Value";
                    cmbDeliveryPlantId.DropDownList.ValueMember = "Key";
                    cmbDeliveryPlantId.DropDownList.RetrieveStructure();
                    if (cmbDeliveryPlantId.DropDownList.Columns.Count > 1)
                    {
                        cmbDeliveryPlantId.DropDownList.Columns[1].Visible = false;
                    }
                    // Unlike the feed hopper builder, the stored id is passed straight to Value,
                    // with no mapping onto "1" or "2".
                    cmbDeliveryPlantId.Value = manualOperation.MixsiloDeliveryPlantId;
                }
            }
            catch (Exception cex)
            {
                if (cex is DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(cex);
                else if ((cex.InnerException is DataValidatingException) && cex.InnerException != null)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(cex);
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + cex.Message + "\nStackTrace: " + cex.StackTrace);
                    MessageBox.Show(cex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        #endregion buildMixSiloDeliveryPlantComboBox


       
        #region AddItemsToScaleNoList
        /// <summary>
        /// Appends to scaleNoList one entry per scale for indexes 1 up to scaleCount. Nothing here
        /// clears the list first.
        /// </summary>
        private void AddItemsToScaleNoList(int scaleCount)
        {
            //add the scales up to the last active scale
            for (int i = 1; i <= scaleCount && i < entityHolder.M_ScaleList.List.Count ; i++)
            {
                // The loop stops at whichever comes first, scaleCount or the last index of
                // M_ScaleList, and it never reads index 0. For example, scaleCount 4 with a list
                // of Count 3 adds i = 1 and 2, with displays like "1 - name".
                scaleNoList.Add(new ThreeValDictionaryEntry(i.ToString(), ((Scale)entityHolder.M_ScaleList.List[i]).Name, i + " - " + ((Scale)entityHolder.M_ScaleList.List[i]).Name));
            }
        }
        #endregion AddItemsToScaleNoList
        #region BuildScale ComboBox
        /// <summary>
        /// Fills the scale drop-down from M_ScaleList, or from the plant definitions on Obsaza
        /// plants, and preselects its first entry.
        /// </summary>
        private void buildScaleComboBox()
        {
            try
            {
                int noOfScales = -1;
                // The value starts at -1, and it stays -1 only if the holder reports -1. In that
                // case the whole build, including the binding, is skipped.
                noOfScales = ClientObjectHolder.Instance.NoOfActiveScalesOnPlant;

                // Any count from 0 upward continues. With 0, the non-Obsaza path adds nothing and
                // the combo ends up bound to an empty list.
                if (noOfScales > -1)
                {
                    //use the scale names of the plant components instead of the ones from M_ScaleList
                    if(coh.Plant_type != PLANT_TYPE.Obsaza )
                    {
                     // On every plant type other than Obsaza, the entries come from M_ScaleList,
                     // limited to the active scale count.
                     AddItemsToScaleNoList(noOfScales);
                    }
                    else
                    {
                        PlantDefinitionList plantDefinitionList = null;
                        // Plant definition set 1 is fetched. On failure the translated error is
                        // shown, and the later binding still runs with whatever scaleNoList holds.
                        Result res = ClientObjectHolder.Instance.getPlantDefinition(1);
                        if (res.Succeed)
                        {
                            plantDefinitionList = (PlantDefinitionList)res.EntityObject;
                            // Only visible definitions of the current plant type take part. Each
                            // name that matches one of the silo labels adds one entry, with key
                            // "1", "2" or "3".
                            for (int i = 0; i < plantDefinitionList.List.Count; i++)
                            {
                                PlantDefinition plantDefinition = (PlantDefinition)plantDefinitionList.List[i];
 
                                // Visible is compared with the integer 1, so any other value hides
                                // the component from this list.
                                if (plantDefinition.PlantType == coh.Plant_type  && plantDefinition.Visible == 1)
                                {
                                    //caters for configurations where the scale names are other than the default labels
                                    if(plantDefinition.ComponentName.ToUpper() == CLIENT_LANGUAGE.COMP_SILO1_1.ToString() ||
                                        plantDefinition.ComponentName.ToUpper() == CLIENT_LANGUAGE.COMP_SILO1.ToString())
                                    {
                                        // The component name is upper-cased before it is compared
                                        // with the enum member names. Either of the two SILO1
                                        // labels maps to scale "1", and the caption is the
                                        // translated, trimmed component name.
                                        scaleNoList.Add(new ThreeValDictionaryEntry("1",   coh.getConstText(plantDefinition.ComponentName.Trim(), ClientObjectHolder.Instance.getUser().Language),
                                            "1 - " +       coh.getConstText(plantDefinition.ComponentName.Trim(), ClientObjectHolder.Instance.getUser().Language)));
                                    }
                                    else if (plantDefinition.ComponentName.ToUpper() == CLIENT_LANGUAGE.COMP_SILO2.ToString())
                                    {
                                        scaleNoList.Add(new ThreeValDictionaryEntry("2",   coh.getConstText(plantDefinition.ComponentName.Trim(), ClientObjectHolder.Instance.getUser().Language),
                                            "2 - " +       coh.getConstText(plantDefinition.ComponentName.Trim(), ClientObjectHolder.Instance.getUser().Language)));
                                    }
                                    else if (plantDefinition.ComponentName.ToUpper() == CLIENT_LANGUAGE.COMP_SILO3.ToString())
                                    {
                                        scaleNoList.Add(new ThreeValDictionaryEntry("3",   coh.getConstText(plantDefinition.ComponentName.Trim(), ClientObjectHolder.Instance.getUser().Language),
                                            "3 - " +       coh.getConstText(plantDefinition.ComponentName.Trim(), ClientObjectHolder.Instance.getUser().Language)));
                                    }
                                }
                            }
                            // ArrayList.Sort uses the entries' own IComparable implementation, so
                            // the result only lands in key order if ThreeValDictionaryEntry
                            // compares by key.
                            scaleNoList.Sort();
                        }
                        else
                        {
                            // The failure is reported with the Result's translated error code, not
                            // thrown, so the catch below is not reached.
                            MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }

                    // The drop-down shows the Display text, "n - name", while Key ("1", "2", ...)
                    // is the value handed back.
                    cbScaleNo.DropDownList.DataSource = scaleNoList;
                    cbScaleNo.DropDownList.DisplayMember = "Display";
                    cbScaleNo.DropDownList.ValueMember = "Key";
                    // Columns are configured and a default picked only when there is at least one
                    // entry. An empty list stays bound but gets no column setup.
                    if (scaleNoList.Count > 0)
                    {
                        cbScaleNo.DropDownList.RetrieveStructure();
                        // Columns are addressed by property name here, not by index, so the setup
                        // does not depend on the order in which RetrieveStructure creates them.
                        cbScaleNo.DropDownList.Columns["Key"].Width = 20;
                        cbScaleNo.DropDownList.Columns["Key"].Visible = true;
                        cbScaleNo.DropDownList.Columns["Value"].Visible = true;
                        cbScaleNo.DropDownList.Columns["Display"].Visible = false;
                        // The first entry is always preselected, whatever manualOperation holds.
                        // The key is read back through the combo's own DataSource.
                        cbScaleNo.Value = ((ThreeValDictionaryEntry)((ArrayList)cbScaleNo.DataSource)[0]).Key;
                    }
                }
            }
            catch (Exception cex)
            {
                if (cex is DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(cex);
                else if ((cex.InnerException is DataValidatingException) && cex.InnerException != null)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(cex);
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + cex.Message + "\nStackTrace: " + cex.StackTrace);
                    MessageBox.Show(cex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        #endregion BuildScale ComboBox

        #region BuildAgitator ComboBox
        /// <summary>
        /// Offers the four agitator states with translated captions on cbAgitationSpeed and selects
        /// manualOperation.DigitalAgitatorSpeed.
        /// </summary>
        private void buildAgigatorComboBox()
        {
            try
            {
                
                    // Like the scale, valve, mill and pump builders, this one has no DroppedDown
                    // check, so it rebuilds even while the list is open.
                    cbAgitationSpeed.DropDownList.ScrollBars = Janus.Windows.GridEX.ScrollBars.Vertical;

                    ArrayList agitationValueList = new ArrayList();
                    // Each key is an AgitatorSpeed member, and its caption comes from a
                    // CLIENT_LANGUAGE text in the user's language. The order shown is Off,
                    // Running, Start, Stop.
                    agitationValueList.Add(new DictionaryEntry(AgitatorSpeed.Off, coh.getConstText(CLIENT_LANGUAGE.OFF, ClientObjectHolder.Instance.getUser().Language)));
                    agitationValueList.Add(new DictionaryEntry(AgitatorSpeed.Running, coh.getConstText(CLIENT_LANGUAGE.RUNNING, ClientObjectHolder.Instance.getUser().Language)));
                    agitationValueList.Add(new DictionaryEntry(AgitatorSpeed.Start, coh.getConstText(CLIENT_LANGUAGE.START, ClientObjectHolder.Instance.getUser().Language)));
                    agitationValueList.Add(new DictionaryEntry(AgitatorSpeed.Stop, coh.getConstText(CLIENT_LANGUAGE.STOP, ClientObjectHolder.Instance.getUser().Language)));


                    cbAgitationSpeed.DropDownList.DataSource = agitationValueList;
                    cbAgitationSpeed.DropDownList.DisplayMember = "Value";
                    // The value member is the caption, so cbAgitationSpeed.Value holds translated
                    // text, not the AgitatorSpeed member.
                    cbAgitationSpeed.DropDownList.ValueMember = "Value";
                    cbAgitationSpeed.DropDownList.RetrieveStructure();
                    cbAgitationSpeed.DropDownList.Columns[1].Width = cbAgitationSpeed.Width;
                    cbAgitationSpeed.DropDownList.Columns[0].Visible = false;

                    // The loop looks for the entry whose enum name matches DigitalAgitatorSpeed,
                    // using the list the drop-down was just bound to.
                    ArrayList ageitList = (ArrayList)cbAgitationSpeed.DropDownList.DataSource;
                    for (int j = 0; j < ageitList.Count; j++)
                    {
                        DictionaryEntry de = (DictionaryEntry)ageitList[j];
                        // The match is by name through ToString. For example, a stored Start
                        // selects the entry keyed AgitatorSpeed.Start and assigns its caption.
                        if (manualOperation.DigitalAgitatorSpeed.ToString() == de.Key.ToString())
                        {
                            cbAgitationSpeed.Value = ((System.Collections.DictionaryEntry)((ArrayList)cbAgitationSpeed.DataSource)[j]).Value;
                            break;
                        }
                    }
            }
            catch (Exception cex)
            {
                if (cex is DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(cex);
                else if ((cex.InnerException is DataValidatingException) && cex.InnerException != null)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(cex);
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + cex.Message + "\nStackTrace: " + cex.StackTrace);
                    MessageBox.Show(cex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        #endregion BuildAgitator ComboBox
        #region BuildDryFeedAgitator ComboBox
        /// <summary>
        /// Builds the same four agitator states for cmbScaleAgitatorSpeed, but skips the rebuild
        /// while that list is open.
        /// </summary>
        private void buildDryFeedAgigatorComboBox()
        {
            try
            {
                // This DroppedDown guard is what separates this builder from the cbAgitationSpeed
                // one, which rebuilds unconditionally.
                if (!cmbScaleAgitatorSpeed.DroppedDown)
                {
                    cmbScaleAgitatorSpeed.DropDownList.ScrollBars = Janus.Windows.GridEX.ScrollBars.Vertical;

                    ArrayList agitationValueList = new ArrayList();
                    // The entries, order and captions are identical to those of the other agitator
                    // combo.
                    agitationValueList.Add(new DictionaryEntry(AgitatorSpeed.Off, coh.getConstText(CLIENT_LANGUAGE.OFF, ClientObjectHolder.Instance.getUser().Language)));
                    agitationValueList.Add(new DictionaryEntry(AgitatorSpeed.Running, coh.getConstText(CLIENT_LANGUAGE.RUNNING, ClientObjectHolder.Instance.getUser().Language)));
                    agitationValueList.Add(new DictionaryEntry(AgitatorSpeed.Start, coh.getConstText(CLIENT_LANGUAGE.START, ClientObjectHolder.Instance.getUser().Language)));
                    agitationValueList.Add(new DictionaryEntry(AgitatorSpeed.Stop, coh.getConstText(CLIENT_LANGUAGE.STOP, ClientObjectHolder.Instance.getUser().Language)));


                    cmbScaleAgitatorSpeed.DropDownList.DataSource = agitationValueList;
                    cmbScaleAgitatorSpeed.DropDownList.DisplayMember = "Value";
                    cmbScaleAgitatorSpeed.DropDownList.ValueMember = "Value";
                    cmbScaleAgitatorSpeed.DropDownList.RetrieveStructure();
                    cmbScaleAgitatorSpeed.DropDownList.Columns[1].Width = cmbScaleAgitatorSpeed.Width;
                    cmbScaleAgitatorSpeed.DropDownList.Columns[0].Visible = false;

                    ArrayList ageitList = (ArrayList)cmbScaleAgitatorSpeed.DropDownList.DataSource;
                    for (int j = 0; j < ageitList.Count; j++)
                    {
                        DictionaryEntry de = (DictionaryEntry)ageitList[j];
                        // This also reads manualOperation.DigitalAgitatorSpeed, so both agitator
                        // combos start on the same state.
                        if (manualOperation.DigitalAgitatorSpeed.ToString() == de.Key.ToString())
                        {
                            cmbScaleAgitatorSpeed.Value = ((System.Collections.DictionaryEntry)((ArrayList)cmbScaleAgitatorSpeed.DataSource)[j]).Value;
                            break;
                        }
                    }
                }
            }
            catch (Exception cex)
            {
                if (cex is DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(cex);
                else if ((cex.InnerException is DataValidatingException) && cex.InnerException != null)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(cex);
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + cex.Message + "\nStackTrace: " + cex.StackTrace);
                    MessageBox.Show(cex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        #endregion  BuildDryFeedAgitator ComboBox
    }
}
