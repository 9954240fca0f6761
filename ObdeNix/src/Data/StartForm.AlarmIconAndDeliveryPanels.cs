/*
 * Drives two parts of the start form's display. A worker-thread loop blinks the alarm picture box
 * while AlarmOnPlant stays true. A set of panel fillers show one DF_ActiveDelivery on the plant 1
 * or plant 2 receiver, feedhopper and return-outlet panels, in normal or section-silo form. Each
 * filler makes its panel and the panel's direct children visible, then writes captions looked up
 * in hashLanguage and values from the delivery. Weights are rounded by round, and ids come from
 * getSiloOrMixId, which in scale mode reads the batch of scale 1. showHideLabels and the two move
 * methods switch and shift label and menu groups between two layouts.
 */
using System;
using System.Threading;
using System.Windows.Forms;

using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.Util;


namespace Lanrarex.Ixvario.UI.Data
{
    public partial class StartForm : Form
    {
        #region Alarm icon
        /// <summary>
        /// Runs on a worker thread and blinks the alarm icon through BeginInvoke, so the picture
        /// box is only changed on the UI thread. One blink cycle takes about 1.2 s: 600 ms shown,
        /// then 600 ms hidden. The loop ends when AlarmOnPlant turns false or the form or application stops.
        /// </summary>
        private void iconThread()
        {
            // If the application is not running, nothing blinks and the else branch clears
            // AlarmOnPlant.
            if (Application_Is_Running)
            {
                // Any exception from BeginInvoke or Sleep ends the whole loop, and is only logged,
                // so blinking stops for this run of the method.
                try
                {
                    if (IsHandleCreated && Application_Is_Running)
                    {
                        // AlarmOnPlant is read once per pass, so when another thread clears it the
                        // current cycle still finishes. The loop stops at most about 1.2 s later.
                        while (AlarmOnPlant)
                        {
                            // The checks repeat before every post and sleep because the form can
                            // close while this thread sleeps. BeginInvoke needs a created handle.
                            // Once a check fails, the remaining steps are skipped and the next
                            // pass leaves the loop here.
                            if (!IsHandleCreated || !Application_Is_Running)
                                break;

                            // BeginInvoke queues the call on the UI thread and returns at once, so
                            // the 600 ms sleep starts right after queuing, not after the icon is
                            // drawn.
                            if (IsHandleCreated && Application_Is_Running)
                                BeginInvoke(haardAlarmIconInvoker);

                            if (IsHandleCreated && Application_Is_Running)
                                Thread.Sleep(600);

                            // The hide step comes last in each cycle, so a loop that ends after a
                            // full cycle leaves the icon hidden.
                            if (IsHandleCreated && Application_Is_Running)
                                BeginInvoke(noneAlarmIconInvoker);

                            if (IsHandleCreated && Application_Is_Running)
                                Thread.Sleep(600);
                        }
                    }
                }
                catch (Exception e)
                {
                    // Only the message and stack trace are logged; the exception is not rethrown,
                    // so the worker thread ends quietly.
                    GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
                }
            }
            else
            {
                // Clearing the flag here means a later start sees no pending alarm while the
                // application is not running.
                AlarmOnPlant = false;
            }
        }

        private void showAlarmIcon()
        {
            try
            {
                // IsDisposed is checked besides IsHandleCreated because setting properties on
                // controls of a disposed form throws. In that case the method does nothing.
                if (IsHandleCreated && Application_Is_Running && !this.IsDisposed && imageListStatusIcons.Images.Count >= 0)
                {
                    // Image 0 of imageListStatusIcons is the alarm picture. It is assigned before
                    // Visible is set, so the box is never shown with an older image.
                    this.pictureBoxAlarmIcon.Image = this.imageListStatusIcons.Images[0];
                    this.pictureBoxAlarmIcon.Visible = true;
                }
            }
            catch (Exception e)
            {
                GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
            }
        }

        private void showNoAlarmIcon()
        {
            try
            {
                if (IsHandleCreated && Application_Is_Running && !this.IsDisposed)
                {
                    // Only Visible is cleared and the image stays assigned, so the next show step
                    // just reassigns it and shows the box again.
                    this.pictureBoxAlarmIcon.Visible = false;
                }
            }
            catch (Exception e)
            {
                GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
            }
        }
        #endregion

        #region private methods

        private void moveAlternativeCompSilo(bool defaultLocation)
        {
            // With defaultLocation false the group moves 40 px left: captions go from 661 to 621
            // and values from 744 to 704. True restores 661 and 744.
            int y = 40;
            if (defaultLocation)
                y = 0;
            // Captions and values shift by the same amount, so the 83 px gap between the two
            // columns is kept in both layouts.
            lblALTERNATIVE_COMPONENT.Left = 661 - y;
            lblAlternativeNo.Left = 661 - y;
            lblAlternativeStock.Left = 661 - y;
            lblAlternativeSetpoint.Left = 661 - y;
            lblAlternativeActual.Left = 661 - y;
            lblAlternativeNo_value.Left = 744 - y;
            lblAlternativeStock_value.Left = 744 - y;
            lblAlternativeSetpoint_value.Left = 744 - y;
            lblAlternativeActual_value.Left = 744 - y;
        }

        private void movePrimaryCompSilo(bool defaultLocation)
        {
            // With defaultLocation false the primary group moves 15 px left: captions go from 282
            // to 267 and values from 366 to 351, keeping their 84 px gap.
            int x = 15;
            if (defaultLocation)
                x = 0;
            lblPRIMARY_COMPONENT.Left = 282 - x;
            lblPrimaryNo.Left = 282 - x;
            lblPrimaryStock.Left = 282 - x;
            lblPrimarySetpoint.Left = 282 - x;
            lblPrimaryActual.Left = 282 - x;
            lblPrimaryNo_value.Left = 366 - x;
            lblPrimaryStock_value.Left = 366 - x;
            lblPrimarySetpoint_value.Left = 366 - x;
            lblPrimaryActual_value.Left = 366 - x;
        }

        private string getSiloOrMixId(DF_ActiveDelivery ad, bool isScale)
        {
            string result = "";
            // isMix is true only for DF_MIXTYPE.MIX. Every other delivery type shows a single id
            // in both branches.
            bool isMix = (ad.DeliveryType == DF_MIXTYPE.MIX);

            if (isScale)
            {
                // Always takes scale 1, at index 1 behind the "No scale" placeholder at index 0, so
                // M_ScaleList must hold at least two entries, or this throws.
                Scale scale = (Scale)entityHolder.M_ScaleList.List[1];
                scale = scale.clone();
                Batch batch = null;
                // Any DeliveryPlantId other than 1 selects subcontainer two, not only the value 2.
                if (ad.DeliveryPlantId == 1)
                {
                    batch = scale.SubcontainerOneBatch;
                }
                else
                {
                    batch = scale.SubcontainerTwoBatch;
                }
                if (batch != null)
                {
                    if (ad.DeliveryPlantId == 1)
                    {

                        // The freefill case needs all three: a MIX delivery, FK_ifMix_ID equal to
                        // 0, and both IfMixID values above 0. For example, IfMixID1 = 3 and
                        // IfMixID2 = 7 give "3 + 7".
                        if (isMix && scale.SubcontainerOneBatch.FK_ifMix_ID == 0
                            && scale.SubcontainerOneBatch.IfMixID1 > 0 && scale.SubcontainerOneBatch.IfMixID2 > 0)
                        {
                            //this is a freefill mix
                            result = scale.SubcontainerOneBatch.IfMixID1 + " + " + scale.SubcontainerOneBatch.IfMixID2;
                        }
                        else
                        {
                            // In every other case the stored mix id is shown even when it is 0.
                            // For example, FK_ifMix_ID = 12 gives "12".
                            result = scale.SubcontainerOneBatch.FK_ifMix_ID + "";
                        }
                    }
                    else
                    {
                        if (isMix && scale.SubcontainerTwoBatch.FK_ifMix_ID == 0
                            && scale.SubcontainerTwoBatch.IfMixID1 > 0 && scale.SubcontainerTwoBatch.IfMixID2 > 0)
                        {
                            //this is a freefill mix
                            result = scale.SubcontainerTwoBatch.IfMixID1 + " + " + scale.SubcontainerTwoBatch.IfMixID2;
                        }
                        else
                        {
                            result = scale.SubcontainerTwoBatch.FK_ifMix_ID + "";
                        }
                    }
                }
                else
                {
                    // An empty subcontainer, with no batch, shows "0" instead of throwing on the
                    // null batch.
                    result = "0";
                }
            }
            else
            {
                // Outside scale mode the feedhopper id is shown, and for a MIX delivery the
                // secondary one is appended. For example, 5 and 6 give "5 + 6".
                result = ad.FeedhopperId + "";
                if (isMix)
                {
                    result += " + " + ad.SecondaryFeedhopperId;
                }
            }
            return result;
        }

        private void fillPnlPlant1Receiver(Lanrarex.Ixvario.PDBServer.BusinessEntities.DF_ActiveDelivery ad, bool isScale)
        {
            // The panel is made visible first, then setChildrenVisible turns on its direct child
            // controls before any text is written.
            pnlPlant1Receiver.Visible = true;
            setChildrenVisible(pnlPlant1Receiver);
            string str = getControlName(lblPlant1ReceiverNo1);
            // The caption key is the getControlName result, then "_", then ReceiverType's
            // ToString. Each receiver type therefore needs its own entry in hashLanguage.
            lblPlant1ReceiverNo1.Text = (string)(hashLanguage[(str + "_" + ad.ReceiverType.ToString())]);
            lblPlant1ReceiverNo_Value1.Text = ad.ReceiverId + "";
            str = getControlName(lblPlant1MixSiloNo1);
            // In scale mode the "_MIX" suffix selects a different caption, matching the mix id
            // that getSiloOrMixId returns in that mode.
            lblPlant1MixSiloNo1.Text = (string)(hashLanguage[(str + (isScale ? "_MIX" : ""))]);
            lblPlant1MixSiloNo_Value1.Text = getSiloOrMixId(ad, isScale);
            // Weights pass through round, so 1234.6 shows as "1235" followed by the kg text.
            lblPlant1Actual_Value1.Text = round(ad.AmountDeliveredToReceiverInKg) + " " + kg;
            lblPlant1SetPoint_Value1.Text = round(ad.SetpointInKg) + " " + kg;
        }

        /// <summary>
        /// Does the same steps as the plant 1 receiver filler, on plant 2 controls. In scale mode,
        /// the delivery's DeliveryPlantId, not this panel, decides which subcontainer
        /// getSiloOrMixId reads.
        /// </summary>
        private void fillPnlPlant2Receiver(Lanrarex.Ixvario.PDBServer.BusinessEntities.DF_ActiveDelivery ad, bool isScale)
        {
            pnlPlant2Receiver.Visible = true;
            setChildrenVisible(pnlPlant2Receiver);
            string str = getControlName(lblPlant2ReceiverNo1);
            lblPlant2ReceiverNo1.Text = (string)(hashLanguage[(str + "_" + ad.ReceiverType.ToString())]);
            lblPlant2ReceiverNo_Value1.Text = ad.ReceiverId + "";
            str = getControlName(lblPlant2MixSiloNo1);
            lblPlant2MixSiloNo1.Text = (string)(hashLanguage[(str + (isScale ? "_MIX" : ""))]);
            lblPlant2MixSiloNo_Value1.Text = getSiloOrMixId(ad, isScale);
            lblPlant2Actual_Value1.Text = round(ad.AmountDeliveredToReceiverInKg) + " " + kg;
            lblPlant2SetPoint_Value1.Text = round(ad.SetpointInKg) + " " + kg;
        }

        private void fillPnlPlant1Feedhopper(Lanrarex.Ixvario.PDBServer.BusinessEntities.DF_ActiveDelivery ad, bool isScale)
        {
            pnlPlant1Feedhopper.Visible = true;
            setChildrenVisible(pnlPlant1Feedhopper);
            lblPlant1MixSiloNo_Value3.Text = getSiloOrMixId(ad, isScale);
            string str = getControlName(lblPlant1MixSiloNo3);
            lblPlant1MixSiloNo3.Text = (string)(hashLanguage[(str + (isScale ? "_MIX" : ""))]);
            str = getControlName(lblPlant1ReceiverNo3);
            lblPlant1ReceiverNo3.Text = (string)(hashLanguage[(str + "_" + ad.ReceiverType.ToString())]);
            lblPlant1ReceiverNo_Value3.Text = ad.ReceiverId + "";
            lblPlant1SetPoint_Value3.Text = round(ad.SetpointInKg) + " " + kg;
            // A MIX delivery shows both pulled amounts, each rounded separately. For example,
            // 120.4 and 80.6 give "120 + 81" followed by the kg text.
            if (ad.DeliveryType == DF_MIXTYPE.MIX)
                lblPlant1Actual_Value3.Text = round(ad.AmountPulledFromPrimaryMixsiloInKg) + " + " + round(ad.AmountPulledFromSecondaryMixsiloInKg) + " " + kg;
            else
                lblPlant1Actual_Value3.Text = round(ad.AmountPulledFromPrimaryMixsiloInKg) + " " + kg;
        }

        private void fillPnlPlant1FeedhopperSectionSilo(Lanrarex.Ixvario.PDBServer.BusinessEntities.DF_ActiveDelivery ad)
        {
            // In the section-silo variant, the silo field shows ReceiverId instead of a silo or
            // mix id. Setpoint and actual are the EmptySectionsilo times with the sec text, not
            // rounded.
            pnlPlant1Feedhopper.Visible = true;
            setChildrenVisible(pnlPlant1Feedhopper);
            lblPlant1MixSiloNo_Value3.Text = ad.ReceiverId + "";
            string str = getControlName(lblPlant1MixSiloNo3);
            lblPlant1MixSiloNo3.Text = (string)(hashLanguage[(str + "_SECTIONSILO")]);
            str = getControlName(lblPlant1ReceiverNo3);
            lblPlant1ReceiverNo3.Text = (string)(hashLanguage[(str + "_" + ad.ReceiverType.ToString())]);
            lblPlant1ReceiverNo_Value3.Text = ad.ReceiverId + "";
            lblPlant1SetPoint_Value3.Text = ad.EmptySectionsiloSetpointTimeInSec + " " + sec;
            lblPlant1Actual_Value3.Text = ad.EmptySectionsiloActualTimeInSec + " " + sec;
        }

        /// <summary>
        /// Mirrors the plant 1 feedhopper filler on plant 2 controls, including the two-amount
        /// display for MIX deliveries.
        /// </summary>
        private void fillPnlPlant2Feedhopper(Lanrarex.Ixvario.PDBServer.BusinessEntities.DF_ActiveDelivery ad, bool isScale)
        {
            pnlPlant2Feedhopper.Visible = true;
            setChildrenVisible(pnlPlant2Feedhopper);
            lblPlant2MixSiloNo_Value3.Text = getSiloOrMixId(ad, isScale);
            string srt = getControlName(lblPlant2MixSiloNo3);
            lblPlant2MixSiloNo3.Text = (string)(hashLanguage[(srt + (isScale ? "_MIX" : ""))]);
            srt = getControlName(lblPlant2ReceiverNo3);
            lblPlant2ReceiverNo3.Text = (string)(hashLanguage[(srt + "_" + ad.ReceiverType.ToString())]);
            lblPlant2ReceiverNo_Value3.Text = ad.ReceiverId + "";
            lblPlant2SetPoint_Value3.Text = round(ad.SetpointInKg) + " " + kg;
            if (ad.DeliveryType == DF_MIXTYPE.MIX)
                lblPlant2Actual_Value3.Text = round(ad.AmountPulledFromPrimaryMixsiloInKg) + " + " + round(ad.AmountPulledFromSecondaryMixsiloInKg) + " " + kg;
            else
                lblPlant2Actual_Value3.Text = round(ad.AmountPulledFromPrimaryMixsiloInKg) + " " + kg;
        }

        /// <summary>
        /// Mirrors the plant 1 section-silo feedhopper filler. ReceiverId fills both the silo field
        /// and the receiver field.
        /// </summary>
        private void fillPnlPlant2FeedhopperSectionSilo(Lanrarex.Ixvario.PDBServer.BusinessEntities.DF_ActiveDelivery ad)
        {
            pnlPlant2Feedhopper.Visible = true;
            setChildrenVisible(pnlPlant2Feedhopper);
            lblPlant2MixSiloNo_Value3.Text = ad.ReceiverId + "";
            string srt = getControlName(lblPlant2MixSiloNo3);
            lblPlant2MixSiloNo3.Text = (string)(hashLanguage[(srt + "_SECTIONSILO")]);
            srt = getControlName(lblPlant2ReceiverNo3);
            lblPlant2ReceiverNo3.Text = (string)(hashLanguage[(srt + "_" + ad.ReceiverType.ToString())]);
            lblPlant2ReceiverNo_Value3.Text = ad.ReceiverId + "";
            lblPlant2SetPoint_Value3.Text = ad.EmptySectionsiloSetpointTimeInSec + " " + sec;
            lblPlant2Actual_Value3.Text = ad.EmptySectionsiloActualTimeInSec + " " + sec;
        }

        private void fillPnlPlant1ReturnOutlet(Lanrarex.Ixvario.PDBServer.BusinessEntities.DF_ActiveDelivery ad)
        {
            pnlPlant1ReturnOutlet.Visible = true;
            string str = getControlName(lblPlant1MixSiloNo2);
            // The caption key is the bare getControlName result with no suffix, unlike the
            // section-silo variant, which appends "_SECTIONSILO".
            lblPlant1MixSiloNo2.Text = (string)(hashLanguage[(str)]);
            setChildrenVisible(pnlPlant1ReturnOutlet);
            // isScale is passed as false, so the return outlet always shows the feedhopper id or
            // ids, never a scale mix id.
            lblPlant1MixSiloNo_Value2.Text = getSiloOrMixId(ad, false);
            lblPlant1SetPoint_Value2.Text = round(ad.ReturnAmountSetpoint) + " " + kg;
            lblPlant1Actual_Value2.Text = round(ad.ReturnAmountActual) + " " + kg;
        }

        private void fillPnlPlant1ReturnOutletSectionSilo(Lanrarex.Ixvario.PDBServer.BusinessEntities.DF_ActiveDelivery ad)
        {
            pnlPlant1ReturnOutlet.Visible = true;
            string str = getControlName(lblPlant1MixSiloNo2);
            lblPlant1MixSiloNo2.Text = (string)(hashLanguage[(str + "_SECTIONSILO")]);
            // setChildrenVisible must run before the hiding lines below. If the order is swapped,
            // the setpoint and actual labels are shown again.
            setChildrenVisible(pnlPlant1ReturnOutlet);
            lblPlant1MixSiloNo_Value2.Text = ad.ReceiverId + "";
            lblPlant1SetPoint2.Visible = false;
            lblPlant1SetPoint_Value2.Visible = false;
            lblPlant1Actual_Value2.Visible = false;
            lblPlant1Actual_Value2.Visible = false;
        }

        /// <summary>
        /// Mirrors the plant 1 return outlet on plant 2 controls, using the return setpoint and
        /// actual amounts rounded to whole kg.
        /// </summary>
        private void fillPnlPlant2ReturnOutlet(Lanrarex.Ixvario.PDBServer.BusinessEntities.DF_ActiveDelivery ad)
        {
            pnlPlant2ReturnOutlet.Visible = true;
            string str = getControlName(lblPlant2MixSiloNo2);
            lblPlant2MixSiloNo2.Text = (string)(hashLanguage[(str)]);
            setChildrenVisible(pnlPlant2ReturnOutlet);
            lblPlant2MixSiloNo_Value2.Text = getSiloOrMixId(ad, false);
            lblPlant2SetPoint_Value2.Text = round(ad.ReturnAmountSetpoint) + " " + kg;
            lblPlant2Actual_Value2.Text = round(ad.ReturnAmountActual) + " " + kg;

        }

        private void fillPnlPlant2ReturnOutletSectionSilo(Lanrarex.Ixvario.PDBServer.BusinessEntities.DF_ActiveDelivery ad)
        {
            pnlPlant2ReturnOutlet.Visible = true;
            string str = getControlName(lblPlant2MixSiloNo2);
            lblPlant2MixSiloNo2.Text = (string)(hashLanguage[(str + "_SECTIONSILO")]);
            // As in the plant 1 variant, all children are shown first so that the lines below can
            // hide the setpoint and actual labels afterwards.
            setChildrenVisible(pnlPlant2ReturnOutlet);
            lblPlant2MixSiloNo_Value2.Text = ad.ReceiverId + "";
            lblPlant2SetPoint2.Visible = false;
            lblPlant2SetPoint_Value2.Visible = false;
            lblPlant2Actual_Value2.Visible = false;
            lblPlant2Actual_Value2.Visible = false;
        }

        private void setChildrenVisible(Control control)
        {
            // Only direct children are changed; controls nested inside them keep their own Visible
            // state.
            foreach (Control control2 in control.Controls)
            {
                control2.Visible = true;
            }
        }

        private string round(double amount)
        {
            // Math.Round with no rounding mode rounds halves to even, so 2.5 gives "2" and 3.5
            // gives "4". The text comes from double's culture-dependent ToString.
            return Math.Round(amount, 0) + "";
        }

        private void showHideLabels(bool show)
        {
            // Passing true shows the tank, scale, component, mix, silo and per-section entries
            // plus both component label groups. False hides them all.
            lblActualWeigthTank1.Visible = show;
            txtActualWeigthTank1.Visible = show;
            lblDFScaleActual.Visible = show;
            lblDFScaleActual_Value.Visible = show;
            miComponentsPrint.Visible = show;
            miMixesPrint.Visible = show;
            miContentsOfTank.Visible = show;
            toolContentsOfTank.Visible = show;
            miComponents.Visible = show;
            toolComponents.Visible = show;
            toolMixes.Visible = show;
            miMixes.Visible = show;
            miTaringOfScale.Visible = show;
            // These six mix-silo and feedhopper tool, menu and print entries take !show, so they
            // are visible exactly when the other group is hidden.
            toolDF_MixSilo.Visible = !show;
            miDF_MixSilo.Visible = !show;
            miDF_MixSiloPrint.Visible = !show;
            toolFeedhopper.Visible = !show;
            miFeedhopper.Visible = !show;
            miFeedhopperPrint.Visible = !show;
            toolSilo.Visible = show;
            miSilo.Visible = show;
            miSiloPrint.Visible = show;
            miComponentPerSection.Visible = show;
            miExpectConsumptionOfComp.Visible = show;
            miExpectCriticalStockOfComp.Visible = show;
            miComponentPerSectionPrint.Visible = show;
            miExpectConsumptionOfCompPrint.Visible = show;
            miExpectCriticalStockOfCompPrint.Visible = show;
            //Primary Component
            this.lblPRIMARY_COMPONENT.Visible = show;
            this.lblPrimaryNo.Visible = show;
            this.lblPrimaryStock.Visible = show;
            this.lblPrimarySetpoint.Visible = show;
            this.lblPrimaryActual.Visible = show;
            this.lblPrimaryNo_value.Visible = show;
            this.lblPrimaryStock_value.Visible = show;
            this.lblPrimarySetpoint_value.Visible = show;
            this.lblPrimaryActual_value.Visible = show;

            //Alternative Component
            this.lblALTERNATIVE_COMPONENT.Visible = show;
            this.lblAlternativeNo.Visible = show;
            this.lblAlternativeStock.Visible = show;
            this.lblAlternativeSetpoint.Visible = show;
            this.lblAlternativeActual.Visible = show;
            this.lblAlternativeNo_value.Visible = show;
            this.lblAlternativeStock_value.Visible = show;
            this.lblAlternativeSetpoint_value.Visible = show;
            this.lblAlternativeActual_value.Visible = show;
        }
        #endregion
    }
}
