/*
 * Handles clicks on data cells in four grids of the IO setup control: pipe circuits, scales, silo
 * and liquid minerals. Each handler reads the clicked cell's field name and row index. It then
 * runs one of three actions on the matching ViewLogicPhysicIOs entry in a shared EntityHolder
 * list. "Reset" clears the physical IO and module assignment. "IsHardwired" opens a hardwire
 * dialog on a clone of the entry. "IsInverted" flips the inversion flag of valve-position outputs.
 * Reset and invert send the change through coh.updateSingleLogicPhysicIOs and store the returned
 * entity on success, or restore the old field values on failure.
 */
using System;
using System.Windows.Forms;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.Dialog;
using Xceed.Grid;

namespace Lanrarex.Ixvario.UI.Function
{
    /// <summary>
    /// Summary description for io setup.
    /// </summary>
    public partial class InputOutputCC : Lanrarex.Ixvario.UI.Data.SuperCC
    {
        #region Event Handler Code

        #region Task pipe circuits
        /// <summary>
        /// In grid, handle hardwire button with update db
        /// </summary>
        /// <param name="sender"> the datacell </param>
        /// <param name="e"></param>
        private void gridTaskPipeCircuits_dataCellClickEvent(object sender, System.EventArgs e)
        {
            // Every handler in this file runs under the shared IO_Lock, so no two of them work on
            // the lists at the same time. The lock also stays held while any message box or dialog
            // opened below is showing, so other code waiting on IO_Lock waits until the user
            // closes it.
            lock (Lanrarex.Ixvario.UI.Util.IO_Lock.Instance)
            {
                // The click is ignored unless there is a sender and the current user's
                // P_inputoutputcc value is exactly 2; any other value does nothing.
                if (sender != null)
                    if (coh.getUser().P_inputoutputcc == 2)
                    {
                        //this is the data cell been clicked
                        DataCell dc = (DataCell)sender;

                        // The cell value is read here, but the actions below depend only on the
                        // field name and the row.
                        object oo = dc.Value;
                        // this is the field name, is hardwire?
                        string ss = dc.FieldName.ToString();
                        // handle 'reset'
                        if (ss.Equals("Reset"))
                        {                            
                            // The grid row index is used directly as the position in M_IO_pipe, so
                            // the grid rows and that list must stay in the same order.
                            int index = -1;
                            index = ((DataRow)dc.ParentRow).Index;
                            // index is always overwritten with the row's Index, so this check
                            // skips the reset only when the grid itself reports -1. The hardwire
                            // and invert branches below index the list without this check.
                            if (index != -1)
                            {
                                // The pipe list is locked for the whole read, modify and replace
                                // sequence, so the entry cannot be swapped out between reading it
                                // and writing back the server's copy.
                                lock (Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.M_IO_pipe)
                                {
                                    ViewLogicPhysicIOs io_cl = entityHolder.M_IO_pipe[index];
                                    // The view type tells the update call which kind of IO record
                                    // this is. The pipe handler uses PIPEREGICS for reset and
                                    // hardwire, and PIPELOGICS for invert.
                                    io_cl.View_logic_physic_io_type = VIEW_LOGIC_PHYSIC_IO_TYPE.PIPEREGICS;

                                    // The current assignment is saved first, because the zeroed
                                    // values are written onto io_cl itself and must be put back if
                                    // the update fails.
                                    int oldPID = io_cl.PhysicIOId;
                                    int oldModuleNo = io_cl.IoModuleNo;
                                    // A physical IO id and module number of 0 mean "not assigned";
                                    // the hardwire branch below treats an entry with either value
                                    // at 0 as not installed.
                                    io_cl.PhysicIOId = 0;
                                    io_cl.IoModuleNo = 0;

                                    Result result = null;
                                    // The entry with cleared ids is sent as a single update. The
                                    // call's result is checked in two ways below: a null result
                                    // and a result whose Succeed is false.
                                    result = coh.updateSingleLogicPhysicIOs(io_cl);
                                    if (result != null)
                                    {
                                        if (result.Succeed)
                                        {
                                            // The same list expression is locked again inside the
                                            // lock taken at the start of this branch. C# locks are
                                            // re-entrant for the owning thread, so when this is
                                            // the object already held, the thread does not block.
                                            lock (Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.M_IO_pipe)
                                            {
                                                // The object returned by the server replaces the
                                                // local entry, so the list holds what the server
                                                // stored and not the locally edited object.
                                                entityHolder.M_IO_pipe[index] = (ViewLogicPhysicIOs)result.EntityObject;
                                            }
                                            // Reset is the only action here that confirms success
                                            // with a message box, using the user's language from
                                            // coh.getUser().
                                            MessageBox.Show(coh.getConstText(CLIENT_LANGUAGE.IO_SETUP_OPERATION_SUCCEED, coh.getUser().Language), "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            // Focus is moved to the settings label after the
                                            // confirmation is closed.
                                            this.lblSettingsType.Focus();
                                        }
                                        else
                                        {
                                            // reset the old pid and iomoduleno
                                            io_cl.PhysicIOId = oldPID;
                                            // Both saved values go back onto io_cl, so a rejected
                                            // reset leaves the entry as it was, and the translated
                                            // server error is then shown.
                                            io_cl.IoModuleNo = oldModuleNo;
                                            MessageBox.Show(Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.getTranslatedErrorCode(result), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                    }
                                    else
                                    {
                                        // A null result is handled like a failure: the assignment
                                        // is restored. The message shown here is a fixed,
                                        // untranslated text rather than a translated error code.
                                        io_cl.PhysicIOId = oldPID;
                                        io_cl.IoModuleNo = oldModuleNo;
                                        MessageBox.Show("Error", "Server error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                            }
                        }

                        // handle hardwire
                        if (ss.Equals("IsHardwired"))
                        {
                            // This branch takes the lock on M_IO_equip while it reads and replaces
                            // the pipe entry; only the outer IO_Lock guards the pipe list here.
                            lock (Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.M_IO_equip)
                            {
                                int index = -1;
                                index = ((DataRow)dc.ParentRow).Index;
                                // The row index is taken without the -1 check used by reset, so
                                // the grid row is assumed to exist in M_IO_pipe.
                                ViewLogicPhysicIOs io_cl = entityHolder.M_IO_pipe[index];
                                io_cl.View_logic_physic_io_type = VIEW_LOGIC_PHYSIC_IO_TYPE.PIPEREGICS;
                                // if this io is installed (if a module has beer selected)
                                if (io_cl.IoModuleNo != 0 && io_cl.PhysicIOId != 0)
                                {
                                    // this is the dialog dto for the window                                    
                                    ViewLogicPhysicIOs io_cl_clone = io_cl.clone();
                                    // The dialog works on a clone. Edits made in it do not touch
                                    // the list entry unless the dialog ends with OK or Yes and its
                                    // result is copied back below.
                                    IOHardwiredDialog iohw = new IOHardwiredDialog(io_cl_clone);
                                    // ShowDialog blocks until the user closes the window, and both
                                    // locks stay held during that time.
                                    iohw.ShowDialog();

                                    // OK and Yes both store the dialog's result entity in the
                                    // list. Any other result, such as Cancel, leaves the original
                                    // entry untouched.
                                    if (iohw.DialogResult == DialogResult.OK)
                                    {
                                        entityHolder.M_IO_pipe[index] = (ViewLogicPhysicIOs)iohw.result.EntityObject;
                                    }
                                    else if (iohw.DialogResult == DialogResult.Yes)
                                    {
                                        // This Yes branch does the same as OK: the dialog's
                                        // result.EntityObject replaces the pipe entry.
                                        entityHolder.M_IO_pipe[index] = (ViewLogicPhysicIOs)iohw.result.EntityObject;
                                    }
                                }
                            }
                        }

                        // The three field checks are separate ifs rather than else-ifs; a field
                        // name can equal only one of the literals, so at most one action runs per
                        // click.
                        if (ss.Equals("IsInverted"))
                        {
                            lock (Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.M_IO_pipe)
                            {
                                int index = -1;
                                index = ((DataRow)dc.ParentRow).Index;
                                // As in the hardwire branch, the list is indexed by the grid row
                                // with no -1 check.
                                ViewLogicPhysicIOs io_cl = entityHolder.M_IO_pipe[index];
                                bool oldinv;
                                // The old flag is kept so it can be put back if the update does
                                // not succeed.
                                oldinv = io_cl.IsInverted;
                                // Invert sets the type to PIPELOGICS before the update, unlike
                                // reset and hardwire in this handler.
                                io_cl.View_logic_physic_io_type = VIEW_LOGIC_PHYSIC_IO_TYPE.PIPELOGICS;
                                // Only outputs with ExitType VALVE_POSITION can be inverted; a
                                // click on any other exit type changes nothing except the view
                                // type set just above.
                                if (io_cl.ExitType == PHYSICIO_EXIT_TYPE.VALVE_POSITION)
                                {
                                    // The flag is flipped locally before the update. For example,
                                    // a valve that is inverted (true) is sent as false; if the
                                    // server rejects it, the flag is set back to true.
                                    if (io_cl.IsInverted == true)
                                        io_cl.IsInverted = false;
                                    else
                                        io_cl.IsInverted = true;

                                    Result result = null;
                                    // The flipped entry is sent to the server under the pipe list
                                    // lock, so no other handler in this file can change the entry
                                    // in between.
                                    result = coh.updateSingleLogicPhysicIOs(io_cl);
                                    if (result != null)
                                    {
                                        if (result.Succeed)
                                        {
                                            // On success the server's copy replaces the entry, and
                                            // the same returned object is then passed on to
                                            // updateAll_IO_List.
                                            entityHolder.M_IO_pipe[index] = (ViewLogicPhysicIOs)result.EntityObject;
                                            // updateAll_IO_List receives the updated entity after
                                            // the list entry is replaced, so whatever it refreshes
                                            // sees the new inversion state. No success message is
                                            // shown for invert.
                                            this.updateAll_IO_List((ViewLogicPhysicIOs)result.EntityObject);
                                        }
                                        else
                                        {
                                            // On a rejected update the flag is restored and the
                                            // translated error is shown.
                                            io_cl.IsInverted = oldinv;
                                            MessageBox.Show(Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.getTranslatedErrorCode(result), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                    }
                                    else
                                    {
                                        // A null result also restores the flag, and the fixed
                                        // "Server error" box is shown.
                                        io_cl.IsInverted = oldinv;
                                        MessageBox.Show("Error", "Server error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                            }
                        }
                    }
            }
        }
        #endregion

        #region Task Scales
        /// <summary>
        /// In grid, handle hardwire button with update db
        /// </summary>
        /// <param name="sender"> the datacell </param>
        /// <param name="e"></param>
        private void gridTaskScales_dataCellClickEvent(object sender, System.EventArgs e)
        {
            // Scales follows the same flow as the pipe handler above, under the same IO_Lock, but
            // works on M_IO_scales.
            lock (Lanrarex.Ixvario.UI.Util.IO_Lock.Instance)
            {
                // The same permission check applies: the click does something only when
                // P_inputoutputcc equals 2.
                if (sender != null)
                    if (coh.getUser().P_inputoutputcc == 2)
                    {
                        //this is the data cell been clicked
                        DataCell dc = (DataCell)sender;

                        object oo = dc.Value;
                        // this is the field name, is hardwire?
                        string ss = dc.FieldName.ToString();
                        // handle 'reset'
                        if (ss.Equals("Reset"))
                        {
                            
                            // Reset uses the row index as the position in M_IO_scales, so the grid
                            // and that list must be in the same order.
                            int index = -1;
                            index = ((DataRow)dc.ParentRow).Index;
                            if (index != -1)
                            {
                                // M_IO_scales is locked for the whole reset, covering the read,
                                // the update call and the write back of the result.
                                lock (Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.M_IO_scales)
                                {
                                    ViewLogicPhysicIOs io_cl = entityHolder.M_IO_scales[index];
                                    // Reset and hardwire on scales use the SCALES view type.
                                    io_cl.View_logic_physic_io_type = VIEW_LOGIC_PHYSIC_IO_TYPE.SCALES;

                                    // PhysicIOId and IoModuleNo are saved before they are zeroed,
                                    // so a failed update can restore them.
                                    int oldPID = io_cl.PhysicIOId;
                                    int oldModuleNo = io_cl.IoModuleNo;
                                    io_cl.PhysicIOId = 0;
                                    io_cl.IoModuleNo = 0;

                                    Result result = null;
                                    // The zeroed entry is sent; a null result and a failed result
                                    // are both rolled back below.
                                    result = coh.updateSingleLogicPhysicIOs(io_cl);
                                    if (result != null)
                                    {
                                        if (result.Succeed)
                                        {
                                            lock (Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.M_IO_scales)
                                            {
                                                // On success the returned entity replaces the scales
                                                // entry under the same re-entrant lock.
                                                entityHolder.M_IO_scales[index] = (ViewLogicPhysicIOs)result.EntityObject;
                                            }
                                            MessageBox.Show(coh.getConstText(CLIENT_LANGUAGE.IO_SETUP_OPERATION_SUCCEED, coh.getUser().Language), "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            this.lblSettingsType.Focus();
                                        }
                                        else
                                        {
                                            // reset the old pid and iomoduleno
                                            io_cl.PhysicIOId = oldPID;
                                            // A failed reset restores both ids before the
                                            // translated error is shown.
                                            io_cl.IoModuleNo = oldModuleNo;
                                            MessageBox.Show(Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.getTranslatedErrorCode(result), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                    }
                                    else
                                    {
                                        // A null result restores the ids and shows the fixed
                                        // "Server error" box.
                                        io_cl.PhysicIOId = oldPID;
                                        io_cl.IoModuleNo = oldModuleNo;
                                        MessageBox.Show("Error", "Server error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }

                            }
                        }

                        // handle hardwire
                        if (ss.Equals("IsHardwired"))
                        {
                            // As for pipes, the hardwire branch takes the M_IO_equip lock while it
                            // works on a scales entry.
                            lock (Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.M_IO_equip)
                            {
                                int index = -1;
                                index = ((DataRow)dc.ParentRow).Index;
                                ViewLogicPhysicIOs io_cl = entityHolder.M_IO_scales[index];
                                io_cl.View_logic_physic_io_type = VIEW_LOGIC_PHYSIC_IO_TYPE.SCALES;
                                // if this io is installed (if a module has beer selected)
                                if (io_cl.IoModuleNo != 0 && io_cl.PhysicIOId != 0)
                                {
                                    // this is the dialog dto for the window                                    
                                    ViewLogicPhysicIOs io_cl_clone = io_cl.clone();
                                    // The dialog gets a clone, so the list entry changes only when
                                    // the dialog returns OK or Yes.
                                    IOHardwiredDialog iohw = new IOHardwiredDialog(io_cl_clone);
                                    iohw.ShowDialog();

                                    // Both OK and Yes copy the dialog's result entity into
                                    // M_IO_scales; other results discard the clone.
                                    if (iohw.DialogResult == DialogResult.OK)
                                    {
                                        entityHolder.M_IO_scales[index] = (ViewLogicPhysicIOs)iohw.result.EntityObject;
                                    }
                                    else if (iohw.DialogResult == DialogResult.Yes)
                                    {
                                        entityHolder.M_IO_scales[index] = (ViewLogicPhysicIOs)iohw.result.EntityObject;
                                    }
                                }
                            }
                        }

                        // Invert on scales locks M_IO_scales and follows the pipe invert flow.
                        if (ss.Equals("IsInverted"))
                        {
                            lock (Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.M_IO_scales)
                            {
                                int index = -1;
                                index = ((DataRow)dc.ParentRow).Index;
                                ViewLogicPhysicIOs io_cl = entityHolder.M_IO_scales[index];
                                bool oldinv;
                                oldinv = io_cl.IsInverted;
                                // The invert update on scales sends the PIPELOGICS view type, not
                                // SCALES.
                                io_cl.View_logic_physic_io_type = VIEW_LOGIC_PHYSIC_IO_TYPE.PIPELOGICS;
                                // Only VALVE_POSITION exits are flipped; for other exit types the
                                // click has no further effect.
                                if (io_cl.ExitType == PHYSICIO_EXIT_TYPE.VALVE_POSITION)
                                {
                                    if (io_cl.IsInverted == true)
                                        io_cl.IsInverted = false;
                                    else
                                        io_cl.IsInverted = true;

                                    Result result = null;
                                    // The toggled flag is sent to the server; oldinv holds the
                                    // value to restore on failure or on a null result.
                                    result = coh.updateSingleLogicPhysicIOs(io_cl);
                                    if (result != null)
                                    {
                                        if (result.Succeed)
                                        {
                                            entityHolder.M_IO_scales[index] = (ViewLogicPhysicIOs)result.EntityObject;
                                            // After a successful invert, the returned entity is
                                            // stored and passed to updateAll_IO_List, as for
                                            // pipes.
                                            this.updateAll_IO_List((ViewLogicPhysicIOs)result.EntityObject);
                                        }
                                        else
                                        {
                                            // The previous flag is restored before the translated
                                            // error is shown.
                                            io_cl.IsInverted = oldinv;
                                            MessageBox.Show(Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.getTranslatedErrorCode(result), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                    }
                                    else
                                    {
                                        io_cl.IsInverted = oldinv;
                                        MessageBox.Show("Error", "Server error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                            }
                        }
                    }
            }
        }
        #endregion

        #region Task Silo
        /// <summary>
        /// In grid, handle hardwire button with update db
        /// </summary>
        /// <param name="sender"> the datacell </param>
        /// <param name="e"></param>
        private void gridTaskSilo_dataCellClickEvent(object sender, System.EventArgs e)
        {
            // Silo follows the same reset, hardwire and invert flow on M_IO_silo, under the shared
            // IO_Lock.
            lock (Lanrarex.Ixvario.UI.Util.IO_Lock.Instance)
            {
                // The permission check is the same: P_inputoutputcc must equal 2 for the click to
                // act.
                if (sender != null)
                    if (coh.getUser().P_inputoutputcc == 2)
                    {
                        //this is the data cell been clicked
                        DataCell dc = (DataCell)sender;

                        object oo = dc.Value;
                        // this is the field name, is hardwire?
                        string ss = dc.FieldName.ToString();
                        // handle 'reset'
                        if (ss.Equals("Reset"))
                        {                            
                            // The grid row index selects the M_IO_silo entry and is checked
                            // against -1 only on this reset path.
                            int index = -1;
                            index = ((DataRow)dc.ParentRow).Index;
                            if (index != -1)
                            {
                                // M_IO_silo stays locked through the update call, so the entry
                                // cannot change between being zeroed and being replaced or
                                // restored.
                                lock (Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.M_IO_silo)
                                {
                                    ViewLogicPhysicIOs io_cl = entityHolder.M_IO_silo[index];
                                    // Reset and hardwire on silo use the SILO view type.
                                    io_cl.View_logic_physic_io_type = VIEW_LOGIC_PHYSIC_IO_TYPE.SILO;

                                    int oldPID = io_cl.PhysicIOId;
                                    int oldModuleNo = io_cl.IoModuleNo;
                                    // Zeroing both ids marks the silo entry as unassigned; the
                                    // previous values are kept in oldPID and oldModuleNo.
                                    io_cl.PhysicIOId = 0;
                                    io_cl.IoModuleNo = 0;

                                    Result result = null;
                                    // The update result decides between storing the server copy
                                    // and rolling back the two ids.
                                    result = coh.updateSingleLogicPhysicIOs(io_cl);
                                    if (result != null)
                                    {
                                        if (result.Succeed)
                                        {
                                            lock (Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.M_IO_silo)
                                            {
                                                // The server's returned entity replaces the silo
                                                // entry.
                                                entityHolder.M_IO_silo[index] = (ViewLogicPhysicIOs)result.EntityObject;
                                            }
                                            MessageBox.Show(coh.getConstText(CLIENT_LANGUAGE.IO_SETUP_OPERATION_SUCCEED, coh.getUser().Language), "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            this.lblSettingsType.Focus();
                                        }
                                        else
                                        {
                                            // reset the old pid and iomoduleno
                                            io_cl.PhysicIOId = oldPID;
                                            // On a failed update the assignment is restored, so
                                            // the grid row keeps its old module and IO.
                                            io_cl.IoModuleNo = oldModuleNo;
                                            MessageBox.Show(Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.getTranslatedErrorCode(result), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                    }
                                    else
                                    {
                                        // A null result is rolled back the same way, and the
                                        // untranslated "Server error" box is shown.
                                        io_cl.PhysicIOId = oldPID;
                                        io_cl.IoModuleNo = oldModuleNo;
                                        MessageBox.Show("Error", "Server error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                            }
                        }

                        // handle hardwire
                        if (ss.Equals("IsHardwired"))
                        {
                            // The hardwire branch for silo also locks M_IO_equip rather than
                            // M_IO_silo.
                            lock (Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.M_IO_equip)
                            {
                                int index = -1;
                                index = ((DataRow)dc.ParentRow).Index;
                                ViewLogicPhysicIOs io_cl = entityHolder.M_IO_silo[index];
                                io_cl.View_logic_physic_io_type = VIEW_LOGIC_PHYSIC_IO_TYPE.SILO;
                                // if this io is installed (if a module has beer selected)
                                if (io_cl.IoModuleNo != 0 && io_cl.PhysicIOId != 0)
                                {
                                    // this is the dialog dto for the window                                    
                                    ViewLogicPhysicIOs io_cl_clone = io_cl.clone();
                                    // A clone of the silo entry is edited in the dialog, so
                                    // closing it any other way than OK or Yes leaves the list
                                    // unchanged.
                                    IOHardwiredDialog iohw = new IOHardwiredDialog(io_cl_clone);
                                    iohw.ShowDialog();

                                    // OK and Yes both write the dialog's result entity back into
                                    // M_IO_silo.
                                    if (iohw.DialogResult == DialogResult.OK)
                                    {
                                        entityHolder.M_IO_silo[index] = (ViewLogicPhysicIOs)iohw.result.EntityObject;
                                    }
                                    else if (iohw.DialogResult == DialogResult.Yes)
                                    {
                                        entityHolder.M_IO_silo[index] = (ViewLogicPhysicIOs)iohw.result.EntityObject;
                                    }
                                }
                            }
                        }

                        if (ss.Equals("IsInverted"))
                        {
                            // Invert on silo locks M_IO_silo and flips the flag only for
                            // valve-position exits.
                            lock (Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.M_IO_silo)
                            {
                                int index = -1;
                                index = ((DataRow)dc.ParentRow).Index;
                                ViewLogicPhysicIOs io_cl = entityHolder.M_IO_silo[index];
                                bool oldinv;
                                oldinv = io_cl.IsInverted;
                                // As with scales, the silo invert update sends PIPELOGICS as the
                                // view type.
                                io_cl.View_logic_physic_io_type = VIEW_LOGIC_PHYSIC_IO_TYPE.PIPELOGICS;
                                if (io_cl.ExitType == PHYSICIO_EXIT_TYPE.VALVE_POSITION)
                                {
                                    // The flag is toggled before the update; oldinv keeps the
                                    // previous value for rollback.
                                    if (io_cl.IsInverted == true)
                                        io_cl.IsInverted = false;
                                    else
                                        io_cl.IsInverted = true;

                                    Result result = null;
                                    result = coh.updateSingleLogicPhysicIOs(io_cl);
                                    if (result != null)
                                    {
                                        if (result.Succeed)
                                        {
                                            entityHolder.M_IO_silo[index] = (ViewLogicPhysicIOs)result.EntityObject;
                                            // After a successful invert, the returned entity
                                            // replaces the silo entry and is passed to
                                            // updateAll_IO_List.
                                            this.updateAll_IO_List((ViewLogicPhysicIOs)result.EntityObject);
                                        }
                                        else
                                        {
                                            // A rejected invert puts the old flag back and shows
                                            // the translated error.
                                            io_cl.IsInverted = oldinv;
                                            MessageBox.Show(Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.getTranslatedErrorCode(result), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                    }
                                    else
                                    {
                                        io_cl.IsInverted = oldinv;
                                        MessageBox.Show("Error", "Server error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                            }
                        }
                    }
            }
        }
        #endregion

        #region Task Liquid Minerals
        /// <summary>
        /// In grid, handle hardwire button with update db
        /// </summary>
        /// <param name="sender"> the datacell </param>
        /// <param name="e"></param>
        private void gridTaskLiquidMinerals_dataCellClickEvent(object sender, System.EventArgs e)
        {
            // Liquid minerals follows the same flow as the other three handlers, on the list
            // M_IO_liquidMinerals_all.
            lock (Lanrarex.Ixvario.UI.Util.IO_Lock.Instance)
            {
                // The click acts only with a sender and when the user's P_inputoutputcc equals 2.
                if (sender != null)
                    if (coh.getUser().P_inputoutputcc == 2)
                    {
                        //this is the data cell been clicked
                        DataCell dc = (DataCell)sender;

                        object oo = dc.Value;
                        // this is the field name, is hardwire?
                        string ss = dc.FieldName.ToString();
                        // handle 'reset'
                        if (ss.Equals("Reset"))
                        {
                            
                            // The row index is the position in M_IO_liquidMinerals_all, so the
                            // grid must show that list in the same order.
                            int index = -1;
                            index = ((DataRow)dc.ParentRow).Index;
                            if (index != -1)
                            {
                                // M_IO_liquidMinerals_all is locked across the whole reset,
                                // including the server call.
                                lock (Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.M_IO_liquidMinerals_all)
                                {
                                    ViewLogicPhysicIOs io_cl = entityHolder.M_IO_liquidMinerals_all[index];
                                    // Reset and hardwire on this list use the LIQUIDMINERALS view
                                    // type.
                                    io_cl.View_logic_physic_io_type = VIEW_LOGIC_PHYSIC_IO_TYPE.LIQUIDMINERALS;

                                    int oldPID = io_cl.PhysicIOId;
                                    int oldModuleNo = io_cl.IoModuleNo;
                                    // Both ids are zeroed to clear the assignment after their old
                                    // values are saved for rollback.
                                    io_cl.PhysicIOId = 0;
                                    io_cl.IoModuleNo = 0;

                                    Result result = null;
                                    // The zeroed entry is sent; success stores the server copy,
                                    // while failure or a null result restores the ids.
                                    result = coh.updateSingleLogicPhysicIOs(io_cl);
                                    if (result != null)
                                    {
                                        if (result.Succeed)
                                        {
                                            lock (Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.M_IO_liquidMinerals_all)
                                            {
                                                // The returned entity replaces the entry under a
                                                // re-entrant lock on the same list.
                                                entityHolder.M_IO_liquidMinerals_all[index] = (ViewLogicPhysicIOs)result.EntityObject;
                                            }
                                            MessageBox.Show(coh.getConstText(CLIENT_LANGUAGE.IO_SETUP_OPERATION_SUCCEED, coh.getUser().Language), "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            this.lblSettingsType.Focus();
                                        }
                                        else
                                        {
                                            // reset the old pid and iomoduleno
                                            io_cl.PhysicIOId = oldPID;
                                            // A failed reset restores the module number and
                                            // physical IO id.
                                            io_cl.IoModuleNo = oldModuleNo;
                                            MessageBox.Show(Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.getTranslatedErrorCode(result), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                    }
                                    else
                                    {
                                        // A null result restores the ids and shows the fixed error
                                        // text.
                                        io_cl.PhysicIOId = oldPID;
                                        io_cl.IoModuleNo = oldModuleNo;
                                        MessageBox.Show("Error", "Server error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                            }
                        }

                        // handle hardwire
                        if (ss.Equals("IsHardwired"))
                        {
                            // As in the other handlers, the hardwire branch locks M_IO_equip while
                            // it works on a liquid minerals entry.
                            lock (Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.M_IO_equip)
                            {
                                int index = -1;
                                index = ((DataRow)dc.ParentRow).Index;
                                ViewLogicPhysicIOs io_cl = entityHolder.M_IO_liquidMinerals_all[index];
                                io_cl.View_logic_physic_io_type = VIEW_LOGIC_PHYSIC_IO_TYPE.LIQUIDMINERALS;
                                // if this io is installed (if a module has beer selected)
                                if (io_cl.IoModuleNo != 0 && io_cl.PhysicIOId != 0)
                                {
                                    // this is the dialog dto for the window                                    
                                    ViewLogicPhysicIOs io_cl_clone = io_cl.clone();
                                    // The dialog edits a clone; only an OK or Yes result writes
                                    // its result entity into the list.
                                    IOHardwiredDialog iohw = new IOHardwiredDialog(io_cl_clone);
                                    iohw.ShowDialog();

                                    // Both accepted results, OK and Yes, replace the entry with
                                    // iohw.result.EntityObject.
                                    if (iohw.DialogResult == DialogResult.OK)
                                    {
                                        entityHolder.M_IO_liquidMinerals_all[index] = (ViewLogicPhysicIOs)iohw.result.EntityObject;
                                    }
                                    else if (iohw.DialogResult == DialogResult.Yes)
                                    {
                                        entityHolder.M_IO_liquidMinerals_all[index] = (ViewLogicPhysicIOs)iohw.result.EntityObject;
                                    }
                                }
                            }
                        }

                        if (ss.Equals("IsInverted"))
                        {
                            // Invert locks M_IO_liquidMinerals_all and reads the entry by grid row
                            // without a -1 check.
                            lock (Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.M_IO_liquidMinerals_all)
                            {
                                int index = -1;
                                index = ((DataRow)dc.ParentRow).Index;
                                ViewLogicPhysicIOs io_cl = entityHolder.M_IO_liquidMinerals_all[index];
                                bool oldinv;
                                oldinv = io_cl.IsInverted;
                                // The invert update for liquid minerals is sent with the
                                // PIPELOGICS view type.
                                io_cl.View_logic_physic_io_type = VIEW_LOGIC_PHYSIC_IO_TYPE.PIPELOGICS;
                                // Only VALVE_POSITION outputs are toggled; other exit types are
                                // left as they are.
                                if (io_cl.ExitType == PHYSICIO_EXIT_TYPE.VALVE_POSITION)
                                {
                                    if (io_cl.IsInverted == true)
                                        io_cl.IsInverted = false;
                                    else
                                        io_cl.IsInverted = true;

                                    Result result = null;
                                    // The toggled entry is sent, and the result decides whether
                                    // the flag is kept or reverted.
                                    result = coh.updateSingleLogicPhysicIOs(io_cl);
                                    if (result != null)
                                    {
                                        if (result.Succeed)
                                        {
                                            entityHolder.M_IO_liquidMinerals_all[index] = (ViewLogicPhysicIOs)result.EntityObject;
                                            // The server's copy is stored and then passed to
                                            // updateAll_IO_List, with no success message shown.
                                            this.updateAll_IO_List((ViewLogicPhysicIOs)result.EntityObject);
                                        }
                                        else
                                        {
                                            // A failed update restores the saved flag before the
                                            // translated error is shown.
                                            io_cl.IsInverted = oldinv;
                                            MessageBox.Show(Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.getTranslatedErrorCode(result), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                    }
                                    else
                                    {
                                        // A null result restores the flag and shows the fixed
                                        // "Server error" box.
                                        io_cl.IsInverted = oldinv;
                                        MessageBox.Show("Error", "Server error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                            }
                        }
                    }
            }
        }
        #endregion
        #endregion
    }
}
