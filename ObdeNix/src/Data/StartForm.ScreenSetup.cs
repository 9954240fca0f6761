/*
 * Rebuilds the child collection of pnlPlantOverview so that a large set of screen controls sits in
 * front of the overview's own labels, sub-panels, grid and picture. It first detaches the overview
 * controls placed by the designer. It then creates one instance of each screen control, adds each
 * one to the panel and docks it to fill the panel. Finally it re-attaches the detached controls,
 * with the picture box added last. In WinForms, a child added later sits further back in z-order,
 * so this sequence puts the screens at the front, the labels and sub-panels in the middle, and the
 * picture at the very back. The method ends by calling hideAllCustomControls once every screen
 * field has been assigned and attached.
 */
namespace Lanrarex.Ixvario.UI.Data
{
	public partial class StartForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Works in four ordered passes: remove, create, add and dock, then re-add. Only the order
		/// of the Add calls decides the final stacking; the order of removals and creations does
		/// not. Each call assigns fresh instances to the screen fields. Nothing here removes
		/// instances left over from an earlier call, so those would stay in the panel's collection.
		/// </summary>
		private void setupCustomControls()
		{
			// The first pass detaches the overview labels. ControlCollection.Remove ignores a
			// control that is not currently a child, so an entry here is harmless even if the
			// control has already been moved elsewhere. Removing a control and appending it again
			// later moves it to the end of the collection. That places it behind the screens,
			// which are added in between.
			pnlPlantOverview.Controls.Remove(this.lblPrimaryActual_value);
			pnlPlantOverview.Controls.Remove(this.lblPrimarySetpoint_value);
			pnlPlantOverview.Controls.Remove(this.lblPrimaryStock_value);
			pnlPlantOverview.Controls.Remove(this.lblPrimaryNo_value);
			pnlPlantOverview.Controls.Remove(this.lblIntaketank_ScaleNo_value);
			pnlPlantOverview.Controls.Remove(this.lblIntaketankActual_value);
			pnlPlantOverview.Controls.Remove(this.lblIntaketankActual);
			pnlPlantOverview.Controls.Remove(this.lblIntaketank_ScaleNo);
			pnlPlantOverview.Controls.Remove(this.lblPrimaryActual);
			pnlPlantOverview.Controls.Remove(this.lblPrimarySetpoint);
			pnlPlantOverview.Controls.Remove(this.lblPrimaryStock);
			pnlPlantOverview.Controls.Remove(this.lblPrimaryNo);
			pnlPlantOverview.Controls.Remove(this.lblINTAKETANK);
			pnlPlantOverview.Controls.Remove(this.lblPRIMARY_COMPONENT);
			pnlPlantOverview.Controls.Remove(this.lblTroughActual_value);
			pnlPlantOverview.Controls.Remove(this.lblAlternativeActual_value);
			pnlPlantOverview.Controls.Remove(this.lblAlternativeSetpoint_value);
			pnlPlantOverview.Controls.Remove(this.lblAlternativeStock_value);
			pnlPlantOverview.Controls.Remove(this.lblAlternativeNo_value);
			pnlPlantOverview.Controls.Remove(this.lblTroughSetpoint_value);
			pnlPlantOverview.Controls.Remove(this.lblTroughPenNo_value);
			pnlPlantOverview.Controls.Remove(this.lblTroughSektionNo_value);
			pnlPlantOverview.Controls.Remove(this.lblTroughSetpointDual);
			pnlPlantOverview.Controls.Remove(this.lblTroughSetpointDual_value);
			pnlPlantOverview.Controls.Remove(this.lblTroughActualDual);
			pnlPlantOverview.Controls.Remove(this.lblTroughActualDual_value);
			pnlPlantOverview.Controls.Remove(this.lblMixActual_value);
			pnlPlantOverview.Controls.Remove(this.lbl_LM_Scale_value);
			pnlPlantOverview.Controls.Remove(this.lbl_LM_Tank_value);
			pnlPlantOverview.Controls.Remove(this.lblMix_value);
			pnlPlantOverview.Controls.Remove(this.lblSatellittank_ScaleNo_value);
			pnlPlantOverview.Controls.Remove(this.lblMixName);
			pnlPlantOverview.Controls.Remove(this.lblMixActual);
			pnlPlantOverview.Controls.Remove(this.lblScaleNoOnPlantOverview);
			pnlPlantOverview.Controls.Remove(this.lblMix);
			pnlPlantOverview.Controls.Remove(this.lblFeedDistribuationRate_value);
			pnlPlantOverview.Controls.Remove(this.lblSatellittankActual_value);
			pnlPlantOverview.Controls.Remove(this.lblTroughActual);
			pnlPlantOverview.Controls.Remove(this.lblTroughSetpoint);
			pnlPlantOverview.Controls.Remove(this.lblTroughPenNo);
			pnlPlantOverview.Controls.Remove(this.lblTroughSektionNo);
			pnlPlantOverview.Controls.Remove(this.lblSatellittankActual);
			pnlPlantOverview.Controls.Remove(this.lblSatellittank_ScaleNo);
			pnlPlantOverview.Controls.Remove(this.lblAlternativeActual);
			pnlPlantOverview.Controls.Remove(this.lblAlternativeSetpoint);
			pnlPlantOverview.Controls.Remove(this.lblAlternativeStock);
			pnlPlantOverview.Controls.Remove(this.lblAlternativeNo);
			pnlPlantOverview.Controls.Remove(this.lblFeedDistribuationRate);
			pnlPlantOverview.Controls.Remove(this.lblSATELLITTANK);
			pnlPlantOverview.Controls.Remove(this.lblALTERNATIVE_COMPONENT);
			pnlPlantOverview.Controls.Remove(this.lblMixActualLM_scale);
			pnlPlantOverview.Controls.Remove(this.lblMixActualLM_tank);
			pnlPlantOverview.Controls.Remove(this.lblSatTankPCID_value);
			pnlPlantOverview.Controls.Remove(this.lblSatTankPCID);
			pnlPlantOverview.Controls.Remove(this.lblIntakeTankPCID_value);
			pnlPlantOverview.Controls.Remove(this.lblIntakeTankPCID);
			pnlPlantOverview.Controls.Remove(this.lblFeedDistribuationRateDual);
			pnlPlantOverview.Controls.Remove(this.lblFeedDistribuationRateDual_value);
			// The six plant sub-panels are detached along with the labels. They are re-added near
			// the end, so they too land behind every screen control.
			pnlPlantOverview.Controls.Remove(this.pnlPlant1Feedhopper);
			pnlPlantOverview.Controls.Remove(this.pnlPlant1Receiver);
			pnlPlantOverview.Controls.Remove(this.pnlPlant1ReturnOutlet);
			pnlPlantOverview.Controls.Remove(this.pnlPlant2Feedhopper);
			pnlPlantOverview.Controls.Remove(this.pnlPlant2Receiver);
			pnlPlantOverview.Controls.Remove(this.pnlPlant2ReturnOutlet);
			// The DF scale caption and value pair, and the ventilation grid, get the same
			// treatment. They return in the group re-added after all labels.
			pnlPlantOverview.Controls.Remove(this.lblDFScaleActual);
			pnlPlantOverview.Controls.Remove(this.lblDFScaleActual_Value);
			pnlPlantOverview.Controls.Remove(this.gridVentilation);

            // This second label group is detached here and re-added as one block straight after
            // the first label group. It therefore keeps the same relative place in the stacking.
            pnlPlantOverview.Controls.Remove(this.lblFaerdigvaresiloNo);
            pnlPlantOverview.Controls.Remove(this.lblFaerdigvareMixNo);
            pnlPlantOverview.Controls.Remove(this.lblFaerdigvareTimeLeft);
            pnlPlantOverview.Controls.Remove(this.lblTransferFromBufferSilo);
            pnlPlantOverview.Controls.Remove(this.lblFaerdigvareMixNo_value);
            pnlPlantOverview.Controls.Remove(this.lblFaerdigvareTimeLeft_value);
            pnlPlantOverview.Controls.Remove(this.lblHorisontalBlanderMixNo);
            pnlPlantOverview.Controls.Remove(this.lblHorisontalBlanderActualWeight);
            pnlPlantOverview.Controls.Remove(this.lblForbeholderMixNo);
            pnlPlantOverview.Controls.Remove(this.lblForbeholderActualWeight);
            pnlPlantOverview.Controls.Remove(this.lblHorisontalBlanderMixNo_value);
            pnlPlantOverview.Controls.Remove(this.lblHorisontalBlanderActualWeight_value);
            pnlPlantOverview.Controls.Remove(this.lblForbeholderMixNo_value);
            pnlPlantOverview.Controls.Remove(this.lblForbeholderActualWeight_value);

            // This is the same field that is re-added with the explicit this qualifier further
            // down. It is detached so that it also ends up behind the screens.
            pnlPlantOverview.Controls.Remove(cbMPViewDelivery);
            // The picture box is detached here and re-added as the very last child. That makes it
            // the rearmost control, so every label, sub-panel, grid and the checkbox draw over it.
            pnlPlantOverview.Controls.Remove(this.pictureBoxPlantOverview);

            // Every screen control is created here, before any is attached. Creation order has no
            // effect on layout, because only the later Add sequence fixes each screen's position
            // in the panel.
            this.sectionCC1 = new SectionCC();
            this.penCC1 = new PenCC();
            // The grid style is set right after construction and reaches through grid1 to
            // gridControl1. It therefore relies on the PenCC constructor having built both
            // members. A null at either step would throw here, before any screen is attached.
            // Office2010 is the Xceed grid's visual theme.
            this.penCC1.grid1.gridControl1.UIStyle = Xceed.UI.UIStyle.Office2010;
            this.pipesCC1 = new PipesCC();
            this.componentCC1 = new ComponentCC();
            this.siloCC1 = new SiloCC();
            this.mixesCC1 = new MixesCC();
            this.curvesCC1 = new CurvesCC();
            this.logProgramProcess1 = new LogProgramProcess();
            this.scalesCC1 = new ScalesCC();
            this.scaleContentsCC1 = new ScaleContentsCC();
            this.logEvents1 = new LogEvents();
            this.logOrders1 = new LogOrders();
            this.referencesCC1 = new ReferencesCC();
            this.clockCC1 = new ClockCC();
            this.userDataCC1 = new Function.UserDataCC();
            this.userDataSettingsCC1 = new Function.UserDataSettingsCC();
            this.plantSetupCC1 = new Function.PlantSetupCC();
            this.taringOfScaleCC1 = new Function.TaringOfScaleCC();
            this.backupCC1 = new Function.BackupCC();
            this.inputOutputCC1 = new Function.InputOutputCC();
            this.programProcessesCC1 = new ProgramProcessesCC();
            this.feedingValveCC = new Function.FeedingValveCC();
            this.manuelCC = new ManuelCC();
            this.generelSettingsCC = new Function.GenerelSettingsCC();
            this.containerBatchCC = new LM_ContainerBatchCC();
            this.componentPerSectionCC = new ComponentPerSectionCC();
            this.farmOverviewCC1 = new FarmOverviewCC();
            // programLineOverview is created here but added between referencesCC1 and clockCC1.
            // Its stacking slot comes from that Add position, not from where it is created.
            this.programLineOverview = new ProgramLineOverview();
            this.taringOfSectionCC = new Function.TaringOfSectionCC();
            this.taskScheduleCC = new Function.TaskScheduleCC();
            this.expectConsumptionOfCompCC = new ExpectConsumptionOfCompCC();
            this.expectConsumptionOfMixCC = new ExpectConsumptionOfMixCC();
            this.expectCriticalStockOfCompCC = new ExpectCriticalStockOfCompCC();
            this.expectCriticalStockOfMixCC = new ExpectCriticalStockOfMixCC();
            // The mill silo and mill outlet screens are created here and later added as a pair,
            // directly after the expected-stock screens.
            this.millSilo = new Mill_Silo();
            this.mpOutlet = new Mill_OutletCC();
            this.sectionSiloCC = new SectionSiloCC();
            this.feedhopperCC = new FeedhopperCC();
            this.backgroundRefillParamsCC = new BackgroundRefillParamsCC();
            this.activeDeliveryCC = new ActiveDeliveryCC();
            this.deliveryPlantOutletCC = new DeliveryPlantOutletCC();
            this.df_MixSiloCC = new DF_MixSiloCC();

            // The feed hopper taring screen is created on its own here. It is added after the
            // delivery screens and before the v_ group.
            this.taringOfFeedhopperCC = new Function.TaringOfFeedhopperCC();

            // The v_ group mixes Function-qualified and unqualified type names. The qualifier only
            // selects the namespace, and each screen is created, added and docked exactly like the
            // others.
            this.v_IOCC = new Function.V_IOCC();
            this.v_SystemParametersCC = new Function.V_SystemParametersCC();
            this.v_CombinationCC = new Function.V_CombinationCC();
            this.v_LevelCC = new Function.V_LevelCC();
            this.v_AlarmSettingsCC = new Function.V_AlarmSettingsCC();
            this.v_ServiceCC = new Function.V_ServiceCC();
            this.v_TemperatureCurveCC = new V_TemperatureCurveCC();
            this.v_HumidityCurveCC = new V_HumidityCurveCC();
            this.v_MinimumVentCC = new V_MinimumVentCC();
            this.v_SprinklingCC = new V_SprinklingCC();
            this.v_CoolingCC = new V_CoolingCC();
            this.v_PressureCC = new V_PressureCC();
            this.v_ExtraSystemCC = new V_ExtraSystemCC();
            this.v_AnimalCC = new V_AnimalCC();
            this.v_CenterSetupCC = new Function.V_CenterSetupCC();
            this.v_HistoryTemperatureCC = new V_HistoryTemperatureCC();
            this.v_HistoryHumidityCC = new V_HistoryHumidityCC();
            this.v_HistoryAlarmEventCC = new V_HistoryAlarmEventCC();
            this.v_ModeSettingsCC = new V_ModeSettingsCC();
            this.v_Climate2zoneCC = new V_Climate2zoneCC();

            // The central exhaust screens come after the climate zone screen, and that same order
            // is kept in the Add and Dock passes below.
            this.v_CentralExhaustSystemPressureCC = new V_CentralExhaustSystemPressureCC();
            this.v_CentralExhaust_RelyCC = new Function.V_CentralExhaust_RelyCC();

            // These two analog output calibration screens are the last to be created. They are
            // also the last screens added, so they are the rearmost of all screens.
            this.v_CalibrateAnalogOutCC = new Function.V_CalibrateAnalogOutCC();
            this.v_CentralExhaust_CalibrateAnalogOutCC = new Function.V_CentralExhaust_CalibrateAnalogOutCC();


            // The second pass appends each screen to the panel. Because later additions sit
            // further back, sectionCC1 ends up front-most among the screens. If two screens were
            // visible at once, the one added earlier would cover the other. All screens must be
            // added before the overview controls return; otherwise those controls would stack in
            // front of them.
            pnlPlantOverview.Controls.Add(this.sectionCC1);
            pnlPlantOverview.Controls.Add(this.penCC1);
            pnlPlantOverview.Controls.Add(this.pipesCC1);
            pnlPlantOverview.Controls.Add(this.componentCC1);
            pnlPlantOverview.Controls.Add(this.siloCC1);
            pnlPlantOverview.Controls.Add(this.mixesCC1);
            pnlPlantOverview.Controls.Add(this.curvesCC1);
            pnlPlantOverview.Controls.Add(this.logProgramProcess1);
            pnlPlantOverview.Controls.Add(this.scalesCC1);
            pnlPlantOverview.Controls.Add(this.scaleContentsCC1);
            pnlPlantOverview.Controls.Add(this.logEvents1);
            pnlPlantOverview.Controls.Add(this.logOrders1);
            pnlPlantOverview.Controls.Add(this.referencesCC1);
            // programLineOverview is placed here, between referencesCC1 and clockCC1. This decides
            // its z-order relative to those two neighbours.
            pnlPlantOverview.Controls.Add(this.programLineOverview);
            pnlPlantOverview.Controls.Add(this.clockCC1);
            pnlPlantOverview.Controls.Add(this.userDataCC1);
            pnlPlantOverview.Controls.Add(this.userDataSettingsCC1);
            pnlPlantOverview.Controls.Add(this.plantSetupCC1);
            pnlPlantOverview.Controls.Add(this.taringOfScaleCC1);
            pnlPlantOverview.Controls.Add(this.backupCC1);
            pnlPlantOverview.Controls.Add(this.inputOutputCC1);
            pnlPlantOverview.Controls.Add(this.programProcessesCC1);
            pnlPlantOverview.Controls.Add(this.feedingValveCC);
            pnlPlantOverview.Controls.Add(this.manuelCC);
            pnlPlantOverview.Controls.Add(this.generelSettingsCC);
            pnlPlantOverview.Controls.Add(this.containerBatchCC);
            pnlPlantOverview.Controls.Add(this.componentPerSectionCC);
            pnlPlantOverview.Controls.Add(this.taringOfSectionCC);
            pnlPlantOverview.Controls.Add(this.taskScheduleCC);
            pnlPlantOverview.Controls.Add(this.expectConsumptionOfCompCC);
            pnlPlantOverview.Controls.Add(this.expectConsumptionOfMixCC);
            pnlPlantOverview.Controls.Add(this.expectCriticalStockOfCompCC);
            pnlPlantOverview.Controls.Add(this.expectCriticalStockOfMixCC);

            // The mill screens are appended after the four expected-stock screens, so they sit
            // behind them.
            pnlPlantOverview.Controls.Add(this.millSilo);
            pnlPlantOverview.Controls.Add(this.mpOutlet);

            // farmOverviewCC1 was created earlier but is added only here. It sits behind every
            // screen appended above it.
            pnlPlantOverview.Controls.Add(this.farmOverviewCC1);
            pnlPlantOverview.Controls.Add(this.sectionSiloCC);
            pnlPlantOverview.Controls.Add(this.feedhopperCC);

            // The delivery screens and the DF mix silo screen follow the feed hopper screen in the
            // stacking.
            pnlPlantOverview.Controls.Add(this.backgroundRefillParamsCC);
            pnlPlantOverview.Controls.Add(this.activeDeliveryCC);
            pnlPlantOverview.Controls.Add(this.deliveryPlantOutletCC);
            pnlPlantOverview.Controls.Add(this.df_MixSiloCC);

            // The feed hopper taring screen is appended just before the v_ group. That keeps it in
            // front of all v_ screens.
            pnlPlantOverview.Controls.Add(this.taringOfFeedhopperCC);

            // The v_ screens are appended after all plant and feeding screens, so every v_ screen
            // sits behind those.
            pnlPlantOverview.Controls.Add(this.v_IOCC);
            pnlPlantOverview.Controls.Add(this.v_SystemParametersCC);
            pnlPlantOverview.Controls.Add(this.v_CombinationCC);
            pnlPlantOverview.Controls.Add(this.v_LevelCC);
            pnlPlantOverview.Controls.Add(this.v_AlarmSettingsCC);
            pnlPlantOverview.Controls.Add(this.v_ServiceCC);
            pnlPlantOverview.Controls.Add(this.v_TemperatureCurveCC);
            pnlPlantOverview.Controls.Add(this.v_HumidityCurveCC);
            pnlPlantOverview.Controls.Add(this.v_MinimumVentCC);
            pnlPlantOverview.Controls.Add(this.v_SprinklingCC);
            pnlPlantOverview.Controls.Add(this.v_CoolingCC);
            pnlPlantOverview.Controls.Add(this.v_PressureCC);
            pnlPlantOverview.Controls.Add(this.v_ExtraSystemCC);
            pnlPlantOverview.Controls.Add(this.v_AnimalCC);
            pnlPlantOverview.Controls.Add(this.v_CenterSetupCC);
            pnlPlantOverview.Controls.Add(this.v_HistoryTemperatureCC);
            pnlPlantOverview.Controls.Add(this.v_HistoryHumidityCC);
            pnlPlantOverview.Controls.Add(this.v_HistoryAlarmEventCC);
            pnlPlantOverview.Controls.Add(this.v_ModeSettingsCC);
            pnlPlantOverview.Controls.Add(this.v_Climate2zoneCC);

            // The central exhaust pair follows the climate zone screen, in the same order in which
            // they were created.
            pnlPlantOverview.Controls.Add(this.v_CentralExhaustSystemPressureCC);
            pnlPlantOverview.Controls.Add(this.v_CentralExhaust_RelyCC);

            // These two are appended last among the screens, so they are the rearmost screens but
            // still in front of the overview controls added afterwards.
            pnlPlantOverview.Controls.Add(this.v_CalibrateAnalogOutCC);
            pnlPlantOverview.Controls.Add(this.v_CentralExhaust_CalibrateAnalogOutCC);

            // The third pass docks each screen to Fill once it is a child. Every Fill-docked
            // sibling takes the panel's whole remaining client area, so all screens share the same
            // bounds and overlap exactly. The overview labels keep their designer position,
            // because their Dock is not touched here.
            this.sectionCC1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.penCC1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pipesCC1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.componentCC1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.siloCC1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mixesCC1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.curvesCC1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.logProgramProcess1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scalesCC1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scaleContentsCC1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.logEvents1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.logOrders1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.referencesCC1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clockCC1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.userDataCC1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.userDataSettingsCC1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plantSetupCC1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.taringOfScaleCC1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.backupCC1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inputOutputCC1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.programProcessesCC1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.feedingValveCC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.manuelCC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.generelSettingsCC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.containerBatchCC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.componentPerSectionCC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.farmOverviewCC1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.programLineOverview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.taringOfSectionCC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.taskScheduleCC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.expectConsumptionOfCompCC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.expectConsumptionOfMixCC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.expectCriticalStockOfCompCC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.expectCriticalStockOfMixCC.Dock = System.Windows.Forms.DockStyle.Fill;

            // The mill screens fill the panel like every other screen, so whichever one is shown
            // covers the overview area completely.
            this.millSilo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mpOutlet.Dock = System.Windows.Forms.DockStyle.Fill;

            this.sectionSiloCC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.feedhopperCC.Dock = System.Windows.Forms.DockStyle.Fill;

            this.backgroundRefillParamsCC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.activeDeliveryCC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.deliveryPlantOutletCC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.df_MixSiloCC.Dock = System.Windows.Forms.DockStyle.Fill;

            // Without Fill, this screen would keep its designed size and leave the overview partly
            // exposed around it when shown.
            this.taringOfFeedhopperCC.Dock = System.Windows.Forms.DockStyle.Fill;

            // Each v_ screen is docked in the same order it was added. Dock order has no effect
            // here, because every one of them uses Fill.
            this.v_IOCC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.v_SystemParametersCC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.v_CombinationCC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.v_LevelCC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.v_AlarmSettingsCC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.v_ServiceCC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.v_TemperatureCurveCC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.v_HumidityCurveCC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.v_MinimumVentCC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.v_SprinklingCC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.v_CoolingCC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.v_PressureCC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.v_ExtraSystemCC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.v_AnimalCC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.v_CenterSetupCC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.v_HistoryTemperatureCC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.v_HistoryHumidityCC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.v_HistoryAlarmEventCC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.v_ModeSettingsCC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.v_Climate2zoneCC.Dock = System.Windows.Forms.DockStyle.Fill;

            this.v_CentralExhaustSystemPressureCC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.v_CentralExhaust_RelyCC.Dock = System.Windows.Forms.DockStyle.Fill;

            // A new screen needs all three steps: create it, add it before the label re-add pass,
            // and dock it to Fill. If it is added after that pass, it would sit behind the labels.
            // If it skips Fill, it would keep its designed size.
            this.v_CalibrateAnalogOutCC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.v_CentralExhaust_CalibrateAnalogOutCC.Dock = System.Windows.Forms.DockStyle.Fill;

            // The fourth pass appends the overview labels again, now behind every screen. The
            // order within this pass sets their z-order among themselves, which matters only where
            // labels overlap.
            pnlPlantOverview.Controls.Add(this.lblPrimaryActual_value);
            pnlPlantOverview.Controls.Add(this.lblPrimarySetpoint_value);
            pnlPlantOverview.Controls.Add(this.lblPrimaryStock_value);
            pnlPlantOverview.Controls.Add(this.lblPrimaryNo_value);
            pnlPlantOverview.Controls.Add(this.lblIntaketank_ScaleNo_value);
            pnlPlantOverview.Controls.Add(this.lblIntaketankActual_value);
            pnlPlantOverview.Controls.Add(this.lblIntaketankActual);
            pnlPlantOverview.Controls.Add(this.lblIntaketank_ScaleNo);
            pnlPlantOverview.Controls.Add(this.lblPrimaryActual);
            pnlPlantOverview.Controls.Add(this.lblPrimarySetpoint);
            pnlPlantOverview.Controls.Add(this.lblPrimaryStock);
            pnlPlantOverview.Controls.Add(this.lblPrimaryNo);
            pnlPlantOverview.Controls.Add(this.lblINTAKETANK);
            pnlPlantOverview.Controls.Add(this.lblPRIMARY_COMPONENT);
            pnlPlantOverview.Controls.Add(this.lblTroughActual_value);
            pnlPlantOverview.Controls.Add(this.lblAlternativeActual_value);
            pnlPlantOverview.Controls.Add(this.lblAlternativeSetpoint_value);
            pnlPlantOverview.Controls.Add(this.lblAlternativeStock_value);
            pnlPlantOverview.Controls.Add(this.lblAlternativeNo_value);
            pnlPlantOverview.Controls.Add(this.lblTroughSetpoint_value);
            pnlPlantOverview.Controls.Add(this.lblTroughPenNo_value);
            pnlPlantOverview.Controls.Add(this.lblTroughSektionNo_value);
            pnlPlantOverview.Controls.Add(this.lblTroughSetpointDual);
            pnlPlantOverview.Controls.Add(this.lblTroughSetpointDual_value);
            pnlPlantOverview.Controls.Add(this.lblTroughActualDual);
            pnlPlantOverview.Controls.Add(this.lblTroughActualDual_value);
            pnlPlantOverview.Controls.Add(this.lblMixActual_value);
            // The LM tank and LM scale value labels are re-added in the reverse of their removal
            // order. Only this re-add order counts for how they stack against each other.
            pnlPlantOverview.Controls.Add(this.lbl_LM_Tank_value);
            pnlPlantOverview.Controls.Add(this.lbl_LM_Scale_value);
            pnlPlantOverview.Controls.Add(this.lblMix_value);
            pnlPlantOverview.Controls.Add(this.lblSatellittank_ScaleNo_value);
            pnlPlantOverview.Controls.Add(this.lblMixName);
            pnlPlantOverview.Controls.Add(this.lblMixActual);
            pnlPlantOverview.Controls.Add(this.lblScaleNoOnPlantOverview);
            pnlPlantOverview.Controls.Add(this.lblMix);
            pnlPlantOverview.Controls.Add(this.lblFeedDistribuationRate_value);
            pnlPlantOverview.Controls.Add(this.lblSatellittankActual_value);
            pnlPlantOverview.Controls.Add(this.lblTroughActual);
            pnlPlantOverview.Controls.Add(this.lblTroughSetpoint);
            pnlPlantOverview.Controls.Add(this.lblTroughPenNo);
            pnlPlantOverview.Controls.Add(this.lblTroughSektionNo);
            pnlPlantOverview.Controls.Add(this.lblSatellittankActual);
            pnlPlantOverview.Controls.Add(this.lblSatellittank_ScaleNo);
            pnlPlantOverview.Controls.Add(this.lblAlternativeActual);
            pnlPlantOverview.Controls.Add(this.lblAlternativeSetpoint);
            pnlPlantOverview.Controls.Add(this.lblAlternativeStock);
            pnlPlantOverview.Controls.Add(this.lblAlternativeNo);
            pnlPlantOverview.Controls.Add(this.lblFeedDistribuationRate);
            pnlPlantOverview.Controls.Add(this.lblSATELLITTANK);
            pnlPlantOverview.Controls.Add(this.lblALTERNATIVE_COMPONENT);
            pnlPlantOverview.Controls.Add(this.lblMixActualLM_scale);
            pnlPlantOverview.Controls.Add(this.lblMixActualLM_tank);
            // Each PCID caption is re-added before its value label, the reverse of the removal
            // order. Where a caption overlaps its value, the caption is drawn in front.
            pnlPlantOverview.Controls.Add(this.lblIntakeTankPCID);
            pnlPlantOverview.Controls.Add(this.lblIntakeTankPCID_value);
            pnlPlantOverview.Controls.Add(this.lblSatTankPCID);
            pnlPlantOverview.Controls.Add(this.lblSatTankPCID_value);
            pnlPlantOverview.Controls.Add(this.lblFeedDistribuationRateDual);
            pnlPlantOverview.Controls.Add(this.lblFeedDistribuationRateDual_value);

            // The second label group follows the first, so every label in it sits behind the
            // labels re-added above.
            pnlPlantOverview.Controls.Add(this.lblFaerdigvaresiloNo);
            pnlPlantOverview.Controls.Add(this.lblFaerdigvareMixNo);
            pnlPlantOverview.Controls.Add(this.lblFaerdigvareTimeLeft);
            pnlPlantOverview.Controls.Add(this.lblTransferFromBufferSilo);
            pnlPlantOverview.Controls.Add(this.lblFaerdigvareMixNo_value);
            pnlPlantOverview.Controls.Add(this.lblFaerdigvareTimeLeft_value);
            pnlPlantOverview.Controls.Add(this.lblHorisontalBlanderMixNo);
            pnlPlantOverview.Controls.Add(this.lblHorisontalBlanderActualWeight);
            pnlPlantOverview.Controls.Add(this.lblForbeholderMixNo);
            pnlPlantOverview.Controls.Add(this.lblForbeholderActualWeight);
            pnlPlantOverview.Controls.Add(this.lblHorisontalBlanderMixNo_value);
            pnlPlantOverview.Controls.Add(this.lblHorisontalBlanderActualWeight_value);
            pnlPlantOverview.Controls.Add(this.lblForbeholderMixNo_value);
            pnlPlantOverview.Controls.Add(this.lblForbeholderActualWeight_value);
            
            // The checkbox, the plant sub-panels, the DF scale pair and the ventilation grid are
            // appended after all labels. Where any of them overlaps a label, the label is drawn in
            // front.
            pnlPlantOverview.Controls.Add(this.cbMPViewDelivery);
            pnlPlantOverview.Controls.Add(this.pnlPlant1Feedhopper);
            pnlPlantOverview.Controls.Add(this.pnlPlant1Receiver);
            pnlPlantOverview.Controls.Add(this.pnlPlant1ReturnOutlet);
            pnlPlantOverview.Controls.Add(this.pnlPlant2Feedhopper);
            pnlPlantOverview.Controls.Add(this.pnlPlant2Receiver);
            pnlPlantOverview.Controls.Add(this.pnlPlant2ReturnOutlet);
            pnlPlantOverview.Controls.Add(this.lblDFScaleActual);
            pnlPlantOverview.Controls.Add(this.lblDFScaleActual_Value);
            // The grid is added after the plant sub-panels, so it sits behind them wherever they
            // overlap.
            pnlPlantOverview.Controls.Add(this.gridVentilation);
            // Added last, the picture box becomes the rearmost child of the panel and acts as the
            // backdrop for every overview control.
            pnlPlantOverview.Controls.Add(this.pictureBoxPlantOverview);
            // This call comes after every screen field has been assigned, added and docked, so all
            // of those fields are set by the time it runs.
            this.hideAllCustomControls();

        }
	}
}
