/*
 * Handles clicks on cells of the outlet grid and the six dry-feed grids, where a click on a
 * "Reset", "IsHardwired" or "IsInverted" cell changes one IO assignment. Every handler first takes
 * the shared IO_Lock and returns unless the user's P_inputoutputcc value is 2. The outlet grid has
 * its own handler, while the dry-feed grids pass their own EntityHolder list to one shared helper.
 * For Reset and IsInverted the edited entity is sent with updateSingleLogicPhysicIOs. On success
 * the list slot is replaced by the entity the server returned; otherwise the edited fields are put
 * back and an error box is shown.
 */
using System;
using System.Windows.Forms;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.Util;
using Lanrarex.Ixvario.UI.Data;
using Lanrarex.Ixvario.UI.Dialog;
using Xceed.Grid;
namespace Lanrarex.Ixvario.UI.Function
{
  public partial class InputOutputCC : SuperCC
  {
    /// <summary>
    /// The grid row index is used directly as the index into M_IO_Outlet, so grid rows and list
    /// entries must be in the same order.
    /// </summary>
    private void gridTaskOutlet_dataCellClickEvent(object sender, EventArgs e)
    {
      lock (Lanrarex.Ixvario.UI.Util.IO_Lock.Instance)
      {
        // Clicks do nothing unless P_inputoutputcc is exactly 2; any other value returns before
        // the cell is read.
        if (sender == null || this.coh.getUser().P_inputoutputcc != 2)
          return;
        // The sender is cast without a check, so a sender that is not a DataCell throws
        // InvalidCastException.
        DataCell dataCell = (DataCell) sender;
        string fieldName = dataCell.FieldName;
        // Reset clears the hardware assignment by sending PhysicIOId and IoModuleNo as 0. The old
        // values are saved in locals first so they can be written back if the update does not
        // succeed.
        if (fieldName == "Reset")
        {
          int index = -1;
          index = ((DataRow) dataCell.ParentRow).Index;
          if (index != -1)
          {
            // The M_IO_SectionWater lock is held for the whole server call, and the M_IO_Outlet
            // lock is taken only around the slot replacement.
            lock (EntityHolder.Instance.M_IO_SectionWater)
            {
              ViewLogicPhysicIOs ioOutlet = this.entityHolder.M_IO_Outlet[index];
              // The view type is set to Supply before the update is sent and is not put back on
              // failure.
              ioOutlet.View_logic_physic_io_type = VIEW_LOGIC_PHYSIC_IO_TYPE.Supply;
              int physicIoId = ioOutlet.PhysicIOId;
              int ioModuleNo = ioOutlet.IoModuleNo;
              ioOutlet.PhysicIOId = 0;
              ioOutlet.IoModuleNo = 0;
              // The object sent is the same instance held in the list, so the zeroed ids are
              // visible there until they are restored or the slot is replaced.
              Result singleLogicPhysicIoSs = this.coh.updateSingleLogicPhysicIOs(ioOutlet);
              if (singleLogicPhysicIoSs != null)
              {
                if (singleLogicPhysicIoSs.Succeed)
                {
                  // On success the slot gets the server's returned entity rather than the locally
                  // edited one.
                  lock (EntityHolder.Instance.M_IO_Outlet)
                    this.entityHolder.M_IO_Outlet[index] = (ViewLogicPhysicIOs) singleLogicPhysicIoSs.EntityObject;
                  MessageBox.Show(this.coh.getConstText(CLIENT_LANGUAGE.GUI_UPDATE_SUCCESFULLY, this.coh.getUser().Language), "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                  this.lblSettingsType.Focus();
                }
                else
                {
                  // Restoring happens when the server answers with a failure or returns nothing.
                  ioOutlet.PhysicIOId = physicIoId;
                  ioOutlet.IoModuleNo = ioModuleNo;
                  MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(singleLogicPhysicIoSs), "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
              }
              else
              {
                ioOutlet.PhysicIOId = physicIoId;
                ioOutlet.IoModuleNo = ioModuleNo;
                MessageBox.Show("Error", "Server error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
              }
            }
          }
        }
        // The dialog opens only when both IoModuleNo and PhysicIOId are non-zero, so a click on an
        // unassigned entry is ignored.
        if (fieldName == "IsHardwired")
        {
          lock (EntityHolder.Instance.M_IO_Outlet)
          {
            int index = -1;
            index = ((DataRow) dataCell.ParentRow).Index;
            ViewLogicPhysicIOs ioOutlet = this.entityHolder.M_IO_Outlet[index];
            ioOutlet.View_logic_physic_io_type = VIEW_LOGIC_PHYSIC_IO_TYPE.Supply;
            if (ioOutlet.IoModuleNo != 0 && ioOutlet.PhysicIOId != 0)
            {
              // The dialog works on a clone, so closing it with any other result leaves the list
              // entry untouched.
              ViewLogicPhysicIOs viewLogicPhysicIos = ioOutlet.clone();
              IOHardwiredDialog ioHardwiredDialog = new IOHardwiredDialog(viewLogicPhysicIos);
              ioHardwiredDialog.ShowDialog();
              // OK and Yes both store the dialog's result entity in the list; any other result
              // keeps the old entry.
              if (ioHardwiredDialog.DialogResult == DialogResult.OK)
                this.entityHolder.M_IO_Outlet[index] = (ViewLogicPhysicIOs) ioHardwiredDialog.result.EntityObject;
              else if (ioHardwiredDialog.DialogResult == DialogResult.Yes)
                this.entityHolder.M_IO_Outlet[index] = (ViewLogicPhysicIOs) ioHardwiredDialog.result.EntityObject;
            }
          }
        }
        // Only one field name can match per click, so for example a "Reset" click runs the Reset
        // block, skips the IsHardwired block and returns here.
        if (!(fieldName == "IsInverted"))
          return;
        lock (EntityHolder.Instance.M_IO_Outlet)
        {
          int index = -1;
          index = ((DataRow) dataCell.ParentRow).Index;
          ViewLogicPhysicIOs ioOutlet = this.entityHolder.M_IO_Outlet[index];
          // The old flag is kept so that it can be restored if the update does not succeed.
          bool isInverted = ioOutlet.IsInverted;
          ioOutlet.View_logic_physic_io_type = VIEW_LOGIC_PHYSIC_IO_TYPE.Supply;
          // Only Silo_Exit outlets can be inverted. Other exit types return without a server call,
          // although the view type has already been set to Supply.
          if (ioOutlet.ExitType != PHYSICIO_EXIT_TYPE.Silo_Exit)
            return;
          // The flag is flipped on the list's own instance, so a false value is sent as true.
          ioOutlet.IsInverted = !ioOutlet.IsInverted;
          Result singleLogicPhysicIoSs = this.coh.updateSingleLogicPhysicIOs(ioOutlet);
          if (singleLogicPhysicIoSs != null)
          {
            if (singleLogicPhysicIoSs.Succeed)
            {
              this.entityHolder.M_IO_Outlet[index] = (ViewLogicPhysicIOs) singleLogicPhysicIoSs.EntityObject;
              // After the slot is replaced, the returned entity is also passed to
              // updateAll_IO_List.
              this.updateAll_IO_List((ViewLogicPhysicIOs) singleLogicPhysicIoSs.EntityObject);
            }
            else
            {
              ioOutlet.IsInverted = isInverted;
              MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(singleLogicPhysicIoSs), "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
          }
          else
          {
            // A null result is treated as a server error here, and the toggle is undone.
            ioOutlet.IsInverted = isInverted;
            MessageBox.Show("Error", "Server error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
          }
        }
      }
    }

    /// <summary>
    /// The six dry-feed handlers differ only in the EntityHolder list they pass to the helper.
    /// </summary>
    private void gridTaskDF_MixSilo_dataCellClickEvent(object sender, EventArgs e)
    {
      this.dataCellClickEventHelper(sender, EntityHolder.Instance.M_IO_DF_MixSilo);
    }

    private void gridTaskDF_DeliveryPlantOne_dataCellClickEvent(object sender, EventArgs e)
    {
      this.dataCellClickEventHelper(sender, EntityHolder.Instance.M_IO_DF_DeliveryPlant_One);
    }

    private void gridTaskDF_DeliveryPlantTwo_dataCellClickEvent(object sender, EventArgs e)
    {
      this.dataCellClickEventHelper(sender, EntityHolder.Instance.M_IO_DF_DeliveryPlant_Two);
    }

    private void gridTaskDF_Section_dataCellClickEvent(object sender, EventArgs e)
    {
      this.dataCellClickEventHelper(sender, EntityHolder.Instance.M_IO_DF_Section);
    }

    private void gridTaskDF_SectionSilo_dataCellClickEvent(object sender, EventArgs e)
    {
      this.dataCellClickEventHelper(sender, EntityHolder.Instance.M_IO_DF_SectionSilo);
    }

    private void gridTaskDF_DeliveryOutlet_dataCellClickEvent(object sender, EventArgs e)
    {
      this.dataCellClickEventHelper(sender, EntityHolder.Instance.M_IO_DF_DeliveryOutlet);
    }

    /// <summary>
    /// Uses the same Reset, IsHardwired and IsInverted steps as the outlet handler, but locks the
    /// given list for each step and never sets the view type to Supply.
    /// </summary>
    private void dataCellClickEventHelper(object sender, ViewLogicPhysicIOsList_Adv list)
    {
      lock (Lanrarex.Ixvario.UI.Util.IO_Lock.Instance)
      {
        if (sender == null || this.coh.getUser().P_inputoutputcc != 2)
          return;
        DataCell dataCell = (DataCell) sender;
        string fieldName = dataCell.FieldName;
        if (fieldName == "Reset")
        {
          int index = -1;
          index = ((DataRow) dataCell.ParentRow).Index;
          if (index != -1)
          {
            // The list stays locked during the server call, so other code that locks this list
            // waits until the reply and the message box are done.
            lock (list)
            {
              ViewLogicPhysicIOs viewLogicPhysicIos = list[index];
              int physicIoId = viewLogicPhysicIos.PhysicIOId;
              int ioModuleNo = viewLogicPhysicIos.IoModuleNo;
              viewLogicPhysicIos.PhysicIOId = 0;
              viewLogicPhysicIos.IoModuleNo = 0;
              Result singleLogicPhysicIoSs = this.coh.updateSingleLogicPhysicIOs(viewLogicPhysicIos);
              if (singleLogicPhysicIoSs != null)
              {
                if (singleLogicPhysicIoSs.Succeed)
                {
                  // On success the returned entity replaces the locally zeroed one.
                  list[index] = (ViewLogicPhysicIOs) singleLogicPhysicIoSs.EntityObject;
                  MessageBox.Show(this.coh.getConstText(CLIENT_LANGUAGE.GUI_UPDATE_SUCCESFULLY, this.coh.getUser().Language), "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                  this.lblSettingsType.Focus();
                }
                else
                {
                  viewLogicPhysicIos.PhysicIOId = physicIoId;
                  viewLogicPhysicIos.IoModuleNo = ioModuleNo;
                  MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(singleLogicPhysicIoSs), "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
              }
              else
              {
                viewLogicPhysicIos.PhysicIOId = physicIoId;
                viewLogicPhysicIos.IoModuleNo = ioModuleNo;
                MessageBox.Show("Error", "Server error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
              }
            }
          }
        }
        if (fieldName == "IsHardwired")
        {
          lock (list)
          {
            int index = -1;
            index = ((DataRow) dataCell.ParentRow).Index;
            ViewLogicPhysicIOs viewLogicPhysicIos1 = list[index];
            // The hardwired dialog is offered only for entries with a non-zero module number and
            // physic IO id.
            if (viewLogicPhysicIos1.IoModuleNo != 0 && viewLogicPhysicIos1.PhysicIOId != 0)
            {
              ViewLogicPhysicIOs viewLogicPhysicIos2 = viewLogicPhysicIos1.clone();
              IOHardwiredDialog ioHardwiredDialog = new IOHardwiredDialog(viewLogicPhysicIos2);
              ioHardwiredDialog.ShowDialog();
              if (ioHardwiredDialog.DialogResult == DialogResult.OK)
                list[index] = (ViewLogicPhysicIOs) ioHardwiredDialog.result.EntityObject;
              else if (ioHardwiredDialog.DialogResult == DialogResult.Yes)
                list[index] = (ViewLogicPhysicIOs) ioHardwiredDialog.result.EntityObject;
            }
          }
        }
        if (!(fieldName == "IsInverted"))
          return;
        lock (list)
        {
          int index = -1;
          index = ((DataRow) dataCell.ParentRow).Index;
          ViewLogicPhysicIOs viewLogicPhysicIos = list[index];
          bool isInverted = viewLogicPhysicIos.IsInverted;
          // A non-Silo_Exit entry returns here before anything is changed.
          if (viewLogicPhysicIos.ExitType != PHYSICIO_EXIT_TYPE.Silo_Exit)
            return;
          viewLogicPhysicIos.IsInverted = !viewLogicPhysicIos.IsInverted;
          Result singleLogicPhysicIoSs = this.coh.updateSingleLogicPhysicIOs(viewLogicPhysicIos);
          if (singleLogicPhysicIoSs != null)
          {
            if (singleLogicPhysicIoSs.Succeed)
            {
              // The list slot is replaced first, and the same returned entity is then passed to
              // updateAll_IO_List.
              list[index] = (ViewLogicPhysicIOs) singleLogicPhysicIoSs.EntityObject;
              this.updateAll_IO_List((ViewLogicPhysicIOs) singleLogicPhysicIoSs.EntityObject);
            }
            else
            {
              viewLogicPhysicIos.IsInverted = isInverted;
              MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(singleLogicPhysicIoSs), "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
          }
          else
          {
            // The flipped flag is set back to its saved value before the error box is shown.
            viewLogicPhysicIos.IsInverted = isInverted;
            MessageBox.Show("Error", "Server error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
          }
        }
      }
    }
  }
}
