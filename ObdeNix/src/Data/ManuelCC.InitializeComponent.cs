/*
 * Builds the manual-control view in code: a bottom button bar, a top scale selector, and scrolling
 * equipment groups whose many inputs share a few handlers.
 */
#region Using directives

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;

using Lanrarex.Ixvario.UI.Grid;

#endregion

namespace Lanrarex.Ixvario.UI.Data
{
	/// <summary>
	/// Manual custom control
	/// </summary>
	public partial class ManuelCC : Lanrarex.Ixvario.UI.Data.SuperCC
	{
        #region InitializeComponent
        /// <summary>
        /// Layout is suspended on every container before its children are added, then resumed at
        /// the end, so the controls are not repeatedly re-laid out while being built.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Lanrarex.Ixvario.UI.Data.ManuelCC));
            Janus.Windows.GridEX.GridEXLayout cbScaleNo_Layout_0 = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout cbDFComponentNo_Layout_0 = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout cmbScaleAgitatorSpeed_Layout_0 = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout cmbTwoWayDistributor_Layout_0 = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout cbDFFeedingValve_Layout_0 = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout cbDFPenNo_Layout_0 = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout cbDFOutletId_Layout_0 = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout cmbPrimarySecondary_Layout_0 = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout cmbFeedhopperDeliveryplantId_Layout_0 = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout cmbFeedHopperId_Layout_0 = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout cmbSectionSiloId_Layout_0 = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout cmbDirection_Layout_0 = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout cmbSectionId_Layout_0 = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout cmbDeliveryPlantId_Layout_0 = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout cmbMixSiloId_Layout_0 = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout cbRemoteScale_Layout_0 = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout cb_lm_ComponentNo_Layout_0 = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout cbPipeCircuitNo_Layout_0 = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout cbShutOffValve_Layout_0 = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout cbThrottleValves_Layout_0 = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout cbAgitationSpeed_Layout_0 = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout cbMillDirection_Layout_0 = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout cbFeedPumpSpeed_Layout_0 = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout cbValveSensorAct_Layout_0 = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout cbPenNo_Layout_0 = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout cbComponentNo_Layout_0 = new Janus.Windows.GridEX.GridEXLayout();
            this.pnlFunctions = new System.Windows.Forms.Panel();
            this.btnResetOperation = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.txtOperationmode = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.lblOperationmode = new System.Windows.Forms.Label();
            this.btnStop = new System.Windows.Forms.Button();
            this.btnManual = new System.Windows.Forms.Button();
            this.btnAuto = new System.Windows.Forms.Button();
            this.pictureBoxToolTip = new System.Windows.Forms.PictureBox();
            this.pnlScaleNo = new System.Windows.Forms.Panel();
            this.gbScaleNo = new System.Windows.Forms.GroupBox();
            this.lblScaleNo = new System.Windows.Forms.Label();
            this.cbScaleNo = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.gbDryfeedWeight = new System.Windows.Forms.GroupBox();
            this.pnlDFComponentNo = new System.Windows.Forms.Panel();
            this.chbDFPrepEquipActiv = new System.Windows.Forms.CheckBox();
            this.lblDFComponentNo = new System.Windows.Forms.Label();
            this.cbDFComponentNo = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.chbDFIntakeActiv = new System.Windows.Forms.CheckBox();
            this.chbDFCoFunctionEquipActivate = new System.Windows.Forms.CheckBox();
            this.pnlTwoWaySensor = new System.Windows.Forms.Panel();
            this.chbBufferContainer2Empty = new System.Windows.Forms.CheckBox();
            this.chbBufferContainer1Empty = new System.Windows.Forms.CheckBox();
            this.chbPosition2 = new System.Windows.Forms.CheckBox();
            this.chbPosition1 = new System.Windows.Forms.CheckBox();
            this.pnlTwoWayDistr = new System.Windows.Forms.Panel();
            this.cmbScaleAgitatorSpeed = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.lblScaleAgitatorSpeed = new System.Windows.Forms.Label();
            this.chbActivateBottomBamper = new System.Windows.Forms.CheckBox();
            this.cmbTwoWayDistributor = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.lblTwoWayDistributorPosition = new System.Windows.Forms.Label();
            this.gbFeedHopper = new System.Windows.Forms.GroupBox();
            this.pnlDFPen = new System.Windows.Forms.Panel();
            this.lblTroughSensor = new System.Windows.Forms.Label();
            this.lblDFPenNo = new System.Windows.Forms.Label();
            this.cbDFFeedingValve = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.txtValveTroughSensor = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.lblDFFeedingValve = new System.Windows.Forms.Label();
            this.cbDFPenNo = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.pnlDFOutlet = new System.Windows.Forms.Panel();
            this.cbDFOutletId = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.lblDFOutletId = new System.Windows.Forms.Label();
            this.chbDFOuteletOpen = new System.Windows.Forms.CheckBox();
            this.chbDFOutletClosed = new System.Windows.Forms.CheckBox();
            this.chbOpenOutlet = new System.Windows.Forms.CheckBox();
            this.pnlFeedHopper = new System.Windows.Forms.Panel();
            this.txtAnalogFeedhopperSpeed = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.lblAnalogFeedhopperSpeed = new System.Windows.Forms.Label();
            this.chbFeedHopperActivate = new System.Windows.Forms.CheckBox();
            this.cmbPrimarySecondary = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.lblPrimarySecondary = new System.Windows.Forms.Label();
            this.lblFeedHopperDeliveryPlantId = new System.Windows.Forms.Label();
            this.lblFeedhopperId = new System.Windows.Forms.Label();
            this.cmbFeedhopperDeliveryplantId = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.cmbFeedHopperId = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.pnlSectionSilo = new System.Windows.Forms.Panel();
            this.cmbSectionSiloId = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.lblSectionSiloId = new System.Windows.Forms.Label();
            this.chbFeedhopperRunning = new System.Windows.Forms.CheckBox();
            this.pnlSection = new System.Windows.Forms.Panel();
            this.cmbDirection = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.cmbSectionId = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.chbFullBackwards = new System.Windows.Forms.CheckBox();
            this.chbForward = new System.Windows.Forms.CheckBox();
            this.lblDirection = new System.Windows.Forms.Label();
            this.lblSectionId = new System.Windows.Forms.Label();
            this.gbDriveUnit = new System.Windows.Forms.GroupBox();
            this.pnlDeliveryplantGrid = new System.Windows.Forms.Panel();
            this.grid1 = new Lanrarex.Ixvario.UI.Grid.Grid();
            this.pnlMixSilo = new System.Windows.Forms.Panel();
            this.cmbDeliveryPlantId = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.cmbMixSiloId = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.chbRetunOutletClosed = new System.Windows.Forms.CheckBox();
            this.chbRetunOutletOpen = new System.Windows.Forms.CheckBox();
            this.chbOpenReturnOutlet = new System.Windows.Forms.CheckBox();
            this.lblDeliveryPlantId = new System.Windows.Forms.Label();
            this.lblMixSiloStartId = new System.Windows.Forms.Label();
            this.gbMill = new System.Windows.Forms.GroupBox();
            this.chbScaleOutletOpen = new System.Windows.Forms.CheckBox();
            this.lblMixsiloId = new System.Windows.Forms.Label();
            this.txtMixsiloId = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.chbStartingDeliveryPassage = new System.Windows.Forms.CheckBox();
            this.chbDeliveryPassageActive = new System.Windows.Forms.CheckBox();
            this.lblAugerId = new System.Windows.Forms.Label();
            this.txtAugerId = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.chbAugerActive = new System.Windows.Forms.CheckBox();
            this.chbRelayHardAlarmNOMill = new System.Windows.Forms.CheckBox();
            this.lblOutletId = new System.Windows.Forms.Label();
            this.txtOutletId = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.chbOutletOpenIn = new System.Windows.Forms.CheckBox();
            this.chbOutletClosedIn = new System.Windows.Forms.CheckBox();
            this.chbOutletOpen = new System.Windows.Forms.CheckBox();
            this.chbScaleOutletClosedIn = new System.Windows.Forms.CheckBox();
            this.chbScaleOutletOpenIn = new System.Windows.Forms.CheckBox();
            this.chbRelaySoftAlarmNOMill = new System.Windows.Forms.CheckBox();
            this.chbRelayHardAlarmNCMill = new System.Windows.Forms.CheckBox();
            this.chbRelaySoftAlarmNCMill = new System.Windows.Forms.CheckBox();
            this.chbIntakeValveOverMixingTankOpenedMill = new System.Windows.Forms.CheckBox();
            this.gbLM = new System.Windows.Forms.GroupBox();
            this.cbRemoteScale = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.lbl_lm_ComponentNo = new System.Windows.Forms.Label();
            this.lbllm_remoteScaleID = new System.Windows.Forms.Label();
            this.chbLm_valveOverRemoteTankOpened = new System.Windows.Forms.CheckBox();
            this.chbLm_transferPumpRunning = new System.Windows.Forms.CheckBox();
            this.chbLm_componentIntakeInOperation = new System.Windows.Forms.CheckBox();
            this.chbLm_tankRinseValveOpened = new System.Windows.Forms.CheckBox();
            this.chbLm_scaleRinseValveOpened = new System.Windows.Forms.CheckBox();
            this.chbLm_scaleDrainValveOpened = new System.Windows.Forms.CheckBox();
            this.cb_lm_ComponentNo = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.gbPipe = new System.Windows.Forms.GroupBox();
            this.cbPipeCircuitNo = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.chbIntakeValveOverMixingTankOpened = new System.Windows.Forms.CheckBox();
            this.chbRecirculationActiveValveOpened = new System.Windows.Forms.CheckBox();
            this.chbRelaySoftAlarmNO = new System.Windows.Forms.CheckBox();
            this.chbRelayHardAlarmNO = new System.Windows.Forms.CheckBox();
            this.chbRelayHardAlarmNC = new System.Windows.Forms.CheckBox();
            this.chbRelaySoftAlarmNC = new System.Windows.Forms.CheckBox();
            this.chbPumpDirectionBackward = new System.Windows.Forms.CheckBox();
            this.chbPumpDirectionForward = new System.Windows.Forms.CheckBox();
            this.chbValveUnderMixing = new System.Windows.Forms.CheckBox();
            this.chbFeedPumpByPass = new System.Windows.Forms.CheckBox();
            this.chbByPassValveOpened = new System.Windows.Forms.CheckBox();
            this.chbDecentralRecirculationValveMix1 = new System.Windows.Forms.CheckBox();
            this.chbCentralRecirculationValveMix1 = new System.Windows.Forms.CheckBox();
            this.chbDecentralFlowValveMix1 = new System.Windows.Forms.CheckBox();
            this.chbCentralFlowValveMix1 = new System.Windows.Forms.CheckBox();
            this.CHBrecirculationValveAboveMixingTankMix1Opened = new System.Windows.Forms.CheckBox();
            this.lblPipeCircuitNo = new System.Windows.Forms.Label();
            this.chbLightIsOn = new System.Windows.Forms.CheckBox();
            this.gbAgigatorSpeed = new System.Windows.Forms.GroupBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.lblThrottleValves = new System.Windows.Forms.Label();
            this.lblShutOffValve = new System.Windows.Forms.Label();
            this.cbShutOffValve = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.cbThrottleValves = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.panel7 = new System.Windows.Forms.Panel();
            this.lblAgitationSpeedAnalog = new System.Windows.Forms.Label();
            this.cbAgitationSpeed = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.txtAgitationSpeedAnalog = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.lblAgitationSpeedDigital = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel10 = new System.Windows.Forms.Panel();
            this.chbMilIsRunning = new System.Windows.Forms.CheckBox();
            this.cbMillDirection = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.lblMillDirection = new System.Windows.Forms.Label();
            this.panel9 = new System.Windows.Forms.Panel();
            this.cbFeedPumpSpeed = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.chbStartWhenFeedValveOpens = new System.Windows.Forms.CheckBox();
            this.lblFeedPumpSpeedAnalog = new System.Windows.Forms.Label();
            this.lblFeedPumpSpeed = new System.Windows.Forms.Label();
            this.txtFeedPumpSpeed = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.gbComponentAndPen = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblDistributedQuantity = new System.Windows.Forms.Label();
            this.lblPenNo = new System.Windows.Forms.Label();
            this.cbValveSensorAct = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.txtDistributedQuantity = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.lblValveSensorAct = new System.Windows.Forms.Label();
            this.cbPenNo = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.chbIntakeInOperation = new System.Windows.Forms.CheckBox();
            this.chbPreparation = new System.Windows.Forms.CheckBox();
            this.chbCoFunc = new System.Windows.Forms.CheckBox();
            this.lblComponentNo = new System.Windows.Forms.Label();
            this.cbComponentNo = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pnlFunctions.SuspendLayout();
            this.pnlScaleNo.SuspendLayout();
            this.gbScaleNo.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.gbDryfeedWeight.SuspendLayout();
            this.pnlDFComponentNo.SuspendLayout();
            this.pnlTwoWaySensor.SuspendLayout();
            this.pnlTwoWayDistr.SuspendLayout();
            this.gbFeedHopper.SuspendLayout();
            this.pnlDFPen.SuspendLayout();
            this.pnlDFOutlet.SuspendLayout();
            this.pnlFeedHopper.SuspendLayout();
            this.pnlSectionSilo.SuspendLayout();
            this.pnlSection.SuspendLayout();
            this.gbDriveUnit.SuspendLayout();
            this.pnlDeliveryplantGrid.SuspendLayout();
            this.pnlMixSilo.SuspendLayout();
            this.gbMill.SuspendLayout();
            this.gbLM.SuspendLayout();
            this.gbPipe.SuspendLayout();
            this.gbAgigatorSpeed.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel10.SuspendLayout();
            this.panel9.SuspendLayout();
            this.gbComponentAndPen.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlFunctions
            // 
            this.pnlFunctions.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlFunctions.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlFunctions.Controls.Add(this.btnResetOperation);
            this.pnlFunctions.Controls.Add(this.btnClose);
            this.pnlFunctions.Controls.Add(this.txtOperationmode);
            this.pnlFunctions.Controls.Add(this.lblOperationmode);
            this.pnlFunctions.Controls.Add(this.btnStop);
            this.pnlFunctions.Controls.Add(this.btnManual);
            this.pnlFunctions.Controls.Add(this.btnAuto);
            this.pnlFunctions.Controls.Add(this.pictureBoxToolTip);
            this.pnlFunctions.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlFunctions.Location = new System.Drawing.Point(0, 1522);
            this.pnlFunctions.Name = "pnlFunctions";
            this.pnlFunctions.Size = new System.Drawing.Size(1004, 48);
            this.pnlFunctions.TabIndex = 17;
            this.pnlFunctions.TabStop = true;
            // 
            // btnResetOperation
            // 
            this.btnResetOperation.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnResetOperation.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnResetOperation.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnResetOperation.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnResetOperation.Location = new System.Drawing.Point(456, 13);
            this.btnResetOperation.Name = "btnResetOperation";
            this.btnResetOperation.Size = new System.Drawing.Size(136, 23);
            this.btnResetOperation.TabIndex = 4;
            this.btnResetOperation.Text = "Reset operation mode";
            this.btnResetOperation.Click += new System.EventHandler(this.btnResetOperation_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnClose.Location = new System.Drawing.Point(16, 13);
            this.btnClose.Name = "btnClose";
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // txtOperationmode
            // 
            this.txtOperationmode.Cursor = System.Windows.Forms.Cursors.No;
            this.txtOperationmode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.txtOperationmode.Location = new System.Drawing.Point(755, 16);
            this.txtOperationmode.Name = "txtOperationmode";
            this.txtOperationmode.ReadOnly = true;
            this.txtOperationmode.Size = new System.Drawing.Size(120, 20);
            this.txtOperationmode.TabIndex = 9;
            this.txtOperationmode.TabStop = false;
            this.txtOperationmode.Text = "";
            this.txtOperationmode.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblOperationmode
            // 
            this.lblOperationmode.AutoSize = true;
            this.lblOperationmode.ForeColor = System.Drawing.Color.Black;
            this.lblOperationmode.Location = new System.Drawing.Point(659, 17);
            this.lblOperationmode.Name = "lblOperationmode";
            this.lblOperationmode.Size = new System.Drawing.Size(85, 16);
            this.lblOperationmode.TabIndex = 3;
            this.lblOperationmode.Text = "Operation mode";
            // 
            // btnStop
            // 
            this.btnStop.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnStop.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnStop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btnStop.Location = new System.Drawing.Point(192, 13);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(80, 23);
            this.btnStop.TabIndex = 1;
            this.btnStop.Text = "Stop";
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnManual
            // 
            this.btnManual.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnManual.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnManual.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btnManual.Location = new System.Drawing.Point(280, 13);
            this.btnManual.Name = "btnManual";
            this.btnManual.Size = new System.Drawing.Size(80, 24);
            this.btnManual.TabIndex = 2;
            this.btnManual.Text = "Manual";
            this.btnManual.Click += new System.EventHandler(this.btnManual_Click);
            // 
            // btnAuto
            // 
            this.btnAuto.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnAuto.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnAuto.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btnAuto.Location = new System.Drawing.Point(368, 13);
            this.btnAuto.Name = "btnAuto";
            this.btnAuto.Size = new System.Drawing.Size(80, 23);
            this.btnAuto.TabIndex = 3;
            this.btnAuto.Text = "Auto";
            this.btnAuto.Click += new System.EventHandler(this.btnAuto_Click);
            // 
            // pictureBoxToolTip
            // 
            this.pictureBoxToolTip.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxToolTip.Image")));
            this.pictureBoxToolTip.Location = new System.Drawing.Point(120, 16);
            this.pictureBoxToolTip.Name = "pictureBoxToolTip";
            this.pictureBoxToolTip.Size = new System.Drawing.Size(24, 16);
            this.pictureBoxToolTip.TabIndex = 10;
            this.pictureBoxToolTip.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBoxToolTip, "Use the PageUp and PageDown key to navigate on this page");
            this.pictureBoxToolTip.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // pnlScaleNo
            // 
            this.pnlScaleNo.Controls.Add(this.gbScaleNo);
            this.pnlScaleNo.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlScaleNo.Location = new System.Drawing.Point(0, 0);
            this.pnlScaleNo.Name = "pnlScaleNo";
            this.pnlScaleNo.Size = new System.Drawing.Size(1004, 48);
            this.pnlScaleNo.TabIndex = 0;
            this.pnlScaleNo.TabStop = true;
            // 
            // gbScaleNo
            // 
            this.gbScaleNo.BackColor = System.Drawing.Color.WhiteSmoke;
            this.gbScaleNo.Controls.Add(this.lblScaleNo);
            this.gbScaleNo.Controls.Add(this.cbScaleNo);
            this.gbScaleNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbScaleNo.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gbScaleNo.Location = new System.Drawing.Point(0, 0);
            this.gbScaleNo.Name = "gbScaleNo";
            this.gbScaleNo.Size = new System.Drawing.Size(1004, 48);
            this.gbScaleNo.TabIndex = 0;
            this.gbScaleNo.TabStop = false;
            // 
            // lblScaleNo
            // 
            this.lblScaleNo.AutoSize = true;
            this.lblScaleNo.ForeColor = System.Drawing.Color.Black;
            this.lblScaleNo.Location = new System.Drawing.Point(16, 16);
            this.lblScaleNo.Name = "lblScaleNo";
            this.lblScaleNo.Size = new System.Drawing.Size(51, 16);
            this.lblScaleNo.TabIndex = 2;
            this.lblScaleNo.Text = "Scale no.";
            // 
            // cbScaleNo
            // 
            this.cbScaleNo.BackColor = System.Drawing.SystemColors.Window;
            this.cbScaleNo.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            this.cbScaleNo.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            cbScaleNo_Layout_0.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage " +
                "/><AllowEdit>False</AllowEdit><ColumnHeaders>False</ColumnHeaders><ExpandableGro" +
                "ups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSel" +
                "ection>Highlight</HideSelection><ScrollBars>Vertical</ScrollBars></GridEXLayoutD" +
                "ata>";
            this.cbScaleNo.DesignTimeLayout = cbScaleNo_Layout_0;
            this.cbScaleNo.DisplayMember = "";
            this.cbScaleNo.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cbScaleNo.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Top;
            this.cbScaleNo.Location = new System.Drawing.Point(192, 16);
            this.cbScaleNo.Name = "cbScaleNo";
            this.cbScaleNo.Size = new System.Drawing.Size(120, 20);
            this.cbScaleNo.TabIndex = 0;
            this.cbScaleNo.ValueMember = "";
            this.cbScaleNo.TextChanged += new System.EventHandler(this.cbScaleNo_TextChanged);
            // 
            // panel2
            // 
            this.panel2.AutoScroll = true;
            this.panel2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 48);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1004, 1474);
            this.panel2.TabIndex = 15;
            this.panel2.TabStop = true;
            // 
            // panel3
            // 
            this.panel3.AutoScroll = true;
            this.panel3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1004, 1474);
            this.panel3.TabIndex = 0;
            this.panel3.TabStop = true;
            // 
            // panel4
            // 
            this.panel4.AutoScroll = true;
            this.panel4.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel4.Controls.Add(this.gbDryfeedWeight);
            this.panel4.Controls.Add(this.gbFeedHopper);
            this.panel4.Controls.Add(this.gbDriveUnit);
            this.panel4.Controls.Add(this.gbMill);
            this.panel4.Controls.Add(this.gbLM);
            this.panel4.Controls.Add(this.gbPipe);
            this.panel4.Controls.Add(this.gbAgigatorSpeed);
            this.panel4.Controls.Add(this.gbComponentAndPen);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1004, 1474);
            this.panel4.TabIndex = 0;
            this.panel4.TabStop = true;
            // 
            // gbDryfeedWeight
            // 
            this.gbDryfeedWeight.Controls.Add(this.pnlDFComponentNo);
            this.gbDryfeedWeight.Controls.Add(this.pnlTwoWaySensor);
            this.gbDryfeedWeight.Controls.Add(this.pnlTwoWayDistr);
            this.gbDryfeedWeight.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbDryfeedWeight.Enabled = false;
            this.gbDryfeedWeight.Location = new System.Drawing.Point(0, 1320);
            this.gbDryfeedWeight.Name = "gbDryfeedWeight";
            this.gbDryfeedWeight.Size = new System.Drawing.Size(1004, 120);
            this.gbDryfeedWeight.TabIndex = 8;
            this.gbDryfeedWeight.TabStop = false;
            // 
            // pnlDFComponentNo
            // 
            this.pnlDFComponentNo.Controls.Add(this.chbDFPrepEquipActiv);
            this.pnlDFComponentNo.Controls.Add(this.lblDFComponentNo);
            this.pnlDFComponentNo.Controls.Add(this.cbDFComponentNo);
            this.pnlDFComponentNo.Controls.Add(this.chbDFIntakeActiv);
            this.pnlDFComponentNo.Controls.Add(this.chbDFCoFunctionEquipActivate);
            this.pnlDFComponentNo.Location = new System.Drawing.Point(16, 16);
            this.pnlDFComponentNo.Name = "pnlDFComponentNo";
            this.pnlDFComponentNo.Size = new System.Drawing.Size(296, 96);
            this.pnlDFComponentNo.TabIndex = 18;
            // 
            // chbDFPrepEquipActiv
            // 
            this.chbDFPrepEquipActiv.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chbDFPrepEquipActiv.ForeColor = System.Drawing.Color.Black;
            this.chbDFPrepEquipActiv.Location = new System.Drawing.Point(0, 48);
            this.chbDFPrepEquipActiv.Name = "chbDFPrepEquipActiv";
            this.chbDFPrepEquipActiv.Size = new System.Drawing.Size(288, 24);
            this.chbDFPrepEquipActiv.TabIndex = 17;
            this.chbDFPrepEquipActiv.Text = "Preparation in operation";
            this.chbDFPrepEquipActiv.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chbFeedHopperActivate_MouseUp);
            this.chbDFPrepEquipActiv.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chbFeedHopperActivate_KeyUp);
            // 
            // lblDFComponentNo
            // 
            this.lblDFComponentNo.AutoSize = true;
            this.lblDFComponentNo.ForeColor = System.Drawing.Color.Black;
            this.lblDFComponentNo.Location = new System.Drawing.Point(0, 8);
            this.lblDFComponentNo.Name = "lblDFComponentNo";
            this.lblDFComponentNo.Size = new System.Drawing.Size(81, 16);
            this.lblDFComponentNo.TabIndex = 20;
            this.lblDFComponentNo.Text = "Component no.";
            // 
            // cbDFComponentNo
            // 
            this.cbDFComponentNo.BackColor = System.Drawing.SystemColors.Window;
            this.cbDFComponentNo.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            this.cbDFComponentNo.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            cbDFComponentNo_Layout_0.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage " +
                "/><AllowEdit>False</AllowEdit><ColumnHeaders>False</ColumnHeaders><ExpandableGro" +
                "ups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSel" +
                "ection>Highlight</HideSelection><ScrollBars>Vertical</ScrollBars></GridEXLayoutD" +
                "ata>";
            this.cbDFComponentNo.DesignTimeLayout = cbDFComponentNo_Layout_0;
            this.cbDFComponentNo.DisplayMember = "";
            this.cbDFComponentNo.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cbDFComponentNo.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Top;
            this.cbDFComponentNo.Location = new System.Drawing.Point(176, 0);
            this.cbDFComponentNo.Name = "cbDFComponentNo";
            this.cbDFComponentNo.Size = new System.Drawing.Size(120, 20);
            this.cbDFComponentNo.TabIndex = 15;
            this.cbDFComponentNo.ValueMember = "";
            this.cbDFComponentNo.Validating += new System.ComponentModel.CancelEventHandler(this.cmbFeedHopperId_Validating);
            this.cbDFComponentNo.ValueChanged += new System.EventHandler(this.cmbFeedHopperId_ValueChanged);
            // 
            // chbDFIntakeActiv
            // 
            this.chbDFIntakeActiv.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chbDFIntakeActiv.ForeColor = System.Drawing.Color.Black;
            this.chbDFIntakeActiv.Location = new System.Drawing.Point(0, 72);
            this.chbDFIntakeActiv.Name = "chbDFIntakeActiv";
            this.chbDFIntakeActiv.Size = new System.Drawing.Size(280, 24);
            this.chbDFIntakeActiv.TabIndex = 19;
            this.chbDFIntakeActiv.Text = "Intake in operation";
            this.chbDFIntakeActiv.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chbFeedHopperActivate_MouseUp);
            this.chbDFIntakeActiv.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chbFeedHopperActivate_KeyUp);
            // 
            // chbDFCoFunctionEquipActivate
            // 
            this.chbDFCoFunctionEquipActivate.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chbDFCoFunctionEquipActivate.ForeColor = System.Drawing.Color.Black;
            this.chbDFCoFunctionEquipActivate.Location = new System.Drawing.Point(0, 24);
            this.chbDFCoFunctionEquipActivate.Name = "chbDFCoFunctionEquipActivate";
            this.chbDFCoFunctionEquipActivate.Size = new System.Drawing.Size(280, 24);
            this.chbDFCoFunctionEquipActivate.TabIndex = 16;
            this.chbDFCoFunctionEquipActivate.Text = "Co-functioning equipment in operation";
            this.chbDFCoFunctionEquipActivate.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chbFeedHopperActivate_MouseUp);
            this.chbDFCoFunctionEquipActivate.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chbFeedHopperActivate_KeyUp);
            // 
            // pnlTwoWaySensor
            // 
            this.pnlTwoWaySensor.Controls.Add(this.chbBufferContainer2Empty);
            this.pnlTwoWaySensor.Controls.Add(this.chbBufferContainer1Empty);
            this.pnlTwoWaySensor.Controls.Add(this.chbPosition2);
            this.pnlTwoWaySensor.Controls.Add(this.chbPosition1);
            this.pnlTwoWaySensor.Location = new System.Drawing.Point(696, 16);
            this.pnlTwoWaySensor.Name = "pnlTwoWaySensor";
            this.pnlTwoWaySensor.Size = new System.Drawing.Size(256, 96);
            this.pnlTwoWaySensor.TabIndex = 1;
            // 
            // chbBufferContainer2Empty
            // 
            this.chbBufferContainer2Empty.AutoCheck = false;
            this.chbBufferContainer2Empty.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chbBufferContainer2Empty.ForeColor = System.Drawing.Color.Black;
            this.chbBufferContainer2Empty.Location = new System.Drawing.Point(0, 72);
            this.chbBufferContainer2Empty.Name = "chbBufferContainer2Empty";
            this.chbBufferContainer2Empty.Size = new System.Drawing.Size(248, 24);
            this.chbBufferContainer2Empty.TabIndex = 51;
            this.chbBufferContainer2Empty.Text = "Buffer container 2 empty";
            // 
            // chbBufferContainer1Empty
            // 
            this.chbBufferContainer1Empty.AutoCheck = false;
            this.chbBufferContainer1Empty.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chbBufferContainer1Empty.ForeColor = System.Drawing.Color.Black;
            this.chbBufferContainer1Empty.Location = new System.Drawing.Point(0, 48);
            this.chbBufferContainer1Empty.Name = "chbBufferContainer1Empty";
            this.chbBufferContainer1Empty.Size = new System.Drawing.Size(248, 24);
            this.chbBufferContainer1Empty.TabIndex = 50;
            this.chbBufferContainer1Empty.Text = "Buffer container 1 empty";
            // 
            // chbPosition2
            // 
            this.chbPosition2.AutoCheck = false;
            this.chbPosition2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chbPosition2.ForeColor = System.Drawing.Color.Black;
            this.chbPosition2.Location = new System.Drawing.Point(0, 24);
            this.chbPosition2.Name = "chbPosition2";
            this.chbPosition2.Size = new System.Drawing.Size(248, 24);
            this.chbPosition2.TabIndex = 49;
            this.chbPosition2.Text = "Position 2";
            // 
            // chbPosition1
            // 
            this.chbPosition1.AutoCheck = false;
            this.chbPosition1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chbPosition1.ForeColor = System.Drawing.Color.Black;
            this.chbPosition1.Location = new System.Drawing.Point(0, 0);
            this.chbPosition1.Name = "chbPosition1";
            this.chbPosition1.Size = new System.Drawing.Size(248, 24);
            this.chbPosition1.TabIndex = 48;
            this.chbPosition1.Text = "Position 1";
            // 
            // pnlTwoWayDistr
            // 
            this.pnlTwoWayDistr.Controls.Add(this.cmbScaleAgitatorSpeed);
            this.pnlTwoWayDistr.Controls.Add(this.lblScaleAgitatorSpeed);
            this.pnlTwoWayDistr.Controls.Add(this.chbActivateBottomBamper);
            this.pnlTwoWayDistr.Controls.Add(this.cmbTwoWayDistributor);
            this.pnlTwoWayDistr.Controls.Add(this.lblTwoWayDistributorPosition);
            this.pnlTwoWayDistr.Location = new System.Drawing.Point(352, 16);
            this.pnlTwoWayDistr.Name = "pnlTwoWayDistr";
            this.pnlTwoWayDistr.Size = new System.Drawing.Size(296, 96);
            this.pnlTwoWayDistr.TabIndex = 0;
            // 
            // cmbScaleAgitatorSpeed
            // 
            this.cmbScaleAgitatorSpeed.BackColor = System.Drawing.SystemColors.Window;
            this.cmbScaleAgitatorSpeed.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            this.cmbScaleAgitatorSpeed.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            cmbScaleAgitatorSpeed_Layout_0.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage " +
                "/><AllowEdit>False</AllowEdit><ColumnHeaders>False</ColumnHeaders><ExpandableGro" +
                "ups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSel" +
                "ection>Highlight</HideSelection><ScrollBars>Vertical</ScrollBars></GridEXLayoutD" +
                "ata>";
            this.cmbScaleAgitatorSpeed.DesignTimeLayout = cmbScaleAgitatorSpeed_Layout_0;
            this.cmbScaleAgitatorSpeed.DisplayMember = "";
            this.cmbScaleAgitatorSpeed.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbScaleAgitatorSpeed.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Top;
            this.cmbScaleAgitatorSpeed.Location = new System.Drawing.Point(176, 24);
            this.cmbScaleAgitatorSpeed.Name = "cmbScaleAgitatorSpeed";
            this.cmbScaleAgitatorSpeed.Size = new System.Drawing.Size(120, 20);
            this.cmbScaleAgitatorSpeed.TabIndex = 48;
            this.cmbScaleAgitatorSpeed.ValueMember = "";
            this.cmbScaleAgitatorSpeed.Validating += new System.ComponentModel.CancelEventHandler(this.cmbFeedHopperId_Validating);
            this.cmbScaleAgitatorSpeed.ValueChanged += new System.EventHandler(this.cmbFeedHopperId_ValueChanged);
            // 
            // lblScaleAgitatorSpeed
            // 
            this.lblScaleAgitatorSpeed.AutoSize = true;
            this.lblScaleAgitatorSpeed.ForeColor = System.Drawing.Color.Black;
            this.lblScaleAgitatorSpeed.Location = new System.Drawing.Point(0, 32);
            this.lblScaleAgitatorSpeed.Name = "lblScaleAgitatorSpeed";
            this.lblScaleAgitatorSpeed.Size = new System.Drawing.Size(77, 16);
            this.lblScaleAgitatorSpeed.TabIndex = 47;
            this.lblScaleAgitatorSpeed.Text = "Agitator speed";
            // 
            // chbActivateBottomBamper
            // 
            this.chbActivateBottomBamper.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chbActivateBottomBamper.ForeColor = System.Drawing.Color.Black;
            this.chbActivateBottomBamper.Location = new System.Drawing.Point(0, 48);
            this.chbActivateBottomBamper.Name = "chbActivateBottomBamper";
            this.chbActivateBottomBamper.Size = new System.Drawing.Size(224, 24);
            this.chbActivateBottomBamper.TabIndex = 46;
            this.chbActivateBottomBamper.Text = "Activate bottombamper";
            this.chbActivateBottomBamper.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chbFeedHopperActivate_MouseUp);
            this.chbActivateBottomBamper.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chbFeedHopperActivate_KeyUp);
            // 
            // cmbTwoWayDistributor
            // 
            this.cmbTwoWayDistributor.BackColor = System.Drawing.SystemColors.Window;
            this.cmbTwoWayDistributor.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            this.cmbTwoWayDistributor.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            cmbTwoWayDistributor_Layout_0.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage " +
                "/><AllowEdit>False</AllowEdit><ColumnHeaders>False</ColumnHeaders><ExpandableGro" +
                "ups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSel" +
                "ection>Highlight</HideSelection><ScrollBars>Vertical</ScrollBars></GridEXLayoutD" +
                "ata>";
            this.cmbTwoWayDistributor.DesignTimeLayout = cmbTwoWayDistributor_Layout_0;
            this.cmbTwoWayDistributor.DisplayMember = "";
            this.cmbTwoWayDistributor.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbTwoWayDistributor.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Top;
            this.cmbTwoWayDistributor.Location = new System.Drawing.Point(176, 0);
            this.cmbTwoWayDistributor.Name = "cmbTwoWayDistributor";
            this.cmbTwoWayDistributor.Size = new System.Drawing.Size(120, 20);
            this.cmbTwoWayDistributor.TabIndex = 42;
            this.cmbTwoWayDistributor.ValueMember = "";
            this.cmbTwoWayDistributor.Validating += new System.ComponentModel.CancelEventHandler(this.cmbFeedHopperId_Validating);
            this.cmbTwoWayDistributor.ValueChanged += new System.EventHandler(this.cmbFeedHopperId_ValueChanged);
            // 
            // lblTwoWayDistributorPosition
            // 
            this.lblTwoWayDistributorPosition.AutoSize = true;
            this.lblTwoWayDistributorPosition.ForeColor = System.Drawing.Color.Black;
            this.lblTwoWayDistributorPosition.Location = new System.Drawing.Point(0, 8);
            this.lblTwoWayDistributorPosition.Name = "lblTwoWayDistributorPosition";
            this.lblTwoWayDistributorPosition.Size = new System.Drawing.Size(145, 16);
            this.lblTwoWayDistributorPosition.TabIndex = 41;
            this.lblTwoWayDistributorPosition.Text = "Two-way distributor position";
            // 
            // gbFeedHopper
            // 
            this.gbFeedHopper.Controls.Add(this.pnlDFPen);
            this.gbFeedHopper.Controls.Add(this.pnlDFOutlet);
            this.gbFeedHopper.Controls.Add(this.pnlFeedHopper);
            this.gbFeedHopper.Controls.Add(this.pnlSectionSilo);
            this.gbFeedHopper.Controls.Add(this.pnlSection);
            this.gbFeedHopper.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbFeedHopper.Location = new System.Drawing.Point(0, 1128);
            this.gbFeedHopper.Name = "gbFeedHopper";
            this.gbFeedHopper.Size = new System.Drawing.Size(1004, 192);
            this.gbFeedHopper.TabIndex = 7;
            this.gbFeedHopper.TabStop = false;
            // 
            // pnlDFPen
            // 
            this.pnlDFPen.Controls.Add(this.lblTroughSensor);
            this.pnlDFPen.Controls.Add(this.lblDFPenNo);
            this.pnlDFPen.Controls.Add(this.cbDFFeedingValve);
            this.pnlDFPen.Controls.Add(this.txtValveTroughSensor);
            this.pnlDFPen.Controls.Add(this.lblDFFeedingValve);
            this.pnlDFPen.Controls.Add(this.cbDFPenNo);
            this.pnlDFPen.Location = new System.Drawing.Point(16, 16);
            this.pnlDFPen.Name = "pnlDFPen";
            this.pnlDFPen.Size = new System.Drawing.Size(296, 72);
            this.pnlDFPen.TabIndex = 4;
            // 
            // lblTroughSensor
            // 
            this.lblTroughSensor.AutoSize = true;
            this.lblTroughSensor.ForeColor = System.Drawing.Color.Black;
            this.lblTroughSensor.Location = new System.Drawing.Point(0, 56);
            this.lblTroughSensor.Name = "lblTroughSensor";
            this.lblTroughSensor.Size = new System.Drawing.Size(138, 16);
            this.lblTroughSensor.TabIndex = 27;
            this.lblTroughSensor.Text = "Valve trough sensor status";
            // 
            // lblDFPenNo
            // 
            this.lblDFPenNo.AutoSize = true;
            this.lblDFPenNo.ForeColor = System.Drawing.Color.Black;
            this.lblDFPenNo.Location = new System.Drawing.Point(0, 8);
            this.lblDFPenNo.Name = "lblDFPenNo";
            this.lblDFPenNo.Size = new System.Drawing.Size(43, 16);
            this.lblDFPenNo.TabIndex = 29;
            this.lblDFPenNo.Text = "Pen no.";
            // 
            // cbDFFeedingValve
            // 
            this.cbDFFeedingValve.BackColor = System.Drawing.SystemColors.Window;
            this.cbDFFeedingValve.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            this.cbDFFeedingValve.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            cbDFFeedingValve_Layout_0.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage " +
                "/><AllowEdit>False</AllowEdit><ColumnHeaders>False</ColumnHeaders><ExpandableGro" +
                "ups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSel" +
                "ection>Highlight</HideSelection><ScrollBars>Vertical</ScrollBars></GridEXLayoutD" +
                "ata>";
            this.cbDFFeedingValve.DesignTimeLayout = cbDFFeedingValve_Layout_0;
            this.cbDFFeedingValve.DisplayMember = "";
            this.cbDFFeedingValve.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cbDFFeedingValve.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Top;
            this.cbDFFeedingValve.Location = new System.Drawing.Point(176, 24);
            this.cbDFFeedingValve.Name = "cbDFFeedingValve";
            this.cbDFFeedingValve.Size = new System.Drawing.Size(120, 20);
            this.cbDFFeedingValve.TabIndex = 25;
            this.cbDFFeedingValve.ValueMember = "";
            this.cbDFFeedingValve.Validating += new System.ComponentModel.CancelEventHandler(this.cmbFeedHopperId_Validating);
            this.cbDFFeedingValve.ValueChanged += new System.EventHandler(this.cmbFeedHopperId_ValueChanged);
            // 
            // txtValveTroughSensor
            // 
            this.txtValveTroughSensor.Cursor = System.Windows.Forms.Cursors.No;
            this.txtValveTroughSensor.Location = new System.Drawing.Point(176, 48);
            this.txtValveTroughSensor.Name = "txtValveTroughSensor";
            this.txtValveTroughSensor.ReadOnly = true;
            this.txtValveTroughSensor.Size = new System.Drawing.Size(120, 20);
            this.txtValveTroughSensor.TabIndex = 28;
            this.txtValveTroughSensor.TabStop = false;
            this.txtValveTroughSensor.Text = "";
            this.txtValveTroughSensor.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblDFFeedingValve
            // 
            this.lblDFFeedingValve.AutoSize = true;
            this.lblDFFeedingValve.ForeColor = System.Drawing.Color.Black;
            this.lblDFFeedingValve.Location = new System.Drawing.Point(0, 32);
            this.lblDFFeedingValve.Name = "lblDFFeedingValve";
            this.lblDFFeedingValve.Size = new System.Drawing.Size(126, 16);
            this.lblDFFeedingValve.TabIndex = 26;
            this.lblDFFeedingValve.Text = "Valve/trough sensor act.";
            // 
            // cbDFPenNo
            // 
            this.cbDFPenNo.BackColor = System.Drawing.SystemColors.Window;
            this.cbDFPenNo.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            this.cbDFPenNo.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            cbDFPenNo_Layout_0.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage " +
                "/><AllowEdit>False</AllowEdit><ColumnHeaders>False</ColumnHeaders><ExpandableGro" +
                "ups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSel" +
                "ection>Highlight</HideSelection><ScrollBars>Vertical</ScrollBars><VisibleRows>3<" +
                "/VisibleRows></GridEXLayoutData>";
            this.cbDFPenNo.DesignTimeLayout = cbDFPenNo_Layout_0;
            this.cbDFPenNo.DisplayMember = "";
            this.cbDFPenNo.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cbDFPenNo.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Top;
            this.cbDFPenNo.Location = new System.Drawing.Point(176, 0);
            this.cbDFPenNo.Name = "cbDFPenNo";
            this.cbDFPenNo.Size = new System.Drawing.Size(120, 20);
            this.cbDFPenNo.TabIndex = 24;
            this.cbDFPenNo.ValueMember = "";
            this.cbDFPenNo.Validating += new System.ComponentModel.CancelEventHandler(this.cmbFeedHopperId_Validating);
            this.cbDFPenNo.ValueChanged += new System.EventHandler(this.cmbFeedHopperId_ValueChanged);
            // 
            // pnlDFOutlet
            // 
            this.pnlDFOutlet.Controls.Add(this.cbDFOutletId);
            this.pnlDFOutlet.Controls.Add(this.lblDFOutletId);
            this.pnlDFOutlet.Controls.Add(this.chbDFOuteletOpen);
            this.pnlDFOutlet.Controls.Add(this.chbDFOutletClosed);
            this.pnlDFOutlet.Controls.Add(this.chbOpenOutlet);
            this.pnlDFOutlet.Location = new System.Drawing.Point(16, 88);
            this.pnlDFOutlet.Name = "pnlDFOutlet";
            this.pnlDFOutlet.Size = new System.Drawing.Size(296, 96);
            this.pnlDFOutlet.TabIndex = 3;
            // 
            // cbDFOutletId
            // 
            this.cbDFOutletId.BackColor = System.Drawing.SystemColors.Window;
            this.cbDFOutletId.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            this.cbDFOutletId.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            cbDFOutletId_Layout_0.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage " +
                "/><AllowEdit>False</AllowEdit><ColumnHeaders>False</ColumnHeaders><ExpandableGro" +
                "ups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSel" +
                "ection>Highlight</HideSelection><ScrollBars>Vertical</ScrollBars></GridEXLayoutD" +
                "ata>";
            this.cbDFOutletId.DesignTimeLayout = cbDFOutletId_Layout_0;
            this.cbDFOutletId.DisplayMember = "";
            this.cbDFOutletId.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cbDFOutletId.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Top;
            this.cbDFOutletId.Location = new System.Drawing.Point(176, 0);
            this.cbDFOutletId.Name = "cbDFOutletId";
            this.cbDFOutletId.Size = new System.Drawing.Size(120, 20);
            this.cbDFOutletId.TabIndex = 38;
            this.cbDFOutletId.ValueMember = "";
            this.cbDFOutletId.Validating += new System.ComponentModel.CancelEventHandler(this.cmbFeedHopperId_Validating);
            this.cbDFOutletId.ValueChanged += new System.EventHandler(this.cmbFeedHopperId_ValueChanged);
            // 
            // lblDFOutletId
            // 
            this.lblDFOutletId.AutoSize = true;
            this.lblDFOutletId.ForeColor = System.Drawing.Color.Black;
            this.lblDFOutletId.Location = new System.Drawing.Point(0, 8);
            this.lblDFOutletId.Name = "lblDFOutletId";
            this.lblDFOutletId.Size = new System.Drawing.Size(46, 16);
            this.lblDFOutletId.TabIndex = 37;
            this.lblDFOutletId.Text = "Outlet id";
            // 
            // chbDFOuteletOpen
            // 
            this.chbDFOuteletOpen.AutoCheck = false;
            this.chbDFOuteletOpen.Enabled = false;
            this.chbDFOuteletOpen.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chbDFOuteletOpen.ForeColor = System.Drawing.Color.Black;
            this.chbDFOuteletOpen.Location = new System.Drawing.Point(0, 48);
            this.chbDFOuteletOpen.Name = "chbDFOuteletOpen";
            this.chbDFOuteletOpen.Size = new System.Drawing.Size(248, 24);
            this.chbDFOuteletOpen.TabIndex = 34;
            this.chbDFOuteletOpen.Text = "Outlet open";
            // 
            // chbDFOutletClosed
            // 
            this.chbDFOutletClosed.AutoCheck = false;
            this.chbDFOutletClosed.Enabled = false;
            this.chbDFOutletClosed.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chbDFOutletClosed.ForeColor = System.Drawing.Color.Black;
            this.chbDFOutletClosed.Location = new System.Drawing.Point(0, 72);
            this.chbDFOutletClosed.Name = "chbDFOutletClosed";
            this.chbDFOutletClosed.Size = new System.Drawing.Size(248, 24);
            this.chbDFOutletClosed.TabIndex = 35;
            this.chbDFOutletClosed.Text = "Outlet closed";
            // 
            // chbOpenOutlet
            // 
            this.chbOpenOutlet.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chbOpenOutlet.ForeColor = System.Drawing.Color.Black;
            this.chbOpenOutlet.Location = new System.Drawing.Point(0, 24);
            this.chbOpenOutlet.Name = "chbOpenOutlet";
            this.chbOpenOutlet.Size = new System.Drawing.Size(248, 24);
            this.chbOpenOutlet.TabIndex = 33;
            this.chbOpenOutlet.Text = "Open outlet";
            this.chbOpenOutlet.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chbFeedHopperActivate_MouseUp);
            this.chbOpenOutlet.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chbFeedHopperActivate_KeyUp);
            // 
            // pnlFeedHopper
            // 
            this.pnlFeedHopper.Controls.Add(this.txtAnalogFeedhopperSpeed);
            this.pnlFeedHopper.Controls.Add(this.lblAnalogFeedhopperSpeed);
            this.pnlFeedHopper.Controls.Add(this.chbFeedHopperActivate);
            this.pnlFeedHopper.Controls.Add(this.cmbPrimarySecondary);
            this.pnlFeedHopper.Controls.Add(this.lblPrimarySecondary);
            this.pnlFeedHopper.Controls.Add(this.lblFeedHopperDeliveryPlantId);
            this.pnlFeedHopper.Controls.Add(this.lblFeedhopperId);
            this.pnlFeedHopper.Controls.Add(this.cmbFeedhopperDeliveryplantId);
            this.pnlFeedHopper.Controls.Add(this.cmbFeedHopperId);
            this.pnlFeedHopper.Location = new System.Drawing.Point(696, 16);
            this.pnlFeedHopper.Name = "pnlFeedHopper";
            this.pnlFeedHopper.Size = new System.Drawing.Size(296, 120);
            this.pnlFeedHopper.TabIndex = 2;
            // 
            // txtAnalogFeedhopperSpeed
            // 
            this.txtAnalogFeedhopperSpeed.Location = new System.Drawing.Point(176, 72);
            this.txtAnalogFeedhopperSpeed.MaxLength = 3;
            this.txtAnalogFeedhopperSpeed.Name = "txtAnalogFeedhopperSpeed";
            this.txtAnalogFeedhopperSpeed.Size = new System.Drawing.Size(120, 20);
            this.txtAnalogFeedhopperSpeed.TabIndex = 46;
            this.txtAnalogFeedhopperSpeed.Text = "";
            this.txtAnalogFeedhopperSpeed.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAnalogFeedhopperSpeed.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAnalogFeedhopperSpeed_KeyPress);
            this.txtAnalogFeedhopperSpeed.Validating += new System.ComponentModel.CancelEventHandler(this.txtAnalogFeedhopperSpeed_Validating);
            this.txtAnalogFeedhopperSpeed.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtAnalogFeedhopperSpeed_KeyUp);
            this.txtAnalogFeedhopperSpeed.TextChanged += new System.EventHandler(this.txtAnalogFeedhopperSpeed_TextChanged);
            // 
            // lblAnalogFeedhopperSpeed
            // 
            this.lblAnalogFeedhopperSpeed.AutoSize = true;
            this.lblAnalogFeedhopperSpeed.ForeColor = System.Drawing.Color.Black;
            this.lblAnalogFeedhopperSpeed.Location = new System.Drawing.Point(0, 80);
            this.lblAnalogFeedhopperSpeed.Name = "lblAnalogFeedhopperSpeed";
            this.lblAnalogFeedhopperSpeed.Size = new System.Drawing.Size(134, 16);
            this.lblAnalogFeedhopperSpeed.TabIndex = 45;
            this.lblAnalogFeedhopperSpeed.Text = "Analog feedhopper speed";
            // 
            // chbFeedHopperActivate
            // 
            this.chbFeedHopperActivate.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chbFeedHopperActivate.ForeColor = System.Drawing.Color.Black;
            this.chbFeedHopperActivate.Location = new System.Drawing.Point(0, 96);
            this.chbFeedHopperActivate.Name = "chbFeedHopperActivate";
            this.chbFeedHopperActivate.Size = new System.Drawing.Size(288, 24);
            this.chbFeedHopperActivate.TabIndex = 44;
            this.chbFeedHopperActivate.Text = "Feedhopper activate";
            this.chbFeedHopperActivate.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chbFeedHopperActivate_MouseUp);
            this.chbFeedHopperActivate.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chbFeedHopperActivate_KeyUp);
            // 
            // cmbPrimarySecondary
            // 
            this.cmbPrimarySecondary.BackColor = System.Drawing.SystemColors.Window;
            this.cmbPrimarySecondary.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            this.cmbPrimarySecondary.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            cmbPrimarySecondary_Layout_0.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage " +
                "/><AllowEdit>False</AllowEdit><ColumnHeaders>False</ColumnHeaders><ExpandableGro" +
                "ups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSel" +
                "ection>Highlight</HideSelection><ScrollBars>Vertical</ScrollBars></GridEXLayoutD" +
                "ata>";
            this.cmbPrimarySecondary.DesignTimeLayout = cmbPrimarySecondary_Layout_0;
            this.cmbPrimarySecondary.DisplayMember = "";
            this.cmbPrimarySecondary.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbPrimarySecondary.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Top;
            this.cmbPrimarySecondary.Location = new System.Drawing.Point(176, 48);
            this.cmbPrimarySecondary.Name = "cmbPrimarySecondary";
            this.cmbPrimarySecondary.Size = new System.Drawing.Size(120, 20);
            this.cmbPrimarySecondary.TabIndex = 43;
            this.cmbPrimarySecondary.ValueMember = "";
            this.cmbPrimarySecondary.Validating += new System.ComponentModel.CancelEventHandler(this.cmbFeedHopperId_Validating);
            this.cmbPrimarySecondary.ValueChanged += new System.EventHandler(this.cmbFeedHopperId_ValueChanged);
            // 
            // lblPrimarySecondary
            // 
            this.lblPrimarySecondary.AutoSize = true;
            this.lblPrimarySecondary.ForeColor = System.Drawing.Color.Black;
            this.lblPrimarySecondary.Location = new System.Drawing.Point(0, 56);
            this.lblPrimarySecondary.Name = "lblPrimarySecondary";
            this.lblPrimarySecondary.Size = new System.Drawing.Size(99, 16);
            this.lblPrimarySecondary.TabIndex = 42;
            this.lblPrimarySecondary.Text = "Primary/secondary";
            // 
            // lblFeedHopperDeliveryPlantId
            // 
            this.lblFeedHopperDeliveryPlantId.AutoSize = true;
            this.lblFeedHopperDeliveryPlantId.ForeColor = System.Drawing.Color.Black;
            this.lblFeedHopperDeliveryPlantId.Location = new System.Drawing.Point(0, 32);
            this.lblFeedHopperDeliveryPlantId.Name = "lblFeedHopperDeliveryPlantId";
            this.lblFeedHopperDeliveryPlantId.Size = new System.Drawing.Size(82, 16);
            this.lblFeedHopperDeliveryPlantId.TabIndex = 41;
            this.lblFeedHopperDeliveryPlantId.Text = "Deliveryplant id";
            // 
            // lblFeedhopperId
            // 
            this.lblFeedhopperId.AutoSize = true;
            this.lblFeedhopperId.ForeColor = System.Drawing.Color.Black;
            this.lblFeedhopperId.Location = new System.Drawing.Point(0, 8);
            this.lblFeedhopperId.Name = "lblFeedhopperId";
            this.lblFeedhopperId.Size = new System.Drawing.Size(83, 16);
            this.lblFeedhopperId.TabIndex = 40;
            this.lblFeedhopperId.Text = "Feed Hopper Id";
            // 
            // cmbFeedhopperDeliveryplantId
            // 
            this.cmbFeedhopperDeliveryplantId.BackColor = System.Drawing.SystemColors.Window;
            this.cmbFeedhopperDeliveryplantId.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            this.cmbFeedhopperDeliveryplantId.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            cmbFeedhopperDeliveryplantId_Layout_0.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage " +
                "/><AllowEdit>False</AllowEdit><ColumnHeaders>False</ColumnHeaders><ExpandableGro" +
                "ups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSel" +
                "ection>Highlight</HideSelection><ScrollBars>Vertical</ScrollBars></GridEXLayoutD" +
                "ata>";
            this.cmbFeedhopperDeliveryplantId.DesignTimeLayout = cmbFeedhopperDeliveryplantId_Layout_0;
            this.cmbFeedhopperDeliveryplantId.DisplayMember = "";
            this.cmbFeedhopperDeliveryplantId.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbFeedhopperDeliveryplantId.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Top;
            this.cmbFeedhopperDeliveryplantId.Location = new System.Drawing.Point(176, 24);
            this.cmbFeedhopperDeliveryplantId.Name = "cmbFeedhopperDeliveryplantId";
            this.cmbFeedhopperDeliveryplantId.Size = new System.Drawing.Size(120, 20);
            this.cmbFeedhopperDeliveryplantId.TabIndex = 39;
            this.cmbFeedhopperDeliveryplantId.ValueMember = "";
            this.cmbFeedhopperDeliveryplantId.Validating += new System.ComponentModel.CancelEventHandler(this.cmbFeedHopperId_Validating);
            this.cmbFeedhopperDeliveryplantId.ValueChanged += new System.EventHandler(this.cmbFeedHopperId_ValueChanged);
            // 
            // cmbFeedHopperId
            // 
            this.cmbFeedHopperId.AccessibleRole = System.Windows.Forms.AccessibleRole.PageTabList;
            this.cmbFeedHopperId.BackColor = System.Drawing.SystemColors.Window;
            this.cmbFeedHopperId.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            this.cmbFeedHopperId.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            cmbFeedHopperId_Layout_0.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage " +
                "/><AllowEdit>False</AllowEdit><ColumnHeaders>False</ColumnHeaders><ExpandableGro" +
                "ups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSel" +
                "ection>Highlight</HideSelection><ScrollBars>Vertical</ScrollBars></GridEXLayoutD" +
                "ata>";
            this.cmbFeedHopperId.DesignTimeLayout = cmbFeedHopperId_Layout_0;
            this.cmbFeedHopperId.DisplayMember = "";
            this.cmbFeedHopperId.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbFeedHopperId.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Top;
            this.cmbFeedHopperId.Location = new System.Drawing.Point(176, 0);
            this.cmbFeedHopperId.Name = "cmbFeedHopperId";
            this.cmbFeedHopperId.Size = new System.Drawing.Size(120, 20);
            this.cmbFeedHopperId.TabIndex = 38;
            this.cmbFeedHopperId.ValueMember = "";
            this.cmbFeedHopperId.Validating += new System.ComponentModel.CancelEventHandler(this.cmbFeedHopperId_Validating);
            this.cmbFeedHopperId.ValueChanged += new System.EventHandler(this.cmbFeedHopperId_ValueChanged);
            // 
            // pnlSectionSilo
            // 
            this.pnlSectionSilo.Controls.Add(this.cmbSectionSiloId);
            this.pnlSectionSilo.Controls.Add(this.lblSectionSiloId);
            this.pnlSectionSilo.Controls.Add(this.chbFeedhopperRunning);
            this.pnlSectionSilo.Location = new System.Drawing.Point(352, 112);
            this.pnlSectionSilo.Name = "pnlSectionSilo";
            this.pnlSectionSilo.Size = new System.Drawing.Size(296, 48);
            this.pnlSectionSilo.TabIndex = 1;
            // 
            // cmbSectionSiloId
            // 
            this.cmbSectionSiloId.BackColor = System.Drawing.SystemColors.Window;
            this.cmbSectionSiloId.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            this.cmbSectionSiloId.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            cmbSectionSiloId_Layout_0.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage " +
                "/><AllowEdit>False</AllowEdit><ColumnHeaders>False</ColumnHeaders><ExpandableGro" +
                "ups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSel" +
                "ection>Highlight</HideSelection><ScrollBars>Vertical</ScrollBars></GridEXLayoutD" +
                "ata>";
            this.cmbSectionSiloId.DesignTimeLayout = cmbSectionSiloId_Layout_0;
            this.cmbSectionSiloId.DisplayMember = "";
            this.cmbSectionSiloId.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbSectionSiloId.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Top;
            this.cmbSectionSiloId.Location = new System.Drawing.Point(176, 0);
            this.cmbSectionSiloId.Name = "cmbSectionSiloId";
            this.cmbSectionSiloId.Size = new System.Drawing.Size(120, 20);
            this.cmbSectionSiloId.TabIndex = 40;
            this.cmbSectionSiloId.ValueMember = "";
            this.cmbSectionSiloId.Validating += new System.ComponentModel.CancelEventHandler(this.cmbFeedHopperId_Validating);
            this.cmbSectionSiloId.ValueChanged += new System.EventHandler(this.cmbFeedHopperId_ValueChanged);
            // 
            // lblSectionSiloId
            // 
            this.lblSectionSiloId.AutoSize = true;
            this.lblSectionSiloId.ForeColor = System.Drawing.Color.Black;
            this.lblSectionSiloId.Location = new System.Drawing.Point(0, 8);
            this.lblSectionSiloId.Name = "lblSectionSiloId";
            this.lblSectionSiloId.Size = new System.Drawing.Size(74, 16);
            this.lblSectionSiloId.TabIndex = 39;
            this.lblSectionSiloId.Text = "Section silo id";
            // 
            // chbFeedhopperRunning
            // 
            this.chbFeedhopperRunning.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chbFeedhopperRunning.ForeColor = System.Drawing.Color.Black;
            this.chbFeedhopperRunning.Location = new System.Drawing.Point(0, 24);
            this.chbFeedhopperRunning.Name = "chbFeedhopperRunning";
            this.chbFeedhopperRunning.Size = new System.Drawing.Size(224, 24);
            this.chbFeedhopperRunning.TabIndex = 36;
            this.chbFeedhopperRunning.Text = "Feedhopper running";
            this.chbFeedhopperRunning.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chbFeedHopperActivate_MouseUp);
            this.chbFeedhopperRunning.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chbFeedHopperActivate_KeyUp);
            // 
            // pnlSection
            // 
            this.pnlSection.Controls.Add(this.cmbDirection);
            this.pnlSection.Controls.Add(this.cmbSectionId);
            this.pnlSection.Controls.Add(this.chbFullBackwards);
            this.pnlSection.Controls.Add(this.chbForward);
            this.pnlSection.Controls.Add(this.lblDirection);
            this.pnlSection.Controls.Add(this.lblSectionId);
            this.pnlSection.Location = new System.Drawing.Point(352, 16);
            this.pnlSection.Name = "pnlSection";
            this.pnlSection.Size = new System.Drawing.Size(296, 96);
            this.pnlSection.TabIndex = 0;
            // 
            // cmbDirection
            // 
            this.cmbDirection.BackColor = System.Drawing.SystemColors.Window;
            this.cmbDirection.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            this.cmbDirection.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            cmbDirection_Layout_0.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage " +
                "/><AllowEdit>False</AllowEdit><ColumnHeaders>False</ColumnHeaders><ExpandableGro" +
                "ups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSel" +
                "ection>Highlight</HideSelection><ScrollBars>Vertical</ScrollBars></GridEXLayoutD" +
                "ata>";
            this.cmbDirection.DesignTimeLayout = cmbDirection_Layout_0;
            this.cmbDirection.DisplayMember = "";
            this.cmbDirection.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbDirection.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Top;
            this.cmbDirection.Location = new System.Drawing.Point(176, 24);
            this.cmbDirection.Name = "cmbDirection";
            this.cmbDirection.Size = new System.Drawing.Size(120, 20);
            this.cmbDirection.TabIndex = 41;
            this.cmbDirection.ValueMember = "";
            this.cmbDirection.Validating += new System.ComponentModel.CancelEventHandler(this.cmbFeedHopperId_Validating);
            this.cmbDirection.ValueChanged += new System.EventHandler(this.cmbFeedHopperId_ValueChanged);
            // 
            // cmbSectionId
            // 
            this.cmbSectionId.BackColor = System.Drawing.SystemColors.Window;
            this.cmbSectionId.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            this.cmbSectionId.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            cmbSectionId_Layout_0.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage " +
                "/><AllowEdit>False</AllowEdit><ColumnHeaders>False</ColumnHeaders><ExpandableGro" +
                "ups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSel" +
                "ection>Highlight</HideSelection><ScrollBars>Vertical</ScrollBars></GridEXLayoutD" +
                "ata>";
            this.cmbSectionId.DesignTimeLayout = cmbSectionId_Layout_0;
            this.cmbSectionId.DisplayMember = "";
            this.cmbSectionId.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbSectionId.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Top;
            this.cmbSectionId.Location = new System.Drawing.Point(176, 0);
            this.cmbSectionId.Name = "cmbSectionId";
            this.cmbSectionId.Size = new System.Drawing.Size(120, 20);
            this.cmbSectionId.TabIndex = 40;
            this.cmbSectionId.ValueMember = "";
            this.cmbSectionId.Validating += new System.ComponentModel.CancelEventHandler(this.cmbFeedHopperId_Validating);
            this.cmbSectionId.ValueChanged += new System.EventHandler(this.cmbFeedHopperId_ValueChanged);
            // 
            // chbFullBackwards
            // 
            this.chbFullBackwards.AutoCheck = false;
            this.chbFullBackwards.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chbFullBackwards.ForeColor = System.Drawing.Color.Black;
            this.chbFullBackwards.Location = new System.Drawing.Point(0, 48);
            this.chbFullBackwards.Name = "chbFullBackwards";
            this.chbFullBackwards.Size = new System.Drawing.Size(224, 24);
            this.chbFullBackwards.TabIndex = 35;
            this.chbFullBackwards.Text = "Full, backwards";
            // 
            // chbForward
            // 
            this.chbForward.AutoCheck = false;
            this.chbForward.Enabled = false;
            this.chbForward.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chbForward.ForeColor = System.Drawing.Color.Black;
            this.chbForward.Location = new System.Drawing.Point(0, 72);
            this.chbForward.Name = "chbForward";
            this.chbForward.Size = new System.Drawing.Size(224, 24);
            this.chbForward.TabIndex = 36;
            this.chbForward.Text = "Full, forwards";
            // 
            // lblDirection
            // 
            this.lblDirection.AutoSize = true;
            this.lblDirection.ForeColor = System.Drawing.Color.Black;
            this.lblDirection.Location = new System.Drawing.Point(0, 32);
            this.lblDirection.Name = "lblDirection";
            this.lblDirection.Size = new System.Drawing.Size(49, 16);
            this.lblDirection.TabIndex = 37;
            this.lblDirection.Text = "Direction";
            // 
            // lblSectionId
            // 
            this.lblSectionId.AutoSize = true;
            this.lblSectionId.ForeColor = System.Drawing.Color.Black;
            this.lblSectionId.Location = new System.Drawing.Point(0, 8);
            this.lblSectionId.Name = "lblSectionId";
            this.lblSectionId.Size = new System.Drawing.Size(54, 16);
            this.lblSectionId.TabIndex = 38;
            this.lblSectionId.Text = "Section id";
            // 
            // gbDriveUnit
            // 
            this.gbDriveUnit.Controls.Add(this.pnlDeliveryplantGrid);
            this.gbDriveUnit.Controls.Add(this.pnlMixSilo);
            this.gbDriveUnit.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbDriveUnit.Location = new System.Drawing.Point(0, 984);
            this.gbDriveUnit.Name = "gbDriveUnit";
            this.gbDriveUnit.Size = new System.Drawing.Size(1004, 144);
            this.gbDriveUnit.TabIndex = 6;
            this.gbDriveUnit.TabStop = false;
            // 
            // pnlDeliveryplantGrid
            // 
            this.pnlDeliveryplantGrid.Controls.Add(this.grid1);
            this.pnlDeliveryplantGrid.Location = new System.Drawing.Point(16, 16);
            this.pnlDeliveryplantGrid.Name = "pnlDeliveryplantGrid";
            this.pnlDeliveryplantGrid.Size = new System.Drawing.Size(672, 120);
            this.pnlDeliveryplantGrid.TabIndex = 0;
            // 
            // grid1
            // 
            this.grid1._AllowColumnnOrder = true;
            this.grid1._AllowColumnnSort = true;
            this.grid1._AllowColumnResize = true;
            this.grid1._InsertRowVisible = false;
            this.grid1._MayDeleteRow = true;
            this.grid1._RowHeight = 16;
            this.grid1._SetGridBackColor = System.Drawing.SystemColors.Window;
            this.grid1._SetGridFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.grid1._SetGridForeColor = System.Drawing.SystemColors.ControlText;
            this.grid1._SetGridHeight = 120;
            this.grid1._SetGridLeft = 0;
            this.grid1._SetGridReadOnly = false;
            this.grid1._SetGridTop = 0;
            this.grid1._SetGridVisible = true;
            this.grid1._SetGridWidth = 672;
            this.grid1._SetGridWordWrap = true;
            this.grid1._SetRowMaxHeight = -1;
            this.grid1._SetRowMinHeight = 0;
            this.grid1._ShowColumnRowGroupBox = false;
            this.grid1._ShowContextmenu = true;
            this.grid1._ShowLogControls = false;
            this.grid1.BackColor = System.Drawing.SystemColors.ControlLight;
            this.grid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid1.Location = new System.Drawing.Point(0, 0);
            this.grid1.Name = "grid1";
            this.grid1.ScroolGridToLeftWhenLostFocus = false;
            this.grid1.Size = new System.Drawing.Size(672, 120);
            this.grid1.TabIndex = 2;
            this.grid1.Tag = "";
            // 
            // pnlMixSilo
            // 
            this.pnlMixSilo.Controls.Add(this.cmbDeliveryPlantId);
            this.pnlMixSilo.Controls.Add(this.cmbMixSiloId);
            this.pnlMixSilo.Controls.Add(this.chbRetunOutletClosed);
            this.pnlMixSilo.Controls.Add(this.chbRetunOutletOpen);
            this.pnlMixSilo.Controls.Add(this.chbOpenReturnOutlet);
            this.pnlMixSilo.Controls.Add(this.lblDeliveryPlantId);
            this.pnlMixSilo.Controls.Add(this.lblMixSiloStartId);
            this.pnlMixSilo.Location = new System.Drawing.Point(696, 16);
            this.pnlMixSilo.Name = "pnlMixSilo";
            this.pnlMixSilo.Size = new System.Drawing.Size(296, 120);
            this.pnlMixSilo.TabIndex = 26;
            // 
            // cmbDeliveryPlantId
            // 
            this.cmbDeliveryPlantId.BackColor = System.Drawing.SystemColors.Window;
            this.cmbDeliveryPlantId.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            this.cmbDeliveryPlantId.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            cmbDeliveryPlantId_Layout_0.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage " +
                "/><AllowEdit>False</AllowEdit><ColumnHeaders>False</ColumnHeaders><ExpandableGro" +
                "ups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSel" +
                "ection>Highlight</HideSelection><ScrollBars>Vertical</ScrollBars></GridEXLayoutD" +
                "ata>";
            this.cmbDeliveryPlantId.DesignTimeLayout = cmbDeliveryPlantId_Layout_0;
            this.cmbDeliveryPlantId.DisplayMember = "";
            this.cmbDeliveryPlantId.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbDeliveryPlantId.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Top;
            this.cmbDeliveryPlantId.Location = new System.Drawing.Point(176, 24);
            this.cmbDeliveryPlantId.Name = "cmbDeliveryPlantId";
            this.cmbDeliveryPlantId.Size = new System.Drawing.Size(120, 20);
            this.cmbDeliveryPlantId.TabIndex = 35;
            this.cmbDeliveryPlantId.ValueMember = "";
            this.cmbDeliveryPlantId.Validating += new System.ComponentModel.CancelEventHandler(this.cmbFeedHopperId_Validating);
            this.cmbDeliveryPlantId.ValueChanged += new System.EventHandler(this.cmbFeedHopperId_ValueChanged);
            // 
            // cmbMixSiloId
            // 
            this.cmbMixSiloId.BackColor = System.Drawing.SystemColors.Window;
            this.cmbMixSiloId.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            this.cmbMixSiloId.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            cmbMixSiloId_Layout_0.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage " +
                "/><AllowEdit>False</AllowEdit><ColumnHeaders>False</ColumnHeaders><ExpandableGro" +
                "ups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSel" +
                "ection>Highlight</HideSelection><ScrollBars>Vertical</ScrollBars></GridEXLayoutD" +
                "ata>";
            this.cmbMixSiloId.DesignTimeLayout = cmbMixSiloId_Layout_0;
            this.cmbMixSiloId.DisplayMember = "";
            this.cmbMixSiloId.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbMixSiloId.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Top;
            this.cmbMixSiloId.Location = new System.Drawing.Point(176, 0);
            this.cmbMixSiloId.Name = "cmbMixSiloId";
            this.cmbMixSiloId.Size = new System.Drawing.Size(120, 20);
            this.cmbMixSiloId.TabIndex = 34;
            this.cmbMixSiloId.ValueMember = "";
            this.cmbMixSiloId.Validating += new System.ComponentModel.CancelEventHandler(this.cmbFeedHopperId_Validating);
            this.cmbMixSiloId.ValueChanged += new System.EventHandler(this.cmbFeedHopperId_ValueChanged);
            // 
            // chbRetunOutletClosed
            // 
            this.chbRetunOutletClosed.AutoCheck = false;
            this.chbRetunOutletClosed.Enabled = false;
            this.chbRetunOutletClosed.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chbRetunOutletClosed.ForeColor = System.Drawing.Color.Black;
            this.chbRetunOutletClosed.Location = new System.Drawing.Point(0, 96);
            this.chbRetunOutletClosed.Name = "chbRetunOutletClosed";
            this.chbRetunOutletClosed.Size = new System.Drawing.Size(288, 24);
            this.chbRetunOutletClosed.TabIndex = 32;
            this.chbRetunOutletClosed.Text = "Return outlet closed";
            // 
            // chbRetunOutletOpen
            // 
            this.chbRetunOutletOpen.AutoCheck = false;
            this.chbRetunOutletOpen.Enabled = false;
            this.chbRetunOutletOpen.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chbRetunOutletOpen.ForeColor = System.Drawing.Color.Black;
            this.chbRetunOutletOpen.Location = new System.Drawing.Point(0, 72);
            this.chbRetunOutletOpen.Name = "chbRetunOutletOpen";
            this.chbRetunOutletOpen.Size = new System.Drawing.Size(288, 24);
            this.chbRetunOutletOpen.TabIndex = 31;
            this.chbRetunOutletOpen.Text = "Return outlet open";
            // 
            // chbOpenReturnOutlet
            // 
            this.chbOpenReturnOutlet.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chbOpenReturnOutlet.ForeColor = System.Drawing.Color.Black;
            this.chbOpenReturnOutlet.Location = new System.Drawing.Point(0, 48);
            this.chbOpenReturnOutlet.Name = "chbOpenReturnOutlet";
            this.chbOpenReturnOutlet.Size = new System.Drawing.Size(288, 24);
            this.chbOpenReturnOutlet.TabIndex = 30;
            this.chbOpenReturnOutlet.Text = "Open return outlet";
            this.chbOpenReturnOutlet.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chbFeedHopperActivate_MouseUp);
            this.chbOpenReturnOutlet.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chbFeedHopperActivate_KeyUp);
            // 
            // lblDeliveryPlantId
            // 
            this.lblDeliveryPlantId.AutoSize = true;
            this.lblDeliveryPlantId.ForeColor = System.Drawing.Color.Black;
            this.lblDeliveryPlantId.Location = new System.Drawing.Point(0, 32);
            this.lblDeliveryPlantId.Name = "lblDeliveryPlantId";
            this.lblDeliveryPlantId.Size = new System.Drawing.Size(82, 16);
            this.lblDeliveryPlantId.TabIndex = 29;
            this.lblDeliveryPlantId.Text = "Deliveryplant id";
            // 
            // lblMixSiloStartId
            // 
            this.lblMixSiloStartId.AutoSize = true;
            this.lblMixSiloStartId.ForeColor = System.Drawing.Color.Black;
            this.lblMixSiloStartId.Location = new System.Drawing.Point(0, 8);
            this.lblMixSiloStartId.Name = "lblMixSiloStartId";
            this.lblMixSiloStartId.Size = new System.Drawing.Size(54, 16);
            this.lblMixSiloStartId.TabIndex = 26;
            this.lblMixSiloStartId.Text = "Mix silo id";
            // 
            // gbMill
            // 
            this.gbMill.Controls.Add(this.chbScaleOutletOpen);
            this.gbMill.Controls.Add(this.lblMixsiloId);
            this.gbMill.Controls.Add(this.txtMixsiloId);
            this.gbMill.Controls.Add(this.chbStartingDeliveryPassage);
            this.gbMill.Controls.Add(this.chbDeliveryPassageActive);
            this.gbMill.Controls.Add(this.lblAugerId);
            this.gbMill.Controls.Add(this.txtAugerId);
            this.gbMill.Controls.Add(this.chbAugerActive);
            this.gbMill.Controls.Add(this.chbRelayHardAlarmNOMill);
            this.gbMill.Controls.Add(this.lblOutletId);
            this.gbMill.Controls.Add(this.txtOutletId);
            this.gbMill.Controls.Add(this.chbOutletOpenIn);
            this.gbMill.Controls.Add(this.chbOutletClosedIn);
            this.gbMill.Controls.Add(this.chbOutletOpen);
            this.gbMill.Controls.Add(this.chbScaleOutletClosedIn);
            this.gbMill.Controls.Add(this.chbScaleOutletOpenIn);
            this.gbMill.Controls.Add(this.chbRelaySoftAlarmNOMill);
            this.gbMill.Controls.Add(this.chbRelayHardAlarmNCMill);
            this.gbMill.Controls.Add(this.chbRelaySoftAlarmNCMill);
            this.gbMill.Controls.Add(this.chbIntakeValveOverMixingTankOpenedMill);
            this.gbMill.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbMill.Location = new System.Drawing.Point(0, 720);
            this.gbMill.Name = "gbMill";
            this.gbMill.Size = new System.Drawing.Size(1004, 264);
            this.gbMill.TabIndex = 5;
            this.gbMill.TabStop = false;
            // 
            // chbScaleOutletOpen
            // 
            this.chbScaleOutletOpen.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chbScaleOutletOpen.ForeColor = System.Drawing.Color.Black;
            this.chbScaleOutletOpen.Location = new System.Drawing.Point(16, 136);
            this.chbScaleOutletOpen.Name = "chbScaleOutletOpen";
            this.chbScaleOutletOpen.Size = new System.Drawing.Size(248, 24);
            this.chbScaleOutletOpen.TabIndex = 14;
            this.chbScaleOutletOpen.Text = "Scale outlet open";
            this.chbScaleOutletOpen.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chbCoFunc_MouseUp);
            this.chbScaleOutletOpen.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chbCoFunc_KeyUp);
            // 
            // lblMixsiloId
            // 
            this.lblMixsiloId.AutoSize = true;
            this.lblMixsiloId.ForeColor = System.Drawing.Color.Black;
            this.lblMixsiloId.Location = new System.Drawing.Point(424, 234);
            this.lblMixsiloId.Name = "lblMixsiloId";
            this.lblMixsiloId.Size = new System.Drawing.Size(51, 16);
            this.lblMixsiloId.TabIndex = 40;
            this.lblMixsiloId.Text = "Mixsilo id";
            // 
            // txtMixsiloId
            // 
            this.txtMixsiloId.Location = new System.Drawing.Point(522, 232);
            this.txtMixsiloId.MaxLength = 3;
            this.txtMixsiloId.Name = "txtMixsiloId";
            this.txtMixsiloId.Size = new System.Drawing.Size(120, 20);
            this.txtMixsiloId.TabIndex = 25;
            this.txtMixsiloId.Text = "";
            this.txtMixsiloId.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMixsiloId.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAgitationSpeedAnalog_KeyPress);
            this.txtMixsiloId.Validating += new System.ComponentModel.CancelEventHandler(this.txtAgitationSpeedAnalog_Validating);
            this.txtMixsiloId.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtAgitationSpeedAnalog_KeyUp);
            this.txtMixsiloId.TextChanged += new System.EventHandler(this.txtAgitationSpeedAnalog_TextChanged);
            // 
            // chbStartingDeliveryPassage
            // 
            this.chbStartingDeliveryPassage.Enabled = false;
            this.chbStartingDeliveryPassage.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chbStartingDeliveryPassage.ForeColor = System.Drawing.Color.Black;
            this.chbStartingDeliveryPassage.Location = new System.Drawing.Point(424, 183);
            this.chbStartingDeliveryPassage.Name = "chbStartingDeliveryPassage";
            this.chbStartingDeliveryPassage.Size = new System.Drawing.Size(248, 24);
            this.chbStartingDeliveryPassage.TabIndex = 23;
            this.chbStartingDeliveryPassage.Text = "Starting delivery passage";
            this.chbStartingDeliveryPassage.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chbCoFunc_MouseUp);
            this.chbStartingDeliveryPassage.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chbCoFunc_KeyUp);
            // 
            // chbDeliveryPassageActive
            // 
            this.chbDeliveryPassageActive.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chbDeliveryPassageActive.ForeColor = System.Drawing.Color.Black;
            this.chbDeliveryPassageActive.Location = new System.Drawing.Point(424, 208);
            this.chbDeliveryPassageActive.Name = "chbDeliveryPassageActive";
            this.chbDeliveryPassageActive.Size = new System.Drawing.Size(248, 24);
            this.chbDeliveryPassageActive.TabIndex = 24;
            this.chbDeliveryPassageActive.Text = "Delivery passage active";
            this.chbDeliveryPassageActive.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chbCoFunc_MouseUp);
            this.chbDeliveryPassageActive.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chbCoFunc_KeyUp);
            // 
            // lblAugerId
            // 
            this.lblAugerId.AutoSize = true;
            this.lblAugerId.ForeColor = System.Drawing.Color.Black;
            this.lblAugerId.Location = new System.Drawing.Point(424, 155);
            this.lblAugerId.Name = "lblAugerId";
            this.lblAugerId.Size = new System.Drawing.Size(46, 16);
            this.lblAugerId.TabIndex = 36;
            this.lblAugerId.Text = "Auger id";
            // 
            // txtAugerId
            // 
            this.txtAugerId.Location = new System.Drawing.Point(522, 152);
            this.txtAugerId.MaxLength = 3;
            this.txtAugerId.Name = "txtAugerId";
            this.txtAugerId.Size = new System.Drawing.Size(120, 20);
            this.txtAugerId.TabIndex = 22;
            this.txtAugerId.Text = "";
            this.txtAugerId.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAugerId.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAgitationSpeedAnalog_KeyPress);
            this.txtAugerId.Validating += new System.ComponentModel.CancelEventHandler(this.txtAgitationSpeedAnalog_Validating);
            this.txtAugerId.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtAgitationSpeedAnalog_KeyUp);
            this.txtAugerId.TextChanged += new System.EventHandler(this.txtAgitationSpeedAnalog_TextChanged);
            // 
            // chbAugerActive
            // 
            this.chbAugerActive.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chbAugerActive.ForeColor = System.Drawing.Color.Black;
            this.chbAugerActive.Location = new System.Drawing.Point(424, 128);
            this.chbAugerActive.Name = "chbAugerActive";
            this.chbAugerActive.Size = new System.Drawing.Size(248, 24);
            this.chbAugerActive.TabIndex = 21;
            this.chbAugerActive.Text = "Auger active";
            this.chbAugerActive.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chbCoFunc_MouseUp);
            this.chbAugerActive.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chbCoFunc_KeyUp);
            // 
            // chbRelayHardAlarmNOMill
            // 
            this.chbRelayHardAlarmNOMill.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chbRelayHardAlarmNOMill.ForeColor = System.Drawing.Color.Black;
            this.chbRelayHardAlarmNOMill.Location = new System.Drawing.Point(16, 112);
            this.chbRelayHardAlarmNOMill.Name = "chbRelayHardAlarmNOMill";
            this.chbRelayHardAlarmNOMill.Size = new System.Drawing.Size(248, 24);
            this.chbRelayHardAlarmNOMill.TabIndex = 13;
            this.chbRelayHardAlarmNOMill.Text = "Relay hard alarm active (NO)";
            this.chbRelayHardAlarmNOMill.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chbCoFunc_MouseUp);
            this.chbRelayHardAlarmNOMill.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chbCoFunc_KeyUp);
            // 
            // lblOutletId
            // 
            this.lblOutletId.AutoSize = true;
            this.lblOutletId.ForeColor = System.Drawing.Color.Black;
            this.lblOutletId.Location = new System.Drawing.Point(424, 91);
            this.lblOutletId.Name = "lblOutletId";
            this.lblOutletId.Size = new System.Drawing.Size(46, 16);
            this.lblOutletId.TabIndex = 32;
            this.lblOutletId.Text = "Outlet id";
            // 
            // txtOutletId
            // 
            this.txtOutletId.Location = new System.Drawing.Point(522, 91);
            this.txtOutletId.MaxLength = 3;
            this.txtOutletId.Name = "txtOutletId";
            this.txtOutletId.Size = new System.Drawing.Size(120, 20);
            this.txtOutletId.TabIndex = 20;
            this.txtOutletId.Text = "";
            this.txtOutletId.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtOutletId.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAgitationSpeedAnalog_KeyPress);
            this.txtOutletId.Validating += new System.ComponentModel.CancelEventHandler(this.txtAgitationSpeedAnalog_Validating);
            this.txtOutletId.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtAgitationSpeedAnalog_KeyUp);
            this.txtOutletId.TextChanged += new System.EventHandler(this.txtAgitationSpeedAnalog_TextChanged);
            // 
            // chbOutletOpenIn
            // 
            this.chbOutletOpenIn.Enabled = false;
            this.chbOutletOpenIn.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chbOutletOpenIn.ForeColor = System.Drawing.Color.Black;
            this.chbOutletOpenIn.Location = new System.Drawing.Point(424, 40);
            this.chbOutletOpenIn.Name = "chbOutletOpenIn";
            this.chbOutletOpenIn.Size = new System.Drawing.Size(248, 24);
            this.chbOutletOpenIn.TabIndex = 18;
            this.chbOutletOpenIn.Text = "Outlet open in";
            this.chbOutletOpenIn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chbCoFunc_MouseUp);
            this.chbOutletOpenIn.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chbCoFunc_KeyUp);
            // 
            // chbOutletClosedIn
            // 
            this.chbOutletClosedIn.Enabled = false;
            this.chbOutletClosedIn.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chbOutletClosedIn.ForeColor = System.Drawing.Color.Black;
            this.chbOutletClosedIn.Location = new System.Drawing.Point(424, 64);
            this.chbOutletClosedIn.Name = "chbOutletClosedIn";
            this.chbOutletClosedIn.Size = new System.Drawing.Size(248, 24);
            this.chbOutletClosedIn.TabIndex = 19;
            this.chbOutletClosedIn.Text = "Outlet closed in";
            this.chbOutletClosedIn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chbCoFunc_MouseUp);
            this.chbOutletClosedIn.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chbCoFunc_KeyUp);
            // 
            // chbOutletOpen
            // 
            this.chbOutletOpen.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chbOutletOpen.ForeColor = System.Drawing.Color.Black;
            this.chbOutletOpen.Location = new System.Drawing.Point(424, 16);
            this.chbOutletOpen.Name = "chbOutletOpen";
            this.chbOutletOpen.Size = new System.Drawing.Size(248, 24);
            this.chbOutletOpen.TabIndex = 17;
            this.chbOutletOpen.Text = "Outlet open";
            this.chbOutletOpen.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chbCoFunc_MouseUp);
            this.chbOutletOpen.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chbCoFunc_KeyUp);
            // 
            // chbScaleOutletClosedIn
            // 
            this.chbScaleOutletClosedIn.Enabled = false;
            this.chbScaleOutletClosedIn.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chbScaleOutletClosedIn.ForeColor = System.Drawing.Color.Black;
            this.chbScaleOutletClosedIn.Location = new System.Drawing.Point(16, 184);
            this.chbScaleOutletClosedIn.Name = "chbScaleOutletClosedIn";
            this.chbScaleOutletClosedIn.Size = new System.Drawing.Size(248, 24);
            this.chbScaleOutletClosedIn.TabIndex = 16;
            this.chbScaleOutletClosedIn.Text = "Scale outlet closed in";
            this.chbScaleOutletClosedIn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chbCoFunc_MouseUp);
            this.chbScaleOutletClosedIn.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chbCoFunc_KeyUp);
            // 
            // chbScaleOutletOpenIn
            // 
            this.chbScaleOutletOpenIn.Enabled = false;
            this.chbScaleOutletOpenIn.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chbScaleOutletOpenIn.ForeColor = System.Drawing.Color.Black;
            this.chbScaleOutletOpenIn.Location = new System.Drawing.Point(16, 160);
            this.chbScaleOutletOpenIn.Name = "chbScaleOutletOpenIn";
            this.chbScaleOutletOpenIn.Size = new System.Drawing.Size(248, 24);
            this.chbScaleOutletOpenIn.TabIndex = 15;
            this.chbScaleOutletOpenIn.Text = "Scale outlet open in";
            this.chbScaleOutletOpenIn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chbCoFunc_MouseUp);
            this.chbScaleOutletOpenIn.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chbCoFunc_KeyUp);
            // 
            // chbRelaySoftAlarmNOMill
            // 
            this.chbRelaySoftAlarmNOMill.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chbRelaySoftAlarmNOMill.ForeColor = System.Drawing.Color.Black;
            this.chbRelaySoftAlarmNOMill.Location = new System.Drawing.Point(16, 88);
            this.chbRelaySoftAlarmNOMill.Name = "chbRelaySoftAlarmNOMill";
            this.chbRelaySoftAlarmNOMill.Size = new System.Drawing.Size(248, 24);
            this.chbRelaySoftAlarmNOMill.TabIndex = 12;
            this.chbRelaySoftAlarmNOMill.Text = "Relay soft alarm active (NO)";
            this.chbRelaySoftAlarmNOMill.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chbCoFunc_MouseUp);
            this.chbRelaySoftAlarmNOMill.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chbCoFunc_KeyUp);
            // 
            // chbRelayHardAlarmNCMill
            // 
            this.chbRelayHardAlarmNCMill.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chbRelayHardAlarmNCMill.ForeColor = System.Drawing.Color.Black;
            this.chbRelayHardAlarmNCMill.Location = new System.Drawing.Point(16, 64);
            this.chbRelayHardAlarmNCMill.Name = "chbRelayHardAlarmNCMill";
            this.chbRelayHardAlarmNCMill.Size = new System.Drawing.Size(248, 24);
            this.chbRelayHardAlarmNCMill.TabIndex = 11;
            this.chbRelayHardAlarmNCMill.Text = "Relay hard alarm active (NC)";
            this.chbRelayHardAlarmNCMill.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chbCoFunc_MouseUp);
            this.chbRelayHardAlarmNCMill.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chbCoFunc_KeyUp);
            // 
            // chbRelaySoftAlarmNCMill
            // 
            this.chbRelaySoftAlarmNCMill.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chbRelaySoftAlarmNCMill.ForeColor = System.Drawing.Color.Black;
            this.chbRelaySoftAlarmNCMill.Location = new System.Drawing.Point(16, 40);
            this.chbRelaySoftAlarmNCMill.Name = "chbRelaySoftAlarmNCMill";
            this.chbRelaySoftAlarmNCMill.Size = new System.Drawing.Size(248, 24);
            this.chbRelaySoftAlarmNCMill.TabIndex = 10;
            this.chbRelaySoftAlarmNCMill.Text = "Relay soft alarm active (NC)";
            this.chbRelaySoftAlarmNCMill.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chbCoFunc_MouseUp);
            this.chbRelaySoftAlarmNCMill.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chbCoFunc_KeyUp);
            // 
            // chbIntakeValveOverMixingTankOpenedMill
            // 
            this.chbIntakeValveOverMixingTankOpenedMill.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chbIntakeValveOverMixingTankOpenedMill.ForeColor = System.Drawing.Color.Black;
            this.chbIntakeValveOverMixingTankOpenedMill.Location = new System.Drawing.Point(16, 16);
            this.chbIntakeValveOverMixingTankOpenedMill.Name = "chbIntakeValveOverMixingTankOpenedMill";
            this.chbIntakeValveOverMixingTankOpenedMill.Size = new System.Drawing.Size(296, 24);
            this.chbIntakeValveOverMixingTankOpenedMill.TabIndex = 9;
            this.chbIntakeValveOverMixingTankOpenedMill.Text = "Intake valve overMixing tank opened";
            this.chbIntakeValveOverMixingTankOpenedMill.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chbCoFunc_MouseUp);
            this.chbIntakeValveOverMixingTankOpenedMill.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chbCoFunc_KeyUp);
            // 
            // gbLM
            // 
            this.gbLM.BackColor = System.Drawing.Color.WhiteSmoke;
            this.gbLM.Controls.Add(this.cbRemoteScale);
            this.gbLM.Controls.Add(this.lbl_lm_ComponentNo);
            this.gbLM.Controls.Add(this.lbllm_remoteScaleID);
            this.gbLM.Controls.Add(this.chbLm_valveOverRemoteTankOpened);
            this.gbLM.Controls.Add(this.chbLm_transferPumpRunning);
            this.gbLM.Controls.Add(this.chbLm_componentIntakeInOperation);
            this.gbLM.Controls.Add(this.chbLm_tankRinseValveOpened);
            this.gbLM.Controls.Add(this.chbLm_scaleRinseValveOpened);
            this.gbLM.Controls.Add(this.chbLm_scaleDrainValveOpened);
            this.gbLM.Controls.Add(this.cb_lm_ComponentNo);
            this.gbLM.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbLM.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gbLM.Location = new System.Drawing.Point(0, 568);
            this.gbLM.Name = "gbLM";
            this.gbLM.Size = new System.Drawing.Size(1004, 152);
            this.gbLM.TabIndex = 4;
            this.gbLM.TabStop = false;
            // 
            // cbRemoteScale
            // 
            this.cbRemoteScale.BackColor = System.Drawing.SystemColors.Window;
            this.cbRemoteScale.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            this.cbRemoteScale.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            cbRemoteScale_Layout_0.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage " +
                "/><GridLineColor>ControlText</GridLineColor><GridLineStyle>Solid</GridLineStyle>" +
                "<AllowColumnDrag>False</AllowColumnDrag><AllowEdit>False</AllowEdit><ExpandableG" +
                "roups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideS" +
                "election>Highlight</HideSelection><ScrollBars>Vertical</ScrollBars></GridEXLayou" +
                "tData>";
            this.cbRemoteScale.DesignTimeLayout = cbRemoteScale_Layout_0;
            this.cbRemoteScale.DisplayMember = "";
            this.cbRemoteScale.Enabled = false;
            this.cbRemoteScale.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cbRemoteScale.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Top;
            this.cbRemoteScale.Location = new System.Drawing.Point(616, 16);
            this.cbRemoteScale.Name = "cbRemoteScale";
            this.cbRemoteScale.Size = new System.Drawing.Size(120, 20);
            this.cbRemoteScale.TabIndex = 4;
            this.cbRemoteScale.ValueMember = "";
            this.cbRemoteScale.TextChanged += new System.EventHandler(this.cbValveSensorAct_TextChanged);
            // 
            // lbl_lm_ComponentNo
            // 
            this.lbl_lm_ComponentNo.AutoSize = true;
            this.lbl_lm_ComponentNo.ForeColor = System.Drawing.Color.Black;
            this.lbl_lm_ComponentNo.Location = new System.Drawing.Point(424, 95);
            this.lbl_lm_ComponentNo.Name = "lbl_lm_ComponentNo";
            this.lbl_lm_ComponentNo.Size = new System.Drawing.Size(81, 16);
            this.lbl_lm_ComponentNo.TabIndex = 24;
            this.lbl_lm_ComponentNo.Text = "Component no.";
            // 
            // lbllm_remoteScaleID
            // 
            this.lbllm_remoteScaleID.AutoSize = true;
            this.lbllm_remoteScaleID.ForeColor = System.Drawing.Color.Black;
            this.lbllm_remoteScaleID.Location = new System.Drawing.Point(424, 16);
            this.lbllm_remoteScaleID.Name = "lbllm_remoteScaleID";
            this.lbllm_remoteScaleID.Size = new System.Drawing.Size(85, 16);
            this.lbllm_remoteScaleID.TabIndex = 22;
            this.lbllm_remoteScaleID.Text = "Remote scale id";
            // 
            // chbLm_valveOverRemoteTankOpened
            // 
            this.chbLm_valveOverRemoteTankOpened.BackColor = System.Drawing.Color.WhiteSmoke;
            this.chbLm_valveOverRemoteTankOpened.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chbLm_valveOverRemoteTankOpened.ForeColor = System.Drawing.Color.Black;
            this.chbLm_valveOverRemoteTankOpened.Location = new System.Drawing.Point(424, 40);
            this.chbLm_valveOverRemoteTankOpened.Name = "chbLm_valveOverRemoteTankOpened";
            this.chbLm_valveOverRemoteTankOpened.Size = new System.Drawing.Size(296, 24);
            this.chbLm_valveOverRemoteTankOpened.TabIndex = 5;
            this.chbLm_valveOverRemoteTankOpened.Text = "Valve over remote tank opened";
            this.chbLm_valveOverRemoteTankOpened.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chbCoFunc_MouseUp);
            this.chbLm_valveOverRemoteTankOpened.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chbCoFunc_KeyUp);
            // 
            // chbLm_transferPumpRunning
            // 
            this.chbLm_transferPumpRunning.BackColor = System.Drawing.Color.WhiteSmoke;
            this.chbLm_transferPumpRunning.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chbLm_transferPumpRunning.ForeColor = System.Drawing.Color.Black;
            this.chbLm_transferPumpRunning.Location = new System.Drawing.Point(16, 88);
            this.chbLm_transferPumpRunning.Name = "chbLm_transferPumpRunning";
            this.chbLm_transferPumpRunning.Size = new System.Drawing.Size(296, 24);
            this.chbLm_transferPumpRunning.TabIndex = 3;
            this.chbLm_transferPumpRunning.Text = "Transfer pump running";
            this.chbLm_transferPumpRunning.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chbCoFunc_MouseUp);
            this.chbLm_transferPumpRunning.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chbCoFunc_KeyUp);
            // 
            // chbLm_componentIntakeInOperation
            // 
            this.chbLm_componentIntakeInOperation.BackColor = System.Drawing.Color.WhiteSmoke;
            this.chbLm_componentIntakeInOperation.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chbLm_componentIntakeInOperation.ForeColor = System.Drawing.Color.Black;
            this.chbLm_componentIntakeInOperation.Location = new System.Drawing.Point(424, 119);
            this.chbLm_componentIntakeInOperation.Name = "chbLm_componentIntakeInOperation";
            this.chbLm_componentIntakeInOperation.Size = new System.Drawing.Size(296, 24);
            this.chbLm_componentIntakeInOperation.TabIndex = 7;
            this.chbLm_componentIntakeInOperation.Text = "Component intake in operation";
            this.chbLm_componentIntakeInOperation.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chbCoFunc_MouseUp);
            this.chbLm_componentIntakeInOperation.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chbCoFunc_KeyUp);
            // 
            // chbLm_tankRinseValveOpened
            // 
            this.chbLm_tankRinseValveOpened.BackColor = System.Drawing.Color.WhiteSmoke;
            this.chbLm_tankRinseValveOpened.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chbLm_tankRinseValveOpened.ForeColor = System.Drawing.Color.Black;
            this.chbLm_tankRinseValveOpened.Location = new System.Drawing.Point(16, 64);
            this.chbLm_tankRinseValveOpened.Name = "chbLm_tankRinseValveOpened";
            this.chbLm_tankRinseValveOpened.Size = new System.Drawing.Size(296, 24);
            this.chbLm_tankRinseValveOpened.TabIndex = 2;
            this.chbLm_tankRinseValveOpened.Text = "Tank rinse valve opened";
            this.chbLm_tankRinseValveOpened.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chbCoFunc_MouseUp);
            this.chbLm_tankRinseValveOpened.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chbCoFunc_KeyUp);
            // 
            // chbLm_scaleRinseValveOpened
            // 
            this.chbLm_scaleRinseValveOpened.BackColor = System.Drawing.Color.WhiteSmoke;
            this.chbLm_scaleRinseValveOpened.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chbLm_scaleRinseValveOpened.ForeColor = System.Drawing.Color.Black;
            this.chbLm_scaleRinseValveOpened.Location = new System.Drawing.Point(16, 40);
            this.chbLm_scaleRinseValveOpened.Name = "chbLm_scaleRinseValveOpened";
            this.chbLm_scaleRinseValveOpened.Size = new System.Drawing.Size(296, 24);
            this.chbLm_scaleRinseValveOpened.TabIndex = 1;
            this.chbLm_scaleRinseValveOpened.Text = "Scale rinse valve opened";
            this.chbLm_scaleRinseValveOpened.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chbCoFunc_MouseUp);
            this.chbLm_scaleRinseValveOpened.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chbCoFunc_KeyUp);
            // 
            // chbLm_scaleDrainValveOpened
            // 
            this.chbLm_scaleDrainValveOpened.BackColor = System.Drawing.Color.WhiteSmoke;
            this.chbLm_scaleDrainValveOpened.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chbLm_scaleDrainValveOpened.ForeColor = System.Drawing.Color.Black;
            this.chbLm_scaleDrainValveOpened.Location = new System.Drawing.Point(16, 16);
            this.chbLm_scaleDrainValveOpened.Name = "chbLm_scaleDrainValveOpened";
            this.chbLm_scaleDrainValveOpened.Size = new System.Drawing.Size(296, 24);
            this.chbLm_scaleDrainValveOpened.TabIndex = 0;
            this.chbLm_scaleDrainValveOpened.Text = "Scale drain valve opened";
            this.chbLm_scaleDrainValveOpened.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chbCoFunc_MouseUp);
            this.chbLm_scaleDrainValveOpened.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chbCoFunc_KeyUp);
            this.chbLm_scaleDrainValveOpened.CheckedChanged += new System.EventHandler(this.chbLm_scaleDrainValveOpened_CheckedChanged);
            // 
            // cb_lm_ComponentNo
            // 
            this.cb_lm_ComponentNo.BackColor = System.Drawing.SystemColors.Window;
            this.cb_lm_ComponentNo.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            this.cb_lm_ComponentNo.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            cb_lm_ComponentNo_Layout_0.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage " +
                "/><AllowEdit>False</AllowEdit><ColumnHeaders>False</ColumnHeaders><ExpandableGro" +
                "ups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSel" +
                "ection>Highlight</HideSelection><ScrollBars>Vertical</ScrollBars></GridEXLayoutD" +
                "ata>";
            this.cb_lm_ComponentNo.DesignTimeLayout = cb_lm_ComponentNo_Layout_0;
            this.cb_lm_ComponentNo.DisplayMember = "";
            this.cb_lm_ComponentNo.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cb_lm_ComponentNo.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Top;
            this.cb_lm_ComponentNo.Location = new System.Drawing.Point(616, 95);
            this.cb_lm_ComponentNo.Name = "cb_lm_ComponentNo";
            this.cb_lm_ComponentNo.Size = new System.Drawing.Size(120, 20);
            this.cb_lm_ComponentNo.TabIndex = 6;
            this.cb_lm_ComponentNo.ValueMember = "";
            // 
            // gbPipe
            // 
            this.gbPipe.BackColor = System.Drawing.Color.WhiteSmoke;
            this.gbPipe.Controls.Add(this.cbPipeCircuitNo);
            this.gbPipe.Controls.Add(this.chbIntakeValveOverMixingTankOpened);
            this.gbPipe.Controls.Add(this.chbRecirculationActiveValveOpened);
            this.gbPipe.Controls.Add(this.chbRelaySoftAlarmNO);
            this.gbPipe.Controls.Add(this.chbRelayHardAlarmNO);
            this.gbPipe.Controls.Add(this.chbRelayHardAlarmNC);
            this.gbPipe.Controls.Add(this.chbRelaySoftAlarmNC);
            this.gbPipe.Controls.Add(this.chbPumpDirectionBackward);
            this.gbPipe.Controls.Add(this.chbPumpDirectionForward);
            this.gbPipe.Controls.Add(this.chbValveUnderMixing);
            this.gbPipe.Controls.Add(this.chbFeedPumpByPass);
            this.gbPipe.Controls.Add(this.chbByPassValveOpened);
            this.gbPipe.Controls.Add(this.chbDecentralRecirculationValveMix1);
            this.gbPipe.Controls.Add(this.chbCentralRecirculationValveMix1);
            this.gbPipe.Controls.Add(this.chbDecentralFlowValveMix1);
            this.gbPipe.Controls.Add(this.chbCentralFlowValveMix1);
            this.gbPipe.Controls.Add(this.CHBrecirculationValveAboveMixingTankMix1Opened);
            this.gbPipe.Controls.Add(this.lblPipeCircuitNo);
            this.gbPipe.Controls.Add(this.chbLightIsOn);
            this.gbPipe.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbPipe.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gbPipe.Location = new System.Drawing.Point(0, 296);
            this.gbPipe.Name = "gbPipe";
            this.gbPipe.Size = new System.Drawing.Size(1004, 272);
            this.gbPipe.TabIndex = 3;
            this.gbPipe.TabStop = false;
            // 
            // cbPipeCircuitNo
            // 
            this.cbPipeCircuitNo.BackColor = System.Drawing.SystemColors.Window;
            this.cbPipeCircuitNo.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            this.cbPipeCircuitNo.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            cbPipeCircuitNo_Layout_0.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage " +
                "/><AllowEdit>False</AllowEdit><ColumnHeaders>False</ColumnHeaders><ExpandableGro" +
                "ups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSel" +
                "ection>Highlight</HideSelection><ScrollBars>Vertical</ScrollBars></GridEXLayoutD" +
                "ata>";
            this.cbPipeCircuitNo.DesignTimeLayout = cbPipeCircuitNo_Layout_0;
            this.cbPipeCircuitNo.DisplayMember = "";
            this.cbPipeCircuitNo.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cbPipeCircuitNo.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Top;
            this.cbPipeCircuitNo.Location = new System.Drawing.Point(192, 16);
            this.cbPipeCircuitNo.Name = "cbPipeCircuitNo";
            this.cbPipeCircuitNo.Size = new System.Drawing.Size(120, 20);
            this.cbPipeCircuitNo.TabIndex = 0;
            this.cbPipeCircuitNo.ValueMember = "";
            this.cbPipeCircuitNo.Validating += new System.ComponentModel.CancelEventHandler(this.numPenNo_Validating);
            this.cbPipeCircuitNo.ValueChanged += new System.EventHandler(this.numComponentNo_ValueChanged);
            // 
            // chbIntakeValveOverMixingTankOpened
            // 
            this.chbIntakeValveOverMixingTankOpened.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chbIntakeValveOverMixingTankOpened.ForeColor = System.Drawing.Color.Black;
            this.chbIntakeValveOverMixingTankOpened.Location = new System.Drawing.Point(16, 192);
            this.chbIntakeValveOverMixingTankOpened.Name = "chbIntakeValveOverMixingTankOpened";
            this.chbIntakeValveOverMixingTankOpened.Size = new System.Drawing.Size(296, 24);
            this.chbIntakeValveOverMixingTankOpened.TabIndex = 8;
            this.chbIntakeValveOverMixingTankOpened.Text = "Intake valve overMixing tank opened";
            this.chbIntakeValveOverMixingTankOpened.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chbCoFunc_MouseUp);
            this.chbIntakeValveOverMixingTankOpened.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chbCoFunc_KeyUp);
            // 
            // chbRecirculationActiveValveOpened
            // 
            this.chbRecirculationActiveValveOpened.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chbRecirculationActiveValveOpened.ForeColor = System.Drawing.Color.Black;
            this.chbRecirculationActiveValveOpened.Location = new System.Drawing.Point(16, 168);
            this.chbRecirculationActiveValveOpened.Name = "chbRecirculationActiveValveOpened";
            this.chbRecirculationActiveValveOpened.Size = new System.Drawing.Size(296, 24);
            this.chbRecirculationActiveValveOpened.TabIndex = 7;
            this.chbRecirculationActiveValveOpened.Text = "Recirculation active valve opened";
            this.chbRecirculationActiveValveOpened.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chbCoFunc_MouseUp);
            this.chbRecirculationActiveValveOpened.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chbCoFunc_KeyUp);
            // 
            // chbRelaySoftAlarmNO
            // 
            this.chbRelaySoftAlarmNO.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chbRelaySoftAlarmNO.ForeColor = System.Drawing.Color.Black;
            this.chbRelaySoftAlarmNO.Location = new System.Drawing.Point(424, 216);
            this.chbRelaySoftAlarmNO.Name = "chbRelaySoftAlarmNO";
            this.chbRelaySoftAlarmNO.Size = new System.Drawing.Size(248, 24);
            this.chbRelaySoftAlarmNO.TabIndex = 19;
            this.chbRelaySoftAlarmNO.Text = "Relay soft alarm active (NO)";
            this.chbRelaySoftAlarmNO.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chbCoFunc_MouseUp);
            this.chbRelaySoftAlarmNO.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chbCoFunc_KeyUp);
            // 
            // chbRelayHardAlarmNO
            // 
            this.chbRelayHardAlarmNO.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chbRelayHardAlarmNO.ForeColor = System.Drawing.Color.Black;
            this.chbRelayHardAlarmNO.Location = new System.Drawing.Point(424, 240);
            this.chbRelayHardAlarmNO.Name = "chbRelayHardAlarmNO";
            this.chbRelayHardAlarmNO.Size = new System.Drawing.Size(248, 24);
            this.chbRelayHardAlarmNO.TabIndex = 20;
            this.chbRelayHardAlarmNO.Text = "Relay hard alarm active (NO)";
            this.chbRelayHardAlarmNO.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chbCoFunc_MouseUp);
            this.chbRelayHardAlarmNO.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chbCoFunc_KeyUp);
            // 
            // chbRelayHardAlarmNC
            // 
            this.chbRelayHardAlarmNC.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chbRelayHardAlarmNC.ForeColor = System.Drawing.Color.Black;
            this.chbRelayHardAlarmNC.Location = new System.Drawing.Point(424, 192);
            this.chbRelayHardAlarmNC.Name = "chbRelayHardAlarmNC";
            this.chbRelayHardAlarmNC.Size = new System.Drawing.Size(248, 24);
            this.chbRelayHardAlarmNC.TabIndex = 18;
            this.chbRelayHardAlarmNC.Text = "Relay hard alarm active (NC)";
            this.chbRelayHardAlarmNC.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chbCoFunc_MouseUp);
            this.chbRelayHardAlarmNC.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chbCoFunc_KeyUp);
            // 
            // chbRelaySoftAlarmNC
            // 
            this.chbRelaySoftAlarmNC.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chbRelaySoftAlarmNC.ForeColor = System.Drawing.Color.Black;
            this.chbRelaySoftAlarmNC.Location = new System.Drawing.Point(424, 168);
            this.chbRelaySoftAlarmNC.Name = "chbRelaySoftAlarmNC";
            this.chbRelaySoftAlarmNC.Size = new System.Drawing.Size(248, 24);
            this.chbRelaySoftAlarmNC.TabIndex = 17;
            this.chbRelaySoftAlarmNC.Text = "Relay soft alarm active (NC)";
            this.chbRelaySoftAlarmNC.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chbCoFunc_MouseUp);
            this.chbRelaySoftAlarmNC.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chbCoFunc_KeyUp);
            // 
            // chbPumpDirectionBackward
            // 
            this.chbPumpDirectionBackward.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chbPumpDirectionBackward.ForeColor = System.Drawing.Color.Black;
            this.chbPumpDirectionBackward.Location = new System.Drawing.Point(424, 144);
            this.chbPumpDirectionBackward.Name = "chbPumpDirectionBackward";
            this.chbPumpDirectionBackward.Size = new System.Drawing.Size(248, 24);
            this.chbPumpDirectionBackward.TabIndex = 16;
            this.chbPumpDirectionBackward.Text = "Pump direction backward";
            this.chbPumpDirectionBackward.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chbCoFunc_MouseUp);
            this.chbPumpDirectionBackward.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chbCoFunc_KeyUp);
            // 
            // chbPumpDirectionForward
            // 
            this.chbPumpDirectionForward.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chbPumpDirectionForward.ForeColor = System.Drawing.Color.Black;
            this.chbPumpDirectionForward.Location = new System.Drawing.Point(424, 120);
            this.chbPumpDirectionForward.Name = "chbPumpDirectionForward";
            this.chbPumpDirectionForward.Size = new System.Drawing.Size(248, 24);
            this.chbPumpDirectionForward.TabIndex = 15;
            this.chbPumpDirectionForward.Text = "Pump direction forward";
            this.chbPumpDirectionForward.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chbCoFunc_MouseUp);
            this.chbPumpDirectionForward.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chbCoFunc_KeyUp);
            // 
            // chbValveUnderMixing
            // 
            this.chbValveUnderMixing.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chbValveUnderMixing.ForeColor = System.Drawing.Color.Black;
            this.chbValveUnderMixing.Location = new System.Drawing.Point(424, 96);
            this.chbValveUnderMixing.Name = "chbValveUnderMixing";
            this.chbValveUnderMixing.Size = new System.Drawing.Size(248, 24);
            this.chbValveUnderMixing.TabIndex = 14;
            this.chbValveUnderMixing.Text = "Valve under mixing tank opened";
            this.chbValveUnderMixing.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chbCoFunc_MouseUp);
            this.chbValveUnderMixing.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chbCoFunc_KeyUp);
            // 
            // chbFeedPumpByPass
            // 
            this.chbFeedPumpByPass.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chbFeedPumpByPass.ForeColor = System.Drawing.Color.Black;
            this.chbFeedPumpByPass.Location = new System.Drawing.Point(424, 72);
            this.chbFeedPumpByPass.Name = "chbFeedPumpByPass";
            this.chbFeedPumpByPass.Size = new System.Drawing.Size(248, 24);
            this.chbFeedPumpByPass.TabIndex = 13;
            this.chbFeedPumpByPass.Text = "Feed pump bypas valve opened";
            this.chbFeedPumpByPass.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chbCoFunc_MouseUp);
            this.chbFeedPumpByPass.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chbCoFunc_KeyUp);
            // 
            // chbByPassValveOpened
            // 
            this.chbByPassValveOpened.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chbByPassValveOpened.ForeColor = System.Drawing.Color.Black;
            this.chbByPassValveOpened.Location = new System.Drawing.Point(424, 48);
            this.chbByPassValveOpened.Name = "chbByPassValveOpened";
            this.chbByPassValveOpened.Size = new System.Drawing.Size(248, 24);
            this.chbByPassValveOpened.TabIndex = 9;
            this.chbByPassValveOpened.Text = "Bypass valve opened";
            this.chbByPassValveOpened.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chbCoFunc_MouseUp);
            this.chbByPassValveOpened.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chbCoFunc_KeyUp);
            // 
            // chbDecentralRecirculationValveMix1
            // 
            this.chbDecentralRecirculationValveMix1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chbDecentralRecirculationValveMix1.ForeColor = System.Drawing.Color.Black;
            this.chbDecentralRecirculationValveMix1.Location = new System.Drawing.Point(16, 96);
            this.chbDecentralRecirculationValveMix1.Name = "chbDecentralRecirculationValveMix1";
            this.chbDecentralRecirculationValveMix1.Size = new System.Drawing.Size(296, 24);
            this.chbDecentralRecirculationValveMix1.TabIndex = 6;
            this.chbDecentralRecirculationValveMix1.Text = "Decentral recirculation valve mix1";
            this.chbDecentralRecirculationValveMix1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chbCoFunc_MouseUp);
            this.chbDecentralRecirculationValveMix1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chbCoFunc_KeyUp);
            // 
            // chbCentralRecirculationValveMix1
            // 
            this.chbCentralRecirculationValveMix1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chbCentralRecirculationValveMix1.ForeColor = System.Drawing.Color.Black;
            this.chbCentralRecirculationValveMix1.Location = new System.Drawing.Point(16, 120);
            this.chbCentralRecirculationValveMix1.Name = "chbCentralRecirculationValveMix1";
            this.chbCentralRecirculationValveMix1.Size = new System.Drawing.Size(296, 24);
            this.chbCentralRecirculationValveMix1.TabIndex = 5;
            this.chbCentralRecirculationValveMix1.Text = "Central recirculation valve mix1";
            this.chbCentralRecirculationValveMix1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chbCoFunc_MouseUp);
            this.chbCentralRecirculationValveMix1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chbCoFunc_KeyUp);
            // 
            // chbDecentralFlowValveMix1
            // 
            this.chbDecentralFlowValveMix1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chbDecentralFlowValveMix1.ForeColor = System.Drawing.Color.Black;
            this.chbDecentralFlowValveMix1.Location = new System.Drawing.Point(16, 48);
            this.chbDecentralFlowValveMix1.Name = "chbDecentralFlowValveMix1";
            this.chbDecentralFlowValveMix1.Size = new System.Drawing.Size(296, 24);
            this.chbDecentralFlowValveMix1.TabIndex = 4;
            this.chbDecentralFlowValveMix1.Text = "Decentral flow valve mix1";
            this.chbDecentralFlowValveMix1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chbCoFunc_MouseUp);
            this.chbDecentralFlowValveMix1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chbCoFunc_KeyUp);
            // 
            // chbCentralFlowValveMix1
            // 
            this.chbCentralFlowValveMix1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chbCentralFlowValveMix1.ForeColor = System.Drawing.Color.Black;
            this.chbCentralFlowValveMix1.Location = new System.Drawing.Point(16, 72);
            this.chbCentralFlowValveMix1.Name = "chbCentralFlowValveMix1";
            this.chbCentralFlowValveMix1.Size = new System.Drawing.Size(296, 24);
            this.chbCentralFlowValveMix1.TabIndex = 3;
            this.chbCentralFlowValveMix1.Text = "Central flow valve mix1";
            this.chbCentralFlowValveMix1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chbCoFunc_MouseUp);
            this.chbCentralFlowValveMix1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chbCoFunc_KeyUp);
            // 
            // CHBrecirculationValveAboveMixingTankMix1Opened
            // 
            this.CHBrecirculationValveAboveMixingTankMix1Opened.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.CHBrecirculationValveAboveMixingTankMix1Opened.ForeColor = System.Drawing.Color.Black;
            this.CHBrecirculationValveAboveMixingTankMix1Opened.Location = new System.Drawing.Point(16, 144);
            this.CHBrecirculationValveAboveMixingTankMix1Opened.Name = "CHBrecirculationValveAboveMixingTankMix1Opened";
            this.CHBrecirculationValveAboveMixingTankMix1Opened.Size = new System.Drawing.Size(296, 24);
            this.CHBrecirculationValveAboveMixingTankMix1Opened.TabIndex = 2;
            this.CHBrecirculationValveAboveMixingTankMix1Opened.Text = "Recir valve above mixing tank mix1 opened";
            this.CHBrecirculationValveAboveMixingTankMix1Opened.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chbCoFunc_MouseUp);
            this.CHBrecirculationValveAboveMixingTankMix1Opened.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chbCoFunc_KeyUp);
            // 
            // lblPipeCircuitNo
            // 
            this.lblPipeCircuitNo.AutoSize = true;
            this.lblPipeCircuitNo.ForeColor = System.Drawing.Color.Black;
            this.lblPipeCircuitNo.Location = new System.Drawing.Point(16, 16);
            this.lblPipeCircuitNo.Name = "lblPipeCircuitNo";
            this.lblPipeCircuitNo.Size = new System.Drawing.Size(78, 16);
            this.lblPipeCircuitNo.TabIndex = 31;
            this.lblPipeCircuitNo.Text = "Pipe circuit no.";
            // 
            // chbLightIsOn
            // 
            this.chbLightIsOn.BackColor = System.Drawing.Color.WhiteSmoke;
            this.chbLightIsOn.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chbLightIsOn.ForeColor = System.Drawing.Color.Black;
            this.chbLightIsOn.Location = new System.Drawing.Point(16, 216);
            this.chbLightIsOn.Name = "chbLightIsOn";
            this.chbLightIsOn.Size = new System.Drawing.Size(296, 24);
            this.chbLightIsOn.TabIndex = 1;
            this.chbLightIsOn.Text = "Light is on";
            this.chbLightIsOn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chbCoFunc_MouseUp);
            this.chbLightIsOn.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chbCoFunc_KeyUp);
            // 
            // gbAgigatorSpeed
            // 
            this.gbAgigatorSpeed.BackColor = System.Drawing.Color.WhiteSmoke;
            this.gbAgigatorSpeed.Controls.Add(this.panel5);
            this.gbAgigatorSpeed.Controls.Add(this.panel6);
            this.gbAgigatorSpeed.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbAgigatorSpeed.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gbAgigatorSpeed.Location = new System.Drawing.Point(0, 128);
            this.gbAgigatorSpeed.Name = "gbAgigatorSpeed";
            this.gbAgigatorSpeed.Size = new System.Drawing.Size(1004, 168);
            this.gbAgigatorSpeed.TabIndex = 2;
            this.gbAgigatorSpeed.TabStop = false;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.panel8);
            this.panel5.Controls.Add(this.panel7);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel5.Location = new System.Drawing.Point(3, 16);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(360, 149);
            this.panel5.TabIndex = 25;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.lblThrottleValves);
            this.panel8.Controls.Add(this.lblShutOffValve);
            this.panel8.Controls.Add(this.cbShutOffValve);
            this.panel8.Controls.Add(this.cbThrottleValves);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel8.Location = new System.Drawing.Point(0, 56);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(360, 112);
            this.panel8.TabIndex = 26;
            // 
            // lblThrottleValves
            // 
            this.lblThrottleValves.AutoSize = true;
            this.lblThrottleValves.ForeColor = System.Drawing.Color.Black;
            this.lblThrottleValves.Location = new System.Drawing.Point(8, 32);
            this.lblThrottleValves.Name = "lblThrottleValves";
            this.lblThrottleValves.Size = new System.Drawing.Size(78, 16);
            this.lblThrottleValves.TabIndex = 23;
            this.lblThrottleValves.Text = "Throttle valves";
            // 
            // lblShutOffValve
            // 
            this.lblShutOffValve.AutoSize = true;
            this.lblShutOffValve.ForeColor = System.Drawing.Color.Black;
            this.lblShutOffValve.Location = new System.Drawing.Point(8, 8);
            this.lblShutOffValve.Name = "lblShutOffValve";
            this.lblShutOffValve.Size = new System.Drawing.Size(73, 16);
            this.lblShutOffValve.TabIndex = 22;
            this.lblShutOffValve.Text = "Shut-off valve";
            // 
            // cbShutOffValve
            // 
            this.cbShutOffValve.BackColor = System.Drawing.SystemColors.Window;
            this.cbShutOffValve.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            this.cbShutOffValve.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            cbShutOffValve_Layout_0.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage " +
                "/><AllowEdit>False</AllowEdit><ColumnHeaders>False</ColumnHeaders><ExpandableGro" +
                "ups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSel" +
                "ection>Highlight</HideSelection><ScrollBars>Vertical</ScrollBars></GridEXLayoutD" +
                "ata>";
            this.cbShutOffValve.DesignTimeLayout = cbShutOffValve_Layout_0;
            this.cbShutOffValve.DisplayMember = "";
            this.cbShutOffValve.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cbShutOffValve.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Top;
            this.cbShutOffValve.Location = new System.Drawing.Point(192, 8);
            this.cbShutOffValve.Name = "cbShutOffValve";
            this.cbShutOffValve.Size = new System.Drawing.Size(120, 20);
            this.cbShutOffValve.TabIndex = 2;
            this.cbShutOffValve.ValueMember = "";
            this.cbShutOffValve.TextChanged += new System.EventHandler(this.cbValveSensorAct_TextChanged);
            // 
            // cbThrottleValves
            // 
            this.cbThrottleValves.BackColor = System.Drawing.SystemColors.Window;
            this.cbThrottleValves.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            this.cbThrottleValves.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            cbThrottleValves_Layout_0.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage " +
                "/><AllowEdit>False</AllowEdit><ColumnHeaders>False</ColumnHeaders><ExpandableGro" +
                "ups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSel" +
                "ection>Highlight</HideSelection><ScrollBars>Vertical</ScrollBars></GridEXLayoutD" +
                "ata>";
            this.cbThrottleValves.DesignTimeLayout = cbThrottleValves_Layout_0;
            this.cbThrottleValves.DisplayMember = "";
            this.cbThrottleValves.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cbThrottleValves.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Top;
            this.cbThrottleValves.Location = new System.Drawing.Point(192, 32);
            this.cbThrottleValves.Name = "cbThrottleValves";
            this.cbThrottleValves.Size = new System.Drawing.Size(120, 20);
            this.cbThrottleValves.TabIndex = 3;
            this.cbThrottleValves.ValueMember = "";
            this.cbThrottleValves.TextChanged += new System.EventHandler(this.cbValveSensorAct_TextChanged);
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.lblAgitationSpeedAnalog);
            this.panel7.Controls.Add(this.cbAgitationSpeed);
            this.panel7.Controls.Add(this.txtAgitationSpeedAnalog);
            this.panel7.Controls.Add(this.lblAgitationSpeedDigital);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel7.Location = new System.Drawing.Point(0, 0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(360, 56);
            this.panel7.TabIndex = 25;
            // 
            // lblAgitationSpeedAnalog
            // 
            this.lblAgitationSpeedAnalog.AutoSize = true;
            this.lblAgitationSpeedAnalog.ForeColor = System.Drawing.Color.Black;
            this.lblAgitationSpeedAnalog.Location = new System.Drawing.Point(8, 8);
            this.lblAgitationSpeedAnalog.Name = "lblAgitationSpeedAnalog";
            this.lblAgitationSpeedAnalog.Size = new System.Drawing.Size(119, 16);
            this.lblAgitationSpeedAnalog.TabIndex = 24;
            this.lblAgitationSpeedAnalog.Text = "Agitation speed analog";
            // 
            // cbAgitationSpeed
            // 
            this.cbAgitationSpeed.BackColor = System.Drawing.SystemColors.Window;
            this.cbAgitationSpeed.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            this.cbAgitationSpeed.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            cbAgitationSpeed_Layout_0.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage " +
                "/><AllowEdit>False</AllowEdit><ColumnHeaders>False</ColumnHeaders><ExpandableGro" +
                "ups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSel" +
                "ection>Highlight</HideSelection><ScrollBars>Vertical</ScrollBars></GridEXLayoutD" +
                "ata>";
            this.cbAgitationSpeed.DesignTimeLayout = cbAgitationSpeed_Layout_0;
            this.cbAgitationSpeed.DisplayMember = "";
            this.cbAgitationSpeed.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cbAgitationSpeed.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Top;
            this.cbAgitationSpeed.Location = new System.Drawing.Point(192, 32);
            this.cbAgitationSpeed.Name = "cbAgitationSpeed";
            this.cbAgitationSpeed.Size = new System.Drawing.Size(120, 20);
            this.cbAgitationSpeed.TabIndex = 1;
            this.cbAgitationSpeed.ValueMember = "";
            this.cbAgitationSpeed.TextChanged += new System.EventHandler(this.cbValveSensorAct_TextChanged);
            // 
            // txtAgitationSpeedAnalog
            // 
            this.txtAgitationSpeedAnalog.Location = new System.Drawing.Point(192, 8);
            this.txtAgitationSpeedAnalog.MaxLength = 3;
            this.txtAgitationSpeedAnalog.Name = "txtAgitationSpeedAnalog";
            this.txtAgitationSpeedAnalog.Size = new System.Drawing.Size(120, 20);
            this.txtAgitationSpeedAnalog.TabIndex = 0;
            this.txtAgitationSpeedAnalog.Text = "";
            this.txtAgitationSpeedAnalog.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAgitationSpeedAnalog.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAgitationSpeedAnalog_KeyPress);
            this.txtAgitationSpeedAnalog.Validating += new System.ComponentModel.CancelEventHandler(this.txtAgitationSpeedAnalog_Validating);
            this.txtAgitationSpeedAnalog.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtAgitationSpeedAnalog_KeyUp);
            this.txtAgitationSpeedAnalog.TextChanged += new System.EventHandler(this.txtAgitationSpeedAnalog_TextChanged);
            // 
            // lblAgitationSpeedDigital
            // 
            this.lblAgitationSpeedDigital.AutoSize = true;
            this.lblAgitationSpeedDigital.ForeColor = System.Drawing.Color.Black;
            this.lblAgitationSpeedDigital.Location = new System.Drawing.Point(8, 32);
            this.lblAgitationSpeedDigital.Name = "lblAgitationSpeedDigital";
            this.lblAgitationSpeedDigital.Size = new System.Drawing.Size(115, 16);
            this.lblAgitationSpeedDigital.TabIndex = 20;
            this.lblAgitationSpeedDigital.Text = "Agitation speed digital";
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.panel10);
            this.panel6.Controls.Add(this.panel9);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel6.Location = new System.Drawing.Point(513, 16);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(488, 149);
            this.panel6.TabIndex = 25;
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.chbMilIsRunning);
            this.panel10.Controls.Add(this.cbMillDirection);
            this.panel10.Controls.Add(this.lblMillDirection);
            this.panel10.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel10.Location = new System.Drawing.Point(0, 88);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(488, 72);
            this.panel10.TabIndex = 27;
            // 
            // chbMilIsRunning
            // 
            this.chbMilIsRunning.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chbMilIsRunning.ForeColor = System.Drawing.Color.Black;
            this.chbMilIsRunning.Location = new System.Drawing.Point(16, 35);
            this.chbMilIsRunning.Name = "chbMilIsRunning";
            this.chbMilIsRunning.Size = new System.Drawing.Size(152, 24);
            this.chbMilIsRunning.TabIndex = 8;
            this.chbMilIsRunning.Text = "Mill is running";
            this.chbMilIsRunning.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chbCoFunc_MouseUp);
            this.chbMilIsRunning.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chbCoFunc_KeyUp);
            // 
            // cbMillDirection
            // 
            this.cbMillDirection.BackColor = System.Drawing.SystemColors.Window;
            this.cbMillDirection.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            this.cbMillDirection.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            cbMillDirection_Layout_0.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage " +
                "/><AllowEdit>False</AllowEdit><ColumnHeaders>False</ColumnHeaders><ExpandableGro" +
                "ups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSel" +
                "ection>Highlight</HideSelection><ScrollBars>Vertical</ScrollBars></GridEXLayoutD" +
                "ata>";
            this.cbMillDirection.DesignTimeLayout = cbMillDirection_Layout_0;
            this.cbMillDirection.DisplayMember = "";
            this.cbMillDirection.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cbMillDirection.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Top;
            this.cbMillDirection.Location = new System.Drawing.Point(208, 11);
            this.cbMillDirection.Name = "cbMillDirection";
            this.cbMillDirection.Size = new System.Drawing.Size(120, 20);
            this.cbMillDirection.TabIndex = 7;
            this.cbMillDirection.ValueMember = "";
            this.cbMillDirection.TextChanged += new System.EventHandler(this.cbValveSensorAct_TextChanged);
            // 
            // lblMillDirection
            // 
            this.lblMillDirection.AutoSize = true;
            this.lblMillDirection.ForeColor = System.Drawing.Color.Black;
            this.lblMillDirection.Location = new System.Drawing.Point(16, 11);
            this.lblMillDirection.Name = "lblMillDirection";
            this.lblMillDirection.Size = new System.Drawing.Size(67, 16);
            this.lblMillDirection.TabIndex = 6;
            this.lblMillDirection.Text = "Mill direction";
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.cbFeedPumpSpeed);
            this.panel9.Controls.Add(this.chbStartWhenFeedValveOpens);
            this.panel9.Controls.Add(this.lblFeedPumpSpeedAnalog);
            this.panel9.Controls.Add(this.lblFeedPumpSpeed);
            this.panel9.Controls.Add(this.txtFeedPumpSpeed);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel9.Location = new System.Drawing.Point(0, 0);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(488, 88);
            this.panel9.TabIndex = 26;
            // 
            // cbFeedPumpSpeed
            // 
            this.cbFeedPumpSpeed.BackColor = System.Drawing.SystemColors.Window;
            this.cbFeedPumpSpeed.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            this.cbFeedPumpSpeed.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            cbFeedPumpSpeed_Layout_0.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage " +
                "/><AllowEdit>False</AllowEdit><ColumnHeaders>False</ColumnHeaders><ExpandableGro" +
                "ups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSel" +
                "ection>Highlight</HideSelection><ScrollBars>Vertical</ScrollBars></GridEXLayoutD" +
                "ata>";
            this.cbFeedPumpSpeed.DesignTimeLayout = cbFeedPumpSpeed_Layout_0;
            this.cbFeedPumpSpeed.DisplayMember = "";
            this.cbFeedPumpSpeed.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cbFeedPumpSpeed.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Top;
            this.cbFeedPumpSpeed.Location = new System.Drawing.Point(208, 32);
            this.cbFeedPumpSpeed.Name = "cbFeedPumpSpeed";
            this.cbFeedPumpSpeed.Size = new System.Drawing.Size(120, 20);
            this.cbFeedPumpSpeed.TabIndex = 5;
            this.cbFeedPumpSpeed.ValueMember = "";
            this.cbFeedPumpSpeed.TextChanged += new System.EventHandler(this.cbValveSensorAct_TextChanged);
            // 
            // chbStartWhenFeedValveOpens
            // 
            this.chbStartWhenFeedValveOpens.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chbStartWhenFeedValveOpens.ForeColor = System.Drawing.Color.Black;
            this.chbStartWhenFeedValveOpens.Location = new System.Drawing.Point(16, 53);
            this.chbStartWhenFeedValveOpens.Name = "chbStartWhenFeedValveOpens";
            this.chbStartWhenFeedValveOpens.Size = new System.Drawing.Size(212, 24);
            this.chbStartWhenFeedValveOpens.TabIndex = 6;
            this.chbStartWhenFeedValveOpens.Text = "Start when feed valve opens";
            this.chbStartWhenFeedValveOpens.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chbCoFunc_MouseUp);
            this.chbStartWhenFeedValveOpens.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chbCoFunc_KeyUp);
            // 
            // lblFeedPumpSpeedAnalog
            // 
            this.lblFeedPumpSpeedAnalog.AutoSize = true;
            this.lblFeedPumpSpeedAnalog.ForeColor = System.Drawing.Color.Black;
            this.lblFeedPumpSpeedAnalog.Location = new System.Drawing.Point(16, 8);
            this.lblFeedPumpSpeedAnalog.Name = "lblFeedPumpSpeedAnalog";
            this.lblFeedPumpSpeedAnalog.Size = new System.Drawing.Size(132, 16);
            this.lblFeedPumpSpeedAnalog.TabIndex = 16;
            this.lblFeedPumpSpeedAnalog.Text = "Feed pump speed analog";
            // 
            // lblFeedPumpSpeed
            // 
            this.lblFeedPumpSpeed.AutoSize = true;
            this.lblFeedPumpSpeed.ForeColor = System.Drawing.Color.Black;
            this.lblFeedPumpSpeed.Location = new System.Drawing.Point(16, 32);
            this.lblFeedPumpSpeed.Name = "lblFeedPumpSpeed";
            this.lblFeedPumpSpeed.Size = new System.Drawing.Size(128, 16);
            this.lblFeedPumpSpeed.TabIndex = 15;
            this.lblFeedPumpSpeed.Text = "Feed pump speed digital";
            // 
            // txtFeedPumpSpeed
            // 
            this.txtFeedPumpSpeed.Location = new System.Drawing.Point(208, 8);
            this.txtFeedPumpSpeed.MaxLength = 3;
            this.txtFeedPumpSpeed.Name = "txtFeedPumpSpeed";
            this.txtFeedPumpSpeed.Size = new System.Drawing.Size(121, 20);
            this.txtFeedPumpSpeed.TabIndex = 4;
            this.txtFeedPumpSpeed.Text = "";
            this.txtFeedPumpSpeed.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtFeedPumpSpeed.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAgitationSpeedAnalog_KeyPress);
            this.txtFeedPumpSpeed.Validating += new System.ComponentModel.CancelEventHandler(this.txtAgitationSpeedAnalog_Validating);
            this.txtFeedPumpSpeed.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtAgitationSpeedAnalog_KeyUp);
            this.txtFeedPumpSpeed.TextChanged += new System.EventHandler(this.txtAgitationSpeedAnalog_TextChanged);
            // 
            // gbComponentAndPen
            // 
            this.gbComponentAndPen.BackColor = System.Drawing.Color.WhiteSmoke;
            this.gbComponentAndPen.Controls.Add(this.panel1);
            this.gbComponentAndPen.Controls.Add(this.chbIntakeInOperation);
            this.gbComponentAndPen.Controls.Add(this.chbPreparation);
            this.gbComponentAndPen.Controls.Add(this.chbCoFunc);
            this.gbComponentAndPen.Controls.Add(this.lblComponentNo);
            this.gbComponentAndPen.Controls.Add(this.cbComponentNo);
            this.gbComponentAndPen.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbComponentAndPen.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gbComponentAndPen.Location = new System.Drawing.Point(0, 0);
            this.gbComponentAndPen.Name = "gbComponentAndPen";
            this.gbComponentAndPen.Size = new System.Drawing.Size(1004, 128);
            this.gbComponentAndPen.TabIndex = 1;
            this.gbComponentAndPen.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblDistributedQuantity);
            this.panel1.Controls.Add(this.lblPenNo);
            this.panel1.Controls.Add(this.cbValveSensorAct);
            this.panel1.Controls.Add(this.txtDistributedQuantity);
            this.panel1.Controls.Add(this.lblValveSensorAct);
            this.panel1.Controls.Add(this.cbPenNo);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(513, 16);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(488, 109);
            this.panel1.TabIndex = 24;
            // 
            // lblDistributedQuantity
            // 
            this.lblDistributedQuantity.AutoSize = true;
            this.lblDistributedQuantity.ForeColor = System.Drawing.Color.Black;
            this.lblDistributedQuantity.Location = new System.Drawing.Point(16, 80);
            this.lblDistributedQuantity.Name = "lblDistributedQuantity";
            this.lblDistributedQuantity.Size = new System.Drawing.Size(119, 16);
            this.lblDistributedQuantity.TabIndex = 21;
            this.lblDistributedQuantity.Text = "Distributed quanitty kg.";
            // 
            // lblPenNo
            // 
            this.lblPenNo.AutoSize = true;
            this.lblPenNo.ForeColor = System.Drawing.Color.Black;
            this.lblPenNo.Location = new System.Drawing.Point(16, 0);
            this.lblPenNo.Name = "lblPenNo";
            this.lblPenNo.Size = new System.Drawing.Size(43, 16);
            this.lblPenNo.TabIndex = 23;
            this.lblPenNo.Text = "Pen no.";
            // 
            // cbValveSensorAct
            // 
            this.cbValveSensorAct.BackColor = System.Drawing.SystemColors.Window;
            this.cbValveSensorAct.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            this.cbValveSensorAct.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            cbValveSensorAct_Layout_0.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage " +
                "/><AllowEdit>False</AllowEdit><ColumnHeaders>False</ColumnHeaders><ExpandableGro" +
                "ups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSel" +
                "ection>Highlight</HideSelection><ScrollBars>Vertical</ScrollBars></GridEXLayoutD" +
                "ata>";
            this.cbValveSensorAct.DesignTimeLayout = cbValveSensorAct_Layout_0;
            this.cbValveSensorAct.DisplayMember = "";
            this.cbValveSensorAct.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cbValveSensorAct.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Top;
            this.cbValveSensorAct.Location = new System.Drawing.Point(208, 56);
            this.cbValveSensorAct.Name = "cbValveSensorAct";
            this.cbValveSensorAct.Size = new System.Drawing.Size(120, 20);
            this.cbValveSensorAct.TabIndex = 5;
            this.cbValveSensorAct.ValueMember = "";
            this.cbValveSensorAct.TextChanged += new System.EventHandler(this.cbValveSensorAct_TextChanged);
            // 
            // txtDistributedQuantity
            // 
            this.txtDistributedQuantity.Cursor = System.Windows.Forms.Cursors.No;
            this.txtDistributedQuantity.Location = new System.Drawing.Point(208, 80);
            this.txtDistributedQuantity.Name = "txtDistributedQuantity";
            this.txtDistributedQuantity.ReadOnly = true;
            this.txtDistributedQuantity.Size = new System.Drawing.Size(120, 20);
            this.txtDistributedQuantity.TabIndex = 22;
            this.txtDistributedQuantity.TabStop = false;
            this.txtDistributedQuantity.Text = "";
            this.txtDistributedQuantity.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblValveSensorAct
            // 
            this.lblValveSensorAct.AutoSize = true;
            this.lblValveSensorAct.ForeColor = System.Drawing.Color.Black;
            this.lblValveSensorAct.Location = new System.Drawing.Point(16, 56);
            this.lblValveSensorAct.Name = "lblValveSensorAct";
            this.lblValveSensorAct.Size = new System.Drawing.Size(126, 16);
            this.lblValveSensorAct.TabIndex = 20;
            this.lblValveSensorAct.Text = "Valve/trough sensor act.";
            // 
            // cbPenNo
            // 
            this.cbPenNo.BackColor = System.Drawing.SystemColors.Window;
            this.cbPenNo.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            this.cbPenNo.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            cbPenNo_Layout_0.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage " +
                "/><AllowEdit>False</AllowEdit><ColumnHeaders>False</ColumnHeaders><ExpandableGro" +
                "ups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSel" +
                "ection>Highlight</HideSelection><ScrollBars>Vertical</ScrollBars><VisibleRows>3<" +
                "/VisibleRows></GridEXLayoutData>";
            this.cbPenNo.DesignTimeLayout = cbPenNo_Layout_0;
            this.cbPenNo.DisplayMember = "";
            this.cbPenNo.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cbPenNo.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Top;
            this.cbPenNo.Location = new System.Drawing.Point(208, 0);
            this.cbPenNo.Name = "cbPenNo";
            this.cbPenNo.Size = new System.Drawing.Size(120, 20);
            this.cbPenNo.TabIndex = 4;
            this.cbPenNo.ValueMember = "";
            this.cbPenNo.Validating += new System.ComponentModel.CancelEventHandler(this.numPenNo_Validating);
            this.cbPenNo.ValueChanged += new System.EventHandler(this.numComponentNo_ValueChanged);
            // 
            // chbIntakeInOperation
            // 
            this.chbIntakeInOperation.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chbIntakeInOperation.ForeColor = System.Drawing.Color.Black;
            this.chbIntakeInOperation.Location = new System.Drawing.Point(16, 96);
            this.chbIntakeInOperation.Name = "chbIntakeInOperation";
            this.chbIntakeInOperation.Size = new System.Drawing.Size(280, 24);
            this.chbIntakeInOperation.TabIndex = 3;
            this.chbIntakeInOperation.Text = "Intake in operation";
            this.chbIntakeInOperation.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chbCoFunc_MouseUp);
            this.chbIntakeInOperation.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chbCoFunc_KeyUp);
            // 
            // chbPreparation
            // 
            this.chbPreparation.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chbPreparation.ForeColor = System.Drawing.Color.Black;
            this.chbPreparation.Location = new System.Drawing.Point(16, 72);
            this.chbPreparation.Name = "chbPreparation";
            this.chbPreparation.Size = new System.Drawing.Size(288, 24);
            this.chbPreparation.TabIndex = 2;
            this.chbPreparation.Text = "Preparation in operation";
            this.chbPreparation.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chbCoFunc_MouseUp);
            this.chbPreparation.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chbCoFunc_KeyUp);
            // 
            // chbCoFunc
            // 
            this.chbCoFunc.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chbCoFunc.ForeColor = System.Drawing.Color.Black;
            this.chbCoFunc.Location = new System.Drawing.Point(16, 48);
            this.chbCoFunc.Name = "chbCoFunc";
            this.chbCoFunc.Size = new System.Drawing.Size(280, 24);
            this.chbCoFunc.TabIndex = 1;
            this.chbCoFunc.Text = "Co-functioning equipment in operation";
            this.chbCoFunc.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chbCoFunc_MouseUp);
            this.chbCoFunc.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chbCoFunc_KeyUp);
            // 
            // lblComponentNo
            // 
            this.lblComponentNo.AutoSize = true;
            this.lblComponentNo.ForeColor = System.Drawing.Color.Black;
            this.lblComponentNo.Location = new System.Drawing.Point(16, 16);
            this.lblComponentNo.Name = "lblComponentNo";
            this.lblComponentNo.Size = new System.Drawing.Size(81, 16);
            this.lblComponentNo.TabIndex = 14;
            this.lblComponentNo.Text = "Component no.";
            // 
            // cbComponentNo
            // 
            this.cbComponentNo.BackColor = System.Drawing.SystemColors.Window;
            this.cbComponentNo.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            this.cbComponentNo.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            cbComponentNo_Layout_0.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage " +
                "/><AllowEdit>False</AllowEdit><ColumnHeaders>False</ColumnHeaders><ExpandableGro" +
                "ups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSel" +
                "ection>Highlight</HideSelection><ScrollBars>Vertical</ScrollBars></GridEXLayoutD" +
                "ata>";
            this.cbComponentNo.DesignTimeLayout = cbComponentNo_Layout_0;
            this.cbComponentNo.DisplayMember = "";
            this.cbComponentNo.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cbComponentNo.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Top;
            this.cbComponentNo.Location = new System.Drawing.Point(192, 16);
            this.cbComponentNo.Name = "cbComponentNo";
            this.cbComponentNo.Size = new System.Drawing.Size(120, 20);
            this.cbComponentNo.TabIndex = 0;
            this.cbComponentNo.ValueMember = "";
            this.cbComponentNo.Validating += new System.ComponentModel.CancelEventHandler(this.numPenNo_Validating);
            this.cbComponentNo.ValueChanged += new System.EventHandler(this.numComponentNo_ValueChanged);
            // 
            // toolTip1
            // 
            this.toolTip1.AutomaticDelay = 50;
            this.toolTip1.AutoPopDelay = 2000;
            this.toolTip1.InitialDelay = 50;
            this.toolTip1.ReshowDelay = 5;
            // 
            // ManuelCC
            // 
            this.AccessibleRole = System.Windows.Forms.AccessibleRole.PageTabList;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.pnlScaleNo);
            this.Controls.Add(this.pnlFunctions);
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.Name = "ManuelCC";
            this.helpProvider1.SetShowHelp(this, true);
            this.Size = new System.Drawing.Size(1004, 1570);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ManuelCC_Paint);
            this.pnlFunctions.ResumeLayout(false);
            this.pnlScaleNo.ResumeLayout(false);
            this.gbScaleNo.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.gbDryfeedWeight.ResumeLayout(false);
            this.pnlDFComponentNo.ResumeLayout(false);
            this.pnlTwoWaySensor.ResumeLayout(false);
            this.pnlTwoWayDistr.ResumeLayout(false);
            this.gbFeedHopper.ResumeLayout(false);
            this.pnlDFPen.ResumeLayout(false);
            this.pnlDFOutlet.ResumeLayout(false);
            this.pnlFeedHopper.ResumeLayout(false);
            this.pnlSectionSilo.ResumeLayout(false);
            this.pnlSection.ResumeLayout(false);
            this.gbDriveUnit.ResumeLayout(false);
            this.pnlDeliveryplantGrid.ResumeLayout(false);
            this.pnlMixSilo.ResumeLayout(false);
            this.gbMill.ResumeLayout(false);
            this.gbLM.ResumeLayout(false);
            this.gbPipe.ResumeLayout(false);
            this.gbAgigatorSpeed.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.gbComponentAndPen.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
