/*
 * Creates and lays out the form's controls, routing most editable text boxes through shared
 * handlers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

 
using Janus.Windows.GridEX;
 
namespace Lanrarex.Ixvario.UI.Data
{
	public partial class ScalesCC : Lanrarex.Ixvario.UI.Data.SuperCC
	{
		private void InitializeComponent()
		{
			Janus.Windows.GridEX.GridEXLayout cbScaleNo_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScalesCC));
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnResetOperation = new System.Windows.Forms.Button();
			this.lbInfoText = new System.Windows.Forms.Label();
			this.btnClose = new System.Windows.Forms.Button();
			this.panel2 = new System.Windows.Forms.Panel();
			this.cbScaleNo = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.txtName = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.txtActualWeigth = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblActualWeigth = new System.Windows.Forms.Label();
			this.gbFunctionCodes = new System.Windows.Forms.GroupBox();
			this.chSCALE_WITH_LOADCELL = new System.Windows.Forms.CheckBox();
			this.lblSec3 = new System.Windows.Forms.Label();
			this.lblSec2 = new System.Windows.Forms.Label();
			this.cbCloseValve = new System.Windows.Forms.CheckBox();
			this.cbLogLine = new System.Windows.Forms.CheckBox();
			this.cbAlarmOverflow = new System.Windows.Forms.CheckBox();
			this.txtPumpDelayStop = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.txtPumpDelayStart = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblPumpDelayStop = new System.Windows.Forms.Label();
			this.lblPumpDelayStart = new System.Windows.Forms.Label();
			this.gbFlowControl = new System.Windows.Forms.GroupBox();
			this.lblAmp1 = new System.Windows.Forms.Label();
			this.lblAmp2 = new System.Windows.Forms.Label();
			this.lblAmp3 = new System.Windows.Forms.Label();
			this.lblAmp4 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.txtMillSetpoint = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.txtComponentAnalogIntakeSpeed = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.txtComponentAnalogChangeFactor = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblComponentAnalogChangeFactor = new System.Windows.Forms.Label();
			this.lblComponentIntakeSpeed = new System.Windows.Forms.Label();
			this.txtMillBoostLimit = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblMillBoostLimit = new System.Windows.Forms.Label();
			this.txtMaxDeviationMill = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblMaximumDeviationMill = new System.Windows.Forms.Label();
			this.txtActualMillPower = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblActualMillPower = new System.Windows.Forms.Label();
			this.lblMillSetpoint = new System.Windows.Forms.Label();
			this.txtCurrentPH = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblCurrentPH = new System.Windows.Forms.Label();
			this.lblAnalogChangeFactorPercent = new System.Windows.Forms.Label();
			this.txtAnalogChangeFactor = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblAnalogChangeFactor = new System.Windows.Forms.Label();
			this.txtAfterflowBalancing = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblAfterflowBalancing = new System.Windows.Forms.Label();
			this.lblKgPrSec2 = new System.Windows.Forms.Label();
			this.lblKgPrSec1 = new System.Windows.Forms.Label();
			this.lblKgPrSec3 = new System.Windows.Forms.Label();
			this.lblSec4 = new System.Windows.Forms.Label();
			this.txtPulseLength = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.txtMaxDeviation = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.txtBalancingFactor = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.txtActualFeed = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.txtSetpoint = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblPulse = new System.Windows.Forms.Label();
			this.lblMaximumDeviation = new System.Windows.Forms.Label();
			this.lblBalacingFactor = new System.Windows.Forms.Label();
			this.lblActualFeedRate = new System.Windows.Forms.Label();
			this.lblSetpoint = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.gbControlQuantity = new System.Windows.Forms.GroupBox();
			this.txtBatchNo = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblBatchNo = new System.Windows.Forms.Label();
			this.txtActualContentBatch = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblActualContentBatch = new System.Windows.Forms.Label();
			this.lblSec1 = new System.Windows.Forms.Label();
			this.lblKg6 = new System.Windows.Forms.Label();
			this.lblKg5 = new System.Windows.Forms.Label();
			this.lblKg3 = new System.Windows.Forms.Label();
			this.lblKg2 = new System.Windows.Forms.Label();
			this.lblKg1 = new System.Windows.Forms.Label();
			this.lblMinWeighingRateDelimiter = new System.Windows.Forms.Label();
			this.txtMinWeighingRateSek = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.txtMinWeighingRateKg = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblMinWeighingRate = new System.Windows.Forms.Label();
			this.txtStopAgitator = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.txtAlarmMin = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.txtMinTank = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.txtMaximumTank = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblStopAgitator = new System.Windows.Forms.Label();
			this.lblAlarmMin = new System.Windows.Forms.Label();
			this.lblMinTank = new System.Windows.Forms.Label();
			this.lblMaximumTank = new System.Windows.Forms.Label();
			this.gbRunmode = new System.Windows.Forms.GroupBox();
			this.btnAuto = new System.Windows.Forms.Button();
			this.btnManual = new System.Windows.Forms.Button();
			this.btnStop = new System.Windows.Forms.Button();
			this.txtOperationMode = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.panel3 = new System.Windows.Forms.Panel();
			this.pnlMill = new System.Windows.Forms.Panel();
			this.panel10 = new System.Windows.Forms.Panel();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.lblAmp1_Mill = new System.Windows.Forms.Label();
			this.lblAmp2_Mill = new System.Windows.Forms.Label();
			this.lblAmp3_Mill = new System.Windows.Forms.Label();
			this.lblAmp4_Mill = new System.Windows.Forms.Label();
			this.label22 = new System.Windows.Forms.Label();
			this.txtMillSetpoint_Mill = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.txtComponentAnalogIntakeSpeed_Mill = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.txtComponentAnalogChangeFactor_Mill = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblComponentAnalogChangeFactor_Mill = new System.Windows.Forms.Label();
			this.lblComponentIntakeSpeed_Mill = new System.Windows.Forms.Label();
			this.txtMillBoostLimit_Mill = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblMillBoostLimit_Mill = new System.Windows.Forms.Label();
			this.txtMaxDeviationMill_Mill = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblMaximumDeviationMill_Mill = new System.Windows.Forms.Label();
			this.txtActualMillPower_Mill = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblActualMillPower_Mill = new System.Windows.Forms.Label();
			this.lblMillSetpoint_Mill = new System.Windows.Forms.Label();
			this.label29 = new System.Windows.Forms.Label();
			this.lblKg8 = new System.Windows.Forms.Label();
			this.lblKg7 = new System.Windows.Forms.Label();
			this.txtMinTankMill = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.txtMaximumTankMill = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblMinTankMill = new System.Windows.Forms.Label();
			this.lblMaximumTankMill = new System.Windows.Forms.Label();
			this.lblSec14 = new System.Windows.Forms.Label();
			this.lblTankPostTransferPauseTimeMill = new System.Windows.Forms.Label();
			this.txtTankPostTransferPauseTimeMill = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.chSCALE_WITH_LOADCELLMill = new System.Windows.Forms.CheckBox();
			this.txtMillTankEmptyAtKgMill = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblMillTankEmptyAtKg = new System.Windows.Forms.Label();
			this.txtOutletIdMill = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblOutletId = new System.Windows.Forms.Label();
			this.cbAlarmOverflowMill = new System.Windows.Forms.CheckBox();
			this.txtBatchNoMill = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblBatchNoMill = new System.Windows.Forms.Label();
			this.txtActualContentBatchMill = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblActualContentBatchMill = new System.Windows.Forms.Label();
			this.txtMaxIntakeMill = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblKg9 = new System.Windows.Forms.Label();
			this.lblMaxTimeForEmptyingTankMin = new System.Windows.Forms.Label();
			this.txtMaxTimeForEmptyingTankMin = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblMin = new System.Windows.Forms.Label();
			this.lblMaxIntakeMill = new System.Windows.Forms.Label();
			this.lblMinWeighingSec = new System.Windows.Forms.Label();
			this.lblKg10 = new System.Windows.Forms.Label();
			this.txtMinWeighingSec = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.txtMinWeighingKg = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblMinWeighingKg = new System.Windows.Forms.Label();
			this.lblSec15 = new System.Windows.Forms.Label();
			this.lblKg11 = new System.Windows.Forms.Label();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.advTextBox4 = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.advTextBox5 = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.advTextBox6 = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.advTextBox7 = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.label12 = new System.Windows.Forms.Label();
			this.advTextBox8 = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.label13 = new System.Windows.Forms.Label();
			this.checkBox2 = new System.Windows.Forms.CheckBox();
			this.advTextBox9 = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.label14 = new System.Windows.Forms.Label();
			this.advTextBox10 = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.label15 = new System.Windows.Forms.Label();
			this.advTextBox11 = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.label16 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.label19 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.advTextBox12 = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.advTextBox13 = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.panel6 = new System.Windows.Forms.Panel();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.cbScaleNo_Mill = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.btnMillAuto = new System.Windows.Forms.Button();
			this.btnMillManuel = new System.Windows.Forms.Button();
			this.btnMillStop = new System.Windows.Forms.Button();
			this.txtMillOperationMode = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.txtName_Mill = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.pnlLiquidMineralsTop1 = new System.Windows.Forms.Panel();
			this.panel13 = new System.Windows.Forms.Panel();
			this.gbLMControlQuantity = new System.Windows.Forms.GroupBox();
			this.lblGram2 = new System.Windows.Forms.Label();
			this.txtLMMaxInTank = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblMaxInTank = new System.Windows.Forms.Label();
			this.lblKiloGramSec2 = new System.Windows.Forms.Label();
			this.lblKiloGramSec1 = new System.Windows.Forms.Label();
			this.lblSec12 = new System.Windows.Forms.Label();
			this.lblSec11 = new System.Windows.Forms.Label();
			this.lblSec10 = new System.Windows.Forms.Label();
			this.lblSec9 = new System.Windows.Forms.Label();
			this.lblSec8 = new System.Windows.Forms.Label();
			this.lblSec7 = new System.Windows.Forms.Label();
			this.lblSec6 = new System.Windows.Forms.Label();
			this.lblGram3 = new System.Windows.Forms.Label();
			this.lblGram1 = new System.Windows.Forms.Label();
			this.txtLMMaxIndicationTime = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.txtLMMaxIntake = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblMaxIntake = new System.Windows.Forms.Label();
			this.txtLMMaxInScale = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblTankRinseFlowRateGPerSec = new System.Windows.Forms.Label();
			this.lblScaleRinseFlowRateGPerSec = new System.Windows.Forms.Label();
			this.lblTankPostTransferPauseTime = new System.Windows.Forms.Label();
			this.lblScalePostTransferPauseTime = new System.Windows.Forms.Label();
			this.txtLMTankRinseFlowRateGPerSec = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.txtLMScaleRinseFlowRateGPerSec = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblMaxInScale = new System.Windows.Forms.Label();
			this.txtLMTankPostTransferPauseTime = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.txtLMScalePostTransferPauseTime = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.txtLMTankPostRinseTime = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblTankPostRinseTime = new System.Windows.Forms.Label();
			this.txtLMTankPreRinseTime = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblTankPreRinseTime = new System.Windows.Forms.Label();
			this.lblScalePostRinseTime = new System.Windows.Forms.Label();
			this.lblScalePreRinseTime = new System.Windows.Forms.Label();
			this.lblMaxIndicationTime = new System.Windows.Forms.Label();
			this.txtLMScalePostRinseTime = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.txtLMScalePreRinseTime = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.panel11 = new System.Windows.Forms.Panel();
			this.gbLMRunmode = new System.Windows.Forms.GroupBox();
			this.btnLiquidMineralsAuto = new System.Windows.Forms.Button();
			this.btnLiquidMineralsManuel = new System.Windows.Forms.Button();
			this.btnLiquidMineralsStop = new System.Windows.Forms.Button();
			this.txtLiquidMineralsOperationMode = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.pnlLiquidFeedingTop2 = new System.Windows.Forms.Panel();
			this.panel9 = new System.Windows.Forms.Panel();
			this.pnlLiquidFeedingButtomLeft = new System.Windows.Forms.Panel();
			this.pnlLiquidFeedingTop1 = new System.Windows.Forms.Panel();
			this.panel8 = new System.Windows.Forms.Panel();
			this.pnlLiquidFeedingTopRight = new System.Windows.Forms.Panel();
			this.panel7 = new System.Windows.Forms.Panel();
			this.pnlLiquidFeedingTopLeft = new System.Windows.Forms.Panel();
			this.panel5 = new System.Windows.Forms.Panel();
			this.panel4 = new System.Windows.Forms.Panel();
			this.pnlDF = new System.Windows.Forms.Panel();
			this.pnlDFMain = new System.Windows.Forms.Panel();
			this.pnlDFMainRight = new System.Windows.Forms.Panel();
			this.gbDFDeliveryPlant2 = new System.Windows.Forms.GroupBox();
			this.lblDFDeliveryPlantMinimumSpeedInDiscs2 = new System.Windows.Forms.Label();
			this.txtDFDeliveryPlantMinimumSpeedInDiscs2 = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblDFDeliveryPlantMinimumSpeedInSec2 = new System.Windows.Forms.Label();
			this.lblDFSec4 = new System.Windows.Forms.Label();
			this.txtDFDeliveryPlantMinimumSpeedInSec2 = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblDFDeliveryPlantSpeedInDiscPrMin2 = new System.Windows.Forms.Label();
			this.txtDFDeliveryPlantSpeedInDiscPrMin2 = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblDFDeliveryPlantName2 = new System.Windows.Forms.Label();
			this.txtDFDeliveryPlantName2 = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.gbDFSubcontainer2 = new System.Windows.Forms.GroupBox();
			this.txtDFSubcontainerBatch2 = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.txtDFSubcontainerActualAmount2 = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.txtDFSubcontainerOrderId2 = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblDFSubcontainerBatch2 = new System.Windows.Forms.Label();
			this.lblDFKg4 = new System.Windows.Forms.Label();
			this.lblDFSubcontainerActualAmount2 = new System.Windows.Forms.Label();
			this.lblDFSubcontainerOrderId2 = new System.Windows.Forms.Label();
			this.gbDFControlQuantities = new System.Windows.Forms.GroupBox();
			this.txtDFMixNo = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblDFMixNo = new System.Windows.Forms.Label();
			this.txtDFBatchNo = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblDFBatchNo = new System.Windows.Forms.Label();
			this.lblDFKg2 = new System.Windows.Forms.Label();
			this.txtDFTankEmptyAtKg = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblDFTankEmptyAtKg = new System.Windows.Forms.Label();
			this.lblDFKg1 = new System.Windows.Forms.Label();
			this.txtDFMaxInTank = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblDFMaxInTank = new System.Windows.Forms.Label();
			this.pnlDFMainLeft = new System.Windows.Forms.Panel();
			this.gbDFFunctionCodes2 = new System.Windows.Forms.GroupBox();
			this.cbDFLogPerPen2 = new System.Windows.Forms.CheckBox();
			this.gbDFDeliveryPlant1 = new System.Windows.Forms.GroupBox();
			this.lblDFDeliveryPlantMinimumSpeedInDiscs1 = new System.Windows.Forms.Label();
			this.txtDFDeliveryPlantMinimumSpeedInDiscs1 = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblDFDeliveryPlantMinimumSpeedInSec1 = new System.Windows.Forms.Label();
			this.lblDFSec3 = new System.Windows.Forms.Label();
			this.txtDFDeliveryPlantMinimumSpeedInSec1 = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblDFDeliveryPlantSpeedInDiscPrMin1 = new System.Windows.Forms.Label();
			this.txtDFDeliveryPlantSpeedInDiscPrMin1 = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblDFDeliveryPlantName1 = new System.Windows.Forms.Label();
			this.txtDFDeliveryPlantName1 = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.gbDFSubcontainer1 = new System.Windows.Forms.GroupBox();
			this.txtDFSubcontainerBatch1 = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblDFSubcontainerBatch1 = new System.Windows.Forms.Label();
			this.lblDFKg3 = new System.Windows.Forms.Label();
			this.txtDFSubcontainerActualAmount1 = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblDFSubcontainerActualAmount1 = new System.Windows.Forms.Label();
			this.txtDFSubcontainerOrderId1 = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblDFSubcontainerOrderId1 = new System.Windows.Forms.Label();
			this.gbDFFlowControl = new System.Windows.Forms.GroupBox();
			this.lblSubcontainerEmptyingTime = new System.Windows.Forms.Label();
			this.lblDFSec = new System.Windows.Forms.Label();
			this.txtSubcontainerEmptyingTime = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblDFMaxIndicationTime = new System.Windows.Forms.Label();
			this.lblDFSec2 = new System.Windows.Forms.Label();
			this.txtDFMaxIndicationTime = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblDFPostIntakePauseTime = new System.Windows.Forms.Label();
			this.lblDFSec1 = new System.Windows.Forms.Label();
			this.txtDFPostIntakePauseTime = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.gbDFFunctionCodes = new System.Windows.Forms.GroupBox();
			this.cbDFWithLoadCell = new System.Windows.Forms.CheckBox();
			this.cbDFLogPerPen = new System.Windows.Forms.CheckBox();
			this.cbDFAlarmAfterflow = new System.Windows.Forms.CheckBox();
			this.pnlDFLeft = new System.Windows.Forms.Panel();
			this.gbDFRunningMode = new System.Windows.Forms.GroupBox();
			this.btnDFAuto = new System.Windows.Forms.Button();
			this.btnDFManual = new System.Windows.Forms.Button();
			this.btnDFStop = new System.Windows.Forms.Button();
			this.txtDFOperationMode = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.cbStopAgitatorAtHaralarm = new System.Windows.Forms.CheckBox();
			this.cbMPStopAgitatorAtHaralarm = new System.Windows.Forms.CheckBox();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbScaleNo)).BeginInit();
			this.gbFunctionCodes.SuspendLayout();
			this.gbFlowControl.SuspendLayout();
			this.gbControlQuantity.SuspendLayout();
			this.gbRunmode.SuspendLayout();
			this.panel3.SuspendLayout();
			this.pnlMill.SuspendLayout();
			this.panel10.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.panel6.SuspendLayout();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbScaleNo_Mill)).BeginInit();
			this.pnlLiquidMineralsTop1.SuspendLayout();
			this.panel13.SuspendLayout();
			this.gbLMControlQuantity.SuspendLayout();
			this.panel11.SuspendLayout();
			this.gbLMRunmode.SuspendLayout();
			this.pnlLiquidFeedingTop2.SuspendLayout();
			this.panel9.SuspendLayout();
			this.pnlLiquidFeedingButtomLeft.SuspendLayout();
			this.pnlLiquidFeedingTop1.SuspendLayout();
			this.panel8.SuspendLayout();
			this.pnlLiquidFeedingTopRight.SuspendLayout();
			this.panel7.SuspendLayout();
			this.pnlLiquidFeedingTopLeft.SuspendLayout();
			this.panel5.SuspendLayout();
			this.panel4.SuspendLayout();
			this.pnlDF.SuspendLayout();
			this.pnlDFMain.SuspendLayout();
			this.pnlDFMainRight.SuspendLayout();
			this.gbDFDeliveryPlant2.SuspendLayout();
			this.gbDFSubcontainer2.SuspendLayout();
			this.gbDFControlQuantities.SuspendLayout();
			this.pnlDFMainLeft.SuspendLayout();
			this.gbDFFunctionCodes2.SuspendLayout();
			this.gbDFDeliveryPlant1.SuspendLayout();
			this.gbDFSubcontainer1.SuspendLayout();
			this.gbDFFlowControl.SuspendLayout();
			this.gbDFFunctionCodes.SuspendLayout();
			this.pnlDFLeft.SuspendLayout();
			this.gbDFRunningMode.SuspendLayout();
			this.SuspendLayout();
			//
			// panel1
			//
			this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.btnResetOperation);
			this.panel1.Controls.Add(this.lbInfoText);
			this.panel1.Controls.Add(this.btnClose);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 1080);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(992, 48);
			this.panel1.TabIndex = 16;
			//
			// btnResetOperation
			//
			this.btnResetOperation.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnResetOperation.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnResetOperation.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnResetOperation.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnResetOperation.Location = new System.Drawing.Point(112, 13);
			this.btnResetOperation.Name = "btnResetOperation";
			this.btnResetOperation.Size = new System.Drawing.Size(136, 23);
			this.btnResetOperation.TabIndex = 1;
			this.btnResetOperation.Text = "Reset operation mode";
			this.btnResetOperation.UseVisualStyleBackColor = false;
			this.btnResetOperation.Click += new System.EventHandler(this.btnResetOperation_Click);
			//
			// lbInfoText
			//
			this.lbInfoText.AutoSize = true;
			this.lbInfoText.ForeColor = System.Drawing.Color.Red;
			this.lbInfoText.Location = new System.Drawing.Point(8, 8);
			this.lbInfoText.Name = "lbInfoText";
			this.lbInfoText.Size = new System.Drawing.Size(0, 13);
			this.lbInfoText.TabIndex = 1;
			//
			// btnClose
			//
			this.btnClose.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnClose.Location = new System.Drawing.Point(16, 13);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 23);
			this.btnClose.TabIndex = 0;
			this.btnClose.Text = "Close";
			this.btnClose.UseVisualStyleBackColor = false;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			//
			// panel2
			//
			this.panel2.BackColor = System.Drawing.Color.WhiteSmoke;
			this.panel2.Controls.Add(this.cbScaleNo);
			this.panel2.Controls.Add(this.txtName);
			this.panel2.Controls.Add(this.txtActualWeigth);
			this.panel2.Controls.Add(this.lblActualWeigth);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(200, 256);
			this.panel2.TabIndex = 10;
			this.panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.panel2_Paint);
			//
			// cbScaleNo
			//
			this.cbScaleNo.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
			cbScaleNo_DesignTimeLayout.LayoutString = resources.GetString("cbScaleNo_DesignTimeLayout.LayoutString");
			this.cbScaleNo.DesignTimeLayout = cbScaleNo_DesignTimeLayout;
			this.cbScaleNo.Location = new System.Drawing.Point(68, 84);
			this.cbScaleNo.Name = "cbScaleNo";
			this.cbScaleNo.SelectedIndex = -1;
			this.cbScaleNo.SelectedItem = null;
			this.cbScaleNo.Size = new System.Drawing.Size(84, 20);
			this.cbScaleNo.TabIndex = 0;
			this.cbScaleNo.TextChanged += new System.EventHandler(this.cbScaleNo_TextChanged);
			//
			// txtName
			//
			this.txtName.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtName.Location = new System.Drawing.Point(36, 173);
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(144, 20);
			this.txtName.TabIndex = 1;
			this.txtName.TextChanged += new System.EventHandler(this.txtMaximumTank_TextChanged);
			this.txtName.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtMaximumTank_KeyUp);
			this.txtName.Validating += new System.ComponentModel.CancelEventHandler(this.txtMaximumTank_Validating);
			//
			// txtActualWeigth
			//
			this.txtActualWeigth.Cursor = System.Windows.Forms.Cursors.No;
			this.txtActualWeigth.Location = new System.Drawing.Point(72, 52);
			this.txtActualWeigth.Name = "txtActualWeigth";
			this.txtActualWeigth.ReadOnly = true;
			this.txtActualWeigth.Size = new System.Drawing.Size(69, 20);
			this.txtActualWeigth.TabIndex = 1;
			this.txtActualWeigth.TabStop = false;
			this.txtActualWeigth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			//
			// lblActualWeigth
			//
			this.lblActualWeigth.AutoSize = true;
			this.lblActualWeigth.Location = new System.Drawing.Point(72, 28);
			this.lblActualWeigth.Name = "lblActualWeigth";
			this.lblActualWeigth.Size = new System.Drawing.Size(71, 13);
			this.lblActualWeigth.TabIndex = 0;
			this.lblActualWeigth.Text = "Actual weigth";
			//
			// gbFunctionCodes
			//
			this.gbFunctionCodes.BackColor = System.Drawing.Color.WhiteSmoke;
			this.gbFunctionCodes.Controls.Add(this.cbStopAgitatorAtHaralarm);
			this.gbFunctionCodes.Controls.Add(this.chSCALE_WITH_LOADCELL);
			this.gbFunctionCodes.Controls.Add(this.lblSec3);
			this.gbFunctionCodes.Controls.Add(this.lblSec2);
			this.gbFunctionCodes.Controls.Add(this.cbCloseValve);
			this.gbFunctionCodes.Controls.Add(this.cbLogLine);
			this.gbFunctionCodes.Controls.Add(this.cbAlarmOverflow);
			this.gbFunctionCodes.Controls.Add(this.txtPumpDelayStop);
			this.gbFunctionCodes.Controls.Add(this.txtPumpDelayStart);
			this.gbFunctionCodes.Controls.Add(this.lblPumpDelayStop);
			this.gbFunctionCodes.Controls.Add(this.lblPumpDelayStart);
			this.gbFunctionCodes.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbFunctionCodes.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbFunctionCodes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gbFunctionCodes.Location = new System.Drawing.Point(0, 0);
			this.gbFunctionCodes.Name = "gbFunctionCodes";
			this.gbFunctionCodes.Size = new System.Drawing.Size(576, 232);
			this.gbFunctionCodes.TabIndex = 14;
			this.gbFunctionCodes.TabStop = false;
			this.gbFunctionCodes.Text = "Functioncodes";
			//
			// chSCALE_WITH_LOADCELL
			//
			this.chSCALE_WITH_LOADCELL.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chSCALE_WITH_LOADCELL.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chSCALE_WITH_LOADCELL.Location = new System.Drawing.Point(16, 94);
			this.chSCALE_WITH_LOADCELL.Name = "chSCALE_WITH_LOADCELL";
			this.chSCALE_WITH_LOADCELL.Size = new System.Drawing.Size(288, 24);
			this.chSCALE_WITH_LOADCELL.TabIndex = 3;
			this.chSCALE_WITH_LOADCELL.Text = "With load cell";
			this.chSCALE_WITH_LOADCELL.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cbAlarmOverflow_KeyUp);
			this.chSCALE_WITH_LOADCELL.MouseUp += new System.Windows.Forms.MouseEventHandler(this.cbAlarmOverflow_MouseUp);
			//
			// lblSec3
			//
			this.lblSec3.AutoSize = true;
			this.lblSec3.Location = new System.Drawing.Point(276, 179);
			this.lblSec3.Name = "lblSec3";
			this.lblSec3.Size = new System.Drawing.Size(27, 13);
			this.lblSec3.TabIndex = 23;
			this.lblSec3.Text = "sek.";
			//
			// lblSec2
			//
			this.lblSec2.AutoSize = true;
			this.lblSec2.Location = new System.Drawing.Point(276, 155);
			this.lblSec2.Name = "lblSec2";
			this.lblSec2.Size = new System.Drawing.Size(27, 13);
			this.lblSec2.TabIndex = 22;
			this.lblSec2.Text = "sek.";
			//
			// cbCloseValve
			//
			this.cbCloseValve.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cbCloseValve.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cbCloseValve.Location = new System.Drawing.Point(16, 69);
			this.cbCloseValve.Name = "cbCloseValve";
			this.cbCloseValve.Size = new System.Drawing.Size(288, 24);
			this.cbCloseValve.TabIndex = 2;
			this.cbCloseValve.Text = "Close shut-off valve before start";
			this.cbCloseValve.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cbAlarmOverflow_KeyUp);
			this.cbCloseValve.MouseUp += new System.Windows.Forms.MouseEventHandler(this.cbAlarmOverflow_MouseUp);
			//
			// cbLogLine
			//
			this.cbLogLine.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cbLogLine.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cbLogLine.Location = new System.Drawing.Point(16, 45);
			this.cbLogLine.Name = "cbLogLine";
			this.cbLogLine.Size = new System.Drawing.Size(288, 24);
			this.cbLogLine.TabIndex = 1;
			this.cbLogLine.Text = "Log line per pen";
			this.cbLogLine.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cbAlarmOverflow_KeyUp);
			this.cbLogLine.MouseUp += new System.Windows.Forms.MouseEventHandler(this.cbAlarmOverflow_MouseUp);
			//
			// cbAlarmOverflow
			//
			this.cbAlarmOverflow.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cbAlarmOverflow.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cbAlarmOverflow.Location = new System.Drawing.Point(16, 21);
			this.cbAlarmOverflow.Name = "cbAlarmOverflow";
			this.cbAlarmOverflow.Size = new System.Drawing.Size(288, 24);
			this.cbAlarmOverflow.TabIndex = 0;
			this.cbAlarmOverflow.Text = "Alarm for afterflow --> intake quantities";
			this.cbAlarmOverflow.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cbAlarmOverflow_KeyUp);
			this.cbAlarmOverflow.MouseUp += new System.Windows.Forms.MouseEventHandler(this.cbAlarmOverflow_MouseUp);
			//
			// txtPumpDelayStop
			//
			this.txtPumpDelayStop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtPumpDelayStop.Location = new System.Drawing.Point(204, 176);
			this.txtPumpDelayStop.MaxLength = 2;
			this.txtPumpDelayStop.Name = "txtPumpDelayStop";
			this.txtPumpDelayStop.Size = new System.Drawing.Size(64, 20);
			this.txtPumpDelayStop.TabIndex = 5;
			this.txtPumpDelayStop.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtPumpDelayStop.TextChanged += new System.EventHandler(this.txtMaximumTank_TextChanged);
			this.txtPumpDelayStop.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaximumTank_KeyPress);
			this.txtPumpDelayStop.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtMaximumTank_KeyUp);
			this.txtPumpDelayStop.Validating += new System.ComponentModel.CancelEventHandler(this.txtMaximumTank_Validating);
			//
			// txtPumpDelayStart
			//
			this.txtPumpDelayStart.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtPumpDelayStart.Location = new System.Drawing.Point(204, 152);
			this.txtPumpDelayStart.MaxLength = 2;
			this.txtPumpDelayStart.Name = "txtPumpDelayStart";
			this.txtPumpDelayStart.Size = new System.Drawing.Size(64, 20);
			this.txtPumpDelayStart.TabIndex = 4;
			this.txtPumpDelayStart.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtPumpDelayStart.TextChanged += new System.EventHandler(this.txtMaximumTank_TextChanged);
			this.txtPumpDelayStart.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaximumTank_KeyPress);
			this.txtPumpDelayStart.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtMaximumTank_KeyUp);
			this.txtPumpDelayStart.Validating += new System.ComponentModel.CancelEventHandler(this.txtMaximumTank_Validating);
			//
			// lblPumpDelayStop
			//
			this.lblPumpDelayStop.AutoSize = true;
			this.lblPumpDelayStop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblPumpDelayStop.Location = new System.Drawing.Point(16, 176);
			this.lblPumpDelayStop.Name = "lblPumpDelayStop";
			this.lblPumpDelayStop.Size = new System.Drawing.Size(101, 13);
			this.lblPumpDelayStop.TabIndex = 21;
			this.lblPumpDelayStop.Text = "Stop delay for pump";
			//
			// lblPumpDelayStart
			//
			this.lblPumpDelayStart.AutoSize = true;
			this.lblPumpDelayStart.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblPumpDelayStart.Location = new System.Drawing.Point(16, 152);
			this.lblPumpDelayStart.Name = "lblPumpDelayStart";
			this.lblPumpDelayStart.Size = new System.Drawing.Size(101, 13);
			this.lblPumpDelayStart.TabIndex = 20;
			this.lblPumpDelayStart.Text = "Start delay for pump";
			//
			// gbFlowControl
			//
			this.gbFlowControl.BackColor = System.Drawing.Color.WhiteSmoke;
			this.gbFlowControl.Controls.Add(this.lblAmp1);
			this.gbFlowControl.Controls.Add(this.lblAmp2);
			this.gbFlowControl.Controls.Add(this.lblAmp3);
			this.gbFlowControl.Controls.Add(this.lblAmp4);
			this.gbFlowControl.Controls.Add(this.label1);
			this.gbFlowControl.Controls.Add(this.txtMillSetpoint);
			this.gbFlowControl.Controls.Add(this.txtComponentAnalogIntakeSpeed);
			this.gbFlowControl.Controls.Add(this.txtComponentAnalogChangeFactor);
			this.gbFlowControl.Controls.Add(this.lblComponentAnalogChangeFactor);
			this.gbFlowControl.Controls.Add(this.lblComponentIntakeSpeed);
			this.gbFlowControl.Controls.Add(this.txtMillBoostLimit);
			this.gbFlowControl.Controls.Add(this.lblMillBoostLimit);
			this.gbFlowControl.Controls.Add(this.txtMaxDeviationMill);
			this.gbFlowControl.Controls.Add(this.lblMaximumDeviationMill);
			this.gbFlowControl.Controls.Add(this.txtActualMillPower);
			this.gbFlowControl.Controls.Add(this.lblActualMillPower);
			this.gbFlowControl.Controls.Add(this.lblMillSetpoint);
			this.gbFlowControl.Controls.Add(this.txtCurrentPH);
			this.gbFlowControl.Controls.Add(this.lblCurrentPH);
			this.gbFlowControl.Controls.Add(this.lblAnalogChangeFactorPercent);
			this.gbFlowControl.Controls.Add(this.txtAnalogChangeFactor);
			this.gbFlowControl.Controls.Add(this.lblAnalogChangeFactor);
			this.gbFlowControl.Controls.Add(this.txtAfterflowBalancing);
			this.gbFlowControl.Controls.Add(this.lblAfterflowBalancing);
			this.gbFlowControl.Controls.Add(this.lblKgPrSec2);
			this.gbFlowControl.Controls.Add(this.lblKgPrSec1);
			this.gbFlowControl.Controls.Add(this.lblKgPrSec3);
			this.gbFlowControl.Controls.Add(this.lblSec4);
			this.gbFlowControl.Controls.Add(this.txtPulseLength);
			this.gbFlowControl.Controls.Add(this.txtMaxDeviation);
			this.gbFlowControl.Controls.Add(this.txtBalancingFactor);
			this.gbFlowControl.Controls.Add(this.txtActualFeed);
			this.gbFlowControl.Controls.Add(this.txtSetpoint);
			this.gbFlowControl.Controls.Add(this.lblPulse);
			this.gbFlowControl.Controls.Add(this.lblMaximumDeviation);
			this.gbFlowControl.Controls.Add(this.lblBalacingFactor);
			this.gbFlowControl.Controls.Add(this.lblActualFeedRate);
			this.gbFlowControl.Controls.Add(this.lblSetpoint);
			this.gbFlowControl.Controls.Add(this.label2);
			this.gbFlowControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbFlowControl.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbFlowControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gbFlowControl.Location = new System.Drawing.Point(0, 0);
			this.gbFlowControl.Name = "gbFlowControl";
			this.gbFlowControl.Size = new System.Drawing.Size(576, 256);
			this.gbFlowControl.TabIndex = 13;
			this.gbFlowControl.TabStop = false;
			this.gbFlowControl.Text = "Flow control";
			//
			// lblAmp1
			//
			this.lblAmp1.AutoSize = true;
			this.lblAmp1.Location = new System.Drawing.Point(536, 24);
			this.lblAmp1.Name = "lblAmp1";
			this.lblAmp1.Size = new System.Drawing.Size(28, 13);
			this.lblAmp1.TabIndex = 53;
			this.lblAmp1.Text = "Amp";
			//
			// lblAmp2
			//
			this.lblAmp2.AutoSize = true;
			this.lblAmp2.Location = new System.Drawing.Point(536, 48);
			this.lblAmp2.Name = "lblAmp2";
			this.lblAmp2.Size = new System.Drawing.Size(28, 13);
			this.lblAmp2.TabIndex = 52;
			this.lblAmp2.Text = "Amp";
			//
			// lblAmp3
			//
			this.lblAmp3.AutoSize = true;
			this.lblAmp3.Location = new System.Drawing.Point(536, 72);
			this.lblAmp3.Name = "lblAmp3";
			this.lblAmp3.Size = new System.Drawing.Size(28, 13);
			this.lblAmp3.TabIndex = 51;
			this.lblAmp3.Text = "Amp";
			//
			// lblAmp4
			//
			this.lblAmp4.AutoSize = true;
			this.lblAmp4.Location = new System.Drawing.Point(536, 96);
			this.lblAmp4.Name = "lblAmp4";
			this.lblAmp4.Size = new System.Drawing.Size(28, 13);
			this.lblAmp4.TabIndex = 50;
			this.lblAmp4.Text = "Amp";
			//
			// label1
			//
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(544, 168);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(15, 13);
			this.label1.TabIndex = 49;
			this.label1.Text = "%";
			//
			// txtMillSetpoint
			//
			this.txtMillSetpoint.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtMillSetpoint.Location = new System.Drawing.Point(488, 19);
			this.txtMillSetpoint.MaxLength = 4;
			this.txtMillSetpoint.Name = "txtMillSetpoint";
			this.txtMillSetpoint.Size = new System.Drawing.Size(48, 20);
			this.txtMillSetpoint.TabIndex = 5;
			this.txtMillSetpoint.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtMillSetpoint.TextChanged += new System.EventHandler(this.txtMaximumTank_TextChanged);
			this.txtMillSetpoint.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaximumTank_KeyPress);
			this.txtMillSetpoint.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtMaximumTank_KeyUp);
			this.txtMillSetpoint.Validating += new System.ComponentModel.CancelEventHandler(this.txtMaximumTank_Validating);
			//
			// txtComponentAnalogIntakeSpeed
			//
			this.txtComponentAnalogIntakeSpeed.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtComponentAnalogIntakeSpeed.Location = new System.Drawing.Point(488, 140);
			this.txtComponentAnalogIntakeSpeed.MaxLength = 1;
			this.txtComponentAnalogIntakeSpeed.Name = "txtComponentAnalogIntakeSpeed";
			this.txtComponentAnalogIntakeSpeed.ReadOnly = true;
			this.txtComponentAnalogIntakeSpeed.Size = new System.Drawing.Size(48, 20);
			this.txtComponentAnalogIntakeSpeed.TabIndex = 47;
			this.txtComponentAnalogIntakeSpeed.TabStop = false;
			this.txtComponentAnalogIntakeSpeed.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			//
			// txtComponentAnalogChangeFactor
			//
			this.txtComponentAnalogChangeFactor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtComponentAnalogChangeFactor.Location = new System.Drawing.Point(488, 164);
			this.txtComponentAnalogChangeFactor.MaxLength = 2;
			this.txtComponentAnalogChangeFactor.Name = "txtComponentAnalogChangeFactor";
			this.txtComponentAnalogChangeFactor.Size = new System.Drawing.Size(48, 20);
			this.txtComponentAnalogChangeFactor.TabIndex = 8;
			this.txtComponentAnalogChangeFactor.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtComponentAnalogChangeFactor.TextChanged += new System.EventHandler(this.txtMaximumTank_TextChanged);
			this.txtComponentAnalogChangeFactor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaximumTank_KeyPress);
			this.txtComponentAnalogChangeFactor.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtMaximumTank_KeyUp);
			this.txtComponentAnalogChangeFactor.Validating += new System.ComponentModel.CancelEventHandler(this.txtMaximumTank_Validating);
			//
			// lblComponentAnalogChangeFactor
			//
			this.lblComponentAnalogChangeFactor.AutoSize = true;
			this.lblComponentAnalogChangeFactor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblComponentAnalogChangeFactor.Location = new System.Drawing.Point(320, 167);
			this.lblComponentAnalogChangeFactor.Name = "lblComponentAnalogChangeFactor";
			this.lblComponentAnalogChangeFactor.Size = new System.Drawing.Size(109, 13);
			this.lblComponentAnalogChangeFactor.TabIndex = 45;
			this.lblComponentAnalogChangeFactor.Text = "Analog change factor";
			//
			// lblComponentIntakeSpeed
			//
			this.lblComponentIntakeSpeed.AutoSize = true;
			this.lblComponentIntakeSpeed.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblComponentIntakeSpeed.Location = new System.Drawing.Point(320, 142);
			this.lblComponentIntakeSpeed.Name = "lblComponentIntakeSpeed";
			this.lblComponentIntakeSpeed.Size = new System.Drawing.Size(104, 13);
			this.lblComponentIntakeSpeed.TabIndex = 44;
			this.lblComponentIntakeSpeed.Text = "Analog intake speed";
			//
			// txtMillBoostLimit
			//
			this.txtMillBoostLimit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtMillBoostLimit.Location = new System.Drawing.Point(488, 92);
			this.txtMillBoostLimit.MaxLength = 3;
			this.txtMillBoostLimit.Name = "txtMillBoostLimit";
			this.txtMillBoostLimit.Size = new System.Drawing.Size(48, 20);
			this.txtMillBoostLimit.TabIndex = 7;
			this.txtMillBoostLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtMillBoostLimit.TextChanged += new System.EventHandler(this.txtMaximumTank_TextChanged);
			this.txtMillBoostLimit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaximumTank_KeyPress);
			this.txtMillBoostLimit.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtMaximumTank_KeyUp);
			this.txtMillBoostLimit.Validating += new System.ComponentModel.CancelEventHandler(this.txtMaximumTank_Validating);
			//
			// lblMillBoostLimit
			//
			this.lblMillBoostLimit.AutoSize = true;
			this.lblMillBoostLimit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblMillBoostLimit.Location = new System.Drawing.Point(320, 94);
			this.lblMillBoostLimit.Name = "lblMillBoostLimit";
			this.lblMillBoostLimit.Size = new System.Drawing.Size(71, 13);
			this.lblMillBoostLimit.TabIndex = 42;
			this.lblMillBoostLimit.Text = "Mill boost limit";
			//
			// txtMaxDeviationMill
			//
			this.txtMaxDeviationMill.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtMaxDeviationMill.Location = new System.Drawing.Point(488, 68);
			this.txtMaxDeviationMill.MaxLength = 4;
			this.txtMaxDeviationMill.Name = "txtMaxDeviationMill";
			this.txtMaxDeviationMill.Size = new System.Drawing.Size(48, 20);
			this.txtMaxDeviationMill.TabIndex = 6;
			this.txtMaxDeviationMill.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtMaxDeviationMill.TextChanged += new System.EventHandler(this.txtMaximumTank_TextChanged);
			this.txtMaxDeviationMill.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaximumTank_KeyPress);
			this.txtMaxDeviationMill.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtMaximumTank_KeyUp);
			this.txtMaxDeviationMill.Validating += new System.ComponentModel.CancelEventHandler(this.txtMaximumTank_Validating);
			//
			// lblMaximumDeviationMill
			//
			this.lblMaximumDeviationMill.AutoSize = true;
			this.lblMaximumDeviationMill.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblMaximumDeviationMill.Location = new System.Drawing.Point(320, 70);
			this.lblMaximumDeviationMill.Name = "lblMaximumDeviationMill";
			this.lblMaximumDeviationMill.Size = new System.Drawing.Size(97, 13);
			this.lblMaximumDeviationMill.TabIndex = 40;
			this.lblMaximumDeviationMill.Text = "Maximum deviation";
			//
			// txtActualMillPower
			//
			this.txtActualMillPower.Cursor = System.Windows.Forms.Cursors.No;
			this.txtActualMillPower.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtActualMillPower.Location = new System.Drawing.Point(488, 44);
			this.txtActualMillPower.Name = "txtActualMillPower";
			this.txtActualMillPower.ReadOnly = true;
			this.txtActualMillPower.Size = new System.Drawing.Size(48, 20);
			this.txtActualMillPower.TabIndex = 39;
			this.txtActualMillPower.TabStop = false;
			this.txtActualMillPower.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			//
			// lblActualMillPower
			//
			this.lblActualMillPower.AutoSize = true;
			this.lblActualMillPower.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblActualMillPower.Location = new System.Drawing.Point(320, 46);
			this.lblActualMillPower.Name = "lblActualMillPower";
			this.lblActualMillPower.Size = new System.Drawing.Size(86, 13);
			this.lblActualMillPower.TabIndex = 38;
			this.lblActualMillPower.Text = "Actual mill power";
			//
			// lblMillSetpoint
			//
			this.lblMillSetpoint.AutoSize = true;
			this.lblMillSetpoint.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblMillSetpoint.Location = new System.Drawing.Point(320, 24);
			this.lblMillSetpoint.Name = "lblMillSetpoint";
			this.lblMillSetpoint.Size = new System.Drawing.Size(64, 13);
			this.lblMillSetpoint.TabIndex = 36;
			this.lblMillSetpoint.Text = "Mill Setpoint";
			//
			// txtCurrentPH
			//
			this.txtCurrentPH.Cursor = System.Windows.Forms.Cursors.No;
			this.txtCurrentPH.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtCurrentPH.Location = new System.Drawing.Point(204, 189);
			this.txtCurrentPH.Name = "txtCurrentPH";
			this.txtCurrentPH.ReadOnly = true;
			this.txtCurrentPH.Size = new System.Drawing.Size(52, 20);
			this.txtCurrentPH.TabIndex = 35;
			this.txtCurrentPH.TabStop = false;
			this.txtCurrentPH.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			//
			// lblCurrentPH
			//
			this.lblCurrentPH.AutoSize = true;
			this.lblCurrentPH.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCurrentPH.Location = new System.Drawing.Point(16, 192);
			this.lblCurrentPH.Name = "lblCurrentPH";
			this.lblCurrentPH.Size = new System.Drawing.Size(59, 13);
			this.lblCurrentPH.TabIndex = 34;
			this.lblCurrentPH.Text = "Current PH";
			//
			// lblAnalogChangeFactorPercent
			//
			this.lblAnalogChangeFactorPercent.AutoSize = true;
			this.lblAnalogChangeFactorPercent.Location = new System.Drawing.Point(264, 168);
			this.lblAnalogChangeFactorPercent.Name = "lblAnalogChangeFactorPercent";
			this.lblAnalogChangeFactorPercent.Size = new System.Drawing.Size(15, 13);
			this.lblAnalogChangeFactorPercent.TabIndex = 33;
			this.lblAnalogChangeFactorPercent.Text = "%";
			//
			// txtAnalogChangeFactor
			//
			this.txtAnalogChangeFactor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtAnalogChangeFactor.Location = new System.Drawing.Point(204, 164);
			this.txtAnalogChangeFactor.MaxLength = 1;
			this.txtAnalogChangeFactor.Name = "txtAnalogChangeFactor";
			this.txtAnalogChangeFactor.Size = new System.Drawing.Size(52, 20);
			this.txtAnalogChangeFactor.TabIndex = 4;
			this.txtAnalogChangeFactor.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtAnalogChangeFactor.TextChanged += new System.EventHandler(this.txtMaximumTank_TextChanged);
			this.txtAnalogChangeFactor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaximumTank_KeyPress);
			this.txtAnalogChangeFactor.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtMaximumTank_KeyUp);
			this.txtAnalogChangeFactor.Validating += new System.ComponentModel.CancelEventHandler(this.txtMaximumTank_Validating);
			//
			// lblAnalogChangeFactor
			//
			this.lblAnalogChangeFactor.AutoSize = true;
			this.lblAnalogChangeFactor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblAnalogChangeFactor.Location = new System.Drawing.Point(16, 167);
			this.lblAnalogChangeFactor.Name = "lblAnalogChangeFactor";
			this.lblAnalogChangeFactor.Size = new System.Drawing.Size(109, 13);
			this.lblAnalogChangeFactor.TabIndex = 31;
			this.lblAnalogChangeFactor.Text = "Analog change factor";
			//
			// txtAfterflowBalancing
			//
			this.txtAfterflowBalancing.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtAfterflowBalancing.Location = new System.Drawing.Point(204, 140);
			this.txtAfterflowBalancing.MaxLength = 1;
			this.txtAfterflowBalancing.Name = "txtAfterflowBalancing";
			this.txtAfterflowBalancing.Size = new System.Drawing.Size(52, 20);
			this.txtAfterflowBalancing.TabIndex = 3;
			this.txtAfterflowBalancing.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtAfterflowBalancing.TextChanged += new System.EventHandler(this.txtMaximumTank_TextChanged);
			this.txtAfterflowBalancing.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaximumTank_KeyPress);
			this.txtAfterflowBalancing.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtMaximumTank_KeyUp);
			this.txtAfterflowBalancing.Validating += new System.ComponentModel.CancelEventHandler(this.txtMaximumTank_Validating);
			//
			// lblAfterflowBalancing
			//
			this.lblAfterflowBalancing.AutoSize = true;
			this.lblAfterflowBalancing.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblAfterflowBalancing.Location = new System.Drawing.Point(16, 142);
			this.lblAfterflowBalancing.Name = "lblAfterflowBalancing";
			this.lblAfterflowBalancing.Size = new System.Drawing.Size(97, 13);
			this.lblAfterflowBalancing.TabIndex = 27;
			this.lblAfterflowBalancing.Text = "Afterflow balancing";
			//
			// lblKgPrSec2
			//
			this.lblKgPrSec2.AutoSize = true;
			this.lblKgPrSec2.Location = new System.Drawing.Point(264, 48);
			this.lblKgPrSec2.Name = "lblKgPrSec2";
			this.lblKgPrSec2.Size = new System.Drawing.Size(44, 13);
			this.lblKgPrSec2.TabIndex = 26;
			this.lblKgPrSec2.Text = "kg/sek.";
			//
			// lblKgPrSec1
			//
			this.lblKgPrSec1.AutoSize = true;
			this.lblKgPrSec1.Location = new System.Drawing.Point(264, 24);
			this.lblKgPrSec1.Name = "lblKgPrSec1";
			this.lblKgPrSec1.Size = new System.Drawing.Size(44, 13);
			this.lblKgPrSec1.TabIndex = 25;
			this.lblKgPrSec1.Text = "kg/sek.";
			//
			// lblKgPrSec3
			//
			this.lblKgPrSec3.AutoSize = true;
			this.lblKgPrSec3.Location = new System.Drawing.Point(264, 95);
			this.lblKgPrSec3.Name = "lblKgPrSec3";
			this.lblKgPrSec3.Size = new System.Drawing.Size(44, 13);
			this.lblKgPrSec3.TabIndex = 24;
			this.lblKgPrSec3.Text = "kg/sek.";
			//
			// lblSec4
			//
			this.lblSec4.AutoSize = true;
			this.lblSec4.Location = new System.Drawing.Point(264, 120);
			this.lblSec4.Name = "lblSec4";
			this.lblSec4.Size = new System.Drawing.Size(27, 13);
			this.lblSec4.TabIndex = 23;
			this.lblSec4.Text = "sek.";
			//
			// txtPulseLength
			//
			this.txtPulseLength.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtPulseLength.Location = new System.Drawing.Point(204, 116);
			this.txtPulseLength.MaxLength = 3;
			this.txtPulseLength.Name = "txtPulseLength";
			this.txtPulseLength.Size = new System.Drawing.Size(52, 20);
			this.txtPulseLength.TabIndex = 2;
			this.txtPulseLength.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtPulseLength.TextChanged += new System.EventHandler(this.txtMaximumTank_TextChanged);
			this.txtPulseLength.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaximumTank_KeyPress);
			this.txtPulseLength.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtMaximumTank_KeyUp);
			this.txtPulseLength.Validating += new System.ComponentModel.CancelEventHandler(this.txtMaximumTank_Validating);
			//
			// txtMaxDeviation
			//
			this.txtMaxDeviation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtMaxDeviation.Location = new System.Drawing.Point(204, 92);
			this.txtMaxDeviation.MaxLength = 3;
			this.txtMaxDeviation.Name = "txtMaxDeviation";
			this.txtMaxDeviation.Size = new System.Drawing.Size(52, 20);
			this.txtMaxDeviation.TabIndex = 1;
			this.txtMaxDeviation.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtMaxDeviation.TextChanged += new System.EventHandler(this.txtMaximumTank_TextChanged);
			this.txtMaxDeviation.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaximumTank_KeyPress);
			this.txtMaxDeviation.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtMaximumTank_KeyUp);
			this.txtMaxDeviation.Validating += new System.ComponentModel.CancelEventHandler(this.txtMaximumTank_Validating);
			//
			// txtBalancingFactor
			//
			this.txtBalancingFactor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtBalancingFactor.Location = new System.Drawing.Point(204, 69);
			this.txtBalancingFactor.MaxLength = 1;
			this.txtBalancingFactor.Name = "txtBalancingFactor";
			this.txtBalancingFactor.Size = new System.Drawing.Size(52, 20);
			this.txtBalancingFactor.TabIndex = 0;
			this.txtBalancingFactor.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtBalancingFactor.TextChanged += new System.EventHandler(this.txtMaximumTank_TextChanged);
			this.txtBalancingFactor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaximumTank_KeyPress);
			this.txtBalancingFactor.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtMaximumTank_KeyUp);
			this.txtBalancingFactor.Validating += new System.ComponentModel.CancelEventHandler(this.txtMaximumTank_Validating);
			//
			// txtActualFeed
			//
			this.txtActualFeed.Cursor = System.Windows.Forms.Cursors.No;
			this.txtActualFeed.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtActualFeed.Location = new System.Drawing.Point(204, 44);
			this.txtActualFeed.Name = "txtActualFeed";
			this.txtActualFeed.ReadOnly = true;
			this.txtActualFeed.Size = new System.Drawing.Size(52, 20);
			this.txtActualFeed.TabIndex = 6;
			this.txtActualFeed.TabStop = false;
			this.txtActualFeed.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			//
			// txtSetpoint
			//
			this.txtSetpoint.Cursor = System.Windows.Forms.Cursors.No;
			this.txtSetpoint.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtSetpoint.Location = new System.Drawing.Point(204, 19);
			this.txtSetpoint.Name = "txtSetpoint";
			this.txtSetpoint.ReadOnly = true;
			this.txtSetpoint.Size = new System.Drawing.Size(52, 20);
			this.txtSetpoint.TabIndex = 5;
			this.txtSetpoint.TabStop = false;
			this.txtSetpoint.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			//
			// lblPulse
			//
			this.lblPulse.AutoSize = true;
			this.lblPulse.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblPulse.Location = new System.Drawing.Point(16, 118);
			this.lblPulse.Name = "lblPulse";
			this.lblPulse.Size = new System.Drawing.Size(65, 13);
			this.lblPulse.TabIndex = 4;
			this.lblPulse.Text = "Pulse length";
			//
			// lblMaximumDeviation
			//
			this.lblMaximumDeviation.AutoSize = true;
			this.lblMaximumDeviation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblMaximumDeviation.Location = new System.Drawing.Point(16, 94);
			InitializeComponentPart2();
			InitializeComponentPart3();
			InitializeComponentPart4();
			InitializeComponentPart5();
		}
	}
}
