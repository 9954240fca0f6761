/*
 * Sets up the start form's menus, toolbar, image lists, bottom status panel and ventilation
 * buttons, and wires each item's click to a handler. All ventilation print items share one
 * handler, as do all numbered V buttons.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlTypes;
using System.Resources;
using System.Security.Cryptography;
using System.Runtime.CompilerServices;
using System.Data.SqlClient;
using NineRays.Reporting;
using NineRays.Reporting.Binding;
using NineRays.Reporting.Symbols;
using NineRays.Reporting.Dataset;
using Janus.Data;
using Janus.Windows.GridEX;
using PureComponents.NicePanel;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.TabNavigator;

namespace Lanrarex.Ixvario.UI.Data
{
	public partial class StartForm : System.Windows.Forms.Form
	{
    /// <summary>
    /// Image streams and background images are read by name from the resource set tied to
    /// StartForm.
    /// </summary>
    private void InitializeComponentPart2()
    {
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(StartForm));
      this.miMixesPrint.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miMixesPrint_Click);

      this.miCurvesPrint.ImageIndex = 26;
      this.miCurvesPrint.Key = "miCurvesPrint";
      this.miCurvesPrint.Tag = "P_curvescc";
      this.miCurvesPrint.Text = "Curves";
      this.miCurvesPrint.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miCurvesPrint_Click);

      this.miProgramProcessesPrint.ImageIndex = 26;
      this.miProgramProcessesPrint.Key = "miProgramProcessesPrint";
      this.miProgramProcessesPrint.Tag = "P_programprocessescc";
      this.miProgramProcessesPrint.Text = "Program processes";
      this.miProgramProcessesPrint.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miProgramProcessesPrint_Click);

      this.miTimesPrint.ImageIndex = 26;
      this.miTimesPrint.Key = "miTimesPrint";
      this.miTimesPrint.Tag = "P_logprogramprocess";
      this.miTimesPrint.Text = "Program process times";
      this.miTimesPrint.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miTimesPrint_Click);

      this.miScalesPrint.ImageIndex = 26;
      this.miScalesPrint.Key = "miScalesPrint";
      this.miScalesPrint.Tag = "P_scalescc";
      this.miScalesPrint.Text = "Scales";
      this.miScalesPrint.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miScalesPrint_Click);

      this.miContentsOfTankPrint.ImageIndex = 26;
      this.miContentsOfTankPrint.Key = "miContentsOfTankPrint";
      this.miContentsOfTankPrint.Tag = "P_scalecontentscc";
      this.miContentsOfTankPrint.Text = "Contents of tank";
      this.miContentsOfTankPrint.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miContentsOfTankPrint_Click);

      this.miEventsPrint.ImageIndex = 26;
      this.miEventsPrint.Key = "miEventsPrint";
      this.miEventsPrint.Tag = "P_logevents";
      this.miEventsPrint.Text = "Events";
      this.miEventsPrint.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miEventsPrint_Click);

      this.miInputOutputSettingsPrint.ImageIndex = 26;
      this.miInputOutputSettingsPrint.Key = "miInputOutputSettingsPrint";
      this.miInputOutputSettingsPrint.Tag = "P_inputoutputcc";
      this.miInputOutputSettingsPrint.Text = "Input-Output";
      this.miInputOutputSettingsPrint.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miInputOutputSettingsPrint_Click);

      this.miFeedingValvesPrint.ImageIndex = 26;
      this.miFeedingValvesPrint.Key = "miFeedingValvesPrint";
      this.miFeedingValvesPrint.Tag = "P_feedingvalvecc";
      this.miFeedingValvesPrint.Text = "Feeding valves";
      this.miFeedingValvesPrint.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miFeedValveGroupPrint_Click);

      this.miRemoteScalesPrint.ImageIndex = 26;
      this.miRemoteScalesPrint.Key = "miRemoteScalesPrint";
      this.miRemoteScalesPrint.Tag = "P_printmenu";
      this.miRemoteScalesPrint.Text = "Remote scales";
      this.miRemoteScalesPrint.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miRemoteScalesPrint_Click);

      this.miSystemSettingsPrint.ImageIndex = 26;
      this.miSystemSettingsPrint.Key = "miSystemSettingsPrint";
      this.miSystemSettingsPrint.Tag = "P_generelsettingscc";
      this.miSystemSettingsPrint.Text = "System settings";
      this.miSystemSettingsPrint.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miSystemSettingsPrint_Click);

      this.miReferencesPrint.ImageIndex = 26;
      this.miReferencesPrint.Key = "miReferencesPrint";
      this.miReferencesPrint.Tag = "P_referencescc";
      this.miReferencesPrint.Text = "References";
      this.miReferencesPrint.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miReferencesPrint_Click);

      this.miComponentPerSectionPrint.ImageIndex = 26;
      this.miComponentPerSectionPrint.Key = "miComponentPerSectionPrint";
      this.miComponentPerSectionPrint.Tag = "P_componentcc";
      this.miComponentPerSectionPrint.Text = "Component per section";
      this.miComponentPerSectionPrint.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miComponentPerSectionPrint_Click);

      this.miExpectConsumptionOfCompPrint.ImageIndex = 26;
      this.miExpectConsumptionOfCompPrint.Key = "miExpectConsumptionOfCompPrint";
      this.miExpectConsumptionOfCompPrint.Tag = "P_expectconsumptionofcompcc";
      this.miExpectConsumptionOfCompPrint.Text = "ExpectConsumptionOfComp";
      this.miExpectConsumptionOfCompPrint.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miExpectConsumptionOfCompPrint_Click);

      this.miExpectConsumptionOfMixPrint.ImageIndex = 26;
      this.miExpectConsumptionOfMixPrint.Key = "miExpectConsumptionOfMixPrint";
      this.miExpectConsumptionOfMixPrint.Tag = "P_expectconsumptionOfmixcc";
      this.miExpectConsumptionOfMixPrint.Text = "ExpectConsumptionOfMix";
      this.miExpectConsumptionOfMixPrint.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miExpectConsumptionOfMixPrint_Click);

      this.miExpectCriticalStockOfCompPrint.ImageIndex = 26;
      this.miExpectCriticalStockOfCompPrint.Key = "miExpectCriticalStockOfCompPrint";
      this.miExpectCriticalStockOfCompPrint.Tag = "P_expectcriticalstockOfcompcc";
      this.miExpectCriticalStockOfCompPrint.Text = "ExpectCriticalStockOfComp";
      this.miExpectCriticalStockOfCompPrint.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miExpectCriticalStockOfCompPrint_Click);

      this.miExpectCriticalStockOfMixPrint.ImageIndex = 26;
      this.miExpectCriticalStockOfMixPrint.Key = "miExpectCriticalStockOfMixPrint";
      this.miExpectCriticalStockOfMixPrint.Tag = "P_expectcriticalstockofmixcc";
      this.miExpectCriticalStockOfMixPrint.Text = "ExpectCriticalStockOfMix";
      this.miExpectCriticalStockOfMixPrint.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miExpectCriticalStockOfMixPrint_Click);

      this.miV_TemperatureCurvePrint.ImageIndex = 26;
      this.miV_TemperatureCurvePrint.Key = "miV_TemperatureCurvePrint";
      this.miV_TemperatureCurvePrint.Tag = "P_v_temperaturecurvecc";
      this.miV_TemperatureCurvePrint.Text = "miV_TemperatureCurvePrint";
      this.miV_TemperatureCurvePrint.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miV_Print_Click);

      this.miV_HumidityCurvePrint.ImageIndex = 26;
      this.miV_HumidityCurvePrint.Key = "miV_HumidityCurvePrint";
      this.miV_HumidityCurvePrint.Tag = "P_v_humiditycurvecc";
      this.miV_HumidityCurvePrint.Text = "miV_HumidityCurvePrint";
      this.miV_HumidityCurvePrint.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miV_Print_Click);

      this.miV_MinimumVentPrint.ImageIndex = 26;
      this.miV_MinimumVentPrint.Key = "miV_MinimumVentPrint";
      this.miV_MinimumVentPrint.Tag = "P_v_minimumventcc";
      this.miV_MinimumVentPrint.Text = "miV_MinimumVentPrint";
      this.miV_MinimumVentPrint.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miV_Print_Click);

      this.miV_SprinklingPrint.ImageIndex = 26;
      this.miV_SprinklingPrint.Key = "miV_SprinklingPrint";
      this.miV_SprinklingPrint.Tag = "P_v_sprinklingcc";
      this.miV_SprinklingPrint.Text = "miV_SprinklingPrint";
      this.miV_SprinklingPrint.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miV_Print_Click);

      this.miV_PressurePrint.ImageIndex = 26;
      this.miV_PressurePrint.Key = "miV_PressurePrint";
      this.miV_PressurePrint.Tag = "P_v_pressurecc";
      this.miV_PressurePrint.Text = "miV_PressurePrint";
      this.miV_PressurePrint.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miV_Print_Click);

      this.miV_CoolingPrint.ImageIndex = 26;
      this.miV_CoolingPrint.Key = "miV_CoolingPrint";
      this.miV_CoolingPrint.Tag = "P_v_coolingcc";
      this.miV_CoolingPrint.Text = "miV_CoolingPrint";
      this.miV_CoolingPrint.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miV_Print_Click);

      this.miV_ExtraSystemPrint.ImageIndex = 26;
      this.miV_ExtraSystemPrint.Key = "miV_ExtraSystemPrint";
      this.miV_ExtraSystemPrint.Tag = "P_v_extrasystemcc";
      this.miV_ExtraSystemPrint.Text = "miV_ExtraSystemPrint";
      this.miV_ExtraSystemPrint.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miV_Print_Click);

      this.miV_SystemParametersPrint.ImageIndex = 26;
      this.miV_SystemParametersPrint.Key = "miV_SystemParametersPrint";
      this.miV_SystemParametersPrint.Tag = "P_v_systemparameterscc";
      this.miV_SystemParametersPrint.Text = "miV_SystemParametersPrint";
      this.miV_SystemParametersPrint.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miV_Print_Click);

      this.miV_CombinationPrint.ImageIndex = 26;
      this.miV_CombinationPrint.Key = "miV_CombinationPrint";
      this.miV_CombinationPrint.Tag = "P_v_combinationcc";
      this.miV_CombinationPrint.Text = "miV_CombinationPrint";
      this.miV_CombinationPrint.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miV_Print_Click);

      this.miV_LevelPrint.ImageIndex = 26;
      this.miV_LevelPrint.Key = "miV_LevelPrint";
      this.miV_LevelPrint.Tag = "P_v_levelcc";
      this.miV_LevelPrint.Text = "miV_LevelPrint";
      this.miV_LevelPrint.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miV_Print_Click);

      this.miV_AlarmSettingsPrint.ImageIndex = 26;
      this.miV_AlarmSettingsPrint.Key = "miV_AlarmSettingsPrint";
      this.miV_AlarmSettingsPrint.Tag = "P_v_alarmsettingscc";
      this.miV_AlarmSettingsPrint.Text = "miV_AlarmSettingsPrint";
      this.miV_AlarmSettingsPrint.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miV_Print_Click);

      this.miV_ServicePrint.ImageIndex = 26;
      this.miV_ServicePrint.Key = "miV_ServicePrint";
      this.miV_ServicePrint.Tag = "P_v_servicecc";
      this.miV_ServicePrint.Text = "miV_ServicePrint";
      this.miV_ServicePrint.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miV_Print_Click);

      this.miV_CenterSetupPrint.ImageIndex = 26;
      this.miV_CenterSetupPrint.Key = "miV_CenterSetupPrint";
      this.miV_CenterSetupPrint.Tag = "P_v_centersetupcc";
      this.miV_CenterSetupPrint.Text = "miV_CenterSetupPrint";
      this.miV_CenterSetupPrint.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miV_Print_Click);

      this.miV_HistoryTemperaturePrint.ImageIndex = 26;
      this.miV_HistoryTemperaturePrint.Key = "miV_HistoryTemperaturePrint";
      this.miV_HistoryTemperaturePrint.Tag = "P_v_historytemperaturecc";
      this.miV_HistoryTemperaturePrint.Text = "miV_HistoryTemperaturePrint";
      this.miV_HistoryTemperaturePrint.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miV_Print_Click);

      this.miV_HistoryHumidityPrint.ImageIndex = 26;
      this.miV_HistoryHumidityPrint.Key = "miV_HistoryHumidityPrint";
      this.miV_HistoryHumidityPrint.Tag = "P_v_historyhumiditycc";
      this.miV_HistoryHumidityPrint.Text = "miV_HistoryHumidityPrint";
      this.miV_HistoryHumidityPrint.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miV_Print_Click);

      this.miV_HistoryAlarmEventPrint.ImageIndex = 26;
      this.miV_HistoryAlarmEventPrint.Key = "miV_HistoryAlarmEventPrint";
      this.miV_HistoryAlarmEventPrint.Tag = "P_v_historyalarmeventcc";
      this.miV_HistoryAlarmEventPrint.Text = "miV_HistoryAlarmEventPrint";
      this.miV_HistoryAlarmEventPrint.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miV_Print_Click);

      this.miFunction.Items.AddRange(new object[] {
            this.miUsers,
            this.miUserDataSettings,
            this.miPlantSetup,
            this.miLanguageTranslator,
            this.miGenerelSettings,
            this.miBackup,
            this.miInputOutputSettings,
            this.miTaring,
            this.miTaskSchedule,
            this.miFeedingValves,
            this.miBackgroundRefillParams,
            this.miV_CalibrateAnalogOut,
            this.miV_SystemParameters,
            this.miV_Combination,
            this.miV_Level,
            this.miV_AlarmSettings,
            this.miV_Service,
            this.miV_CenterSetup,
            this.miV_CenterVersion});
      this.miFunction.Key = "miFunction";
      this.miFunction.Tag = null;
      this.miFunction.Text = "F&unction";

      this.miUsers.ImageIndex = 29;
      this.miUsers.Key = "miUsers";
      this.miUsers.Tag = null;
      this.miUsers.Text = "Users";
      this.miUsers.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miUsers_Click);

      this.miUserDataSettings.ImageIndex = 30;
      this.miUserDataSettings.Key = "miUserDataSettings";
      this.miUserDataSettings.Tag = null;
      this.miUserDataSettings.Text = "User settings";
      this.miUserDataSettings.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miUserDataSettings_Click);

      this.miPlantSetup.ImageIndex = 27;
      this.miPlantSetup.Key = "miPlantSetup";
      this.miPlantSetup.Tag = "P_plantsetupcc";
      this.miPlantSetup.Text = "Plant setup";
      this.miPlantSetup.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miPlantSetup_Click);

      this.miLanguageTranslator.Key = "miLanguageTranslator";
      this.miLanguageTranslator.Tag = "P_translatordialog";
      this.miLanguageTranslator.Text = "Language translator";
      this.miLanguageTranslator.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miLanguageTranslator_Click);

      this.miGenerelSettings.ImageIndex = 31;
      this.miGenerelSettings.Key = "miGenerelSettings";
      this.miGenerelSettings.Tag = "P_generelsettingscc";
      this.miGenerelSettings.Text = "Generel settings";
      this.miGenerelSettings.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miGenerelSettings_Click);

      this.miBackup.ImageIndex = 28;
      this.miBackup.Key = "miBackup";
      this.miBackup.Tag = "P_backupcc";
      this.miBackup.Text = "Backup";
      this.miBackup.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miBackup_Click);

      this.miInputOutputSettings.ImageIndex = 33;
      this.miInputOutputSettings.Key = "miInputOutputSettings";
      this.miInputOutputSettings.Tag = "P_inputoutputcc";
      this.miInputOutputSettings.Text = "Input - output";
      this.miInputOutputSettings.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miInputOutputSettings_Click);

      this.miTaring.Items.AddRange(new object[] {
            this.miTaringOfSection,
            this.miTaringOfScale,
            this.miTaringOfFeedhopper});
      this.miTaring.Key = "miTaring";
      this.miTaring.Tag = null;
      this.miTaring.Text = "Taring";

      this.miTaringOfSection.Key = "miTaringOfSection";
      this.miTaringOfSection.Tag = "P_taringofsectioncc";
      this.miTaringOfSection.Text = "Taring of section";
      this.miTaringOfSection.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miTaringOfSection_Click);

      this.miTaringOfScale.Key = "miTaringOfScale";
      this.miTaringOfScale.Tag = "P_taringofscalecc";
      this.miTaringOfScale.Text = "Taring of scale";
      this.miTaringOfScale.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miTaring_Click);

      this.miTaringOfFeedhopper.Key = "miTaringOfFeedhopper";
      this.miTaringOfFeedhopper.Tag = "P_taringoffeedhoppercc";
      this.miTaringOfFeedhopper.Text = "Taring of feedhopper";
      this.miTaringOfFeedhopper.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miTaringOfFeedhopper_Click);

      this.miTaskSchedule.Key = "miTaskSchedule";
      this.miTaskSchedule.Tag = "P_taskschedulecc";
      this.miTaskSchedule.Text = "Task schedule";
      this.miTaskSchedule.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miTaskSchedule_Click);

      this.miFeedingValves.Key = "miFeedingValves";
      this.miFeedingValves.Tag = "P_feedingvalvecc";
      this.miFeedingValves.Text = "Feeding valves";
      this.miFeedingValves.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miFeedingValves_Click);

      this.miBackgroundRefillParams.Cursor = System.Windows.Forms.Cursors.Default;
      this.miBackgroundRefillParams.Font = new System.Drawing.Font("Tahoma", 11F, FontStyle.Regular, GraphicsUnit.World);
      this.miBackgroundRefillParams.ForeColor = System.Drawing.SystemColors.WindowText;
      this.miBackgroundRefillParams.Key = "miBackgroundRefillParams";
      this.miBackgroundRefillParams.Tag = "P_backgroundrefillparamscc";
      this.miBackgroundRefillParams.Text = "BackgroundRefillParams";
      this.miBackgroundRefillParams.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miBackgroundRefillParams_Click);

      this.miV_CalibrateAnalogOut.Key = "miV_CalibrateAnalogOut";
      this.miV_CalibrateAnalogOut.Tag = null;
      this.miV_CalibrateAnalogOut.Text = "miV_CalibrateAnalogOut";
      this.miV_CalibrateAnalogOut.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miV_CalibrateAnalogOut_Click);

      this.miV_SystemParameters.Key = "miV_SystemParameters";
      this.miV_SystemParameters.Tag = "P_v_systemparameterscc";
      this.miV_SystemParameters.Text = "miV_SystemParameters";
      this.miV_SystemParameters.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miV_SystemParameters_Click);

      this.miV_Combination.Key = "miV_Combination";
      this.miV_Combination.Tag = "P_v_combinationcc";
      this.miV_Combination.Text = "miV_Combination";
      this.miV_Combination.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miV_Combination_Click);

      this.miV_Level.Key = "miV_Level";
      this.miV_Level.Tag = "P_v_levelcc";
      this.miV_Level.Text = "miV_Level";
      this.miV_Level.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miV_Level_Click);

      this.miV_AlarmSettings.Key = "miV_AlarmSettings";
      this.miV_AlarmSettings.Tag = "P_v_alarmsettingscc";
      this.miV_AlarmSettings.Text = "miV_AlarmSettings";
      this.miV_AlarmSettings.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miV_AlarmSettings_Click);

      this.miV_Service.Key = "miV_Service";
      this.miV_Service.Tag = "P_v_servicecc";
      this.miV_Service.Text = "miV_Service";
      this.miV_Service.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miV_Service_Click);

      this.miV_CenterSetup.Key = "miV_CenterSetup";
      this.miV_CenterSetup.Tag = "P_v_centersetupcc";
      this.miV_CenterSetup.Text = "miV_CenterSetup";
      this.miV_CenterSetup.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miV_CenterSetup_Click);

      this.miV_CenterVersion.Key = "miV_CenterVersion";
      this.miV_CenterVersion.Tag = null;
      this.miV_CenterVersion.Text = "miV_CenterVersion";
      this.miV_CenterVersion.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miV_CenterVersion_Click);

      this.mmiCentralExhaustSystem.Items.AddRange(new object[] {
            this.miV_Exhaust_Pressure,
            this.miV_Exhaust_AnalogOut,
            this.miV_Exhaust_Rely});
      this.mmiCentralExhaustSystem.Key = "mmiCentralExhaustSystem";
      this.mmiCentralExhaustSystem.Tag = null;
      this.mmiCentralExhaustSystem.Text = "Central Exhaust System";

      this.miV_Exhaust_Pressure.Key = "miV_Exhaust_Pressure";
      this.miV_Exhaust_Pressure.Tag = null;
      this.miV_Exhaust_Pressure.Text = "Pressure";
      this.miV_Exhaust_Pressure.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miV_Exhaust_Pressure_Click);

      this.miV_Exhaust_AnalogOut.Key = "miV_Exhaust_AnalogOut";
      this.miV_Exhaust_AnalogOut.Tag = null;
      this.miV_Exhaust_AnalogOut.Text = "Analog Out";
      this.miV_Exhaust_AnalogOut.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miV_Exhaust_AnalogOut_Click);

      this.miV_Exhaust_Rely.Key = "miV_Exhaust_Rely";
      this.miV_Exhaust_Rely.Tag = null;
      this.miV_Exhaust_Rely.Text = "Rely";
      this.miV_Exhaust_Rely.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miV_Exhaust_Rely_Click);

      this.miHelp.Items.AddRange(new object[] {
            this.miHelpIndex,
            this.miAbout});
      this.miHelp.Key = "miHelp";
      this.miHelp.Tag = null;
      this.miHelp.Text = "&Help";

      this.miHelpIndex.ImageIndex = 2;
      this.miHelpIndex.Key = "miHelpIndex";
      this.miHelpIndex.Shortcut = System.Windows.Forms.Shortcut.F1;
      this.miHelpIndex.Tag = null;
      this.miHelpIndex.Text = "Help";
      this.miHelpIndex.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miHelpIndex_Click);

      this.miAbout.ImageIndex = 6;
      this.miAbout.Key = "miAbout";
      this.miAbout.Tag = "AboutForm";
      this.miAbout.Text = "About";
      this.miAbout.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miAbout_Click);

      this.imageMenuBar.ImageSize = new System.Drawing.Size(16, 16);
      this.imageMenuBar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageMenuBar.ImageStream")));
      this.imageMenuBar.TransparentColor = System.Drawing.Color.Transparent;

      this.imageListToolBar.ImageSize = new System.Drawing.Size(32, 32);
      this.imageListToolBar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListToolBar.ImageStream")));
      this.imageListToolBar.TransparentColor = System.Drawing.Color.Transparent;

      this.smartToolBar1.BackColor = System.Drawing.Color.MediumSeaGreen;
      this.smartToolBar1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("smartToolBar1.BackgroundImage")));
      this.smartToolBar1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((System.Byte)(0)));
      this.smartToolBar1.Items.AddRange(new object[] {
            this.toolLeftArrow,
            this.toolRightArrow,
            this.toolPen,
            this.toolSections,
            this.toolV_TemperatureCurve,
            this.toolV_HumidityCurve,
            this.toolV_MinimumVent,
            this.toolV_Sprinkling,
            this.toolV_Pressure,
            this.toolV_Cooling,
            this.toolV_ExtraSystem,
            this.toolV_ModeSettings,
            this.toolV_Climate2zone,
            this.toolSectionSilo,
            this.toolPipeCircuits,
            this.toolAugerRedler,
            this.toolComponents,
            this.toolMPOutlet,
            this.toolDeliveryPlantOutlet,
            this.toolFeedhopper,
            this.toolContainerBatch,
            this.toolSilo,
            this.toolMillSilo,
            this.toolDF_MixSilo,
            this.toolActiveDelivery,
            this.toolMixes,
            this.toolCurves,
            this.toolProgramProcesses,
            this.toolTimes,
            this.toolControlpanel,
            this.toolContentsOfTank,
            this.toolSetSetPoint,
            this.toolCancelSetPoint,
            this.toolEvents,
            this.toolManuelOperation,
            this.toolOrders,
            this.toolFarmOverview,
            this.toolPrint,
            this.separatorTool1});
      this.smartToolBar1.ItemsImageList = this.imageListToolBar;
      this.smartToolBar1.Location = new System.Drawing.Point(0, 24);
      this.smartToolBar1.Name = "smartToolBar1";
      this.smartToolBar1.Size = new System.Drawing.Size(1002, 80);
      this.smartToolBar1.TabIndex = 6;
      this.smartToolBar1.Text = "smartToolBar1";
      this.smartToolBar1.Click += new System.EventHandler(this.smartToolBar1_Click);

      this.toolLeftArrow.ImageIndex = 18;
      this.toolLeftArrow.Key = "toolLeftArrow";
      this.toolLeftArrow.Tag = "toolLeftArrow";
      this.toolLeftArrow.ToolTipText = "Previous number (F7)";
      this.toolLeftArrow.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolLeftArrow_Click);

      this.toolRightArrow.ImageIndex = 17;
      this.toolRightArrow.Key = "toolRightArrow";
      this.toolRightArrow.Tag = "toolRightArrow";
      this.toolRightArrow.ToolTipText = "Next number (F8)";
      this.toolRightArrow.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolRightArrow_Click);

      this.toolPen.ForeColor = System.Drawing.SystemColors.ControlText;
      this.toolPen.ImageIndex = 14;
      this.toolPen.Key = "toolPen";
      this.toolPen.Tag = "P_pencc";
      this.toolPen.ToolTipText = "Pen";
      this.toolPen.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolPen_Click);

      this.toolSections.ImageIndex = 12;
      this.toolSections.Key = "toolSections";
      this.toolSections.Tag = "P_sectioncc";
      this.toolSections.ToolTipText = "Section";
      this.toolSections.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolSections_Click);

      this.toolV_TemperatureCurve.ImageIndex = 35;
      this.toolV_TemperatureCurve.Key = "toolV_TemperatureCurve";
      this.toolV_TemperatureCurve.Tag = "P_v_temperaturecurvecc";
      this.toolV_TemperatureCurve.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolV_TemperatureCurve_Click);

      this.toolV_HumidityCurve.ImageIndex = 37;
      this.toolV_HumidityCurve.Key = "toolV_HumidityCurve";
      this.toolV_HumidityCurve.Tag = "P_v_humiditycurvecc";
      this.toolV_HumidityCurve.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolV_HumidityCurve_Click);

      this.toolV_MinimumVent.ImageIndex = 36;
      this.toolV_MinimumVent.Key = "toolV_MinimumVent";
      this.toolV_MinimumVent.Tag = "P_v_minimumventcc";
      this.toolV_MinimumVent.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolV_MinimumVent_Click);

      this.toolV_Sprinkling.ImageIndex = 38;
      this.toolV_Sprinkling.Key = "toolV_Sprinkling";
      this.toolV_Sprinkling.Tag = "P_v_sprinklingcc";
      this.toolV_Sprinkling.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolV_Sprinkling_Click);

      this.toolV_Pressure.ImageIndex = 39;
      this.toolV_Pressure.Key = "toolV_Pressure";
      this.toolV_Pressure.Tag = "P_v_pressurecc";
      this.toolV_Pressure.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolV_Pressure_Click);

      this.toolV_Cooling.ImageIndex = 40;
      this.toolV_Cooling.Key = "toolV_Cooling";
      this.toolV_Cooling.Tag = "P_v_coolingcc";
      this.toolV_Cooling.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolV_Cooling_Click);

      this.toolV_ExtraSystem.ImageIndex = 41;
      this.toolV_ExtraSystem.Key = "toolV_ExtraSystem";
      this.toolV_ExtraSystem.Tag = "P_v_extrasystemcc";
      this.toolV_ExtraSystem.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolV_ExtraSystem_Click);

      this.toolV_ModeSettings.ImageIndex = 13;
      this.toolV_ModeSettings.Key = "toolV_ModeSettings";
      this.toolV_ModeSettings.Tag = "P_v_modesettingscc";
      this.toolV_ModeSettings.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolV_ModeSettings_Click);

      this.toolV_Climate2zone.ImageIndex = 34;
      this.toolV_Climate2zone.Key = "toolV_Climate2zone";
      this.toolV_Climate2zone.Tag = "P_v_climate2zonecc";
      this.toolV_Climate2zone.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolV_Climate2zone_Click);

      this.toolSectionSilo.ImageIndex = 32;
      this.toolSectionSilo.Key = "toolSectionSilo";
      this.toolSectionSilo.Tag = "P_sectionsilocc";
      this.toolSectionSilo.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolSectionSilo_Click);

      this.toolPipeCircuits.ImageIndex = 1;
      this.toolPipeCircuits.Key = "toolPipeCircuits";
      this.toolPipeCircuits.Tag = "P_pipescc";
      this.toolPipeCircuits.ToolTipText = "Pipe";
      this.toolPipeCircuits.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolPipeCircuits_Click);

      this.toolAugerRedler.ImageIndex = 30;
      this.toolAugerRedler.Key = "toolAugerRedler";
      this.toolAugerRedler.Tag = "P_pipescc_Mill";
      this.toolAugerRedler.ToolTipText = "Auger / redler";
      this.toolAugerRedler.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolAugerRedler_Click);

      this.toolComponents.ImageIndex = 23;
      this.toolComponents.Key = "toolComponents";
      this.toolComponents.Tag = "P_componentcc";
      this.toolComponents.ToolTipText = "Component intake";
      this.toolComponents.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolComponents_Click);

      this.toolMPOutlet.ImageIndex = 26;
      this.toolMPOutlet.Key = "toolMPOutlet";
      this.toolMPOutlet.Tag = "P_mill_outlet";
      this.toolMPOutlet.ToolTipText = "Spjæld";
      this.toolMPOutlet.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolMPOutlet_Click);

      this.toolDeliveryPlantOutlet.ImageIndex = 26;
      this.toolDeliveryPlantOutlet.Key = "toolDeliveryPlantOutlet";
      this.toolDeliveryPlantOutlet.Tag = "P_deliveryplantoutletcc";
      this.toolDeliveryPlantOutlet.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolDeliveryPlantOutlet_Click);

      this.toolFeedhopper.ImageIndex = 31;
      this.toolFeedhopper.Key = "toolFeedhopper";
      this.toolFeedhopper.Tag = "P_feedhoppercc";
      this.toolFeedhopper.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolFeedhopper_Click);

      this.toolContainerBatch.ImageIndex = 24;
      this.toolContainerBatch.Key = "toolContainerBatch";
      this.toolContainerBatch.Tag = "P_lm_containerbatchcc";
      this.toolContainerBatch.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolContainerBatch_Click);

      this.toolSilo.ImageIndex = 6;
      this.toolSilo.Key = "toolSilo";
      this.toolSilo.Tag = "P_silocc";
      this.toolSilo.ToolTipText = "Silo";
      this.toolSilo.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolSilo_Click);

      this.toolMillSilo.ImageIndex = 29;
      this.toolMillSilo.Key = "toolMillSilo";
      this.toolMillSilo.Tag = "P_mill_silo";
      this.toolMillSilo.ToolTipText = "Mix silo";
      this.toolMillSilo.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolMillSilo_Click);

      this.toolDF_MixSilo.ImageIndex = 29;
      this.toolDF_MixSilo.Key = "toolDF_MixSilo";
      this.toolDF_MixSilo.Tag = "P_df_mixsilocc";
      this.toolDF_MixSilo.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolDF_MixSilo_Click);

      this.toolActiveDelivery.ImageIndex = 33;
      this.toolActiveDelivery.Key = "toolActiveDelivery";
      this.toolActiveDelivery.Tag = "P_activedeliverycc";
      this.toolActiveDelivery.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolActiveDelivery_Click);

      this.toolMixes.ImageIndex = 10;
      this.toolMixes.Key = "toolMixes";
      this.toolMixes.Tag = "P_mixescc";
      this.toolMixes.ToolTipText = "Mix";
      this.toolMixes.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolMixes_Click);

      this.toolCurves.ImageIndex = 9;
      this.toolCurves.Key = "toolCurves";
      this.toolCurves.Tag = "P_curvescc";
      this.toolCurves.ToolTipText = "Curve";
      this.toolCurves.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolCurves_Click);

      this.toolProgramProcesses.ImageIndex = 13;
      this.toolProgramProcesses.Key = "toolProgramProcesses";
      this.toolProgramProcesses.Tag = "P_programprocessescc";
      this.toolProgramProcesses.ToolTipText = "Program process";
      this.toolProgramProcesses.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolProgramProcesses_Click);

      this.toolTimes.ImageIndex = 2;
      this.toolTimes.Key = "toolTimes";
      this.toolTimes.Tag = "P_logprogramprocess";
      this.toolTimes.ToolTipText = "Program times";
      this.toolTimes.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolTimes_Click);

      this.toolControlpanel.ImageIndex = 4;
      this.toolControlpanel.Key = "toolControlpanel";
      this.toolControlpanel.Tag = "P_scalescc";
      this.toolControlpanel.ToolTipText = "Scale";
      this.toolControlpanel.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolControlpanel_Click);

      this.toolContentsOfTank.ImageIndex = 21;
      this.toolContentsOfTank.Key = "toolContentsOfTank";
      this.toolContentsOfTank.Tag = "P_scalecontentscc";
      this.toolContentsOfTank.ToolTipText = "Contents of tank";
      this.toolContentsOfTank.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolContentsOfTank_Click);

      this.toolSetSetPoint.ImageIndex = 0;
      this.toolSetSetPoint.Key = "toolSetSetPoint";
      this.toolSetSetPoint.Tag = "P_newsetpointdialog";
      this.toolSetSetPoint.ToolTipText = "New setpoint (F11)";
      this.toolSetSetPoint.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolSetSetPoint_Click);

      this.toolCancelSetPoint.ImageIndex = 11;
      this.toolCancelSetPoint.Key = "toolCancelSetPoint";
      this.toolCancelSetPoint.Tag = "P_resetalarmdialog";
      this.toolCancelSetPoint.ToolTipText = "Reset alarm (F12)";
      this.toolCancelSetPoint.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolCancelSetPoint_Click);

      this.toolEvents.ImageIndex = 7;
      this.toolEvents.Key = "toolEvents";
      this.toolEvents.Tag = "P_logevents";
      this.toolEvents.ToolTipText = "Events";
      this.toolEvents.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolEvents_Click);

      this.toolManuelOperation.ImageIndex = 19;
      this.toolManuelOperation.Key = "toolManuelOperation";
      this.toolManuelOperation.Tag = "P_manuelcc";
      this.toolManuelOperation.ToolTipText = "Manual operation";
      this.toolManuelOperation.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolManuelOperaion_Click);

      this.toolOrders.ImageIndex = 22;
      this.toolOrders.Key = "toolOrders";
      this.toolOrders.Tag = "P_logorders";
      this.toolOrders.ToolTipText = "Orders";
      this.toolOrders.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolOrders_Click);

      this.toolFarmOverview.ImageIndex = 8;
      this.toolFarmOverview.Key = "toolFarmOverview";
      this.toolFarmOverview.Tag = null;
      this.toolFarmOverview.ToolTipText = "Farm overview";
      this.toolFarmOverview.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolFarmOverview_Click);

      this.toolPrint.ImageIndex = 25;
      this.toolPrint.Key = "toolPrint";
      this.toolPrint.Tag = "special - no tag needed";
      this.toolPrint.ToolTipText = "Print";
      this.toolPrint.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolPrint_Click);

      this.separatorTool1.Tag = null;

      this.helpProvider.HelpNamespace = "Ixvario.chm";

      this.panel1.BackColor = System.Drawing.Color.MediumSeaGreen;
      this.panel1.Controls.Add(this.panel2);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panel1.Location = new System.Drawing.Point(0, 572);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(1002, 152);
      this.panel1.TabIndex = 39;

      this.panel2.BackColor = System.Drawing.Color.MediumSeaGreen;
      this.panel2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel2.BackgroundImage")));
      this.panel2.Controls.Add(this.gbVentilationSelect);
      this.panel2.Controls.Add(this.gbVentilation);
      this.panel2.Controls.Add(this.txtRunningmode);
      this.panel2.Controls.Add(this.txtAlarm);
      this.panel2.Controls.Add(this.groupBox2);
      this.panel2.Controls.Add(this.groupBox1);
      this.panel2.Controls.Add(this.txtDate);
      this.panel2.Controls.Add(this.lblDate);
      this.panel2.Controls.Add(this.lblUsername);
      this.panel2.Controls.Add(this.txtUsername);
      this.panel2.Controls.Add(this.lblTime);
      this.panel2.Controls.Add(this.txtTime);
      this.panel2.Controls.Add(this.lblProgramWatch);
      this.panel2.Controls.Add(this.txtProgramWatch);
      this.panel2.Controls.Add(this.txtActualWeigthTank2);
      this.panel2.Controls.Add(this.txtActualWeigthTank3);
      this.panel2.Controls.Add(this.txtActualWeigthTank5);
      this.panel2.Controls.Add(this.txtActualWeigthTank1);
      this.panel2.Controls.Add(this.txtActualWeigthTank4);
      this.panel2.Controls.Add(this.pictureBoxIconStatus);
      this.panel2.Controls.Add(this.lblRunningMode);
      this.panel2.Controls.Add(this.pictureBoxAlarmIcon);
      this.panel2.Controls.Add(this.lblAlarm);
      this.panel2.Controls.Add(this.lblActualWeigthTank4);
      this.panel2.Controls.Add(this.lblActualWeigthTank3);
      this.panel2.Controls.Add(this.lblActualWeigthTank1);
      this.panel2.Controls.Add(this.lblActualWeigthTank5);
      this.panel2.Controls.Add(this.lblActualWeigthTank2);
      this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panel2.Location = new System.Drawing.Point(0, 0);
      this.panel2.Name = "panel2";
      this.panel2.Size = new System.Drawing.Size(1002, 152);
      this.panel2.TabIndex = 40;

      this.gbVentilationSelect.BackColor = System.Drawing.Color.Transparent;
      this.gbVentilationSelect.Controls.Add(this.btnV32);
      this.gbVentilationSelect.Controls.Add(this.btnV31);
      this.gbVentilationSelect.Controls.Add(this.btnV30);
      this.gbVentilationSelect.Controls.Add(this.btnV29);
      this.gbVentilationSelect.Controls.Add(this.btnV28);
      this.gbVentilationSelect.Controls.Add(this.btnV27);
      this.gbVentilationSelect.Controls.Add(this.btnV26);
      this.gbVentilationSelect.Controls.Add(this.btnV25);
      this.gbVentilationSelect.Controls.Add(this.btnV24);
      this.gbVentilationSelect.Controls.Add(this.btnV23);
      this.gbVentilationSelect.Controls.Add(this.btnV22);
      this.gbVentilationSelect.Controls.Add(this.btnV21);
      this.gbVentilationSelect.Controls.Add(this.btnV20);
      this.gbVentilationSelect.Controls.Add(this.btnV19);
      this.gbVentilationSelect.Controls.Add(this.btnV18);
      this.gbVentilationSelect.Controls.Add(this.btnV17);
      this.gbVentilationSelect.Controls.Add(this.btnV16);
      this.gbVentilationSelect.Controls.Add(this.btnV15);
      this.gbVentilationSelect.Controls.Add(this.btnV14);
      this.gbVentilationSelect.Controls.Add(this.btnV13);
      this.gbVentilationSelect.Controls.Add(this.btnV12);
      this.gbVentilationSelect.Controls.Add(this.btnV11);
      this.gbVentilationSelect.Controls.Add(this.btnV10);
      this.gbVentilationSelect.Controls.Add(this.btnV9);
      this.gbVentilationSelect.Controls.Add(this.btnV8);
      this.gbVentilationSelect.Controls.Add(this.btnV7);
      this.gbVentilationSelect.Controls.Add(this.btnV6);
      this.gbVentilationSelect.Controls.Add(this.btnV5);
      this.gbVentilationSelect.Controls.Add(this.btnV4);
      this.gbVentilationSelect.Controls.Add(this.btnV3);
      this.gbVentilationSelect.Controls.Add(this.btnV2);
      this.gbVentilationSelect.Controls.Add(this.btnV1);
      this.gbVentilationSelect.Location = new System.Drawing.Point(304, 40);
      this.gbVentilationSelect.Name = "gbVentilationSelect";
      this.gbVentilationSelect.Size = new System.Drawing.Size(698, 72);
      this.gbVentilationSelect.TabIndex = 42;
      this.gbVentilationSelect.TabStop = false;

      this.btnV32.BackColor = System.Drawing.SystemColors.Control;
      this.btnV32.Cursor = System.Windows.Forms.Cursors.Arrow;
      this.btnV32.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnV32.Location = new System.Drawing.Point(653, 43);
      this.btnV32.Name = "btnV32";
      this.btnV32.Size = new System.Drawing.Size(35, 23);
      this.btnV32.TabIndex = 131;
      this.btnV32.TabStop = false;
      this.btnV32.Text = "32";
      this.btnV32.Click += new System.EventHandler(this.btnV_Click);

      this.btnV31.BackColor = System.Drawing.SystemColors.Control;
      this.btnV31.Cursor = System.Windows.Forms.Cursors.Arrow;
      this.btnV31.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnV31.Location = new System.Drawing.Point(610, 43);
      this.btnV31.Name = "btnV31";
      this.btnV31.Size = new System.Drawing.Size(35, 23);
      this.btnV31.TabIndex = 130;
      this.btnV31.TabStop = false;
      this.btnV31.Text = "31";
      this.btnV31.Click += new System.EventHandler(this.btnV_Click);

      this.btnV30.BackColor = System.Drawing.SystemColors.Control;
      this.btnV30.Cursor = System.Windows.Forms.Cursors.Arrow;
      this.btnV30.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnV30.Location = new System.Drawing.Point(567, 43);
      this.btnV30.Name = "btnV30";
      this.btnV30.Size = new System.Drawing.Size(35, 23);
      this.btnV30.TabIndex = 129;
      this.btnV30.TabStop = false;
      this.btnV30.Text = "30";
      this.btnV30.Click += new System.EventHandler(this.btnV_Click);

      this.btnV29.BackColor = System.Drawing.SystemColors.Control;
      this.btnV29.Cursor = System.Windows.Forms.Cursors.Arrow;
      this.btnV29.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnV29.Location = new System.Drawing.Point(524, 43);
      this.btnV29.Name = "btnV29";
      this.btnV29.Size = new System.Drawing.Size(35, 23);
      this.btnV29.TabIndex = 128;
      this.btnV29.TabStop = false;
      this.btnV29.Text = "29";
      this.btnV29.Click += new System.EventHandler(this.btnV_Click);

      this.btnV28.BackColor = System.Drawing.SystemColors.Control;
      this.btnV28.Cursor = System.Windows.Forms.Cursors.Arrow;
      this.btnV28.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnV28.Location = new System.Drawing.Point(481, 43);
      this.btnV28.Name = "btnV28";
      this.btnV28.Size = new System.Drawing.Size(35, 23);
      this.btnV28.TabIndex = 127;
      this.btnV28.TabStop = false;
      this.btnV28.Text = "28";
      this.btnV28.Click += new System.EventHandler(this.btnV_Click);

      this.btnV27.BackColor = System.Drawing.SystemColors.Control;
      this.btnV27.Cursor = System.Windows.Forms.Cursors.Arrow;
      this.btnV27.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnV27.Location = new System.Drawing.Point(438, 43);
      this.btnV27.Name = "btnV27";
      this.btnV27.Size = new System.Drawing.Size(35, 23);
      this.btnV27.TabIndex = 126;
      this.btnV27.TabStop = false;
      this.btnV27.Text = "27";
      this.btnV27.Click += new System.EventHandler(this.btnV_Click);

      this.btnV26.BackColor = System.Drawing.SystemColors.Control;
      this.btnV26.Cursor = System.Windows.Forms.Cursors.Arrow;
      this.btnV26.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnV26.Location = new System.Drawing.Point(395, 43);
      this.btnV26.Name = "btnV26";
      this.btnV26.Size = new System.Drawing.Size(35, 23);
      this.btnV26.TabIndex = 125;
      this.btnV26.TabStop = false;
      this.btnV26.Text = "26";
      this.btnV26.Click += new System.EventHandler(this.btnV_Click);

      this.btnV25.BackColor = System.Drawing.SystemColors.Control;
      this.btnV25.Cursor = System.Windows.Forms.Cursors.Arrow;
      this.btnV25.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnV25.Location = new System.Drawing.Point(352, 43);
      this.btnV25.Name = "btnV25";
      this.btnV25.Size = new System.Drawing.Size(35, 23);
      this.btnV25.TabIndex = 124;
      this.btnV25.TabStop = false;
      this.btnV25.Text = "25";
      this.btnV25.Click += new System.EventHandler(this.btnV_Click);

      this.btnV24.BackColor = System.Drawing.SystemColors.Control;
      this.btnV24.Cursor = System.Windows.Forms.Cursors.Arrow;
      this.btnV24.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnV24.Location = new System.Drawing.Point(309, 43);
      this.btnV24.Name = "btnV24";
    }
  }
}
