/*
 * Edits typed into several physical I/O task grids are checked, written into the matching cached
 * ViewLogicPhysicIOs entity by reflection, and sent to the server through
 * coh.updateSingleLogicPhysicIOs. On success the server's returned entity replaces the cached one;
 * otherwise the change is rolled back and an error box is shown. Four handlers carry this logic
 * inline for the section, auger, mixer silo and outlet grids, and each tags the entity with its
 * own VIEW_LOGIC_PHYSIC_IO_TYPE. Six DF grids pass their grid and list to cellValueChangedHelper
 * instead. Every path takes IO_Lock.Instance first and then the list it edits. A separate click
 * handler on the component equipment grid resets a binding, opens the hardwired dialog, or toggles
 * inversion, and it acts only for users whose P_inputoutputcc level is USER_LEVEL.ADVIDE.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Lanrarex.Ixvario.UI.Data;
using Lanrarex.Ixvario.UI.Grid;
using Lanrarex.Ixvario.UI.Util;
using Xceed.Grid;
using Xceed.Editors;
using Lanrarex.Ixvario.UI.Dialog;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;

namespace Lanrarex.Ixvario.UI.Function
{
    public partial class InputOutputCC : SuperCC
	{
        /// <summary>
        /// Runs while a section temperature cell is changing: e.NewValue holds the typed value and
        /// the sender cell still holds the old one. A PhysicIOId edit on a row whose IoModuleNo is
        /// 0 is refused. Any other edit is applied to the row's entity and saved on the server, and
        /// on success the row is replaced by the server's copy. After a failed or null result, both
        /// the property and e.NewValue go back to the old value, so the cache and the grid agree
        /// again.
        /// </summary>
        private void gridTaskSectionTemperature_cellValueChangedEvent(object sender, Xceed.Grid.ValueChangingEventArgs e)
        {
            try
            {
                // IO_Lock.Instance is taken before any list lock in every handler of this file,
                // which keeps a single lock order across them.
                lock (IO_Lock.Instance)
                {
                    if (sender != null)
                    {
                        // This is read before anything changes, and it is the value restored
                        // whenever the edit is refused or the save fails.
                        Object oldValue = ((DataCell)sender).Value;

                        bool IsValid = true;

                        // cell name
                        string cellName = ((DataCell)sender).FieldName.ToString();
                        // The index from _getEditedRowIndex is used directly into
                        // M_IO_SectionTemperature, so the grid's row order has to match the list's
                        // order: row 3 on screen edits entity 3.
                        int lastEditedRowID = -1;

                        // Find the row no.. of the currently selected row
                        lastEditedRowID = this.gridTaskSectionTemperature._getEditedRowIndex();

                        // Guards the cached list while one of its entities is read, changed and
                        // replaced; the entity itself is then reached through the entityHolder
                        // field.
                        lock (Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.M_IO_SectionTemperature)
                        {
                            ViewLogicPhysicIOs temp = entityHolder.M_IO_SectionTemperature[lastEditedRowID];

                            // Tags the entity with SECTION_TEMPERATURE so the server update
                            // carries this grid's I/O kind. The tag is written before validation,
                            // so even a refused edit leaves it set.
                            temp.View_logic_physic_io_type = VIEW_LOGIC_PHYSIC_IO_TYPE.SECTION_TEMPERATURE;

                            #region validate ziegler change
                            // A change of IoModuleNo passes with no checks. Only a PhysicIOId
                            // change requires a module to be set already.
                            if (cellName == "IoModuleNo")
                            {
                            }
                            else if (cellName == "PhysicIOId")
                            {
                                // Example: IoModuleNo is 0 and the user types PhysicIOId 12.
                                // IsValid becomes false, e.NewValue goes back to the old id, and
                                // the MUST_CHANGE_ZIEGLER_FIRST text is shown in the user's
                                // language; nothing reaches the server.
                                if (temp.IoModuleNo == 0)
                                {
                                    IsValid = false;
                                    e.NewValue = oldValue;
                                    MessageBox.Show(coh.getConstText(CLIENT_LANGUAGE.MUST_CHANGE_ZIEGLER_FIRST, coh.getUser().Language), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                            else
                            {
                                // Every other column is accepted without checks and goes straight
                                // to the save below.
                                IsValid = true;
                            }
                            #endregion

                            #region update info
                            if (IsValid)
                            {
                                #region update temp
                                // set relative info
                                Type Ctype = typeof(ViewLogicPhysicIOs);

                                // Sets the property whose name equals the column's FieldName to
                                // the new value. DeclaredOnly limits the lookup to properties
                                // declared on ViewLogicPhysicIOs itself, and a column with no
                                // matching settable property makes reflection throw. The cached
                                // entity is changed here, before the server has answered.
                                Ctype.InvokeMember(cellName, System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.SetProperty, null, temp, new Object[] { e.NewValue });
                                Lanrarex.Ixvario.PDBServer.BusinessEntities.Result r = null;
                                #endregion

                                #region update modify from server
                                // Sends the whole entity, with the new value already in it, as a
                                // single update.
                                r = coh.updateSingleLogicPhysicIOs(temp);
                                #endregion

                                if (r != null)
                                {
                                    if (r.Succeed)
                                    {
                                        // Swaps the local entity for the object the server
                                        // returned, so server-side values replace the edited copy.
                                        // updateAll_IO_List then receives that same object to
                                        // bring the other I/O lists in line.
                                        entityHolder.M_IO_SectionTemperature[lastEditedRowID] = (ViewLogicPhysicIOs)r.EntityObject;
                                        ///update related lists
                                        updateAll_IO_List((ViewLogicPhysicIOs)(r.EntityObject));
                                    }
                                    else
                                    {
                                        // The server refused the change, so the property goes back
                                        // to oldValue and so does e.NewValue. For example,
                                        // PhysicIOId 7 typed over 5 ends as 5 in both the entity
                                        // and the cell. e.Cancel is false, so the change still
                                        // completes, with the old value.
                                        Ctype.InvokeMember(cellName, System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.SetProperty, null, temp, new Object[] { oldValue });
                                        e.NewValue = oldValue;
                                        e.Cancel = false;

                                        // The error text comes from GUI_Message, which translates
                                        // the result's error code.
                                        MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(r), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                else
                                {
                                    // A null result is handled like a refusal, with the same
                                    // rollback, but the error box shows fixed English text.
                                    Ctype.InvokeMember(cellName, System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.SetProperty, null, temp, new Object[] { oldValue });
                                    e.NewValue = oldValue;
                                    MessageBox.Show("Error", "Server error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                            #endregion

                        }  // end lock
                        // Refresh followed by Update repaints the grid at once from the cache.
                        // This happens after the list lock is released but while IO_Lock is still
                        // held.
                        this.gridTaskSectionTemperature.Refresh();
                        this.gridTaskSectionTemperature.Update();
                    }  // end if
                }
            }  // end of try
            catch (Exception)
            {
                // Rethrows with the original stack, so exceptions from reflection or the server
                // call reach the caller; both locks are released as the lock blocks unwind.
                throw;
            }
        }

        /// <summary>
        /// Same edit cycle as the section temperature handler, applied to the auger grid, its
        /// M_IO_Auger list and the INLET_AUGER_TEMPERATURE tag.
        /// </summary>
        private void gridTaskAuger_cellValueChangedEvent(object sender, Xceed.Grid.ValueChangingEventArgs e)
        {
            try
            {
                lock (IO_Lock.Instance)
                {
                    if (sender != null)
                    {
                        Object oldValue = ((DataCell)sender).Value;

                        bool IsValid = true;

                        // cell name
                        string cellName = ((DataCell)sender).FieldName.ToString();
                        // The returned index addresses M_IO_Auger directly, so that list must hold
                        // its rows in the grid's display order.
                        int lastEditedRowID = -1;

                        // Find the row no.. of the currently selected row
                        lastEditedRowID = this.gridTaskAuger._getEditedRowIndex();

                        // Locks M_IO_Auger as held by EntityHolder.Instance while the row is read,
                        // changed and swapped.
                        lock (Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.M_IO_Auger)
                        {
                            ViewLogicPhysicIOs temp = entityHolder.M_IO_Auger[lastEditedRowID];

                            // This tag is written before validation, so even a refused edit leaves
                            // it set on the cached entity.
                            temp.View_logic_physic_io_type = VIEW_LOGIC_PHYSIC_IO_TYPE.INLET_AUGER_TEMPERATURE;

                            #region validate ziegler change
                            if (cellName == "IoModuleNo")
                            {
                            }
                            else if (cellName == "PhysicIOId")
                            {
                                // With no module assigned, a PhysicIOId edit is undone and the
                                // user is told to change the module first.
                                if (temp.IoModuleNo == 0)
                                {
                                    IsValid = false;
                                    e.NewValue = oldValue;
                                    MessageBox.Show(coh.getConstText(CLIENT_LANGUAGE.MUST_CHANGE_ZIEGLER_FIRST, coh.getUser().Language), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                            else
                            {
                                IsValid = true;
                            }
                            #endregion

                            #region update info
                            if (IsValid)
                            {
                                #region update temp
                                // set relative info
                                Type Ctype = typeof(ViewLogicPhysicIOs);

                                // Writes e.NewValue into the property named by the column before
                                // the server call; each failure path below writes oldValue back.
                                Ctype.InvokeMember(cellName, System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.SetProperty, null, temp, new Object[] { e.NewValue });
                                Lanrarex.Ixvario.PDBServer.BusinessEntities.Result r = null;
                                #endregion

                                #region update modify from server
                                r = coh.updateSingleLogicPhysicIOs(temp);
                                #endregion

                                if (r != null)
                                {
                                    if (r.Succeed)
                                    {
                                        // The server's entity replaces row lastEditedRowID in
                                        // M_IO_Auger, and the related lists are then updated from
                                        // it.
                                        entityHolder.M_IO_Auger[lastEditedRowID] = (ViewLogicPhysicIOs)r.EntityObject;
                                        ///update related lists
                                        updateAll_IO_List((ViewLogicPhysicIOs)(r.EntityObject));
                                    }
                                    else
                                    {
                                        // Rollback after a refused save: the entity, the pending
                                        // cell value and the cancel flag all end up keeping the
                                        // old value.
                                        Ctype.InvokeMember(cellName, System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.SetProperty, null, temp, new Object[] { oldValue });
                                        e.NewValue = oldValue;
                                        e.Cancel = false;

                                        MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(r), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                else
                                {
                                    // No result at all gets the same rollback as a refusal, but
                                    // with a fixed server error box.
                                    Ctype.InvokeMember(cellName, System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.SetProperty, null, temp, new Object[] { oldValue });
                                    e.NewValue = oldValue;
                                    MessageBox.Show("Error", "Server error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                            #endregion

                        }  // end lock
                        // Repaints the auger grid so it shows the cached values, whether they are
                        // new or rolled back.
                        this.gridTaskAuger.Refresh();
                        this.gridTaskAuger.Update();
                    }  // end if
                }
            }  // end of try
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Same edit cycle for the mixer silo grid: rows come from M_IO_MixSilo and are tagged
        /// MIXER_SILO_TEMPERATURE.
        /// </summary>
        private void gridTaskMixSilo_cellValueChangedEvent(object sender, Xceed.Grid.ValueChangingEventArgs e)
        {
            try
            {
                lock (IO_Lock.Instance)
                {
                    if (sender != null)
                    {
                        Object oldValue = ((DataCell)sender).Value;

                        bool IsValid = true;

                        // cell name
                        string cellName = ((DataCell)sender).FieldName.ToString();
                        int lastEditedRowID = -1;

                        // Find the row no.. of the currently selected row
                        lastEditedRowID = this.gridTaskMixSilo._getEditedRowIndex();

                        // The list lock is nested inside IO_Lock, keeping the same order as the
                        // other handlers.
                        lock (Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.M_IO_MixSilo)
                        {
                            ViewLogicPhysicIOs temp = entityHolder.M_IO_MixSilo[lastEditedRowID];

                            // Tags the row as a mixer silo temperature I/O before validation and
                            // before the save.
                            temp.View_logic_physic_io_type = VIEW_LOGIC_PHYSIC_IO_TYPE.MIXER_SILO_TEMPERATURE;

                            #region validate ziegler change
                            if (cellName == "IoModuleNo")
                            {
                            }
                            else if (cellName == "PhysicIOId")
                            {
                                // A PhysicIOId edit needs a nonzero IoModuleNo; otherwise it is
                                // undone and a message is shown.
                                if (temp.IoModuleNo == 0)
                                {
                                    IsValid = false;
                                    e.NewValue = oldValue;
                                    MessageBox.Show(coh.getConstText(CLIENT_LANGUAGE.MUST_CHANGE_ZIEGLER_FIRST, coh.getUser().Language), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                            else
                            {
                                IsValid = true;
                            }
                            #endregion

                            #region update info
                            if (IsValid)
                            {
                                #region update temp
                                // set relative info
                                Type Ctype = typeof(ViewLogicPhysicIOs);

                                // Reflection sets the property named like the column; the name
                                // must match a property declared on ViewLogicPhysicIOs.
                                Ctype.InvokeMember(cellName, System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.SetProperty, null, temp, new Object[] { e.NewValue });
                                Lanrarex.Ixvario.PDBServer.BusinessEntities.Result r = null;
                                #endregion

                                #region update modify from server
                                r = coh.updateSingleLogicPhysicIOs(temp);
                                #endregion

                                if (r != null)
                                {
                                    if (r.Succeed)
                                    {
                                        // On success the cached row becomes the server's entity,
                                        // and the other lists are updated from that same object.
                                        entityHolder.M_IO_MixSilo[lastEditedRowID] = (ViewLogicPhysicIOs)r.EntityObject;
                                        ///update related lists
                                        updateAll_IO_List((ViewLogicPhysicIOs)(r.EntityObject));
                                    }
                                    else
                                    {
                                        // A refused save puts oldValue back into the entity and
                                        // into e.NewValue, so the cell keeps its earlier content.
                                        Ctype.InvokeMember(cellName, System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.SetProperty, null, temp, new Object[] { oldValue });
                                        e.NewValue = oldValue;
                                        e.Cancel = false;

                                        MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(r), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                else
                                {
                                    // A null result is rolled back the same way and reported as a
                                    // server error.
                                    Ctype.InvokeMember(cellName, System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.SetProperty, null, temp, new Object[] { oldValue });
                                    e.NewValue = oldValue;
                                    MessageBox.Show("Error", "Server error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                            #endregion

                        }  // end lock
                        // Repaints the mixer silo grid after the list lock has been released.
                        this.gridTaskMixSilo.Refresh();
                        this.gridTaskMixSilo.Update();
                    }  // end if
                }
            }  // end of try
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Same edit cycle for the outlet grid, with M_IO_Outlet as the list and OUTLET_TEMPERATURE
        /// as the tag.
        /// </summary>
        private void gridTaskOutlet_cellValueChangedEvent(object sender, Xceed.Grid.ValueChangingEventArgs e)
        {
            try
            {
                lock (IO_Lock.Instance)
                {
                    if (sender != null)
                    {
                        Object oldValue = ((DataCell)sender).Value;

                        bool IsValid = true;

                        // cell name
                        string cellName = ((DataCell)sender).FieldName.ToString();
                        int lastEditedRowID = -1;

                        // Find the row no.. of the currently selected row
                        lastEditedRowID = this.gridTaskOutlet._getEditedRowIndex();

                        lock (Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.M_IO_Outlet)
                        {
                            ViewLogicPhysicIOs temp = entityHolder.M_IO_Outlet[lastEditedRowID];

                            // Marks the entity as an outlet temperature I/O before it is validated
                            // and sent.
                            temp.View_logic_physic_io_type = VIEW_LOGIC_PHYSIC_IO_TYPE.OUTLET_TEMPERATURE;

                            #region validate ziegler change
                            if (cellName == "IoModuleNo")
                            {
                            }
                            else if (cellName == "PhysicIOId")
                            {
                                // Example: the module is still 0 and PhysicIOId 4 is typed; the
                                // cell returns to the previous id and no server call is made.
                                if (temp.IoModuleNo == 0)
                                {
                                    IsValid = false;
                                    e.NewValue = oldValue;
                                    MessageBox.Show(coh.getConstText(CLIENT_LANGUAGE.MUST_CHANGE_ZIEGLER_FIRST, coh.getUser().Language), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                            else
                            {
                                IsValid = true;
                            }
                            #endregion

                            #region update info
                            if (IsValid)
                            {
                                #region update temp
                                // set relative info
                                Type Ctype = typeof(ViewLogicPhysicIOs);

                                // The entity takes the new value before the server call, so a
                                // failure must undo it; the branches below do that.
                                Ctype.InvokeMember(cellName, System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.SetProperty, null, temp, new Object[] { e.NewValue });
                                Lanrarex.Ixvario.PDBServer.BusinessEntities.Result r = null;
                                #endregion

                                #region update modify from server
                                r = coh.updateSingleLogicPhysicIOs(temp);
                                #endregion

                                if (r != null)
                                {
                                    if (r.Succeed)
                                    {
                                        // Row lastEditedRowID now holds the server's object, and
                                        // updateAll_IO_List spreads it to the related lists.
                                        entityHolder.M_IO_Outlet[lastEditedRowID] = (ViewLogicPhysicIOs)r.EntityObject;
                                        ///update related lists
                                        updateAll_IO_List((ViewLogicPhysicIOs)(r.EntityObject));
                                    }
                                    else
                                    {
                                        // Reverts the property and the pending cell value to
                                        // oldValue after the server refused the change.
                                        Ctype.InvokeMember(cellName, System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.SetProperty, null, temp, new Object[] { oldValue });
                                        e.NewValue = oldValue;
                                        e.Cancel = false;

                                        MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(r), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                else
                                {
                                    // The same revert is used when the server call returns no
                                    // result.
                                    Ctype.InvokeMember(cellName, System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.SetProperty, null, temp, new Object[] { oldValue });
                                    e.NewValue = oldValue;
                                    MessageBox.Show("Error", "Server error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                            #endregion

                        }  // end lock
                        // Repaints the outlet grid with the final cached values.
                        this.gridTaskOutlet.Refresh();
                        this.gridTaskOutlet.Update();
                    }  // end if
                }
            }  // end of try
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Each DF grid passes its own grid control and cached list to cellValueChangedHelper,
        /// which runs the whole edit cycle for it.
        /// </summary>
        private void gridTaskDF_MixSilo_cellValueChangedEvent(object sender, Xceed.Grid.ValueChangingEventArgs e)
        {
            cellValueChangedHelper(sender, e, gridTaskDF_MixSilo, entityHolder.M_IO_DF_MixSilo);
        }

        /// <summary>
        /// Routes edits in the first delivery plant DF grid to M_IO_DF_DeliveryPlant_One through
        /// the helper.
        /// </summary>
        private void gridTaskDF_DeliveryPlantOne_cellValueChangedEvent(object sender, Xceed.Grid.ValueChangingEventArgs e)
        {
            cellValueChangedHelper(sender, e, gridTaskDF_DeliveryPlantOne, entityHolder.M_IO_DF_DeliveryPlant_One);
        }

        /// <summary>
        /// Routes edits in the second delivery plant DF grid to M_IO_DF_DeliveryPlant_Two.
        /// </summary>
        private void gridTaskDF_DeliveryPlantTwo_cellValueChangedEvent(object sender, Xceed.Grid.ValueChangingEventArgs e)
        {
            cellValueChangedHelper(sender, e, gridTaskDF_DeliveryPlantTwo, entityHolder.M_IO_DF_DeliveryPlant_Two);
        }

        /// <summary>
        /// The DF section grid edits M_IO_DF_Section through the same helper.
        /// </summary>
        private void gridTaskDF_Section_cellValueChangedEvent(object sender, Xceed.Grid.ValueChangingEventArgs e)
        {
            cellValueChangedHelper(sender, e, gridTaskDF_Section, entityHolder.M_IO_DF_Section);
        }

        /// <summary>
        /// The DF section silo grid edits M_IO_DF_SectionSilo through the helper.
        /// </summary>
        private void gridTaskDF_SectionSilo_cellValueChangedEvent(object sender, Xceed.Grid.ValueChangingEventArgs e)
        {
            cellValueChangedHelper(sender, e, gridTaskDF_SectionSilo, entityHolder.M_IO_DF_SectionSilo);
        }

        /// <summary>
        /// The DF delivery outlet grid edits M_IO_DF_DeliveryOutlet through the helper.
        /// </summary>
        private void gridTaskDF_DeliveryOutlet_cellValueChangedEvent(object sender, Xceed.Grid.ValueChangingEventArgs e)
        {
            cellValueChangedHelper(sender, e, gridTaskDF_DeliveryOutlet, entityHolder.M_IO_DF_DeliveryOutlet);
        }

        /// <summary>
        /// A generic form of the edit cycle: grid supplies the edited row index and list holds the
        /// entities, so that index must address list in the grid's row order. Unlike the four
        /// inline handlers, it does not set View_logic_physic_io_type, so the entity keeps the type
        /// it already had. It also makes no Refresh or Update call on grid.
        /// </summary>
        public void cellValueChangedHelper(object sender, Xceed.Grid.ValueChangingEventArgs e, Lanrarex.Ixvario.UI.Grid.Grid grid, ViewLogicPhysicIOsList_Adv list)
        {
            try
            {
                lock (IO_Lock.Instance)
                {
                    if (sender != null)
                    {
                        // The cell's value before the edit; every rollback path restores this
                        // value.
                        Object oldValue = ((DataCell)sender).Value;

                        bool IsValid = true;

                        // cell name
                        string cellName = ((DataCell)sender).FieldName.ToString();
                        int lastEditedRowID = -1;

                        // Find the row no.. of the currently selected row
                        lastEditedRowID = grid._getEditedRowIndex();

                        // Locks the passed list object itself, after IO_Lock, so callers that
                        // share a list also share this lock.
                        lock (list)
                        {
                            // The entity at the grid's edited index is changed in place; the
                            // list's indexer decides what an out-of-range index does.
                            ViewLogicPhysicIOs temp = list[lastEditedRowID];


                            #region validate ziegler change
                            // Only a PhysicIOId edit is checked, and it needs a nonzero IoModuleNo
                            // on the row.
                            if (cellName == "IoModuleNo")
                            {
                            }
                            else if (cellName == "PhysicIOId")
                            {
                                if (temp.IoModuleNo == 0)
                                {
                                    IsValid = false;
                                    // Writing oldValue into e.NewValue makes the cell keep its
                                    // previous content once the change completes.
                                    e.NewValue = oldValue;
                                    MessageBox.Show(coh.getConstText(CLIENT_LANGUAGE.MUST_CHANGE_ZIEGLER_FIRST, coh.getUser().Language), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                            else
                            {
                                IsValid = true;
                            }
                            #endregion

                            #region update info
                            if (IsValid)
                            {
                                #region update temp
                                // set relative info
                                Type Ctype = typeof(ViewLogicPhysicIOs);

                                // Sets the property named by cellName on the cached entity; an
                                // unknown name makes reflection throw, and the catch below passes
                                // the exception on.
                                Ctype.InvokeMember(cellName, System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.SetProperty, null, temp, new Object[] { e.NewValue });
                                Lanrarex.Ixvario.PDBServer.BusinessEntities.Result r = null;
                                #endregion

                                #region update modify from server
                                // Saves the modified entity; the result decides whether the change
                                // is kept or undone.
                                r = coh.updateSingleLogicPhysicIOs(temp);
                                #endregion

                                if (r != null)
                                {
                                    if (r.Succeed)
                                    {
                                        // Writes back through list's indexer, so the caller's list
                                        // object holds the server's entity afterwards.
                                        list[lastEditedRowID] = (ViewLogicPhysicIOs)r.EntityObject;
                                        ///update related lists
                                        updateAll_IO_List((ViewLogicPhysicIOs)(r.EntityObject));
                                    }
                                    else
                                    {
                                        // After a refusal the entity and the cell both return to
                                        // oldValue, and the translated error is shown.
                                        Ctype.InvokeMember(cellName, System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.SetProperty, null, temp, new Object[] { oldValue });
                                        e.NewValue = oldValue;
                                        e.Cancel = false;

                                        MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(r), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                else
                                {
                                    // A missing result is undone the same way and reported with a
                                    // fixed message.
                                    Ctype.InvokeMember(cellName, System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.SetProperty, null, temp, new Object[] { oldValue });
                                    e.NewValue = oldValue;
                                    MessageBox.Show("Error", "Server error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                            #endregion

                        }  // end lock

                    }  // end if
                }
            }  // end of try
            catch (Exception)
            {
                // Passes any exception to the caller unchanged; the lock blocks release IO_Lock
                // and the list as it leaves.
                throw;
            }
        }

        /// <summary>
        /// Handles clicks on the component equipment grid for three columns: Reset clears the row's
        /// module and id on the server, IsHardwired opens a dialog on a clone of the row, and
        /// IsInverted flips the inversion flag and saves it. Each action works on M_IO_equip under
        /// IO_Lock, and clicks on other columns do nothing.
        /// </summary>
        private void gridTaskComponentEquip_dataCellClickEvent(object sender, EventArgs e)
        {
            lock (IO_Lock.Instance)
            {
                if (sender != null)
                {
                    // All three actions need the user's P_inputoutputcc level to equal
                    // USER_LEVEL.ADVIDE; for any other level a click changes nothing.
                    if (coh.getUser().P_inputoutputcc == (Int32)USER_LEVEL.ADVIDE)
                    {
                        Object oldValue = ((DataCell)sender).Value;

                        // cell name
                        string cellName = ((DataCell)sender).FieldName.ToString();

                        // The three column checks are separate ifs, but a cell has a single
                        // FieldName, so at most one of them runs.
                        if (cellName == "Reset")
                        {
                            // The index comes from the clicked cell's parent DataRow rather than
                            // from _getEditedRowIndex.
                            int rowIdx = -1;
                            // Find the row no.. of the currently selected row
                            rowIdx = ((Xceed.Grid.DataRow)((DataCell)sender).ParentRow).Index;

                            // The reset only runs when the parent row reports an index other than
                            // -1.
                            if (rowIdx != -1)
                            {
                                lock (Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.M_IO_equip)
                                {
                                    ViewLogicPhysicIOs temp = entityHolder.M_IO_equip[rowIdx];
                                    temp.View_logic_physic_io_type = VIEW_LOGIC_PHYSIC_IO_TYPE.COMPONENT_EQUIPMENT;
                                    // The current binding is saved so it can be restored if the
                                    // reset is not accepted.
                                    int physicIOId = temp.PhysicIOId;
                                    int ioModuleNo = temp.IoModuleNo;

                                    // Both fields are cleared to 0, the same value the edit
                                    // handlers treat as no module set. For example, module 2 with
                                    // id 14 becomes 0 and 0 in the cache before the call.
                                    temp.PhysicIOId = 0;
                                    temp.IoModuleNo = 0;
                                    PDBServer.BusinessEntities.Result r = null;

                                    // Saves the cleared binding; the cache already holds the zeros
                                    // whatever the outcome.
                                    r = coh.updateSingleLogicPhysicIOs(temp);
                                    if (r != null)
                                    {
                                        if (r.Succeed)
                                        {
                                            // Takes M_IO_equip again while already holding it; a
                                            // C# lock can be re-entered by the same thread, so
                                            // this does not block.
                                            lock (Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.M_IO_equip)
                                            {
                                                entityHolder.M_IO_equip[rowIdx] = (ViewLogicPhysicIOs)r.EntityObject;
                                            }
                                            // Confirms the reset and then moves focus to
                                            // lblSettingsType. Unlike the edit handlers, no
                                            // updateAll_IO_List call follows a reset.
                                            MessageBox.Show(coh.getConstText(CLIENT_LANGUAGE.SUCCESS_RESET_HARDWIRED, coh.getUser().Language), "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            this.lblSettingsType.Focus();
                                        }
                                        else
                                        {
                                            // A refused reset puts the saved module and id back
                                            // into the cached entity.
                                            temp.PhysicIOId = physicIOId;
                                            temp.IoModuleNo = ioModuleNo;
                                            MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(r), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                    }
                                    else
                                    {
                                        // The same restore runs when the server returns no result,
                                        // followed by a fixed error box.
                                        temp.PhysicIOId = physicIOId;
                                        temp.IoModuleNo = ioModuleNo;
                                        MessageBox.Show("Error", "Server error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }  // end lock
                            }
                        }

                        // IsHardwired does not save directly; any change comes from the dialog's
                        // result.
                        if (cellName == "IsHardwired")
                        {
                            lock (Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.M_IO_equip)
                            {
                                int rowIdx = -1;
                                // Find the row no.. of the currently selected row
                                rowIdx = ((Xceed.Grid.DataRow)((DataCell)sender).ParentRow).Index;
                                // The row is looked up by the clicked row's index while M_IO_equip
                                // is locked.
                                ViewLogicPhysicIOs temp = entityHolder.M_IO_equip[rowIdx];

                                temp.View_logic_physic_io_type = VIEW_LOGIC_PHYSIC_IO_TYPE.COMPONENT_EQUIPMENT;

                                // The dialog opens only when the row has both a module and an id;
                                // if either is 0, the click does nothing.
                                if(temp.IoModuleNo != 0 && temp.PhysicIOId != 0)   
                                {
                                    // The dialog works on a clone, so the cached entity is
                                    // untouched unless a result is taken below.
                                    ViewLogicPhysicIOs vlpios = temp.clone();
                                    IOHardwiredDialog set = new IOHardwiredDialog(vlpios);
                                    set.ShowDialog();
                                    // OK and Yes both replace the row with the entity from the
                                    // dialog's result. Any other result, such as closing the
                                    // dialog, leaves the cached row as it was, and no
                                    // updateAll_IO_List call is made either way.
                                    if (set.DialogResult == DialogResult.OK)
                                    {
                                        entityHolder.M_IO_equip[rowIdx] = (ViewLogicPhysicIOs)set.result.EntityObject;
                                    }
                                    else if (set.DialogResult == DialogResult.Yes)
                                    {
                                        entityHolder.M_IO_equip[rowIdx] = (ViewLogicPhysicIOs)set.result.EntityObject;
                                    }

                                }

                            }  // end lock
                        }

                        // IsInverted flips the flag on the cached entity and saves it, and
                        // restores the old flag if the save fails.
                        if (cellName == "IsInverted")
                        {
                            lock (Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.M_IO_equip)
                            {
                                int rowIdx = -1;
                                // Find the row no.. of the currently selected row
                                rowIdx = ((Xceed.Grid.DataRow)((DataCell)sender).ParentRow).Index;
                                ViewLogicPhysicIOs temp = entityHolder.M_IO_equip[rowIdx];
                                // The previous flag is kept so that either failure branch can
                                // restore it.
                                bool oldState = temp.IsInverted;
                                temp.View_logic_physic_io_type = VIEW_LOGIC_PHYSIC_IO_TYPE.COMPONENT_EQUIPMENT;

                                // Only rows whose ExitType is PHYSICIO_EXIT_TYPE.DI can be
                                // toggled; clicks on other rows change nothing and send nothing.
                                if (temp.ExitType == PHYSICIO_EXIT_TYPE.DI)
                                {
                                    ///toggle start
                                    if (temp.IsInverted == true)
                                    {
                                        temp.IsInverted = false;
                                    }
                                    else
                                    {
                                        temp.IsInverted = true;
                                    }
                                    Lanrarex.Ixvario.PDBServer.BusinessEntities.Result r = null;
                                    // Sends the entity with the flipped flag; for example, true
                                    // becomes false before the call.
                                    r = coh.updateSingleLogicPhysicIOs(temp);
                                    if (r != null)
                                    {
                                        if (r.Succeed)
                                        {
                                            // On success the server's entity replaces the row and
                                            // is passed on to the related lists.
                                            entityHolder.M_IO_equip[rowIdx] = (ViewLogicPhysicIOs)r.EntityObject;
                                            ///update related lists
                                            updateAll_IO_List((ViewLogicPhysicIOs)(r.EntityObject));
                                        }
                                        else
                                        {
                                            // Refused: the flag returns to oldState and the
                                            // translated error is shown.
                                            temp.IsInverted = oldState;
                                            MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(r), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                    }
                                    else
                                    {
                                        // No result: the flag returns to oldState and a fixed
                                        // server error box is shown.
                                        temp.IsInverted = oldState;
                                        MessageBox.Show("Error", "Server error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                    ///toggle end
                                }

                            }  // end lock
                        }

                    }
                }  // end if
            }
        }
    }
}
