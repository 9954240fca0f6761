/*
 * Handles cell clicks in four grids of component IO mappings, with one handler per grid and each
 * grid backed by its own list in entityHolder: M_IO_prep, M_IO_intake, M_IO_feedingvalves and
 * M_IO_light. Every handler takes IO_Lock.Instance, requires the user's P_inputoutputcc to equal
 * 2, and then acts on the clicked cell's field name. A "Reset" click clears the row's module and
 * physical point and saves the row through coh.updateSingleLogicPhysicIOs. An "IsHardwired" click
 * opens IOHardwiredDialog on a clone of a mapped row, and an "IsInverted" click flips the
 * inversion flag of DOUT rows and saves it. A successful save stores the returned entity at the
 * row's index; a failed one restores the fields changed before the call.
 */
#region System

using System;
using System.Windows.Forms;

#endregion

using Xceed.Grid;

using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.Data;
using Lanrarex.Ixvario.UI.Dialog;
using Lanrarex.Ixvario.UI.Util;

namespace Lanrarex.Ixvario.UI.Function
{
    /// <summary>
    /// The implementation for user control - InputOutput control.
    /// </summary>
    public partial class InputOutputCC : SuperCC
    {
        //
        // Grid cell actions.
        //

        private void gridTaskPrepOfComp_dataCellClickEvent(object sender, EventArgs e)
        {
            // Handles clicks in the preparation-task grid, whose rows line up with
            // entityHolder.M_IO_prep by index. The whole handler runs under IO_Lock.Instance, so
            // the server round trips, message boxes and the modal dialog below all run while that
            // lock is held, and any other code that locks it waits until the user closes them.
            lock (IO_Lock.Instance)
            {
                // A null sender, or a user whose P_inputoutputcc is anything other than 2, leaves
                // both the grid and the list untouched.
                if (sender == null ||
                    coh.getUser().P_inputoutputcc != 2)
                    return;
                object value = ((DataCell)sender).Value;
                // The sender is cast to DataCell without a check, so this handler must only be
                // wired to data cell click events. The three field tests below are separate ifs,
                // but a cell has one field name, so at most one branch runs per click.
                string fieldName = ((DataCell)sender).FieldName.ToString();
                if (fieldName.Equals("Reset"))
                { // Reset the mapping relation between task function and IO points.
                    int cellIndex = -1;
                    // The grid row index doubles as the position in M_IO_prep, so the grid rows
                    // must stay in the same order as that list; otherwise the click would act on
                    // another row's entity.
                    cellIndex =
                            ((DataRow)((DataCell)sender).ParentRow).Index;
                    if (cellIndex != -1)
                    {
                        // Locks the list object itself. The same lock is taken again after a
                        // successful save, which works because a C# lock can be re-entered by the
                        // thread that already holds it.
                        lock (EntityHolder.Instance.M_IO_prep)
                        {
                            ViewLogicPhysicIOs entity_temp = this.entityHolder.M_IO_prep[cellIndex];
                            // The entity in the list is edited in place before the save, so the
                            // grid's row object already carries the cleared mapping while the
                            // server call runs. The type tag tells the update which view the row
                            // belongs to.
                            entity_temp.View_logic_physic_io_type
                                = VIEW_LOGIC_PHYSIC_IO_TYPE.COMP_PREP_TASKS;
                            // The old values are kept so the mapping can be put back if the server
                            // rejects the reset or gives no answer. For example, PhysicIOId 12 and
                            // IoModuleNo 3 become 0 and 0 for the call and return to 12 and 3 on
                            // failure.
                            int iobox_id_temp = entity_temp.PhysicIOId;
                            int masterIndex_temp = entity_temp.IoModuleNo;
                            // Zero in both fields is the unmapped state; the IsHardwired branch
                            // below ignores rows where either field is 0.
                            entity_temp.PhysicIOId = 0;
                            entity_temp.IoModuleNo = 0;

                            Result result = null;
                            // A null result is handled as a server failure, separately from a
                            // result whose Succeed is false.
                            result = coh.updateSingleLogicPhysicIOs(entity_temp);
                            if (result != null)
                            {
                                if (result.Succeed)
                                {
                                    lock (EntityHolder.Instance.M_IO_prep)
                                    {
                                        // On success the list slot is replaced by the server's
                                        // entity rather than the locally edited object, so later
                                        // clicks work on what the server stored.
                                        this.entityHolder.M_IO_prep[cellIndex] = (ViewLogicPhysicIOs)result.EntityObject;
                                    }
                                    MessageBox.Show(
                                        coh.getConstText(CLIENT_LANGUAGE.TEXT_RECORD_SAVED, coh.getUser().Language)
                                        , "",
                                         MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    // After the confirmation box closes, focus moves from the grid
                                    // to lblSettingsType.
                                    this.lblSettingsType.Focus();
                                }
                                else
                                {
                                    // Restores the saved mapping so the list again matches what
                                    // the server still holds, then shows the server's error code
                                    // as translated by GUI_Message.
                                    entity_temp.PhysicIOId = iobox_id_temp;
                                    entity_temp.IoModuleNo = masterIndex_temp;

                                    MessageBox.Show(
                                               GUI_Message.Instance.getTranslatedErrorCode(result)
                                               , "",
                                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                            else
                            {
                                // With no result at all, the same rollback happens and a fixed
                                // "Server error" box is shown.
                                entity_temp.PhysicIOId = iobox_id_temp;
                                entity_temp.IoModuleNo = masterIndex_temp;
                                MessageBox.Show("Error", "Server error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }

                }
                if (fieldName.Equals(
                        "IsHardwired"))
                {
                    lock (EntityHolder.Instance.M_IO_equip)
                    {
                        int cellIndex_temp = -1;
                        cellIndex_temp =
                            ((DataRow)((DataCell)sender).ParentRow).Index;
                        // Reads the clicked row's entity and tags it with the preparation-task
                        // type. The tag is written to the list's own object even when the dialog
                        // is not shown.
                        ViewLogicPhysicIOs temp
                                = this.entityHolder.M_IO_prep[cellIndex_temp];
                        temp.View_logic_physic_io_type
                                    = VIEW_LOGIC_PHYSIC_IO_TYPE.COMP_PREP_TASKS;
                        // The dialog opens only for mapped rows, meaning both IoModuleNo and
                        // PhysicIOId are nonzero. After a Reset both are 0, so the click does
                        // nothing.
                        if (temp.IoModuleNo != 0 && temp.PhysicIOId != 0)
                        {
                            // The dialog works on a clone, so edits made in it leave the list
                            // entry unchanged unless the dialog closes with OK or Yes.
                            ViewLogicPhysicIOs update_temp = temp.clone();
                            IOHardwiredDialog hard_dialog
                                            = new IOHardwiredDialog(update_temp);
                            hard_dialog.ShowDialog();
                            // Both OK and Yes store the dialog's result entity at the row's index,
                            // and that EntityObject is cast without a null check. Any other dialog
                            // result keeps the existing entity.
                            if (hard_dialog.DialogResult == DialogResult.OK)
                            {
                                this.entityHolder.M_IO_prep[cellIndex_temp]
                                    = (ViewLogicPhysicIOs)hard_dialog.result.EntityObject;
                            }
                            else if (hard_dialog.DialogResult == DialogResult.Yes)
                            {
                                this.entityHolder.M_IO_prep[cellIndex_temp]
                                    = (ViewLogicPhysicIOs)hard_dialog.result.EntityObject;
                            }
                        }
                    }
                }
                if (fieldName.Equals(
                            "IsInverted"))
                {

                    lock (EntityHolder.Instance.M_IO_prep)
                    {
                        int cellIndex_temp = -1;
                        cellIndex_temp =
                            ((DataRow)((DataCell)sender).ParentRow).Index;
                        ViewLogicPhysicIOs temp_refresh =
                            entityHolder.M_IO_prep[cellIndex_temp];

                        // The current flag is kept so a failed save can restore it. For example, a
                        // true flag is sent as false and set back to true if the server refuses.
                        Boolean is_inverted = temp_refresh.IsInverted;
                        // This branch uses the COMP_DISCRETE tag, not the grid's own type used by
                        // Reset and IsHardwired. The tag is set before the exit-type check, so it
                        // stays on the entity even when nothing is saved.
                        temp_refresh.View_logic_physic_io_type
                            = VIEW_LOGIC_PHYSIC_IO_TYPE.COMP_DISCRETE;

                        // Only rows whose ExitType is DOUT can be inverted. A click on any other
                        // row makes no server call and changes nothing but the tag above.
                        if (temp_refresh.ExitType == PHYSICIO_EXIT_TYPE.DOUT)
                        {
                            // Sends the opposite of the current flag: false becomes true and true
                            // becomes false.
                            if (temp_refresh.IsInverted)
                            {
                                temp_refresh.IsInverted = false;
                            }
                            else
                            {
                                temp_refresh.IsInverted = true;
                            }

                            Result result = null;
                            result = coh.updateSingleLogicPhysicIOs(temp_refresh);
                            if (result != null)
                            {
                                if (result.Succeed)
                                {
                                    // On success the slot gets the server's entity, which is also
                                    // passed to updateAll_IO_List. Only the inversion branch makes
                                    // that call; Reset and IsHardwired update just their own list.
                                    entityHolder.M_IO_prep[cellIndex_temp] = (ViewLogicPhysicIOs)result.EntityObject;
                                    updateAll_IO_List((ViewLogicPhysicIOs)result.EntityObject);
                                }
                                else
                                {
                                    // Rolls the flag back on the list's own object so the grid
                                    // shows the stored state again. A successful inversion shows
                                    // no message; a failed one shows the translated error.
                                    temp_refresh.IsInverted = is_inverted;
                                    MessageBox.Show(
                                                GUI_Message.Instance.getTranslatedErrorCode(
                                                result), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                            else
                            {
                                // With no result, the flag is rolled back the same way and a fixed
                                // "Server error" box is shown.
                                temp_refresh.IsInverted = is_inverted;
                                MessageBox.Show("Error", "Server error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }
                }
            }
        }

        private void gridTaskIntakeOfComp_dataCellClickEvent(object sender, EventArgs e)
        {
            // Handles the intake grid with the same flow as the preparation handler. Each branch
            // reads and writes entityHolder.M_IO_intake; Reset and IsHardwired tag rows as
            // COMP_INTAKES, while IsInverted still uses COMP_DISCRETE.
            lock (IO_Lock.Instance)
            {
                // The same permission gate applies: only a user whose P_inputoutputcc equals 2
                // gets past this check.
                if (sender == null ||
                    coh.getUser().P_inputoutputcc != 2)
                    return;
                object value = ((DataCell)sender).Value;
                string fieldName = ((DataCell)sender).FieldName.ToString();
                if (fieldName.Equals(
                            "Reset"))
                { // Reset the mapping relation between task function and IO points.
                    int cellIndex = -1;
                    // The row index is used directly as the position in M_IO_intake, so the intake
                    // grid must list its rows in the list's order.
                    cellIndex =
                            ((DataRow)((DataCell)sender).ParentRow).Index;
                    if (cellIndex != -1)
                    {
                        lock (EntityHolder.Instance.M_IO_intake)
                        {

                            ViewLogicPhysicIOs entity_temp = this.entityHolder.M_IO_intake[cellIndex];
                            entity_temp.View_logic_physic_io_type
                                = VIEW_LOGIC_PHYSIC_IO_TYPE.COMP_INTAKES;
                            // Keeps the current module and point so a rejected reset can restore
                            // them, as in the preparation grid.
                            int iobox_id_temp = entity_temp.PhysicIOId;
                            int masterIndex_temp = entity_temp.IoModuleNo;
                            entity_temp.PhysicIOId = 0;
                            entity_temp.IoModuleNo = 0;

                            Result result = null;
                            // The cleared entity is saved; a null result and a result with Succeed
                            // false both lead to a rollback below.
                            result = coh.updateSingleLogicPhysicIOs(entity_temp);
                            if (result != null)
                            {
                                if (result.Succeed)
                                {
                                    lock (EntityHolder.Instance.M_IO_intake)
                                    {
                                        // Replaces the slot with the server's entity, under a
                                        // nested lock on the same list that the outer lock already
                                        // holds.
                                        this.entityHolder.M_IO_intake[cellIndex] = (ViewLogicPhysicIOs)result.EntityObject;
                                    }
                                    MessageBox.Show(
                                                coh.getConstText(CLIENT_LANGUAGE.TEXT_RECORD_SAVED, coh.getUser().Language)
                                                , "",
                                                 MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    this.lblSettingsType.Focus();
                                }
                                else
                                {
                                    // Puts the module and point back on the list's object before
                                    // showing the translated error.
                                    entity_temp.PhysicIOId = iobox_id_temp;
                                    entity_temp.IoModuleNo = masterIndex_temp;
                                    MessageBox.Show(
                                                GUI_Message.Instance.getTranslatedErrorCode(result)
                                                , "",
                                                 MessageBoxButtons.OK, MessageBoxIcon.Error);

                                }
                            }
                            else
                            {
                                entity_temp.PhysicIOId = iobox_id_temp;
                                entity_temp.IoModuleNo = masterIndex_temp;
                                MessageBox.Show("Error", "Server error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }

                }
                if (fieldName.Equals(
                        "IsHardwired"))
                {
                    lock (EntityHolder.Instance.M_IO_equip)
                    {
                        int cellIndex_temp = -1;


                        cellIndex_temp =
                            ((DataRow)((DataCell)sender).ParentRow).Index;
                        ViewLogicPhysicIOs temp
                                = this.entityHolder.M_IO_intake[cellIndex_temp];
                        temp.View_logic_physic_io_type
                                    = VIEW_LOGIC_PHYSIC_IO_TYPE.COMP_INTAKES;
                        // Only rows mapped to both a module and a physical point open the
                        // hardwired dialog; a row cleared by Reset has zeros here.
                        if (temp.IoModuleNo != 0 && temp.PhysicIOId != 0)
                        {
                            // Cloning keeps a cancelled dialog from changing the intake list's
                            // entry.
                            ViewLogicPhysicIOs update_temp = temp.clone();
                            IOHardwiredDialog hard_dialog
                                            = new IOHardwiredDialog(update_temp);
                            hard_dialog.ShowDialog();
                            // OK and Yes both store the dialog's result entity, so either outcome
                            // replaces the row with that entity.
                            if (hard_dialog.DialogResult == DialogResult.OK)
                            {
                                this.entityHolder.M_IO_intake[cellIndex_temp]
                                    = (ViewLogicPhysicIOs)hard_dialog.result.EntityObject;
                            }
                            else if (hard_dialog.DialogResult == DialogResult.Yes)
                            {
                                this.entityHolder.M_IO_intake[cellIndex_temp]
                                    = (ViewLogicPhysicIOs)hard_dialog.result.EntityObject;
                            }
                        }
                    }
                }
                if (fieldName.Equals(
                            "IsInverted"))
                {

                    lock (EntityHolder.Instance.M_IO_intake)
                    {
                        int cellIndex_temp = -1;
                        cellIndex_temp =
                            ((DataRow)((DataCell)sender).ParentRow).Index;

                        ViewLogicPhysicIOs temp_refresh =
                            entityHolder.M_IO_intake[cellIndex_temp];

                        // Kept for rollback if the inversion save fails or returns nothing.
                        Boolean is_inverted = temp_refresh.IsInverted;
                        temp_refresh.View_logic_physic_io_type
                            = VIEW_LOGIC_PHYSIC_IO_TYPE.COMP_DISCRETE;

                        // Only DOUT rows are inverted; other rows get no save.
                        if (temp_refresh.ExitType == PHYSICIO_EXIT_TYPE.DOUT)
                        {
                            if (temp_refresh.IsInverted)
                            {
                                temp_refresh.IsInverted = false;
                            }
                            else
                            {
                                temp_refresh.IsInverted = true;
                            }

                            Result result = null;
                            result = coh.updateSingleLogicPhysicIOs(temp_refresh);
                            if (result != null)
                            {
                                if (result.Succeed)
                                {
                                    // Stores the server's version and passes the same entity to
                                    // updateAll_IO_List.
                                    entityHolder.M_IO_intake[cellIndex_temp]
                                        = (ViewLogicPhysicIOs)result.EntityObject;
                                    updateAll_IO_List((ViewLogicPhysicIOs)result.EntityObject);
                                }
                                else
                                {
                                    // Restores the previous inversion flag so the list matches the
                                    // server.
                                    temp_refresh.IsInverted = is_inverted;
                                    MessageBox.Show(
                                                GUI_Message.Instance.getTranslatedErrorCode(
                                                result), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                            else
                            {
                                temp_refresh.IsInverted = is_inverted;
                                MessageBox.Show("Error", "Server error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }
                }
            }
        }

        private void gridTaskFeedingvalve_dataCellClickEvent(object sender, EventArgs e)
        {
            // Handles the feeding-valve grid with the same flow, backed by
            // entityHolder.M_IO_feedingvalves. Reset and IsHardwired tag rows as
            // COMP_FEEDING_VALVE, and IsInverted tags them as COMP_DISCRETE.
            lock (IO_Lock.Instance)
            {
                // Same permission gate: a user whose P_inputoutputcc is not 2 cannot change
                // feeding-valve mappings from this grid.
                if (sender == null ||
                    coh.getUser().P_inputoutputcc != 2)
                    return;
                object value = ((DataCell)sender).Value;
                string fieldName = ((DataCell)sender).FieldName.ToString();
                if (fieldName.Equals("Reset"))
                { // Reset the mapping relation between task function and IO points.
                    int cellIndex = -1;
                    // The grid row index is taken as the index into M_IO_feedingvalves, so grid
                    // order and list order must agree.
                    cellIndex =
                            ((DataRow)((DataCell)sender).ParentRow).Index;
                    if (cellIndex != -1)
                    {
                        lock (EntityHolder.Instance.M_IO_feedingvalves)
                        {
                            ViewLogicPhysicIOs entity_temp = this.entityHolder.M_IO_feedingvalves[cellIndex];
                            entity_temp.View_logic_physic_io_type
                            = VIEW_LOGIC_PHYSIC_IO_TYPE.COMP_FEEDING_VALVE;
                            // The old mapping is saved first; for example module 2 and point 7 are
                            // sent as 0 and 0 and restored if the save fails.
                            int iobox_id_temp = entity_temp.PhysicIOId;
                            int masterIndex_temp = entity_temp.IoModuleNo;
                            entity_temp.PhysicIOId = 0;
                            entity_temp.IoModuleNo = 0;

                            Result result = null;
                            // A single update call both clears and persists the mapping; its
                            // result decides whether the local change stays.
                            result = coh.updateSingleLogicPhysicIOs(entity_temp);
                            if (result != null)
                            {
                                if (result.Succeed)
                                {
                                    lock (EntityHolder.Instance.M_IO_feedingvalves)
                                    {
                                        this.entityHolder.M_IO_feedingvalves[cellIndex] = (ViewLogicPhysicIOs)result.EntityObject;
                                    }
                                    MessageBox.Show(
                                                coh.getConstText(CLIENT_LANGUAGE.TEXT_RECORD_SAVED, coh.getUser().Language)
                                                , "",
                                                 MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    this.lblSettingsType.Focus();
                                }
                                else
                                {
                                    // On a refused save, the feeding-valve entity gets its
                                    // previous module and point back.
                                    entity_temp.PhysicIOId = iobox_id_temp;
                                    entity_temp.IoModuleNo = masterIndex_temp;
                                    MessageBox.Show(
                                                GUI_Message.Instance.getTranslatedErrorCode(result)
                                                , "",
                                                 MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                            else
                            {
                                // With no result, the mapping is restored the same way and a fixed
                                // server-error box is shown.
                                entity_temp.PhysicIOId = iobox_id_temp;
                                entity_temp.IoModuleNo = masterIndex_temp;
                                MessageBox.Show("Error", "Server error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }
                }
                if (fieldName.Equals(
                            "IsHardwired"))
                {
                    lock (EntityHolder.Instance.M_IO_equip)
                    {
                        int cellIndex_temp = -1;
                        cellIndex_temp =
                            ((DataRow)((DataCell)sender).ParentRow).Index;
                        ViewLogicPhysicIOs temp
                                = this.entityHolder.M_IO_feedingvalves[cellIndex_temp];
                        temp.View_logic_physic_io_type
                                    = VIEW_LOGIC_PHYSIC_IO_TYPE.COMP_FEEDING_VALVE;
                        // An unmapped feeding valve, with either field 0, gets no dialog.
                        if (temp.IoModuleNo != 0 && temp.PhysicIOId != 0)
                        {
                            // The dialog edits a copy; only an OK or Yes outcome writes its result
                            // into M_IO_feedingvalves.
                            ViewLogicPhysicIOs update_temp = temp.clone();
                            IOHardwiredDialog hard_dialog
                                            = new IOHardwiredDialog(update_temp);
                            hard_dialog.ShowDialog();
                            if (hard_dialog.DialogResult == DialogResult.OK)
                            {
                                this.entityHolder.M_IO_feedingvalves[cellIndex_temp]
                                    = (ViewLogicPhysicIOs)hard_dialog.result.EntityObject;
                            }
                            else if (hard_dialog.DialogResult == DialogResult.Yes)
                            {
                                this.entityHolder.M_IO_feedingvalves[cellIndex_temp]
                                    = (ViewLogicPhysicIOs)hard_dialog.result.EntityObject;
                            }
                        }
                    }
                }
                if (fieldName.Equals(
                        "IsInverted"))
                {
                    lock (EntityHolder.Instance.M_IO_feedingvalves)
                    {
                        int cellIndex_temp = -1;
                        cellIndex_temp =
                            ((DataRow)((DataCell)sender).ParentRow).Index;

                        ViewLogicPhysicIOs temp_refresh =
                            entityHolder.M_IO_feedingvalves[cellIndex_temp];

                        // The original flag is kept so a failed save can flip it back.
                        Boolean is_inverted = temp_refresh.IsInverted;
                        temp_refresh.View_logic_physic_io_type
                            = VIEW_LOGIC_PHYSIC_IO_TYPE.COMP_DISCRETE;

                        // Only DOUT feeding-valve rows are toggled and saved.
                        if (temp_refresh.ExitType == PHYSICIO_EXIT_TYPE.DOUT)
                        {
                            if (temp_refresh.IsInverted)
                            {
                                temp_refresh.IsInverted = false;
                            }
                            else
                            {
                                temp_refresh.IsInverted = true;
                            }

                            Result result = null;
                            result = coh.updateSingleLogicPhysicIOs(temp_refresh);
                            if (result != null)
                            {
                                if (result.Succeed)
                                {
                                    // The server's returned entity replaces the slot and is handed
                                    // to updateAll_IO_List.
                                    entityHolder.M_IO_feedingvalves[cellIndex_temp]
                                        = (ViewLogicPhysicIOs)result.EntityObject;
                                    updateAll_IO_List((ViewLogicPhysicIOs)result.EntityObject);
                                }
                                else
                                {
                                    // On refusal, the flag returns to its earlier value and the
                                    // translated error is shown.
                                    temp_refresh.IsInverted = is_inverted;
                                    MessageBox.Show(
                                                    GUI_Message.Instance.getTranslatedErrorCode(
                                                    result), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                            else
                            {
                                temp_refresh.IsInverted = is_inverted;
                                MessageBox.Show("Error", "Server error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }
                }
            }
        }

        private void gridTaskLight_dataCellClickEvent(object sender, EventArgs e)
        {
            // Handles the light grid with the same flow, backed by entityHolder.M_IO_light. Reset
            // and IsHardwired tag rows as COMP_LIGHTS, and IsInverted tags them as COMP_DISCRETE.
            lock (IO_Lock.Instance)
            {
                // Same permission gate as the other three grids.
                if (sender == null ||
                    coh.getUser().P_inputoutputcc != 2)
                    return;
                object value = ((DataCell)sender).Value;
                string fieldName = ((DataCell)sender).FieldName.ToString();
                if (fieldName.Equals("Reset"))
                { // Reset the mapping relation between task function and IO points.
                    int cellIndex = -1;
                    // The row index maps straight onto M_IO_light, so the light grid must keep the
                    // list's order.
                    cellIndex =
                            ((DataRow)((DataCell)sender).ParentRow).Index;
                    if (cellIndex != -1)
                    {
                        lock (EntityHolder.Instance.M_IO_light)
                        {
                            ViewLogicPhysicIOs entity_temp = this.entityHolder.M_IO_light[cellIndex];
                            entity_temp.View_logic_physic_io_type
                                = VIEW_LOGIC_PHYSIC_IO_TYPE.COMP_LIGHTS;
                            // The old module and point are kept for rollback before both are set
                            // to 0, the unmapped state.
                            int iobox_id_temp = entity_temp.PhysicIOId;
                            int masterIndex_temp = entity_temp.IoModuleNo;
                            entity_temp.PhysicIOId = 0;
                            entity_temp.IoModuleNo = 0;

                            Result result = null;
                            // A null result counts as a server failure; a result with Succeed
                            // false shows the translated error instead.
                            result = coh.updateSingleLogicPhysicIOs(entity_temp);
                            if (result != null)
                            {
                                if (result.Succeed)
                                {
                                    lock (EntityHolder.Instance.M_IO_light)
                                    {
                                        // The light list slot takes the server's entity, and a
                                        // confirmation text in the user's language is shown.
                                        this.entityHolder.M_IO_light[cellIndex] = (ViewLogicPhysicIOs)result.EntityObject;
                                    }
                                    MessageBox.Show(
                                        coh.getConstText(CLIENT_LANGUAGE.TEXT_RECORD_SAVED, coh.getUser().Language)
                                        , "",
                                         MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    this.lblSettingsType.Focus();
                                }
                                else
                                {
                                    // Restores the light row's mapping after a refused reset.
                                    entity_temp.PhysicIOId = iobox_id_temp;
                                    entity_temp.IoModuleNo = masterIndex_temp;
                                    MessageBox.Show(
                                        GUI_Message.Instance.getTranslatedErrorCode(result)
                                        , "",
                                         MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                            else
                            {
                                entity_temp.PhysicIOId = iobox_id_temp;
                                entity_temp.IoModuleNo = masterIndex_temp;
                                MessageBox.Show("Error", "Server error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }
                }
                if (fieldName.Equals(
                        "IsHardwired"))
                {
                    lock (EntityHolder.Instance.M_IO_equip)
                    {
                        int cellIndex_temp = -1;
                        cellIndex_temp =
                            ((DataRow)((DataCell)sender).ParentRow).Index;
                        ViewLogicPhysicIOs temp
                                = this.entityHolder.M_IO_light[cellIndex_temp];
                        temp.View_logic_physic_io_type
                                    = VIEW_LOGIC_PHYSIC_IO_TYPE.COMP_LIGHTS;
                        // Lights without both a module and a point get no dialog.
                        if (temp.IoModuleNo != 0 && temp.PhysicIOId != 0)
                        {
                            // A clone goes to the dialog, so the list entry changes only if the
                            // dialog returns OK or Yes.
                            ViewLogicPhysicIOs update_temp = temp.clone();
                            IOHardwiredDialog hard_dialog
                                            = new IOHardwiredDialog(update_temp);
                            hard_dialog.ShowDialog();
                            if (hard_dialog.DialogResult == DialogResult.OK)
                            {
                                this.entityHolder.M_IO_light[cellIndex_temp]
                                    = (ViewLogicPhysicIOs)hard_dialog.result.EntityObject;
                            }
                            else if (hard_dialog.DialogResult == DialogResult.Yes)
                            {
                                this.entityHolder.M_IO_light[cellIndex_temp]
                                    = (ViewLogicPhysicIOs)hard_dialog.result.EntityObject;
                            }
                        }
                    }
                }
                if (fieldName.Equals(
                        "IsInverted"))
                {

                    lock (EntityHolder.Instance.M_IO_light)
                    {
                        int cellIndex_temp = -1;
                        cellIndex_temp =
                            ((DataRow)((DataCell)sender).ParentRow).Index;

                        ViewLogicPhysicIOs temp_refresh =
                            entityHolder.M_IO_light[cellIndex_temp];

                        // Kept so the inversion can be undone if the save does not succeed.
                        Boolean is_inverted = temp_refresh.IsInverted;
                        temp_refresh.View_logic_physic_io_type
                            = VIEW_LOGIC_PHYSIC_IO_TYPE.COMP_DISCRETE;

                        // Only DOUT light rows are toggled.
                        if (temp_refresh.ExitType == PHYSICIO_EXIT_TYPE.DOUT)
                        {
                            if (temp_refresh.IsInverted)
                            {
                                temp_refresh.IsInverted = false;
                            }
                            else
                            {
                                temp_refresh.IsInverted = true;
                            }

                            Result result = null;
                            result = coh.updateSingleLogicPhysicIOs(temp_refresh);
                            if (result != null)
                            {
                                if (result.Succeed)
                                {
                                    // Success stores the server's entity and passes it to
                                    // updateAll_IO_List.
                                    entityHolder.M_IO_light[cellIndex_temp]
                                        = (ViewLogicPhysicIOs)result.EntityObject;
                                    updateAll_IO_List((ViewLogicPhysicIOs)result.EntityObject);
                                }
                                else
                                {
                                    // Failure restores the earlier inversion flag before showing
                                    // the translated error.
                                    temp_refresh.IsInverted = is_inverted;
                                    MessageBox.Show(
                                                GUI_Message.Instance.getTranslatedErrorCode(
                                                result), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                            else
                            {
                                // With no result, the flag is restored and a fixed "Server error"
                                // box is shown.
                                temp_refresh.IsInverted = is_inverted;
                                MessageBox.Show("Error", "Server error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }
                }
            }
        }
    }
}
