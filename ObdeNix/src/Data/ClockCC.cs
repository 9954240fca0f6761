/*
 * A user-control screen that shows and sets two clocks through the shared coh object: a program
 * clock, whose group is shown or hidden by plant type, and the actual date and time, which is
 * built from a calendar day plus a time-of-day picker. setData must run to fill the fields from
 * coh and subscribe to guiDelegate's program-clock and actual-clock events, and hiding the screen
 * unsubscribes them. Incoming clock values pass from the event handler through updateGUI and
 * invokeGuiCall (or their "2" variants), which BeginInvoke a setter onto the control's thread. The
 * Save buttons write back through coh, the program clock only in MANUAL or STOP mode. Most
 * handlers send a DataValidatingException, direct or inner, to a translated message, and log any
 * other exception and show it in a box.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;

using Lanrarex.Ixvario.PDBServer.BusinessEntities;

namespace Lanrarex.Ixvario.UI.Data
{
	/// <summary>
	/// Screen for viewing and setting the program clock and the actual date and time.
	/// </summary>
	public class ClockCC : Lanrarex.Ixvario.UI.Data.SuperCC
	{
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Panel panel2;
		/// <summary>
		/// Holds the program-clock label, picker and Save button; setupPCType shows or hides this
		/// whole group by plant type.
		/// </summary>
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label lblProgramTime;
		private System.Windows.Forms.DateTimePicker ProgramClockdateTimePicker;
		private System.Windows.Forms.Button btnSaveProgramClock;
		private System.Windows.Forms.GroupBox groupBox2;
		/// <summary>
		/// Supplies only the date part of the actual time; ActualTimedateTimePicker supplies the
		/// time of day.
		/// </summary>
		private System.Windows.Forms.MonthCalendar monthCalendar1;
		private System.Windows.Forms.DateTimePicker ActualTimedateTimePicker;
		private System.Windows.Forms.Button btnSaveActualTime;
		private System.Windows.Forms.Label lblActualTime;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;


		public ClockCC()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Set after InitializeComponent because that method assigns Tag = "", which would
			// overwrite an earlier value.
			this.Tag = "P_clockcc";
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are disposed only on an explicit Dispose, not from a finalizer;
			// the base call below runs in both cases.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnClose = new System.Windows.Forms.Button();
			this.panel2 = new System.Windows.Forms.Panel();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.monthCalendar1 = new System.Windows.Forms.MonthCalendar();
			this.ActualTimedateTimePicker = new System.Windows.Forms.DateTimePicker();
			this.btnSaveActualTime = new System.Windows.Forms.Button();
			this.lblActualTime = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.lblProgramTime = new System.Windows.Forms.Label();
			this.ProgramClockdateTimePicker = new System.Windows.Forms.DateTimePicker();
			this.btnSaveProgramClock = new System.Windows.Forms.Button();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
		
			this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.btnClose);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 496);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(880, 48);
			this.panel1.TabIndex = 6;
			// 
			// btnClose
			// 
	
			this.btnClose.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnClose.Location = new System.Drawing.Point(16, 13);
			this.btnClose.Name = "btnClose";
			this.btnClose.TabIndex = 1;
			this.btnClose.Text = "Close";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.Color.WhiteSmoke;
			this.panel2.Controls.Add(this.groupBox2);
			this.panel2.Controls.Add(this.groupBox1);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(880, 496);
			this.panel2.TabIndex = 7;
			// 
			// groupBox2
			// 
			this.groupBox2.BackColor = System.Drawing.Color.WhiteSmoke;
			this.groupBox2.Controls.Add(this.monthCalendar1);
			this.groupBox2.Controls.Add(this.ActualTimedateTimePicker);
			this.groupBox2.Controls.Add(this.btnSaveActualTime);
			this.groupBox2.Controls.Add(this.lblActualTime);
			this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox2.Location = new System.Drawing.Point(0, 100);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(880, 252);
			this.groupBox2.TabIndex = 4;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Actual date and time";
			// 
			// monthCalendar1
			// 
		
			this.monthCalendar1.Location = new System.Drawing.Point(32, 24);
			this.monthCalendar1.MaxSelectionCount = 1;
			this.monthCalendar1.Name = "monthCalendar1";
			this.monthCalendar1.ShowWeekNumbers = true;
			this.monthCalendar1.TabIndex = 2;
			// 
			// ActualTimedateTimePicker
			// 
		
			this.ActualTimedateTimePicker.CustomFormat = "hh:mm";
			this.ActualTimedateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Time;
			this.ActualTimedateTimePicker.Location = new System.Drawing.Point(72, 200);
			this.ActualTimedateTimePicker.Name = "ActualTimedateTimePicker";
			this.ActualTimedateTimePicker.ShowUpDown = true;
			this.ActualTimedateTimePicker.Size = new System.Drawing.Size(80, 20);
			this.ActualTimedateTimePicker.TabIndex = 3;
			// 
			// btnSaveActualTime
			// 
	
			this.btnSaveActualTime.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnSaveActualTime.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnSaveActualTime.Location = new System.Drawing.Point(176, 200);
			this.btnSaveActualTime.Name = "btnSaveActualTime";
			this.btnSaveActualTime.TabIndex = 4;
			this.btnSaveActualTime.Text = "Save";
			this.btnSaveActualTime.Click += new System.EventHandler(this.btnSaveActualTime_Click);
			// 
			// lblActualTime
			// 
			this.lblActualTime.AutoSize = true;
			this.lblActualTime.Location = new System.Drawing.Point(16, 200);
			this.lblActualTime.Name = "lblActualTime";
			this.lblActualTime.Size = new System.Drawing.Size(29, 16);
			this.lblActualTime.TabIndex = 3;
			this.lblActualTime.Text = "Time";
			// 
			// groupBox1
			// 
			this.groupBox1.BackColor = System.Drawing.Color.WhiteSmoke;
			this.groupBox1.Controls.Add(this.lblProgramTime);
			this.groupBox1.Controls.Add(this.ProgramClockdateTimePicker);
			this.groupBox1.Controls.Add(this.btnSaveProgramClock);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox1.Location = new System.Drawing.Point(0, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(880, 100);
			this.groupBox1.TabIndex = 2;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Program clock";
			// 
			// lblProgramTime
			// 
			this.lblProgramTime.AutoSize = true;
			this.lblProgramTime.Location = new System.Drawing.Point(16, 40);
			this.lblProgramTime.Name = "lblProgramTime";
			this.lblProgramTime.Size = new System.Drawing.Size(29, 16);
			this.lblProgramTime.TabIndex = 0;
			this.lblProgramTime.Text = "Time";
			// 
			// ProgramClockdateTimePicker
			// 
	
			this.ProgramClockdateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Time;
			this.ProgramClockdateTimePicker.Location = new System.Drawing.Point(64, 40);
			this.ProgramClockdateTimePicker.Name = "ProgramClockdateTimePicker";
			this.ProgramClockdateTimePicker.ShowUpDown = true;
			this.ProgramClockdateTimePicker.Size = new System.Drawing.Size(80, 20);
			this.ProgramClockdateTimePicker.TabIndex = 0;
			// 
			// btnSaveProgramClock
			// 
		
			this.btnSaveProgramClock.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnSaveProgramClock.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnSaveProgramClock.Location = new System.Drawing.Point(176, 40);
			this.btnSaveProgramClock.Name = "btnSaveProgramClock";
			this.btnSaveProgramClock.TabIndex = 1;
			this.btnSaveProgramClock.Text = "Save";
			this.btnSaveProgramClock.Click += new System.EventHandler(this.btnSaveProgramClock_Click);
			// 
			// ClockCC
			// 
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Name = "ClockCC";
			this.Size = new System.Drawing.Size(880, 544);
			this.Tag = "";
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		////////////////////////////////////////////////////////////////////////////////////////////////////////////////////
		//////////////////////////////////////////////////////////////////////////// M E T H O D S /////////////////////////
		////////////////////////////////////////////////////////////////////////////////////////////////////////////////////
		public void setData()
		{
			// Steps run in order: help, inherited setup, group visibility, field values, then
			// event subscriptions. If any step throws, the later ones are skipped, so a failure in
			// setFields leaves the screen without clock-event updates.
			try
			{
				setupHelpProvider();

				doInheritedWork();

				setupPCType();
				setFields();
				//Hook up a receivefunction to be called when the program time has changed from PLC
				//the new time will be delivered as an object parameter (the new programtime)
				guiDelegate.programClockEvent += new Lanrarex.Ixvario.UI.Util.GuiDelegates.ProgramClockDelegate(guiDelegate_programClockEvent);
				// Each call to setData adds one subscription per event; each hide removes one,
				// since delegate removal matches on target and method even with a new delegate
				// instance.
				guiDelegate.actualClockEvent += new Lanrarex.Ixvario.UI.Util.GuiDelegates.ActualClockDelegate(guiDelegate_actualClockEvent);
			}
			catch(Exception ex)
			{
				// A DataValidatingException, either thrown directly or wrapped as the inner
				// exception, gets the translated message; anything else is logged with its stack
				// trace and shown raw. The same three-way split repeats in the handlers below.
				if (ex != null && ex is DataValidatingException) {
					Util.GUI_Message.Instance.showDataValidatingExceptionTranslated (ex);
				}
				else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException) {
					Util.GUI_Message.Instance.showDataValidatingExceptionTranslated (ex);
				}
				else {
					Util.GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		protected override void OnVisibleChanged(EventArgs e)
		{
			// The base call runs first so that the VisibleChanged event fires before this screen
			// reacts.
			base.OnVisibleChanged (e);

			// Nothing is done until the start form is loaded, so visibility changes during startup
			// neither unsubscribe nor move focus.
			if (coh.StartFormIsLoaded && coh.StartFormIsLoaded)  {
				if (!this.Visible) {
					//if not visible unsubscribe to change programtime event
					guiDelegate.programClockEvent -= new Lanrarex.Ixvario.UI.Util.GuiDelegates.ProgramClockDelegate(guiDelegate_programClockEvent);
					// Showing the screen again does not resubscribe; in this class only setData
					// adds the handlers, so events are missed until it runs again.
					guiDelegate.actualClockEvent -= new Lanrarex.Ixvario.UI.Util.GuiDelegates.ActualClockDelegate(guiDelegate_actualClockEvent);
				}
				else {
					// A visible screen puts focus on the program-clock picker, even when
					// setupPCType has hidden its group.
					ProgramClockdateTimePicker.Focus ();
				}			
			}
		}


		private void setupHelpProvider() 
		{
			// The screen gets a keyword, and each control below gets its own keyword with the
			// Topic navigator; the actual-time picker and the calendar share one topic.
			helpProvider1.SetHelpKeyword (this, "Programurogur.htm");

			helpProvider1.SetShowHelp (ProgramClockdateTimePicker, true);
			helpProvider1.SetHelpKeyword (ProgramClockdateTimePicker, "Programurtid.htm");
			helpProvider1.SetHelpNavigator (ProgramClockdateTimePicker, HelpNavigator.Topic);

			helpProvider1.SetShowHelp (btnSaveProgramClock, true);
			helpProvider1.SetHelpKeyword (btnSaveProgramClock, "Gem2.htm");
			helpProvider1.SetHelpNavigator (btnSaveProgramClock, HelpNavigator.Topic);

			helpProvider1.SetShowHelp (ActualTimedateTimePicker, true);
			helpProvider1.SetHelpKeyword (ActualTimedateTimePicker, "Aktueldatoogtidtid.htm");
			helpProvider1.SetHelpNavigator (ActualTimedateTimePicker, HelpNavigator.Topic);

			helpProvider1.SetShowHelp (monthCalendar1, true);
			helpProvider1.SetHelpKeyword (monthCalendar1, "Aktueldatoogtidtid.htm");
			helpProvider1.SetHelpNavigator (monthCalendar1, HelpNavigator.Topic);

			helpProvider1.SetShowHelp (btnSaveActualTime, true);
			helpProvider1.SetHelpKeyword (btnSaveActualTime, "Gem3.htm");
			helpProvider1.SetHelpNavigator (btnSaveActualTime, HelpNavigator.Topic);

			helpProvider1.SetShowHelp (btnClose, true);
			helpProvider1.SetHelpKeyword (btnClose, "Luk7.htm");
			helpProvider1.SetHelpNavigator (btnClose, HelpNavigator.Topic);
		}

		private void setupPCType()
		{
			// Each matched plant type returns at once. SMALL_A_TRiLOGI_PLC and any type not listed
			// leave groupBox1 at its current visibility, visible by default from the designer.
			if (coh.Plant_type == PLANT_TYPE.LARGE_PC_CONTROL) {
				groupBox1.Visible = true;
				return;
			}
		

			if (coh.Plant_type == PLANT_TYPE.MEDIUM_PC_CONTROL) {
				groupBox1.Visible = true;
				return;
			}

			
			if (coh.Plant_type == PLANT_TYPE.MEDIUM_MIT) {
				groupBox1.Visible = false;
				return;
			}
	
	
			if (coh.Plant_type == PLANT_TYPE.SMALL_A_FORCE_PLC) {
				groupBox1.Visible = true;
				return;
			}

			if (coh.Plant_type == PLANT_TYPE.SMALL_A_TRiLOGI_PLC) {
				return;
			}
		}



		private void setFields()
		{
			try
			{
				//if not small alarm type, set the programclock
				if (coh.Plant_type !=  PLANT_TYPE.MEDIUM_MIT) {
					// The picker's own MinDate and MaxDate are the range it accepts; assigning
					// Value outside them throws, hence the check below.
					DateTime minDate = ProgramClockdateTimePicker.MinDate;
					DateTime maxDate = ProgramClockdateTimePicker.MaxDate;
					DateTime currentDateTime = coh.getProgramClockTime();

					//set the programclock date and time
					//if not inside the allowed boundaries, goto default 2003-01-01 00:00:00
					if (currentDateTime < minDate || currentDateTime > maxDate) {
						// For example, a stored time of DateTime.MinValue is below the picker's
						// MinDate, so the picker shows midnight on this fixed default day instead
						// of throwing.
						DateTime defdt = new DateTime(2003, 1, 1, 0, 0, 0, 0);
						ProgramClockdateTimePicker.Value = defdt;
					}
					else {
						ProgramClockdateTimePicker.Value = currentDateTime;
					}
				}
			
				//set the actual time date and time
				DateTime actStartdate = coh.getActualTime();
				// The calendar takes only the date part; the time picker receives the full value
				// and displays just the time.
				monthCalendar1.SelectionStart = actStartdate.Date;
				ActualTimedateTimePicker.Value = actStartdate;
			}
			catch(Exception ex)
			{
				if (ex != null && ex is DataValidatingException) {
					Util.GUI_Message.Instance.showDataValidatingExceptionTranslated (ex);
				}
				else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException) {
					Util.GUI_Message.Instance.showDataValidatingExceptionTranslated (ex);
				}
				else {
					Util.GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		private void btnClose_Click(object sender, System.EventArgs e) 
		{
			try 
			{
				// Hide fires VisibleChanged, so OnVisibleChanged also drops the clock-event
				// subscriptions after this entity unsubscribe.
				unsubscribeFromEntity();
				this.Hide();
			}
			catch(Exception ex) 
			{
				if (ex != null && ex is DataValidatingException) {
					Util.GUI_Message.Instance.showDataValidatingExceptionTranslated (ex);
				}
				else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException) {
					Util.GUI_Message.Instance.showDataValidatingExceptionTranslated (ex);
				}
				else {
					Util.GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}
		
		private void btnSaveProgramClock_Click(object sender, System.EventArgs e) 
		{
			try
			{
				// Read before the mode check; a rejected save leaves the picker value unchanged.
				DateTime dt = ProgramClockdateTimePicker.Value;

                // Only MANUAL and STOP allow the write; any other mode only shows the message and
                // nothing is sent.
                if (coh.getOperationMode() == OperationMode.MANUAL || coh.getOperationMode() == OperationMode.STOP)
                {
                    coh.setProgramClockTime(dt);
                }
                else
                {
                    MessageBox.Show("You can only change the programclock when operatiomode is set to MANUAL", "Change programclock", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
			}
			catch(Exception ex)
			{
				if (ex != null && ex is DataValidatingException) {
					Util.GUI_Message.Instance.showDataValidatingExceptionTranslated (ex);
				}
				else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException) {
					Util.GUI_Message.Instance.showDataValidatingExceptionTranslated (ex);
				}
				else {
					Util.GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}
		
		private void btnSaveActualTime_Click(object sender, System.EventArgs e) 
		{
			try
			{
				// save old values
				DateTime oldDate = monthCalendar1.SelectionStart;
				// Kept so the controls can be reset if coh rejects the new time.
				DateTime oldTime = ActualTimedateTimePicker.Value;

				// The date comes from the calendar and the time from the picker, including seconds
				// and milliseconds, so the picker's own date part is ignored. For example,
				// calendar day D with a picker value of 14:30:15.000 gives D at 14:30:15.000.
				DateTime date = new DateTime(monthCalendar1.SelectionStart.Year, monthCalendar1.SelectionStart.Month, monthCalendar1.SelectionStart.Day, 
								ActualTimedateTimePicker.Value.Hour, ActualTimedateTimePicker.Value.Minute, ActualTimedateTimePicker.Value.Second, 
								ActualTimedateTimePicker.Value.Millisecond);
				// Failure is reported through Result.Succeed rather than an exception. An
				// exception skips the restore below and goes to the catch instead.
				Result res = coh.setActualTime(date);

				// set old value if not ok
				if(!res.Succeed) 
				{
					// Restores the values read before the save, so the screen keeps showing the
					// last accepted state.
					monthCalendar1.SelectionStart = oldDate;
					ActualTimedateTimePicker.Value = oldTime;
					MessageBox.Show(Util.GUI_Message.Instance.getTranslatedErrorCode(res), "", 
						MessageBoxButtons.OK, MessageBoxIcon.Error);
				} 
			}
			catch(Exception ex)
			{
				if (ex != null && ex is DataValidatingException) {
					Util.GUI_Message.Instance.showDataValidatingExceptionTranslated (ex);
				}
				else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException) {
					Util.GUI_Message.Instance.showDataValidatingExceptionTranslated (ex);
				}
				else {
					Util.GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Runs on the control's thread through BeginInvoke from invokeGuiCall. A time outside the
		/// picker's MinDate..MaxDate makes the setter throw, which ends in the catch here; no
		/// default is used, unlike setFields.
		/// </summary>
		private void internalSafeGuiUpdater(DateTime time)
		{
			try 
			{
				ProgramClockdateTimePicker.Value = time;
			}
			catch(Exception e)
			{
				if (e != null && e is DataValidatingException) {
					Util.GUI_Message.Instance.showDataValidatingExceptionTranslated (e);
				}
				else if (e != null && e.InnerException != null && e.InnerException is DataValidatingException) {
					Util.GUI_Message.Instance.showDataValidatingExceptionTranslated (e);
				}
				else {
					Util.GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
					MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		public void invokeGuiCall(System.DateTime time)
		{
			try 
			{
				// BeginInvoke needs a window handle. Without one, the update is dropped silently
				// and the picker keeps its old value.
				if (this.IsHandleCreated) {
					object[] args = {time};
					// Queues the update on the control's thread and returns without waiting, so
					// exceptions from the setter surface in internalSafeGuiUpdater, not in this
					// catch.
					this.BeginInvoke(new UpdateGuiDelegate(internalSafeGuiUpdater), args);
				}
			}
			catch(Exception e)
			{
				if (e != null && e is DataValidatingException) {
					Util.GUI_Message.Instance.showDataValidatingExceptionTranslated (e);
				}
				else if (e != null && e.InnerException != null && e.InnerException is DataValidatingException) {
					Util.GUI_Message.Instance.showDataValidatingExceptionTranslated (e);
				}
				else {
					Util.GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
					MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}
		/// <summary>
		/// Signature matching internalSafeGuiUpdater, so it can be wrapped for BeginInvoke with one
		/// DateTime argument.
		/// </summary>
		public delegate void UpdateGuiDelegate(DateTime time);

		private void updateGUI(DateTime time)
		{
			try 
			{
				// Only forwards to invokeGuiCall; its own catch sees only what escapes there.
				invokeGuiCall(time);
			}
			catch(Exception ex)
			{
				if (ex != null && ex is DataValidatingException) {
					Util.GUI_Message.Instance.showDataValidatingExceptionTranslated (ex);
				}
				else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException) {
					Util.GUI_Message.Instance.showDataValidatingExceptionTranslated (ex);
				}
				else {
					Util.GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Handler for guiDelegate.programClockEvent, subscribed in setData, receiving the new
		/// program time.
		/// </summary>
		private void guiDelegate_programClockEvent(DateTime time) 
		{
			try 
			{						
				//if not small alarm type, set the programclock
				if (coh.Plant_type != PLANT_TYPE.MEDIUM_MIT) {
					// MEDIUM_MIT plants ignore program-clock events, matching setFields, which
					// never fills the program clock for that type.
					updateGUI(time);
				}
			}
			catch(Exception ex)
			{
				if (ex != null && ex is DataValidatingException) {
					Util.GUI_Message.Instance.showDataValidatingExceptionTranslated (ex);
				}
				else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException) {
					Util.GUI_Message.Instance.showDataValidatingExceptionTranslated (ex);
				}
				else {
					Util.GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Marshalled counterpart of setFields' actual-time step: the calendar takes the date part
		/// and the time picker the full value. Either setter throws if the time is outside that
		/// control's allowed range.
		/// </summary>
		private void internalSafeGuiUpdater2(DateTime time)
		{
			try 
			{
				monthCalendar1.SelectionStart = time;
				ActualTimedateTimePicker.Value= time;
			}
			catch(Exception e)
			{
				if (e != null && e is DataValidatingException) {
					Util.GUI_Message.Instance.showDataValidatingExceptionTranslated (e);
				}
				else if (e != null && e.InnerException != null && e.InnerException is DataValidatingException) {
					Util.GUI_Message.Instance.showDataValidatingExceptionTranslated (e);
				}
				else {
					Util.GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
					MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		public void invokeGuiCall2(System.DateTime time)
		{
			try 
			{
				if (this.IsHandleCreated) {
					object[] args = {time};
					// As in invokeGuiCall, the update is queued only once a handle exists and runs
					// later on the control's thread.
					this.BeginInvoke(new UpdateGuiDelegate2(internalSafeGuiUpdater2), args);
				}
			}
			catch(Exception e)
			{
				// Unlike the other handlers, this catch has no DataValidatingException branch;
				// every exception is logged and shown as a raw error box.
				Util.GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
				MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
		
			}
		}
		/// <summary>
		/// Signature matching internalSafeGuiUpdater2 for BeginInvoke.
		/// </summary>
		public delegate void UpdateGuiDelegate2(DateTime time);

		private void updateGUI2(DateTime time)
		{
			try 
			{
				invokeGuiCall2(time);
			}
			catch(Exception ex)
			{
				if (ex != null && ex is DataValidatingException) {
					Util.GUI_Message.Instance.showDataValidatingExceptionTranslated (ex);
				}
				else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException) {
					Util.GUI_Message.Instance.showDataValidatingExceptionTranslated (ex);
				}
				else {
					Util.GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		private void guiDelegate_actualClockEvent(DateTime time) 
		{
			try 
			{						
				// Actual-clock events are applied for every plant type, unlike program-clock
				// events, which skip MEDIUM_MIT.
				updateGUI2(time);
			}
			catch(Exception ex)
			{
				if (ex != null && ex is DataValidatingException) {
					Util.GUI_Message.Instance.showDataValidatingExceptionTranslated (ex);
				}
				else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException) {
					Util.GUI_Message.Instance.showDataValidatingExceptionTranslated (ex);
				}
				else {
					Util.GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

	}
}
