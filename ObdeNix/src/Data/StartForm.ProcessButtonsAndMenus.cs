/*
 * Handles the five process-line buttons, the menu items and the login, logout and cleanup events
 * of the start form. A process button follows a fixed path: it reads that line's scale name under
 * a lock and puts it in the status bar, blanks the old line's values, stores the line number on
 * the shared coh object, moves the button highlight, loads the plant objects for the new line and
 * redraws the plant. Most menu handlers first cancel pending grid edits in the visible control,
 * hide every custom control, fill the target control with setData and then show it. Shared state
 * is read from coh (active tab, plant type, help path) and from entityHolder (scale list and the
 * last entity viewed on each screen).
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xceed.SmartUI;
using Janus.Windows.GridEX.EditControls;
using System.Drawing.Printing;
using Janus.Windows.GridEX;
using System.Diagnostics;

using Lanrarex.Ixvario.PDBServer;
using Lanrarex.Ixvario.UI.Util;
using Lanrarex.Ixvario.UI.Dialog;
using Com.Ray.NineRays.Reporting.Viewer;
using System.Collections.Generic;


namespace Lanrarex.Ixvario.UI.Data
{
    public partial class StartForm : Form
    {

        #region Private Methods
        /// <summary>
        /// Hides every label and panel of the plant overview, including both sets of feeder panels
        /// and the dual trough and feed-rate fields. Which of them are shown again is decided
        /// elsewhere.
        /// </summary>
        private void hideAllLabels()
        {
            // Each member is set to false unconditionally, so calling this again leaves the same
            // result and nothing is shown until other code turns items back on.
            lblPrimaryActual_value.Visible = false;
            lblPrimarySetpoint_value.Visible = false;
            lblPrimaryStock_value.Visible = false;
            lblPrimaryNo_value.Visible = false;
            lblIntaketank_ScaleNo_value.Visible = false;
            lblIntaketankActual_value.Visible = false;
            lblIntaketankActual.Visible = false;
            lblIntaketank_ScaleNo.Visible = false;
            lblPrimaryActual.Visible = false;
            lblPrimarySetpoint.Visible = false;
            lblPrimaryStock.Visible = false;
            lblPrimaryNo.Visible = false;
            lblINTAKETANK.Visible = false;
            lblPRIMARY_COMPONENT.Visible = false;
            lblTroughActual_value.Visible = false;
            lblAlternativeActual_value.Visible = false;
            lblAlternativeSetpoint_value.Visible = false;
            lblAlternativeStock_value.Visible = false;
            lblAlternativeNo_value.Visible = false;
            lblTroughSetpoint_value.Visible = false;
            lblTroughPenNo_value.Visible = false;
            lblTroughSektionNo_value.Visible = false;
            lblTroughSetpointDual.Visible = false;
            lblTroughSetpointDual_value.Visible = false;
            lblTroughActualDual.Visible = false;
            lblTroughActualDual_value.Visible = false;
            lblMixActual_value.Visible = false;
            lbl_LM_Tank_value.Visible = false;
            lbl_LM_Scale_value.Visible = false;
            lblMix_value.Visible = false;
            lblSatellittank_ScaleNo_value.Visible = false;
            lblMixName.Visible = false;
            lblMixActual.Visible = false;
            lblMix.Visible = false;
            lblScaleNoOnPlantOverview.Visible = false;
            lblFeedDistribuationRate_value.Visible = false;

            lblSatellittankActual_value.Visible = false;
            lblTroughActual.Visible = false;
            lblTroughSetpoint.Visible = false;
            lblTroughPenNo.Visible = false;
            lblTroughSektionNo.Visible = false;
            lblSatellittankActual.Visible = false;
            lblSatellittank_ScaleNo.Visible = false;
            lblAlternativeActual.Visible = false;
            lblAlternativeSetpoint.Visible = false;
            lblAlternativeStock.Visible = false;
            lblAlternativeNo.Visible = false;
            lblFeedDistribuationRate.Visible = false;
            lblSATELLITTANK.Visible = false;
            lblALTERNATIVE_COMPONENT.Visible = false;
            lblSatTankPCID_value.Visible = false;
            lblIntakeTankPCID_value.Visible = false;
            lblSatTankPCID.Visible = false;
            lblIntakeTankPCID.Visible = false;
            lblFeedDistribuationRateDual.Visible = false;
            // The delivery checkbox is hidden together with the labels, so it disappears from the
            // overview as well.
            cbMPViewDelivery.Visible = false;
            lblFeedDistribuationRateDual_value.Visible = false;
            // The feed hopper, receiver and return outlet panels of both plant 1 and plant 2 are
            // hidden together, whichever line is active.
            pnlPlant1Feedhopper.Visible = false;
            pnlPlant1Receiver.Visible = false;
            pnlPlant1ReturnOutlet.Visible = false;
            pnlPlant2Feedhopper.Visible = false;
            pnlPlant2Receiver.Visible = false;
            pnlPlant2ReturnOutlet.Visible = false;
            // The DF scale caption and its value are hidden last, with the rest of the overview.
            lblDFScaleActual.Visible = false;
            lblDFScaleActual_Value.Visible = false;

        }
        /// <summary>
        /// Blanks the value labels of the trough, tanks, components, PC ids and dual trough. The
        /// caption labels and the mix and feed-rate values are left as they are.
        /// </summary>
        private void initLabels()
        {

            // Unlike resetLabels, this also blanks the trough section, pen, setpoint and actual
            // values.
            lblTroughSektionNo_value.Text = "";
            lblTroughPenNo_value.Text = "";
            lblTroughSetpoint_value.Text = "";
            lblTroughActual_value.Text = "";

            // Satellite tank scale number and actual weight are cleared as one pair.
            lblSatellittank_ScaleNo_value.Text = "";
            lblSatellittankActual_value.Text = "";


            // Intake tank scale number and actual weight are cleared as one pair, like the
            // satellite tank.
            lblIntaketank_ScaleNo_value.Text = "";
            lblIntaketankActual_value.Text = "";


            // The four primary component values are cleared here; the alternative component block
            // below mirrors them.
            lblPrimaryNo_value.Text = "";
            lblPrimaryStock_value.Text = "";
            lblPrimarySetpoint_value.Text = "";
            lblPrimaryActual_value.Text = "";


            lblAlternativeNo_value.Text = "";
            lblAlternativeStock_value.Text = "";
            lblAlternativeSetpoint_value.Text = "";
            lblAlternativeActual_value.Text = "";


            // The PC id values of both tanks are blanked. resetLabels clears these same two.
            lblSatTankPCID_value.Text = "";
            lblIntakeTankPCID_value.Text = "";

            // The dual trough setpoint and actual values are blanked only here, not in
            // resetLabels.
            lblTroughSetpointDual_value.Text = "";
            lblTroughActualDual_value.Text = "";

        }
        /// <summary>
        /// Highlights the selected process button with ControlDark and sets the other four to
        /// Control. A number outside 1..5 changes no colours.
        /// </summary>
        private void colorButton(int buttonNo)
        {
            // Only property writes happen inside the try. Any exception is logged with its message
            // and stack trace, and the stack trace is also shown in a message box.
            try
            {

                // Every branch writes all five buttons, so the previous highlight is cleared on
                // each call. Example: colorButton(3) makes btnProcess3 ControlDark and buttons 1,
                // 2, 4 and 5 Control.
                if (buttonNo == 1)
                {
                    this.btnProcess1.BackColor = SystemColors.ControlDark;
                    this.btnProcess2.BackColor = SystemColors.Control;
                    this.btnProcess3.BackColor = SystemColors.Control;
                    this.btnProcess4.BackColor = SystemColors.Control;
                    this.btnProcess5.BackColor = SystemColors.Control;
                }
                else if (buttonNo == 2)
                {
                    this.btnProcess1.BackColor = SystemColors.Control;
                    this.btnProcess2.BackColor = SystemColors.ControlDark;
                    this.btnProcess3.BackColor = SystemColors.Control;
                    this.btnProcess4.BackColor = SystemColors.Control;
                    this.btnProcess5.BackColor = SystemColors.Control;
                }
                else if (buttonNo == 3)
                {
                    this.btnProcess1.BackColor = SystemColors.Control;
                    this.btnProcess2.BackColor = SystemColors.Control;
                    this.btnProcess3.BackColor = SystemColors.ControlDark;
                    this.btnProcess4.BackColor = SystemColors.Control;
                    this.btnProcess5.BackColor = SystemColors.Control;
                }
                else if (buttonNo == 4)
                {
                    this.btnProcess1.BackColor = SystemColors.Control;
                    this.btnProcess2.BackColor = SystemColors.Control;
                    this.btnProcess3.BackColor = SystemColors.Control;
                    this.btnProcess4.BackColor = SystemColors.ControlDark;
                    this.btnProcess5.BackColor = SystemColors.Control;
                }
                else if (buttonNo == 5)
                {
                    // The last branch handles button 5. After it, any other value falls through
                    // with no change, so the old highlight stays.
                    this.btnProcess1.BackColor = SystemColors.Control;
                    this.btnProcess2.BackColor = SystemColors.Control;
                    this.btnProcess3.BackColor = SystemColors.Control;
                    this.btnProcess4.BackColor = SystemColors.Control;
                    this.btnProcess5.BackColor = SystemColors.ControlDark;
                }
            }
            catch (Exception ex)
            {
                GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                MessageBox.Show(ex.StackTrace);
            }
        }
        /// <summary>
        /// Blanks only the tank and component value labels before a line switch. Trough, mix and
        /// PC-related values other than the tank ids keep their last text until they are refreshed.
        /// </summary>
        private void resetLabels()
        {
            // Intake tank values are blanked first, then the satellite tank, primary and
            // alternative component blocks. The order has no effect because each line only sets
            // Text.
            lblIntakeTankPCID_value.Text = "";
            lblIntaketank_ScaleNo_value.Text = "";
            lblIntaketankActual_value.Text = "";

            lblSatTankPCID_value.Text = "";
            lblSatellittank_ScaleNo_value.Text = "";
            lblSatellittankActual_value.Text = "";

            // Both component blocks are blanked in full: stock, number, setpoint and actual.
            lblPrimaryStock_value.Text = "";
            lblPrimaryNo_value.Text = "";
            lblPrimarySetpoint_value.Text = "";
            lblPrimaryActual_value.Text = "";

            lblAlternativeStock_value.Text = "";
            lblAlternativeNo_value.Text = "";
            lblAlternativeSetpoint_value.Text = "";
            lblAlternativeActual_value.Text = "";
        }
        #endregion



        #region private Event Handling Methods


        private void btnProcess1_Click(object sender, EventArgs e)
        {
            try
            {
                // The lock is taken on the EntityHolder.Instance list, while the reads inside go
                // through the entityHolder field. These guard the same data only while both refer
                // to the same holder.
                lock (EntityHolder.Instance.M_ScaleList)
                {
                    // The lock covers only the scale name lookup. The plant redraw below runs
                    // outside it.
                    if (entityHolder.M_ScaleList.List.Count > 0)
                    {
                        // Button 1 reads scale 1 at List[1]: place 0 holds the server's "No scale"
                        // placeholder, so scale n is at List[n]. The guard only checks Count > 0, so
                        // a list holding the placeholder alone makes this index throw; the catch
                        // below then logs it and shows the stack trace.
                        txtStatusBarScaleName.Text = ((PDBServer.BusinessEntities.Scale)entityHolder.M_ScaleList.List[1]).Name;
                    }
                }

                // Order matters: the old line's values are blanked, then the active tab is stored,
                // then the objects for the new line are loaded, and only after that is the plant
                // drawn. If drawing comes before updatePlantOverviewObjects, it paints the
                // previous line's data.
                resetLabels();
                // Line number 1 goes onto the shared coh object before
                // updatePlantOverviewObjects(1) is called.
                coh.ActiveTabOnStartForm = 1;
                // The button highlight changes before the plant objects are loaded, so it moves
                // even if loading fails later.
                colorButton(1);
                updatePlantOverviewObjects(1);
                drawPlant();
                // Invalidate only queues a repaint. paintDynamicPlant then draws the changing
                // parts on top of the static plant prepared by drawPlant.
                pictureBoxPlantOverview.Invalidate();
                paintDynamicPlant();

            }
            catch (Exception ex)
            {
                // An exception at any step skips the steps after it. If the scale lookup throws,
                // for instance, the labels are not reset and ActiveTabOnStartForm is not changed.
                GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                MessageBox.Show(ex.StackTrace);
            }
        }
        /// <summary>
        /// Same sequence as button 1 with line number 2 passed to every call. Only the guard and
        /// the list index differ.
        /// </summary>
        private void btnProcess2_Click(object sender, EventArgs e)
        {
            try
            {
                lock (EntityHolder.Instance.M_ScaleList)
                {
                    // Guard for the second scale entry, checked while the list is locked.
                    if (entityHolder.M_ScaleList.List.Count > 1)
                    {
                        // Reads scale 2 at List[2] under a Count > 1 guard. With one scale beside
                        // the placeholder the index is out of range, and the catch below gets it.
                        txtStatusBarScaleName.Text = ((PDBServer.BusinessEntities.Scale)entityHolder.M_ScaleList.List[2]).Name;
                    }
                }

                resetLabels();
                coh.ActiveTabOnStartForm = 2;
                colorButton(2);
                updatePlantOverviewObjects(2);
                drawPlant();
                pictureBoxPlantOverview.Invalidate();
                paintDynamicPlant();
            }
            catch (Exception ex)
            {
                GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                MessageBox.Show(ex.StackTrace);
            }
        }
        /// <summary>
        /// Same sequence as button 1 with line number 3 passed to every call.
        /// </summary>
        private void btnProcess3_Click(object sender, EventArgs e)
        {
            try
            {

                lock (EntityHolder.Instance.M_ScaleList)
                {
                    if (entityHolder.M_ScaleList.List.Count > 2)
                    {
                        // Reads scale 3 at List[3] under a Count > 2 guard, so two scales beside the
                        // placeholder make this throw, in the same way as the other process buttons.
                        txtStatusBarScaleName.Text = ((PDBServer.BusinessEntities.Scale)entityHolder.M_ScaleList.List[3]).Name;
                    }
                }

                // The order of these calls matches button 1, and the same ordering rule applies.
                resetLabels();
                coh.ActiveTabOnStartForm = 3;
                colorButton(3);
                updatePlantOverviewObjects(3);
                drawPlant();
                pictureBoxPlantOverview.Invalidate();
                paintDynamicPlant();
            }
            catch (Exception ex)
            {
                GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                MessageBox.Show(ex.StackTrace);
            }
        }
        /// <summary>
        /// Same sequence as button 1 with line number 4 passed to every call.
        /// </summary>
        private void btnProcess4_Click(object sender, EventArgs e)
        {
            try
            {

                lock (EntityHolder.Instance.M_ScaleList)
                {
                    if (entityHolder.M_ScaleList.List.Count > 3)
                    {
                        // Reads scale 4 at List[4] under a Count > 3 guard, so three scales beside
                        // the placeholder make this throw.
                        txtStatusBarScaleName.Text = ((PDBServer.BusinessEntities.Scale)entityHolder.M_ScaleList.List[4]).Name;
                    }
                }

                // Reset, store tab 4, highlight, load, draw and repaint, in the same order as the
                // other buttons.
                resetLabels();
                coh.ActiveTabOnStartForm = 4;
                colorButton(4);
                updatePlantOverviewObjects(4);
                drawPlant();
                pictureBoxPlantOverview.Invalidate();
                paintDynamicPlant();
            }
            catch (Exception ex)
            {
                GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                MessageBox.Show(ex.StackTrace);
            }
        }
        /// <summary>
        /// Same sequence as button 1 with line number 5 passed to every call.
        /// </summary>
        private void btnProcess5_Click(object sender, EventArgs e)
        {
            try
            {
                lock (EntityHolder.Instance.M_ScaleList)
                {
                    if (entityHolder.M_ScaleList.List.Count > 4)
                    {
                        // Reads scale 5 at List[5] under a Count > 4 guard, so four scales beside the
                        // placeholder make this throw; it needs the placeholder and five scales.
                        txtStatusBarScaleName.Text = ((PDBServer.BusinessEntities.Scale)entityHolder.M_ScaleList.List[5]).Name;
                    }
                }

                resetLabels();
                // coh.ActiveTabOnStartForm becomes 5, the highest value any button in this class
                // stores.
                coh.ActiveTabOnStartForm = 5;
                colorButton(5);
                updatePlantOverviewObjects(5);
                drawPlant();
                pictureBoxPlantOverview.Invalidate();
                paintDynamicPlant();
            }
            catch (Exception ex)
            {
                GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                MessageBox.Show(ex.StackTrace);
            }
        }
        #endregion

        #region public methods

        /// <summary>
        /// This method clears all the text field on Startform.
        /// </summary>
        public void clearTextFieldOnLogout()
        {
            // All five tank weight boxes are cleared, whatever the number of scales.
            txtActualWeigthTank1.Text = "";
            txtActualWeigthTank2.Text = "";
            txtActualWeigthTank3.Text = "";
            txtActualWeigthTank4.Text = "";
            txtActualWeigthTank5.Text = "";

            // Alarm, date, program watch and running mode text go blank together.
            txtAlarm.Text = "";
            txtDate.Text = "";
            txtProgramWatch.Text = "";
            txtRunningmode.Text = "";
            // Invalidate(false) repaints the running-mode box without its child controls, so the
            // cleared state shows at once.
            txtRunningmode.Invalidate(false);

            // The scale name that the process buttons put in the status bar is cleared too.
            txtStatusBarScaleName.Text = "";

            txtTime.Text = "";

            // Username and time are cleared last among the text fields.
            txtUsername.Text = "";

            // All five process buttons are disabled, so their click handlers are not raised while
            // they stay disabled. Their colours are left unchanged.
            btnProcess1.Enabled = false;

            btnProcess2.Enabled = false;

            btnProcess3.Enabled = false;

            btnProcess4.Enabled = false;

            btnProcess5.Enabled = false;
        }
        #endregion

        #region delgetes event

        /// <summary>
        /// The logout work runs first, then the farm overview is shown. The form is swapped for the
        /// overview instead of being closed.
        /// </summary>
        private void guiDelegate_closeStartFormEvent()
        {
            // Logout work has to finish before the farm overview opens, because both run on this
            // thread one after the other.
            doLogoutWork(true);
            showFarmOverviewCC();
        }
        /// <summary>
        /// Writes a log line and then forces a full garbage collection on this client. Failures are
        /// logged and shown in the same way as the other handlers.
        /// </summary>
        private void guiDelegate_forceGarbageCollectionOnClientsEvent()
        {

            try
            {
                // The log entry comes before the collection, so each request is recorded even if
                // collecting throws.
                GUI_Logger.Instance.logMessage("forceGarbageCollectionOnClientsEvent");

                // The first Collect queues finalizers, WaitForPendingFinalizers runs them, and the
                // second Collect reclaims the objects those finalizers released.
                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();
                System.GC.Collect();

            }
            catch (Exception ex)
            {
                GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                MessageBox.Show(ex.StackTrace);
            }
        }
        /// <summary>
        /// On login mainMenu is enabled, but on logout it is not disabled. Only its individual
        /// items and the toolbar are turned off.
        /// </summary>
        private void guiDelegate_loginStatusEvent(Boolean isLoggedIn)
        {
            try
            {
                // True enables the toolbar and all menu items. False goes to the else branch.
                if (isLoggedIn == true)
                {
                    // The toolbar and the menu bar itself are enabled first, then the six
                    // top-level menu items.
                    this.smartToolBar1.Enabled = true;
                    this.mainMenu.Enabled = true;
                    this.miFile.Enabled = true;
                    this.miData.Enabled = true;
                    this.miPrint.Enabled = true;
                    this.miHelp.Enabled = true;
                    this.miFunction.Enabled = true;
                    this.miBack.Enabled = true;
                }
                else
                {
                    // The logout branch mirrors the login branch, without the mainMenu line.
                    this.smartToolBar1.Enabled = false;
                    this.miFile.Enabled = false;
                    this.miData.Enabled = false;
                    this.miPrint.Enabled = false;
                    this.miHelp.Enabled = false;
                    this.miFunction.Enabled = false;
                    this.miBack.Enabled = false;
                }

            }
            catch (Exception ex)
            {
                GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                MessageBox.Show(ex.StackTrace);
            }
        }

        #endregion

        #region smart item Eventhandling

        /// <summary>
        /// Opens the feeding valve screen. setData is called before Show, so the control holds
        /// current data when it appears.
        /// </summary>
        private void miFeedingValves_Click(object sender, SmartItemClickEventArgs e)
        {

            // Every menu handler below first cancels any edit still pending in the grids of the
            // visible control, so a half-typed row is not carried over to the next screen.
            UserControl uc = getActiveUserControl();
            if (uc != null)
            {
                cancelAllEditOnGrids(uc);
            }
            // All custom controls are hidden first, so only the feeding valve control is visible
            // afterwards.
            hideAllCustomControls();
            feedingValveCC.setData();
            this.feedingValveCC.Show();
        }
        private void miMixes_Click(object sender, SmartItemClickEventArgs e)
        {

            UserControl uc = getActiveUserControl();
            if (uc != null)
            {
                cancelAllEditOnGrids(uc);
            }
            // The plain Mixes entry passes 0. The Back entry passes entityHolder.lastSeenMix
            // instead.
            showMixes(0);
        }
        private void miExpectConsumptionOfComp_Click(object sender, SmartItemClickEventArgs e)
        {

            UserControl uc = getActiveUserControl();
            if (uc != null)
            {
                cancelAllEditOnGrids(uc);
            }
            // Expected consumption has separate screens for components and for mixes; this one is
            // for components.
            showExpectedConsumptionOfComp();
        }
        private void miExpectConsumptionOfMix_Click(object sender, SmartItemClickEventArgs e)
        {

            UserControl uc = getActiveUserControl();
            if (uc != null)
            {
                cancelAllEditOnGrids(uc);
            }
            // Mix version of the expected consumption screen.
            showExpectedConsumptionOfMix();
        }
        private void miExpectCriticalStockOfComp_Click(object sender, SmartItemClickEventArgs e)
        {

            UserControl uc = getActiveUserControl();
            if (uc != null)
            {
                cancelAllEditOnGrids(uc);
            }
            // Critical stock also has separate component and mix screens; this one is for
            // components.
            showExpectedCriticalStockOfComp();
        }
        private void miExpectCriticalStockOfMix_Click(object sender, SmartItemClickEventArgs e)
        {
            UserControl uc = getActiveUserControl();
            if (uc != null)
            {
                cancelAllEditOnGrids(uc);
            }
            // Mix version of the critical stock screen.
            showExpectedCriticalStockOfMix();
        }

        private void miPens_Click(object sender, SmartItemClickEventArgs e)
        {

            UserControl uc = getActiveUserControl();
            if (uc != null)
            {
                cancelAllEditOnGrids(uc);
            }
            // Opens the pen screen through showPen after grid edits are cancelled.
            showPen();

        }
        private void miComponentPerSection_Click(object sender, SmartItemClickEventArgs e)
        {

            UserControl uc = getActiveUserControl();
            if (uc != null)
            {
                cancelAllEditOnGrids(uc);
            }
            // Opens the components-per-section screen.
            showComponentPerSection();
        }
        private void miSections_Click(object sender, SmartItemClickEventArgs e)
        {

            UserControl uc = getActiveUserControl();
            if (uc != null)
            {
                cancelAllEditOnGrids(uc);
            }
            // Animal plants open a different sections screen. showSections(0) is only used for the
            // other plant types.
            if (coh.Plant_type == PDBServer.BusinessEntities.PLANT_TYPE.Animal)
                showV_AnimalCC();
            else
                showSections(0);
        }
        /// <summary>
        /// The Control panel entry opens the scales screen through showScales.
        /// </summary>
        private void miControlpanel_Click(object sender, SmartItemClickEventArgs e)
        {

            UserControl uc = getActiveUserControl();
            if (uc != null)
            {
                cancelAllEditOnGrids(uc);
            }
            showScales();
        }
        /// <summary>
        /// Pipe circuits and the auger/redler entry below both call showPipe, so they open the same
        /// screen.
        /// </summary>
        private void miPipeCircuits_Click(object sender, SmartItemClickEventArgs e)
        {

            UserControl uc = getActiveUserControl();
            if (uc != null)
            {
                cancelAllEditOnGrids(uc);
            }
            showPipe();
        }
        private void miAugerRedler_Click(object sender, SmartItemClickEventArgs e)
        {
            UserControl uc = getActiveUserControl();
            if (uc != null)
            {
                cancelAllEditOnGrids(uc);
            }
            // Same target as miPipeCircuits_Click.
            showPipe();
        }
        private void miMP_Outlet_Click(object sender, SmartItemClickEventArgs e)
        {
            UserControl uc = getActiveUserControl();
            if (uc != null)
            {
                cancelAllEditOnGrids(uc);
            }
            // Opens the MP outlet screen.
            showMP_Outlet();
        }
        private void miProgramProcesses_Click(object sender, SmartItemClickEventArgs e)
        {
            UserControl uc = getActiveUserControl();
            if (uc != null)
            {
                cancelAllEditOnGrids(uc);
            }
            // The plain entry passes 0. The Back entry passes entityHolder.lastSeenProgramprocess.
            showProgrammProcess(0);
        }
        private void miCurves_Click(object sender, SmartItemClickEventArgs e)
        {

            UserControl uc = getActiveUserControl();
            if (uc != null)
            {
                cancelAllEditOnGrids(uc);
            }
            // The plain entry passes 0. The Back entry passes entityHolder.lastSeenCurve.
            showCurves(0);
        }

        private void miComponents_Click(object sender, SmartItemClickEventArgs e)
        {
            // The progress panel is started before the grids are cancelled and the component
            // screen is loaded.
            guiDelegate.callRunProgressPanelOnStartFormEvent(1);

            UserControl uc = getActiveUserControl();
            if (uc != null)
            {
                cancelAllEditOnGrids(uc);
            }
            // Opens the component screen after the progress panel has been started.
            showComponents();
        }
        private void miTimes_Click(object sender, SmartItemClickEventArgs e)
        {

            UserControl uc = getActiveUserControl();
            if (uc != null)
            {
                cancelAllEditOnGrids(uc);
            }
            // Opens the program times screen.
            showProgramTimes();
        }
        private void miSilo_Click(object sender, SmartItemClickEventArgs e)
        {

            UserControl uc = getActiveUserControl();
            if (uc != null)
            {
                cancelAllEditOnGrids(uc);
            }
            // Opens the silo screen.
            showSilo();
        }
        private void miEvents_Click(object sender, SmartItemClickEventArgs e)
        {

            UserControl uc = getActiveUserControl();
            if (uc != null)
            {
                cancelAllEditOnGrids(uc);
            }
            // Opens the events screen.
            showEvents();
        }
        private void miNewSetpoint_Click(object sender, SmartItemClickEventArgs e)
        {
            UserControl uc = getActiveUserControl();
            if (uc != null)
            {
                cancelAllEditOnGrids(uc);
            }
            // Opens the new setpoint screen.
            showNewSetpoint();
        }
        /// <summary>
        /// The Reset setpoint entry opens the reset alarm screen through showResetAlarm.
        /// </summary>
        private void miResetSetpoint_Click(object sender, SmartItemClickEventArgs e)
        {

            UserControl uc = getActiveUserControl();
            if (uc != null)
            {
                cancelAllEditOnGrids(uc);
            }
            showResetAlarm();

        }
        private void miManuelOperation_Click(object sender, SmartItemClickEventArgs e)
        {
            UserControl uc = getActiveUserControl();
            if (uc != null)
            {
                cancelAllEditOnGrids(uc);
            }
            // Opens the manual operation screen.
            showManualoperation();
        }
        private void miContentsOfTank_Click(object sender, SmartItemClickEventArgs e)
        {
            UserControl uc = getActiveUserControl();
            if (uc != null)
            {
                cancelAllEditOnGrids(uc);
            }
            // Opens the tank contents screen.
            showContentsOfTank();
        }
        private void miOrders_Click(object sender, SmartItemClickEventArgs e)
        {
            UserControl uc = getActiveUserControl();
            if (uc != null)
            {
                cancelAllEditOnGrids(uc);
            }
            // Opens the orders screen.
            showOrders();
        }
        private void miGenerelSettings_Click(object sender, SmartItemClickEventArgs e)
        {
            UserControl uc = getActiveUserControl();
            if (uc != null)
            {
                cancelAllEditOnGrids(uc);
            }
            // Opens the general settings screen.
            showGenerelSettings();
        }
        private void miBackSection_Click(object sender, SmartItemClickEventArgs e)
        {
            UserControl uc = getActiveUserControl();
            if (uc != null)
            {
                cancelAllEditOnGrids(uc);
            }
            // The Back entries reopen a screen at the entity last viewed, as stored on
            // entityHolder. The plain menu entries pass 0 instead.
            showSections(entityHolder.lastSeenSection);
        }
        /// <summary>
        /// Reopens the mixes screen at entityHolder.lastSeenMix.
        /// </summary>
        private void miBackMix_Click(object sender, SmartItemClickEventArgs e)
        {
            UserControl uc = getActiveUserControl();
            if (uc != null)
            {
                cancelAllEditOnGrids(uc);
            }
            showMixes(entityHolder.lastSeenMix);
        }
        /// <summary>
        /// Reopens the curves screen at entityHolder.lastSeenCurve.
        /// </summary>
        private void miBackCurve_Click(object sender, SmartItemClickEventArgs e)
        {
            UserControl uc = getActiveUserControl();
            if (uc != null)
            {
                cancelAllEditOnGrids(uc);
            }
            showCurves(entityHolder.lastSeenCurve);
        }
        /// <summary>
        /// Reopens the program process screen at entityHolder.lastSeenProgramprocess.
        /// </summary>
        private void miBackProgramprocess_Click(object sender, SmartItemClickEventArgs e)
        {
            UserControl uc = getActiveUserControl();
            if (uc != null)
            {
                cancelAllEditOnGrids(uc);
            }
            showProgrammProcess(entityHolder.lastSeenProgramprocess);
        }
        /// <summary>
        /// The menu entry and the toolbar button end in the same handler, so both open the farm
        /// overview in the same way.
        /// </summary>
        private void miFarmOverview_Click(object sender, SmartItemClickEventArgs e)
        {
            // Passing null for sender and args is acceptable only as long as
            // toolFarmOverview_Click does not use them.
            toolFarmOverview_Click(null, null);
        }

        /// <summary>
        /// Opens the clock programming control. It follows the same hide, setData, Show pattern as
        /// the feeding valve entry.
        /// </summary>
        private void miProgrammeringClock_Click(object sender, SmartItemClickEventArgs e)
        {
            UserControl uc = getActiveUserControl();
            if (uc != null)
            {
                cancelAllEditOnGrids(uc);
            }
            hideAllCustomControls();
            clockCC1.setData();
            this.clockCC1.Show();
        }
        private void miProgramlineOverview_Click(object sender, SmartItemClickEventArgs e)
        {
            UserControl uc = getActiveUserControl();
            if (uc != null)
            {
                cancelAllEditOnGrids(uc);
            }


            hideAllCustomControls();
            // The program line overview is filled before it is shown.
            programLineOverview.setData();
            this.programLineOverview.Show();
        }
        private void miReferences_Click(object sender, SmartItemClickEventArgs e)
        {
            UserControl uc = getActiveUserControl();
            if (uc != null)
            {
                cancelAllEditOnGrids(uc);
            }
            hideAllCustomControls();
            // The references control is filled before it is shown.
            referencesCC1.setData();
            this.referencesCC1.Show();
        }

        private void miPlantSetup_Click(object sender, SmartItemClickEventArgs e)
        {
            UserControl uc = getActiveUserControl();
            if (uc != null)
            {
                cancelAllEditOnGrids(uc);
            }
            hideAllCustomControls();
            // Filled with setData and then shown. Calling Show without this. works the same as
            // with it.
            plantSetupCC1.setData();
            plantSetupCC1.Show();
        }
        private void miTaringOfSection_Click(object sender, SmartItemClickEventArgs e)
        {

            UserControl uc = getActiveUserControl();
            if (uc != null)
            {
                cancelAllEditOnGrids(uc);
            }
            hideAllCustomControls();
            // The section taring control is filled before it is shown.
            taringOfSectionCC.setData();
            taringOfSectionCC.Show();
        }
        private void miTaskSchedule_Click(object sender, SmartItemClickEventArgs e)
        {

            UserControl uc = getActiveUserControl();
            if (uc != null)
            {
                cancelAllEditOnGrids(uc);
            }
            hideAllCustomControls();
            // The task schedule control is filled before it is shown.
            taskScheduleCC.setData();
            taskScheduleCC.Show();
        }
        /// <summary>
        /// Does exactly the same as miTaringOfScale_Click: both fill and show taringOfScaleCC1.
        /// </summary>
        private void miTaring_Click(object sender, SmartItemClickEventArgs e)
        {
            UserControl uc = getActiveUserControl();
            if (uc != null)
            {
                cancelAllEditOnGrids(uc);
            }
            hideAllCustomControls();
            taringOfScaleCC1.setData();
            taringOfScaleCC1.Show();
        }

        private void miClose_Click(object sender, SmartItemClickEventArgs e)
        {
            // AlarmOnPlant is cleared before the exit starts, so that state is already off during
            // shutdown.
            AlarmOnPlant = false;
            // Application.Exit asks every message loop to close its forms and stop, so this
            // handler is the last step on this path.
            Application.Exit();
        }

        private void miAbout_Click(object sender, SmartItemClickEventArgs e)
        {
            UserControl uc = getActiveUserControl();
            if (uc != null)
            {
                cancelAllEditOnGrids(uc);
            }
            // A new AboutForm is created on every click. ShowDialog blocks until it closes. Custom
            // controls are not hidden, so the current screen stays behind the dialog.
            AboutForm about = new AboutForm();
            about.ShowDialog();
        }

        private void miUsers_Click(object sender, SmartItemClickEventArgs e)
        {

            UserControl uc = getActiveUserControl();
            if (uc != null)
            {
                cancelAllEditOnGrids(uc);
            }
            hideAllCustomControls();
            // Fills and shows the user data control.
            userDataCC1.setData();
            this.userDataCC1.Show();
        }
        private void miUserDataSettings_Click(object sender, SmartItemClickEventArgs e)
        {

            UserControl uc = getActiveUserControl();
            if (uc != null)
            {
                cancelAllEditOnGrids(uc);
            }
            hideAllCustomControls();
            // Does the same as miUserSettings_Click: both fill and show userDataSettingsCC1.
            userDataSettingsCC1.setData();
            this.userDataSettingsCC1.Show();
        }
        private void miHelpIndex_Click(object sender, SmartItemClickEventArgs e)
        {
            try
            {
                // The help path comes from coh and is read fresh on each click, so a change to it
                // takes effect the next time.
                String s = coh.HelpFileStr;
                // An empty help path skips the help display entirely. After the topic is shown,
                // ResetShowHelp removes the provider's help settings from this form.
                if (s != "")
                {
                    helpProvider.HelpNamespace = s;
                    // Opens the given help file at the named topic. The topic name is passed
                    // unchanged.
                    Help.ShowHelp(this, s, HelpNavigator.Topic, "Anlægsoversigt.htm");
                    helpProvider.ResetShowHelp(this);
                }
            }
            catch (Exception ex)
            {
                GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                MessageBox.Show(ex.StackTrace);
            }
        }
        private void miBackup_Click(object sender, SmartItemClickEventArgs e)
        {
            UserControl uc = getActiveUserControl();
            if (uc != null)
            {
                cancelAllEditOnGrids(uc);
            }
            hideAllCustomControls();
            // The backup control is filled before it is shown.
            backupCC1.setData();
            this.backupCC1.Show();
        }
        private void miInputOutputSettings_Click(object sender, SmartItemClickEventArgs e)
        {
            UserControl uc = getActiveUserControl();
            if (uc != null)
            {
                cancelAllEditOnGrids(uc);
            }
            // Controls are hidden before the plant type is checked, so exactly one of the two I/O
            // controls ends up visible.
            hideAllCustomControls();
            // Animal plants use the v_IOCC I/O screen; every other plant type uses inputOutputCC1.
            if (coh.Plant_type == PDBServer.BusinessEntities.PLANT_TYPE.Animal)
            {
                v_IOCC.setData();
                this.v_IOCC.Show();
            }
            else
            {
                inputOutputCC1.setData();
                this.inputOutputCC1.Show();
            }
        }
        private void miTaringOfScale_Click(object sender, SmartItemClickEventArgs e)
        {
            // Same effect as miTaring_Click.
            UserControl uc = getActiveUserControl();
            if (uc != null)
            {
                cancelAllEditOnGrids(uc);
            }
            hideAllCustomControls();
            taringOfScaleCC1.setData();
            this.taringOfScaleCC1.Show();
        }

        private void miUserSettings_Click(object sender, SmartItemClickEventArgs e)
        {

            UserControl uc = getActiveUserControl();
            if (uc != null)
            {
                cancelAllEditOnGrids(uc);
            }
            hideAllCustomControls();
            // Same control and same steps as miUserDataSettings_Click.
            userDataSettingsCC1.setData();
            this.userDataSettingsCC1.Show();
        }
        private void miLanguageTranslator_Click(object sender, SmartItemClickEventArgs e)
        {
            try
            {
                // The wait cursor is restored in finally even when the dialog throws. The catch
                // only rethrows, so exceptions here go to the caller and not to the log.
                this.Cursor = Cursors.WaitCursor;

                // Grid edits are cancelled and controls hidden while the wait cursor is showing.
                UserControl uc = getActiveUserControl();
                if (uc != null)
                {
                    cancelAllEditOnGrids(uc);
                }
                hideAllCustomControls();
                // A new translator dialog is created on each click and opened in the normal window
                // state. ShowDialog blocks until it closes, and the finally block then restores
                // the cursor.
                TranslatorDialog td = new TranslatorDialog();
                td.WindowState = FormWindowState.Normal;
                td.ShowDialog();

            }
            catch (Exception) { throw; }
            finally
            {
                this.Cursor = Cursors.Default;
            }


        }

        /// <summary>
        /// Unlike most handlers, this one does not call hideAllCustomControls itself, so hiding the
        /// current screen depends on showSectionSiloCC.
        /// </summary>
        private void miSectionSilo_Click(object sender, SmartItemClickEventArgs e)
        {

            UserControl uc = getActiveUserControl();
            if (uc != null)
            {
                cancelAllEditOnGrids(uc);
            }
            // Grid edits are cancelled, and then showSectionSiloCC alone decides what is hidden
            // and what is shown.
            showSectionSiloCC();
        }
        #endregion
    }
}
