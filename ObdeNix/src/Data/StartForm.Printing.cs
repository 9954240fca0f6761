/*
 * Routes print requests from the toolbar and the menus to PrintEntityDialog and keeps the
 * mix-plant delivery combo box and its labels in step with the latest operation message. Some
 * print handlers only set an entity type on the dialog. Others first point a Grid wrapper at the
 * dialog's own grid control and let a view control fill it. toolPrint_Click looks at the active
 * user control and either prints a V_SuperCC view itself or forwards to the matching menu handler.
 * Program-line status updates are posted to the GUI thread with BeginInvoke when a window handle
 * exists. Closing saves grid settings for CIBUS plants, stops timers and exits, and unhandled
 * thread exceptions go to the console and the GUI log.
 */
using NineRays.Reporting;
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Messaging;
using System.Timers;
using System.Windows.Forms;
using System.Threading;

using Xceed.SmartUI;
using Xceed.SmartUI.UIStyle;
using Xceed.SmartUI.Controls;
using Xceed.SmartUI.Controls.MenuBar;

using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.Util;
using Lanrarex.Ixvario.UI.Grid;
using Lanrarex.Ixvario.UI.Dialog;
using Lanrarex.Ixvario.UI.Function;

using MenuItem = Xceed.SmartUI.Controls.MenuBar.MenuItem;

namespace Lanrarex.Ixvario.UI.Data
{
	/// <summary>
	/// Main window for IXVARIO Control Program
	/// </summary>
	/// 
	public partial class StartForm : System.Windows.Forms.Form
	{
		#region GUI updating private functions
        /// <summary>
        /// Posts the update with BeginInvoke so the caller is not blocked and the controls are
        /// touched only on the thread that owns the handle. When no handle exists the call does
        /// nothing, because BeginInvoke needs a handle to post to.
        /// </summary>
        private void invokeGuiCall_programLineStatusEvent(OperationMessage operationMessage)
		{	// Call GUI update on the GUI thread
			if (IsHandleCreated) 
			{
				// The array must match the delegate's single OperationMessage parameter, or the
				// call fails at run time when the message is dispatched.
				object[] args = new object[] { operationMessage };
				this.BeginInvoke( new UpdateGuiDelegate_programLineStatusEvent(this.internalSafeGuiUpdater_programLineStatusEvent), args);
			}
		}

        /// <summary>
        /// Thin wrapper over invokeGuiCall_programLineStatusEvent that adds no checks of its own.
        /// </summary>
        private void updateGUI_programLineStatusEvent(OperationMessage operationMessage)
		{
            this.invokeGuiCall_programLineStatusEvent(operationMessage);
		}
		#endregion

        /// <summary>
        /// With a handle, the update is marshalled through BeginInvoke. Without one there is
        /// nothing to post to, so the updater runs directly on the calling thread.
        /// </summary>
        private void guiDelegate_programLineStatusEvent(OperationMessage operationMessage)
		{
			if (IsHandleCreated)
                updateGUI_programLineStatusEvent(operationMessage);
            else
                internalSafeGuiUpdater_programLineStatusEvent(operationMessage);
		}
        
     
		/// <summary>
		/// Rebuilds the delivery combo box from the localOperationMessage of the second plant view.
		/// It then restores the earlier selection by index if it still fits, and refreshes the
		/// labels through the SelectedIndexChanged handler.
		/// </summary>
		private void showMPViewDeliveryInfo()
		{
			// Only an index above zero is remembered. Index 0 and no selection both end with the
			// first item selected further down.
			int currentIndex = -1;
			if (cbMPViewDelivery.SelectedIndex > 0)
			{
				currentIndex = cbMPViewDelivery.SelectedIndex;
			}
			// Clearing the items also drops the selection, which is why the index was saved first.
			cbMPViewDelivery.Items.Clear();
			// The element at index 1 of plantViews is cast to PlantOverviewObj. Any other type
			// there throws InvalidCastException, and nothing in this method catches it.
			OperationMessage local = ((PlantOverviewObj) coh.plantViews[1]).localOperationMessage;
			ArrayList newDeliveryArray = new ArrayList();
			ArrayList removeAL = new ArrayList();
			foreach (MPViewDelivery delivery in local.MPViewDeliveryAL)
			{
				// Keeps one entry per mixsilo id. For example, deliveries to silos 4, 4 and 7 give
				// the items "4" and "7".
				if (!(cbMPViewDelivery.Items.Contains(delivery.DeliveryToMixsiloId.ToString())))
				{
					// Id 999 is listed under the localized text from getConstText instead of its
					// number. cbMPViewDelivery_SelectedIndexChanged maps that same text back to
					// the 999 delivery.
					if (delivery.DeliveryToMixsiloId == 999)
					{
						cbMPViewDelivery.Items.Add(coh.getConstText(CLIENT_LANGUAGE.CLIENT_TEXT_MERTELYNGEN.ToString(), ClientObjectHolder.Instance.getUser().Language));
						newDeliveryArray.Add(coh.getConstText(CLIENT_LANGUAGE.CLIENT_TEXT_MERTELYNGEN.ToString(), ClientObjectHolder.Instance.getUser().Language));
					}
					else
					{
						cbMPViewDelivery.Items.Add(delivery.DeliveryToMixsiloId.ToString());
						newDeliveryArray.Add(delivery.DeliveryToMixsiloId.ToString());
					}
				}
			}
			// newDeliveryArray holds what this pass added. Each combo item not found in it puts
			// the localized constant text into removeAL.
			foreach (string item in cbMPViewDelivery.Items)
			{
				if (!newDeliveryArray.Contains(item))
				{
                    removeAL.Add(coh.getConstText(CLIENT_LANGUAGE.CLIENT_TEXT_MERTELYNGEN.ToString(), ClientObjectHolder.Instance.getUser().Language));
				}
			}
			// Removal runs in its own loop because changing Items while foreach enumerates them
			// throws InvalidOperationException.
			foreach (string removeItem in removeAL)
			{
				cbMPViewDelivery.Items.Remove(removeItem);
			}
			// Selects the first item when nothing is selected, so the labels show a delivery as
			// soon as one is listed.
			if (cbMPViewDelivery.Items.Count > 0 && cbMPViewDelivery.SelectedIndex == -1)
			{
				cbMPViewDelivery.SelectedIndex = 0;
			}
			// Restores the saved index only when the list is still long enough. With a saved index
			// of 2 and three items, the third item is selected again; with two items, the first
			// stays selected.
			if (currentIndex > 0 && cbMPViewDelivery.Items.Count > currentIndex)
			{
				cbMPViewDelivery.SelectedIndex = currentIndex;
			}
			// Called directly so the labels refresh even when the selected index did not change
			// and no event fired.
			cbMPViewDelivery_SelectedIndexChanged(cbMPViewDelivery, EventArgs.Empty);
		}
		#region Click Functions

        /// <summary>
        /// Prints the active view. A V_SuperCC view is built into the dialog's grid here. Each
        /// other listed control type is passed on to its menu handler with this toolbar sender and
        /// these event args.
        /// </summary>
        private void toolPrint_Click(object sender, SmartItemClickEventArgs e)
		{
            try
            {
                UserControl uc = getActiveUserControl();
                if (uc != null)
                {
                    // Runs before any branch, so every print path starts after
                    // cancelAllEditOnGrids has been applied to the active control.
                    cancelAllEditOnGrids(uc);
                    if (uc is V_SuperCC)
                    {
                        // The wrapper is pointed at the dialog's own grid control, so
                        // buildGridForPrint fills the control that the dialog prints.
                        Grid.Grid gridForPrint = new Lanrarex.Ixvario.UI.Grid.Grid();
                        PrintEntityDialog printEntityDialog = new PrintEntityDialog(true);
                        gridForPrint.gridControl1 = printEntityDialog.GetGrid();

                        ((V_SuperCC)uc).buildGridForPrint(gridForPrint);
                        // Headings come from hashLanguage. string.Concat turns a null entry into
                        // an empty string rather than throwing.
                        string heading = "";
                        if (uc == v_AnimalCC)
                        {
                            heading = string.Concat(hashLanguage["miSections"]);
                        }
                        else if (uc == v_IOCC)
                        {
                            heading = string.Concat(hashLanguage["miInputOutputSettings"]);
                        }
                        else if (uc == v_CentralExhaust_CalibrateAnalogOutCC)
                        {
                            heading = string.Concat(hashLanguage["miV_Exhaust_AnalogOut"]);
                        }
                        else if (uc == v_CentralExhaust_RelyCC)
                        {
                            heading = string.Concat(hashLanguage["miV_Exhaust_Rely"]);
                        }
                        else if (uc == v_CentralExhaustSystemPressureCC)
                        {
                            heading = string.Concat(hashLanguage["miV_Exhaust_Pressure"]);
                        }
                        else if (uc == v_Climate2zoneCC)
                        {
                            heading = string.Concat(hashLanguage["toolV_Climate2zone"]);
                        }
                        else if (uc == v_ModeSettingsCC)
                        {
                            heading = string.Concat(hashLanguage["toolV_ModeSettings"]);
                        }
                        else
                        {
                            // The default key is "mi" plus the control name with every "CC"
                            // removed. For example, a control named V_FanCC looks up "miV_Fan".
                            heading = string.Concat(hashLanguage["mi" + ((V_SuperCC)uc).Name.Replace("CC", "")]);
                        }
                        // The analog-out calibration view always passes true as the second
                        // argument. Every other view passes true only when the grid's data source
                        // is a GridHorizontalViewObjectList_Adv.
                        if (uc == v_CentralExhaust_CalibrateAnalogOutCC)
                        {
                            printEntityDialog.prepareForVentialition(heading, true, (V_SuperCC)uc);
                        }
                        else
                        {
                            printEntityDialog.prepareForVentialition(heading, gridForPrint.gridControl1.DataSource is GridHorizontalViewObjectList_Adv, (V_SuperCC)uc);
                        }

                        printEntityDialog.ShowDialog();
                    }
                    else if (uc is PenCC)
                    {
                        // The forwarded handlers create their own dialog. Because the sender is
                        // the toolbar item, the CIBUS paths into miV_Print_Click match no menu
                        // item by reference and take its Tag search instead.
                        miPensPrint_Click(sender, e);
                    }
                    else if (uc is SectionCC)
                    {
                        miSectionsPrint_Click(sender, e);
                    }
                    else if (uc is PipesCC)
                    {
                        miPipeCircuitsPrint_Click(sender, e);
                    }
                    else if (uc is ComponentCC)
                    {
                        miComponentsPrint_Click(sender, e);
                    }
                    else if (uc is SiloCC)
                    {
                        miSiloPrint_Click(sender, e);
                    }
                    else if (uc is MixesCC)
                    {
                        miMixesPrint_Click(sender, e);
                    }
                    else if (uc is CurvesCC)
                    {
                        miCurvesPrint_Click(sender, e);
                    }
                    else if (uc is ProgramProcessesCC)
                    {
                        miProgramProcessesPrint_Click(sender, e);
                    }
                    else if (uc is LogProgramProcess)
                    {
                        miTimesPrint_Click(sender, e);
                    }
                    else if (uc is ScalesCC)
                    {
                        miScalesPrint_Click(sender, e);
                    }
                    else if (uc is LogEvents)
                    {
                        miEventsPrint_Click(sender, e);
                    }
                    else if (uc is InputOutputCC)
                    {
                        miInputOutputSettingsPrint_Click(sender, e);
                    }
                    else if (uc is FeedingValveCC)
                    {
                        miFeedValveGroupPrint_Click(sender, e);
                    }
                    else if (uc is ComponentPerSectionCC)
                    {
                        miComponentPerSectionPrint_Click(sender, e);
                    }
                    else if (uc is ReferencesCC)
                    {
                        miReferencesPrint_Click(sender, e);
                    }
                    else if (uc is ProgramLineOverview)
                    {
                    }
                    else if (uc is GenerelSettingsCC)
                    {
                        miSystemSettingsPrint_Click(sender, e);
                    }
                    else if (uc is SectionSiloCC)
                    {
                        miSectionSiloPrint_Click(sender, e);
                    }
                    else if (uc is FeedhopperCC)
                    {
                        miFeedhopperPrint_Click(sender, e);
                    }
                    else if (uc is DeliveryPlantOutletCC)
                    {
                        miDeliveryPlantOutletPrint_Click(sender, e);
                    }
                    else if (uc is DF_MixSiloCC)
                    {
                        miDF_MixSiloPrint_Click(sender, e);
                    }

                }
            }
            catch (Exception ex)
            {
                // Any failure while building or showing a print is logged with its stack trace and
                // the trace is shown in a message box. The exception is not rethrown, so the form
                // stays open.
                GUI_Logger.Instance.logMessage("Message: " + ex.Message +
                    "\nStackTrace: " + ex.StackTrace);
                MessageBox.Show(ex.StackTrace);
            }			
        }

        /// <summary>
        /// Prints by entity type alone. A dialog made with the parameterless constructor is given
        /// only EntityType.Pen.
        /// </summary>
        private void miPrintPen_Click(object sender, SmartItemClickEventArgs e)
		{
			PrintEntityDialog printEntityDialog = new PrintEntityDialog();
			printEntityDialog.setEntityType(EntityType.Pen);
			printEntityDialog.ShowDialog();
		}

        private void miPrintProgramProcess_Click(object sender, SmartItemClickEventArgs e)
		{
			PrintEntityDialog showDialog = new PrintEntityDialog();
			showDialog.setEntityType(EntityType.PROGRAM_PROCESS_DEFINITION);
			showDialog.ShowDialog();
		}

        /// <summary>
        /// Fills the pen grid into the dialog's grid control and shows the dialog modally. After it
        /// closes, AGITATOR_STATUS.START is sent through guiDelegate.
        /// </summary>
        private void miPensPrint_Click(object sender, SmartItemClickEventArgs e)
		{
			Grid.Grid gridForPrint = new Lanrarex.Ixvario.UI.Grid.Grid();
			PrintEntityDialog printEntityDialog = new PrintEntityDialog(true);
			gridForPrint.gridControl1 = printEntityDialog.GetGrid();
			penCC1.buildGrid(gridForPrint);
			printEntityDialog.setEntityType(EntityType.Pen);
			printEntityDialog.ShowDialog();
			// Runs only after ShowDialog returns, because the modal dialog blocks this handler
			// until the user closes it.
			guiDelegate.callAgigatorStatusEvent(AGITATOR_STATUS.START);
		}
        
        private void miSectionsPrint_Click(object sender, SmartItemClickEventArgs e)
        {
            
		
            // CIBUS plants print sections through miV_Print_Click. The return keeps the section
            // entity dialog from opening as well.
            if (coh.Plant_type == PLANT_TYPE.CIBUS)
            {
                miV_Print_Click(sender, e);
                return;
            }

			PrintEntityDialog printEntityDialog = new PrintEntityDialog();
			printEntityDialog.setEntityType(EntityType.SECTION);
			printEntityDialog.ShowDialog();
		}

        private void miPipeCircuitsPrint_Click(object sender, SmartItemClickEventArgs e)
		{
			Grid.Grid gridForPrint = new Lanrarex.Ixvario.UI.Grid.Grid();
			PrintEntityDialog printEntityDialog = new PrintEntityDialog(true);
			gridForPrint.gridControl1 = printEntityDialog.GetGrid();

			// The grid-based handlers all follow the same order: make the wrapper, attach the
			// dialog's grid, let the view fill it, set the entity type, then show.
			pipesCC1.buildGrid(gridForPrint);
			printEntityDialog.setEntityType(EntityType.Line);
			printEntityDialog.ShowDialog();
		}

        private void miComponentsPrint_Click(object sender, SmartItemClickEventArgs e)
		{
			Grid.Grid gridForPrint = new Lanrarex.Ixvario.UI.Grid.Grid();
			PrintEntityDialog printEntityDialog = new PrintEntityDialog(true);
			gridForPrint.gridControl1 = printEntityDialog.GetGrid();
			
			componentCC1.buildGrid(gridForPrint);
			// ForceBuildOfDetailGrids follows buildGrid on the same wrapper. Here only the
			// component, silo and DF_MixSilo handlers build detail grids as well.
			componentCC1.ForceBuildOfDetailGrids(gridForPrint);
			printEntityDialog.setEntityType(EntityType.Component);
			printEntityDialog.ShowDialog();
		}

        private void miSiloPrint_Click(object sender, SmartItemClickEventArgs e)
		{
			Grid.Grid gridForPrint = new Lanrarex.Ixvario.UI.Grid.Grid();
			PrintEntityDialog printEntityDialog = new PrintEntityDialog(true);
			gridForPrint.gridControl1 = printEntityDialog.GetGrid();
			
			siloCC1.buildGrid(gridForPrint);
			siloCC1.ForceBuildOfDetailGrids(gridForPrint);
			printEntityDialog.setEntityType(EntityType.Silo);
			printEntityDialog.ShowDialog();
		}

		private void miMixesPrint_Click(object sender, SmartItemClickEventArgs e)
		{
			PrintEntityDialog printEntityDialog = new PrintEntityDialog();
			printEntityDialog.setEntityType(EntityType.Mix);
			printEntityDialog.ShowDialog();
		}

		private void miCurvesPrint_Click(object sender, SmartItemClickEventArgs e)
		{
			PrintEntityDialog printEntityDialog = new PrintEntityDialog();
			printEntityDialog.setEntityType(EntityType.Curve);
			printEntityDialog.ShowDialog();
		}

        private void miProgramProcessesPrint_Click(object sender, SmartItemClickEventArgs e)
		{
			PrintEntityDialog printEntityDialog = new PrintEntityDialog();
			printEntityDialog.setEntityType(EntityType.PROGRAM_PROCESS_DEFINITION);
			printEntityDialog.ShowDialog();
		}

        private void miScalesPrint_Click(object sender, SmartItemClickEventArgs e)
		{
			PrintEntityDialog printEntityDialog =
				new PrintEntityDialog();
			printEntityDialog.setEntityType(EntityType.Scales);
			printEntityDialog.ShowDialog();
		}

        /// <summary>
        /// The grid is attached to the dialog but nothing fills it here. scaleContentsCC1 is handed
        /// to setEntityType along with the type instead.
        /// </summary>
        private void miContentsOfTankPrint_Click(object sender, SmartItemClickEventArgs e)
		{
			Grid.Grid gridForPrint = new Lanrarex.Ixvario.UI.Grid.Grid();
			PrintEntityDialog printEntityDialog = new PrintEntityDialog(true);
			gridForPrint.gridControl1 = printEntityDialog.GetGrid();

			printEntityDialog.setEntityType(EntityType.Contents, scaleContentsCC1);
			printEntityDialog.ShowDialog();
		}

        private void miEventsPrint_Click(object sender, SmartItemClickEventArgs e)
		{
			PrintEntityDialog printEntityDialog = new PrintEntityDialog();
			printEntityDialog.setEntityType(EntityType.Event);
			printEntityDialog.ShowDialog();
		}

        private void miOrdersPrint_Click(object sender, SmartItemClickEventArgs e)
		{
			PrintEntityDialog printEntityDialog = new PrintEntityDialog();
			printEntityDialog.setEntityType(EntityType.FodderOrder);
			printEntityDialog.ShowDialog();
		}

        private void miReferencesPrint_Click(object sender, SmartItemClickEventArgs e)
		{
			Grid.Grid gridForPrint = new Lanrarex.Ixvario.UI.Grid.Grid();
			PrintEntityDialog printEntityDialog = new PrintEntityDialog(true);
			gridForPrint.gridControl1 = printEntityDialog.GetGrid();
			
			referencesCC1.buildGrid(gridForPrint);
			printEntityDialog.setEntityType(EntityType.References);
			printEntityDialog.ShowDialog();
		}

        private void miProgramClockPrint_Click(object sender, SmartItemClickEventArgs e)
		{
		}

        private void miTaringOfScalePrint_Click(object sender, SmartItemClickEventArgs e)
		{
		}

        private void miFeedValveGroupPrint_Click(object sender, SmartItemClickEventArgs e)
		{
			PrintEntityDialog printEntityDialog =
				new PrintEntityDialog();
			printEntityDialog.setEntityType(EntityType.FeedValveGroup);
			printEntityDialog.ShowDialog();
		}

        private void miInputOutputSettingsPrint_Click(object sender, SmartItemClickEventArgs e)
		{
			
            // Same CIBUS redirect as the sections print. The return stops the INPUTOUTPUT dialog
            // from also opening.
            if (coh.Plant_type == PLANT_TYPE.CIBUS)
            {
                miV_Print_Click(sender, e);
                return;
            }

		
			Grid.Grid gridForPrint =
				new Lanrarex.Ixvario.UI.Grid.Grid();
			PrintEntityDialog printEntityDialog = new PrintEntityDialog(true);
			gridForPrint.gridControl1 = printEntityDialog.GetGrid();

			// As with the tank contents, the control itself goes to setEntityType and the attached
			// grid is not filled here.
			printEntityDialog.setEntityType(EntityType.INPUTOUTPUT, inputOutputCC1);
			printEntityDialog.ShowDialog();
		}




        private void miRemoteScalesPrint_Click(object sender, SmartItemClickEventArgs e)
		{
			PrintEntityDialog printEntityDialog =
				new PrintEntityDialog();
			printEntityDialog.setEntityType(EntityType.RemoteScales);
			printEntityDialog.ShowDialog();
		}

        private void miSystemSettingsPrint_Click(object sender, SmartItemClickEventArgs e)
		{
			PrintEntityDialog printEntityDialog = new PrintEntityDialog();
			printEntityDialog.setEntityType(EntityType.SystemSettings);
			printEntityDialog.ShowDialog();
		}

        private void miComponentPerSectionPrint_Click(object sender, SmartItemClickEventArgs e)
		{
			PrintEntityDialog printEntityDialog = new PrintEntityDialog();
			printEntityDialog.setEntityType(EntityType.ComponentPerSection);
			printEntityDialog.ShowDialog();
		}

        private void miTimesPrint_Click(object sender, SmartItemClickEventArgs e)
		{
			Grid.Grid gridForPrint = new Lanrarex.Ixvario.UI.Grid.Grid();
			PrintEntityDialog printEntityDialog = new PrintEntityDialog(true);
			gridForPrint.gridControl1 = printEntityDialog.GetGrid();

			// This is the only buildGrid call here with a second argument, which is false.
			logProgramProcess1.buildGrid(gridForPrint, false);
			printEntityDialog.setEntityType(EntityType.ProgramProcessActualTimes);
			printEntityDialog.ShowDialog();
		}

        private void miMillSiloPrint_Click(object sender, SmartItemClickEventArgs e)
		{
			// Made with the grid-mode constructor but with no grid attached. Only the entity type
			// is set, the same Df_MixSilo type that miDF_MixSiloPrint_Click uses after building
			// its grids.
			PrintEntityDialog printEntityDialog = new PrintEntityDialog(true);
			printEntityDialog.setEntityType(EntityType.Df_MixSilo);
			printEntityDialog.ShowDialog();
		}

        private void miExpectConsumptionOfCompPrint_Click(object sender, SmartItemClickEventArgs e)
		{
			Grid.Grid gridForPrint = new Lanrarex.Ixvario.UI.Grid.Grid();
			PrintEntityDialog printEntityDialog = new PrintEntityDialog(true);
			gridForPrint.gridControl1 = printEntityDialog.GetGrid();

			expectConsumptionOfCompCC.buildGrid(gridForPrint);
			printEntityDialog.setEntityType(EntityType.ExpectConsumptionOfComp);
			printEntityDialog.ShowDialog();
		}

        private void miExpectConsumptionOfMixPrint_Click(object sender, SmartItemClickEventArgs e)
		{
			Grid.Grid gridForPrint = new Lanrarex.Ixvario.UI.Grid.Grid();
			PrintEntityDialog printEntityDialog = new PrintEntityDialog(true);
			gridForPrint.gridControl1 = printEntityDialog.GetGrid();
			
			expectConsumptionOfMixCC.buildGrid(gridForPrint);
			printEntityDialog.setEntityType(EntityType.ExpectConsumptionOfMix);
			printEntityDialog.ShowDialog();
		}

        private void miExpectCriticalStockOfCompPrint_Click(object sender, SmartItemClickEventArgs e)
		{
			Grid.Grid gridForPrint = new Lanrarex.Ixvario.UI.Grid.Grid();
			PrintEntityDialog printEntityDialog = new PrintEntityDialog(true);
			gridForPrint.gridControl1 = printEntityDialog.GetGrid();

			expectCriticalStockOfCompCC.buildGrid(gridForPrint);
			printEntityDialog.setEntityType(EntityType.ExpectCriticalStockOfComp);
			printEntityDialog.ShowDialog();
		}

        private void miExpectCriticalStockOfMixPrint_Click(object sender, SmartItemClickEventArgs e)
		{
			Grid.Grid gridForPrint = new Lanrarex.Ixvario.UI.Grid.Grid();
			PrintEntityDialog printEntityDialog = new PrintEntityDialog(true);
			gridForPrint.gridControl1 = printEntityDialog.GetGrid();
			
			expectCriticalStockOfMixCC.buildGrid(gridForPrint);
			printEntityDialog.setEntityType(EntityType.ExpectCriticalStockOfMix);
			printEntityDialog.ShowDialog();
		}

        private void miSectionSiloPrint_Click(object sender, SmartItemClickEventArgs e)
		{
			Grid.Grid gridForPrint = new Lanrarex.Ixvario.UI.Grid.Grid();
			PrintEntityDialog printEntityDialog = new PrintEntityDialog(true);
			gridForPrint.gridControl1 = printEntityDialog.GetGrid();

			sectionSiloCC.buildGrid(gridForPrint);
			printEntityDialog.setEntityType(EntityType.SectionSilo);
			printEntityDialog.ShowDialog();
		}

        private void miFeedhopperPrint_Click(object sender, SmartItemClickEventArgs e)
		{
			Grid.Grid gridForPrint = new Lanrarex.Ixvario.UI.Grid.Grid();
			PrintEntityDialog printEntityDialog = new PrintEntityDialog(true);
			gridForPrint.gridControl1 = printEntityDialog.GetGrid();

			feedhopperCC.buildGrid(gridForPrint);
			printEntityDialog.setEntityType(EntityType.Feedhopper);
			printEntityDialog.ShowDialog();
		}

        private void miDeliveryPlantOutletPrint_Click(object sender, SmartItemClickEventArgs e)
		{
			Grid.Grid gridForPrint = new Lanrarex.Ixvario.UI.Grid.Grid();
			PrintEntityDialog printEntityDialog = new PrintEntityDialog(true);
			gridForPrint.gridControl1 = printEntityDialog.GetGrid();

			deliveryPlantOutletCC.buildGrid(gridForPrint);
			printEntityDialog.setEntityType(EntityType.DeliveryPlantOutlet);
			printEntityDialog.ShowDialog();
		}

        private void miDF_MixSiloPrint_Click(object sender, SmartItemClickEventArgs e)
		{
			Grid.Grid gridForPrint = new Lanrarex.Ixvario.UI.Grid.Grid();
			PrintEntityDialog printEntityDialog = new PrintEntityDialog(true);
			gridForPrint.gridControl1 = printEntityDialog.GetGrid();

			df_MixSiloCC.buildGrid(gridForPrint);
			df_MixSiloCC.ForceBuildOfDetailGrids(gridForPrint);
			printEntityDialog.setEntityType(EntityType.Df_MixSilo);
			printEntityDialog.ShowDialog();
		}

		/// <summary>
		/// Prints one V_ view, with the menu item's Text as the heading. The sections and I/O menu
		/// items map to v_AnimalCC and v_IOCC. Any other sender is matched by Tag to a control in
		/// pnlPlantOverview.
		/// </summary>
		private void miV_Print_Click(object sender, SmartItemClickEventArgs e)
		{
			Grid.Grid gridForPrint = new Lanrarex.Ixvario.UI.Grid.Grid();
			PrintEntityDialog printEntityDialog = new PrintEntityDialog(true);

			gridForPrint.gridControl1 = printEntityDialog.GetGrid();

			// Compares by reference, so only these exact menu items take the first two branches.
			// Any other sender, including the toolbar item, goes to the Tag search.
			if (sender == miSectionsPrint)
			{
				v_AnimalCC.buildGridForPrint(gridForPrint);
				printEntityDialog.prepareForVentialition(((MenuItem)sender).Text, gridForPrint.gridControl1.DataSource is GridHorizontalViewObjectList_Adv, v_AnimalCC);
				printEntityDialog.ShowDialog();
				return;
			}
			else if (sender == miInputOutputSettingsPrint)
			{
				v_IOCC.buildGridForPrint(gridForPrint);
				printEntityDialog.prepareForVentialition(((MenuItem)sender).Text, gridForPrint.gridControl1.DataSource is GridHorizontalViewObjectList_Adv, v_IOCC);

				printEntityDialog.ShowDialog();
				return;
			}
			else
			{
				// If several controls match, the same grid and dialog are rebuilt and shown again
				// for each one in turn. If none match, nothing is shown.
				foreach (Control c in pnlPlantOverview.Controls)
				{
					// Tag is compared as an object reference, not by value. A matching control
					// must also be castable to V_SuperCC, or the cast on the next line throws.
					if (c is UserControl && c.Name.StartsWith("V_") && c.Tag == ((MenuItem)sender).Tag)
					{
						((V_SuperCC)c).buildGridForPrint(gridForPrint);
						printEntityDialog.prepareForVentialition(((MenuItem)sender).Text, gridForPrint.gridControl1.DataSource is GridHorizontalViewObjectList_Adv, (V_SuperCC)c);
						printEntityDialog.ShowDialog();
					}
				}
			}
		}

		#endregion
		


        #region GUI generated
        /// <summary>
        /// Writes the exception and its GetBaseException result to both the console and the GUI
        /// log. GetBaseException returns the exception itself when there is no inner one, so the
        /// two entries can be identical.
        /// </summary>
        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            System.Console.WriteLine("UNHANDLED_EXCEPTION-Exception. Message: " + e.Exception.Message +
                " - StackTrace: " + e.Exception.StackTrace +
                " - InnerException: " + e.Exception.InnerException +
                " - Source: " + e.Exception.Source +
                " - TargetSite:" + e.Exception.TargetSite.ToString());

            System.Console.WriteLine("UNHANDLED_EXCEPTION-BaseException. Message: " + e.Exception.GetBaseException().Message +
                " - StackTrace: " + e.Exception.GetBaseException().StackTrace +
                " - InnerException: " + e.Exception.GetBaseException().InnerException +
                " - Source: " + e.Exception.GetBaseException().Source +
                " - TargetSite:" + e.Exception.GetBaseException().TargetSite.ToString());

            GUI_Logger.Instance.logMessage("UNHANDLED_EXCEPTION in ObdeNix.exe - Exception. Message: " + e.Exception.Message +
                " - StackTrace: " + e.Exception.StackTrace +
                " - InnerException: " + e.Exception.InnerException +
                " - Source: " + e.Exception.Source +
                " - TargetSite:" + e.Exception.TargetSite.ToString());

            GUI_Logger.Instance.logMessage("UNHANDLED_EXCEPTION in ObdeNix.exe - BaseException. Message: " + e.Exception.GetBaseException().Message +
                " - StackTrace: " + e.Exception.GetBaseException().StackTrace +
                " - InnerException: " + e.Exception.GetBaseException().InnerException +
                " - Source: " + e.Exception.GetBaseException().Source +
                " - TargetSite:" + e.Exception.GetBaseException().TargetSite.ToString());
        }

        private static void Application_ThreadExit(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Shutdown runs in order. Grid settings are saved for CIBUS plants only. Then the alarm
        /// flag is cleared, timers are stopped, keep-alive is switched off before its timer is
        /// disposed, the handler detaches and the application exits.
        /// </summary>
        private void StartForm_Closing(object sender, CancelEventArgs e)
        {
            try
            {
                if (coh.Plant_type == PLANT_TYPE.CIBUS)
                {
                    saveGridSettings();
                }
				AlarmOnPlant = false;
                stopTimers();
                coh.KeepManualOperationAlive = false;
                this.timerManualOperationKeepAlive.Dispose();
                // Mono's Application.Exit raises Closing on this form again (it has no guard for a
                // call from a Closing handler): taken off first, or the calls recurse until the stack overflows.
                this.Closing -= new CancelEventHandler(this.StartForm_Closing);
                Application.Exit();
            }
            catch (Exception exc)
            {
                // Errors during shutdown are logged and printed but not rethrown. e.Cancel is left
                // as it was, so the close goes ahead.
                GUI_Logger.Instance.logMessage("Message: " + exc.Message +
                                               "\nStackTrace: " + exc.StackTrace);
                System.Console.WriteLine(exc.StackTrace);
            }
        }
        #endregion

        /// <summary>
        /// Passes the section number straight on to showSections.
        /// </summary>
        private void guiDelegate_goToSectionEvent(int sectionNo)
        {
            showSections(sectionNo);
        }

        #region Memory usage
        private void checkMemoryUse()
        {
        }
        #endregion

        private void memoryTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
        }

        /// <summary>
        /// Fills the mix number, time-left and buffer-silo labels from the delivery that matches
        /// the selected item. A delivery matches by its id text, or for id 999 by the localized
        /// constant text. Without a match all three are cleared.
        /// </summary>
        private void cbMPViewDelivery_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (IsHandleCreated)
            {
                // found stays false when the delivery list is empty or nothing matches, which
                // triggers the reset at the end.
                bool found = false;
                // Check if MP viewMix delivery info
                OperationMessage local = ((PlantOverviewObj)coh.plantViews[1]).localOperationMessage;
                    foreach (MPViewDelivery delivery in local.MPViewDeliveryAL)
                    {
                        // string.Concat turns a null SelectedItem into "", which never equals an
                        // id's text, so having no selection leads to the reset.
                        if ((delivery.DeliveryToMixsiloId.ToString() == string.Concat(((ComboBox)sender).SelectedItem)))
                        {
                            // Tank number 3 sets both the label's visibility and
                            // transferingFromBufferSilo. Any other tank number clears both.
                            if (delivery.DeliveryFromTankNo == 3)
                            {
                                lblTransferFromBufferSilo.Visible = true;
                                this.transferingFromBufferSilo = true;
                            }
                            else
                            {
                                lblTransferFromBufferSilo.Visible = false;
                                this.transferingFromBufferSilo = false;
                            }
                            // A single Mixid is shown when it is positive or when both split ids
                            // are zero. Otherwise the pair is joined, so Mixid 0, Mixid1 12 and
                            // Mixid2 15 show "12 + 15".
                            if (delivery.Mixid > 0 || (delivery.Mixid1 == 0 && delivery.Mixid2 == 0))
                            {
                                lblFaerdigvareMixNo_value.Text = delivery.Mixid.ToString();
                            }
                            else
                            {
                                lblFaerdigvareMixNo_value.Text = (delivery.Mixid1 + " + " + delivery.Mixid2).ToString();
                            }
                            // The int cast truncates toward zero, so 7.9 remaining minutes shows
                            // "7" and -0.5 shows "0".
                            lblFaerdigvareTimeLeft_value.Text = ((int)delivery.RemainingTime.TotalMinutes).ToString();
                            found = true;
                            // break keeps the first matching delivery, so later entries with the
                            // same id are ignored.
                            break;
                        }
                        else if (delivery.DeliveryToMixsiloId == 999 &&
                                 (string)((ComboBox)sender).SelectedItem == coh.getConstText(CLIENT_LANGUAGE.CLIENT_TEXT_MERTELYNGEN.ToString(), ClientObjectHolder.Instance.getUser().Language))
                        {
                            // Reached for id 999 entries, whose combo text is the localized
                            // constant rather than "999". The labels are set exactly as in the id
                            // branch above.
                            if (delivery.DeliveryFromTankNo == 3)
                            {
                                lblTransferFromBufferSilo.Visible = true;
                                this.transferingFromBufferSilo = true;
                            }
                            else
                            {
                                lblTransferFromBufferSilo.Visible = false;
                                this.transferingFromBufferSilo = false;
                            }
                            if (delivery.Mixid > 0 || (delivery.Mixid1 == 0 && delivery.Mixid2 == 0))
                            {
                                lblFaerdigvareMixNo_value.Text = delivery.Mixid.ToString();
                            }
                            else
                            {
                                lblFaerdigvareMixNo_value.Text = (delivery.Mixid1 + " + " + delivery.Mixid2).ToString();
                            }
                            lblFaerdigvareTimeLeft_value.Text = ((int)delivery.RemainingTime.TotalMinutes).ToString();
                            found = true;
                            break;
                        }
                    }
                // Clears all three labels and the flag so that values from an earlier selection do
                // not stay on screen.
                if (!found)
                {
                    lblFaerdigvareMixNo_value.Text = "";
                    lblFaerdigvareTimeLeft_value.Text = "";
                    lblTransferFromBufferSilo.Visible = false;
                    this.transferingFromBufferSilo = false;
                }

            }
        }
    }
}
