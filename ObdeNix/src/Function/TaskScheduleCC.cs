/*
 * Shows and edits one task schedule entity, kept in entityHolder.M_TaskSchedule, and writes every
 * user change to the server as soon as it is made. setData fetches the schedule through coh, fills
 * five numeric text boxes, a mixing-speed combo and five mixing-tank check boxes, and subscribes
 * to guiDelegate.taskScheduleEvent. Each change builds a Result around the schedule and calls
 * coh.updateTaskScheduler, and on success it replaces the held entity with the one returned. Text
 * boxes commit on Enter or Validating, the combo on text change, and the check boxes on key or
 * mouse release. The isEditing flag is held true while the screen is filled from the entity, so
 * the combo and check box handlers skip programmatic changes. Server-side change events are passed
 * to the UI thread through BeginInvoke and safeUpdateHelper.
 */
namespace Lanrarex.Ixvario.UI.Function
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Windows.Forms.Layout;
	
	using Lanrarex.Ixvario.UI.Data;
	using Lanrarex.Ixvario.UI.Util;
	using Lanrarex.Ixvario.PDBServer.BusinessEntities;
	
	/// <summary>
	///  User Control for creating the TaskScheduleCC
	///  This control is used for showing and editing the taskschedule.
	/// </summary>
	public class TaskScheduleCC : SuperCC
	{
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lbInfoText;
        private System.Windows.Forms.GroupBox gbTask;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblUpdateIntervalPh;
        private System.Windows.Forms.Label lblUpdateIntervalTemperature;
        private System.Windows.Forms.Label lblUpdateIntervalWaterUsage;
        private System.Windows.Forms.Label lblMixingInterval;
        private System.Windows.Forms.Label lblMixingTime;
        /// <summary>
        /// The five AdvTextBox fields share one set of handlers (KeyPress, KeyUp, TextChanged,
        /// Validating). validateTextBox tells them apart by their Name.
        /// </summary>
        private AdvTextBox txtUpdateIntervalPh;
        private AdvTextBox txtUpdateIntervalTemperature;
        private AdvTextBox txtUpdateIntervalWaterUsage;
        private AdvTextBox txtMixingInterval;
        private AdvTextBox txtMixingTime;
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbMixingSpeed;
        private System.Windows.Forms.Label lblMixingSpeed;
        /// <summary>
        /// Check box N stands for bit N-1 of TaskSchedule.MixingTanks: tank 1 is 0x01 and tank 5 is
        /// 0x10. setCheckBox reads these bits and getBits writes them.
        /// </summary>
        private System.Windows.Forms.CheckBox chbMixingTank1;
        private System.Windows.Forms.CheckBox chbMixingTank2;
        private System.Windows.Forms.CheckBox chbMixingTank3;
        private System.Windows.Forms.CheckBox chbMixingTank4;
        private System.Windows.Forms.CheckBox chbMixingTank5;
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// True while the screen is being filled from the entity (setData, safeUpdateHelper) or
        /// while a check box update runs. The combo and check box handlers do nothing while it is
        /// set, so programmatic changes are not sent back to the server.
        /// </summary>
        private bool isEditing = false;
        /// <summary>
        /// One flag shared by all five text boxes. Any TextChanged on them sets it, including text
        /// set in code such as in setFields. validateTextBox only updates when it is set and always
        /// clears it afterwards, so an Enter press followed by focus loss sends one update, not
        /// two.
        /// </summary>
        private bool globalTextChanged = false;
        /// <summary>
        /// Created in setData before the event subscription, so guiDelegate_taskScheduleEvent
        /// always has a delegate to pass to BeginInvoke.
        /// </summary>
        private MethodInvoker methodInvoker = null;
 
		/// <summary>public constructor</summary>
        public TaskScheduleCC()
        {
            InitializeComponent();
            // The Tag string is assigned after InitializeComponent; this control's code does not
            // read it again.
            this.Tag = "P_taskschedulecc";
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
                    components.Dispose();

				}
			}


			base.Dispose( disposing );
		}



		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            Janus.Windows.GridEX.GridEXLayout cbMixingSpeed_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.lbInfoText = new System.Windows.Forms.Label();
            this.gbTask = new System.Windows.Forms.GroupBox();
            this.chbMixingTank5 = new System.Windows.Forms.CheckBox();
            this.chbMixingTank4 = new System.Windows.Forms.CheckBox();
            this.chbMixingTank3 = new System.Windows.Forms.CheckBox();
            this.chbMixingTank2 = new System.Windows.Forms.CheckBox();
            this.chbMixingTank1 = new System.Windows.Forms.CheckBox();
            this.cbMixingSpeed = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.lblMixingSpeed = new System.Windows.Forms.Label();
            this.txtMixingTime = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.lblMixingTime = new System.Windows.Forms.Label();
            this.txtMixingInterval = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.lblMixingInterval = new System.Windows.Forms.Label();
            this.txtUpdateIntervalWaterUsage = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.lblUpdateIntervalWaterUsage = new System.Windows.Forms.Label();
            this.txtUpdateIntervalTemperature = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.lblUpdateIntervalTemperature = new System.Windows.Forms.Label();
            this.txtUpdateIntervalPh = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.lblUpdateIntervalPh = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.gbTask.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Controls.Add(this.lbInfoText);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 392);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(704, 48);
            this.panel1.TabIndex = 1;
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
            // lbInfoText
            // 
            this.lbInfoText.AutoSize = true;
            this.lbInfoText.ForeColor = System.Drawing.Color.Red;
            this.lbInfoText.Location = new System.Drawing.Point(8, 8);
            this.lbInfoText.Name = "lbInfoText";
            this.lbInfoText.Size = new System.Drawing.Size(0, 16);
            this.lbInfoText.TabIndex = 1;
            // 
            // gbTask
            //
            this.gbTask.Controls.Add(this.chbMixingTank5);
            this.gbTask.Controls.Add(this.chbMixingTank4);
            this.gbTask.Controls.Add(this.chbMixingTank3);
            this.gbTask.Controls.Add(this.chbMixingTank2);
            this.gbTask.Controls.Add(this.chbMixingTank1);
            this.gbTask.Controls.Add(this.cbMixingSpeed);
            this.gbTask.Controls.Add(this.lblMixingSpeed);
            this.gbTask.Controls.Add(this.txtMixingTime);
            this.gbTask.Controls.Add(this.lblMixingTime);
            this.gbTask.Controls.Add(this.txtMixingInterval);
            this.gbTask.Controls.Add(this.lblMixingInterval);
            this.gbTask.Controls.Add(this.txtUpdateIntervalWaterUsage);
            this.gbTask.Controls.Add(this.lblUpdateIntervalWaterUsage);
            this.gbTask.Controls.Add(this.txtUpdateIntervalTemperature);
            this.gbTask.Controls.Add(this.lblUpdateIntervalTemperature);
            this.gbTask.Controls.Add(this.txtUpdateIntervalPh);
            this.gbTask.Controls.Add(this.lblUpdateIntervalPh);
            this.gbTask.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbTask.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gbTask.Location = new System.Drawing.Point(0, 0);
            this.gbTask.Name = "gbTask";
            this.gbTask.Size = new System.Drawing.Size(704, 392);
            this.gbTask.TabIndex = 0;
            this.gbTask.TabStop = false;
            this.gbTask.Text = "Task schedule";
            // 
            // chbMixingTank5
            // 
            this.chbMixingTank5.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chbMixingTank5.Location = new System.Drawing.Point(16, 272);
            this.chbMixingTank5.Name = "chbMixingTank5";
            this.chbMixingTank5.Size = new System.Drawing.Size(200, 24);
            this.chbMixingTank5.TabIndex = 132;
            this.chbMixingTank5.Text = "Mixingtank 5";
            this.chbMixingTank5.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chbMixingTank1_MouseUp);
            this.chbMixingTank5.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chbMixingTank1_KeyUp);
            // 
            // chbMixingTank4
            // 
            this.chbMixingTank4.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chbMixingTank4.Location = new System.Drawing.Point(16, 248);
            this.chbMixingTank4.Name = "chbMixingTank4";
            this.chbMixingTank4.Size = new System.Drawing.Size(200, 24);
            this.chbMixingTank4.TabIndex = 131;
            this.chbMixingTank4.Text = "Mixingtank 4";
            this.chbMixingTank4.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chbMixingTank1_MouseUp);
            this.chbMixingTank4.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chbMixingTank1_KeyUp);
            // 
            // chbMixingTank3
            // 
            this.chbMixingTank3.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chbMixingTank3.Location = new System.Drawing.Point(16, 224);
            this.chbMixingTank3.Name = "chbMixingTank3";
            this.chbMixingTank3.Size = new System.Drawing.Size(200, 24);
            this.chbMixingTank3.TabIndex = 130;
            this.chbMixingTank3.Text = "Mixingtank 3";
            this.chbMixingTank3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chbMixingTank1_MouseUp);
            this.chbMixingTank3.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chbMixingTank1_KeyUp);
            // 
            // chbMixingTank2
            // 
            this.chbMixingTank2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chbMixingTank2.Location = new System.Drawing.Point(16, 200);
            this.chbMixingTank2.Name = "chbMixingTank2";
            this.chbMixingTank2.Size = new System.Drawing.Size(200, 24);
            this.chbMixingTank2.TabIndex = 129;
            this.chbMixingTank2.Text = "Mixingtank 2";
            this.chbMixingTank2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chbMixingTank1_MouseUp);
            this.chbMixingTank2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chbMixingTank1_KeyUp);
            // 
            // chbMixingTank1
            // 
            this.chbMixingTank1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chbMixingTank1.Location = new System.Drawing.Point(16, 176);
            this.chbMixingTank1.Name = "chbMixingTank1";
            this.chbMixingTank1.Size = new System.Drawing.Size(200, 24);
            this.chbMixingTank1.TabIndex = 128;
            this.chbMixingTank1.Text = "Mixingtank 1";
            this.chbMixingTank1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chbMixingTank1_MouseUp);
            this.chbMixingTank1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chbMixingTank1_KeyUp);
            // 
            // cbMixingSpeed
            // 
            this.cbMixingSpeed.BackColor = System.Drawing.SystemColors.Window;
            this.cbMixingSpeed.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            this.cbMixingSpeed.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            cbMixingSpeed_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImag" +
                "e /><Font>Microsoft Sans Serif, 8.25pt</Font><AllowEdit>False</AllowEdit><Column" +
                "Headers>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByB" +
                "oxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></Gri" +
                "dEXLayoutData>";
            this.cbMixingSpeed.DesignTimeLayout = cbMixingSpeed_DesignTimeLayout;
            this.cbMixingSpeed.DisplayMember = "";
            this.cbMixingSpeed.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cbMixingSpeed.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Near;
            this.cbMixingSpeed.Location = new System.Drawing.Point(224, 152);
            this.cbMixingSpeed.Name = "cbMixingSpeed";
            this.cbMixingSpeed.Size = new System.Drawing.Size(120, 20);
            this.cbMixingSpeed.TabIndex = 126;
            this.cbMixingSpeed.ValueMember = "";
            this.cbMixingSpeed.TextChanged += new System.EventHandler(this.cbMixingSpeed_TextChanged);
            // 
            // lblMixingSpeed
            // 
            this.lblMixingSpeed.AutoSize = true;
            this.lblMixingSpeed.Location = new System.Drawing.Point(16, 152);
            this.lblMixingSpeed.Name = "lblMixingSpeed";
            this.lblMixingSpeed.Size = new System.Drawing.Size(71, 16);
            this.lblMixingSpeed.TabIndex = 127;
            this.lblMixingSpeed.Text = "Mixing speed";
            // 
            // txtMixingTime
            // 
            this.txtMixingTime.Location = new System.Drawing.Point(224, 128);
            this.txtMixingTime.MaxLength = 2;
            this.txtMixingTime.Name = "txtMixingTime";
            this.txtMixingTime.Size = new System.Drawing.Size(120, 20);
            this.txtMixingTime.TabIndex = 122;
            this.txtMixingTime.Tag = "label10";
            this.txtMixingTime.Text = "";
            this.txtMixingTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMixingTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUpdateIntervalPh_KeyPress);
            this.txtMixingTime.Validating += new System.ComponentModel.CancelEventHandler(this.txtUpdateIntervalPh_Validating);
            this.txtMixingTime.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtUpdateIntervalPh_KeyUp);
            this.txtMixingTime.TextChanged += new System.EventHandler(this.txtUpdateIntervalPh_TextChanged);
            // 
            // lblMixingTime
            // 
            this.lblMixingTime.AutoSize = true;
            this.lblMixingTime.Location = new System.Drawing.Point(16, 128);
            this.lblMixingTime.Name = "lblMixingTime";
            this.lblMixingTime.Size = new System.Drawing.Size(62, 16);
            this.lblMixingTime.TabIndex = 123;
            this.lblMixingTime.Text = "Mixing time";
            // 
            // txtMixingInterval
            // 
            this.txtMixingInterval.Location = new System.Drawing.Point(224, 104);
            this.txtMixingInterval.MaxLength = 2;
            this.txtMixingInterval.Name = "txtMixingInterval";
            this.txtMixingInterval.Size = new System.Drawing.Size(120, 20);
            this.txtMixingInterval.TabIndex = 120;
            this.txtMixingInterval.Tag = "label10";
            this.txtMixingInterval.Text = "";
            this.txtMixingInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMixingInterval.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUpdateIntervalPh_KeyPress);
            this.txtMixingInterval.Validating += new System.ComponentModel.CancelEventHandler(this.txtUpdateIntervalPh_Validating);
            this.txtMixingInterval.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtUpdateIntervalPh_KeyUp);
            this.txtMixingInterval.TextChanged += new System.EventHandler(this.txtUpdateIntervalPh_TextChanged);
            // 
            // lblMixingInterval
            // 
            this.lblMixingInterval.AutoSize = true;
            this.lblMixingInterval.Location = new System.Drawing.Point(16, 104);
            this.lblMixingInterval.Name = "lblMixingInterval";
            this.lblMixingInterval.Size = new System.Drawing.Size(77, 16);
            this.lblMixingInterval.TabIndex = 121;
            this.lblMixingInterval.Text = "Mixing interval";
            // 
            // txtUpdateIntervalWaterUsage
            // 
            this.txtUpdateIntervalWaterUsage.Location = new System.Drawing.Point(224, 80);
            this.txtUpdateIntervalWaterUsage.MaxLength = 2;
            this.txtUpdateIntervalWaterUsage.Name = "txtUpdateIntervalWaterUsage";
            this.txtUpdateIntervalWaterUsage.Size = new System.Drawing.Size(120, 20);
            this.txtUpdateIntervalWaterUsage.TabIndex = 118;
            this.txtUpdateIntervalWaterUsage.Tag = "label10";
            this.txtUpdateIntervalWaterUsage.Text = "";
            this.txtUpdateIntervalWaterUsage.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtUpdateIntervalWaterUsage.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUpdateIntervalPh_KeyPress);
            this.txtUpdateIntervalWaterUsage.Validating += new System.ComponentModel.CancelEventHandler(this.txtUpdateIntervalPh_Validating);
            this.txtUpdateIntervalWaterUsage.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtUpdateIntervalPh_KeyUp);
            this.txtUpdateIntervalWaterUsage.TextChanged += new System.EventHandler(this.txtUpdateIntervalPh_TextChanged);
            // 
            // lblUpdateIntervalWaterUsage
            // 
            this.lblUpdateIntervalWaterUsage.AutoSize = true;
            this.lblUpdateIntervalWaterUsage.Location = new System.Drawing.Point(16, 80);
            this.lblUpdateIntervalWaterUsage.Name = "lblUpdateIntervalWaterUsage";
            this.lblUpdateIntervalWaterUsage.Size = new System.Drawing.Size(145, 16);
            this.lblUpdateIntervalWaterUsage.TabIndex = 119;
            this.lblUpdateIntervalWaterUsage.Text = "Update interval water usage";
            // 
            // txtUpdateIntervalTemperature
            // 
            this.txtUpdateIntervalTemperature.Location = new System.Drawing.Point(224, 56);
            this.txtUpdateIntervalTemperature.MaxLength = 2;
            this.txtUpdateIntervalTemperature.Name = "txtUpdateIntervalTemperature";
            this.txtUpdateIntervalTemperature.Size = new System.Drawing.Size(120, 20);
            this.txtUpdateIntervalTemperature.TabIndex = 116;
            this.txtUpdateIntervalTemperature.Tag = "label10";
            this.txtUpdateIntervalTemperature.Text = "";
            this.txtUpdateIntervalTemperature.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtUpdateIntervalTemperature.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUpdateIntervalPh_KeyPress);
            this.txtUpdateIntervalTemperature.Validating += new System.ComponentModel.CancelEventHandler(this.txtUpdateIntervalPh_Validating);
            this.txtUpdateIntervalTemperature.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtUpdateIntervalPh_KeyUp);
            this.txtUpdateIntervalTemperature.TextChanged += new System.EventHandler(this.txtUpdateIntervalPh_TextChanged);
            // 
            // lblUpdateIntervalTemperature
            // 
            this.lblUpdateIntervalTemperature.AutoSize = true;
            this.lblUpdateIntervalTemperature.Location = new System.Drawing.Point(16, 56);
            this.lblUpdateIntervalTemperature.Name = "lblUpdateIntervalTemperature";
            this.lblUpdateIntervalTemperature.Size = new System.Drawing.Size(144, 16);
            this.lblUpdateIntervalTemperature.TabIndex = 117;
            this.lblUpdateIntervalTemperature.Text = "Update interval temperature";
            // 
            // txtUpdateIntervalPh
            // 
            this.txtUpdateIntervalPh.Location = new System.Drawing.Point(224, 32);
            this.txtUpdateIntervalPh.MaxLength = 2;
            this.txtUpdateIntervalPh.Name = "txtUpdateIntervalPh";
            this.txtUpdateIntervalPh.Size = new System.Drawing.Size(120, 20);
            this.txtUpdateIntervalPh.TabIndex = 114;
            this.txtUpdateIntervalPh.Tag = "label10";
            this.txtUpdateIntervalPh.Text = "";
            this.txtUpdateIntervalPh.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtUpdateIntervalPh.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUpdateIntervalPh_KeyPress);
            this.txtUpdateIntervalPh.Validating += new System.ComponentModel.CancelEventHandler(this.txtUpdateIntervalPh_Validating);
            this.txtUpdateIntervalPh.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtUpdateIntervalPh_KeyUp);
            this.txtUpdateIntervalPh.TextChanged += new System.EventHandler(this.txtUpdateIntervalPh_TextChanged);
            // 
            // lblUpdateIntervalPh
            // 
            this.lblUpdateIntervalPh.AutoSize = true;
            this.lblUpdateIntervalPh.Location = new System.Drawing.Point(16, 32);
            this.lblUpdateIntervalPh.Name = "lblUpdateIntervalPh";
            this.lblUpdateIntervalPh.Size = new System.Drawing.Size(99, 16);
            this.lblUpdateIntervalPh.TabIndex = 115;
            this.lblUpdateIntervalPh.Text = "Update interval PH";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.gbTask);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(704, 392);
            this.panel2.TabIndex = 0;
            //
            // TaskScheduleCC
            //
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.Name = "TaskScheduleCC";
            this.helpProvider1.SetShowHelp(this, true);
            this.Size = new System.Drawing.Size(704, 440);
            this.panel1.ResumeLayout(false);
            this.gbTask.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
		
		
		/// <summary>
		/// This method sets the entitys and andd listners to the form.
		/// </summary>
		public void setData()
		{
            try
            {
                // Set before any field is filled, so the Value and Checked changes made below do
                // not reach the update handlers. The finally block clears it even if loading
                // throws.
                isEditing = true;
                methodInvoker = new MethodInvoker(safeUpdateHelper);
                // The subscription is removed in OnVisibleChanged when the control is hidden. A
                // later setData call adds it again.
                guiDelegate.taskScheduleEvent += new GuiDelegates.TaskScheduleDelegate(guiDelegate_taskScheduleEvent);
                setupHelpProvider();
                doInheritedWork();
                // If the result is null or not successful, the previous
                // entityHolder.M_TaskSchedule is kept. The screen is then filled from that older
                // entity, if there is one.
                Result taskSchedule = coh.getTaskScheduler();

                if (taskSchedule != null)
                {
                    if (taskSchedule.Succeed)
                    {
                        entityHolder.M_TaskSchedule = (Lanrarex.Ixvario.PDBServer.BusinessEntities.TaskSchedule)taskSchedule.EntityObject;
                    }
                }

                // The order matters. buildAgitatorSpeed needs the entity's MixingSpeed to pick the
                // combo row, and setFields and setCheckBox both read the same held entity.
                if (entityHolder.M_TaskSchedule != null)
                {
                    buildAgitatorSpeed();
                    setFields();
                    setCheckBox();
                }
                else
                {
                    // Reached when no schedule was ever loaded. The fields stay empty and the user
                    // gets a translated notice instead of an exception.
                    GUI_Logger.Instance.logMessage("taskSchedule er null");
                    string errormessage = coh.getConstText(CLIENT_LANGUAGE.id_problem_reading_task_schedule, coh.getUser().Language);
                    MessageBox.Show(errormessage, "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                // The same three-way handling is used throughout this control. A
                // DataValidatingException, thrown directly or wrapped as the InnerException, is
                // shown as a translated validation message. Any other exception is logged with its
                // stack trace and shown raw.
                if (ex != null && ex is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            finally
            {
                // Runs on success and on failure, so the handlers react to user input again once
                // setData returns.
                isEditing = false;
            }
		}

        /// <summary>
        /// remove handler for eventlisten
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // Nothing happens until the start form is loaded. Before that, hiding the control does
            // not remove the subscription and showing it does not move focus.
            if (coh.StartFormIsLoaded)
            {
                if (!Visible)
                {
                    // A new delegate for the same instance and method is equal to the one added in
                    // setData, so this removes that subscription. Hiding through btnClose_Click
                    // ends up here.
                    guiDelegate.taskScheduleEvent -= new GuiDelegates.TaskScheduleDelegate(guiDelegate_taskScheduleEvent);
                }
                else
                {
                    // When the control is shown again, focus goes to the first input box.
                    this.txtUpdateIntervalPh.Focus();
                }
            }
        }

        /// <summary>
        /// This method sets up the keywords and link to every controls on the screen to find the part of the helpfile.
        /// </summary>
        private void setupHelpProvider()
        {
            // Binds the help topic keywords to the control and its inputs. Every input, and the
            // close button, is set to open its own topic by keyword through HelpNavigator.Topic.
            helpProvider1.SetHelpKeyword((System.Windows.Forms.Control)this, "TaskSchedule.htm");
            helpProvider1.SetShowHelp(this.txtUpdateIntervalPh, true);
            helpProvider1.SetHelpKeyword(this.txtUpdateIntervalPh, "OpdateringsintervalPH.htm");
            helpProvider1.SetHelpNavigator(this.txtUpdateIntervalPh, System.Windows.Forms.HelpNavigator.Topic);
            helpProvider1.SetShowHelp(this.txtUpdateIntervalTemperature, true);
            helpProvider1.SetHelpKeyword(this.txtUpdateIntervalTemperature, "Opdateringsintervaltemperatu.htm");
            helpProvider1.SetHelpNavigator(this.txtUpdateIntervalTemperature, System.Windows.Forms.HelpNavigator.Topic);
            helpProvider1.SetShowHelp(this.txtUpdateIntervalWaterUsage, true);
            helpProvider1.SetHelpKeyword(this.txtUpdateIntervalWaterUsage, "Opdateringsintervalvandforb.htm");
            helpProvider1.SetHelpNavigator(this.txtUpdateIntervalWaterUsage, System.Windows.Forms.HelpNavigator.Topic);
            helpProvider1.SetShowHelp(this.txtMixingInterval, true);
            helpProvider1.SetHelpKeyword(this.txtMixingInterval, "Omrøringsinterval.htm");
            helpProvider1.SetHelpNavigator(this.txtMixingInterval, System.Windows.Forms.HelpNavigator.Topic);
            helpProvider1.SetShowHelp(this.txtMixingTime, true);
            helpProvider1.SetHelpKeyword(this.txtMixingTime, "Omrøringstid.htm");
            helpProvider1.SetHelpNavigator(this.txtMixingTime, System.Windows.Forms.HelpNavigator.Topic);
            helpProvider1.SetShowHelp(this.cbMixingSpeed, true);
            helpProvider1.SetHelpKeyword(this.cbMixingSpeed, "Omrøringshastighed.htm");
            helpProvider1.SetHelpNavigator(this.cbMixingSpeed, System.Windows.Forms.HelpNavigator.Topic);
            helpProvider1.SetShowHelp(this.chbMixingTank1, true);
            helpProvider1.SetHelpKeyword(this.chbMixingTank1, "Blandetank1.htm");
            helpProvider1.SetHelpNavigator(this.chbMixingTank1, System.Windows.Forms.HelpNavigator.Topic);
            helpProvider1.SetShowHelp(this.chbMixingTank2, true);
            helpProvider1.SetHelpKeyword(this.chbMixingTank2, "Blandetank2.htm");
            helpProvider1.SetHelpNavigator(this.chbMixingTank2, System.Windows.Forms.HelpNavigator.Topic);
            helpProvider1.SetShowHelp(this.chbMixingTank3, true);
            helpProvider1.SetHelpKeyword(this.chbMixingTank3, "Blandetank3.htm");
            helpProvider1.SetHelpNavigator(this.chbMixingTank3, System.Windows.Forms.HelpNavigator.Topic);
            helpProvider1.SetShowHelp(this.chbMixingTank4, true);
            helpProvider1.SetHelpKeyword(this.chbMixingTank4, "Blandetank4.htm");
            helpProvider1.SetHelpNavigator(this.chbMixingTank4, System.Windows.Forms.HelpNavigator.Topic);
            helpProvider1.SetShowHelp(this.chbMixingTank5, true);
            helpProvider1.SetHelpKeyword(this.chbMixingTank5, "Blandetank5.htm");
            helpProvider1.SetHelpNavigator(this.chbMixingTank5, System.Windows.Forms.HelpNavigator.Topic);
            helpProvider1.SetShowHelp(this.btnClose, true);
            helpProvider1.SetHelpKeyword(this.btnClose, "Luk22.htm");
            helpProvider1.SetHelpNavigator(this.btnClose, System.Windows.Forms.HelpNavigator.Topic);
        }

        /// <summary>
        /// This method close the the window
        /// </summary>
        private void btnClose_Click(object sender, System.EventArgs e)
        {
            // The control is only hidden, not disposed. The hide raises OnVisibleChanged, which
            // removes the event subscription.
            this.Hide();
        }


        /// <summary>
        /// This method set the fields on the layout with the data form the objects.
        /// </summary>
        private void setFields()
        {
            // Each value is shown with int ToString, so the boxes show plain digits. MaxLength 2
            // limits what the user can type back, for example up to "99", but not what is shown
            // here.
            txtUpdateIntervalPh.Text = entityHolder.M_TaskSchedule.UpdateIntervalPh.ToString();
            txtUpdateIntervalTemperature.Text = entityHolder.M_TaskSchedule.UpdateIntervalTemperature.ToString();
            txtUpdateIntervalWaterUsage.Text = entityHolder.M_TaskSchedule.UpdateIntervalWaterUsage.ToString();
            txtMixingInterval.Text = entityHolder.M_TaskSchedule.MixingInterval.ToString();
            txtMixingTime.Text = entityHolder.M_TaskSchedule.MixingTime.ToString();

            // Sets which inputs are visible for the plant type. The temperature and water-usage
            // rows are never touched here, so they stay visible for every type. SALTONG and the
            // final else branch show everything. BIOFILT hides the pH row and all mixing inputs.
            // HYDROPONIK keeps pH but hides the mixing inputs.
            if (coh.Plant_type == PLANT_TYPE.SALTONG) // SALTONG 
            {
                lblUpdateIntervalPh.Visible = true;
                txtUpdateIntervalPh.Visible = true;
                lblMixingInterval.Visible = true;
                lblMixingTime.Visible = true;
                lblMixingSpeed.Visible = true;
                chbMixingTank1.Visible = true;
                chbMixingTank2.Visible = true;
                chbMixingTank3.Visible = true;
                chbMixingTank4.Visible = true;
                chbMixingTank5.Visible = true;
                txtMixingInterval.Visible = true;
                txtMixingTime.Visible = true;
                cbMixingSpeed.Visible = true;
            }
            else if (coh.Plant_type == PLANT_TYPE.BIOFILT) // BIOFILT 
            {
                lblUpdateIntervalPh.Visible = false;
                txtUpdateIntervalPh.Visible = false;
                lblMixingInterval.Visible = false;
                lblMixingTime.Visible = false;
                lblMixingSpeed.Visible = false;
                chbMixingTank1.Visible = false;
                chbMixingTank2.Visible = false;
                chbMixingTank3.Visible = false;
                chbMixingTank4.Visible = false;
                chbMixingTank5.Visible = false;
                txtMixingInterval.Visible = false;
                txtMixingTime.Visible = false;
                cbMixingSpeed.Visible = false;
            }
            else if (coh.Plant_type == PLANT_TYPE.HYDROPONIK)//HYDROPONIK
            {
                lblUpdateIntervalPh.Visible = true;
                txtUpdateIntervalPh.Visible = true;
                lblMixingInterval.Visible = false;
                lblMixingTime.Visible = false;
                lblMixingSpeed.Visible = false;
                chbMixingTank1.Visible = false;
                chbMixingTank2.Visible = false;
                chbMixingTank3.Visible = false;
                chbMixingTank4.Visible = false;
                chbMixingTank5.Visible = false;
                txtMixingInterval.Visible = false;
                txtMixingTime.Visible = false;
                cbMixingSpeed.Visible = false;
            }else // SEMIGENERIC
            {
                // Any plant type other than the three above lands here and gets the full set of
                // inputs, the same as SALTONG.
                lblUpdateIntervalPh.Visible = true;
                txtUpdateIntervalPh.Visible = true;
                lblMixingInterval.Visible = true;
                lblMixingTime.Visible = true;
                lblMixingSpeed.Visible = true;
                chbMixingTank1.Visible = true;
                chbMixingTank2.Visible = true;
                chbMixingTank3.Visible = true;
                chbMixingTank4.Visible = true;
                chbMixingTank5.Visible = true;
                txtMixingInterval.Visible = true;
                txtMixingTime.Visible = true;
                cbMixingSpeed.Visible = true;
            }
            
        }

        
        /// <summary>
        /// This method sets the checkbox on the screen with the data from the taschedular object Mixingtanks
        /// </summary>
        private void setCheckBox()
        {
            #region chbMixingTank1
            int cb1bits;
            // Each tank is read by shifting its bit to position 0 and masking with 0x01. For
            // example, MixingTanks = 0x13 (19) checks tanks 1, 2 and 5 and clears tanks 3 and 4.
            // Bits above 0x10 are ignored.
            cb1bits = (entityHolder.M_TaskSchedule.MixingTanks & 0x01);
            if (cb1bits == 1)
            {
                chbMixingTank1.Checked = true;
            }
            else
            {
                chbMixingTank1.Checked = false;
            }
            #endregion

            #region chbMixingTank2
            int cb2bits;
            cb2bits = ((entityHolder.M_TaskSchedule.MixingTanks >> 1) & 0x01);
            if (cb2bits == 1)
            {
                chbMixingTank2.Checked = true;
            }
            else
            {
                chbMixingTank2.Checked = false;
            }
            #endregion

            #region chbMixingTank3
            int cb3bits;
            cb3bits = ((entityHolder.M_TaskSchedule.MixingTanks >> 2) & 0x01);
            if (cb3bits == 1)
            {
                chbMixingTank3.Checked = true;
            }
            else
            {
                chbMixingTank3.Checked = false;
            }
            #endregion

            #region chbMixingTank4
            int cb4bits;
            cb4bits = ((entityHolder.M_TaskSchedule.MixingTanks >> 3) & 0x01);
            if (cb4bits == 1)
            {
                chbMixingTank4.Checked = true;
            }
            else
            {
                chbMixingTank4.Checked = false;
            }
            #endregion

            #region chbMixingTank5
            int cb5bits;
            cb5bits = ((entityHolder.M_TaskSchedule.MixingTanks >> 4) & 0x01);
            if (cb5bits == 1)
            {
                chbMixingTank5.Checked = true;
            }
            else
            {
                chbMixingTank5.Checked = false;
            }
            #endregion
        }

        /// <summary>
        /// This method builds the agitatorspeed on the screen with the data from the Agitator object
        /// </summary>
        private void buildAgitatorSpeed()
        {
            try
            {
                // Each entry pairs an AgitatorSpeed (Key) with its text in the user's language
                // (Value). The list order sets the order of the drop-down rows.
                ArrayList speedentities = new ArrayList();


                speedentities.Add(new System.Collections.DictionaryEntry(AgitatorSpeed.LOW, coh.getConstText(CLIENT_LANGUAGE.id_low, coh.getUser().Language)));
                speedentities.Add(new System.Collections.DictionaryEntry(AgitatorSpeed.MEDIUM, coh.getConstText(CLIENT_LANGUAGE.id_medium, coh.getUser().Language)));
                speedentities.Add(new System.Collections.DictionaryEntry(AgitatorSpeed.HIGH, coh.getConstText(CLIENT_LANGUAGE.id_high, coh.getUser().Language)));
                speedentities.Add(new System.Collections.DictionaryEntry(AgitatorSpeed.SHUFFLE, coh.getConstText(CLIENT_LANGUAGE.id_shuffle, coh.getUser().Language)));
                
                // DisplayMember and ValueMember are both "Value", so the combo's Value is the
                // translated text, not the enum. cbMixingSpeed_TextChanged maps the text back to
                // the enum.
                cbMixingSpeed.DropDownList.DataSource = speedentities;
                cbMixingSpeed.DropDownList.DisplayMember = "Value";
                cbMixingSpeed.DropDownList.ValueMember = "Value";
                // RetrieveStructure builds the grid columns from the DictionaryEntry items. The
                // first column is then hidden and the second is widened to the combo's width, so
                // only one column shows in the drop-down.
                cbMixingSpeed.DropDownList.RetrieveStructure();
                cbMixingSpeed.DropDownList.Columns[1].Width = cbMixingSpeed.Width;
                cbMixingSpeed.DropDownList.Columns[0].Visible = false;

                // Finds the row whose Key, as a string, equals the entity's MixingSpeed as a
                // string, and selects it. If no row matches, the combo's value is not set here.
                ArrayList Entities = (ArrayList)cbMixingSpeed.DropDownList.DataSource;

                for (int i = 0; i < Entities.Count; i++)
                {
                    System.Collections.DictionaryEntry tmpArray = (System.Collections.DictionaryEntry)Entities[i];
                    if (entityHolder.M_TaskSchedule.MixingSpeed.ToString() == tmpArray.Key.ToString())
                    {
                        // Setting Value raises TextChanged. The callers hold isEditing true, so
                        // cbMixingSpeed_TextChanged ignores this change.
                        cbMixingSpeed.Value = ((System.Collections.DictionaryEntry)((ArrayList)cbMixingSpeed.DataSource)[i]).Value;
                        break;
                    }
                }

            }
            catch (Exception ex)
            {
                if (ex != null && ex is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// This method prevets that the user doesn't add charactor to the textboxes that hold integres.
        /// </summary>
        private void txtUpdateIntervalPh_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Any character not in allowedKeyPress is swallowed before it reaches the box. This
            // applies to all five text boxes, because they share this handler.
            if (!allowedKeyPress.Contains(e.KeyChar))
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// This method updates the changes in agitatorspeed.
        /// </summary>
        private void cbMixingSpeed_TextChanged(object sender, System.EventArgs e)
        {
            // Only user selections pass this guard. Changes made while setData or safeUpdateHelper
            // hold isEditing are ignored.
            if (!isEditing)
            {
                try
                {
                    // The previous speed is saved so it can be passed to setOldComboValue if the
                    // server rejects the change.
                    AgitatorSpeed OldSpeed = entityHolder.M_TaskSchedule.MixingSpeed;
                    ArrayList Entities = (ArrayList)((Janus.Windows.GridEX.EditControls.MultiColumnCombo)sender).DataSource;
                    // The entries are looked up by their display text, because the combo's Text is
                    // the translated name, not the enum. The list's SyncRoot lock is held during
                    // the search.
                    lock (Entities.SyncRoot)
                    {
                        foreach (System.Collections.DictionaryEntry item in Entities)
                        {
                            if (((Janus.Windows.GridEX.EditControls.MultiColumnCombo)sender).Text == item.Value.ToString())
                            {
                                AgitatorSpeed tmpSpeed = (AgitatorSpeed)item.Key;
                                // The speed is written onto the held entity itself, not onto a
                                // clone, before the update call. The entity returned on success
                                // then replaces it.
                                entityHolder.M_TaskSchedule.MixingSpeed = tmpSpeed;
                                Lanrarex.Ixvario.PDBServer.BusinessEntities.Result result = new Result();
                                result.setResult(true, entityHolder.M_TaskSchedule);
                                // Only the first entry whose text matches is used. Both outcomes
                                // break out of the loop, so at most one update call is made for
                                // each text change.
                                Lanrarex.Ixvario.PDBServer.BusinessEntities.Result resultUpdate = coh.updateTaskScheduler(result);
                                if (resultUpdate.Succeed)
                                {
                                    entityHolder.M_TaskSchedule = (Lanrarex.Ixvario.PDBServer.BusinessEntities.TaskSchedule)resultUpdate.EntityObject;
                                    break;
                                }
                                else
                                {
                                    MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(resultUpdate), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    setOldComboValue((Janus.Windows.GridEX.EditControls.MultiColumnCombo)sender, OldSpeed);
                                    break;
                                }
                            }
                        }
                    }//end lock
                }
                catch (Exception ex)
                {
                    if (ex != null && ex is DataValidatingException)
                    {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                    }
                    else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
                    {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                    }
                    else
                    {
                        GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                        MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                finally
                {
                    // Set to false whether or not the update succeeded.
                    isEditing = false;
                }
            }
        }

        /// <summary>
        /// This method builds the bit for the checkbox for implementing in the taskschedular object Mixingtank field
        /// </summary>
        private int getBits()
        {
            // Builds the mask from zero, one check box at a time. For example, with tanks 1 and 3
            // checked the result is 0x01 | 0x04 = 5. Because the start value is 0, the clearing
            // branches leave the mask unchanged.
            int bits = 0;

            #region chbMixingTank1
            if (chbMixingTank1.Checked == true)
            {
                bits = bits | 0x01;
            }
            else
            {
                bits = bits & (~0x01);
            }

            #endregion

            #region chbMixingTank2
            if (chbMixingTank2.Checked == true)
            {
                bits = bits | 0x02;
            }
            else
            {
                bits = bits & (~0x02);
            }

            #endregion

            #region chbMixingTank3
            if (chbMixingTank3.Checked == true)
            {
                bits = bits | 0x04;
            }
            else
            {
                bits = bits & (~0x04);
            }

            #endregion

            #region chbMixingTank4
            if (chbMixingTank4.Checked == true)
            {
                bits = bits | 0x08;
            }
            else
            {
                bits = bits & (~0x08);
            }

            #endregion

            #region chbMixingTank5
            if (chbMixingTank5.Checked == true)
            {
                bits = bits | 0x10;
            }
            else
            {
                bits = bits & (~0x10);
            }

            #endregion
            // The result holds only bits 0x01 to 0x10. Any higher bits in the entity's current
            // MixingTanks are not carried over.
            return bits;
        }

        /// <summary>
        /// This method validates the changes the checkboxs, and then updates to the server and displays the result to the user.
        /// </summary>
        private void validateCheckbox(object sender, System.Windows.Forms.KeyEventArgs keyEventArgs, System.Windows.Forms.MouseEventArgs mouseEventArgs)
        {
            // Both the key and mouse handlers call this. The event arguments are not read, and the
            // current Checked states of all five boxes are sent together.
            if (!isEditing)
            {
                try
                {
                    // Blocks any other handler call made while the server request runs. The
                    // finally block clears it.
                    isEditing = true;
                    // The change is made on a clone, so the held entity stays as it was unless the
                    // server confirms the update.
                    Lanrarex.Ixvario.PDBServer.BusinessEntities.TaskSchedule tmpTaskscheduler = entityHolder.M_TaskSchedule.clone();
                    tmpTaskscheduler.MixingTanks = getBits();
                    Lanrarex.Ixvario.PDBServer.BusinessEntities.Result result = new Result();
                    result.setResult(true, tmpTaskscheduler);
                    Lanrarex.Ixvario.PDBServer.BusinessEntities.Result resultUpdate = coh.updateTaskScheduler(result);
                    if (resultUpdate.Succeed)
                    {
                        entityHolder.M_TaskSchedule = (Lanrarex.Ixvario.PDBServer.BusinessEntities.TaskSchedule)resultUpdate.EntityObject;
                    }
                    else
                    {
                        // On failure the held entity is not replaced, but the check boxes keep the
                        // state the user clicked.
                        MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                catch (Exception ex)
                {
                    if (ex != null && ex is DataValidatingException)
                    {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                    }
                    else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
                    {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                    }
                    else
                    {
                        GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                        MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                finally
                {
                    isEditing = false;
                }
            }
        }
        /// <summary>
        /// Runs after any key is released on one of the five tank check boxes, since all of them
        /// are wired to this handler.
        /// </summary>
        private void chbMixingTank1_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            validateCheckbox(sender, e, null);
        }

        /// <summary>
        /// Runs after any mouse button is released over one of the five tank check boxes. The check
        /// state has already changed by then, so getBits sees the new state.
        /// </summary>
        private void chbMixingTank1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            validateCheckbox(sender, null, e);
        }


        /// <summary>
        /// This method check validates the changes in the textbox, and the sends the updated task schedule to the server. An then the result is displayed back to the user.
        /// </summary>
        private void validateTextBox(object sender, System.Windows.Forms.KeyEventArgs keyEventArgs, System.ComponentModel.CancelEventArgs cancelEventArgs)
        {
            // Nothing is sent unless some text box raised TextChanged since the last run. This
            // stops a second update when Enter is followed by focus loss.
            if (globalTextChanged)
            {
                try
                {
                    // Each branch edits only the clone. The held entity is replaced only by the
                    // object the server returns on success.
                    PDBServer.BusinessEntities.TaskSchedule tmpTaskscheduler = entityHolder.M_TaskSchedule.clone();
                    // The box is found by comparing Names, and each branch changes one field. A
                    // box whose Name matches none of the five changes nothing, but the flag is
                    // still cleared.
                    if (((AdvTextBox)sender).Name == txtUpdateIntervalPh.Name)
                    {
                        // An empty box makes Int32.Parse throw a FormatException. The catch block
                        // then reverts the box with Undo and shows the error.
                        tmpTaskscheduler.UpdateIntervalPh = Int32.Parse(((AdvTextBox)sender).Text);
                        Lanrarex.Ixvario.PDBServer.BusinessEntities.Result result = new Result();
                        result.setResult(true, tmpTaskscheduler);
                        Lanrarex.Ixvario.PDBServer.BusinessEntities.Result resultUpdate = coh.updateTaskScheduler(result);
                        if (resultUpdate.Succeed)
                        {
                            entityHolder.M_TaskSchedule = (Lanrarex.Ixvario.PDBServer.BusinessEntities.TaskSchedule)resultUpdate.EntityObject;
                        }
                        else
                        {
                            ((AdvTextBox)sender).Undo();
                            ((AdvTextBox)sender).ClearUndo();
                            MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else if (((AdvTextBox)sender).Name == txtUpdateIntervalTemperature.Name)
                    {
                        tmpTaskscheduler.UpdateIntervalTemperature = Int32.Parse(((AdvTextBox)sender).Text);
                        Lanrarex.Ixvario.PDBServer.BusinessEntities.Result result = new Result();
                        result.setResult(true, tmpTaskscheduler);
                        Lanrarex.Ixvario.PDBServer.BusinessEntities.Result resultUpdate = coh.updateTaskScheduler(result);
                        if (resultUpdate.Succeed)
                        {
                            entityHolder.M_TaskSchedule = (Lanrarex.Ixvario.PDBServer.BusinessEntities.TaskSchedule)resultUpdate.EntityObject;
                        }
                        else
                        {
                            ((AdvTextBox)sender).Undo();
                            ((AdvTextBox)sender).ClearUndo();
                            MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else if (((AdvTextBox)sender).Name == txtUpdateIntervalWaterUsage.Name)
                    {
                        tmpTaskscheduler.UpdateIntervalWaterUsage = Int32.Parse(((AdvTextBox)sender).Text);
                        Lanrarex.Ixvario.PDBServer.BusinessEntities.Result result = new Result();
                        result.setResult(true, tmpTaskscheduler);
                        Lanrarex.Ixvario.PDBServer.BusinessEntities.Result resultUpdate = coh.updateTaskScheduler(result);
                        if (resultUpdate.Succeed)
                        {
                            entityHolder.M_TaskSchedule = (Lanrarex.Ixvario.PDBServer.BusinessEntities.TaskSchedule)resultUpdate.EntityObject;
                        }
                        else
                        {
                            ((AdvTextBox)sender).Undo();
                            ((AdvTextBox)sender).ClearUndo();
                            MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else if (((AdvTextBox)sender).Name == txtMixingInterval.Name)
                    {
                        tmpTaskscheduler.MixingInterval = Int32.Parse(((AdvTextBox)sender).Text);

                        // Keeps mixing time no longer than the mixing interval. For example, if
                        // the time is 10 and the new interval is 5, the clone's time becomes 5 and
                        // is sent in the same update.
                        if (entityHolder.M_TaskSchedule.MixingTime > tmpTaskscheduler.MixingInterval)
                        {
                            tmpTaskscheduler.MixingTime = tmpTaskscheduler.MixingInterval;
                        }

                        Lanrarex.Ixvario.PDBServer.BusinessEntities.Result result = new Result();
                        result.setResult(true, tmpTaskscheduler);
                        Lanrarex.Ixvario.PDBServer.BusinessEntities.Result resultUpdate = coh.updateTaskScheduler(result);
                        if (resultUpdate.Succeed)
                        {
                            entityHolder.M_TaskSchedule = (Lanrarex.Ixvario.PDBServer.BusinessEntities.TaskSchedule)resultUpdate.EntityObject;
                            // Shows the time the server returned, which may have been lowered
                            // above. The TextChanged this raises sets globalTextChanged, but the
                            // finally block clears it again.
                            txtMixingTime.Text = entityHolder.M_TaskSchedule.MixingTime.ToString();
                        }
                        else
                        {
                            ((AdvTextBox)sender).Undo();
                            ((AdvTextBox)sender).ClearUndo();
                            MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else if (((AdvTextBox)sender).Name == txtMixingTime.Name)
                    {
                        bool update = true;
                        // The check below compares against the held entity's interval. A time
                        // equal to the interval is accepted, but with an interval of 8 a typed 12
                        // is reverted and no request is made.
                        tmpTaskscheduler.MixingTime = Int32.Parse(((AdvTextBox)sender).Text);

                        if (tmpTaskscheduler.MixingTime > entityHolder.M_TaskSchedule.MixingInterval)
                        {
                            ((AdvTextBox)sender).Undo();
                            ((AdvTextBox)sender).ClearUndo();
                            update = false;

                            string errorMessage = coh.getConstText(CLIENT_LANGUAGE.id_mixing_time_to_high, coh.getUser().Language);
                            MessageBox.Show(errorMessage, "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        if (update)
                        {
                            Lanrarex.Ixvario.PDBServer.BusinessEntities.Result result = new Result();
                            result.setResult(true, tmpTaskscheduler);
                            Lanrarex.Ixvario.PDBServer.BusinessEntities.Result resultUpdate = coh.updateTaskScheduler(result);
                            if (resultUpdate.Succeed)
                            {
                                entityHolder.M_TaskSchedule = (Lanrarex.Ixvario.PDBServer.BusinessEntities.TaskSchedule)resultUpdate.EntityObject;
                            }
                            else
                            {
                                ((AdvTextBox)sender).Undo();
                                ((AdvTextBox)sender).ClearUndo();
                                MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    ((AdvTextBox)sender).Undo();
                    ((AdvTextBox)sender).ClearUndo();
                    // Undo then ClearUndo above reverts the box's last edit and empties its undo
                    // buffer. The TextChanged that Undo raises is cancelled out by the finally
                    // block.
                    if (ex != null && ex is DataValidatingException)
                    {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                    }
                    else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
                    {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                    }
                    else
                    {
                        GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                        MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                finally
                {
                    // Always cleared, including after failures and on paths that sent nothing, so
                    // the next edit must raise TextChanged again before another update can happen.
                    globalTextChanged = false;
                }
            }
        }
        private void txtUpdateIntervalPh_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Only Enter commits from the keyboard. Other keys only set globalTextChanged through
            // TextChanged and wait for Validating.
            if (e.KeyCode == System.Windows.Forms.Keys.Return || e.KeyCode == System.Windows.Forms.Keys.Enter)
            {
                validateTextBox(sender, e, null);
            }
        }
        private void txtUpdateIntervalPh_TextChanged(object sender, System.EventArgs e)
        {
            // Set for all five boxes, whatever the change or its source.
            globalTextChanged = true;
        }

        private void txtUpdateIntervalPh_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The CancelEventArgs is never cancelled, so focus always leaves the box even when the
            // update fails.
            validateTextBox(sender, null, e);
        }

        /// <summary>
        /// The safe update helper to wrap an eventhandler.
        /// </summary>
        private void safeUpdateHelper()
        {
            // Shows whatever entityHolder.M_TaskSchedule holds when this runs; nothing is fetched
            // from the server here.
            if (this.entityHolder != null)
            {
                // The previous isEditing value is saved and restored rather than set to false, so
                // a refresh during a check box update does not clear that update's guard early.
                bool wasEditing = isEditing;
                isEditing = true;
                try
                {
                buildAgitatorSpeed();
                // As in setData, isEditing is held true here, so the combo and checkbox handlers
                // do not send the refreshed values back to the server.
                setCheckBox();
                setFields();
                }
                finally
                {
                    isEditing = wasEditing;
                }
            }
        }


        /// <summary>
        /// This method is an Eventlistner. 
        /// It listens if there is any changes to the taskschedule that needs to be updated on the screen.
        /// </summary>
        private void guiDelegate_taskScheduleEvent()
        {
            // The event may be raised off the UI thread, so the refresh is queued with
            // BeginInvoke. BeginInvoke needs a window handle, so events that arrive before the
            // handle exists are dropped.
            if (this.IsHandleCreated)
                BeginInvoke(methodInvoker);
        }
	}
}
