/*
 * Handles the keyboard shortcuts, load and help events of the MDI container form, plus the
 * idle-timeout check and the plant-overview labels for mix, device number and scale weight. Every
 * key release stamps coh.LastUsed, and checkTimeout compares that stamp with the user's logout
 * time to force a logout and return to the farm overview. F5 and F6 store a process tab index in
 * coh and then call the matching process button's click handler. F11 and F12 read a permission
 * property by reflection before opening their dialogs. The label setters write only after the
 * window handle exists and choose labels by coh.Plant_type.
 */
#region

using System;
using System.Windows.Forms;
using System.Threading;
using System.Drawing;

using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.Util;
using System.Reflection;

using System.Collections.Generic;

#endregion

namespace Lanrarex.Ixvario.UI.Data
{
    /// <summary>
    /// StartForm is the MDI container form for the application.
    /// </summary>
    public partial class StartForm : System.Windows.Forms.Form
    {
        #region keyup
        /// <summary>
        /// In this method is captured if any of the F5,F6,F7,F8,F11,F12 buttons is pressed when
        /// a key on the keyboard is released. According to this the needed actions are called.
        /// </summary>
        private void StartForm_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Any exception raised while handling a shortcut is logged and its stack trace shown
            // in a message box, so it does not escape the event handler.
            try
            {
                // Every key release resets the idle timestamp, even for keys with no shortcut.
                // checkTimeout measures inactivity from this value.
                coh.LastUsed = DateTime.Now;
                //F5: Load the the last displayed process view
                if (e.KeyData == Keys.F5)
                {
                    // The index returned by getPreviousProcessView is stored in coh first, and the
                    // branches below read the stored value back to pick the button.
                    int backIndex = this.getPreviousProcessView();
                    this.coh.ActiveTabOnStartForm = backIndex;
                    this.coh.ActiveTabOnStartForm = backIndex;
                    // Only indexes 1 to 5 map to a button. Any other value is still stored but
                    // opens nothing. The click handlers are called with null sender and event
                    // args.
                    if (this.coh.ActiveTabOnStartForm == 1)
                    {
                        // A hidden process button means that view is not offered, so the shortcut
                        // changes only the stored index.
                        if (this.btnProcess1.Visible)
                            this.btnProcess1_Click(null, null);
                    }
                    else if (this.coh.ActiveTabOnStartForm == 2)
                    {
                        if (this.btnProcess2.Visible)
                            this.btnProcess2_Click(null, null);
                    }
                    else if (this.coh.ActiveTabOnStartForm == 3)
                    {
                        if (this.btnProcess3.Visible)
                            this.btnProcess3_Click(null, null);
                    }
                    else if (this.coh.ActiveTabOnStartForm == 4)
                    {
                        if (this.btnProcess4.Visible)
                            this.btnProcess4_Click(null, null);
                    }
                    else if (this.coh.ActiveTabOnStartForm == 5)
                    {
                       if (this.btnProcess5.Visible)
                          this.btnProcess5_Click(null, null);
                    }
                    
                }
                //F6: Load the next process view
                else if (e.KeyData == Keys.F6)
                {
                    // Same dispatch as F5, but the index comes from getNextProcessView.
                    int backIndex = getNextProcessView();
                    this.coh.ActiveTabOnStartForm = backIndex;
                    this.coh.ActiveTabOnStartForm = backIndex;
                    if (this.coh.ActiveTabOnStartForm == 1)
                    {
                        if (this.btnProcess1.Visible)
                            this.btnProcess1_Click(null, null);
                    }
                    else if (this.coh.ActiveTabOnStartForm == 2)
                    {
                        if (this.btnProcess2.Visible)
                            this.btnProcess2_Click(null, null);
                    }
                    else if (this.coh.ActiveTabOnStartForm == 3)
                    {
                        if (this.btnProcess3.Visible)
                            this.btnProcess3_Click(null, null);
                    }
                    else if (this.coh.ActiveTabOnStartForm == 4)
                    {
                        if (this.btnProcess4.Visible)
                            this.btnProcess4_Click(null, null);
                    }
                    else if (this.coh.ActiveTabOnStartForm == 5)
                    {
                       if (this.btnProcess5.Visible)
                          this.btnProcess5_Click(null, null);
                    }
                }
                    //F7: Load scale with 'scale index - 1'
                else if (e.KeyData == Keys.F7)
                {
                    // F7 and F8 reuse the handlers for the left and right arrows, so keyboard and
                    // arrow clicks step scales the same way.
                    leftArrowClicked();
                }
                    //F8: Load scale with 'scale index + 1'
                else if (e.KeyData == Keys.F8)
                {
                    rightArrowClicked();
                }
                    //Scroll the ManualCC panels down
                else if (e.KeyData == Keys.Next) 
                {
                    // getActiveUserControl may return null or a control of another type. Only a
                    // ManuelCC is scrolled.
                    UserControl activeUserControl = getActiveUserControl();
                    if (activeUserControl != null) {
                        // The AutoScrollPosition setter takes a positive point and scrolls there.
                        // The target is the checkbox's location plus 10 pixels on each axis, so a
                        // checkbox at (20, 400) scrolls the panels to (30, 410). The user control
                        // itself is not scrolled here.
                        if (activeUserControl is ManuelCC )  {
                            ((ManuelCC)activeUserControl).panel2.AutoScrollPosition = new Point(((ManuelCC)activeUserControl).chbRelayHardAlarmNO.Location.X+10,((ManuelCC)activeUserControl).chbRelayHardAlarmNO.Location.Y+10);
                            ((ManuelCC)activeUserControl).panel3.AutoScrollPosition = new Point(((ManuelCC)activeUserControl).chbRelayHardAlarmNO.Location.X+10,((ManuelCC)activeUserControl).chbRelayHardAlarmNO.Location.Y+10);
                            ((ManuelCC)activeUserControl).panel4.AutoScrollPosition = new Point(((ManuelCC)activeUserControl).chbRelayHardAlarmNO.Location.X+10,((ManuelCC)activeUserControl).chbRelayHardAlarmNO.Location.Y+10);
                            ((ManuelCC)activeUserControl).panel4.AutoScrollPosition = new Point(((ManuelCC)activeUserControl).chbRelayHardAlarmNO.Location.X+10,((ManuelCC)activeUserControl).chbRelayHardAlarmNO.Location.Y+10);
                        }
                    }
                }
                    //Scroll the ManualCC panels up
                else if (e.KeyData == Keys.Prior) 
                {
                    UserControl activeUserControl = getActiveUserControl();
                    if (activeUserControl != null) {
                        if (activeUserControl is ManuelCC )  {
                            // WinForms clamps a scroll position to the scrollable range, so
                            // (-1000, -1000) lands at the top-left. On PageUp the user control is
                            // scrolled as well as its panels.
                            activeUserControl.AutoScrollPosition = new Point(-1000,-1000);
                            ((ManuelCC)activeUserControl).panel2.AutoScrollPosition = new Point(-1000,-1000);
                            ((ManuelCC)activeUserControl).panel3.AutoScrollPosition = new Point(-1000,-1000);
                            ((ManuelCC)activeUserControl).panel4.AutoScrollPosition = new Point(-1000,-1000);
                        }
                    }
                }
                    //Display the new setpoint dialog and set the batch setpoint to the batch data
                else if  (e.KeyData == Keys.F11) 
                {
                    // The right is read by reflection from a property named P_newsetpointdialog on
                    // the current user. If the user type has no such property, F11 does nothing at
                    // all. A value that is not a boxed int makes the cast throw, and the outer
                    // catch handles it.
                    UserData ud = coh.getUser();
                    PropertyInfo propertyInfo = ud.GetType().GetProperty("P_newsetpointdialog");

                    if (propertyInfo != null)
                    {
                        int rights  = -1;
                            rights = (int)propertyInfo.GetValue(ud, null);
                        // A right of 0 shows the localized no-rights text in the user's language.
                        // Any other value opens the new setpoint dialog.
                        if (rights == 0)
                        {
                            string msg = coh.getConstText(CLIENT_LANGUAGE.NODIALOG_RIGHTS, coh.getUser().Language);
                            MessageBox.Show(msg, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            showNewSetpoint();
                        }
                    }
                    
                }
                    //Display the resetalarm dialog and reset the alarms in plc
                else if  (e.KeyData == Keys.F12) 
                {
                    // Same permission pattern as F11, using the property P_resetalarmdialog to
                    // decide whether the reset alarm dialog opens.
                    UserData ud = coh.getUser();
                    PropertyInfo propertyInfo = ud.GetType().GetProperty("P_resetalarmdialog");

                    if (propertyInfo != null)
                    {
                        int rights = -1;
                            rights = (int)propertyInfo.GetValue(ud, null);
                        if (rights == 0)
                        {
                            string msg = coh.getConstText(CLIENT_LANGUAGE.NODIALOG_RIGHTS, coh.getUser().Language);
                            MessageBox.Show(msg,"",MessageBoxButtons.OK,MessageBoxIcon.Information);

                        }
                        else
                        {
                            showResetAlarm();
                        }
                    }
                }
                    //Close the active MDI child and show the plant overview
                else if (e.KeyData == Keys.ControlKey && e.KeyData == Keys.F4)
                {
                    // Layout is suspended so that disposing the active MDI child and showing the
                    // plant overview panel trigger one layout pass.
                    this.SuspendLayout();
                    if (this.ActiveMdiChild != null) 
                    {
						this.ActiveMdiChild.Dispose();
						this.pnlPlantOverview.Visible = true;                       
                    }
					this.ResumeLayout();                 
                }
            }
            catch (Exception ex)
            {
                // The message and stack trace go to the GUI log, and only the stack trace is shown
                // to the user.
                GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                MessageBox.Show(ex.StackTrace);
            }
        }
        #endregion 

        #region Mouse Events
        private void StartForm_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }

        private void StartForm_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }
        #endregion 

        #region OnLoad
        /// <summary>
        /// Is called on the load event
        /// </summary>
        private void StartForm_Load(object sender, System.EventArgs e)
        {
            // Load errors are only logged, with no message box, unlike the other handlers here.
            try 
            {
                // coh is checked for null before the loaded flag is set. The form is still
                // activated and the splash screen closed when coh is null.
                if (coh != null) 
                {
                    coh.StartFormIsLoaded = true;
                } 
				this.Activate();
				Lanrarex.Ixvario.UI.Data.SplashScreen.CloseForm();
            }
            catch (Exception ex) 
            {
                GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
            }
        }
        #endregion

        #region OnHelpRequested
        /// <summary>
        /// F1 help requests are routed to the Help Index menu handler with null arguments.
        /// </summary>
        private void StartForm_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            this.miHelpIndex_Click(null,null);
        }

        #endregion OnHelpRequested
        #region Timer Event Handling Functions
        /// <summary>
        /// This method checks if the last performed user operation is not longer than
        /// the AutomaticLogoutTime. If it is, automatic logout will aoccur by performing
        /// the Logoff event.
        /// </summary>
        private void checkTimeout()
        {
            try
            { 
                // Automatic logout applies only when AutomaticLogoutEnabled is exactly 1. Any
                // other value skips the check.
                if( coh.getUser().AutomaticLogoutEnabled == 1)
                {
                    int timeoutDuration = coh.getUser().AutomaticLogoutTimeInMin;
                    DateTime startTime = coh.LastUsed;
                    DateTime endTime = System.DateTime.Now;

                    // Example: LastUsed 10:00, timeout 15 minutes, now 10:15 gives 15 >= 15, so
                    // logout runs. A timeout of 0 logs out on every check while the feature is
                    // enabled.
                    if ( ( endTime - startTime).TotalMinutes >= timeoutDuration )
                    {
                        // LastUsed is reset before logging out, so the next check starts a fresh
                        // window instead of firing again at once.
                        coh.LastUsed = System.DateTime.Now; 
                        // The session is logged off with doLogoutWork(false), and then the farm
                        // overview is shown.
                        doLogoutWork(false);
                        showFarmOverviewCC();
                    }
                }
            }
            catch (Exception ex)
            {
                GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                MessageBox.Show(ex.StackTrace);
            }
        }
        
    
              
       
        /// <summary>
        /// This method sets the actual recipe (mix designation, mix name) and device number on the plant overview.
        /// </summary>
        ///  <param name="scaleId">the index position of the scale in the list (not the id of the scale)</param>
        private void setScaleMixText(int scaleId)
        {
            try
            {
                // Without a window handle the labels are left untouched.
                if (this.IsHandleCreated)
                {
                    // Only CCC_H writes any text. DFM, APM, MMC_F and LIQUID_MINERALS break at
                    // once, and unlisted plant types match no case.
                    switch (coh.Plant_type)
                    {
                        case PLANT_TYPE.DFM:
                            break;
                        case PLANT_TYPE.APM:
                            break;
                        case PLANT_TYPE.MMC_F:
                            break;
                        case PLANT_TYPE.LIQUID_MINERALS:
                            break;
                        case PLANT_TYPE.CCC_H:
                            // A disposed mix label would throw on Text, so the update is skipped.
                            if (!lblMix.IsDisposed)
                            {
                                // The lock covers the count check and every indexed read, so they
                                // see one list, provided writers lock the same object.
                                lock (Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.M_ScaleList)
                                {
                                    // scaleId is a list position, not Scale.Id. If it is past the
                                    // end, or showMixDesignationAndMixName is false, both labels
                                    // keep their old text.
                                    if (entityHolder.M_ScaleList.List.Count > scaleId && showMixDesignationAndMixName)
                                    {
                                        lblMix.Text = coh.getConstText(CLIENT_LANGUAGE.MIX, Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language);
                                        // The localized mix text gets a suffix. FK_ifMix_ID 12
                                        // gives ": 12". Otherwise IfMixID1 3 with IfMixID2 0 gives
                                        // ": 3 + 0". All zeros give ": 0".
                                        if (((Scale)entityHolder.M_ScaleList.List[scaleId]).ActualContentBatch.FK_ifMix_ID > 0)
                                        {
                                            lblMix.Text += ": " + ((Scale)entityHolder.M_ScaleList.List[scaleId]).ActualContentBatch.FK_ifMix_ID.ToString();
                                        }
                                        //Die Anzeige "Mischung:" musste wegen dem Releasetechnischen Ausfall der "Mischung" aus der DB angepasst werden.
                                        else if (((Scale)entityHolder.M_ScaleList.List[scaleId]).ActualContentBatch.IfMixID1 > 0 || ((Scale)entityHolder.M_ScaleList.List[scaleId]).ActualContentBatch.IfMixID2 > 0)
                                        {
                                            lblMix.Text += ": " + ((Scale)entityHolder.M_ScaleList.List[scaleId]).ActualContentBatch.IfMixID1.ToString() +
                                                           " + " + ((Scale)entityHolder.M_ScaleList.List[scaleId]).ActualContentBatch.IfMixID2.ToString();
                                        }
                                        else
                                        {
                                            lblMix.Text += ": 0";
                                        }
                                        // The device label shows the Scale's own Id, which can
                                        // differ from the position used to find it.
                                        lblScaleNoOnPlantOverview.Text = coh.getConstText(CLIENT_LANGUAGE.DEVICE_NO, Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language);
                                        lblScaleNoOnPlantOverview.Text += ": " + ((Scale)entityHolder.M_ScaleList.List[scaleId]).Id;
                                    }
                                }
                            }
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                // Errors are logged and the stack trace is shown, the same handling as the key
                // handler.
                MessageBox.Show(ex.StackTrace);
            }
        }

        private void setScaleActualWeightText(string val)
        {
            try
            {
                // The weight is written only once the window handle exists.
                if (this.IsHandleCreated)
                {
                    // The label depends on plant type. DFM and LIQUID_MINERALS each have their own
                    // label, APM and CCC_H share lblMixActual_value, and MMC_F shows nothing. The
                    // text is val, a space and the kg field, so "125.4" becomes "125.4 " followed
                    // by kg.
                    switch (coh.Plant_type)
                    {

                        case PLANT_TYPE.DFM:
                            lblDFScaleActual_Value.Text = val + " " + kg;
                            // Invalidate queues a repaint of the label.
                            lblDFScaleActual_Value.Invalidate();
                            break;
                        case PLANT_TYPE.MMC_F:
                            break;
                        case PLANT_TYPE.LIQUID_MINERALS:
                            lbl_LM_Scale_value.Text = val + " " + kg;
                            lbl_LM_Scale_value.Invalidate();
                            break;
                        case PLANT_TYPE.APM:
                        case PLANT_TYPE.CCC_H:
                            lblMixActual_value.Text = val + " " + kg;
                            lblMixActual_value.Invalidate();
                            break;
                    }
                }                
            }
            catch (Exception ex)
            {
                GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                MessageBox.Show(ex.StackTrace);
            }
        }

        #region Update alarms
        

        
        /// <summary>
        /// This method creates the invokers that show the alarm icon and the no-alarm icon.
        /// "soft alarm" e.g. Level low in Limetower; 
        /// "hard alarm" e.g. Conveyor belt not running when activated by operator
        /// </summary>
        private void setupMethodInvokers() 
        {
            // Failures while creating the delegates are only logged.
            try 
            {
                // Each invoker wraps a parameterless method, the delegate shape Control.Invoke and
                // BeginInvoke accept for running code on the UI thread. The two are kept in fields
                // so they can be reused rather than recreated.
                haardAlarmIconInvoker = new MethodInvoker(showAlarmIcon);
                noneAlarmIconInvoker = new MethodInvoker(showNoAlarmIcon);
            }
            catch (Exception ex) 
            {
                GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
            }
        }
        #endregion Update alarms
        #endregion Timer Event Handling Functions
    }    
}
