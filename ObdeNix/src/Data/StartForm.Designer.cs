using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Timers;
using System.IO;
using System.ComponentModel;
using System.Resources;
using Xceed;
using Xceed.UI;
using Xceed.SmartUI;
using Xceed.SmartUI.UIStyle;
using Lanrarex.Ixvario.UI.Data;
using FarmOverviewInterfaces;
using FarmAgentInterface;
using Janus.Windows.GridEX;
using System.Collections.Generic;

namespace Lanrarex.Ixvario.UI.Data
{
	/// <summary>
	/// Summary description for StartForm.
	/// </summary>
	public partial class StartForm : System.Windows.Forms.Form
	{
		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(StartForm));
            this.mainMenu = new Xceed.SmartUI.Controls.MenuBar.SmartMenuBar(this.components);
            this.miFile = new Xceed.SmartUI.Controls.MenuBar.MainMenuItem();
            this.miClose = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.miData = new Xceed.SmartUI.Controls.MenuBar.MainMenuItem();
            this.miPens = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.miSections = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.miV_TemperatureCurve = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.miV_HumidityCurve = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.miV_MinimumVent = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.miV_Sprinkling = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.miV_Pressure = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.miV_Cooling = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.miV_ExtraSystem = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.miSectionSilo = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.miPipeCircuits = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.miAugerRedler = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.miComponents = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.miMP_Outlet = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.miDeliveryPlantOutlet = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.miFeedhopper = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.miSilo = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.miMillSilo = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.miDF_MixSilo = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.miActiveDelivery = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.miMixes = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.miCurves = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.miProgramProcesses = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.miTimes = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.miScales = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.miContentsOfTank = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.miNewSetpoint = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.miResetSetpoint = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.miEvents = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.miManuelOperation = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.miOrders = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.miFarmOverview = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.separatorMenuItem1 = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
            this.miV_HistoryTemperature = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.miV_HistoryHumidity = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.miV_HistoryAlarmEvent = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.miProgramClock = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.miReferences = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.miProgramlineOverview = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.separatorMenuItem2 = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
            this.miComponentPerSection = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.miExpectConsumptionOfComp = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.miExpectConsumptionOfMix = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.miExpectCriticalStockOfComp = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.miExpectCriticalStockOfMix = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.miBack = new Xceed.SmartUI.Controls.MenuBar.MainMenuItem();
            this.miBackSection = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.miBackMix = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.miBackCurve = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.miBackProgramprocess = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.miPrint = new Xceed.SmartUI.Controls.MenuBar.MainMenuItem();
            this.miPensPrint = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.miSectionsPrint = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.miSectionSiloPrint = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.miPipeCircuitsPrint = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.miComponentsPrint = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.miDeliveryPlantOutletPrint = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.miFeedhopperPrint = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.miSiloPrint = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.miMillSiloPrint = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.miDF_MixSiloPrint = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.miMixesPrint = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.miCurvesPrint = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.miProgramProcessesPrint = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.miTimesPrint = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.miScalesPrint = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.miContentsOfTankPrint = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.miEventsPrint = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.miInputOutputSettingsPrint = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.miFeedingValvesPrint = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.miRemoteScalesPrint = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.miSystemSettingsPrint = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.miReferencesPrint = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.miComponentPerSectionPrint = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.miExpectConsumptionOfCompPrint = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.miExpectConsumptionOfMixPrint = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.miExpectCriticalStockOfCompPrint = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.miExpectCriticalStockOfMixPrint = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.miV_TemperatureCurvePrint = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.miV_HumidityCurvePrint = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.miV_MinimumVentPrint = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.miV_SprinklingPrint = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.miV_PressurePrint = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.miV_CoolingPrint = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.miV_ExtraSystemPrint = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.miV_SystemParametersPrint = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.miV_CombinationPrint = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.miV_LevelPrint = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.miV_AlarmSettingsPrint = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.miV_ServicePrint = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.miV_CenterSetupPrint = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.miV_HistoryTemperaturePrint = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.miV_HistoryHumidityPrint = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.miV_HistoryAlarmEventPrint = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.miFunction = new Xceed.SmartUI.Controls.MenuBar.MainMenuItem();
            this.miUsers = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.miUserDataSettings = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.miPlantSetup = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.miLanguageTranslator = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.miGenerelSettings = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.miBackup = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.miInputOutputSettings = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.miTaring = new Xceed.SmartUI.Controls.MenuBar.PopupMenuItem();
            this.miTaringOfSection = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.miTaringOfScale = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.miTaringOfFeedhopper = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.miTaskSchedule = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.miFeedingValves = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.miBackgroundRefillParams = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.miV_CalibrateAnalogOut = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.miV_SystemParameters = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.miV_Combination = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.miV_Level = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.miV_AlarmSettings = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.miV_Service = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.miV_CenterSetup = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.miV_CenterVersion = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.mmiCentralExhaustSystem = new Xceed.SmartUI.Controls.MenuBar.MainMenuItem();
            this.miV_Exhaust_Pressure = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.miV_Exhaust_AnalogOut = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.miV_Exhaust_Rely = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.miHelp = new Xceed.SmartUI.Controls.MenuBar.MainMenuItem();
            this.miHelpIndex = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.miAbout = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.imageMenuBar = new System.Windows.Forms.ImageList(this.components);
            this.imageListToolBar = new System.Windows.Forms.ImageList(this.components);
            this.smartToolBar1 = new Xceed.SmartUI.Controls.ToolBar.SmartToolBar(this.components);
            this.toolLeftArrow = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.toolRightArrow = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.toolPen = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.toolSections = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.toolV_TemperatureCurve = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.toolV_HumidityCurve = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.toolV_MinimumVent = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.toolV_Sprinkling = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.toolV_Pressure = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.toolV_Cooling = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.toolV_ExtraSystem = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.toolV_ModeSettings = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.toolV_Climate2zone = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.toolSectionSilo = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.toolPipeCircuits = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.toolAugerRedler = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.toolComponents = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.toolMPOutlet = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.toolDeliveryPlantOutlet = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.toolFeedhopper = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.toolContainerBatch = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.toolSilo = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.toolMillSilo = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.toolDF_MixSilo = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.toolActiveDelivery = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.toolMixes = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.toolCurves = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.toolProgramProcesses = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.toolTimes = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.toolControlpanel = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.toolContentsOfTank = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.toolSetSetPoint = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.toolCancelSetPoint = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.toolEvents = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.toolManuelOperation = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.toolOrders = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.toolFarmOverview = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.toolPrint = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.separatorTool1 = new Xceed.SmartUI.Controls.ToolBar.SeparatorTool();
            this.helpProvider = new System.Windows.Forms.HelpProvider();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.gbVentilationSelect = new System.Windows.Forms.GroupBox();
            this.btnV32 = new System.Windows.Forms.Button();
            this.btnV31 = new System.Windows.Forms.Button();
            this.btnV30 = new System.Windows.Forms.Button();
            this.btnV29 = new System.Windows.Forms.Button();
            this.btnV28 = new System.Windows.Forms.Button();
            this.btnV27 = new System.Windows.Forms.Button();
            this.btnV26 = new System.Windows.Forms.Button();
            this.btnV25 = new System.Windows.Forms.Button();
            this.btnV24 = new System.Windows.Forms.Button();
            this.btnV23 = new System.Windows.Forms.Button();
            this.btnV22 = new System.Windows.Forms.Button();
            this.btnV21 = new System.Windows.Forms.Button();
            this.btnV20 = new System.Windows.Forms.Button();
            this.btnV19 = new System.Windows.Forms.Button();
            this.btnV18 = new System.Windows.Forms.Button();
            this.btnV17 = new System.Windows.Forms.Button();
            this.btnV16 = new System.Windows.Forms.Button();
            this.btnV15 = new System.Windows.Forms.Button();
            this.btnV14 = new System.Windows.Forms.Button();
            this.btnV13 = new System.Windows.Forms.Button();
            this.btnV12 = new System.Windows.Forms.Button();
            this.btnV11 = new System.Windows.Forms.Button();
            this.btnV10 = new System.Windows.Forms.Button();
            this.btnV9 = new System.Windows.Forms.Button();
            this.btnV8 = new System.Windows.Forms.Button();
            this.btnV7 = new System.Windows.Forms.Button();
            this.btnV6 = new System.Windows.Forms.Button();
            this.btnV5 = new System.Windows.Forms.Button();
            this.btnV4 = new System.Windows.Forms.Button();
            this.btnV3 = new System.Windows.Forms.Button();
            this.btnV2 = new System.Windows.Forms.Button();
            this.btnV1 = new System.Windows.Forms.Button();
            this.gbVentilation = new System.Windows.Forms.GroupBox();
            this.txtRunningmode = new System.Windows.Forms.RichTextBox();
            this.txtAlarm = new System.Windows.Forms.RichTextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnProcess5 = new System.Windows.Forms.Button();
            this.btnProcess4 = new System.Windows.Forms.Button();
            this.btnProcess3 = new System.Windows.Forms.Button();
            this.btnProcess2 = new System.Windows.Forms.Button();
            this.btnProcess1 = new System.Windows.Forms.Button();
            this.lblStatusBarScaleName = new System.Windows.Forms.Label();
            this.txtStatusBarScaleName = new System.Windows.Forms.TextBox();
            this.txtDate = new System.Windows.Forms.TextBox();
            this.lblDate = new System.Windows.Forms.Label();
            this.lblUsername = new System.Windows.Forms.Label();
            this.txtUsername = new System.Windows.Forms.TextBox();
            this.lblTime = new System.Windows.Forms.Label();
            this.txtTime = new System.Windows.Forms.TextBox();
            this.lblProgramWatch = new System.Windows.Forms.Label();
            this.txtProgramWatch = new System.Windows.Forms.TextBox();
            this.txtActualWeigthTank2 = new System.Windows.Forms.TextBox();
            this.txtActualWeigthTank3 = new System.Windows.Forms.TextBox();
            this.txtActualWeigthTank5 = new System.Windows.Forms.TextBox();
            this.txtActualWeigthTank1 = new System.Windows.Forms.TextBox();
            this.txtActualWeigthTank4 = new System.Windows.Forms.TextBox();
            this.pictureBoxIconStatus = new System.Windows.Forms.PictureBox();
            this.lblRunningMode = new System.Windows.Forms.Label();
            this.pictureBoxAlarmIcon = new System.Windows.Forms.PictureBox();
            this.lblAlarm = new System.Windows.Forms.Label();
            this.lblActualWeigthTank4 = new System.Windows.Forms.Label();
            this.lblActualWeigthTank3 = new System.Windows.Forms.Label();
            this.lblActualWeigthTank1 = new System.Windows.Forms.Label();
            this.lblActualWeigthTank5 = new System.Windows.Forms.Label();
            this.lblActualWeigthTank2 = new System.Windows.Forms.Label();
            this.imageListStatusIcons = new System.Windows.Forms.ImageList(this.components);
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pictureBoxPlantOverview = new System.Windows.Forms.PictureBox();
            this.lblMix_value = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.timerPaintScale = new System.Timers.Timer();
            this.timerAlarmIcon = new System.Timers.Timer();
            this.lblSatTankPCID_value = new System.Windows.Forms.Label();
            this.lblSatTankPCID = new System.Windows.Forms.Label();
            this.lblIntakeTankPCID_value = new System.Windows.Forms.Label();
            this.lblIntakeTankPCID = new System.Windows.Forms.Label();
            this.lblMixActualLM_scale = new System.Windows.Forms.Label();
            this.lblMixActualLM_tank = new System.Windows.Forms.Label();
            this.lbl_LM_Tank_value = new System.Windows.Forms.Label();
            this.lbl_LM_Scale_value = new System.Windows.Forms.Label();
            this.lblAlternativeStock_value = new System.Windows.Forms.Label();
            this.lblTroughActual_value = new System.Windows.Forms.Label();
            this.lblTroughSetpoint_value = new System.Windows.Forms.Label();
            this.lblTroughPenNo_value = new System.Windows.Forms.Label();
            this.lblTroughSektionNo_value = new System.Windows.Forms.Label();
            this.lblTroughActual = new System.Windows.Forms.Label();
            this.lblTroughSetpoint = new System.Windows.Forms.Label();
            this.lblTroughPenNo = new System.Windows.Forms.Label();
            this.lblTroughSektionNo = new System.Windows.Forms.Label();
            this.lblSatellittank_ScaleNo_value = new System.Windows.Forms.Label();
            this.lblSatellittankActual_value = new System.Windows.Forms.Label();
            this.lblSatellittankActual = new System.Windows.Forms.Label();
            this.lblSatellittank_ScaleNo = new System.Windows.Forms.Label();
            this.lblSATELLITTANK = new System.Windows.Forms.Label();
            this.lblFeedDistribuationRate_value = new System.Windows.Forms.Label();
            this.lblFeedDistribuationRate = new System.Windows.Forms.Label();
            this.lblIntaketank_ScaleNo_value = new System.Windows.Forms.Label();
            this.lblIntaketankActual_value = new System.Windows.Forms.Label();
            this.lblIntaketankActual = new System.Windows.Forms.Label();
            this.lblIntaketank_ScaleNo = new System.Windows.Forms.Label();
            this.lblINTAKETANK = new System.Windows.Forms.Label();
            this.lblMixActual_value = new System.Windows.Forms.Label();
            this.lblMixName = new System.Windows.Forms.Label();
            this.lblMixActual = new System.Windows.Forms.Label();
            this.lblMix = new System.Windows.Forms.Label();
            this.lblAlternativeActual_value = new System.Windows.Forms.Label();
            this.lblAlternativeSetpoint_value = new System.Windows.Forms.Label();
            this.lblAlternativeNo_value = new System.Windows.Forms.Label();
            this.lblAlternativeActual = new System.Windows.Forms.Label();
            this.lblAlternativeSetpoint = new System.Windows.Forms.Label();
            this.lblAlternativeStock = new System.Windows.Forms.Label();
            this.lblAlternativeNo = new System.Windows.Forms.Label();
            this.lblALTERNATIVE_COMPONENT = new System.Windows.Forms.Label();
            this.pnlPlantOverview = new System.Windows.Forms.Panel();
            this.pnlPlant2ReturnOutlet = new System.Windows.Forms.Panel();
            this.lblPlant2Actual_Value2 = new System.Windows.Forms.Label();
            this.lblPlant2SetPoint_Value2 = new System.Windows.Forms.Label();
            this.lblPlant2MixSiloNo_Value2 = new System.Windows.Forms.Label();
            this.lblPlant2Actual2 = new System.Windows.Forms.Label();
            this.lblPlant2SetPoint2 = new System.Windows.Forms.Label();
            this.lblPlant2MixSiloNo2 = new System.Windows.Forms.Label();
            this.lblPrimaryStock_value = new System.Windows.Forms.Label();
            this.lblPrimaryActual_value = new System.Windows.Forms.Label();
            this.lblPrimarySetpoint_value = new System.Windows.Forms.Label();
            this.lblPrimaryNo_value = new System.Windows.Forms.Label();
            this.lblPrimaryActual = new System.Windows.Forms.Label();
            this.lblPrimaryStock = new System.Windows.Forms.Label();
            this.lblPrimaryNo = new System.Windows.Forms.Label();
            this.lblPRIMARY_COMPONENT = new System.Windows.Forms.Label();
            this.lblDFScaleActual_Value = new System.Windows.Forms.Label();
            this.lblDFScaleActual = new System.Windows.Forms.Label();
            this.pnlPlant2Feedhopper = new System.Windows.Forms.Panel();
            this.lblPlant2ReceiverNo_Value3 = new System.Windows.Forms.Label();
            this.lblPlant2ReceiverNo3 = new System.Windows.Forms.Label();
            this.lblPlant2Actual_Value3 = new System.Windows.Forms.Label();
            this.lblPlant2SetPoint_Value3 = new System.Windows.Forms.Label();
            this.lblPlant2MixSiloNo_Value3 = new System.Windows.Forms.Label();
            this.lblPlant2Actual3 = new System.Windows.Forms.Label();
            this.lblPlant2SetPoint3 = new System.Windows.Forms.Label();
            this.lblPlant2MixSiloNo3 = new System.Windows.Forms.Label();
            this.pnlPlant1ReturnOutlet = new System.Windows.Forms.Panel();
            this.lblPlant1Actual_Value2 = new System.Windows.Forms.Label();
            this.lblPlant1SetPoint_Value2 = new System.Windows.Forms.Label();
            this.lblPlant1MixSiloNo_Value2 = new System.Windows.Forms.Label();
            this.lblPlant1Actual2 = new System.Windows.Forms.Label();
            this.lblPlant1MixSiloNo2 = new System.Windows.Forms.Label();
            this.lblPlant1SetPoint2 = new System.Windows.Forms.Label();
            this.pnlPlant2Receiver = new System.Windows.Forms.Panel();
            this.lblPlant2SetPoint_Value1 = new System.Windows.Forms.Label();
            this.lblPlant2Actual_Value1 = new System.Windows.Forms.Label();
            this.lblPlant2MixSiloNo_Value1 = new System.Windows.Forms.Label();
            this.lblPlant2ReceiverNo_Value1 = new System.Windows.Forms.Label();
            this.lblPlant2SetPoint1 = new System.Windows.Forms.Label();
            this.lblPlant2Actual1 = new System.Windows.Forms.Label();
            this.lblPlant2MixSiloNo1 = new System.Windows.Forms.Label();
            this.lblPlant2ReceiverNo1 = new System.Windows.Forms.Label();
            this.pnlPlant1Receiver = new System.Windows.Forms.Panel();
            this.lblPlant1SetPoint_Value1 = new System.Windows.Forms.Label();
            this.lblPlant1Actual_Value1 = new System.Windows.Forms.Label();
            this.lblPlant1MixSiloNo_Value1 = new System.Windows.Forms.Label();
            this.lblPlant1ReceiverNo_Value1 = new System.Windows.Forms.Label();
            this.lblPlant1SetPoint1 = new System.Windows.Forms.Label();
            this.lblPlant1Actual1 = new System.Windows.Forms.Label();
            this.lblPlant1MixSiloNo1 = new System.Windows.Forms.Label();
            this.lblPlant1ReceiverNo1 = new System.Windows.Forms.Label();
            this.cbMPViewDelivery = new System.Windows.Forms.ComboBox();
            this.lblTransferFromBufferSilo = new System.Windows.Forms.Label();
            this.lblFaerdigvareMixNo_value = new System.Windows.Forms.Label();
            this.lblFaerdigvareMixNo = new System.Windows.Forms.Label();
            this.lblHorisontalBlanderActualWeight_value = new System.Windows.Forms.Label();
            this.lblHorisontalBlanderMixNo_value = new System.Windows.Forms.Label();
            this.lblForbeholderActualWeight_value = new System.Windows.Forms.Label();
            this.lblForbeholderMixNo_value = new System.Windows.Forms.Label();
            this.lblFaerdigvaresiloNo = new System.Windows.Forms.Label();
            this.lblHorisontalBlanderActualWeight = new System.Windows.Forms.Label();
            this.lblHorisontalBlanderMixNo = new System.Windows.Forms.Label();
            this.lblForbeholderActualWeight = new System.Windows.Forms.Label();
            this.lblForbeholderMixNo = new System.Windows.Forms.Label();
            this.lblTroughSetpointDual_value = new System.Windows.Forms.Label();
            this.lblTroughActualDual_value = new System.Windows.Forms.Label();
            this.lblTroughActualDual = new System.Windows.Forms.Label();
            this.lblTroughSetpointDual = new System.Windows.Forms.Label();
            this.lblScaleNoOnPlantOverview = new System.Windows.Forms.Label();
            this.lblFeedDistribuationRateDual_value = new System.Windows.Forms.Label();
            this.lblFeedDistribuationRateDual = new System.Windows.Forms.Label();
            this.lblFaerdigvareTimeLeft_value = new System.Windows.Forms.Label();
            this.lblFaerdigvareTimeLeft = new System.Windows.Forms.Label();
            this.pnlPlant1Feedhopper = new System.Windows.Forms.Panel();
            this.lblPlant1ReceiverNo_Value3 = new System.Windows.Forms.Label();
            this.lblPlant1ReceiverNo3 = new System.Windows.Forms.Label();
            this.lblPlant1Actual_Value3 = new System.Windows.Forms.Label();
            this.lblPlant1SetPoint_Value3 = new System.Windows.Forms.Label();
            this.lblPlant1MixSiloNo_Value3 = new System.Windows.Forms.Label();
            this.lblPlant1Actual3 = new System.Windows.Forms.Label();
            this.lblPlant1SetPoint3 = new System.Windows.Forms.Label();
            this.lblPlant1MixSiloNo3 = new System.Windows.Forms.Label();
            this.lblPrimarySetpoint = new System.Windows.Forms.Label();
            this.menuItem1 = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
            this.gridVentilation = new Lanrarex.Ixvario.UI.Grid.Grid();
            ((System.ComponentModel.ISupportInitialize)(this.mainMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.smartToolBar1)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.gbVentilationSelect.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.timerPaintScale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timerAlarmIcon)).BeginInit();
            this.pnlPlantOverview.SuspendLayout();
            this.pnlPlant2ReturnOutlet.SuspendLayout();
            this.pnlPlant2Feedhopper.SuspendLayout();
            this.pnlPlant1ReturnOutlet.SuspendLayout();
            this.pnlPlant2Receiver.SuspendLayout();
            this.pnlPlant1Receiver.SuspendLayout();
            this.pnlPlant1Feedhopper.SuspendLayout();
            this.SuspendLayout();
            this.mainMenu.BackColor = System.Drawing.Color.MediumSeaGreen;
            this.mainMenu.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mainMenu.BackgroundImage")));
            this.mainMenu.Items.AddRange(new object[] {
            this.miFile,
            this.miData,
            this.miBack,
            this.miPrint,
            this.miFunction,
            this.mmiCentralExhaustSystem,
            this.miHelp});
            this.mainMenu.ItemsImageList = this.imageMenuBar;
            this.mainMenu.Location = new System.Drawing.Point(0, 0);
            this.mainMenu.Name = "mainMenu";
            this.mainMenu.Size = new System.Drawing.Size(1002, 24);
            this.mainMenu.TabIndex = 5;
            // 
            // miFile
            // 
            this.miFile.Items.AddRange(new object[] {
            this.miClose});
            this.miFile.Key = "miFile";
            this.miFile.Tag = null;
            this.miFile.Text = "&File";
            // 
            // miClose
            // 
            this.miClose.ImageIndex = 3;
            this.miClose.Key = "miClose";
            this.miClose.Shortcut = System.Windows.Forms.Shortcut.AltF4;
            this.miClose.Tag = null;
            this.miClose.Text = "&Close";
            this.miClose.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miClose_Click);
            // 
            // miData
            // 
            this.miData.Items.AddRange(new object[] {
            this.miPens,
            this.miSections,
            this.miV_TemperatureCurve,
            this.miV_HumidityCurve,
            this.miV_MinimumVent,
            this.miV_Sprinkling,
            this.miV_Pressure,
            this.miV_Cooling,
            this.miV_ExtraSystem,
            this.miSectionSilo,
            this.miPipeCircuits,
            this.miAugerRedler,
            this.miComponents,
            this.miMP_Outlet,
            this.miDeliveryPlantOutlet,
            this.miFeedhopper,
            this.miSilo,
            this.miMillSilo,
            this.miDF_MixSilo,
            this.miActiveDelivery,
            this.miMixes,
            this.miCurves,
            this.miProgramProcesses,
            this.miTimes,
            this.miScales,
            this.miContentsOfTank,
            this.miNewSetpoint,
            this.miResetSetpoint,
            this.miEvents,
            this.miManuelOperation,
            this.miOrders,
            this.miFarmOverview,
            this.separatorMenuItem1,
            this.miV_HistoryTemperature,
            this.miV_HistoryHumidity,
            this.miV_HistoryAlarmEvent,
            this.miProgramClock,
            this.miReferences,
            this.miProgramlineOverview,
            this.separatorMenuItem2,
            this.miComponentPerSection,
            this.miExpectConsumptionOfComp,
            this.miExpectConsumptionOfMix,
            this.miExpectCriticalStockOfComp,
            this.miExpectCriticalStockOfMix});
            this.miData.Key = "miData";
            this.miData.Tag = null;
            this.miData.Text = "&Data";
            // 
            // miPens
            // 
            this.miPens.ImageIndex = 5;
            this.miPens.Key = "miPens";
            this.miPens.Tag = "P_pencc";
            this.miPens.Text = "Pens";
            this.miPens.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miPens_Click);
            // 
            // miSections
            // 
            this.miSections.ImageIndex = 7;
            this.miSections.Key = "miSections";
            this.miSections.Tag = "P_sectioncc";
            this.miSections.Text = "Sections";
            this.miSections.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miSections_Click);
            // 
            // miV_TemperatureCurve
            // 
            this.miV_TemperatureCurve.ImageIndex = 43;
            this.miV_TemperatureCurve.Key = "miV_TemperatureCurve";
            this.miV_TemperatureCurve.Tag = "P_v_temperaturecurvecc";
            this.miV_TemperatureCurve.Text = "miV_TemperatureCurve";
            this.miV_TemperatureCurve.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miV_TemperatureCurve_Click);
            // 
            // miV_HumidityCurve
            // 
            this.miV_HumidityCurve.ImageIndex = 45;
            this.miV_HumidityCurve.Key = "miV_HumidityCurve";
            this.miV_HumidityCurve.Tag = "P_v_humiditycurvecc";
            this.miV_HumidityCurve.Text = "miV_HumidityCurve";
            this.miV_HumidityCurve.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miV_HumidityCurve_Click);
            // 
            // miV_MinimumVent
            // 
            this.miV_MinimumVent.ImageIndex = 44;
            this.miV_MinimumVent.Key = "miV_MinimumVent";
            this.miV_MinimumVent.Tag = "P_v_minimumventcc";
            this.miV_MinimumVent.Text = "miV_MinimumVent";
            this.miV_MinimumVent.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miV_MinimumVent_Click);
            // 
            // miV_Sprinkling
            // 
            this.miV_Sprinkling.ImageIndex = 46;
            this.miV_Sprinkling.Key = "miV_Sprinkling";
            this.miV_Sprinkling.Tag = "P_v_sprinklingcc";
            this.miV_Sprinkling.Text = "miV_Sprinkling";
            this.miV_Sprinkling.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miV_Sprinkling_Click);
            // 
            // miV_Pressure
            // 
            this.miV_Pressure.ImageIndex = 47;
            this.miV_Pressure.Key = "miV_Pressure";
            this.miV_Pressure.Tag = "P_v_pressurecc";
            this.miV_Pressure.Text = "miV_Pressure";
            this.miV_Pressure.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miV_Pressure_Click);
            // 
            // miV_Cooling
            // 
            this.miV_Cooling.ImageIndex = 48;
            this.miV_Cooling.Key = "miV_Cooling";
            this.miV_Cooling.Tag = "P_v_coolingcc";
            this.miV_Cooling.Text = "miV_Cooling";
            this.miV_Cooling.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miV_Cooling_Click);
            // 
            // miV_ExtraSystem
            // 
            this.miV_ExtraSystem.ImageIndex = 49;
            this.miV_ExtraSystem.Key = "miV_ExtraSystem";
            this.miV_ExtraSystem.Tag = "P_v_extrasystemcc";
            this.miV_ExtraSystem.Text = "miV_ExtraSystem";
            this.miV_ExtraSystem.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miV_ExtraSystem_Click);
            // 
            // miSectionSilo
            // 
            this.miSectionSilo.ImageIndex = 40;
            this.miSectionSilo.Key = "miSectionSilo";
            this.miSectionSilo.Tag = "P_sectionsilocc";
            this.miSectionSilo.Text = "SectionSilo";
            this.miSectionSilo.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miSectionSilo_Click);
            // 
            // miPipeCircuits
            // 
            this.miPipeCircuits.ImageIndex = 14;
            this.miPipeCircuits.Key = "miPipeCircuits";
            this.miPipeCircuits.Tag = "P_pipescc";
            this.miPipeCircuits.Text = "Pipe circuits";
            this.miPipeCircuits.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miPipeCircuits_Click);
            // 
            // miAugerRedler
            // 
            this.miAugerRedler.ImageIndex = 38;
            this.miAugerRedler.Key = "miAugerRedler";
            this.miAugerRedler.Tag = "P_pipescc_Mill";
            this.miAugerRedler.Text = "Auger / redler";
            this.miAugerRedler.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miAugerRedler_Click);
            // 
            // miComponents
            // 
            this.miComponents.ImageIndex = 24;
            this.miComponents.Key = "miComponents";
            this.miComponents.Tag = "P_componentcc";
            this.miComponents.Text = "Components";
            this.miComponents.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miComponents_Click);
            // 
            // miMP_Outlet
            // 
            this.miMP_Outlet.ImageIndex = 34;
            this.miMP_Outlet.Key = "miMP_Outlet";
            this.miMP_Outlet.Tag = "P_mill_outlet";
            this.miMP_Outlet.Text = "Spjæld";
            this.miMP_Outlet.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miMP_Outlet_Click);
            // 
            // miDeliveryPlantOutlet
            // 
            this.miDeliveryPlantOutlet.ImageIndex = 34;
            this.miDeliveryPlantOutlet.Key = "miDeliveryPlantOutlet";
            this.miDeliveryPlantOutlet.Tag = "P_deliveryplantoutletcc";
            this.miDeliveryPlantOutlet.Text = "Delivery plant outlet";
            this.miDeliveryPlantOutlet.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miDeliveryPlantOutlet_Click);
            // 
            // miFeedhopper
            // 
            this.miFeedhopper.ImageIndex = 39;
            this.miFeedhopper.Key = "miFeedhopper";
            this.miFeedhopper.Tag = "P_feedhoppercc";
            this.miFeedhopper.Text = "Feedhopper";
            this.miFeedhopper.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miFeedhopper_Click);
            // 
            // miSilo
            // 
            this.miSilo.ImageIndex = 12;
            this.miSilo.Key = "miSilo";
            this.miSilo.Tag = "P_silocc";
            this.miSilo.Text = "Silo";
            this.miSilo.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miSilo_Click);
            // 
            // miMillSilo
            // 
            this.miMillSilo.ImageIndex = 37;
            this.miMillSilo.Key = "miMillSilo";
            this.miMillSilo.Tag = null;
            this.miMillSilo.Text = "Mill silo";
            this.miMillSilo.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miMillSilo_Click);
            // 
            // miDF_MixSilo
            // 
            this.miDF_MixSilo.ImageIndex = 37;
            this.miDF_MixSilo.Key = "miDF_MixSilo";
            this.miDF_MixSilo.Tag = "P_df_mixsilocc";
            this.miDF_MixSilo.Text = "DF Mix silo";
            this.miDF_MixSilo.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miDF_MixSilo_Click);
            // 
            // miActiveDelivery
            // 
            this.miActiveDelivery.ImageIndex = 41;
            this.miActiveDelivery.Key = "miActiveDelivery";
            this.miActiveDelivery.Tag = "P_activedeliverycc";
            this.miActiveDelivery.Text = "Active deliveriy";
            this.miActiveDelivery.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miActiveDelivery_Click);
            // 
            // miMixes
            // 
            this.miMixes.ImageIndex = 17;
            this.miMixes.Key = "miMixes";
            this.miMixes.Tag = "P_mixescc";
            this.miMixes.Text = "Mixes";
            this.miMixes.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miMixes_Click);
            // 
            // miCurves
            // 
            this.miCurves.ImageIndex = 9;
            this.miCurves.Key = "miCurves";
            this.miCurves.Tag = "P_curvescc";
            this.miCurves.Text = "Curves";
            this.miCurves.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miCurves_Click);
            // 
            // miProgramProcesses
            // 
            this.miProgramProcesses.ImageIndex = 4;
            this.miProgramProcesses.Key = "miProgramProcesses";
            this.miProgramProcesses.Tag = "P_programprocessescc";
            this.miProgramProcesses.Text = "Program processes";
            this.miProgramProcesses.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miProgramProcesses_Click);
            // 
            // miTimes
            // 
            this.miTimes.ImageIndex = 16;
            this.miTimes.Key = "miTimes";
            this.miTimes.Tag = "P_logprogramprocess";
            this.miTimes.Text = "Program process times";
            this.miTimes.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miTimes_Click);
            // 
            // miScales
            // 
            this.miScales.ImageIndex = 13;
            this.miScales.Key = "miScales";
            this.miScales.Tag = "P_scalescc";
            this.miScales.Text = "Scales";
            this.miScales.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miControlpanel_Click);
            // 
            // miContentsOfTank
            // 
            this.miContentsOfTank.ImageIndex = 20;
            this.miContentsOfTank.Key = "miContentsOfTank";
            this.miContentsOfTank.Tag = "P_scalecontentscc";
            this.miContentsOfTank.Text = "Contents of scale";
            this.miContentsOfTank.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miContentsOfTank_Click);
            // 
            // miNewSetpoint
            // 
            this.miNewSetpoint.ImageIndex = 15;
            this.miNewSetpoint.Key = "miNewSetpoint";
            this.miNewSetpoint.Tag = "P_newsetpointdialog";
            this.miNewSetpoint.Text = "New setpoint on active plant";
            this.miNewSetpoint.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miNewSetpoint_Click);
            // 
            // miResetSetpoint
            // 
            this.miResetSetpoint.ImageIndex = 8;
            this.miResetSetpoint.Key = "miResetSetpoint";
            this.miResetSetpoint.Tag = "P_resetalarmdialog";
            this.miResetSetpoint.Text = "Reset setpoint on active alarm";
            this.miResetSetpoint.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miResetSetpoint_Click);
            // 
            // miEvents
            // 
            this.miEvents.ForeColor = System.Drawing.SystemColors.WindowText;
            this.miEvents.ImageIndex = 11;
            this.miEvents.Key = "miEvents";
            this.miEvents.Tag = "P_logevents";
            this.miEvents.Text = "Events";
            this.miEvents.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miEvents_Click);
            // 
            // miManuelOperation
            // 
            this.miManuelOperation.ImageIndex = 23;
            this.miManuelOperation.Key = "miManuelOperation";
            this.miManuelOperation.Tag = "P_manuelcc";
            this.miManuelOperation.Text = "Manuel Operation";
            this.miManuelOperation.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miManuelOperation_Click);
            // 
            // miOrders
            // 
            this.miOrders.ImageIndex = 22;
            this.miOrders.Key = "miOrders";
            this.miOrders.Tag = "P_logorders";
            this.miOrders.Text = "Orders";
            this.miOrders.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miOrders_Click);
            // 
            // miFarmOverview
            // 
            this.miFarmOverview.ImageIndex = 10;
            this.miFarmOverview.Key = "miFarmOverview";
            this.miFarmOverview.Tag = null;
            this.miFarmOverview.Text = "Farm overview";
            this.miFarmOverview.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miFarmOverview_Click);
            // 
            // separatorMenuItem1
            // 
            this.separatorMenuItem1.Tag = null;
            // 
            // miV_HistoryTemperature
            // 
            this.miV_HistoryTemperature.ImageIndex = 43;
            this.miV_HistoryTemperature.Key = "miV_HistoryTemperature";
            this.miV_HistoryTemperature.Tag = "P_v_historytemperaturecc";
            this.miV_HistoryTemperature.Text = "miV_HistoryTemperature";
            this.miV_HistoryTemperature.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miV_HistoryTemperature_Click);
            // 
            // miV_HistoryHumidity
            // 
            this.miV_HistoryHumidity.ImageIndex = 45;
            this.miV_HistoryHumidity.Key = "miV_HistoryHumidity";
            this.miV_HistoryHumidity.Tag = "P_v_historyhumiditycc";
            this.miV_HistoryHumidity.Text = "miV_HistoryHumidity";
            this.miV_HistoryHumidity.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miV_HistoryHumidity_Click);
            // 
            // miV_HistoryAlarmEvent
            // 
            this.miV_HistoryAlarmEvent.ImageIndex = 11;
            this.miV_HistoryAlarmEvent.Key = "miV_HistoryAlarmEvent";
            this.miV_HistoryAlarmEvent.Tag = "P_v_alarmeventcc";
            this.miV_HistoryAlarmEvent.Text = "miV_HistoryAlarmEvent";
            this.miV_HistoryAlarmEvent.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miV_HistoryAlarmEvent_Click);
            // 
            // miProgramClock
            // 
            this.miProgramClock.ImageIndex = 32;
            this.miProgramClock.Key = "miProgramClock";
            this.miProgramClock.Tag = "P_clockcc";
            this.miProgramClock.Text = "Program clock";
            this.miProgramClock.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miProgrammeringClock_Click);
            // 
            // miReferences
            // 
            this.miReferences.Key = "miReferences";
            this.miReferences.Tag = "P_referencescc";
            this.miReferences.Text = "References";
            this.miReferences.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miReferences_Click);
            // 
            // miProgramlineOverview
            // 
            this.miProgramlineOverview.Key = "miProgramlineOverview";
            this.miProgramlineOverview.Tag = "P_programprocessescc";
            this.miProgramlineOverview.Text = "Programline overview";
            this.miProgramlineOverview.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miProgramlineOverview_Click);
            // 
            // separatorMenuItem2
            // 
            this.separatorMenuItem2.Tag = null;
            // 
            // miComponentPerSection
            // 
            this.miComponentPerSection.Key = "miComponentPerSection";
            this.miComponentPerSection.Tag = "P_componentcc";
            this.miComponentPerSection.Text = "Component per section";
            this.miComponentPerSection.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miComponentPerSection_Click);
            // 
            // miExpectConsumptionOfComp
            // 
            this.miExpectConsumptionOfComp.Key = "miExpectConsumptionOfComp";
            this.miExpectConsumptionOfComp.Tag = "P_expectconsumptionofcompcc";
            this.miExpectConsumptionOfComp.Text = "Expect consumption of component";
            this.miExpectConsumptionOfComp.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miExpectConsumptionOfComp_Click);
            // 
            // miExpectConsumptionOfMix
            // 
            this.miExpectConsumptionOfMix.Key = "miExpectConsumptionOfMix";
            this.miExpectConsumptionOfMix.Tag = "P_expectconsumptionOfmixcc";
            this.miExpectConsumptionOfMix.Text = "Expect consumption of mix";
            this.miExpectConsumptionOfMix.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miExpectConsumptionOfMix_Click);
            // 
            // miExpectCriticalStockOfComp
            // 
            this.miExpectCriticalStockOfComp.Key = "miExpectCriticalStockOfComp";
            this.miExpectCriticalStockOfComp.Tag = "P_expectcriticalstockOfcompcc";
            this.miExpectCriticalStockOfComp.Text = "Expect critical stock of component";
            this.miExpectCriticalStockOfComp.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miExpectCriticalStockOfComp_Click);
            // 
            // miExpectCriticalStockOfMix
            // 
            this.miExpectCriticalStockOfMix.Key = "miExpectCriticalStockOfMix";
            this.miExpectCriticalStockOfMix.Tag = "P_expectcriticalstockofmixcc";
            this.miExpectCriticalStockOfMix.Text = "Expect critical stock of mix";
            this.miExpectCriticalStockOfMix.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miExpectCriticalStockOfMix_Click);
            // 
            // miBack
            // 
            this.miBack.Items.AddRange(new object[] {
            this.miBackSection,
            this.miBackMix,
            this.miBackCurve,
            this.miBackProgramprocess});
            this.miBack.Key = "miBack";
            this.miBack.Tag = "P_programprocessescc";
            this.miBack.Text = "Back";
            // 
            // miBackSection
            // 
            this.miBackSection.ImageIndex = 25;
            this.miBackSection.Key = "miBackSection";
            this.miBackSection.Tag = "P_sectioncc";
            this.miBackSection.Text = "Previous viewed section";
            this.miBackSection.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miBackSection_Click);
            // 
            // miBackMix
            // 
            this.miBackMix.ImageIndex = 25;
            this.miBackMix.Key = "miBackMix";
            this.miBackMix.Tag = "P_mixescc";
            this.miBackMix.Text = "Previous viewed mix";
            this.miBackMix.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miBackMix_Click);
            // 
            // miBackCurve
            // 
            this.miBackCurve.ImageIndex = 25;
            this.miBackCurve.Key = "miBackCurve";
            this.miBackCurve.Tag = "P_curvescc";
            this.miBackCurve.Text = "Previous viewed curve";
            this.miBackCurve.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miBackCurve_Click);
            // 
            // miBackProgramprocess
            // 
            this.miBackProgramprocess.ImageIndex = 25;
            this.miBackProgramprocess.Key = "miBackProgramprocess";
            this.miBackProgramprocess.Tag = "P_programprocessescc";
            this.miBackProgramprocess.Text = "Previous viewed programprocess";
            this.miBackProgramprocess.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miBackProgramprocess_Click);
            // 
            // miPrint
            // 
            this.miPrint.Items.AddRange(new object[] {
            this.miPensPrint,
            this.miSectionsPrint,
            this.miSectionSiloPrint,
            this.miPipeCircuitsPrint,
            this.miComponentsPrint,
            this.miDeliveryPlantOutletPrint,
            this.miFeedhopperPrint,
            this.miSiloPrint,
            this.miMillSiloPrint,
            this.miDF_MixSiloPrint,
            this.miMixesPrint,
            this.miCurvesPrint,
            this.miProgramProcessesPrint,
            this.miTimesPrint,
            this.miScalesPrint,
            this.miContentsOfTankPrint,
            this.miEventsPrint,
            this.miInputOutputSettingsPrint,
            this.miFeedingValvesPrint,
            this.miRemoteScalesPrint,
            this.miSystemSettingsPrint,
            this.miReferencesPrint,
            this.miComponentPerSectionPrint,
            this.miExpectConsumptionOfCompPrint,
            this.miExpectConsumptionOfMixPrint,
            this.miExpectCriticalStockOfCompPrint,
            this.miExpectCriticalStockOfMixPrint,
            this.miV_TemperatureCurvePrint,
            this.miV_HumidityCurvePrint,
            this.miV_MinimumVentPrint,
            this.miV_SprinklingPrint,
            this.miV_PressurePrint,
            this.miV_CoolingPrint,
            this.miV_ExtraSystemPrint,
            this.miV_SystemParametersPrint,
            this.miV_CombinationPrint,
            this.miV_LevelPrint,
            this.miV_AlarmSettingsPrint,
            this.miV_ServicePrint,
            this.miV_CenterSetupPrint,
            this.miV_HistoryTemperaturePrint,
            this.miV_HistoryHumidityPrint,
            this.miV_HistoryAlarmEventPrint});
            this.miPrint.Key = "miPrint";
            this.miPrint.Tag = "P_pipescc";
            this.miPrint.Text = "&Print";
            // 
            // miPensPrint
            // 
            this.miPensPrint.ImageIndex = 26;
            this.miPensPrint.Key = "miPensPrint";
            this.miPensPrint.Tag = "P_pencc";
            this.miPensPrint.Text = "Pens";
            this.miPensPrint.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miPensPrint_Click);
            // 
            // miSectionsPrint
            // 
            this.miSectionsPrint.ImageIndex = 26;
            this.miSectionsPrint.Key = "miSectionsPrint";
            this.miSectionsPrint.Tag = "P_sectioncc";
            this.miSectionsPrint.Text = "Sections";
            this.miSectionsPrint.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miSectionsPrint_Click);
            // 
            // miSectionSiloPrint
            // 
            this.miSectionSiloPrint.ImageIndex = 26;
            this.miSectionSiloPrint.Key = "miSectionSiloPrint";
            this.miSectionSiloPrint.Tag = "P_sectionsilocc";
            this.miSectionSiloPrint.Text = "Section silo";
            this.miSectionSiloPrint.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miSectionSiloPrint_Click);
            // 
            // miPipeCircuitsPrint
            // 
            this.miPipeCircuitsPrint.ImageIndex = 26;
            this.miPipeCircuitsPrint.Key = "miPipeCircuitsPrint";
            this.miPipeCircuitsPrint.Tag = "P_pipescc";
            this.miPipeCircuitsPrint.Text = "Pipes";
            this.miPipeCircuitsPrint.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miPipeCircuitsPrint_Click);
            // 
            // miComponentsPrint
            // 
            this.miComponentsPrint.ImageIndex = 26;
            this.miComponentsPrint.Key = "miComponentsPrint";
            this.miComponentsPrint.Tag = "P_componentcc";
            this.miComponentsPrint.Text = "Components";
            this.miComponentsPrint.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miComponentsPrint_Click);
            // 
            // miDeliveryPlantOutletPrint
            // 
            this.miDeliveryPlantOutletPrint.ImageIndex = 26;
            this.miDeliveryPlantOutletPrint.Key = "miDeliveryPlantOutletPrint";
            this.miDeliveryPlantOutletPrint.Tag = "P_deliveryplantoutletcc";
            this.miDeliveryPlantOutletPrint.Text = "Delivery plant outlet";
            this.miDeliveryPlantOutletPrint.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miDeliveryPlantOutletPrint_Click);
            // 
            // miFeedhopperPrint
            // 
            this.miFeedhopperPrint.ImageIndex = 26;
            this.miFeedhopperPrint.Key = "miFeedhopperPrint";
            this.miFeedhopperPrint.Tag = "P_feedhoppercc";
            this.miFeedhopperPrint.Text = "Feedhopper";
            this.miFeedhopperPrint.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miFeedhopperPrint_Click);
            // 
            // miSiloPrint
            // 
            this.miSiloPrint.ImageIndex = 26;
            this.miSiloPrint.Key = "miSiloPrint";
            this.miSiloPrint.Tag = "P_silocc";
            this.miSiloPrint.Text = "Silo";
            this.miSiloPrint.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miSiloPrint_Click);
            // 
            // miMillSiloPrint
            // 
            this.miMillSiloPrint.ImageIndex = 26;
            this.miMillSiloPrint.Key = "miMillSiloPrint";
            this.miMillSiloPrint.Tag = "P_mill_outlet";
            this.miMillSiloPrint.Text = "Mill silo";
            this.miMillSiloPrint.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miMillSiloPrint_Click);
            // 
            // miDF_MixSiloPrint
            // 
            this.miDF_MixSiloPrint.ImageIndex = 26;
            this.miDF_MixSiloPrint.Key = "miDF_MixSiloPrint";
            this.miDF_MixSiloPrint.Tag = "P_df_mixsilocc";
            this.miDF_MixSiloPrint.Text = "DF Mix silo";
            this.miDF_MixSiloPrint.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.miDF_MixSiloPrint_Click);
            // 
            // miMixesPrint
            // 
            this.miMixesPrint.ImageIndex = 26;
            this.miMixesPrint.Key = "miMixesPrint";
            this.miMixesPrint.Tag = "P_mixescc";
            this.miMixesPrint.Text = "Mixes";
			InitializeComponentPart2();
			InitializeComponentPart3();
			InitializeComponentPart4();
		}
		#endregion
	}
}
