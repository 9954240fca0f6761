/*
 * Refreshes the task grid for the IO settings view that is currently shown whenever a logic/physic
 * IO entity changes, and routes keyboard and combo-box input in those grids into the same edit
 * paths that mouse clicks use. The update handler takes at most one branch. The overview view
 * refreshes on any entity, while every other view refreshes only when the entity's
 * View_logic_physic_io_type matches the type paired with that view. Each refresh first rebuilds
 * detail grids when the first row has any, then redraws the grid, and the scales view also writes
 * a pending module number back into the held scale entities under IO_Lock.Instance. The key
 * handlers forward Return, Enter and Space to each grid's click handler, and the status combo
 * handler ends the current row's edit so that a value picked by keyboard is committed and
 * validation errors are shown.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using Xceed.Grid;
using Xceed.Grid.Collections;
using Xceed.Grid.Editors;
using Xceed.Grid.Renderers;
using Xceed.Grid.Triggers;
using Lanrarex.Ixvario.UI.Grid;
using Lanrarex.Ixvario.UI.Data;
using Lanrarex.Ixvario.UI.Util;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Xceed.Grid.Behaviors;

namespace Lanrarex.Ixvario.UI.Function
{
    public partial class InputOutputCC : SuperCC
    {        
        /// <summary>
        /// Receives one changed entity and redraws the grid for the view in currentViewType; apart
        /// from the scale module-number write-back, it changes no data. An entity whose type
        /// belongs to a view that is not shown causes no work. Example: with currentViewType SILO,
        /// an entity of type LIGHT falls through every branch and nothing is redrawn, while an
        /// entity of type SILO refreshes gridTaskSilo only.
        /// </summary>
        private void guiDelegate_ioViewLogicPhysicIOUpdateEvent(ViewLogicPhysicIOs entity)
        {
            // A control that is disposed, or that has no window handle yet, cannot be redrawn, so
            // the whole update is skipped in either state instead of touching the grids.
            if (!this.IsDisposed && this.IsHandleCreated)
            {
                // Allgemeiner Überblick
                if (currentViewType == IO_SETTINGS_TYPE.ALL)
                {
                    // Skipped when the grid has no data rows. Detail grids are rebuilt only
                    // when the first row actually has details, which avoids needless rebuilds of
                    // flat grids.
                    if (gridTaskAllInputOutput.gridControl1.DataRows.Count > 0
                        && gridTaskAllInputOutput.gridControl1.DataRows[0].DetailGrids.Count > 0)
                    {
                        // UpdateDetailGrids runs before Update and Refresh so that the redraw
                        // already shows the rebuilt detail rows.
                        gridTaskAllInputOutput.gridControl1.UpdateDetailGrids();
                    }

                    // This branch has no entity type test, so an entity of any type refreshes the
                    // overview grid while it is shown. Update processes pending paint messages and
                    // Refresh then invalidates and repaints the whole control, so the changed
                    // values become visible at once.
                    gridTaskAllInputOutput.gridControl1.Update();
                    gridTaskAllInputOutput.gridControl1.Refresh();
                }
                // Komponente/Geraete
                else if (currentViewType == IO_SETTINGS_TYPE.COMPONENT_EQUIPMENT
                    && entity.View_logic_physic_io_type == VIEW_LOGIC_PHYSIC_IO_TYPE.COMPONENT)
                {
                    // As in the overview, whether detail grids are rebuilt is decided only by the
                    // first data row, which stands for the whole grid.
                    if (gridTaskComponentEquip.gridControl1.DataRows[0].DetailGrids.Count > 0)
                    {
                        gridTaskComponentEquip.gridControl1.UpdateDetailGrids();
                    }

                    gridTaskComponentEquip.gridControl1.Update();
                    gridTaskComponentEquip.gridControl1.Refresh();
                }
                // Vorbereitung der Komponenten
                else if (currentViewType == IO_SETTINGS_TYPE.PREPARATION_OF_COMPONENTS
                    && entity.View_logic_physic_io_type == VIEW_LOGIC_PHYSIC_IO_TYPE.EQUIPMENT_AREA)
                {
                    if (gridTaskPrepOfComp.gridControl1.DataRows[0].DetailGrids.Count > 0)
                    {
                        gridTaskPrepOfComp.gridControl1.UpdateDetailGrids();
                    }

                    gridTaskPrepOfComp.gridControl1.Update();
                    gridTaskPrepOfComp.gridControl1.Refresh();
                }
                // Aufnehmen der Komponenten
                else if (currentViewType == IO_SETTINGS_TYPE.INTAKE_OF_COMPONENTS
                    && entity.View_logic_physic_io_type == VIEW_LOGIC_PHYSIC_IO_TYPE.INTAKE_AREA)
                {
                    if (gridTaskIntakeOfComp.gridControl1.DataRows[0].DetailGrids.Count > 0)
                    {
                        gridTaskIntakeOfComp.gridControl1.UpdateDetailGrids();
                    }

                    gridTaskIntakeOfComp.gridControl1.Update();
                    gridTaskIntakeOfComp.gridControl1.Refresh();
                }
                // Futterschieberkreise
                else if (currentViewType == IO_SETTINGS_TYPE.FEED_VALVE_GROUPS
                    && entity.View_logic_physic_io_type == VIEW_LOGIC_PHYSIC_IO_TYPE.FEEDVALVE_GROUP)
                {
                    if (gridTaskFeedingvalve.gridControl1.DataRows[0].DetailGrids.Count > 0)
                    {
                        gridTaskFeedingvalve.gridControl1.UpdateDetailGrids();
                    }

                    gridTaskFeedingvalve.gridControl1.Update();
                    gridTaskFeedingvalve.gridControl1.Refresh();
                }
                // Licht
                else if (currentViewType == IO_SETTINGS_TYPE.LIGHT_IN_PIGGERY
                    && entity.View_logic_physic_io_type == VIEW_LOGIC_PHYSIC_IO_TYPE.LIGHT)
                {
                    if (gridTaskLight.gridControl1.DataRows[0].DetailGrids.Count > 0)
                    {
                        gridTaskLight.gridControl1.UpdateDetailGrids();
                    }

                    gridTaskLight.gridControl1.Update();
                    gridTaskLight.gridControl1.Refresh();
                }
                // Rohrkreisläufe & Ventile
                else if (currentViewType == IO_SETTINGS_TYPE.PIPE_CIRCUITS_VALVES
                    && entity.View_logic_physic_io_type == VIEW_LOGIC_PHYSIC_IO_TYPE.PIPE_CIRCUIT)
                {
                    if (gridTaskPipeCircuits.gridControl1.DataRows[0].DetailGrids.Count > 0)
                    {
                        gridTaskPipeCircuits.gridControl1.UpdateDetailGrids();
                    }

                    gridTaskPipeCircuits.gridControl1.Update();
                    gridTaskPipeCircuits.gridControl1.Refresh();
                }
                // Scales
                else if (currentViewType == IO_SETTINGS_TYPE.SCALE
                    && entity.View_logic_physic_io_type == VIEW_LOGIC_PHYSIC_IO_TYPE.M_SCALE)
                {
                    // The scale grid refresh and the write-back into entityHolder.M_IO_scales run
                    // inside one lock on IO_Lock.Instance, so any other code that locks the same
                    // object sees neither step half done.
                    lock (IO_Lock.Instance)
                    {
                        if (gridTaskScales.gridControl1.DataRows[0].DetailGrids.Count > 0)
                        {
                            gridTaskScales.gridControl1.UpdateDetailGrids();
                        }

                        gridTaskScales.gridControl1.Update();
                        gridTaskScales.gridControl1.Refresh();

                        //check if any row in edit mode and NOT value of ioModuleno is 0 
                        if (indexOfRowInEditMode > -1 && valueOfModuleNo > 0)
                        {
                            // The cells of the row being edited supply the LogicIOId that is used
                            // below to find the matching scale entities.
                            CellList cells = gridTaskScales.gridControl1.DataRows[indexOfRowInEditMode].Cells;

                            // Every item is checked and the loop never exits early, so each scale
                            // entity with that LogicIOId that still has IoModuleNo 0 and
                            // PhysicIOId 0 receives the module number, while items that already
                            // have a module number or a physical IO keep their values. Example:
                            // the edited row has LogicIOId 17 and valueOfModuleNo is 3; an item
                            // with LogicIOId 17, IoModuleNo 0 and PhysicIOId 0 becomes IoModuleNo
                            // 3, and an item with LogicIOId 17 and IoModuleNo 5 is left unchanged.
                            foreach (ViewLogicPhysicIOs item in entityHolder.M_IO_scales)
                            {
                                // The LogicIOId cell value is cast directly to int for the
                                // comparison, so that column has to hold a boxed int.
                                if ((int)cells["LogicIOId"].Value == item.LogicIOId && item.IoModuleNo == 0 && item.PhysicIOId == 0)
                                {
                                    // valueOfModuleNo is already known to be greater than zero
                                    // here.
                                    item.IoModuleNo = valueOfModuleNo;
                                }
                            }
                        }                        
                    }
                }
                // Silos
                else if (currentViewType == IO_SETTINGS_TYPE.SILO
                    && entity.View_logic_physic_io_type == VIEW_LOGIC_PHYSIC_IO_TYPE.SILO)
                {
                    // From here on, each branch pairs one view type with one entity type and
                    // refreshes that view's own grid in the same order: detail grids, then Update,
                    // then Refresh.
                    if (gridTaskSilo.gridControl1.DataRows[0].DetailGrids.Count > 0)
                    {
                        gridTaskSilo.gridControl1.UpdateDetailGrids();
                    }

                    gridTaskSilo.gridControl1.Update();
                    gridTaskSilo.gridControl1.Refresh();
                }
                // Fluessige Mineralien
                else if (currentViewType == IO_SETTINGS_TYPE.LIQUID_MINERALS
                    && entity.View_logic_physic_io_type == VIEW_LOGIC_PHYSIC_IO_TYPE.LIQUIDMINERALS)
                {
                    if (gridTaskLiquidMinerals.gridControl1.DataRows[0].DetailGrids.Count > 0)
                    {
                        gridTaskLiquidMinerals.gridControl1.UpdateDetailGrids();
                    }

                    gridTaskLiquidMinerals.gridControl1.Update();
                    gridTaskLiquidMinerals.gridControl1.Refresh();
                }
                // SECTION TEMPERATURE 
                else if (currentViewType == IO_SETTINGS_TYPE.SECTION_TEMPERATURE
                    && entity.View_logic_physic_io_type == VIEW_LOGIC_PHYSIC_IO_TYPE.SECTION)
                {
                    if (gridTaskSectionTemperature.gridControl1.DataRows[0].DetailGrids.Count > 0)
                    {
                        gridTaskSectionTemperature.gridControl1.UpdateDetailGrids();
                    }

                    gridTaskSectionTemperature.gridControl1.Update();
                    gridTaskSectionTemperature.gridControl1.Refresh();
                }
                // SECTION WATER 
                else if (currentViewType == IO_SETTINGS_TYPE.SECTION_WATER
                    && entity.View_logic_physic_io_type == VIEW_LOGIC_PHYSIC_IO_TYPE.SECTION_WATER)
                {
                    if (gridTaskSectionWater.gridControl1.DataRows[0].DetailGrids.Count > 0)
                    {
                        gridTaskSectionWater.gridControl1.UpdateDetailGrids();
                    }

                    gridTaskSectionWater.gridControl1.Update();
                    gridTaskSectionWater.gridControl1.Refresh();
                }
                // FEEDING
                else if (currentViewType == IO_SETTINGS_TYPE.OUTLET
                    && entity.View_logic_physic_io_type == VIEW_LOGIC_PHYSIC_IO_TYPE.FEED)
                {
                    // The OUTLET view is paired with entity type FEED, so feed entities refresh
                    // gridTaskOutlet.
                    if (gridTaskOutlet.gridControl1.DataRows[0].DetailGrids.Count > 0)
                    {
                        gridTaskOutlet.gridControl1.UpdateDetailGrids();
                    }

                    gridTaskOutlet.gridControl1.Update();
                    gridTaskOutlet.gridControl1.Refresh();
                }

                // AUGER
                else if (currentViewType == IO_SETTINGS_TYPE.AUGER
                    && entity.View_logic_physic_io_type == VIEW_LOGIC_PHYSIC_IO_TYPE.AUGER)
                {
                    if (gridTaskAuger.gridControl1.DataRows[0].DetailGrids.Count > 0)
                    {
                        gridTaskAuger.gridControl1.UpdateDetailGrids();
                    }

                    gridTaskAuger.gridControl1.Update();
                    gridTaskAuger.gridControl1.Refresh();
                }

                //Trans Gestell (Mixsilo)
                else if (currentViewType == IO_SETTINGS_TYPE.MIXSILO
                    && entity.View_logic_physic_io_type == VIEW_LOGIC_PHYSIC_IO_TYPE.MIXSILO)
                {
                    // This branch refreshes gridTaskMixSilo for the MIXSILO view type.
                    if (gridTaskMixSilo.gridControl1.DataRows[0].DetailGrids.Count > 0)
                    {
                        gridTaskMixSilo.gridControl1.UpdateDetailGrids();
                    }

                    gridTaskMixSilo.gridControl1.Update();
                    gridTaskMixSilo.gridControl1.Refresh();
                }
                else if (currentViewType == IO_SETTINGS_TYPE.DF_MIXSILO
                    && entity.View_logic_physic_io_type == VIEW_LOGIC_PHYSIC_IO_TYPE.TRANSPORT_GESTELL_MIXSILO)
                {
                    // Here the view type DF_MIXSILO is paired with entity type
                    // TRANSPORT_GESTELL_MIXSILO, and the DF_ views below are each paired with a
                    // TRANSPORT_GESTELL_ entity type in the same way, so the names of the view
                    // type and the entity type differ.
                    if (gridTaskDF_MixSilo.gridControl1.DataRows[0].DetailGrids.Count > 0)
                    {
                        gridTaskDF_MixSilo.gridControl1.UpdateDetailGrids();
                    }

                    gridTaskDF_MixSilo.gridControl1.Update();
                    gridTaskDF_MixSilo.gridControl1.Refresh();
                }
                //transgestell Lieferzentrale1
                else if (currentViewType == IO_SETTINGS_TYPE.DF_DELIVERY_PLANT_ONE
                    && entity.View_logic_physic_io_type == VIEW_LOGIC_PHYSIC_IO_TYPE.TRANSPORT_GESTELL_LIEFERZENTRALE_ONE)
                {
                    if (gridTaskDF_DeliveryPlantOne.gridControl1.DataRows[0].DetailGrids.Count > 0)
                    {
                        gridTaskDF_DeliveryPlantOne.gridControl1.UpdateDetailGrids();
                    }

                    gridTaskDF_DeliveryPlantOne.gridControl1.Update();
                    gridTaskDF_DeliveryPlantOne.gridControl1.Refresh();
                }
                //transgestell lieferzentrale2
                else if (currentViewType == IO_SETTINGS_TYPE.DF_DELIVERY_PLANT_TWO
                    && entity.View_logic_physic_io_type == VIEW_LOGIC_PHYSIC_IO_TYPE.TRANSPORT_GESTELL_LIEFERZENTRALE_TWO)
                {
                    if (gridTaskDF_DeliveryPlantTwo.gridControl1.DataRows[0].DetailGrids.Count > 0)
                    {
                        gridTaskDF_DeliveryPlantTwo.gridControl1.UpdateDetailGrids();
                    }

                    gridTaskDF_DeliveryPlantTwo.gridControl1.Update();
                    gridTaskDF_DeliveryPlantTwo.gridControl1.Refresh();
                }
                //transgestell sektion
                else if (currentViewType == IO_SETTINGS_TYPE.DF_SECTION
                    && entity.View_logic_physic_io_type == VIEW_LOGIC_PHYSIC_IO_TYPE.TRANSPORT_GESTELL_SECTION)
                {
                    if (gridTaskDF_Section.gridControl1.DataRows[0].DetailGrids.Count > 0)
                    {
                        gridTaskDF_Section.gridControl1.UpdateDetailGrids();
                    }

                    gridTaskDF_Section.gridControl1.Update();
                    gridTaskDF_Section.gridControl1.Refresh();
                }
                //transgestell sektionsilo
                else if (currentViewType == IO_SETTINGS_TYPE.DF_SECTIONSILO
                    && entity.View_logic_physic_io_type == VIEW_LOGIC_PHYSIC_IO_TYPE.TRANSPORT_GESTELL_SECTIONSILO)
                {
                    if (gridTaskDF_SectionSilo.gridControl1.DataRows[0].DetailGrids.Count > 0)
                    {
                        gridTaskDF_SectionSilo.gridControl1.UpdateDetailGrids();
                    }

                    gridTaskDF_SectionSilo.gridControl1.Update();
                    gridTaskDF_SectionSilo.gridControl1.Refresh();
                }
                //transgestell lieferausgang
                else if (currentViewType == IO_SETTINGS_TYPE.DF_DELIVERY_OUTLET
                    && entity.View_logic_physic_io_type == VIEW_LOGIC_PHYSIC_IO_TYPE.TRANSPORT_GESTELL_LIEFERAUSGANG)
                {
                    // This is the last branch. An entity type without a pairing here, or any
                    // entity that does not match the current view, leaves every grid untouched.
                    if (gridTaskDF_DeliveryOutlet.gridControl1.DataRows[0].DetailGrids.Count > 0)
                    {
                        gridTaskDF_DeliveryOutlet.gridControl1.UpdateDetailGrids();
                    }

                    gridTaskDF_DeliveryOutlet.gridControl1.Update();
                    gridTaskDF_DeliveryOutlet.gridControl1.Refresh();
                }
            }
        }

        #region Events


        /// <summary>
        /// Lets a keyboard user trigger the same action as clicking a component/equipment cell.
        /// Return and Enter share one key code in WinForms, so the test accepts that key and the
        /// space bar, and any other key is ignored.
        /// </summary>
        private void gridTaskComponentEquip_cellKeyUpEvent(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Enter || e.KeyCode == Keys.Space)
            {
                // Null is passed as the event arguments, so on this path the click handler gets
                // only the sender and no click data.
                gridTaskComponentEquip_dataCellClickEvent(sender, null);
            }
        }

        private void gridTaskPrepOfComp_cellKeyUpEvent(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Enter || e.KeyCode == Keys.Space)
            {
                gridTaskPrepOfComp_dataCellClickEvent(sender, null);
            }
        }

        private void gridTaskIntakeOfComp_cellKeyUpEvent(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Enter || e.KeyCode == Keys.Space)
            {
                gridTaskIntakeOfComp_dataCellClickEvent(sender, null);
            }
        }

        private void gridTaskFeedingvalve_cellKeyUpEvent(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Enter || e.KeyCode == Keys.Space)
            {
                gridTaskFeedingvalve_dataCellClickEvent(sender, null);
            }
        }

        /// <summary>
        /// Forwards the same keys to the light grid's click handler, again with null event
        /// arguments.
        /// </summary>
        private void gridTaskLight_cellKeyUpEvent(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Enter || e.KeyCode == Keys.Space)
            {
                gridTaskLight_dataCellClickEvent(sender, null);
            }
        }

        private void gridTaskPipeCircuits_cellKeyUpEvent(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Enter || e.KeyCode == Keys.Space)
            {
                gridTaskPipeCircuits_dataCellClickEvent(sender, null);
            }
        }

        /// <summary>
        /// Keyboard counterpart of the scale click handler. The pending module number that the
        /// scale refresh above uses is recorded by the scale cell value handler, not here.
        /// </summary>
        private void gridTaskScales_cellKeyUpEvent(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Enter || e.KeyCode == Keys.Space)
            {
                gridTaskScales_dataCellClickEvent(sender, null);
            }
        }

        /// <summary>
        /// Forwards the same keys to the silo grid's click handler, which likewise receives null
        /// event arguments.
        /// </summary>
        private void gridTaskSilo_cellKeyUpEvent(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Enter || e.KeyCode == Keys.Space)
            {
                gridTaskSilo_dataCellClickEvent(sender, null);
            }
        }

        private void gridTaskLiquidMinerals_cellKeyUpEvent(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Enter || e.KeyCode == Keys.Space)
            {
                gridTaskLiquidMinerals_dataCellClickEvent(sender, null);
            }
        }

        private void gridTaskSectionWater_cellKeyUpEvent(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Enter || e.KeyCode == Keys.Space)
            {
                gridTaskSectionWater_dataCellClickEvent(sender, null);
            }
        }

        private void gridTaskSectionTemperature_cellKeyUpEvent(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Enter || e.KeyCode == Keys.Space)
            {
                gridTaskSectionTemperature_dataCellClickEvent(sender, null);
            }
        }

        private void gridTaskOutlet_cellKeyUpEvent(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Enter || e.KeyCode == Keys.Space)
            {
                gridTaskOutlet_dataCellClickEvent(sender, null);
            }
        }

        private void gridTaskAuger_cellKeyUpEvent(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Enter || e.KeyCode == Keys.Space)
            {
                gridTaskAuger_dataCellClickEvent(sender, null);
            }
        }

        /// <summary>
        /// The mix silo grid gets the same keyboard forwarding, separate from the DF_MixSilo grid
        /// handled next.
        /// </summary>
        private void gridTaskMixSilo_cellKeyUpEvent(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Enter || e.KeyCode == Keys.Space)
            {
                gridTaskMixSilo_dataCellClickEvent(sender, null);
            }
        }

        private void gridTaskDF_MixSilo_cellKeyUpEvent(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Enter || e.KeyCode == Keys.Space)
            {
                gridTaskDF_MixSilo_dataCellClickEvent(sender, null);
            }
        }

        private void gridTaskDF_DeliveryPlantOne_cellKeyUpEvent(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Enter || e.KeyCode == Keys.Space)
            {
                gridTaskDF_DeliveryPlantOne_dataCellClickEvent(sender, null);
            }
        }

        private void gridTaskDF_DeliveryPlantTwo_cellKeyUpEvent(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Enter || e.KeyCode == Keys.Space)
            {
                gridTaskDF_DeliveryPlantTwo_dataCellClickEvent(sender, null);
            }
        }

        private void gridTaskDF_Section_cellKeyUpEvent(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Enter || e.KeyCode == Keys.Space)
            {
                gridTaskDF_Section_dataCellClickEvent(sender, null);
            }
        }

        private void gridTaskDF_SectionSilo_cellKeyUpEvent(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Enter || e.KeyCode == Keys.Space)
            {
                gridTaskDF_SectionSilo_dataCellClickEvent(sender, null);
            }
        }

        /// <summary>
        /// Forwards the same keys for the delivery outlet grid; each grid has its own handler so
        /// that each one reaches its own click handler.
        /// </summary>
        private void gridTaskDF_DeliveryOutlet_cellKeyUpEvent(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Enter || e.KeyCode == Keys.Space)
            {
                gridTaskDF_DeliveryOutlet_dataCellClickEvent(sender, null);
            }
        }
        
        /// <summary>
        /// in case of enumeration editors of grids (e.g. status), the entity will be selected via key events, hence, value wuill be only switched. 
        /// in case of updating to database we need to switch Editmode. furthr it is required to update the value by calling endedit method.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void status_comboEditor_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Runs when the user commits a choice in a status combo editor. Choosing a value by
            // keyboard only switches the value, so the row's edit is ended here to push it
            // through. If no row is current, or the current row is not being edited, nothing
            // happens.
            try
            {
                // The combo's parent is taken as the GridControl and its CurrentRow as a DataRow.
                // If either cast fails, the InvalidCastException reaches the generic branch of the
                // catch below, where it is logged and shown.
                if (((Xceed.Grid.GridControl)((Control)sender).Parent).CurrentRow != null && (((Xceed.Grid.DataRow)((Xceed.Grid.GridControl)((Control)sender).Parent).CurrentRow)).IsBeingEdited)
                {
                    ((Xceed.Grid.DataRow)((Xceed.Grid.GridControl)((Control)sender).Parent).CurrentRow)
                        .EndEdit();
                }
            }
            catch (Exception ex)
            {
                // Validation failures raised by EndEdit arrive either as a DataValidatingException
                // itself or wrapped as its inner exception. Both cases go to the translated
                // message, and in both the outer exception is the one passed on.
                if (ex != null && ex is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else
                {
                   // Any other failure is logged with its message and stack trace and then shown
                   // in a modal error box, so no exception escapes this event handler.
                   GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                   System.Windows.Forms.MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        #endregion
    }
}
