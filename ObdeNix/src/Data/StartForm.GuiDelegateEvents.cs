using System;
using System.Drawing;
using System.Windows.Forms;
using Lanrarex.Ixvario.UI.Util;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using System.Drawing.Drawing2D;

namespace Lanrarex.Ixvario.UI.Data
{
    public partial class StartForm : System.Windows.Forms.Form
    {
        #region UpdateGuiMethod

        /// <summary>
        /// Clock updates for the actual time follow the same rule as the other handlers: marshal
        /// when a window handle exists, otherwise update directly because there is no message loop
        /// to post to yet.
        /// </summary>
        private void guiDelegate_actualClockEvent(DateTime time)
        {
            if (this.IsHandleCreated)
            {
                updateGUI_actualClockEvent(time);
            }
            else
            {
                internalSafeGuiUpdater_actualClockEvent(time);
            }
        }

        private void internalSafeGuiUpdater_plantOverviewChangedEvent(string scaleNo)
        {
            try
            {
                updatePlantOverviewObjects(int.Parse(scaleNo));
            }
            catch (Exception ex)
            {
                GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                MessageBox.Show(ex.StackTrace);
            }

        }

        /// <summary>
        /// The update is posted with BeginInvoke, so it runs later on the screen thread and the
        /// caller does not wait for it. Without a handle nothing is posted and the update is
        /// dropped.
        /// </summary>
        private void invokeGuiCall_plantOverviewChangedEvent(string scaleNo)
        {
            if (this.IsHandleCreated)
            {
             
                // BeginInvoke takes the delegate arguments as an object array in parameter order.
                // The count and types must match the target method.
                object[] invokeArray = new object[] { scaleNo };
                this.BeginInvoke(new UpdateGuiDelegate_plantOverviewChangedEvent(internalSafeGuiUpdater_plantOverviewChangedEvent), invokeArray);
            }
        }

        private void updateGUI_plantOverviewChangedEvent(string scaleNo)
        {
            invokeGuiCall_plantOverviewChangedEvent(scaleNo);
        }

        /// <summary>
        /// Entry point for plant overview changes, which may arrive on a background thread. scaleNo
        /// is a numeric string; a non-numeric value throws FormatException, which the catch below
        /// logs and shows.
        /// </summary>
        private void guiDelegate_plantOverviewChangedEvent(string scaleNo)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new UpdateGuiDelegate_plantOverviewChangedEvent(this.guiDelegate_plantOverviewChangedEvent), new object[] { scaleNo });
                    return;
                }

                if (this.IsHandleCreated)
                {
                    // Only the scale whose tab is active on the start form gets its overview
                    // refreshed, so background scales cause no redraw.
                    if (coh.ActiveTabOnStartForm == int.Parse(scaleNo))
                        updateGUI_plantOverviewChangedEvent(scaleNo);
                }
                else
                {
                
                   internalSafeGuiUpdater_plantOverviewChangedEvent(scaleNo);
                }

                // This block runs on the screen thread, before the update queued above.
                if (coh.ActiveTabOnStartForm == int.Parse(scaleNo))
                {
                    updatePlantOverviewObjects(int.Parse(scaleNo));
                    drawPlant();
                    paintDynamicPlant();

                    // Refresh forces an immediate repaint so the redrawn plant image appears
                    // without waiting for the next paint message.
                    this.Refresh();
                    
                }
            }
            catch (Exception ex)
            {
                GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                MessageBox.Show(ex.StackTrace);
            }
            
        }

        /// <summary>
        /// Shows the weight boxes, labels and process buttons for scales 1 to scaleNo and hides the
        /// rest. Any scaleNo outside 1..5 matches no case and leaves the current visibility
        /// unchanged. The plant-type rules below run after the switch, so they take priority over
        /// the scale count.
        /// </summary>
        private void internalSafeGuiUpdater_numberOfScalesChagedEvent(int scaleNo, int backgroundcolor)
        {
            try
            {
                // Layout is suspended while up to fifteen controls change visibility, so the form
                // lays out once instead of after each change.
                this.SuspendLayout();
                switch (scaleNo)
                {
                    case 1:
                        this.txtActualWeigthTank1.Visible = true;
                        this.txtActualWeigthTank2.Visible = false;
                        this.txtActualWeigthTank3.Visible = false;
                        this.txtActualWeigthTank4.Visible = false;
                        this.txtActualWeigthTank5.Visible = false;
                        this.lblActualWeigthTank1.Visible = true;
                        this.lblActualWeigthTank2.Visible = false;
                        this.lblActualWeigthTank3.Visible = false;
                        this.lblActualWeigthTank4.Visible = false;
                        this.lblActualWeigthTank5.Visible = false;
                        this.btnProcess1.Visible = true;
                        this.btnProcess2.Visible = false;
                        this.btnProcess3.Visible = false;
                        this.btnProcess4.Visible = false;
                        this.btnProcess5.Visible = false;
                        break;
                    case 2:
                        this.txtActualWeigthTank1.Visible = true;
                        this.txtActualWeigthTank2.Visible = true;
                        this.txtActualWeigthTank3.Visible = false;
                        this.txtActualWeigthTank4.Visible = false;
                        this.txtActualWeigthTank5.Visible = false;
                        this.lblActualWeigthTank1.Visible = true;
                        this.lblActualWeigthTank2.Visible = true;
                        this.lblActualWeigthTank3.Visible = false;
                        this.lblActualWeigthTank4.Visible = false;
                        this.lblActualWeigthTank5.Visible = false;
                        this.btnProcess1.Visible = true;
                        this.btnProcess2.Visible = true;
                        this.btnProcess3.Visible = false;
                        this.btnProcess4.Visible = false;
                        this.btnProcess5.Visible = false;
                        break;
                    case 3:
                        this.txtActualWeigthTank1.Visible = true;
                        this.txtActualWeigthTank2.Visible = true;
                        this.txtActualWeigthTank3.Visible = true;
                        this.txtActualWeigthTank4.Visible = false;
                        this.txtActualWeigthTank5.Visible = false;
                        this.lblActualWeigthTank1.Visible = true;
                        this.lblActualWeigthTank2.Visible = true;
                        this.lblActualWeigthTank3.Visible = true;
                        this.lblActualWeigthTank4.Visible = false;
                        this.lblActualWeigthTank5.Visible = false;
                        this.btnProcess1.Visible = true;
                        this.btnProcess2.Visible = true;
                        this.btnProcess3.Visible = true;
                        this.btnProcess4.Visible = false;
                        this.btnProcess5.Visible = false;
                        break;
                    case 4:
                        this.txtActualWeigthTank1.Visible = true;
                        this.txtActualWeigthTank2.Visible = true;
                        this.txtActualWeigthTank3.Visible = true;
                        this.txtActualWeigthTank4.Visible = true;
                        this.txtActualWeigthTank5.Visible = false;
                        this.lblActualWeigthTank1.Visible = true;
                        this.lblActualWeigthTank2.Visible = true;
                        this.lblActualWeigthTank3.Visible = true;
                        this.lblActualWeigthTank4.Visible = true;
                        this.lblActualWeigthTank5.Visible = false;
                        this.btnProcess1.Visible = true;
                        this.btnProcess2.Visible = true;
                        this.btnProcess3.Visible = true;
                        this.btnProcess4.Visible = true;
                        this.btnProcess5.Visible = false;
                        break;
                    case 5:
                        this.txtActualWeigthTank1.Visible = true;
                        this.txtActualWeigthTank2.Visible = true;
                        this.txtActualWeigthTank3.Visible = true;
                        this.txtActualWeigthTank4.Visible = true;
                        this.txtActualWeigthTank5.Visible = true;
                        this.lblActualWeigthTank1.Visible = true;
                        this.lblActualWeigthTank2.Visible = true;
                        this.lblActualWeigthTank3.Visible = true;
                        this.lblActualWeigthTank4.Visible = true;
                        this.lblActualWeigthTank5.Visible = true;
                        this.btnProcess1.Visible = true;
                        this.btnProcess2.Visible = true;
                        this.btnProcess3.Visible = true;
                        this.btnProcess4.Visible = true;
                        this.btnProcess5.Visible = true;
                        break;
                }

                //specialHandle For Granula
                if (coh.Plant_type == PLANT_TYPE.GRANULA)
                {
                    this.txtActualWeigthTank1.Visible = true;
                    lblActualWeigthTank1.Visible = true;

                    this.txtActualWeigthTank3.Visible = true;
                    lblActualWeigthTank3.Visible = true;

                    this.btnProcess1.Visible = false;
                    this.btnProcess2.Visible = false;
                    this.btnProcess3.Visible = false;
                    this.btnProcess4.Visible = false;
                    this.btnProcess5.Visible = false;

                }

                //Special handle for Husk
                if (coh.Plant_type == PLANT_TYPE.HUSK)
                {
                    if (this.showHorizontalMixerUndercontainer == true || this.showDiagonalMixer == true)
                    {
                        this.txtActualWeigthTank1.Visible = true;
                        this.lblActualWeigthTank1.Visible = true;
                    }
                    else
                    {
                        this.txtActualWeigthTank1.Visible = false;
                        this.lblActualWeigthTank1.Visible = false;
                    }

                    if (this.showHorizontalMixerOvercontainer == true)
                    {
                        this.txtActualWeigthTank2.Visible = true;
                        this.lblActualWeigthTank2.Visible = true;
                    }
                    else
                    {
                        this.txtActualWeigthTank2.Visible = false;
                        this.lblActualWeigthTank2.Visible = false;
                    }

                    this.txtActualWeigthTank3.Visible = false;
                    this.txtActualWeigthTank4.Visible = false;
                    this.txtActualWeigthTank5.Visible = false;

                    this.lblActualWeigthTank3.Visible = false;
                    this.lblActualWeigthTank4.Visible = false;
                    this.lblActualWeigthTank5.Visible = false;

                    this.btnProcess1.Visible = false;
                    this.btnProcess2.Visible = false;
                    this.btnProcess3.Visible = false;
                    this.btnProcess4.Visible = false;
                    this.btnProcess5.Visible = false;

                }

                //Set background color
                if (backgroundcolor != 0)
                {
                    this.pnlPlantOverview.BackColor = Color.FromArgb(backgroundcolor);
                }
            }
            catch (Exception ex)
            {
                GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                MessageBox.Show(ex.StackTrace);
            }
            finally
            {
                // This is in finally so layout is resumed even when an exception interrupts the
                // visibility changes. Passing true performs the pending layout at once.
                this.ResumeLayout(true);
            }
        }

        private void invokeGuiCall_numberOfScalesChagedEvent(int scaleNo)
        {
            if (this.IsHandleCreated)
            {
                object[] invokeArray = new object[] { scaleNo, 0 };
                this.BeginInvoke(new UpdateGuiDelegate_numberOfScalesChagedEvent(this.internalSafeGuiUpdater_numberOfScalesChagedEvent), invokeArray);
            }
        }

        private void updateGUI_numberOfScalesChagedEvent(int scaleNo)
        {
            invokeGuiCall_numberOfScalesChagedEvent(scaleNo);
        }

        /// <summary>
        /// Before the handle exists the update runs directly with background colour 0, so the panel
        /// colour stays as it is.
        /// </summary>
        private void guiDelegate_numberOfScalesChagedEvent(int scaleNo)
        {
            if (this.IsHandleCreated)
            {
                updateGUI_numberOfScalesChagedEvent(scaleNo);
            }
            else
            {
                internalSafeGuiUpdater_numberOfScalesChagedEvent(scaleNo, 0);
            }

        }

        /// <summary>
        /// Granula plants do not show the program clock. The check is repeated here because this
        /// method can also be reached through the queued path.
        /// </summary>
        private void internalSafeGuiUpdater_programClockEvent(DateTime time)
        {
            if (coh.Plant_type == PLANT_TYPE.GRANULA)
                return;
            try
            {
                // ToShortTimeString formats with the current culture, for example 14:05 or 2:05
                // PM.
                txtProgramWatch.Text = time.ToShortTimeString();
            }
            catch (Exception ex)
            {
                GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                MessageBox.Show(ex.StackTrace);
            }
        }

        private void invokeGuiCall_programClockEvent(DateTime time)
        {
            if (this.IsHandleCreated)
            {
                object[] invokeArray = new object[] { time };
                this.BeginInvoke(new UpdateGuiDelegate_programClockEvent(this.internalSafeGuiUpdater_programClockEvent), invokeArray);
            }
        }

        private void updateGUI_programClockEvent(DateTime time)
        {
            invokeGuiCall_programClockEvent(time);
        }

        /// <summary>
        /// Returns before any dispatch for Granula plants, so no call is queued for them.
        /// </summary>
        private void guiDelegate_programClockEvent(DateTime time)
        {
            if (coh.Plant_type == PLANT_TYPE.GRANULA)
                return;

            if (this.IsHandleCreated)
            {
                updateGUI_programClockEvent(time);
            }
            else
            {
                internalSafeGuiUpdater_programClockEvent(time);
            }
        }

        private void internalSafeGuiUpdater_setupUserLanguageEvent()
        {
            try
            {
                updateLanguage();
            }
            catch (Exception ex)
            {
                GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                MessageBox.Show(ex.StackTrace);
            }
        }

        private void invokeGuiCall_setupUserLanguageEvent()
        {
            if (this.IsHandleCreated)
            {
                object[] invokeArray = new object[] { };
                this.BeginInvoke(new UpdateGuiDelegate_setupUserLanguageEvent(this.internalSafeGuiUpdater_setupUserLanguageEvent), invokeArray);
            }
        }

        private void updateGUI_setupUserLanguageEvent()
        {
            invokeGuiCall_setupUserLanguageEvent();
        }

        private void guiDelegate_setupUserLanguageEvent()
        {
            if (this.IsHandleCreated)
            {
                updateGUI_setupUserLanguageEvent();
            }
            else
            {
                internalSafeGuiUpdater_setupUserLanguageEvent();
            }
        }

        private void internalSafeGuiUpdater_setupUserPermissionsEvent()
        {
            try
            {
                setupMenuItemPermissions();
            }
            catch (Exception ex)
            {
                GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                MessageBox.Show(ex.StackTrace);
            }
        }

        private void invokeGuiCall_setupUserPermissionsEvent()
        {
            if (this.IsHandleCreated)
            {
                object[] invokeArray = new object[] { };
                this.BeginInvoke(new UpdateGuiDelegate_setupUserPermissionsEvent(this.internalSafeGuiUpdater_setupUserPermissionsEvent), invokeArray);
            }
        }

        private void updateGUI_setupUserPermissionsEvent()
        {
            invokeGuiCall_setupUserPermissionsEvent();
        }

        /// <summary>
        /// Unlike the other entry points, this one also catches exceptions thrown while queuing the
        /// call, not only those thrown by the update itself.
        /// </summary>
        private void guiDelegate_setupUserPermissionsEvent()
        {
            try
            {
                if (this.IsHandleCreated)
                {
                    updateGUI_setupUserPermissionsEvent();
                }
                else
                {
                    internalSafeGuiUpdater_setupUserPermissionsEvent();
                }
            }
            catch (Exception ex)
            {
                GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                MessageBox.Show(ex.StackTrace);
            }
        }

        /// <summary>
        /// Each known mode maps to a fixed slot in imageListStatusIcons: NORMAL uses 2, KONTROLL
        /// uses 3 and LOCAL uses 1. The list must therefore hold at least four images. Any other
        /// mode hides the status icon.
        /// </summary>
        private void internalSafeGuiUpdater_operationModeChangedEvent(OperationMode operationMode)
        {
            try
            {
                if (operationMode == OperationMode.NORMAL)
                {
                    this.pictureBoxIconStatus.Image = this.imageListStatusIcons.Images[2];
                    this.pictureBoxIconStatus.Visible = true;
                }
                else if (operationMode == OperationMode.KONTROLL)
                {
                    this.pictureBoxIconStatus.Image = this.imageListStatusIcons.Images[3];
                    this.pictureBoxIconStatus.Visible = true;
                }
                else if (operationMode == OperationMode.LOCAL)
                {
                    this.pictureBoxIconStatus.Image = this.imageListStatusIcons.Images[1];
                    this.pictureBoxIconStatus.Visible = true;
                }
                else
                {
                    this.pictureBoxIconStatus.Visible = false;
                }

            }
            catch (Exception ex)
            {
                GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                MessageBox.Show(ex.StackTrace);
            }
        }

        private void invokeGuiCall_operationModeChangedEvent(OperationMode operationMode)
        {
            if (this.IsHandleCreated)
            {
                object[] invokeArray = new object[] { operationMode };
                this.BeginInvoke(new UpdateGuiDelegate_operationModeChangedEvent(this.internalSafeGuiUpdater_operationModeChangedEvent), invokeArray);
            }
        }

        private void updateGUI_operationModeChangedEvent(OperationMode operationMode)
        {
            invokeGuiCall_operationModeChangedEvent(operationMode);
        }

        private void guiDelegate_operationModeChangedEvent(OperationMode operationMode)
        {
            if (this.IsHandleCreated)
            {
                //// Push updated text 
                updateGUI_operationModeChangedEvent(operationMode);
            }
            else
            {
                //// In cases where the control is not yet ready to be updated we perform it directly
                internalSafeGuiUpdater_operationModeChangedEvent(operationMode);
            }
        }

        // This method is called from a thread and does not create its own thread.
        private void internalSafeGuiUpdater_updatedAlarmText(string alarmText)
        {
            try
            {
                // Writes to the alarm box are serialised on AlarmLock.Instance. Any other code
                // that changes the alarm text must take the same lock to avoid interleaving with
                // this update.
                lock (AlarmLock.Instance)
                {
                    this.txtAlarm.Text = alarmText;
                    // Invalidate(true) also repaints the child controls of the text box, so the
                    // new alarm text is drawn on the next paint.
                    this.txtAlarm.Invalidate(true);
                }
       
            }
            catch (Exception ex)
            {
       
                GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                MessageBox.Show(ex.Message + " - " + ex.StackTrace);
            }
        }

        private void invokeGuiCall_updatedAlarmText(string alarmText)
        {
            try
            {
                if (this.IsHandleCreated)
                {
                    object[] invokeArray = new object[] { alarmText };
                    this.BeginInvoke(new UpdateGuiDelegate_AlarmText(this.internalSafeGuiUpdater_updatedAlarmText), invokeArray);
                }
                else
                {
                    Console.WriteLine("");
                }
            }
            catch (Exception ex)
            {
      
                GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                MessageBox.Show(ex.Message + " - " + ex.StackTrace);
            }

        }

        private void updateGUI_updatedAlarmText(string alarmText)
        {
            try
            {
                invokeGuiCall_updatedAlarmText(alarmText);

            }
            catch (Exception ex)
            {
          
                GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                MessageBox.Show(ex.Message + " - " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Updates the alarm text and the AlarmOnPlant flag. The flag is set right away on the
        /// calling thread, even when the text update has only been queued.
        /// </summary>
        private void guiDelegate_updatedAlarmText(string alarmText)
        {
            try
            {
                if (this.IsHandleCreated)
                {
                    invokeGuiCall_updatedAlarmText(alarmText);
                }
                else
                {
                    internalSafeGuiUpdater_updatedAlarmText(alarmText);
                }

                // Text that is only whitespace counts as no alarm and clears AlarmOnPlant. Any
                // other text sets it.
                if (alarmText.Trim().Length > 0)
                {
                    // The flag is written only when it changes from false to true, so repeated
                    // alarms leave it alone.
                    if (!AlarmOnPlant)
                    {
                        AlarmOnPlant = true;
                    }
                }
                else
                {
                    AlarmOnPlant = false;
                }
            }
            catch (Exception ex)
            {
            
                GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                MessageBox.Show(ex.Message + " - " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Shows one scale's weight and feed distribution rate. A NaN in either value drops the
        /// whole update, so the previous numbers stay on screen. Scale ids outside 1..5 match no
        /// case and change nothing.
        /// </summary>
        private void internalSafeGuiUpdater(int scaleId, double weight, int i, double feedDistributionSpeed)
        {
            try
            {
                if (Double.IsNaN(weight) || Double.IsNaN(feedDistributionSpeed))
                {
                    return;
                }
                string s = "";
                string fddr = "";
                // Infinities are shown as their text form because converting them to decimal would
                // throw OverflowException.
                if (weight == Double.NegativeInfinity || weight == Double.PositiveInfinity)
                {
                    s = weight.ToString();
                }
                else
                {
                    // The value is rounded to whole units and converted to decimal so ToString
                    // never gives exponent notation. Math.Round uses banker's rounding by default,
                    // so 1234.6 gives "1235" and 2.5 gives "2".
                    s = ((decimal)Math.Round(weight, 0)).ToString();
                }

                if (feedDistributionSpeed == Double.NegativeInfinity || feedDistributionSpeed == Double.PositiveInfinity)
                {
                    fddr = feedDistributionSpeed.ToString();
                }
                else
                {
                    // The rate is rounded to one decimal and given the kgSec unit; for example
                    // 2.46 gives "2.5" plus the unit. The decimal separator comes from the current
                    // culture.
                    fddr = ((decimal)Math.Round(feedDistributionSpeed, 1)).ToString() + " " + kgSec;
                }
                //update Scaleweigth
                // Each case follows the same pattern. The tank box is updated only while it is
                // visible, and the shared scale page is updated only when this scale's tab is
                // active, because the page shows one scale at a time.
                switch (scaleId)
                {
                    case 1:
                        //Set tank1 weight textbox value
                        if (txtActualWeigthTank1.Visible == true)
                        {
                            txtActualWeigthTank1.Text = s;
                            txtActualWeigthTank1.Invalidate(false);
                        }
                        //If activetab is scalepage for this scale 
                        if (coh.ActiveTabOnStartForm == 1)
                        {
                            //Update scalepage 
                            setScaleActualWeightText(s);
                            setScaleMixText(scaleId);
                            // The rate label is skipped once disposed, since a queued call can
                            // still run while the form closes.
                            if (!lblFeedDistribuationRate_value.IsDisposed && showFeedDistributionRate == true)
                            {
                                // An exact zero rate always shows the fixed text "0,0" with a
                                // comma, whatever the culture.
                                if (feedDistributionSpeed == 0.0)
                                {
                                    lblFeedDistribuationRate_value.Text = "0,0 " + kgSec;
                                }
                                else
                                {
                                    lblFeedDistribuationRate_value.Text = fddr;
                                }
                            }
                        }

                        break;
                    case 2:
                        //Set tank2 weight textbox value
                        if (txtActualWeigthTank2.Visible == true)
                        {
                            txtActualWeigthTank2.Text = s;
                            txtActualWeigthTank2.Invalidate(false);
                        }
                        //If activetab is scalepage for this scale 
                        if (coh.ActiveTabOnStartForm == 2)
                        {
                            //Update scalepage 
                            setScaleActualWeightText(s);
                            setScaleMixText(scaleId);
                            if (!lblFeedDistribuationRate_value.IsDisposed && showFeedDistributionRate == true)
                            {
                                if (feedDistributionSpeed == 0.0)
                                {
                                    lblFeedDistribuationRate_value.Text = "0,0 " + kgSec;
                                }
                                else
                                {
                                    lblFeedDistribuationRate_value.Text = fddr;
                                }
                            }
                        }

                        break;
                    case 3:
                        //Set tank3 weight textbox value
                        if (txtActualWeigthTank3.Visible == true)
                        {
                            txtActualWeigthTank3.Text = s;
                            txtActualWeigthTank3.Invalidate(false);
                        }
                        //If activetab is scalepage for this scale 
                        if (coh.ActiveTabOnStartForm == 3)
                        {
                            //Update scalepage 
                            setScaleActualWeightText(s);
                            setScaleMixText(scaleId);
                            if (!lblFeedDistribuationRate_value.IsDisposed && showFeedDistributionRate == true)
                            {
                                if (feedDistributionSpeed == 0.0)
                                {
                                    lblFeedDistribuationRate_value.Text = "0,0 " + kgSec;
                                }
                                else
                                {
                                    lblFeedDistribuationRate_value.Text = fddr;
                                }
                            }
                        }

                        break;
                    case 4:
                        //Set tank4 weight textbox value
                        if (txtActualWeigthTank4.Visible == true)
                        {
                            txtActualWeigthTank4.Text = s;
                            txtActualWeigthTank4.Invalidate(false);
                        }
                        //If activetab is scalepage for this scale 
                        if (coh.ActiveTabOnStartForm == 4)
                        {
                            //Update scalepage 
                            setScaleActualWeightText(s);
                            setScaleMixText(scaleId);
                            if (!lblFeedDistribuationRate_value.IsDisposed && showFeedDistributionRate == true)
                            {
                                if (feedDistributionSpeed == 0.0)
                                {
                                    lblFeedDistribuationRate_value.Text = "0,0 " + kgSec;
                                }
                                else
                                {
                                    lblFeedDistribuationRate_value.Text = fddr;
                                }
                            }
                        }

                        break;
                    case 5:
                        //Set tank5 weight textbox value
                        if (txtActualWeigthTank5.Visible == true)
                        {
                            txtActualWeigthTank5.Text = s;
                            txtActualWeigthTank5.Invalidate(false);
                        }
                        //If activetab is scalepage for this scale 
                        if (coh.ActiveTabOnStartForm == 5)
                        {
                            //Update scalepage 
                            setScaleActualWeightText(s);
                            setScaleMixText(scaleId);
                            if (!lblFeedDistribuationRate_value.IsDisposed && showFeedDistributionRate == true)
                            {
                                if (feedDistributionSpeed == 0.0)
                                {
                                    lblFeedDistribuationRate_value.Text = "0,0 " + kgSec;
                                }
                                else
                                {
                                    lblFeedDistribuationRate_value.Text = fddr;
                                }
                            }
                        }

                        break;
                }
            }
            catch (Exception ex)
            {
                GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                MessageBox.Show(ex.Message + " " + ex.StackTrace);
            }
        }

        private void invokeGuiCall_PushNewScaleWeight(int scaleId, double weight, int i, double feedDistributionSpeed)
        {
            if (this.IsHandleCreated)
            {
                // The argument order must match internalSafeGuiUpdater: scaleId, weight, i, then
                // feedDistributionSpeed.
                object[] invokeArray = new object[] { scaleId, weight, i, feedDistributionSpeed };
                this.BeginInvoke(new UpdateGuiDelegate_PushNewScaleWeight(this.internalSafeGuiUpdater), invokeArray);
            }
        }

        private void updateGUI_PushNewScaleWeight(int scaleId, double weight, int i, double feedDistributionSpeed)
        {
            invokeGuiCall_PushNewScaleWeight(scaleId, weight, i, feedDistributionSpeed);
        }

        private void guiDelegate_pushNewScaleWeightEvent(int scaleId, double weight, int i, double feedDistributionSpeed)
        {
            if (this.IsHandleCreated)
            {
                //// Push updated weight 
                updateGUI_PushNewScaleWeight(scaleId, weight, i, feedDistributionSpeed);
            }
            else
            {
                //// Push updated weight
                internalSafeGuiUpdater(scaleId, weight, i, feedDistributionSpeed);
            }
        }

        /// <summary>
        /// Shows the Granula tank value rounded to whole kilograms, both in tank box 3 and in its
        /// label. Both are skipped while tank 3 is hidden or disposed.
        /// </summary>
        private void internalSafeGuiUpdater_lm_TankValueChangedEvent(string val)
        {
            try
            {
                if (!txtActualWeigthTank3.IsDisposed && txtActualWeigthTank3.Visible)
                {
                    txtActualWeigthTank3.Text = Math.Round(Convert.ToDouble(val), 0) + "";

                    lbl_LM_Tank_value.Text = Math.Round(Convert.ToDouble(val), 0) + " " + kg;
                }
            }
            catch (Exception ex)
            {
                GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                MessageBox.Show(ex.StackTrace);
            }
        }

        private void invokeGuiCall_lm_TankValueChangedEvent(string val)
        {
            if (this.IsHandleCreated)
            {
                object[] invokeArray = new object[] { val };
                this.BeginInvoke(new UpdateGuiDelegate_lm_TankValueChangedEvent(this.internalSafeGuiUpdater_lm_TankValueChangedEvent), invokeArray);
            }
        }

        private void updateGUI_lm_TankValueChangedEvent(string val)
        {
            invokeGuiCall_lm_TankValueChangedEvent(val);
        }

        /// <summary>
        /// Only Granula plants use this value. Other plant types return before any dispatch.
        /// </summary>
        private void guiDelegate_lm_TankValueChangedEvent(string val)
        {
            if (coh.Plant_type != PLANT_TYPE.GRANULA)
                return;

            if (this.IsHandleCreated)
            {
                //// Push updated weight 
                updateGUI_lm_TankValueChangedEvent(val);
            }
            else
            {
                //// Push updated weight
                internalSafeGuiUpdater_lm_TankValueChangedEvent(val);
            }
        }

        private void internalSafeGuiUpdater_setupAlarmsEvent()
        {
            try
            {
                setupAlarms();
            }
            catch (Exception ex)
            {
                GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                MessageBox.Show(ex.StackTrace);
            }
        }

        private void invokeGuiCall_setupAlarmsEvent()
        {
            if (this.IsHandleCreated)
            {
                object[] invokeArray = new object[] { };
                this.BeginInvoke(new UpdateGuiDelegate_setupAlarmsEvent(this.internalSafeGuiUpdater_setupAlarmsEvent), invokeArray);
            }
        }

        private void updateGUI_setupAlarmsEvent()
        {
            invokeGuiCall_setupAlarmsEvent();
        }

        private void guiDelegate_setupAlarmsEvent()
        {
            if (this.IsHandleCreated)
            {
                updateGUI_setupAlarmsEvent();
            }
            else
            {
                internalSafeGuiUpdater_setupAlarmsEvent();
            }
        }

        //Clears the process values and paints the tanks with the control colour when there is no activity
        private void NO_ACTIVITY_Helper()
        {

            try
            {
                Graphics g = Graphics.FromImage(this.pictureBoxPlantOverview.Image);
                g.SmoothingMode = SmoothingMode.AntiAlias;

                // A Kribde plant clears the labels and repaints the tank shapes. A Husk plant only
                // clears the component labels, and other plant types are left as they are.
                if (coh.Plant_type == PLANT_TYPE.KRIBDE)
                {
                    if (this.showIntaketank == true)
                    {
                        this.lblIntaketank_ScaleNo_value.Text = "";
                        this.lblIntaketankActual_value.Text = "";
                        this.lblIntakeTankPCID_value.Text = "";
                    }

                    if (this.showSatellittank == true)
                    {
                        this.lblSatellittank_ScaleNo_value.Text = "";
                        this.lblSatellittankActual_value.Text = "";
                        this.lblSatTankPCID_value.Text = "";
                    }

                    if (this.showPipeCircuitForFeeding == true)
                    {
                        this.lblTroughSetpoint_value.Text = "";
                        this.lblTroughActual_value.Text = "";
                        this.lblTroughPenNo_value.Text = "";
                        this.lblTroughSektionNo_value.Text = "";
                    }

                    // The dual-pipe trough values exist only when the single pipe circuit is shown
                    // as well.
                    if (this.showPipeCircuitForFeeding == true && this.showPipeCircuitForFeedingDualPipe == true)
                    {
                        this.lblTroughSetpointDual_value.Text = "";
                        this.lblTroughActualDual_value.Text = "";
                    }

                    if (this.showPrimaryComp && this.showAlternativeComp)
                    {
                        this.lblAlternativeNo_value.Text = "";
                        this.lblAlternativeStock_value.Text = "";
                        this.lblAlternativeSetpoint_value.Text = "";
                        this.lblAlternativeActual_value.Text = "";

                        // The alternative component tank is drawn 110 px to the right of the
                        // primary one, with its left edge at 572 instead of 462. Both use the same
                        // outline: a 36 px wide body from y 20 to 100 with a tip at the centre, y
                        // 120. The last point repeats the first to close the shape.
                        point1 = new System.Drawing.Point(572, 20);
                        point2 = new System.Drawing.Point(608, 20);
                        point3 = new System.Drawing.Point(608, 100);
                        point4 = new System.Drawing.Point(590, 120);
                        point5 = new System.Drawing.Point(572, 100);
                        point6 = new System.Drawing.Point(572, 20);
                        curvePoints = new Point[] { point1, point2, point3, point4, point5, point6 };

                        g.FillPolygon(this.controlBrush, curvePoints, FillMode.Alternate);
                    }




                    if (this.showPrimaryComp)
                    {
                        this.lblPrimaryNo_value.Text = "";
                        this.lblPrimaryStock_value.Text = "";
                        this.lblPrimarySetpoint_value.Text = "";
                        this.lblPrimaryActual_value.Text = "";

                        point1 = new System.Drawing.Point(462, 20);
                        point2 = new System.Drawing.Point(498, 20);
                        point3 = new System.Drawing.Point(498, 100);
                        point4 = new System.Drawing.Point(480, 120);
                        point5 = new System.Drawing.Point(462, 100);
                        point6 = new System.Drawing.Point(462, 20);
                        curvePoints = new Point[] { point1, point2, point3, point4, point5, point6 };

                        g.FillPolygon(this.controlBrush, curvePoints, FillMode.Alternate);
                    }
                    if (this.showIntaketank)
                    {
                        // The intake tank is 85 px wide, from x 45 to 130, with a body from y 20
                        // to 90. Its bottom narrows to a 35 px flat base at y 115.
                        point1 = new System.Drawing.Point(45, 20);
                        point2 = new System.Drawing.Point(130, 20);
                        point3 = new System.Drawing.Point(130, 90);
                        point4 = new System.Drawing.Point(105, 115);
                        point5 = new System.Drawing.Point(70, 115);
                        point6 = new System.Drawing.Point(45, 90);
                        point7 = new System.Drawing.Point(45, 20);
                        curvePoints = new Point[] { point1, point2, point3, point4, point5, point6, point7 };

                        g.FillPolygon(this.controlBrush, curvePoints, FillMode.Alternate);
                    }

                    if (this.showSatellittank)
                    {
                        // The satellite tank has the same shape as the intake tank, shifted 380 px
                        // down.
                        point1 = new System.Drawing.Point(45, 400);
                        point2 = new System.Drawing.Point(130, 400);
                        point3 = new System.Drawing.Point(130, 470);
                        point4 = new System.Drawing.Point(105, 495);
                        point5 = new System.Drawing.Point(70, 495);
                        point6 = new System.Drawing.Point(45, 470);
                        point7 = new System.Drawing.Point(45, 400);
                        curvePoints = new Point[] { point1, point2, point3, point4, point5, point6, point7 };

                        g.FillPolygon(this.controlBrush, curvePoints, FillMode.Alternate);
                    }
                }
                //Specail case handle for Husk
                else if (coh.Plant_type == PLANT_TYPE.HUSK)
                {
                    // Husk plants only clear the component labels here; no tank shapes are
                    // repainted.
                    if (this.showPrimaryComp && this.showAlternativeComp)
                    {
                        this.lblAlternativeNo_value.Text = "";
                        this.lblAlternativeStock_value.Text = "";
                        this.lblAlternativeSetpoint_value.Text = "";
                        this.lblAlternativeActual_value.Text = "";
                    }
                    if (this.showPrimaryComp)
                    {
                        this.lblPrimaryNo_value.Text = "";
                        this.lblPrimaryStock_value.Text = "";
                        this.lblPrimarySetpoint_value.Text = "";
                        this.lblPrimaryActual_value.Text = "";
                    }
                }
            }
            catch
            {
            }
        }




        #endregion

    }
}
