/*
 * Handles clicks on cells of the temperature, water, auger and mix silo I/O grids, where a click
 * on a Reset, IsHardwired or IsInverted cell changes the logic-to-physical I/O entry in that row.
 * The four handlers follow the same path: take IO_Lock.Instance, check that the current user's
 * P_inputoutputcc is 2, read the clicked cell's field name, then lock the matching EntityHolder
 * collection and look up the entry by the row's index. Reset and IsInverted edit the entry in
 * place and send it through coh.updateSingleLogicPhysicIOs. They then either store the entity the
 * server returned or put the old values back and show an error. IsHardwired opens
 * IOHardwiredDialog on a clone and stores the dialog's entity only when it closes with OK or Yes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Xceed.Grid;
using Xceed.Grid.Editors;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.Util;
using Lanrarex.Ixvario.UI.Dialog;

namespace Lanrarex.Ixvario.UI.Function
{
    /// <summary>
    /// <para>Title:			InputOutputCC</para>
    /// <para>Description:	Form for showing all input, output registered at CC.</para>
    /// </summary>
    public partial class InputOutputCC : Lanrarex.Ixvario.UI.Data.SuperCC
    {
        /// <summary>
        /// Reacts to a click on a cell of the temperature section grid. sender must be the clicked
        /// Xceed DataCell, because the explicit casts below throw InvalidCastException for any
        /// other type. Every entry touched here is tagged TemperatureController before it is sent
        /// or shown in a dialog.
        /// </summary>
        private void gridTaskSectionTemperature_dataCellClickEvent(object sender, System.EventArgs e)
        {
            // IO_Lock.Instance is held for the whole click, and the collection lock is always
            // taken inside it. Keeping this order in all four handlers means they never wait on
            // each other's locks in reverse order.
            lock (IO_Lock.Instance)
            {
                // A null sender ends the handler with no change and no message.
                if (sender != null)
                {
                    // Only a user whose P_inputoutputcc equals 2 may change anything. For any
                    // other value the click is ignored silently.
                    if (coh.getUser().P_inputoutputcc == 2)
                    {
                        String value = ((Xceed.Grid.DataCell)sender).Value == null ? "" : ((Xceed.Grid.DataCell)sender).Value.ToString();
                        // The clicked column's field name selects the action. The three checks
                        // below are separate ifs, but one name can match only one of them.
                        String fieldname = ((Xceed.Grid.DataCell)sender).FieldName.ToString();

                        // Reset removes the hardware link by writing 0 to both PhysicIOId and
                        // IoModuleNo and saving that on the server.
                        if (fieldname == "Reset")
                        {
                            int id = -1;
                            // The parent row's Index is used directly as the position in
                            // M_IO_SectionTemperature, so the grid rows must be in the same order
                            // as the collection for the right entry to change.
                            id = ((Xceed.Grid.DataRow)((Xceed.Grid.DataCell)sender).ParentRow).Index;

                            // A row index of -1 skips the reset entirely.
                            if (id != -1)
                            {
                                // The collection stays locked from lookup through the server call.
                                // Code that also locks it cannot replace this entry while it is
                                // half reset.
                                lock (EntityHolder.Instance.M_IO_SectionTemperature)
                                {
                                    ViewLogicPhysicIOs logicPhysicIOs = entityHolder.M_IO_SectionTemperature[id];
                                    // The tag is written on the stored entry itself, and it stays
                                    // set even if the update below fails, since only the two link
                                    // fields are restored.
                                    logicPhysicIOs.View_logic_physic_io_type = VIEW_LOGIC_PHYSIC_IO_TYPE.TemperatureController;

                                    // The old link is kept because the entry is edited in place.
                                    // Without the restore, a failed save would leave the in-memory
                                    // list showing no link.
                                    int old_PhysicIOId = logicPhysicIOs.PhysicIOId;
                                    int old_IoModuleNo = logicPhysicIOs.IoModuleNo;

                                    // Example: an entry linked as module 3, physical I/O 12 is
                                    // sent as 0 and 0. If the update fails, both are set back to 3
                                    // and 12.
                                    logicPhysicIOs.PhysicIOId = 0;
                                    logicPhysicIOs.IoModuleNo = 0;

                                    Result result = null;
                                    // The update is a synchronous call made while both locks are
                                    // held. A null return counts as a server error; otherwise
                                    // Succeed decides between success and failure.
                                    result = coh.updateSingleLogicPhysicIOs(logicPhysicIOs);
                                    if (result == null)
                                    {
                                        // Restoring before the message box means the list already
                                        // holds the old link while the error is on screen.
                                        logicPhysicIOs.PhysicIOId = old_PhysicIOId;
                                        logicPhysicIOs.IoModuleNo = old_IoModuleNo;
                                        System.Windows.Forms.MessageBox.Show("Error", "Server error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                    }
                                    if (result != null)
                                    {
                                        // On success, the list slot is replaced by the entity the
                                        // server returned rather than the edited object, so later
                                        // clicks work on the server's version.
                                        if (result.Succeed)
                                        {
                                            // Locking the same collection again is allowed here
                                            // because a thread may re-enter a Monitor it already
                                            // holds.
                                            lock (EntityHolder.Instance.M_IO_SectionTemperature)
                                            {
                                                entityHolder.M_IO_SectionTemperature[id] = (ViewLogicPhysicIOs)result.EntityObject;
                                            }
                                            // The success text is looked up for the user's
                                            // language. Focus then moves to lblSettingsType once
                                            // the box is closed.
                                            System.Windows.Forms.MessageBox.Show(coh.getConstText(CLIENT_LANGUAGE.UPDATE_SUCCESSFULLY, coh.getUser().Language), "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                                            lblSettingsType.Focus();
                                        }
                                        else
                                        {
                                            // A failed Result gets the same restore as a null one,
                                            // and its error code is shown through GUI_Message's
                                            // translation.
                                            logicPhysicIOs.PhysicIOId = old_PhysicIOId;
                                            logicPhysicIOs.IoModuleNo = old_IoModuleNo;
                                            System.Windows.Forms.MessageBox.Show(Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.getTranslatedErrorCode(result), "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                        }
                                    }
                                }
                            }
                        }
                        // IsHardwired opens the hardwiring dialog only for an entry that currently
                        // has a link, meaning both IoModuleNo and PhysicIOId are non-zero. An
                        // entry just reset to 0 and 0, or one with either field at 0, does nothing
                        // on this click.
                        if (fieldname == "IsHardwired")
                        {
                            lock (EntityHolder.Instance.M_IO_SectionTemperature)
                            {
                                int id = -1;
                                // As in Reset, the row's Index is taken as the collection
                                // position.
                                id = ((Xceed.Grid.DataRow)((Xceed.Grid.DataCell)sender).ParentRow).Index;
                                ViewLogicPhysicIOs view_ModifyItem = entityHolder.M_IO_SectionTemperature[id];
                                // The tag is set on the stored entry before clone() is called, so
                                // the copy is taken from the tagged entry.
                                view_ModifyItem.View_logic_physic_io_type = VIEW_LOGIC_PHYSIC_IO_TYPE.TemperatureController;
                                if (view_ModifyItem.IoModuleNo != 0 && view_ModifyItem.PhysicIOId != 0)
                                {
                                    // hardware link or resetted 
                                    ViewLogicPhysicIOs clone = view_ModifyItem.clone();

                                    // The dialog gets the clone, not the list entry. Edits made in
                                    // it leave the list unchanged unless the dialog is accepted.
                                    IOHardwiredDialog iohDialog = new IOHardwiredDialog(clone);
                                    // ShowDialog is modal and returns only when the dialog closes.
                                    // Both locks stay held the whole time, so anything waiting on
                                    // IO_Lock.Instance or this collection waits until then.
                                    iohDialog.ShowDialog();

                                    // OK and Yes are both treated as accepted, and each stores the
                                    // entity from the dialog's result. Cancel or any other result
                                    // leaves the list entry as it was.
                                    if (iohDialog.DialogResult == DialogResult.OK)
                                    {
                                        // This handler makes no server call of its own for
                                        // IsHardwired; it only stores what the dialog's result
                                        // holds.
                                        entityHolder.M_IO_SectionTemperature[id] = (ViewLogicPhysicIOs)iohDialog.result.EntityObject;
                                    }
                                    else if (iohDialog.DialogResult == DialogResult.Yes)
                                    {
                                        entityHolder.M_IO_SectionTemperature[id] = (ViewLogicPhysicIOs)iohDialog.result.EntityObject;
                                    } 
                                } 
                            } 
                        }
                        // IsInverted toggles the inversion of a digital I/O and saves it at once,
                        // with no confirmation step.
                        if (fieldname == "IsInverted")
                        { 
                            lock (EntityHolder.Instance.M_IO_SectionTemperature)
                            {
                                int id = -1;
                                id = ((Xceed.Grid.DataRow)((Xceed.Grid.DataCell)sender).ParentRow).Index;
                                ViewLogicPhysicIOs view_ModifyItem = entityHolder.M_IO_SectionTemperature[id];
                                // The previous flag is kept so it can be put back if saving fails.
                                bool old_isInverted = view_ModifyItem.IsInverted;
                                view_ModifyItem.View_logic_physic_io_type = VIEW_LOGIC_PHYSIC_IO_TYPE.TemperatureController;
                                
                                // Only DIGITAL exits are toggled. Any other ExitType leaves the
                                // flag alone and makes no server call, though the type tag above
                                // is still written.
                                if (view_ModifyItem.ExitType == PHYSICIO_EXIT_TYPE.DIGITAL)
                                {
                                    // Example: true becomes false and false becomes true, so each
                                    // click flips the flag exactly once.
                                    if (view_ModifyItem.IsInverted)
                                    {
                                        view_ModifyItem.IsInverted = false;
                                    }
                                    else
                                    {
                                        view_ModifyItem.IsInverted = true;
                                    }
                                    Result result = null;
                                    // The toggled entry is sent while both locks are held.
                                    result = coh.updateSingleLogicPhysicIOs(view_ModifyItem);

                                    if (result != null)
                                    {
                                        if (result.Succeed)
                                        {
                                            // On success, the server's entity replaces the list
                                            // slot and is also passed to updateAll_IO_List. The
                                            // Reset branch does not make that second call.
                                            entityHolder.M_IO_SectionTemperature[id] = (ViewLogicPhysicIOs)result.EntityObject;
                                            updateAll_IO_List((ViewLogicPhysicIOs)result.EntityObject);
                                        }
                                        else
                                        {
                                            // Example: a flag of false was toggled to true and
                                            // sent. On a failed Result it goes back to false, and
                                            // the translated error is shown.
                                            view_ModifyItem.IsInverted = old_isInverted;
                                            System.Windows.Forms.MessageBox.Show(Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.getTranslatedErrorCode(result), "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                        }
                                    }
                                    else
                                    {
                                        // A null result gets the same restore, followed by a fixed
                                        // error box.
                                        view_ModifyItem.IsInverted = old_isInverted;
                                        System.Windows.Forms.MessageBox.Show("Error", "Server error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                    }
                                }
                            } 
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handles clicks on the water section grid the same way as the temperature handler, but
        /// works on M_IO_SectionWater and tags entries WaterController. sender must again be an
        /// Xceed DataCell.
        /// </summary>
        private void gridTaskSectionWater_dataCellClickEvent(object sender, System.EventArgs e)
        {
            // The global I/O lock is taken before the water collection lock, in the same order as
            // the other handlers.
            lock (IO_Lock.Instance)
            {
                if (sender != null)
                {
                    // Users whose P_inputoutputcc is not 2 get no change and no message.
                    if (coh.getUser().P_inputoutputcc == 2)
                    {
                        String value = ((Xceed.Grid.DataCell)sender).Value == null ? "" : ((Xceed.Grid.DataCell)sender).Value.ToString();
                        String fieldname = ((Xceed.Grid.DataCell)sender).FieldName.ToString();

                        // Reset clears the water entry's link to 0 and 0 on the server, or
                        // restores it locally on failure.
                        if (fieldname == "Reset")
                        {
                            int id = -1;
                            // The grid row index is the position in M_IO_SectionWater; a value of
                            // -1 skips the reset.
                            id = ((Xceed.Grid.DataRow)((Xceed.Grid.DataCell)sender).ParentRow).Index;

                            if (id != -1)
                            {
                                lock (EntityHolder.Instance.M_IO_SectionWater)
                                {
                                    ViewLogicPhysicIOs logicPhysicIOs = entityHolder.M_IO_SectionWater[id];
                                    // The WaterController tag stays on the stored entry whatever
                                    // the server answers.
                                    logicPhysicIOs.View_logic_physic_io_type = VIEW_LOGIC_PHYSIC_IO_TYPE.WaterController;

                                    // Example: an entry with module 2 and physical I/O 7 is sent
                                    // as 0 and 0. A null or failed result sets it back to 2 and 7.
                                    int old_PhysicIOId = logicPhysicIOs.PhysicIOId;
                                    int old_IoModuleNo = logicPhysicIOs.IoModuleNo;

                                    logicPhysicIOs.PhysicIOId = 0;
                                    logicPhysicIOs.IoModuleNo = 0;

                                    Result result = null;
                                    // A null return and a Result with Succeed false both lead to
                                    // the same restore of the two saved values.
                                    result = coh.updateSingleLogicPhysicIOs(logicPhysicIOs);
                                    if (result == null)
                                    {
                                        logicPhysicIOs.PhysicIOId = old_PhysicIOId;
                                        logicPhysicIOs.IoModuleNo = old_IoModuleNo;
                                        System.Windows.Forms.MessageBox.Show("Error", "Server error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                    }
                                    if (result != null)
                                    {
                                        if (result.Succeed)
                                        {
                                            lock (EntityHolder.Instance.M_IO_SectionWater)
                                            {
                                                // The water list takes the server's returned entity,
                                                // and the re-entrant lock on the same collection is
                                                // already held.
                                                entityHolder.M_IO_SectionWater[id] = (ViewLogicPhysicIOs)result.EntityObject;
                                            }
                                            System.Windows.Forms.MessageBox.Show(coh.getConstText(CLIENT_LANGUAGE.UPDATE_SUCCESSFULLY, coh.getUser().Language), "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                                            lblSettingsType.Focus();
                                        }
                                        else
                                        {
                                            // The failure path puts the old link back before the
                                            // translated error appears.
                                            logicPhysicIOs.PhysicIOId = old_PhysicIOId;
                                            logicPhysicIOs.IoModuleNo = old_IoModuleNo;
                                            System.Windows.Forms.MessageBox.Show(Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.getTranslatedErrorCode(result), "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                        }
                                    }
                                }
                            }
                        }
                        // IsHardwired for water only acts when both IoModuleNo and PhysicIOId are
                        // non-zero.
                        if (fieldname == "IsHardwired")
                        {
                            lock (EntityHolder.Instance.M_IO_SectionWater)
                            {
                                int id = -1;
                                id = ((Xceed.Grid.DataRow)((Xceed.Grid.DataCell)sender).ParentRow).Index;
                                ViewLogicPhysicIOs view_ModifyItem = entityHolder.M_IO_SectionWater[id];
                                view_ModifyItem.View_logic_physic_io_type = VIEW_LOGIC_PHYSIC_IO_TYPE.WaterController;
                                if (view_ModifyItem.IoModuleNo != 0 && view_ModifyItem.PhysicIOId != 0)
                                {
                                    // hardware link or resetted 
                                    ViewLogicPhysicIOs clone = view_ModifyItem.clone();

                                    // The water entry is copied before the dialog opens, so a
                                    // cancelled dialog leaves M_IO_SectionWater untouched.
                                    Lanrarex.Ixvario.UI.Dialog.IOHardwiredDialog iohDialog = new Lanrarex.Ixvario.UI.Dialog.IOHardwiredDialog(clone);
                                    iohDialog.ShowDialog();

                                    // Either OK or Yes stores the dialog result's entity in the
                                    // water list; other results change nothing.
                                    if (iohDialog.DialogResult == DialogResult.OK)
                                    {
                                        entityHolder.M_IO_SectionWater[id] = (ViewLogicPhysicIOs)iohDialog.result.EntityObject;
                                    }
                                    else if (iohDialog.DialogResult == DialogResult.Yes)
                                    {
                                        entityHolder.M_IO_SectionWater[id] = (ViewLogicPhysicIOs)iohDialog.result.EntityObject;
                                    }
                                }
                            }
                        }
                        // IsInverted on a water entry toggles the flag only for DIGITAL exits and
                        // saves it right away.
                        if (fieldname == "IsInverted")
                        {
                            lock (EntityHolder.Instance.M_IO_SectionWater)
                            {
                                int id = -1;
                                id = ((Xceed.Grid.DataRow)((Xceed.Grid.DataCell)sender).ParentRow).Index;
                                ViewLogicPhysicIOs view_ModifyItem = entityHolder.M_IO_SectionWater[id];
                                // The flag is saved before toggling so a rejected save can restore
                                // it.
                                bool old_isInverted = view_ModifyItem.IsInverted;
                                view_ModifyItem.View_logic_physic_io_type = VIEW_LOGIC_PHYSIC_IO_TYPE.WaterController;

                                if (view_ModifyItem.ExitType == PHYSICIO_EXIT_TYPE.DIGITAL)
                                {
                                    if (view_ModifyItem.IsInverted)
                                    {
                                        view_ModifyItem.IsInverted = false;
                                    }
                                    else
                                    {
                                        view_ModifyItem.IsInverted = true;
                                    }
                                    Result result = null;
                                    // The toggled water entry is sent synchronously under both
                                    // locks.
                                    result = coh.updateSingleLogicPhysicIOs(view_ModifyItem);

                                    if (result != null)
                                    {
                                        if (result.Succeed)
                                        {
                                            // A successful water update replaces the list slot and
                                            // is forwarded to updateAll_IO_List as well.
                                            entityHolder.M_IO_SectionWater[id] = (ViewLogicPhysicIOs)result.EntityObject;
                                            updateAll_IO_List((ViewLogicPhysicIOs)result.EntityObject);
                                        }
                                        else
                                        {
                                            // A failed Result restores the saved flag and shows
                                            // the translated error.
                                            view_ModifyItem.IsInverted = old_isInverted;
                                            System.Windows.Forms.MessageBox.Show(Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.getTranslatedErrorCode(result), "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                        }
                                    }
                                    else
                                    {
                                        // A null result restores the saved flag and shows the
                                        // fixed error box.
                                        view_ModifyItem.IsInverted = old_isInverted;
                                        System.Windows.Forms.MessageBox.Show("Error", "Server error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handles clicks on the auger grid with the same three actions, working on M_IO_Auger and
        /// tagging entries AugerMotor.
        /// </summary>
        private void gridTaskAuger_dataCellClickEvent(object sender, System.EventArgs e)
        {
            // IO_Lock.Instance first, then M_IO_Auger, the same lock order as the section
            // handlers.
            lock (IO_Lock.Instance)
            {
                if (sender != null)
                {
                    // The change permission is checked on every click, and any value other than 2
                    // blocks all three actions.
                    if (coh.getUser().P_inputoutputcc == 2)
                    {
                        String value = ((Xceed.Grid.DataCell)sender).Value == null ? "" : ((Xceed.Grid.DataCell)sender).Value.ToString();
                        String fieldname = ((Xceed.Grid.DataCell)sender).FieldName.ToString();

                        // Reset sends the auger entry with both link fields set to 0.
                        if (fieldname == "Reset")
                        {
                            int id = -1;
                            // The auger grid's row index is used as the position in M_IO_Auger, so
                            // the two must stay in the same order.
                            id = ((Xceed.Grid.DataRow)((Xceed.Grid.DataCell)sender).ParentRow).Index;

                            if (id != -1)
                            {
                                lock (EntityHolder.Instance.M_IO_Auger)
                                {
                                    ViewLogicPhysicIOs logicPhysicIOs = entityHolder.M_IO_Auger[id];
                                    // The AugerMotor tag is written before the old link values are
                                    // saved and is not undone on failure.
                                    logicPhysicIOs.View_logic_physic_io_type = VIEW_LOGIC_PHYSIC_IO_TYPE.AugerMotor;

                                    int old_PhysicIOId = logicPhysicIOs.PhysicIOId;
                                    int old_IoModuleNo = logicPhysicIOs.IoModuleNo;

                                    // Example: an auger entry on module 4, physical I/O 1 goes to
                                    // the server as 0 and 0. If the save is rejected, 4 and 1 are
                                    // written back.
                                    logicPhysicIOs.PhysicIOId = 0;
                                    logicPhysicIOs.IoModuleNo = 0;

                                    Result result = null;
                                    // The result is checked for null first; only a non-null Result
                                    // is examined for Succeed.
                                    result = coh.updateSingleLogicPhysicIOs(logicPhysicIOs);
                                    if (result == null)
                                    {
                                        logicPhysicIOs.PhysicIOId = old_PhysicIOId;
                                        logicPhysicIOs.IoModuleNo = old_IoModuleNo;
                                        System.Windows.Forms.MessageBox.Show("Error", "Server error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                    }
                                    if (result != null)
                                    {
                                        if (result.Succeed)
                                        {
                                            lock (EntityHolder.Instance.M_IO_Auger)
                                            {
                                                // The server's entity replaces the auger entry, so
                                                // the grid row now refers to the object the server
                                                // returned.
                                                entityHolder.M_IO_Auger[id] = (ViewLogicPhysicIOs)result.EntityObject;
                                            }
                                            System.Windows.Forms.MessageBox.Show(coh.getConstText(CLIENT_LANGUAGE.UPDATE_SUCCESSFULLY, coh.getUser().Language), "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                                            lblSettingsType.Focus();
                                        }
                                        else
                                        {
                                            // On a failed Result the old link is restored and the
                                            // translated error code is shown.
                                            logicPhysicIOs.PhysicIOId = old_PhysicIOId;
                                            logicPhysicIOs.IoModuleNo = old_IoModuleNo;
                                            System.Windows.Forms.MessageBox.Show(Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.getTranslatedErrorCode(result), "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                        }
                                    }
                                }
                            }
                        }
                        // The auger hardwiring dialog only opens for an entry whose module and
                        // physical I/O are both non-zero.
                        if (fieldname == "IsHardwired")
                        {
                            lock (EntityHolder.Instance.M_IO_Auger)
                            {
                                int id = -1;
                                id = ((Xceed.Grid.DataRow)((Xceed.Grid.DataCell)sender).ParentRow).Index;
                                ViewLogicPhysicIOs view_ModifyItem = entityHolder.M_IO_Auger[id];
                                view_ModifyItem.View_logic_physic_io_type = VIEW_LOGIC_PHYSIC_IO_TYPE.AugerMotor;
                                if (view_ModifyItem.IoModuleNo != 0 && view_ModifyItem.PhysicIOId != 0)
                                {
                                    // hardware link or resetted 
                                    ViewLogicPhysicIOs clone = view_ModifyItem.clone();

                                    // The dialog edits a clone of the auger entry, and the locks
                                    // stay held until it closes.
                                    Lanrarex.Ixvario.UI.Dialog.IOHardwiredDialog iohDialog = new Lanrarex.Ixvario.UI.Dialog.IOHardwiredDialog(clone);
                                    iohDialog.ShowDialog();

                                    // OK and Yes each store the dialog result's entity; any other
                                    // close leaves the auger entry as it was.
                                    if (iohDialog.DialogResult == DialogResult.OK)
                                    {
                                        entityHolder.M_IO_Auger[id] = (ViewLogicPhysicIOs)iohDialog.result.EntityObject;
                                    }
                                    else if (iohDialog.DialogResult == DialogResult.Yes)
                                    {
                                        entityHolder.M_IO_Auger[id] = (ViewLogicPhysicIOs)iohDialog.result.EntityObject;
                                    }
                                }
                            }
                        }
                        // IsInverted toggles a DIGITAL auger output and saves the change
                        // immediately.
                        if (fieldname == "IsInverted")
                        {
                            lock (EntityHolder.Instance.M_IO_Auger)
                            {
                                int id = -1;
                                id = ((Xceed.Grid.DataRow)((Xceed.Grid.DataCell)sender).ParentRow).Index;
                                ViewLogicPhysicIOs view_ModifyItem = entityHolder.M_IO_Auger[id];
                                // The old flag is saved so the entry can be put back if the update
                                // fails.
                                bool old_isInverted = view_ModifyItem.IsInverted;
                                view_ModifyItem.View_logic_physic_io_type = VIEW_LOGIC_PHYSIC_IO_TYPE.AugerMotor;

                                if (view_ModifyItem.ExitType == PHYSICIO_EXIT_TYPE.DIGITAL)
                                {
                                    if (view_ModifyItem.IsInverted)
                                    {
                                        view_ModifyItem.IsInverted = false;
                                    }
                                    else
                                    {
                                        view_ModifyItem.IsInverted = true;
                                    }
                                    Result result = null;
                                    // The toggled auger entry is sent while both locks are held.
                                    result = coh.updateSingleLogicPhysicIOs(view_ModifyItem);

                                    if (result != null)
                                    {
                                        if (result.Succeed)
                                        {
                                            // After a successful save, the auger list holds the
                                            // server's entity, which updateAll_IO_List also
                                            // receives.
                                            entityHolder.M_IO_Auger[id] = (ViewLogicPhysicIOs)result.EntityObject;
                                            updateAll_IO_List((ViewLogicPhysicIOs)result.EntityObject);
                                        }
                                        else
                                        {
                                            // Restoring the flag on a failed Result keeps the list
                                            // in line with the failed save.
                                            view_ModifyItem.IsInverted = old_isInverted;
                                            System.Windows.Forms.MessageBox.Show(Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.getTranslatedErrorCode(result), "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                        }
                                    }
                                    else
                                    {
                                        // A null result gets the same restore and the fixed error
                                        // box.
                                        view_ModifyItem.IsInverted = old_isInverted;
                                        System.Windows.Forms.MessageBox.Show("Error", "Server error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        } 

        /// <summary>
        /// Handles clicks on the mix silo grid in the same way, working on M_IO_MixSilo and tagging
        /// entries MixSilo.
        /// </summary>
        private void gridTaskMixSilo_dataCellClickEvent(object sender, System.EventArgs e)
        {
            // The global I/O lock wraps the whole click, with the mix silo collection lock taken
            // inside it.
            lock (IO_Lock.Instance)
            {
                if (sender != null)
                {
                    // Only P_inputoutputcc equal to 2 allows changes to mix silo I/O.
                    if (coh.getUser().P_inputoutputcc == 2)
                    {
                        String value = ((Xceed.Grid.DataCell)sender).Value == null ? "" : ((Xceed.Grid.DataCell)sender).Value.ToString();
                        String fieldname = ((Xceed.Grid.DataCell)sender).FieldName.ToString();

                        // Reset unlinks the mix silo entry by saving 0 for both PhysicIOId and
                        // IoModuleNo.
                        if (fieldname == "Reset")
                        {
                            int id = -1;
                            // The row index is the position in M_IO_MixSilo; -1 skips the reset.
                            id = ((Xceed.Grid.DataRow)((Xceed.Grid.DataCell)sender).ParentRow).Index;

                            if (id != -1)
                            {
                                lock (EntityHolder.Instance.M_IO_MixSilo)
                                {
                                    ViewLogicPhysicIOs logicPhysicIOs = entityHolder.M_IO_MixSilo[id];
                                    // The MixSilo tag stays on the stored entry even when the
                                    // update fails.
                                    logicPhysicIOs.View_logic_physic_io_type = VIEW_LOGIC_PHYSIC_IO_TYPE.MixSilo;

                                    int old_PhysicIOId = logicPhysicIOs.PhysicIOId;
                                    int old_IoModuleNo = logicPhysicIOs.IoModuleNo;

                                    // Example: module 1, physical I/O 9 is sent as 0 and 0. On
                                    // failure the entry shows module 1, I/O 9 again.
                                    logicPhysicIOs.PhysicIOId = 0;
                                    logicPhysicIOs.IoModuleNo = 0;

                                    Result result = null;
                                    // A null return from the update is treated as a server error
                                    // and triggers the restore below.
                                    result = coh.updateSingleLogicPhysicIOs(logicPhysicIOs);
                                    if (result == null)
                                    {
                                        logicPhysicIOs.PhysicIOId = old_PhysicIOId;
                                        logicPhysicIOs.IoModuleNo = old_IoModuleNo;
                                        System.Windows.Forms.MessageBox.Show("Error", "Server error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                    }
                                    if (result != null)
                                    {
                                        if (result.Succeed)
                                        {
                                            lock (EntityHolder.Instance.M_IO_MixSilo)
                                            {
                                                // On success the mix silo list holds the server's
                                                // returned entity in place of the edited one.
                                                entityHolder.M_IO_MixSilo[id] = (ViewLogicPhysicIOs)result.EntityObject;
                                            }
                                            System.Windows.Forms.MessageBox.Show(coh.getConstText(CLIENT_LANGUAGE.UPDATE_SUCCESSFULLY, coh.getUser().Language), "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                                            lblSettingsType.Focus();
                                        }
                                        else
                                        {
                                            // A failed Result brings back the old link before the
                                            // translated error is shown.
                                            logicPhysicIOs.PhysicIOId = old_PhysicIOId;
                                            logicPhysicIOs.IoModuleNo = old_IoModuleNo;
                                            System.Windows.Forms.MessageBox.Show(Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.getTranslatedErrorCode(result), "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                        }
                                    }
                                }
                            }
                        }
                        // The mix silo hardwiring dialog opens only when both IoModuleNo and
                        // PhysicIOId are non-zero.
                        if (fieldname == "IsHardwired")
                        {
                            lock (EntityHolder.Instance.M_IO_MixSilo)
                            {
                                int id = -1;
                                id = ((Xceed.Grid.DataRow)((Xceed.Grid.DataCell)sender).ParentRow).Index;
                                ViewLogicPhysicIOs view_ModifyItem = entityHolder.M_IO_MixSilo[id];
                                view_ModifyItem.View_logic_physic_io_type = VIEW_LOGIC_PHYSIC_IO_TYPE.MixSilo;
                                if (view_ModifyItem.IoModuleNo != 0 && view_ModifyItem.PhysicIOId != 0)
                                {
                                    // hardware link or resetted 
                                    ViewLogicPhysicIOs clone = view_ModifyItem.clone();

                                    // The dialog works on a clone, so only an accepted close
                                    // changes M_IO_MixSilo.
                                    Lanrarex.Ixvario.UI.Dialog.IOHardwiredDialog iohDialog = new Lanrarex.Ixvario.UI.Dialog.IOHardwiredDialog(clone);
                                    iohDialog.ShowDialog();

                                    // OK and Yes both store the dialog's resulting entity in the
                                    // mix silo list.
                                    if (iohDialog.DialogResult == DialogResult.OK)
                                    {
                                        entityHolder.M_IO_MixSilo[id] = (ViewLogicPhysicIOs)iohDialog.result.EntityObject;
                                    }
                                    else if (iohDialog.DialogResult == DialogResult.Yes)
                                    {
                                        entityHolder.M_IO_MixSilo[id] = (ViewLogicPhysicIOs)iohDialog.result.EntityObject;
                                    }
                                }
                            }
                        }
                        // IsInverted flips the flag of a DIGITAL mix silo exit and saves it
                        // straight away.
                        if (fieldname == "IsInverted")
                        {
                            lock (EntityHolder.Instance.M_IO_MixSilo)
                            {
                                int id = -1;
                                id = ((Xceed.Grid.DataRow)((Xceed.Grid.DataCell)sender).ParentRow).Index;
                                ViewLogicPhysicIOs view_ModifyItem = entityHolder.M_IO_MixSilo[id];
                                // The previous flag is kept for the restore on failure.
                                bool old_isInverted = view_ModifyItem.IsInverted;
                                view_ModifyItem.View_logic_physic_io_type = VIEW_LOGIC_PHYSIC_IO_TYPE.MixSilo;

                                if (view_ModifyItem.ExitType == PHYSICIO_EXIT_TYPE.DIGITAL)
                                {
                                    if (view_ModifyItem.IsInverted)
                                    {
                                        view_ModifyItem.IsInverted = false;
                                    }
                                    else
                                    {
                                        view_ModifyItem.IsInverted = true;
                                    }
                                    Result result = null;
                                    // The toggled mix silo entry is sent synchronously while both
                                    // locks are held.
                                    result = coh.updateSingleLogicPhysicIOs(view_ModifyItem);

                                    if (result != null)
                                    {
                                        if (result.Succeed)
                                        {
                                            // A successful save stores the server's entity and
                                            // passes it to updateAll_IO_List.
                                            entityHolder.M_IO_MixSilo[id] = (ViewLogicPhysicIOs)result.EntityObject;
                                            updateAll_IO_List((ViewLogicPhysicIOs)result.EntityObject);
                                        }
                                        else
                                        {
                                            // A failed Result puts the old flag back and shows the
                                            // translated error.
                                            view_ModifyItem.IsInverted = old_isInverted;
                                            System.Windows.Forms.MessageBox.Show(Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.getTranslatedErrorCode(result), "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                        }
                                    }
                                    else
                                    {
                                        // A null result puts the old flag back and shows the fixed
                                        // error box.
                                        view_ModifyItem.IsInverted = old_isInverted;
                                        System.Windows.Forms.MessageBox.Show("Error", "Server error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        } 
    }
}
