/*
 * Shows one alarm from the shared alarm list in a read-only text box and lets the user reset it.
 * Hard alarms take precedence. Both the initial text and the reset button walk
 * EntityHolder.Instance.M_AlarmList under a lock and pick the first hard alarm whose status is
 * alarm, information or redress. Only when none matches do they fall back to the first soft alarm
 * that is enabled or in redress. After a reset the dialog asks EntityHolder to update the alarm
 * text and does not write the box itself; new text arrives through the subscribed alarm-text
 * event, which is marshalled to the UI thread with BeginInvoke before the box changes. Every entry
 * point catches its own exceptions: a DataValidatingException, thrown directly or as the inner
 * exception, goes to the translated message display, and anything else is logged and shown raw.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.Util;

namespace Lanrarex.Ixvario.UI.Dialog
{
	/// <summary>
	/// Reset is the accept button and Close is the cancel button, so Enter resets and Escape
	/// closes.
	/// </summary>
	public class ResetAlarmDialog : Dialog.SuperDialog
	{
        #region Variables.
        private System.Windows.Forms.Button btnResetAlarm;
        private System.Windows.Forms.Button btnClose;
        /// <summary>
        /// Disposed in Dispose, and only when it is non-null and disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private GuiDelegates guiDelegates = GuiDelegates.Instance;

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        /// <summary>
        /// Read-only box holding the alarm text. It is filled once by init and later replaced
        /// wholesale by the UI-thread updater; it is never appended to.
        /// </summary>
        private System.Windows.Forms.RichTextBox txtAlarm;
        private System.Windows.Forms.Panel panel5;
        #endregion Variables.
        public ResetAlarmDialog()
		{
            // Order matters here. InitializeComponent must run first because init writes to
            // txtAlarm, and Tag is set after it because the designer code resets Tag to an empty
            // string. The event subscription is the last step, so if anything above it throws, the
            // catch runs and the dialog never receives alarm-text updates.
            try
            {
                InitializeComponent();
                this.Tag = "P_resetalarmdialog";

                setupHelpProvider();
                doInheritedWork();
                init();

                guiDelegate.updatedAlarmTextEvent += new Lanrarex.Ixvario.UI.Util.GuiDelegates.AlarmTextDelegate(guiDelegate_updatedAlarmTextEvent);
            }
            catch (Exception ex) 
            {
                // Validation errors, whether thrown directly or wrapped one level deep, go to the
                // translated display; the outer exception is passed in both cases. Any other
                // exception is logged with its stack trace and then shown in a plain error box.
                if (ex != null && ex is DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    MessageBox.Show(ex.Message, "Error",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
            }
        }
        /// <summary>
        /// Prepares the Help System
        /// </summary>
        private void setupHelpProvider()
        {
            // Associates the help topic name with this form on the help provider, so a help
            // request on the dialog opens that page.
            helpProvider1.SetHelpKeyword(this, "Afstilalarm.htm");
        }

        /// <summary>
        /// Fills txtAlarm with two lines: "&lt;kind label&gt;: &lt;message&gt;", then the status
        /// label. Hard alarms are searched first, in list order, and the search stops at the first
        /// one whose status is alarm, information or redress. Hard alarms with any other status are
        /// skipped. If neither pass finds a match, the box keeps the empty text set by the
        /// designer.
        /// </summary>
        private void init()
		{
            try
            {
                bool blnIsHardAlarm = false;

                #region  Try to get a hard alarm.
                // The list is locked for the whole enumeration, because a foreach over a
                // collection that changes underneath it throws.
                lock (EntityHolder.Instance.M_AlarmList)
                {
                    foreach (Object obj in EntityHolder.Instance.M_AlarmList)
                    {
                        if (obj is HardAlarm)
                        {
                            string msg = "";
                            // This label is looked up for every hard alarm, including ones whose
                            // status is then skipped.
                            string alarmtext = ClientObjectHolder.Instance.getConstText(CLIENT_LANGUAGE.P_STRING_ALARM, ClientObjectHolder.Instance.getUser().Language);
                            if (((HardAlarm)obj).AlarmStatus == HARD_ALARM_STATUS.P_VALUE_ENABLED_ALARM)
                            {
                                blnIsHardAlarm = true;
                                string activatedtext = ClientObjectHolder.Instance.getConstText(CLIENT_LANGUAGE.P_STRING_ACTIVATED, ClientObjectHolder.Instance.getUser().Language);
                                // Fixed-code alarms carry an extra code in String1, so the message
                                // becomes "<description message> : <text for String1>". The new
                                // DataValidatingException is an argument to the lookup and is not
                                // thrown here.
                                if (((HardAlarm)obj).AlarmDescription == HARD_ALARM_DESCRIPTION.ALARM_FIXED_CODE)
                                {
                                    string firstline = GUI_Message.Instance.getLanguageMessageIncludingParameters(((HARD_ALARM_DESCRIPTION)((HardAlarm)obj).AlarmDescription).ToString(), obj);
                                    msg = firstline + " : " + ClientObjectHolder.Instance.getConstTextIncludeParameters(((HardAlarm)obj).String1, ClientObjectHolder.Instance.getUser().Language, new DataValidatingException("", ""));
                                }
                                else
                                    msg = GUI_Message.Instance.getLanguageMessageIncludingParameters(((HARD_ALARM_DESCRIPTION)((HardAlarm)obj).AlarmDescription).ToString(), obj);

                                // Example: if the lookups returned "Alarm", "Pump stopped" and
                                // "Activated", the box shows "Alarm: Pump stopped" on the first
                                // line and "Activated" on the second. The break ends the search,
                                // so later hard alarms are never shown.
                                txtAlarm.Text = alarmtext + ": " + msg + "\n" + activatedtext;
                                break;
                            }
                            else if (((HardAlarm)obj).AlarmStatus == HARD_ALARM_STATUS.P_VALUE_ENABLED_INFORMATION)
                            {
                                // Information status uses the same layout; only the label on the
                                // second line differs.
                                blnIsHardAlarm = true;
                                string informationtext = ClientObjectHolder.Instance.getConstText(CLIENT_LANGUAGE.P_STRING_INFORMATION, ClientObjectHolder.Instance.getUser().Language);
                                if (((HardAlarm)obj).AlarmDescription == HARD_ALARM_DESCRIPTION.ALARM_FIXED_CODE)
                                {
                                    string firstline = GUI_Message.Instance.getLanguageMessageIncludingParameters(((HARD_ALARM_DESCRIPTION)(((HardAlarm)obj).AlarmDescription)).ToString(), obj);
                                    msg = firstline + " : " + ClientObjectHolder.Instance.getConstTextIncludeParameters(((HardAlarm)obj).String1, ClientObjectHolder.Instance.getUser().Language, new DataValidatingException("", ""));
                                }
                                else
                                    msg = GUI_Message.Instance.getLanguageMessageIncludingParameters(((HARD_ALARM_DESCRIPTION)((HardAlarm)obj).AlarmDescription).ToString(), obj);

                                txtAlarm.Text = alarmtext + ": " + msg + "\n" + informationtext;
                                break;
                            }
                            else if (((HardAlarm)obj).AlarmStatus == HARD_ALARM_STATUS.P_VALUE_ENABLED_REDRESS)
                            {
                                // Redress status uses the same layout again, with the redress
                                // label on the second line.
                                blnIsHardAlarm = true;
                                string redresstext = ClientObjectHolder.Instance.getConstText(CLIENT_LANGUAGE.P_STRING_REDRESS, ClientObjectHolder.Instance.getUser().Language);
                                if (((HardAlarm)obj).AlarmDescription == HARD_ALARM_DESCRIPTION.ALARM_FIXED_CODE)
                                {
                                    string firstline = GUI_Message.Instance.getLanguageMessageIncludingParameters(((HARD_ALARM_DESCRIPTION)(((HardAlarm)obj).AlarmDescription)).ToString(), obj);
                                    msg = firstline + " : " + ClientObjectHolder.Instance.getConstTextIncludeParameters(((HardAlarm)obj).String1, ClientObjectHolder.Instance.getUser().Language, new DataValidatingException("", ""));
                                }
                                else
                                    msg = GUI_Message.Instance.getLanguageMessageIncludingParameters(((HARD_ALARM_DESCRIPTION)((HardAlarm)obj).AlarmDescription).ToString(), obj);

                                txtAlarm.Text = alarmtext + ": " + msg + "\n" + redresstext;
                                break;
                            }
                        }
                    }
                }
                #endregion Try to get a hard alarm.

                #region  If there is no hard alarm - get the latest soft alarm.
                // The soft-alarm pass runs only when no hard alarm matched. It takes a fresh lock
                // because the first one was released at the end of the previous block.
                if (!blnIsHardAlarm)
                {
                    lock (EntityHolder.Instance.M_AlarmList)
                    {
                        foreach (Object obj in EntityHolder.Instance.M_AlarmList)
                        {
                            // Soft alarms use the soft-alarm kind label and a message keyed by the
                            // enum name of their alarm code. Unlike hard alarms, they have no
                            // fixed-code suffix.
                            if (obj is SoftAlarm)
                            {
                                string alarmtext = ClientObjectHolder.Instance.getConstText(CLIENT_LANGUAGE.P_STRING_SOFT_ALARM, ClientObjectHolder.Instance.getUser().Language);

                                // Only enabled and redress statuses are shown. The first soft
                                // alarm in enumeration order with either status wins, and any
                                // other status is skipped.
                                if (((SoftAlarm)obj).AlarmStatus == SOFT_ALARM_STATUS.P_VALUE_ENABLED)
                                {
                                    string enabledtext = ClientObjectHolder.Instance.getConstText(CLIENT_LANGUAGE.P_STRING_ACTIVATED, ClientObjectHolder.Instance.getUser().Language);
                                    string msg = GUI_Message.Instance.getLanguageMessageIncludingParameters(((SOFT_ALARM_CODE)((SoftAlarm)obj).AlarmCode).ToString(), obj);
                                    txtAlarm.Text = alarmtext + ": " + msg + "\n" + enabledtext;
                                    break;
                                }
                                else if (((SoftAlarm)obj).AlarmStatus == SOFT_ALARM_STATUS.P_VALUE_REDRESS)
                                {
                                    string redresstext = ClientObjectHolder.Instance.getConstText(CLIENT_LANGUAGE.P_STRING_REDRESS, ClientObjectHolder.Instance.getUser().Language);
                                    string msg = GUI_Message.Instance.getLanguageMessageIncludingParameters(((SOFT_ALARM_CODE)((SoftAlarm)obj).AlarmCode).ToString(), obj);
                                    txtAlarm.Text = alarmtext + ": " + msg + "\n" + redresstext;
                                    break;
                                }
                            }
                        }
                    }
                }
                #endregion Get the latest soft alarm.
            }
            catch (Exception ex)
            {
                // Same handling as in the constructor. Because init catches its own errors, the
                // constructor still goes on to subscribe to the alarm-text event after a failure
                // here.
                if (ex != null && ex is DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    MessageBox.Show(ex.Message, "Error",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
            }
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Any exception during disposal, including one from base.Dispose, is swallowed, so
            // disposing the dialog never surfaces an error.
            try
            {
                if (disposing)
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
                base.Dispose(disposing);
            }
            catch (Exception) { }
        }
        #region Windows Form Designer generated code
		/// <summary>
		/// panel3 is docked to the bottom and holds the two buttons; panel4 fills the rest and
		/// holds panel5, which holds the alarm box. panel4 is added before panel3, so panel3 is
		/// docked first and the fill panel takes only the space left above it. Tag is set to empty
		/// here and overwritten by the constructor afterwards.
		/// </summary>
		private void InitializeComponent()
		{
            this.btnClose = new System.Windows.Forms.Button();
            this.btnResetAlarm = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.txtAlarm = new System.Windows.Forms.RichTextBox();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnClose.Location = new System.Drawing.Point(29, 8);
            this.btnClose.Name = "btnClose";
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnResetAlarm
            // 
            this.btnResetAlarm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnResetAlarm.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnResetAlarm.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnResetAlarm.Location = new System.Drawing.Point(117, 8);
            this.btnResetAlarm.Name = "btnResetAlarm";
            this.btnResetAlarm.Size = new System.Drawing.Size(112, 23);
            this.btnResetAlarm.TabIndex = 0;
            this.btnResetAlarm.Text = "Reset alarm";
            this.btnResetAlarm.Click += new System.EventHandler(this.btnResetAlarm_Click);
            // 
            // panel2
            // 
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(412, 197);
            this.panel1.TabIndex = 4;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.btnResetAlarm);
            this.panel3.Controls.Add(this.btnClose);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 80);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(282, 40);
            this.panel3.TabIndex = 7;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.panel5);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(282, 80);
            this.panel4.TabIndex = 8;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.txtAlarm);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(282, 80);
            this.panel5.TabIndex = 0;
            // 
            // txtAlarm
            // 
            this.txtAlarm.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtAlarm.Cursor = System.Windows.Forms.Cursors.No;
            this.txtAlarm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtAlarm.Location = new System.Drawing.Point(0, 0);
            this.txtAlarm.Name = "txtAlarm";
            this.txtAlarm.ReadOnly = true;
            this.txtAlarm.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedBoth;
            this.txtAlarm.Size = new System.Drawing.Size(282, 80);
            this.txtAlarm.TabIndex = 0;
            this.txtAlarm.Text = "";
            // 
            // ResetAlarmDialog
            // 
            this.AcceptButton = this.btnResetAlarm;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(282, 120);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel3);
            this.Name = "ResetAlarmDialog";
            this.ShowInTaskbar = false;
            this.Tag = "";
            this.Text = "Reset alarm";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.ResetAlarmDialog_Closing);
            this.Load += new System.EventHandler(this.ResetAlarmDialog_Load);
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion Windows Form Designer generated code

        /// <summary>
        /// Sets the cancel button again on load, to the same button InitializeComponent already
        /// chose, so Escape closes the dialog.
        /// </summary>
        private void ResetAlarmDialog_Load(object sender, System.EventArgs e)
        {
            this.CancelButton = this.btnClose;
        }

        /// <summary>
        /// Resets at most one alarm per click, chosen by the same precedence init uses: the first
        /// hard alarm with status alarm, information or redress, otherwise the first soft alarm
        /// that is enabled or in redress. The locks are taken in a fixed order, AlarmLock first and
        /// then the list. Code that takes both in the opposite order could deadlock with this
        /// handler.
        /// </summary>
        private void btnResetAlarm_Click(object sender, System.EventArgs e)
        {
            lock (AlarmLock.Instance)
            {
                try
                {
                    // Set before the reset call, so a failed hard reset still suppresses the
                    // soft-alarm pass.
                    bool blnIsHard = false;

                    //-- Reset the first active hard alarm.
                    lock (EntityHolder.Instance.M_AlarmList)
                    {
                        foreach (Object obj in EntityHolder.Instance.M_AlarmList)
                        {
                            if (obj is HardAlarm)
                            {
                                if (((HardAlarm)obj).AlarmStatus == HARD_ALARM_STATUS.P_VALUE_ENABLED_ALARM)
                                {
                                    blnIsHard = true;
                                    // Whether or not the reset succeeds, the alarm text is
                                    // refreshed and the loop stops; a failure also shows the
                                    // translated error code. The message box is modal and appears
                                    // while both locks are still held.
                                    Result result = coh.resetHardAlarm((HardAlarm)obj);
                                    if (result.Succeed)
                                    {
                                        EntityHolder.Instance.updateAlarmText();
                                        break;
                                    }
                                    else
                                    {
                                        // The text is refreshed on failure too, so the displayed
                                        // state is brought up to date either way.
                                        EntityHolder.Instance.updateAlarmText();
                                        MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "",
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Error);
                                        break;
                                    }
                                }
                                else if (((HardAlarm)obj).AlarmStatus == HARD_ALARM_STATUS.P_VALUE_ENABLED_INFORMATION)
                                {
                                    // Information status is reset exactly like an active alarm,
                                    // through the same hard-alarm call.
                                    blnIsHard = true;
                                    Result result = coh.resetHardAlarm((HardAlarm)obj);
                                    if (result.Succeed)
                                    {
                                        EntityHolder.Instance.updateAlarmText();
                                        break;
                                    }
                                    else
                                    {
                                        EntityHolder.Instance.updateAlarmText();
                                        MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "",
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Error);
                                        break;
                                    }
                                }
                                else if (((HardAlarm)obj).AlarmStatus == HARD_ALARM_STATUS.P_VALUE_ENABLED_REDRESS)
                                {
                                    // Redress status takes the same path again: one reset call, a
                                    // text refresh, and an error box only on failure.
                                    blnIsHard = true;
                                    Result result = coh.resetHardAlarm((HardAlarm)obj);
                                    if (result.Succeed)
                                    {
                                        EntityHolder.Instance.updateAlarmText();
                                        break;
                                    }
                                    else
                                    {
                                        EntityHolder.Instance.updateAlarmText();
                                        MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "",
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Error);
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    //-- If no hard alarm was found - reset the first active soft alarm.
                    if (!blnIsHard)
                    {
                        // Runs only if the hard pass found no matching alarm. If no soft alarm
                        // matches either, the click changes nothing and shows nothing.
                        lock (EntityHolder.Instance.M_AlarmList)
                        {
                            foreach (Object obj in EntityHolder.Instance.M_AlarmList)
                            {
                                if (obj is SoftAlarm)
                                {
                                    if (((SoftAlarm)obj).AlarmStatus == SOFT_ALARM_STATUS.P_VALUE_ENABLED)
                                    {
                                        // Enabled soft alarms are reset through the soft-alarm
                                        // call, and the loop stops after the first attempt
                                        // whatever its outcome.
                                        Result result = coh.resetSoftAlarm((SoftAlarm)obj);
                                        if (result.Succeed)
                                        {
                                            EntityHolder.Instance.updateAlarmText();
                                            break;
                                        }
                                        else
                                        {
                                            EntityHolder.Instance.updateAlarmText();
                                            MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "",
                                                MessageBoxButtons.OK,
                                                MessageBoxIcon.Error);
                                            break;
                                        }
                                    }
                                    else if (((SoftAlarm)obj).AlarmStatus == SOFT_ALARM_STATUS.P_VALUE_REDRESS)
                                    {
                                        // Redress soft alarms are handled exactly like enabled
                                        // ones.
                                        Result result = coh.resetSoftAlarm((SoftAlarm)obj);
                                        if (result.Succeed)
                                        {
                                            EntityHolder.Instance.updateAlarmText();
                                            break;
                                        }
                                        else
                                        {
                                            EntityHolder.Instance.updateAlarmText();
                                            MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "",
                                                MessageBoxButtons.OK,
                                                MessageBoxIcon.Error);
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Same handling as elsewhere, still inside AlarmLock, so the lock stays held
                    // until any error box is dismissed.
                    if (ex != null && ex is DataValidatingException)
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                    else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                    else
                    {
                        GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                        MessageBox.Show(ex.Message, "Error",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                    }
                }
            }
        }

        private void btnClose_Click(object sender, System.EventArgs e)
		{
			// btnClose's DialogResult is Cancel, so a caller that showed the dialog modally sees
			// Cancel as the result.
			this.Close();
		}

        private void ResetAlarmDialog_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }


        #region Thread Safe Callbacks
        #region Update AlarmText Callback
        /// <summary>
        /// Its signature matches internalSafeGuiUpdater_updatedAlarmText, so it can wrap that
        /// method for BeginInvoke.
        /// </summary>
        public delegate void UpdateGuiDelegate_AlarmText(string alarmText);
        /// <summary>
        /// Runs on the UI thread via BeginInvoke and replaces the whole text of the box. Exceptions
        /// thrown here cannot reach the thread that called BeginInvoke, so they are handled
        /// locally.
        /// </summary>
        private void internalSafeGuiUpdater_updatedAlarmText(string alarmText)
        {
            try
            {
                txtAlarm.Text = alarmText;
            }
            catch (Exception ex)
            {
                if (ex != null && ex is DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    MessageBox.Show(ex.Message, "Error",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
            }
        }
        /// <summary>
        /// Posts the update to the UI thread without waiting for it to run. BeginInvoke needs a
        /// window handle, hence the IsHandleCreated check; updates that arrive before the handle
        /// exists are dropped, not queued.
        /// </summary>
        public void invokeGuiCall_updatedAlarmText(string alarmText)
        {
            try
            {
                if (this.IsHandleCreated)
                {
                    // BeginInvoke takes the arguments as an object array matching the delegate's
                    // single string parameter.
                    object[] pList = { alarmText };
                    this.BeginInvoke(new UpdateGuiDelegate_AlarmText(internalSafeGuiUpdater_updatedAlarmText), pList);
                }
            }
            catch (Exception ex)
            {
                if (ex != null && ex is DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    MessageBox.Show(ex.Message, "Error",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
            }
        }
        /// <summary>
        /// Thin layer between the event handler and the invoke step; the only thing it adds is
        /// another catch around the call.
        /// </summary>
        private void updateGUI_updatedAlarmText(string alarmText)
        {
            try
            {
                invokeGuiCall_updatedAlarmText(alarmText);
            }
            catch (Exception ex)
            {
                if (ex != null && ex is DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    MessageBox.Show(ex.Message, "Error",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
            }
        }
        /// <summary>
        /// Handles the shared alarm-text event, which may be raised on a non-UI thread. The handle
        /// is checked here and again in invokeGuiCall_updatedAlarmText before anything touches the
        /// form.
        /// </summary>
        private void guiDelegate_updatedAlarmTextEvent(string alarmText)
        {
            try
            {
                if (this.IsHandleCreated)
                {
                    updateGUI_updatedAlarmText(alarmText);
                }
            }
            catch (Exception ex)
            {
                if (ex != null && ex is DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    MessageBox.Show(ex.Message, "Error",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
            }
        }
        #endregion Update AlarmText Callback
        #endregion Thread Safe Callbacks
    }
}
