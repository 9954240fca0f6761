/*
 * Switches which work view StartForm shows in response to menu items and toolbar buttons. Nearly
 * every click handler asks getActiveUserControl for the view now on screen, cancels that view's
 * grid edits through cancelAllEditOnGrids, and then calls a show method. The show method calls
 * hideAllCustomControls, loads the target view and shows it. The only state the handlers share is
 * the Visible flag of each view, which getActiveUserControl reads in a fixed order. The hide step
 * in each show method therefore has to run before Show so the next click finds the right view. A
 * few buttons open modal dialogs or the farm overview instead, and on a pig plant some buttons
 * lead somewhere else.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Lanrarex.Ixvario.UI.Dialog;
using Lanrarex.Ixvario.UI.Data;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Xceed.Grid;
using Janus.Windows.GridEX;

namespace Lanrarex.Ixvario.UI.Data
{
	public partial class StartForm : Form
	{
		/// <summary>
		/// Every menu and toolbar handler follows the same order: find the visible view, cancel its
		/// open grid edits, then switch. Cancelling first keeps a half-edited row from being left
		/// pending on a view that is about to be hidden.
		/// </summary>
		private void miFeedhopper_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			// Calling the lookup first also saves grid settings on a pig plant and turns the print
			// button back on, before any cancelling or hiding starts.
			Control activeUserControl = getActiveUserControl();
			// A null result skips only the cancel step, and the switch to the feed hopper view
			// still goes ahead.
			if(activeUserControl != null) 
			{
				cancelAllEditOnGrids(activeUserControl);
			}
			// The handler does not hide the old view itself; showFeedHopperCC does that as its
			// first step.
			showFeedHopperCC();
		}

		/// <summary>
		/// The menu entry for the background refill parameters view runs the same lookup, cancel
		/// and switch steps as the feed hopper entry and ends in showBackgroundRefillParamsCC.
		/// </summary>
		private void miBackgroundRefillParams_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			Control activeUserControl = getActiveUserControl();
			if(activeUserControl != null) 
			{
				cancelAllEditOnGrids(activeUserControl);
			}
			showBackgroundRefillParamsCC();
		}

		/// <summary>
		/// After cancelling, the active delivery view is hidden, reloaded and brought to the front
		/// by showActiveDeliveryCC.
		/// </summary>
		private void miActiveDelivery_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			Control activeUserControl = getActiveUserControl();
			if(activeUserControl != null) 
			{
				cancelAllEditOnGrids(activeUserControl);
			}
			showActiveDeliveryCC();
		}

		/// <summary>
		/// The delivery plant outlet entry cancels edits in the outgoing view before
		/// showDeliveryPlantOutletCC hides it, so no pending row is left behind.
		/// </summary>
		private void miDeliveryPlantOutlet_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			Control activeUserControl = getActiveUserControl();
			if(activeUserControl != null) 
			{
				cancelAllEditOnGrids(activeUserControl);
			}
			showDeliveryPlantOutletCC();
		}

		/// <summary>
		/// The same DF mix silo switch is also wired to toolDF_MixSilo_Click, and both paths follow
		/// the same steps.
		/// </summary>
		private void miDF_MixSilo_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			Control activeUserControl = getActiveUserControl();
			if(activeUserControl != null) 
			{
				cancelAllEditOnGrids(activeUserControl);
			}
			showDF_MixSiloCC();
		}

		/// <summary>
		/// The taring of feed hopper view is reached only through this menu entry in this file.
		/// </summary>
		private void miTaringOfFeedhopper_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			Control activeUserControl = getActiveUserControl();
			if(activeUserControl != null) 
			{
				cancelAllEditOnGrids(activeUserControl);
			}
			showTaringOfFeedhopperCC();
		}

		/// <summary>
		/// The handlers from here on open the v_ views, and each ends in the show method with the
		/// matching name.
		/// </summary>
		private void miV_SystemParameters_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			Control activeUserControl = getActiveUserControl();
			if(activeUserControl != null) 
			{
				cancelAllEditOnGrids(activeUserControl);
			}
			showV_SystemParametersCC();
		}

		/// <summary>
		/// The combination view is loaded by setData on every visit, so reopening it from the menu
		/// always refreshes it.
		/// </summary>
		private void miV_Combination_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			Control activeUserControl = getActiveUserControl();
			if(activeUserControl != null) 
			{
				cancelAllEditOnGrids(activeUserControl);
			}
			showV_CombinationCC();
		}

		private void miV_Level_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			Control activeUserControl = getActiveUserControl();
			if(activeUserControl != null) 
			{
				cancelAllEditOnGrids(activeUserControl);
			}
			showV_LevelCC();
		}

		/// <summary>
		/// The alarm settings view is separate from the alarm dialog that the cancel-setpoint
		/// button opens on a pig plant.
		/// </summary>
		private void miV_AlarmSettings_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			Control activeUserControl = getActiveUserControl();
			if(activeUserControl != null) 
			{
				cancelAllEditOnGrids(activeUserControl);
			}
			showV_AlarmSettingsCC();
		}

		private void miV_Service_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			Control activeUserControl = getActiveUserControl();
			if(activeUserControl != null) 
			{
				cancelAllEditOnGrids(activeUserControl);
			}
			showV_ServiceCC();
		}

		/// <summary>
		/// The temperature curve view goes through the same cancel-then-switch steps as every other
		/// v_ entry.
		/// </summary>
		private void miV_TemperatureCurve_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			Control activeUserControl = getActiveUserControl();
			if(activeUserControl != null) 
			{
				cancelAllEditOnGrids(activeUserControl);
			}
			showV_TemperatureCurveCC();
		}

		private void miV_HumidityCurve_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			Control activeUserControl = getActiveUserControl();
			if(activeUserControl != null) 
			{
				cancelAllEditOnGrids(activeUserControl);
			}
			showV_HumidityCurveCC();
		}

		private void miV_MinimumVent_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			Control activeUserControl = getActiveUserControl();
			if(activeUserControl != null) 
			{
				cancelAllEditOnGrids(activeUserControl);
			}
			showV_MinimumVentCC();
		}

		/// <summary>
		/// A single handler covers the sprinkling view.
		/// </summary>
		private void miV_Sprinkling_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			Control activeUserControl = getActiveUserControl();
			if(activeUserControl != null) 
			{
				cancelAllEditOnGrids(activeUserControl);
			}
			showV_SprinklingCC();		
		}

		private void miV_Cooling_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			Control activeUserControl = getActiveUserControl();
			if(activeUserControl != null) 
			{
				cancelAllEditOnGrids(activeUserControl);
			}
			showV_CoolingCC();
		}

		private void miV_Pressure_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			Control activeUserControl = getActiveUserControl();
			if(activeUserControl != null) 
			{
				cancelAllEditOnGrids(activeUserControl);
			}
			showV_PressureCC();
		}

		/// <summary>
		/// The extra system entry switches to v_ExtraSystemCC with a fresh setData call.
		/// </summary>
		private void miV_ExtraSystem_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			Control activeUserControl = getActiveUserControl();
			if(activeUserControl != null) 
			{
				cancelAllEditOnGrids(activeUserControl);
			}
			showV_ExtraSystemCC();
		}

		private void miV_CenterSetup_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			Control activeUserControl = getActiveUserControl();
			if(activeUserControl != null) 
			{
				cancelAllEditOnGrids(activeUserControl);
			}
			showV_CenterSetupCC();
		}
		
		/// <summary>
		/// The three history entries here and below each open their own history view and load it
		/// again on each visit.
		/// </summary>
		private void miV_HistoryTemperature_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			Control activeUserControl = getActiveUserControl();
			if(activeUserControl != null) 
			{
				cancelAllEditOnGrids(activeUserControl);
			}
			showV_HistoryTemperatureCC();
		}

		private void miV_HistoryHumidity_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			Control activeUserControl = getActiveUserControl();
			if(activeUserControl != null) 
			{
				cancelAllEditOnGrids(activeUserControl);
			}
			showV_HistoryHumidityCC();
		}

		private void miV_HistoryAlarmEvent_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			Control activeUserControl = getActiveUserControl();
			if(activeUserControl != null) 
			{
				cancelAllEditOnGrids(activeUserControl);
			}
			showV_HistoryAlarmEventCC();
		}

		/// <summary>
		/// The menu name and the method name differ here: the exhaust pressure entry opens
		/// v_CentralExhaustSystemPressureCC.
		/// </summary>
		private void miV_Exhaust_Pressure_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			Control activeUserControl = getActiveUserControl();
			if(activeUserControl != null) 
			{
				cancelAllEditOnGrids(activeUserControl);
			}
			showV_CentralExhaustSystemPressureCC();
		}

		/// <summary>
		/// The exhaust relay entry maps to showV_CentralExhaust_RelyCC.
		/// </summary>
		private void miV_Exhaust_Rely_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			Control activeUserControl = getActiveUserControl();
			if(activeUserControl != null) 
			{
				cancelAllEditOnGrids(activeUserControl);
			}
			showV_CentralExhaust_RelyCC();
		}

		/// <summary>
		/// The exhaust analog-out entry opens the central exhaust calibration view, not
		/// v_CalibrateAnalogOutCC, which has its own entry below.
		/// </summary>
		private void miV_Exhaust_AnalogOut_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			Control activeUserControl = getActiveUserControl();
			if(activeUserControl != null) 
			{
				cancelAllEditOnGrids(activeUserControl);
			}
			showV_CentralExhaust_CalibrateAnalogOutCC();
		}

		/// <summary>
		/// This entry opens the general analog-out calibration view, v_CalibrateAnalogOutCC.
		/// </summary>
		private void miV_CalibrateAnalogOut_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			Control activeUserControl = getActiveUserControl();
			if(activeUserControl != null) 
			{
				cancelAllEditOnGrids(activeUserControl);
			}
			showV_CalibrateAnalogOutCC();
		}

		/// <summary>
		/// Returns whichever work view is currently visible, testing them in this fixed order, so
		/// if two were ever visible at once the earlier one in the list wins. It returns null when
		/// none of the listed views is shown, for example while the farm overview is up, since
		/// farmOverviewCC1 is not in the list.
		/// </summary>
		private UserControl getActiveUserControl()
		{
			// This lookup has side effects: on a pig plant it saves the grid settings of the
			// outgoing view, and it always makes the print button visible again. Every handler
			// that calls it therefore persists grid layout and restores printing before switching
			// views.
			if (coh.Plant_type == PLANT_TYPE.PIGS)
			{ saveGridSettings();}
			// The print button is shown on every plant type and before any view is tested, so it
			// ends up visible even when the method returns null.
			toolPrint.Visible = true;
			
			// The scan stops at the first visible view. Because each show method hides the others
			// first, normally only one check can succeed.
			if (penCC1.Visible) 
				return penCC1;
			if (sectionCC1.Visible) 
				return sectionCC1;
			if (pipesCC1.Visible) 
				return pipesCC1;
			if (componentCC1.Visible) 
				return componentCC1;
			if (siloCC1.Visible) 
				return siloCC1;
			if (mixesCC1.Visible) 
				return mixesCC1;
			if (curvesCC1.Visible) 
				return curvesCC1;
			if (logProgramProcess1.Visible) 
				return logProgramProcess1;
			if (scalesCC1.Visible) 
				return scalesCC1;
			if (scaleContentsCC1.Visible) 
				return scaleContentsCC1;
			if (logEvents1.Visible) 
				return logEvents1;
			if (logOrders1.Visible) 
				return logOrders1;
			if (referencesCC1.Visible) 
				return referencesCC1;
			if (clockCC1.Visible) 
				return clockCC1;
			if (userDataCC1.Visible) 
				return userDataCC1;
			if (userDataSettingsCC1.Visible) 
				return userDataSettingsCC1;
			if (taringOfScaleCC1.Visible) 
				return taringOfScaleCC1;
			if (plantSetupCC1.Visible) 
				return plantSetupCC1;
			if (inputOutputCC1.Visible) 
				return inputOutputCC1;
			if (backupCC1.Visible) 
				return backupCC1;
			if (programProcessesCC1.Visible) 
				return programProcessesCC1;
			// The fields from here on have no 1 suffix, but they are tested the same way.
			if (feedingValveCC.Visible) 
				return feedingValveCC;
			if (manuelCC.Visible) 
				return manuelCC;
			if (generelSettingsCC.Visible) 
				return generelSettingsCC;
			if (containerBatchCC.Visible) 
				return containerBatchCC;
			if (componentPerSectionCC.Visible) 
				return componentPerSectionCC;
			if (programLineOverview.Visible) 
				return programLineOverview;
			if (taskScheduleCC.Visible) 
				return taskScheduleCC;
			if (taskScheduleCC.Visible) 
				return taskScheduleCC;
			if (taringOfSectionCC.Visible) 
				return taringOfSectionCC;
			if (expectConsumptionOfCompCC.Visible) 
				return expectConsumptionOfCompCC;
			if (expectConsumptionOfMixCC.Visible) 
				return expectConsumptionOfMixCC;
			if (expectCriticalStockOfCompCC.Visible) 
				return expectCriticalStockOfCompCC;
			if (expectCriticalStockOfMixCC.Visible) 
				return expectCriticalStockOfMixCC;
			if (millSilo.Visible) 
				return millSilo;
			if (mpOutlet.Visible) 
				return mpOutlet;
			if (sectionSiloCC.Visible) 
				return sectionSiloCC;
			if (feedhopperCC.Visible) 
				return feedhopperCC;
			if (backgroundRefillParamsCC.Visible) 
				return backgroundRefillParamsCC;
			if (activeDeliveryCC.Visible) 
				return activeDeliveryCC;
			if (deliveryPlantOutletCC.Visible) 
				return deliveryPlantOutletCC;
			if (df_MixSiloCC.Visible) 
				return df_MixSiloCC;
			if (taringOfFeedhopperCC.Visible) 
				return taringOfFeedhopperCC;
			// v_IOCC is in the list, so leaving it through any handler cancels its grid edits like
			// any other view.
			if (v_IOCC.Visible) 
				return v_IOCC;
			if (v_SystemParametersCC.Visible) 
				return v_SystemParametersCC;
			if (v_CombinationCC.Visible) 
				return v_CombinationCC;
			if (v_LevelCC.Visible) 
				return v_LevelCC;
			if (v_AlarmSettingsCC.Visible) 
				return v_AlarmSettingsCC;
			if (v_ServiceCC.Visible) 
				return v_ServiceCC;
			if (v_TemperatureCurveCC.Visible) 
				return v_TemperatureCurveCC;
			if (v_HumidityCurveCC.Visible) 
				return v_HumidityCurveCC;
			if (v_MinimumVentCC.Visible) 
				return v_MinimumVentCC;
			if (v_SprinklingCC.Visible) 
				return v_SprinklingCC;
			if (v_CoolingCC.Visible) 
				return v_CoolingCC;
			if (v_PressureCC.Visible) 
				return v_PressureCC;
			if (v_ExtraSystemCC.Visible) 
				return v_ExtraSystemCC;
			// On a pig plant v_AnimalCC is what the sections button opens, and listing it here
			// lets edits in it be cancelled on the next switch.
			if (v_AnimalCC.Visible) 
				return v_AnimalCC;
			if (v_CenterSetupCC.Visible) 
				return v_CenterSetupCC;
			if (v_HistoryTemperatureCC.Visible) 
				return v_HistoryTemperatureCC;
			if (v_HistoryHumidityCC.Visible) 
				return v_HistoryHumidityCC;
			if (v_HistoryAlarmEventCC.Visible) 
				return v_HistoryAlarmEventCC;
			if (v_ModeSettingsCC.Visible) 
				return v_ModeSettingsCC;
			if (v_Climate2zoneCC.Visible) 
				return v_Climate2zoneCC;
			if (v_CentralExhaustSystemPressureCC.Visible) 
				return v_CentralExhaustSystemPressureCC;
			if (v_CentralExhaust_RelyCC.Visible) 
				return v_CentralExhaust_RelyCC;
			if (v_CalibrateAnalogOutCC.Visible) 
				return v_CalibrateAnalogOutCC;
			if (v_CentralExhaust_CalibrateAnalogOutCC.Visible) 
				return v_CentralExhaust_CalibrateAnalogOutCC;
			// Null is returned when no listed view is visible. Every caller in this file checks
			// for null before calling cancelAllEditOnGrids.
			return null;
		}

		/// <summary>
		/// This toolbar path switches to the mill silo view without cancelling grid edits or
		/// calling getActiveUserControl, so grid settings are not saved and the print button is not
		/// reset on this path, unlike miMillSilo_Click.
		/// </summary>
		private void toolMillSilo_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			hideAllCustomControls();
			// The mill silo view is loaded before it is made visible, the same as on the menu
			// path.
			millSilo.setData();
			millSilo.Show();
		}

		/// <summary>
		/// Each show method hides every view first, then loads data with setData, then shows the
		/// control. Loading before Show means the view never appears with stale data, and hiding
		/// first keeps only one view visible for getActiveUserControl.
		/// </summary>
		private void showExpectedConsumptionOfComp()
		{			
			hideAllCustomControls();
			// The expected-consumption and critical-stock views are tested near the end of
			// getActiveUserControl, so their edits are also cancelled when the user leaves them.
			expectConsumptionOfCompCC.setData();
			expectConsumptionOfCompCC.Show();
		}

		private void showExpectedConsumptionOfMix()
		{						
			hideAllCustomControls();
			expectConsumptionOfMixCC.setData();
			expectConsumptionOfMixCC.Show();
		}

		private void showExpectedCriticalStockOfComp()
		{			
			hideAllCustomControls();
			expectCriticalStockOfCompCC.setData();
			expectCriticalStockOfCompCC.Show();
		}

		private void showExpectedCriticalStockOfMix()
		{			
			hideAllCustomControls();
			expectCriticalStockOfMixCC.setData();
			expectCriticalStockOfMixCC.Show();
		}

		/// <summary>
		/// No caller in this file passes data to the pen view; it is reached through toolPen_Click
		/// after edits are cancelled.
		/// </summary>
		private void showPen()
		{						
			hideAllCustomControls();
			penCC1.setData();
			penCC1.Show();
		}

		private void showComponentPerSection()		
		{
			hideAllCustomControls();			
			// The component-per-section view takes no argument and reloads all its data on each
			// visit.
			componentPerSectionCC.setData();
			componentPerSectionCC.Show();			
		}

		/// <summary>
		/// The process number is passed straight to setData; the caller picks it.
		/// </summary>
		private void showProgrammProcess(int showProgramProcessNo)
		{			
			hideAllCustomControls();
			programProcessesCC1.setData(showProgramProcessNo);	
			programProcessesCC1.Show();			
		}
		
		private void showMixes(int mixId)
		{							
			hideAllCustomControls();
			// toolMixes_Click is the caller shown here, and it always passes 0.
			mixesCC1.setData(mixId);
			mixesCC1.Show();			
		}

		private void showComponents()
		{													
			hideAllCustomControls();
			componentCC1.setData();
			componentCC1.Show();			
		}

		private void showSilo()
		{							
			hideAllCustomControls();
			siloCC1.setData();
			siloCC1.Show();			
		}

		private void showContainerBatch()
		{						
			hideAllCustomControls();
			containerBatchCC.setData();
			containerBatchCC.Show();			
		}

		private void showSections(int showSectionID)
		{			
			hideAllCustomControls();
			// toolSections_Click passes 0, and it reaches this method only when the plant is not a
			// pig plant.
			sectionCC1.setData(showSectionID);
			sectionCC1.Show();			
		}

		private void showCurves(int curveId)
		{
			hideAllCustomControls();
			// The curves toolbar button always passes 0 as the curve id.
			curvesCC1.setData(curveId);
			curvesCC1.Show();			
		}

		private void showPipe()
		{			
			hideAllCustomControls();
			pipesCC1.setData();
			pipesCC1.Show();			
		}

		private void showManualoperation()
		{			
			// The manual operation view is reached through toolManuelOperaion_Click after edits
			// are cancelled.
			hideAllCustomControls();
			manuelCC.setData();
			manuelCC.Show();			
		}

		private void showProgramTimes()
		{			
			hideAllCustomControls();
			logProgramProcess1.setData();
			logProgramProcess1.Show();			
		}

		private void showScales()
		{			
			// The control panel button leads here, so the scales view is what it opens.
			hideAllCustomControls();
			scalesCC1.setData();
			scalesCC1.Show();			
		}

		private void showMP_Outlet()
		{			
			hideAllCustomControls();
			mpOutlet.setData();
			mpOutlet.Show();			
		}

		private void showContentsOfTank()
		{			
			// The contents-of-tank button opens scaleContentsCC1, one of the views
			// getActiveUserControl checks.
			hideAllCustomControls();
			scaleContentsCC1.setData();
			scaleContentsCC1.Show();			
		}

		private void showOrders()
		{			
			hideAllCustomControls();
			logOrders1.setData();
			logOrders1.Show();			
		}
		
		/// <summary>
		/// The overview also hides the menu bar and toolbars, the same state as at login. It calls
		/// no setData, so it shows whatever the overview already holds.
		/// </summary>
		private void showFarmOverviewCC()
		{
			hideAllCustomControls();
			hideMenubarAndToolBarsForLogin();
			// farmOverviewCC1 is not among the views getActiveUserControl tests, so a later switch
			// away from the overview finds no view to cancel edits on.
			farmOverviewCC1.Show();
		}
		
		private void showEvents()
		{
			// The wait cursor is restored in finally, so an exception from loading events still
			// leaves the normal cursor.
			try
			{
				// The wait cursor is set before hiding, so it covers both the hide and the event
				// load.
				this.Cursor = Cursors.WaitCursor;
				hideAllCustomControls();
				// setData runs inside the try. If it throws, Show is skipped and logEvents1 stays
				// hidden, but the cursor is still restored.
				logEvents1.setData();
				logEvents1.Show();
			}
			finally			
			{								
				this.Cursor = Cursors.Default;
			}
		}

		private void showGenerelSettings()
		{
			hideAllCustomControls();
			generelSettingsCC.setData();
			generelSettingsCC.Show();			
		}

		/// <summary>
		/// The dialog is modal and has no owner, so this call blocks until the user closes it.
		/// </summary>
		private void showResetAlarm()
		{
			ResetAlarmDialog resetAlarmDialogue = new ResetAlarmDialog();
			// WindowState is set to Normal before ShowDialog, so the dialog opens neither
			// minimised nor maximised.
			resetAlarmDialogue.WindowState = FormWindowState.Normal;			
			resetAlarmDialogue.ShowDialog();					
		}

		/// <summary>
		/// The dialog is modal and has no owner; control returns only after it closes.
		/// </summary>
		private void showNewSetpoint() 
		{
			NewSetpointDialog newSetpointDialogue = new NewSetpointDialog();
			// The setpoint dialog gets the same Normal window state before it opens.
			newSetpointDialogue.WindowState = FormWindowState.Normal;			
			newSetpointDialogue.ShowDialog();	
		}

		/// <summary>
		/// These views are also brought to the front after Show, so they sit above any sibling
		/// controls that overlap them.
		/// </summary>
		private void showSectionSiloCC() 
		{
			hideAllCustomControls();
			sectionSiloCC.setData();
			sectionSiloCC.Show();	
			// BringToFront changes the view's z-order among its parent's children after it is
			// visible. Without it, an overlapping sibling could still cover the view.
			sectionSiloCC.BringToFront();
		}

		private void showFeedHopperCC() 
		{
			hideAllCustomControls();
			feedhopperCC.setData();
			feedhopperCC.Show();
			// The feed hopper view is shown through both the menu and the toolbar, and both reach
			// this method.
			feedhopperCC.BringToFront();
		}

		private void showBackgroundRefillParamsCC() 
		{
			hideAllCustomControls();
			backgroundRefillParamsCC.setData();
			backgroundRefillParamsCC.Show();
			backgroundRefillParamsCC.BringToFront();
		}

		private void showActiveDeliveryCC() 
		{
			hideAllCustomControls();
			activeDeliveryCC.setData();
			activeDeliveryCC.Show();
			activeDeliveryCC.BringToFront();
		}

		private void showDeliveryPlantOutletCC() 
		{
			hideAllCustomControls();
			deliveryPlantOutletCC.setData();
			deliveryPlantOutletCC.Show();
			deliveryPlantOutletCC.BringToFront();
		}

		private void showDF_MixSiloCC() 
		{
			hideAllCustomControls();
			df_MixSiloCC.setData();
			df_MixSiloCC.Show();	
			df_MixSiloCC.BringToFront();
		}

		private void showTaringOfFeedhopperCC() 
		{
			hideAllCustomControls();
			taringOfFeedhopperCC.setData();
			taringOfFeedhopperCC.Show();
			taringOfFeedhopperCC.BringToFront();
		}


		private void showV_SystemParametersCC() 
		{
			// Only hideAllCustomControls runs before the load, with nothing extra in between.
			hideAllCustomControls();
			
			v_SystemParametersCC.setData();
			v_SystemParametersCC.Show();
			v_SystemParametersCC.BringToFront();
		}

		private void showV_CombinationCC() 
		{
			hideAllCustomControls();
			v_CombinationCC.setData();
			v_CombinationCC.Show();
			v_CombinationCC.BringToFront();
		}

		private void showV_LevelCC() 
		{
			hideAllCustomControls();
			// The level view gets the same hide, load, show and raise sequence as the other v_
			// views.
			v_LevelCC.setData();
			v_LevelCC.Show();
			v_LevelCC.BringToFront();
		}

		private void showV_AlarmSettingsCC() 
		{
			hideAllCustomControls();
			v_AlarmSettingsCC.setData();
			v_AlarmSettingsCC.Show();
			v_AlarmSettingsCC.BringToFront();

		}

		private void showV_ServiceCC() 
		{
			hideAllCustomControls();
			// The service view is loaded again on every visit because setData runs before Show
			// each time.
			v_ServiceCC.setData();
			v_ServiceCC.Show();
			v_ServiceCC.BringToFront();
		}

		private void showV_TemperatureCurveCC() 
		{
			hideAllCustomControls();
			v_TemperatureCurveCC.setData();
			v_TemperatureCurveCC.Show();
			v_TemperatureCurveCC.BringToFront();
		}

		private void showV_HumidityCurveCC() 
		{
			hideAllCustomControls();
			v_HumidityCurveCC.setData();
			v_HumidityCurveCC.Show();
			v_HumidityCurveCC.BringToFront();
		}

		private void showV_MinimumVentCC() 
		{
			hideAllCustomControls();
			v_MinimumVentCC.setData();
			v_MinimumVentCC.Show();
			v_MinimumVentCC.BringToFront();
		}

		private void showV_SprinklingCC() 
		{
			hideAllCustomControls();
			v_SprinklingCC.setData();
			v_SprinklingCC.Show();
			v_SprinklingCC.BringToFront();
		}

		private void showV_CoolingCC() 
		{
			hideAllCustomControls();
			v_CoolingCC.setData();
			v_CoolingCC.Show();
			v_CoolingCC.BringToFront();
		}

		private void showV_PressureCC() 
		{
			hideAllCustomControls();
			v_PressureCC.setData();
			v_PressureCC.Show();
			v_PressureCC.BringToFront();
		}

		private void showV_ExtraSystemCC() 
		{
			hideAllCustomControls();
			v_ExtraSystemCC.setData();
			v_ExtraSystemCC.Show();
			v_ExtraSystemCC.BringToFront();
		}

		private void showV_ModeSettingsCC() 
		{
			hideAllCustomControls();
			// Only the show method is shown for the mode settings view; it follows the same four
			// steps as the rest.
			v_ModeSettingsCC.setData();
			v_ModeSettingsCC.Show();
			v_ModeSettingsCC.BringToFront();		
		}

		private void showV_AnimalCC() 
		{
			hideAllCustomControls();
			// On a pig plant, toolSections_Click reaches this view only after edits in the old
			// view are cancelled.
			v_AnimalCC.setData();
			v_AnimalCC.Show();
			v_AnimalCC.BringToFront();		
		}

		private void showV_CenterSetupCC() 
		{
			hideAllCustomControls();
			v_CenterSetupCC.setData();
			v_CenterSetupCC.Show();
			v_CenterSetupCC.BringToFront();	
		}
			
		private void showV_HistoryTemperatureCC() 
		{
			hideAllCustomControls();
			v_HistoryTemperatureCC.setData();
			v_HistoryTemperatureCC.Show();
			v_HistoryTemperatureCC.BringToFront();	
		}

		private void showV_HistoryHumidityCC() 
		{
			hideAllCustomControls();
			v_HistoryHumidityCC.setData();
			v_HistoryHumidityCC.Show();
			v_HistoryHumidityCC.BringToFront();	
		}
		
		private void showV_HistoryAlarmEventCC() 
		{
			hideAllCustomControls();
			v_HistoryAlarmEventCC.setData();
			v_HistoryAlarmEventCC.Show();
			v_HistoryAlarmEventCC.BringToFront();	
		}

		private void showV_Climate2zoneCC() 
		{
			hideAllCustomControls();
			// The two-zone climate view is also in getActiveUserControl's list, so leaving it
			// cancels its grid edits.
			v_Climate2zoneCC.setData();
			v_Climate2zoneCC.Show();
			v_Climate2zoneCC.BringToFront();	
		}

		private void showV_CentralExhaustSystemPressureCC()
		{
			hideAllCustomControls();
			// The exhaust pressure menu entry leads here.
			v_CentralExhaustSystemPressureCC.setData();
			v_CentralExhaustSystemPressureCC.Show();
			v_CentralExhaustSystemPressureCC.BringToFront();	
		}

		private void showV_CentralExhaust_RelyCC()
		{
			hideAllCustomControls();
			v_CentralExhaust_RelyCC.setData();
			v_CentralExhaust_RelyCC.Show();
			v_CentralExhaust_RelyCC.BringToFront();	
		}

		private void showV_CentralExhaust_CalibrateAnalogOutCC()
		{
			hideAllCustomControls();
			// This is the central exhaust calibration view, which is separate from
			// v_CalibrateAnalogOutCC below.
			v_CentralExhaust_CalibrateAnalogOutCC.setData();
			v_CentralExhaust_CalibrateAnalogOutCC.Show();
			v_CentralExhaust_CalibrateAnalogOutCC.BringToFront();	
		}

		private void showV_CalibrateAnalogOutCC()
		{
			hideAllCustomControls();
			// The general calibration view is loaded and raised the same way as the exhaust
			// calibration view.
			v_CalibrateAnalogOutCC.setData();
			v_CalibrateAnalogOutCC.Show();
			v_CalibrateAnalogOutCC.BringToFront();	
		}

		/// <summary>
		/// The menu path for the mill silo view cancels edits first and then does the same hide,
		/// load and show as the toolbar path.
		/// </summary>
		private void miMillSilo_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			Control activeUserControl = getActiveUserControl();
			if(activeUserControl != null) 
			{
				cancelAllEditOnGrids(activeUserControl);
			}
			// The mill silo view is hidden, loaded and shown inline here rather than through a
			// show method, so any change to those steps must be made on both mill silo paths.
			hideAllCustomControls();
			millSilo.setData();
			millSilo.Show();
		}

		private void toolPen_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			Control activeUserControl = getActiveUserControl();
			if(activeUserControl != null) 
			{
				cancelAllEditOnGrids(activeUserControl);
			}
			// The pen view opens only after the old view's grid edits are cancelled.
			showPen();
		}
		
		private void toolProgramProcesses_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{	
			Control activeUserControl = getActiveUserControl();
			if(activeUserControl != null) 
			{
				cancelAllEditOnGrids(activeUserControl);
			}
			
			//see if any program process exists
			int showProg = 1;
			// The first entry's key becomes the process shown; 1 is kept when the list is empty.
			// The key is converted with Convert.ToInt32, so a key that is not numeric throws here
			// before any view changes.
			ArrayList alProg = entityHolder.getProgramProcessDef();
			if (alProg.Count > 0)
			{
				// For example, if the first entry's key is 3, process 3 opens. The element must be
				// a DictionaryEntry, or the cast throws.
				showProg = Convert.ToInt32((((DictionaryEntry)alProg[0]).Key));
			}
			showProgrammProcess(showProg);
		}

		private void toolMixes_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			Control activeUserControl = getActiveUserControl();
			if(activeUserControl != null) 
			{
				cancelAllEditOnGrids(activeUserControl);
			}
			// The mixes view always opens with id 0 from this button.
			showMixes(0);
		}

		private void toolComponents_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			Control activeUserControl = getActiveUserControl();
			if(activeUserControl != null) 
			{
				cancelAllEditOnGrids(activeUserControl);
			}
			showComponents();		
		}

		private void toolSections_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			Control activeUserControl = getActiveUserControl();
			if(activeUserControl != null) 
			{
				cancelAllEditOnGrids(activeUserControl);
			}
			// On a pig plant the sections button opens the animal view instead of the section
			// view, and the early return skips showSections entirely.
			if (coh.Plant_type == PLANT_TYPE.PIGS)
			{
				showV_AnimalCC();
				return;
			}
			// Only plants that are not pig plants reach this call.
			showSections(0);		
		}

		private void toolCurves_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			Control activeUserControl = getActiveUserControl();
			if(activeUserControl != null) 
			{
				cancelAllEditOnGrids(activeUserControl);
			}
			// The curves view opens with id 0 after the edit cancel.
			showCurves(0);		
		}

		private void toolPipeCircuits_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			Control activeUserControl = getActiveUserControl();
			if(activeUserControl != null) 
			{
				cancelAllEditOnGrids(activeUserControl);
			}
			// The pipe view opens after edits in the outgoing view are cancelled.
			showPipe();
		}

		/// <summary>
		/// This handler opens the same pipe view as the pipe circuits button.
		/// </summary>
		private void toolAugerRedler_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			Control activeUserControl = getActiveUserControl();
			if(activeUserControl != null) 
			{
				cancelAllEditOnGrids(activeUserControl);
			}
			showPipe();			
		}

		private void toolSetSetPoint_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			Control activeUserControl = getActiveUserControl();
			if(activeUserControl != null) 
			{
				cancelAllEditOnGrids(activeUserControl);
			}
			// No view is hidden on this path, so the current view stays on screen behind the modal
			// setpoint dialog, with its grid edits already cancelled.
			showNewSetpoint();		
		}

		private void toolCancelSetPoint_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			Control activeUserControl = getActiveUserControl();
			if(activeUserControl != null) 
			{
				cancelAllEditOnGrids(activeUserControl);
			}

			// On a pig plant this button opens the alarm dialog, modal and owned by this form, in
			// place of the reset-alarm dialog.
			if (coh.Plant_type == PLANT_TYPE.PIGS)
			{					
				V_AlarmsDialog v_Alarms = new V_AlarmsDialog();
				// Passing this form as the owner keeps the alarm dialog tied to the main window
				// while it is open.
				v_Alarms.ShowDialog(this);
				// The return keeps the reset-alarm dialog from opening as well on a pig plant.
				return;
			}

			// Other plant types get the reset-alarm dialog, which, like the setpoint dialog,
			// leaves the current view in place.
			showResetAlarm();				
		}

		private void toolEvents_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			Control activeUserControl = getActiveUserControl();
			if(activeUserControl != null) 
			{
				cancelAllEditOnGrids(activeUserControl);
			}
			// Cancelling edits before showEvents means the wait cursor appears only after the old
			// view's grid edits are gone.
			showEvents();
		}

		private void toolManuelOperaion_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{	
			Control activeUserControl = getActiveUserControl();
			if(activeUserControl != null) 
			{
				cancelAllEditOnGrids(activeUserControl);
			}
			// The manual operation button cancels edits in the old view and then calls
			// showManualoperation.
			showManualoperation();				
		}

		private void toolContentsOfTank_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{	
			Control activeUserControl = getActiveUserControl();
			if(activeUserControl != null) 
			{
				cancelAllEditOnGrids(activeUserControl);
			}
			// The contents-of-tank view opens through showContentsOfTank after the cancel.
			showContentsOfTank();
		}

		private void toolOrders_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			Control activeUserControl = getActiveUserControl();
			if(activeUserControl != null) 
			{
				cancelAllEditOnGrids(activeUserControl);
			}
			// The orders view is reloaded on each click because showOrders calls setData before
			// Show.
			showOrders();
		}

		private void toolTimes_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			Control activeUserControl = getActiveUserControl();
			if(activeUserControl != null) 
			{
				cancelAllEditOnGrids(activeUserControl);
			}
			// The times button opens the program-times log view.
			showProgramTimes();		
		}

		private void toolSilo_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{			
			Control activeUserControl = getActiveUserControl();
			if(activeUserControl != null) 
			{
				cancelAllEditOnGrids(activeUserControl);
			}
			// The silo view is reloaded on each visit, with edits in the previous view cancelled
			// first.
			showSilo();
		}

		private void toolContainerBatch_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{					
			Control activeUserControl = getActiveUserControl();
			if(activeUserControl != null) 
			{
				cancelAllEditOnGrids(activeUserControl);
			}
			// The container batch button follows the standard cancel-then-switch steps.
			showContainerBatch();	
		}

		private void toolMPOutlet_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{		
			Control activeUserControl = getActiveUserControl();
			if(activeUserControl != null) 
			{
				cancelAllEditOnGrids(activeUserControl);
			}
			// The outlet view opens through showMP_Outlet.
			showMP_Outlet();
		}

		private void toolControlpanel_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{		
			Control activeUserControl = getActiveUserControl();
			if(activeUserControl != null) 
			{
				cancelAllEditOnGrids(activeUserControl);
			}
			// The control panel button opens the scales view.
			showScales();
		}

		/// <summary>
		/// The arrow buttons switch nothing here directly and do not cancel grid edits before
		/// handing off.
		/// </summary>
		private void toolRightArrow_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{	
			// Any view switching and edit handling is left to rightArrowClicked.
			rightArrowClicked();
		}

		private void toolLeftArrow_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			// The left arrow hands off to leftArrowClicked in the same way.
			leftArrowClicked();
		}

		/// <summary>
		/// Going back to the overview asks for confirmation first. Nothing changes when the user
		/// answers anything other than Yes. Grid edits are not cancelled here; the logout work runs
		/// before the overview is shown.
		/// </summary>
		private void toolFarmOverview_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			// The prompt is looked up in the current user's language, so coh.getUser must return a
			// user at this point.
			string closeWindowText = coh.getConstText(CLIENT_LANGUAGE.CLOSE_WORK_WINDOW, coh.getUser().Language);
			
			SimpleYesNoDialog d = new SimpleYesNoDialog(closeWindowText, "");
			d.HelpName = "Gårdoversigt.htm";
			// The confirmation has no owner and blocks until the user answers.
			DialogResult result = d.ShowDialog();
			if( result == DialogResult.Yes )
			{
				// Logout work runs before the overview appears, so the overview never shows while
				// the session is still active.
				doLogoutWork( false );
				// The overview appears only after the logout work has returned, and it is reached
				// only through the Yes branch.
				showFarmOverviewCC();
			}
		}

		private void toolDF_MixSilo_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			Control activeUserControl = getActiveUserControl();
			if(activeUserControl != null) 
			{
				cancelAllEditOnGrids(activeUserControl);
			}
			// The toolbar's DF mix silo button goes through the same steps as miDF_MixSilo_Click.
			showDF_MixSiloCC();
		}

		private void toolFeedhopper_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			Control activeUserControl = getActiveUserControl();
			if(activeUserControl != null) 
			{
				cancelAllEditOnGrids(activeUserControl);
			}
			// The feed hopper toolbar button matches miFeedhopper_Click step for step.
			showFeedHopperCC();
		}

		private void toolSectionSilo_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			Control activeUserControl = getActiveUserControl();
			if(activeUserControl != null) 
			{
				cancelAllEditOnGrids(activeUserControl);
			}
			// The section silo view is opened only from this toolbar button, through
			// showSectionSiloCC.
			showSectionSiloCC();
		}

	}
}
