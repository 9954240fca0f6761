using System;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;

namespace Lanrarex.Ixvario.UI.Data
{
    public partial class StartForm
    {
        /// <summary>
        /// Shows what the logged-in plant type uses. A ventilation plant (the types the ventilation
        /// code of this form tests) gets the centre buttons, the room grid and the ventilation
        /// menus and tools instead of the feeding menus and tools, and ventilationTimer keeps its
        /// data fresh. Every other plant type gets the feeding parts and the plant drawing.
        /// </summary>
        private void setupPCType()
        {
            PLANT_TYPE type = coh.Plant_type;
            bool ventilation = type == PLANT_TYPE.VENTILATION || type == PLANT_TYPE.eIpo || type == PLANT_TYPE.Animal
                || type == PLANT_TYPE.PIGS || type == PLANT_TYPE.CIBUS || type == PLANT_TYPE.WEMP_MULTICENTER
                || type == PLANT_TYPE.CONFIGURATION_PLANT;

            Xceed.SmartUI.SmartItem[] ventilationItems = new Xceed.SmartUI.SmartItem[] {
                mmiCentralExhaustSystem,
                miV_TemperatureCurve, miV_HumidityCurve, miV_MinimumVent, miV_Sprinkling, miV_Pressure, miV_Cooling,
                miV_ExtraSystem, miV_HistoryTemperature, miV_HistoryHumidity, miV_HistoryAlarmEvent,
                miV_SystemParameters, miV_Combination, miV_Level, miV_AlarmSettings, miV_Service,
                miV_CalibrateAnalogOut, miV_CenterSetup, miV_CenterVersion,
                miV_TemperatureCurvePrint, miV_HumidityCurvePrint, miV_MinimumVentPrint, miV_SprinklingPrint,
                miV_PressurePrint, miV_CoolingPrint, miV_ExtraSystemPrint, miV_HistoryTemperaturePrint,
                miV_HistoryHumidityPrint, miV_HistoryAlarmEventPrint, miV_SystemParametersPrint, miV_CombinationPrint,
                miV_LevelPrint, miV_AlarmSettingsPrint, miV_ServicePrint, miV_CenterSetupPrint,
                toolV_TemperatureCurve, toolV_HumidityCurve, toolV_MinimumVent, toolV_Sprinkling, toolV_Pressure,
                toolV_Cooling, toolV_ExtraSystem, toolV_ModeSettings, toolV_Climate2zone };

            // The items showAllToolBarAndMenuBars shows again for a feeding plant, and the other
            // items that open a feeding plant's screen. Input - output (and its print item) and the
            // reset tool stay: for some ventilation types they open V_ screens. Sections: below.
            Xceed.SmartUI.SmartItem[] feedingItems = new Xceed.SmartUI.SmartItem[] {
                miProgramProcessesPrint, miContentsOfTankPrint, miPipeCircuitsPrint, miPensPrint,
                miFeedingValves, miMixes, miMixesPrint, miCurves, miCurvesPrint, toolMixes, toolCurves,
                miProgramlineOverview, miTaring, miTaringOfSection, miTaskSchedule, miExpectConsumptionOfMix,
                miExpectCriticalStockOfMix, miExpectConsumptionOfComp, miExpectCriticalStockOfComp, miBack,
                toolMillSilo, miComponentPerSection, miComponentPerSectionPrint, toolContentsOfTank, toolTimes,
                miTimes, miContentsOfTank, toolContainerBatch, toolPen, toolPipeCircuits, miPens, miPipeCircuits,
                miProgramProcesses, toolProgramProcesses, miPlantSetup,
                miSectionSilo, miAugerRedler, miComponents, miMP_Outlet, miDeliveryPlantOutlet, miFeedhopper,
                miSilo, miMillSilo, miDF_MixSilo, miActiveDelivery, miScales, miNewSetpoint, miResetSetpoint,
                miManuelOperation, miOrders, miProgramClock, miReferences, miBackgroundRefillParams,
                miSectionSiloPrint, miComponentsPrint, miDeliveryPlantOutletPrint, miFeedhopperPrint, miSiloPrint,
                miMillSiloPrint, miDF_MixSiloPrint, miTimesPrint, miScalesPrint, miFeedingValvesPrint,
                miReferencesPrint, miExpectConsumptionOfCompPrint, miExpectConsumptionOfMixPrint,
                miExpectCriticalStockOfCompPrint, miExpectCriticalStockOfMixPrint,
                toolSectionSilo, toolAugerRedler, toolComponents, toolMPOutlet, toolDeliveryPlantOutlet,
                toolFeedhopper, toolSilo, toolDF_MixSilo, toolActiveDelivery, toolControlpanel, toolSetSetPoint,
                toolManuelOperation, toolOrders };

            foreach (Xceed.SmartUI.SmartItem item in ventilationItems)
            {
                item.Visible = ventilation;
            }
            foreach (Xceed.SmartUI.SmartItem item in feedingItems)
            {
                item.Visible = !ventilation;
            }
            // The Sections items open a V_ screen only for these types
            // (StartForm.ProcessButtonsAndMenus.cs:587, StartForm.ScreenSwitching.cs:970,
            // StartForm.Printing.cs:327); elsewhere the feeding plant's sections.
            miSections.Visible = !ventilation || type == PLANT_TYPE.Animal;
            toolSections.Visible = !ventilation || type == PLANT_TYPE.PIGS;
            miSectionsPrint.Visible = !ventilation || type == PLANT_TYPE.CIBUS;
            gbVentilationSelect.Visible = ventilation;
            gridVentilation.Visible = ventilation;

            if (ventilation)
            {
                setVentilationTimerInterval();
                colorVentilationButton(coh.CurrentVentilationCenter);
                buildGrid();
                ventilationTimer.Start();
            }
            else
            {
                ventilationTimer.Stop();
            }
        }

        /// <summary>
        /// Sets the plant's alarm state from the alarm list the entity holder keeps; while it is
        /// set, the alarm icon blinks (timerAlarmIcon, iconThread).
        /// </summary>
        private void setupAlarms()
        {
            AlarmOnPlant = entityHolder.M_AlarmList != null && entityHolder.M_AlarmList.Count > 0;
        }

        /// <summary>
        /// Brings the plant overview bitmap that g draws on up to date: the symbols are painted
        /// for the current state of the plant views.
        /// </summary>
        private void doubleBufferPaintRoutine(System.Drawing.Graphics g)
        {
            paintDynamicPlant();
        }

        /// <summary>
        /// The look of the window's SmartUI bars, put back when the window is restored or
        /// maximized.
        /// </summary>
        private SmartLook smartLook
        {
            get { return new SmartLook(this); }
        }

        private class SmartLook
        {
            private readonly StartForm form;

            public SmartLook(StartForm form)
            {
                this.form = form;
            }

            public void RestoreLook()
            {
                form.smartToolBar1.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.Xceed2007;
                form.smartToolBar1.Invalidate();
                form.mainMenu.Invalidate();
            }
        }

        /// <summary>
        /// Puts the ventilation alarm notice back (as ventilationTimer sets it) when the window is
        /// restored or maximized.
        /// </summary>
        private static class VentilationAgainstMuteButton
        {
            public static void setVentilationMuteButton()
            {
                StartForm form = instance;
                if (form != null && form.gbVentilationSelect.Visible)
                {
                    bool alarms = form.entityHolder.M_V_Alarms != null && form.entityHolder.M_V_Alarms.Count > 0;
                    AlarmOnPlant = alarms;
                    form.txtAlarm.Text = alarms ? form.hashLanguage["CenterHasAlarms"] + "" : "";
                }
            }
        }
    }
}
