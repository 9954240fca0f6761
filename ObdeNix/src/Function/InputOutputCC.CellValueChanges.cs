/*
 * Handles cell edits in seven IO grids: feeding valves, light, pipe circuits, scales, liquid
 * minerals, silo and section water. Each grid is backed by its own list of ViewLogicPhysicIOs
 * records in the entity holder. Every handler takes the same path: it reads the old cell value,
 * the field name and the edited row, and stamps the record with its grid's IO type. It then
 * refuses a physic IO chosen before an IO module, writes the new value into the record by
 * reflection and sends the record to coh.updateSingleLogicPhysicIOs. A successful save replaces
 * the list entry with the server's copy and passes it to updateAll_IO_List, while a refused save
 * writes the old value back into both the record and the event. All handlers lock IO_Lock.Instance
 * first and their own list second, and redraw their grid at the end.
 */
#region

using System;
using System.Windows.Forms;
using Lanrarex.Ixvario.UI.Data;
using Lanrarex.Ixvario.UI.Grid;
using Lanrarex.Ixvario.UI.Util;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using ViewLogicPhysicIOs = Lanrarex.Ixvario.PDBServer.BusinessEntities.ViewLogicPhysicIOs;

#endregion

namespace Lanrarex.Ixvario.UI.Function
{
    /// <summary>
    ///   The Control for the input-output mapping - uses one
    ///   Grid for each task, each for a different type of physic
    ///   IO
    /// </summary>
    public partial class InputOutputCC : SuperCC
    {
        // EventHandler Methods
        /// <summary>
        ///   Saves the IO for the feeding valve and updates the used structures
        /// </summary>
        private void gridTaskFeedingvalve_cellValueChangedEvent(object sender, Xceed.Grid.ValueChangingEventArgs e)
        {
            // Taken before the list lock below, as in every handler here. Keeping this order in
            // all handlers stops two of them from holding the two locks in opposite order. It also
            // keeps edits from different grids from running their save-and-update sequence at the
            // same time.
            lock (IO_Lock.Instance)
            {
                // Is Called once even, if the cell gets back it's value
                if (sender != null)
                {
                    // Store temporarily old value
                    var oldValue = ((Xceed.Grid.Cell) sender).Value;

                    // Stays true unless the dependency check below rejects the edit. Only a false
                    // value skips the reflection write and the server call.
                    var okToSave = true;

                    // Get FieldName and Value to update the record
                    var tmpFeldName = ((Xceed.Grid.Cell) sender).FieldName.ToString();

                    // Get the row which was edited
                    var editedRow = -1;
                    // The result is used directly as an index into M_IO_feedingvalves. The grid's
                    // row order must therefore match the list's order, and the index must lie
                    // inside the list, or the indexer throws.
                    editedRow = gridTaskFeedingvalve._getEditedRowIndex();

                    // Locks the list object taken from EntityHolder.Instance while the record is
                    // read, changed, possibly restored and replaced. Other code locking the same
                    // list therefore never sees it half-updated.
                    lock (EntityHolder.Instance.M_IO_feedingvalves)
                    {
                        // Get the edited record
                        var vlpio = entityHolder.M_IO_feedingvalves[editedRow];
                        // Set on every edit before the save, so the record sent to the server
                        // carries the feeding valve type whatever it held before.
                        vlpio.View_logic_physic_io_type = VIEW_LOGIC_PHYSIC_IO_TYPE.FEEDINGVALVE;

                        // Set FieldName and Value to the edited record
                        switch (tmpFeldName)
                        {
                            // A module number change passes without a check and is saved as
                            // entered.
                            case "IoModuleNo":
                                break;
                            case "PhysicIOId":
                                // A physic IO may only be chosen once a module is set. Example: a
                                // row with IoModuleNo 0 and a new PhysicIOId is rejected here;
                                // with IoModuleNo 3 the same edit goes on to be saved.
                                if (vlpio.IoModuleNo == 0)
                                {
                                    okToSave = false;
                                    // The record itself was not touched, so handing the old value
                                    // back through the event is enough to keep the cell on what it
                                    // showed before.
                                    e.NewValue = oldValue;
                                    MessageBox.Show(coh.getConstText(CLIENT_LANGUAGE.MSG_WRONG_DEPENDENCIES,
                                                                     coh.getUser().Language), "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                }
                                break;
                            default:
                                // Any other column, including one not named above, is saved
                                // without a check.
                                okToSave = true;
                                break;
                        }
                        if (okToSave)
                        {
                            var entityType = typeof (ViewLogicPhysicIOs);
                            // Sets the property whose name equals the column's field name.
                            // DeclaredOnly limits the lookup to properties declared on
                            // ViewLogicPhysicIOs itself, so a column bound to an inherited or
                            // unknown name makes this call throw. The record in the list is
                            // changed in memory before the server has answered.
                            entityType.InvokeMember(tmpFeldName, System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.SetProperty, null, vlpio, new[] {e.NewValue});

                            // Store the record in the ResultObject
                            Result res = null;

                            // Update the record in the database
                            res = coh.updateSingleLogicPhysicIOs(vlpio);

                            // If successful update record
                            if (res != null)
                            {
                                // Succeed separates a server that answered but refused the change
                                // from no answer object at all, which is the null branch further
                                // down.
                                if (res.Succeed)
                                {
                                    // The entity returned by the server replaces the local record,
                                    // so later edits on this row start from the copy the server
                                    // returned rather than the one changed above.
                                    entityHolder.M_IO_feedingvalves[editedRow] = (ViewLogicPhysicIOs) res.EntityObject;
                                    // Called after the list entry is replaced, so
                                    // updateAll_IO_List receives the same object that now sits in
                                    // the list.
                                    updateAll_IO_List((ViewLogicPhysicIOs) res.EntityObject);
                                }
                                else
                                {
                                    // Undoes the reflection write with the same flags, so the
                                    // in-memory record again holds the value it had before the
                                    // edit.
                                    entityType.InvokeMember(tmpFeldName, System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.SetProperty, null, vlpio, new[] {oldValue});
                                    e.NewValue = oldValue;
                                    // The event is left uncancelled so the grid accepts
                                    // e.NewValue, which now holds the old value; the cell thus
                                    // shows its previous content instead of the refused one.
                                    e.Cancel = false;

                                    // The message text is derived from the failed result by the
                                    // shared message helper.
                                    MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                }
                            }
                            else
                            {
                                // Reached when the update call returns no result object at all.
                                MessageBox.Show("Error", "Server error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                        }
                    }
                    // Needed to immediately updated all the fields
                    gridTaskFeedingvalve.Refresh();
                    // Runs after the list lock is released but still inside IO_Lock, so the redraw
                    // shows the state this edit left behind.
                    gridTaskFeedingvalve.Update();
                }
            }
        }

        /// <summary>
        /// Handles edits in the light grid in the same way as the feeding valve handler, working on
        /// M_IO_light and the LIGHT type. It is the only handler here whose body sits in a try
        /// block.
        /// </summary>
        private void gridTaskLight_cellValueChangedEvent(object sender, Xceed.Grid.ValueChangingEventArgs e)
        {
            // Same lock order as the other handlers: the shared IO lock first, then the light
            // list.
            lock (IO_Lock.Instance)
            {
                // The catch block rethrows with a bare throw. Any exception, such as a failed
                // reflection lookup or an index outside the list, still leaves the handler with
                // its original stack trace.
                try
                {
                    // Is Called once even, if the cell gets back it's value
                    if (sender != null)
                    {
                        // Store temporarily old value
                        var oldValue = ((Xceed.Grid.Cell) sender).Value;

                        // Only the dependency check below can turn this to false.
                        var okToSave = true;

                        // Get FieldName and Value to update the record
                        var tmpFeldName = ((Xceed.Grid.Cell) sender).FieldName.ToString();

                        // Get the row which was edited
                        var editedRow = -1;
                        // The index must address M_IO_light in the same order as the grid shows
                        // its rows.
                        editedRow = gridTaskLight._getEditedRowIndex();

                        // Held for the whole read, write, save and replace sequence on the light
                        // list.
                        lock (EntityHolder.Instance.M_IO_light)
                        {
                            // Get the edited record
                            var vlpio = entityHolder.M_IO_light[editedRow];
                            // Stamped as LIGHT before any check or save, so even a refused edit
                            // leaves the type set on the record.
                            vlpio.View_logic_physic_io_type = VIEW_LOGIC_PHYSIC_IO_TYPE.LIGHT;

                            // Set FieldName and Value to the edited record
                            switch (tmpFeldName)
                            {
                                // Module number edits on a light row are saved without a check.
                                case "IoModuleNo":
                                    break;
                                case "PhysicIOId":
                                    // The same rule as in the other grids applies here: a
                                    // PhysicIOId may only be set once IoModuleNo is non-zero.
                                    if (vlpio.IoModuleNo == 0)
                                    {
                                        okToSave = false;
                                        // Reverting through the event leaves the cell on its
                                        // previous value.
                                        e.NewValue = oldValue;
                                        MessageBox.Show(coh.getConstText(CLIENT_LANGUAGE.MSG_WRONG_DEPENDENCIES, coh.getUser().Language), "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    }
                                    break;
                                default:
                                    // Columns other than the two named above always go on to the
                                    // save.
                                    okToSave = true;
                                    break;
                            }
                            if (okToSave)
                            {
                                var entityType = typeof (ViewLogicPhysicIOs);
                                // Reflection write by column name. It throws if the light grid has
                                // a column with no matching property declared on
                                // ViewLogicPhysicIOs.
                                entityType.InvokeMember(tmpFeldName, System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.SetProperty, null, vlpio, new[] {e.NewValue});

                                // Store the record in the ResultObject
                                Result res = null;

                                // Update the record in the database
                                res = coh.updateSingleLogicPhysicIOs(vlpio);

                                // If successful update record
                                if (res != null)
                                {
                                    // A false Succeed means the server answered and refused the
                                    // change.
                                    if (res.Succeed)
                                    {
                                        // The server's copy replaces the local entry at the same
                                        // index, and that copy is the one passed on to
                                        // updateAll_IO_List.
                                        entityHolder.M_IO_light[editedRow] = (ViewLogicPhysicIOs) res.EntityObject;
                                        updateAll_IO_List((ViewLogicPhysicIOs) res.EntityObject);
                                    }
                                    else
                                    {
                                        // Restores the property, so the record holds its old value
                                        // again.
                                        entityType.InvokeMember(tmpFeldName, System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.SetProperty, null, vlpio, new[] {oldValue});
                                        e.NewValue = oldValue;
                                        // Left uncancelled so the grid takes the restored old
                                        // value from e.NewValue.
                                        e.Cancel = false;

                                        MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    }
                                }
                                else
                                {
                                    // Shown when no result object came back from the update call.
                                    MessageBox.Show("Error", "Server error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                }
                            }
                        }
                        // Needed to immediately updated all the fields
                        gridTaskLight.Refresh();
                        // Repaints the light grid right after the save path, still under the
                        // shared lock.
                        gridTaskLight.Update();
                    }
                }
                catch (Exception)
                {
                    throw;
                }
            }
        }

        private void gridTaskPipeCircuits_cellValueChangedEvent(object sender, Xceed.Grid.ValueChangingEventArgs e)
        {
            // The shared IO lock again comes before the pipe list lock.
            lock (IO_Lock.Instance)
            {
                // Is Called once even, if the cell gets back it's value
                if (sender != null)
                {
                    // Store temporarily old value
                    var oldValue = ((Xceed.Grid.Cell) sender).Value;

                    // Cleared only by the dependency check.
                    var okToSave = true;

                    // Get FieldName and Value to update the record
                    var tmpFeldName = ((Xceed.Grid.Cell) sender).FieldName.ToString();

                    // Get the row which was edited
                    var editedRow = -1;
                    // Index into M_IO_pipe, so grid rows and list entries must line up one to one.
                    editedRow = gridTaskPipeCircuits._getEditedRowIndex();

                    // Guards the pipe circuit list while its record is changed and replaced.
                    lock (EntityHolder.Instance.M_IO_pipe)
                    {
                        // Get the edited record
                        var vlpio = entityHolder.M_IO_pipe[editedRow];
                        // Stamped as PIPECIRCUIT before the check and the save.
                        vlpio.View_logic_physic_io_type = VIEW_LOGIC_PHYSIC_IO_TYPE.PIPECIRCUIT;

                        // Set FieldName and Value to the edited record
                        switch (tmpFeldName)
                        {
                            // Module number edits need no check and go straight to the save.
                            case "IoModuleNo":
                                break;
                            case "PhysicIOId":
                                // Example: changing PhysicIOId on a pipe circuit row whose
                                // IoModuleNo is 0 shows the dependency message and saves nothing.
                                if (vlpio.IoModuleNo == 0)
                                {
                                    okToSave = false;
                                    // The cell keeps its previous value because the event now
                                    // carries it back.
                                    e.NewValue = oldValue;
                                    MessageBox.Show(coh.getConstText(CLIENT_LANGUAGE.MSG_WRONG_DEPENDENCIES, coh.getUser().Language), "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                }
                                break;
                            default:
                                // Every other column is saved without a check.
                                okToSave = true;
                                break;
                        }
                        if (okToSave)
                        {
                            var entityType = typeof (ViewLogicPhysicIOs);
                            // Writes the new value into the property named by the column, before
                            // the server call.
                            entityType.InvokeMember(tmpFeldName, System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.SetProperty, null, vlpio, new[] {e.NewValue});

                            // Store the record in the ResultObject
                            Result res = null;

                            // Update the record in the database
                            res = coh.updateSingleLogicPhysicIOs(vlpio);

                            // If successful update record
                            if (res != null)
                            {
                                // Success leads to replacement of the list entry; refusal leads to
                                // the revert below.
                                if (res.Succeed)
                                {
                                    // Keeps the server's copy in the pipe list at the edited
                                    // index.
                                    entityHolder.M_IO_pipe[editedRow] = (ViewLogicPhysicIOs) res.EntityObject;
                                    // Hands the saved pipe circuit record to updateAll_IO_List
                                    // after it sits in the list.
                                    updateAll_IO_List((ViewLogicPhysicIOs) res.EntityObject);
                                }
                                else
                                {
                                    // Puts the old value back into the record, mirroring the write
                                    // made before the save.
                                    entityType.InvokeMember(tmpFeldName, System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.SetProperty, null, vlpio, new[] {oldValue});
                                    e.NewValue = oldValue;
                                    // Not cancelled, so the grid applies the old value now held in
                                    // e.NewValue.
                                    e.Cancel = false;

                                    // Shows the translated error for the refused save.
                                    MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                }
                            }
                            else
                            {
                                // Shown when the update call returns no result object.
                                MessageBox.Show("Error", "Server error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                        }
                    }
                    // Needed to immediately updated all the fields
                    gridTaskPipeCircuits.Refresh();
                    // The redraw happens outside the pipe list lock.
                    gridTaskPipeCircuits.Update();
                }
            }
        }

        private void gridTaskScales_cellValueChangedEvent(object sender, Xceed.Grid.ValueChangingEventArgs e)
        {
            // Same two-step locking as the other handlers, with the scales list as the inner lock.
            lock (IO_Lock.Instance)
            {
                // Is Called once even, if the cell gets back it's value
                if (sender != null)
                {
                    // Store temporarily old value
                    var oldValue = ((Xceed.Grid.Cell) sender).Value;

                    // Only the PhysicIOId check can set this to false.
                    var okToSave = true;

                    // Get FieldName and Value to update the record
                    var tmpFeldName = ((Xceed.Grid.Cell) sender).FieldName.ToString();

                    // Get the row which was edited
                    var editedRow = -1;
                    // Index into M_IO_scales; it must match the order of the grid rows.
                    editedRow = gridTaskScales._getEditedRowIndex();

                    // Declared outside the lock so that it is in scope for the null check below.
                    ViewLogicPhysicIOs vlpio = null;

                    // Get the edited record
                    lock (EntityHolder.Instance.M_IO_scales)
                    {
                        // The scales handler is the only one here that checks the fetched record
                        // for null. A null entry skips the whole save path, but the grid is still
                        // redrawn.
                        vlpio = entityHolder.M_IO_scales[editedRow];
                        if (vlpio != null)
                        {
                            // Stamped as WEIGHING only when a record was found.
                            vlpio.View_logic_physic_io_type = VIEW_LOGIC_PHYSIC_IO_TYPE.WEIGHING;
                            // Set FieldName and Value to the edited record
                            switch (tmpFeldName)
                            {
                                case "IoModuleNo":
                                    // A module number entered while no physic IO is assigned yet
                                    // is remembered on the instance. The save below still runs as
                                    // usual. Example: on a row with PhysicIOId 0, entering module
                                    // 4 stores 4 and the row's position.
                                    if (vlpio.PhysicIOId == 0)
                                    {
                                        // The cast unboxes the new value and only succeeds if it
                                        // is a boxed int; any other type throws
                                        // InvalidCastException.
                                        valueOfModuleNo = (int) e.NewValue;
                                        // The row position is taken from the DataRows of the inner
                                        // gridControl1, via the edited cell's parent row, not from
                                        // _getEditedRowIndex.
                                        indexOfRowInEditMode = gridTaskScales.gridControl1.DataRows.IndexOf(((Xceed.Grid.Cell) sender).ParentRow);
                                    }
                                    break;
                                case "PhysicIOId":
                                    // Cleared on every physic IO edit, whether or not the edit
                                    // passes the check that follows.
                                    valueOfModuleNo = 0;
                                    // As in the other grids, a physic IO needs a module number
                                    // first.
                                    if (vlpio.IoModuleNo == 0)
                                    {
                                        okToSave = false;
                                        // Returning the old value through the event keeps the cell
                                        // unchanged.
                                        e.NewValue = oldValue;
                                        MessageBox.Show(coh.getConstText(CLIENT_LANGUAGE.MSG_WRONG_DEPENDENCIES, coh.getUser().Language), "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    }
                                    break;
                                default:
                                    // Other columns are saved without a check.
                                    okToSave = true;
                                    break;
                            }
                            if (okToSave)
                            {
                                var entityType = typeof (ViewLogicPhysicIOs);
                                // Sets the property named by the column on the scales record
                                // before the server call.
                                entityType.InvokeMember(tmpFeldName, System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.SetProperty, null, vlpio, new[] {e.NewValue});

                                // Store the record in the ResultObject
                                Result res = null;

                                // Update the record in the database
                                res = coh.updateSingleLogicPhysicIOs(vlpio);

                                // If successful update record
                                if (res != null)
                                {
                                    // Success replaces the list entry; refusal reverts both record
                                    // and cell.
                                    if (res.Succeed)
                                    {
                                        // Keeps the server's copy in M_IO_scales at the edited
                                        // index.
                                        entityHolder.M_IO_scales[editedRow] = (ViewLogicPhysicIOs) res.EntityObject;
                                        // Passes the saved scales record to updateAll_IO_List.
                                        updateAll_IO_List((ViewLogicPhysicIOs) res.EntityObject);
                                    }
                                    else
                                    {
                                        // Writes the old value back into the record with the same
                                        // reflection flags.
                                        entityType.InvokeMember(tmpFeldName, System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.SetProperty, null, vlpio, new[] {oldValue});
                                        e.NewValue = oldValue;
                                        // Left uncancelled so the grid accepts the old value from
                                        // e.NewValue.
                                        e.Cancel = false;

                                        // Shows the translated error for the refused save.
                                        MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    }
                                }
                                else
                                {
                                    // Shown when no result object came back.
                                    MessageBox.Show("Error", "Server error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                }
                            }
                        }
                    }
                    // Needed to immediately updated all the fields
                    gridTaskScales.Refresh();
                    // Redraws even when the record was null and nothing was saved.
                    gridTaskScales.Update();
                }
            }
        }

        private void gridTaskLiquidMinerals_cellValueChangedEvent(object sender, Xceed.Grid.ValueChangingEventArgs e)
        {
            // Shared IO lock first, then the liquid mineral list.
            lock (IO_Lock.Instance)
            {
                // Is Called once even, if the cell gets back it's value
                if (sender != null)
                {
                    // Store temporarily old value
                    var oldValue = ((Xceed.Grid.Cell) sender).Value;

                    // Set to false only by the dependency check.
                    var okToSave = true;

                    // Get FieldName and Value to update the record
                    var tmpFeldName = ((Xceed.Grid.Cell) sender).FieldName.ToString();

                    // Get the row which was edited
                    var editedRow = -1;
                    // This grid uses M_IO_liquidMinerals_all, so the edited row index refers to
                    // that list and must match its order.
                    editedRow = gridTaskLiquidMinerals._getEditedRowIndex();

                    // Guards the liquid mineral list during the change and replacement.
                    lock (EntityHolder.Instance.M_IO_liquidMinerals_all)
                    {
                        // Get the edited record
                        var vlpio = entityHolder.M_IO_liquidMinerals_all[editedRow];
                        // Stamped as LIQUIDMINERAL before the check and the save.
                        vlpio.View_logic_physic_io_type = VIEW_LOGIC_PHYSIC_IO_TYPE.LIQUIDMINERAL;

                        // Set FieldName and Value to the edited record
                        switch (tmpFeldName)
                        {
                            case "IoModuleNo":
                                break;
                            case "PhysicIOId":
                                // A PhysicIOId edit on a row with IoModuleNo 0 is refused and
                                // nothing is sent to the server.
                                if (vlpio.IoModuleNo == 0)
                                {
                                    okToSave = false;
                                    // The cell keeps its previous value through the event.
                                    e.NewValue = oldValue;
                                    MessageBox.Show(coh.getConstText(CLIENT_LANGUAGE.MSG_WRONG_DEPENDENCIES, coh.getUser().Language), "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                }
                                break;
                            default:
                                okToSave = true;
                                break;
                        }
                        if (okToSave)
                        {
                            var entityType = typeof (ViewLogicPhysicIOs);
                            // Reflection write by column name; an unknown column name throws here.
                            entityType.InvokeMember(tmpFeldName, System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.SetProperty, null, vlpio, new[] {e.NewValue});

                            // Store the record in the ResultObject
                            Result res = null;

                            // Update the record in the database
                            res = coh.updateSingleLogicPhysicIOs(vlpio);

                            // If successful update record
                            if (res != null)
                            {
                                // A false Succeed means the server refused the change.
                                if (res.Succeed)
                                {
                                    // The server's copy replaces the entry in
                                    // M_IO_liquidMinerals_all.
                                    entityHolder.M_IO_liquidMinerals_all[editedRow] = (ViewLogicPhysicIOs) res.EntityObject;
                                    updateAll_IO_List((ViewLogicPhysicIOs) res.EntityObject);
                                }
                                else
                                {
                                    // Restores the old value in the record after the refused save.
                                    entityType.InvokeMember(tmpFeldName, System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.SetProperty, null, vlpio, new[] {oldValue});
                                    e.NewValue = oldValue;
                                    // Not cancelled, so the restored old value is what the cell
                                    // keeps.
                                    e.Cancel = false;

                                    MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                }
                            }
                            else
                            {
                                // Shown when the update call returns no result object.
                                MessageBox.Show("Error", "Server error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                        }
                    }
                    // Needed to immediately updated all the fields
                    gridTaskLiquidMinerals.Refresh();
                    // Repaints the liquid mineral grid after the save path.
                    gridTaskLiquidMinerals.Update();
                }
            }
        }

        private void gridTaskSilo_cellValueChangedEvent(object sender, Xceed.Grid.ValueChangingEventArgs e)
        {
            // Shared IO lock first, then the silo list.
            lock (IO_Lock.Instance)
            {
                // Is Called once even, if the cell gets back it's value
                if (sender != null)
                {
                    // Store temporarily old value
                    var oldValue = ((Xceed.Grid.Cell) sender).Value;

                    var okToSave = true;

                    // Get FieldName and Value to update the record
                    var tmpFeldName = ((Xceed.Grid.Cell) sender).FieldName.ToString();

                    // Get the row which was edited
                    var editedRow = -1;
                    // Index into M_IO_silo; the grid and list order must agree.
                    editedRow = gridTaskSilo._getEditedRowIndex();

                    // Guards the silo list while its record is changed and replaced.
                    lock (EntityHolder.Instance.M_IO_silo)
                    {
                        // Get the edited record
                        var vlpio = entityHolder.M_IO_silo[editedRow];
                        // Stamped as SILO before the check and the save.
                        vlpio.View_logic_physic_io_type = VIEW_LOGIC_PHYSIC_IO_TYPE.SILO;

                        // Set FieldName and Value to the edited record
                        switch (tmpFeldName)
                        {
                            case "IoModuleNo":
                                break;
                            case "PhysicIOId":
                                // Same dependency rule: a physic IO needs a non-zero module
                                // number. Example: IoModuleNo 0 refuses the edit, IoModuleNo 2
                                // lets it through.
                                if (vlpio.IoModuleNo == 0)
                                {
                                    okToSave = false;
                                    // Keeps the cell on its previous value.
                                    e.NewValue = oldValue;
                                    MessageBox.Show(coh.getConstText(CLIENT_LANGUAGE.MSG_WRONG_DEPENDENCIES, coh.getUser().Language), "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                }
                                break;
                            default:
                                okToSave = true;
                                break;
                        }
                        if (okToSave)
                        {
                            var entityType = typeof (ViewLogicPhysicIOs);
                            // Writes the new value into the silo record before the server call.
                            entityType.InvokeMember(tmpFeldName, System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.SetProperty, null, vlpio, new[] {e.NewValue});

                            // Store the record in the ResultObject
                            Result res = null;

                            // Update the record in the database
                            res = coh.updateSingleLogicPhysicIOs(vlpio);

                            // If successful update record
                            if (res != null)
                            {
                                // Success replaces the entry; refusal reverts it.
                                if (res.Succeed)
                                {
                                    // Keeps the server's copy in M_IO_silo at the edited index.
                                    entityHolder.M_IO_silo[editedRow] = (ViewLogicPhysicIOs) res.EntityObject;
                                    updateAll_IO_List((ViewLogicPhysicIOs) res.EntityObject);
                                }
                                else
                                {
                                    // Puts the old value back after the refused save.
                                    entityType.InvokeMember(tmpFeldName, System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.SetProperty, null, vlpio, new[] {oldValue});
                                    e.NewValue = oldValue;
                                    // Left uncancelled so the grid takes the old value from the
                                    // event.
                                    e.Cancel = false;

                                    MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                }
                            }
                            else
                            {
                                // Shown when no result object came back.
                                MessageBox.Show("Error", "Server error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                        }
                    }
                    // Needed to immediately updated all the fields
                    gridTaskSilo.Refresh();
                    // Repaints the silo grid under the shared lock.
                    gridTaskSilo.Update();
                }
            }
        }

        private void gridTaskSectionWater_cellValueChangedEvent(object sender, Xceed.Grid.ValueChangingEventArgs e)
        {
            // Shared IO lock first, then the section water list.
            lock (IO_Lock.Instance)
            {
                // Is Called once even, if the cell gets back it's value
                if (sender != null)
                {
                    // Store temporarily old value
                    var oldValue = ((Xceed.Grid.Cell) sender).Value;

                    var okToSave = true;

                    // Get FieldName and Value to update the record
                    var tmpFeldName = ((Xceed.Grid.Cell) sender).FieldName.ToString();

                    // Get the row which was edited
                    var editedRow = -1;
                    // Index into M_IO_SectionWater; grid rows must line up with list entries.
                    editedRow = gridTaskSectionWater._getEditedRowIndex();

                    // Guards the section water list during the change and replacement.
                    lock (EntityHolder.Instance.M_IO_SectionWater)
                    {
                        // Get the edited record
                        var vlpio = entityHolder.M_IO_SectionWater[editedRow];
                        // Stamped as SECTIONWATER before the check and the save.
                        vlpio.View_logic_physic_io_type = VIEW_LOGIC_PHYSIC_IO_TYPE.SECTIONWATER;

                        // Set FieldName and Value to the edited record
                        switch (tmpFeldName)
                        {
                            case "IoModuleNo":
                                break;
                            case "PhysicIOId":
                                // A PhysicIOId edit with IoModuleNo 0 is refused and shows the
                                // dependency message.
                                if (vlpio.IoModuleNo == 0)
                                {
                                    okToSave = false;
                                    // Keeps the cell on its previous value.
                                    e.NewValue = oldValue;
                                    MessageBox.Show(coh.getConstText(CLIENT_LANGUAGE.MSG_WRONG_DEPENDENCIES, coh.getUser().Language), "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                }
                                break;
                            default:
                                okToSave = true;
                                break;
                        }
                        if (okToSave)
                        {
                            var entityType = typeof (ViewLogicPhysicIOs);
                            // Reflection write by column name on the section water record.
                            entityType.InvokeMember(tmpFeldName, System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.SetProperty, null, vlpio, new[] {e.NewValue});

                            // Store the record in the ResultObject
                            Result res = null;

                            // Update the record in the database
                            res = coh.updateSingleLogicPhysicIOs(vlpio);

                            // If successful update record
                            if (res != null)
                            {
                                // A false Succeed means the server refused the change.
                                if (res.Succeed)
                                {
                                    // Keeps the server's copy in M_IO_SectionWater.
                                    entityHolder.M_IO_SectionWater[editedRow] = (ViewLogicPhysicIOs) res.EntityObject;
                                    updateAll_IO_List((ViewLogicPhysicIOs) res.EntityObject);
                                }
                                else
                                {
                                    // Restores the old value in the record after the refused save.
                                    entityType.InvokeMember(tmpFeldName, System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.SetProperty, null, vlpio, new[] {oldValue});
                                    e.NewValue = oldValue;
                                    // Not cancelled, so the cell shows the restored old value.
                                    e.Cancel = false;

                                    MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                }
                            }
                            else
                            {
                                // Shown when the update call returns no result object.
                                MessageBox.Show("Error", "Server error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                        }
                    }

                    // Needed to immediately updated all the fields
                    gridTaskSectionWater.Refresh();
                    // Repaints the section water grid after the list lock is released.
                    gridTaskSectionWater.Update();
                }
            }
        }
    }
}
