namespace Lanrarex.Ixvario.UI.Data {
    
    
    /// <summary>
    ///Klasse für ManuelCC.
    ///</summary>
    public partial class ManuelCC : SuperCC {
        
        /// <summary>
        ///ladet die Informationen ein
        ///</summary>
        private void setCheckBoxes() {
            lock (this) {
                try {
                    if ((this.manualOperation != null)) {
                        if (this.manualOperation.ByPassValveOpened) {
                            this.chbByPassValveOpened.CheckState = System.Windows.Forms.CheckState.Checked;
                        }
                        else {
                            this.chbByPassValveOpened.CheckState = System.Windows.Forms.CheckState.Unchecked;
                        }
                        if (this.manualOperation.FeedPumpBypassValveOpened) {
                            this.chbFeedPumpByPass.CheckState = System.Windows.Forms.CheckState.Checked;
                        }
                        else {
                            this.chbFeedPumpByPass.CheckState = System.Windows.Forms.CheckState.Unchecked;
                        }
                        if (this.manualOperation.ValveUnderMixingTankOpened) {
                            this.chbValveUnderMixing.CheckState = System.Windows.Forms.CheckState.Checked;
                        }
                        else {
                            this.chbValveUnderMixing.CheckState = System.Windows.Forms.CheckState.Unchecked;
                        }
                        if (this.manualOperation.PumpDirectionBackward) {
                            this.chbPumpDirectionBackward.CheckState = System.Windows.Forms.CheckState.Checked;
                        }
                        else {
                            this.chbPumpDirectionBackward.CheckState = System.Windows.Forms.CheckState.Unchecked;
                        }
                        if (this.manualOperation.PumpDirectionForward) {
                            this.chbPumpDirectionForward.CheckState = System.Windows.Forms.CheckState.Checked;
                        }
                        else {
                            this.chbPumpDirectionForward.CheckState = System.Windows.Forms.CheckState.Unchecked;
                        }
                        if (this.manualOperation.RelayHardAlarmActiveNC) {
                            this.chbRelayHardAlarmNC.CheckState = System.Windows.Forms.CheckState.Checked;
                        }
                        else {
                            this.chbRelayHardAlarmNC.CheckState = System.Windows.Forms.CheckState.Unchecked;
                        }
                        if (this.manualOperation.RelayHardAlarmActiveNO) {
                            this.chbRelayHardAlarmNO.CheckState = System.Windows.Forms.CheckState.Checked;
                        }
                        else {
                            this.chbRelayHardAlarmNO.CheckState = System.Windows.Forms.CheckState.Unchecked;
                        }
                        if (this.manualOperation.RelaySoftAlarmActiveNC) {
                            this.chbRelaySoftAlarmNC.CheckState = System.Windows.Forms.CheckState.Checked;
                        }
                        else {
                            this.chbRelaySoftAlarmNC.CheckState = System.Windows.Forms.CheckState.Unchecked;
                        }
                        if (this.manualOperation.RelaySoftAlarmActiveNO) {
                            this.chbRelaySoftAlarmNO.CheckState = System.Windows.Forms.CheckState.Checked;
                        }
                        else {
                            this.chbRelaySoftAlarmNO.CheckState = System.Windows.Forms.CheckState.Unchecked;
                        }
                        if (this.manualOperation.CoFunctioningEquipmentInOperation) {
                            this.chbCoFunc.CheckState = System.Windows.Forms.CheckState.Checked;
                        }
                        else {
                            this.chbCoFunc.CheckState = System.Windows.Forms.CheckState.Unchecked;
                        }
                        if (this.manualOperation.PreparationInOperation) {
                            this.chbPreparation.CheckState = System.Windows.Forms.CheckState.Checked;
                        }
                        else {
                            this.chbPreparation.CheckState = System.Windows.Forms.CheckState.Unchecked;
                        }
                        if (this.manualOperation.IntakeInOperation) {
                            this.chbIntakeInOperation.CheckState = System.Windows.Forms.CheckState.Checked;
                        }
                        else {
                            this.chbIntakeInOperation.CheckState = System.Windows.Forms.CheckState.Unchecked;
                        }
                        if (this.manualOperation.MillIsRunning) {
                            this.chbMilIsRunning.CheckState = System.Windows.Forms.CheckState.Checked;
                        }
                        else {
                            this.chbMilIsRunning.CheckState = System.Windows.Forms.CheckState.Unchecked;
                        }
                        if (this.manualOperation.StartWhenFeedValveOpens) {
                            this.chbStartWhenFeedValveOpens.CheckState = System.Windows.Forms.CheckState.Checked;
                        }
                        else {
                            this.chbStartWhenFeedValveOpens.CheckState = System.Windows.Forms.CheckState.Unchecked;
                        }
                        if (this.manualOperation.LightIsOn) {
                            this.chbLightIsOn.CheckState = System.Windows.Forms.CheckState.Checked;
                        }
                        else {
                            this.chbLightIsOn.CheckState = System.Windows.Forms.CheckState.Unchecked;
                        }
                        if (this.manualOperation.RecirculationValveAboveMixingTankOpened) {
                            this.CHBrecirculationValveAboveMixingTankMix1Opened.CheckState = System.Windows.Forms.CheckState.Checked;
                        }
                        else {
                            this.CHBrecirculationValveAboveMixingTankMix1Opened.CheckState = System.Windows.Forms.CheckState.Unchecked;
                        }
                        if (this.manualOperation.CentralFlowValveMix1) {
                            this.chbCentralFlowValveMix1.CheckState = System.Windows.Forms.CheckState.Checked;
                        }
                        else {
                            this.chbCentralFlowValveMix1.CheckState = System.Windows.Forms.CheckState.Unchecked;
                        }
                        if (this.manualOperation.RecirculationActiveValveOpened) {
                            this.chbRecirculationActiveValveOpened.CheckState = System.Windows.Forms.CheckState.Checked;
                        }
                        else {
                            this.chbRecirculationActiveValveOpened.CheckState = System.Windows.Forms.CheckState.Unchecked;
                        }
                        if (this.manualOperation.IntakeValveOverMixingTankOpened) {
                            this.chbIntakeValveOverMixingTankOpened.CheckState = System.Windows.Forms.CheckState.Checked;
                        }
                        else {
                            this.chbIntakeValveOverMixingTankOpened.CheckState = System.Windows.Forms.CheckState.Unchecked;
                        }
                        if (this.manualOperation.DecentralFlowValveMix1) {
                            this.chbDecentralFlowValveMix1.CheckState = System.Windows.Forms.CheckState.Checked;
                        }
                        else {
                            this.chbDecentralFlowValveMix1.CheckState = System.Windows.Forms.CheckState.Unchecked;
                        }
                        if (this.manualOperation.CentralRecirculationValveMix1) {
                            this.chbCentralRecirculationValveMix1.CheckState = System.Windows.Forms.CheckState.Checked;
                        }
                        else {
                            this.chbCentralRecirculationValveMix1.CheckState = System.Windows.Forms.CheckState.Unchecked;
                        }
                        if (this.manualOperation.DecentralRecirculationValveMix1) {
                            this.chbDecentralRecirculationValveMix1.CheckState = System.Windows.Forms.CheckState.Checked;
                        }
                        else {
                            this.chbDecentralRecirculationValveMix1.CheckState = System.Windows.Forms.CheckState.Unchecked;
                        }
                        if (this.manualOperation.LM_ComponentIntakeInOperation) {
                            this.chbLm_componentIntakeInOperation.CheckState = System.Windows.Forms.CheckState.Checked;
                        }
                        else {
                            this.chbLm_componentIntakeInOperation.CheckState = System.Windows.Forms.CheckState.Unchecked;
                        }
                        if (this.manualOperation.LM_ScaleDrainValveOpened) {
                            this.chbLm_scaleDrainValveOpened.CheckState = System.Windows.Forms.CheckState.Checked;
                        }
                        else {
                            this.chbLm_scaleDrainValveOpened.CheckState = System.Windows.Forms.CheckState.Unchecked;
                        }
                        if (this.manualOperation.LM_ScaleRinseValveOpened) {
                            this.chbLm_scaleRinseValveOpened.CheckState = System.Windows.Forms.CheckState.Checked;
                        }
                        else {
                            this.chbLm_scaleRinseValveOpened.CheckState = System.Windows.Forms.CheckState.Unchecked;
                        }
                        if (this.manualOperation.LM_TankRinseValveOpened) {
                            this.chbLm_tankRinseValveOpened.CheckState = System.Windows.Forms.CheckState.Checked;
                        }
                        else {
                            this.chbLm_tankRinseValveOpened.CheckState = System.Windows.Forms.CheckState.Unchecked;
                        }
                        if (this.manualOperation.LM_ValveOverRemoteTankOpened) {
                            this.chbLm_valveOverRemoteTankOpened.CheckState = System.Windows.Forms.CheckState.Checked;
                        }
                        else {
                            this.chbLm_valveOverRemoteTankOpened.CheckState = System.Windows.Forms.CheckState.Unchecked;
                        }
                        if (this.manualOperation.LM_TransferPumpRunning) {
                            this.chbLm_transferPumpRunning.CheckState = System.Windows.Forms.CheckState.Checked;
                        }
                        else {
                            this.chbLm_transferPumpRunning.CheckState = System.Windows.Forms.CheckState.Unchecked;
                        }
                        this.cb_lm_ComponentNo.Value = this.manualOperation.ComponentNo;
                        if (this.manualOperation.IntakeValveOverMixingTankOpened) {
                            this.chbIntakeValveOverMixingTankOpenedMill.CheckState = System.Windows.Forms.CheckState.Checked;
                        }
                        else {
                            this.chbIntakeValveOverMixingTankOpenedMill.CheckState = System.Windows.Forms.CheckState.Unchecked;
                        }
                        if (this.manualOperation.RelayHardAlarmActiveNC) {
                            this.chbRelayHardAlarmNCMill.CheckState = System.Windows.Forms.CheckState.Checked;
                        }
                        else {
                            this.chbRelayHardAlarmNCMill.CheckState = System.Windows.Forms.CheckState.Unchecked;
                        }
                        if (this.manualOperation.RelayHardAlarmActiveNO) {
                            this.chbRelayHardAlarmNOMill.CheckState = System.Windows.Forms.CheckState.Checked;
                        }
                        else {
                            this.chbRelayHardAlarmNOMill.CheckState = System.Windows.Forms.CheckState.Unchecked;
                        }
                        if (this.manualOperation.RelaySoftAlarmActiveNC) {
                            this.chbRelaySoftAlarmNCMill.CheckState = System.Windows.Forms.CheckState.Checked;
                        }
                        else {
                            this.chbRelaySoftAlarmNCMill.CheckState = System.Windows.Forms.CheckState.Unchecked;
                        }
                        if (this.manualOperation.RelaySoftAlarmActiveNO) {
                            this.chbRelaySoftAlarmNOMill.CheckState = System.Windows.Forms.CheckState.Checked;
                        }
                        else {
                            this.chbRelaySoftAlarmNOMill.CheckState = System.Windows.Forms.CheckState.Unchecked;
                        }
                        if (this.manualOperation.ScaleOutletOpen) {
                            this.chbScaleOutletOpen.CheckState = System.Windows.Forms.CheckState.Checked;
                        }
                        else {
                            this.chbScaleOutletOpen.CheckState = System.Windows.Forms.CheckState.Unchecked;
                        }
                        if (this.manualOperation.ScaleOutletOpenIn) {
                            this.chbScaleOutletOpenIn.CheckState = System.Windows.Forms.CheckState.Checked;
                            this.chbScaleOutletOpenIn.Enabled = false;
                        }
                        else {
                            this.chbScaleOutletOpenIn.CheckState = System.Windows.Forms.CheckState.Unchecked;
                            this.chbScaleOutletOpenIn.Enabled = false;
                        }
                        if (this.manualOperation.ScaleOutletClosedIn) {
                            this.chbScaleOutletClosedIn.CheckState = System.Windows.Forms.CheckState.Checked;
                            this.chbScaleOutletClosedIn.Enabled = false;
                        }
                        else {
                            this.chbScaleOutletClosedIn.CheckState = System.Windows.Forms.CheckState.Unchecked;
                            this.chbScaleOutletClosedIn.Enabled = false;
                        }
                        if (this.manualOperation.OutletOpen) {
                            this.chbOutletOpen.CheckState = System.Windows.Forms.CheckState.Checked;
                        }
                        else {
                            this.chbOutletOpen.CheckState = System.Windows.Forms.CheckState.Unchecked;
                        }
                        if (this.manualOperation.OutletOpenIn) {
                            this.chbOutletOpenIn.CheckState = System.Windows.Forms.CheckState.Checked;
                            this.chbOutletOpenIn.Enabled = false;
                        }
                        else {
                            this.chbOutletOpenIn.CheckState = System.Windows.Forms.CheckState.Unchecked;
                            this.chbOutletOpenIn.Enabled = false;
                        }
                        if (this.manualOperation.OutletClosedIn) {
                            this.chbOutletClosedIn.CheckState = System.Windows.Forms.CheckState.Checked;
                            this.chbOutletClosedIn.Enabled = false;
                        }
                        else {
                            this.chbOutletClosedIn.CheckState = System.Windows.Forms.CheckState.Unchecked;
                            this.chbOutletClosedIn.Enabled = false;
                        }
                        if (this.manualOperation.AugerActive) {
                            this.chbAugerActive.CheckState = System.Windows.Forms.CheckState.Checked;
                        }
                        else {
                            this.chbAugerActive.CheckState = System.Windows.Forms.CheckState.Unchecked;
                        }
                        if (this.manualOperation.StartingDeliveryPassage) {
                            this.chbStartingDeliveryPassage.CheckState = System.Windows.Forms.CheckState.Checked;
                            this.chbStartingDeliveryPassage.Enabled = false;
                        }
                        else {
                            this.chbStartingDeliveryPassage.CheckState = System.Windows.Forms.CheckState.Unchecked;
                            this.chbStartingDeliveryPassage.Enabled = false;
                        }
                        if (this.manualOperation.DeliveryPassageActive) {
                            this.chbDeliveryPassageActive.CheckState = System.Windows.Forms.CheckState.Checked;
                        }
                        else {
                            this.chbDeliveryPassageActive.CheckState = System.Windows.Forms.CheckState.Unchecked;
                        }
                        if (this.manualOperation.DF_FeedhopperActive) {
                            this.chbFeedHopperActivate.CheckState = System.Windows.Forms.CheckState.Checked;
                        }
                        else {
                            this.chbFeedHopperActivate.CheckState = System.Windows.Forms.CheckState.Unchecked;
                        }
                        if (this.manualOperation.ActivateBottomBamper) {
                            this.chbActivateBottomBamper.CheckState = System.Windows.Forms.CheckState.Checked;
                        }
                        else {
                            this.chbActivateBottomBamper.CheckState = System.Windows.Forms.CheckState.Unchecked;
                        }
                        if (this.manualOperation.SectionBackwardFull) {
                            this.chbFullBackwards.CheckState = System.Windows.Forms.CheckState.Checked;
                        }
                        else {
                            this.chbFullBackwards.CheckState = System.Windows.Forms.CheckState.Unchecked;
                        }
                        if (this.manualOperation.SectionForwardFull) {
                            this.chbForward.CheckState = System.Windows.Forms.CheckState.Checked;
                        }
                        else {
                            this.chbForward.CheckState = System.Windows.Forms.CheckState.Unchecked;
                        }
                        if (this.manualOperation.Position1Active) {
                            this.chbPosition1.CheckState = System.Windows.Forms.CheckState.Checked;
                        }
                        else {
                            this.chbPosition1.CheckState = System.Windows.Forms.CheckState.Unchecked;
                        }
                        if (this.manualOperation.Position2Active) {
                            this.chbPosition2.CheckState = System.Windows.Forms.CheckState.Checked;
                        }
                        else {
                            this.chbPosition2.CheckState = System.Windows.Forms.CheckState.Unchecked;
                        }
                        if (this.manualOperation.BufferContainer1EmptyActive) {
                            this.chbBufferContainer1Empty.CheckState = System.Windows.Forms.CheckState.Checked;
                        }
                        else {
                            this.chbBufferContainer1Empty.CheckState = System.Windows.Forms.CheckState.Unchecked;
                        }
                        if (this.manualOperation.BufferContainer2EmptyActive) {
                            this.chbBufferContainer2Empty.CheckState = System.Windows.Forms.CheckState.Checked;
                        }
                        else {
                            this.chbBufferContainer2Empty.CheckState = System.Windows.Forms.CheckState.Unchecked;
                        }
                        if (this.manualOperation.OpenReturnOutlet) {
                            this.chbOpenReturnOutlet.CheckState = System.Windows.Forms.CheckState.Checked;
                        }
                        else {
                            this.chbOpenReturnOutlet.CheckState = System.Windows.Forms.CheckState.Unchecked;
                        }
                        if (this.manualOperation.ReturnOutletOpen) {
                            this.chbRetunOutletOpen.CheckState = System.Windows.Forms.CheckState.Checked;
                        }
                        else {
                            this.chbRetunOutletOpen.CheckState = System.Windows.Forms.CheckState.Unchecked;
                        }
                        if (this.manualOperation.ReturnOutletClosed) {
                            this.chbRetunOutletClosed.CheckState = System.Windows.Forms.CheckState.Checked;
                        }
                        else {
                            this.chbRetunOutletClosed.CheckState = System.Windows.Forms.CheckState.Unchecked;
                        }
                        if (this.manualOperation.SectionSiloFeedhopperRunning) {
                            this.chbFeedhopperRunning.CheckState = System.Windows.Forms.CheckState.Checked;
                        }
                        else {
                            this.chbFeedhopperRunning.CheckState = System.Windows.Forms.CheckState.Unchecked;
                        }
                        if (this.manualOperation.CoFunctioningEquipmentInOperation) {
                            this.chbDFCoFunctionEquipActivate.CheckState = System.Windows.Forms.CheckState.Checked;
                        }
                        else {
                            this.chbDFCoFunctionEquipActivate.CheckState = System.Windows.Forms.CheckState.Unchecked;
                        }
                        if (this.manualOperation.PreparationInOperation) {
                            this.chbDFPrepEquipActiv.CheckState = System.Windows.Forms.CheckState.Checked;
                        }
                        else {
                            this.chbDFPrepEquipActiv.CheckState = System.Windows.Forms.CheckState.Unchecked;
                        }
                        if (this.manualOperation.IntakeInOperation) {
                            this.chbDFIntakeActiv.CheckState = System.Windows.Forms.CheckState.Checked;
                        }
                        else {
                            this.chbDFIntakeActiv.CheckState = System.Windows.Forms.CheckState.Unchecked;
                        }
                        if (this.manualOperation.OutletOpen) {
                            this.chbOpenOutlet.CheckState = System.Windows.Forms.CheckState.Checked;
                        }
                        else {
                            this.chbOpenOutlet.CheckState = System.Windows.Forms.CheckState.Unchecked;
                        }
                        if (this.manualOperation.OutletOpenIn) {
                            this.chbDFOuteletOpen.CheckState = System.Windows.Forms.CheckState.Checked;
                        }
                        else {
                            this.chbDFOuteletOpen.CheckState = System.Windows.Forms.CheckState.Unchecked;
                        }
                        if (this.manualOperation.OutletClosedIn) {
                            this.chbDFOutletClosed.CheckState = System.Windows.Forms.CheckState.Checked;
                        }
                        else {
                            this.chbDFOutletClosed.CheckState = System.Windows.Forms.CheckState.Unchecked;
                        }
                    }
                }
                catch (System.Exception ex) {
                    if (((ex != null) 
                                && (ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException))) {
                        Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                    }
                    else {
                        if (((ex != null) 
                                    && ((ex.InnerException != null) 
                                    && (ex.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)))) {
                            Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                        }
                        else {
                            Lanrarex.Ixvario.UI.Util.GUI_Logger.Instance.logMessage(((("Message: " 
                                            + (ex.Message + "\nStackTrace: "))
                                            + ex.StackTrace)));
                            System.Windows.Forms.MessageBox.Show(ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        }
                    }
                }
            }
        }
    }
}
