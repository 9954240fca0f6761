/*
 * Shows and edits the feedhopper-taring settings of manual operation record 1, and lets the user
 * start a taring run. setData loads the record through coh, subscribes to entity-change
 * notifications and calls init. init fills the text boxes, the three combos and the running
 * checkbox from one shared ManualOperation object. Each text or combo edit writes one property
 * into that object and sends it back with a change flag naming that property; a rejected save
 * restores the old value in both the object and the control. Change notifications are marshalled
 * to the UI thread, replace the object, and run init again.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.Data;
using Lanrarex.Ixvario.UI.Util;

namespace Lanrarex.Ixvario.UI.Function
{
	/// <summary>
	/// Module for Taring of feedhopper
	/// </summary>
	public class TaringOfFeedhopperCC : SuperCC
	{
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnClose;
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel4;
		/// <summary>
		/// Set while code itself changes control values or while a save is running. The combo
		/// handlers do nothing while it is set, so Value assignments made by init or by a rollback
		/// are not sent back as saves. The text box handlers raise it but never test it.
		/// </summary>
		private bool isEditing = false;
		private System.Windows.Forms.Label lblFeedhopperId;
		private System.Windows.Forms.Label lblPrimarySecondaryFeedhopper;
		private System.Windows.Forms.Label lblAnalogSpeed;
		private System.Windows.Forms.Label lblNumberOfRounds;
		private Lanrarex.Ixvario.UI.Data.AdvTextBox txtAnalogSpeed;
		private System.Windows.Forms.Label label1;
		private Lanrarex.Ixvario.UI.Data.AdvTextBox txtNumberOfRounds;
		private System.Windows.Forms.Button btnStartTaring;
		private System.Windows.Forms.CheckBox cbTaringRunning;
		private System.Windows.Forms.Label lblTaringTime;
		private System.Windows.Forms.Label lblSec;
		private System.Windows.Forms.Label lblDeliveryPlantId;
		public Janus.Windows.GridEX.EditControls.MultiColumnCombo cmbFeedhopperDeliveryplantId;
		public Janus.Windows.GridEX.EditControls.MultiColumnCombo cmbFeedhopperId;
		public Janus.Windows.GridEX.EditControls.MultiColumnCombo cmbPrimarySecondary;
		/// <summary>
		/// The single record that all handlers read and change before each updateManualOperation
		/// call; setData fills it and every change notification replaces it.
		/// </summary>
		private ManualOperation manualOperation;
		/// <summary>
		/// Read-only display of the taring time; only setFields writes it.
		/// </summary>
		private Lanrarex.Ixvario.UI.Data.AdvTextBox txtTaringTime;
		private object lockObject = new Object();
		private System.Windows.Forms.GroupBox groupBox1;
	
		#region Constructor

		/// <summary>
		/// Constructor.
		/// </summary>
		public TaringOfFeedhopperCC()
		{

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			Tag = "P_taringoffeedhoppercc";
		}

		/// <summary>
		/// The clean up
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose( bool disposing )
		{
			// Child components are disposed only on an explicit Dispose call; the finalizer path
			// (disposing false) goes straight to the base.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		
		#endregion Constructor 

		#region InitializeComponents

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			Janus.Windows.GridEX.GridEXLayout cmbPrimarySecondary_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout cmbFeedhopperDeliveryplantId_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout cmbFeedhopperId_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnClose = new System.Windows.Forms.Button();
			this.panel3 = new System.Windows.Forms.Panel();
			this.panel4 = new System.Windows.Forms.Panel();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.cmbPrimarySecondary = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.label1 = new System.Windows.Forms.Label();
			this.txtAnalogSpeed = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.cmbFeedhopperDeliveryplantId = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.lblAnalogSpeed = new System.Windows.Forms.Label();
			this.lblFeedhopperId = new System.Windows.Forms.Label();
			this.lblSec = new System.Windows.Forms.Label();
			this.txtTaringTime = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblTaringTime = new System.Windows.Forms.Label();
			this.cmbFeedhopperId = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.lblNumberOfRounds = new System.Windows.Forms.Label();
			this.btnStartTaring = new System.Windows.Forms.Button();
			this.cbTaringRunning = new System.Windows.Forms.CheckBox();
			this.txtNumberOfRounds = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblPrimarySecondaryFeedhopper = new System.Windows.Forms.Label();
			this.lblDeliveryPlantId = new System.Windows.Forms.Label();
			this.panel1.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel4.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.btnClose);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 480);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(880, 48);
			this.panel1.TabIndex = 5;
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
			// panel3
			// 
			this.panel3.Controls.Add(this.panel4);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel3.Location = new System.Drawing.Point(0, 0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(880, 480);
			this.panel3.TabIndex = 7;
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.groupBox1);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel4.Location = new System.Drawing.Point(0, 0);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(880, 480);
			this.panel4.TabIndex = 0;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.cmbPrimarySecondary);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.txtAnalogSpeed);
			this.groupBox1.Controls.Add(this.cmbFeedhopperDeliveryplantId);
			this.groupBox1.Controls.Add(this.lblAnalogSpeed);
			this.groupBox1.Controls.Add(this.lblFeedhopperId);
			this.groupBox1.Controls.Add(this.lblSec);
			this.groupBox1.Controls.Add(this.txtTaringTime);
			this.groupBox1.Controls.Add(this.lblTaringTime);
			this.groupBox1.Controls.Add(this.cmbFeedhopperId);
			this.groupBox1.Controls.Add(this.lblNumberOfRounds);
			this.groupBox1.Controls.Add(this.btnStartTaring);
			this.groupBox1.Controls.Add(this.cbTaringRunning);
			this.groupBox1.Controls.Add(this.txtNumberOfRounds);
			this.groupBox1.Controls.Add(this.lblPrimarySecondaryFeedhopper);
			this.groupBox1.Controls.Add(this.lblDeliveryPlantId);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox1.Location = new System.Drawing.Point(0, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(880, 480);
			this.groupBox1.TabIndex = 111;
			this.groupBox1.TabStop = false;
			// 
			// cmbPrimarySecondary
			// 
			this.cmbPrimarySecondary.BackColor = System.Drawing.SystemColors.Window;
			this.cmbPrimarySecondary.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
			this.cmbPrimarySecondary.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			cmbPrimarySecondary_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImag" +
				"e /><GridLineColor>ControlText</GridLineColor><GridLineStyle>Solid</GridLineStyl" +
				"e><AllowEdit>False</AllowEdit><ColumnHeaders>False</ColumnHeaders><ExpandableGrou" +
				"ps>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSele" +
				"ction>Highlight</HideSelection></GridEXLayoutData>";
			this.cmbPrimarySecondary.DesignTimeLayout = cmbPrimarySecondary_DesignTimeLayout;
			this.cmbPrimarySecondary.DisplayMember = "";
			this.cmbPrimarySecondary.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cmbPrimarySecondary.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Center;
			this.cmbPrimarySecondary.Location = new System.Drawing.Point(192, 88);
			this.cmbPrimarySecondary.Name = "cmbPrimarySecondary";
			this.cmbPrimarySecondary.Size = new System.Drawing.Size(104, 20);
			this.cmbPrimarySecondary.TabIndex = 3;
			this.cmbPrimarySecondary.ValueMember = "";
			this.cmbPrimarySecondary.Validating += new System.ComponentModel.CancelEventHandler(this.combo_Validating);
			this.cmbPrimarySecondary.ValueChanged += new System.EventHandler(this.combo_ValueChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(296, 120);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(14, 16);
			this.label1.TabIndex = 105;
			this.label1.Text = "%";
			// 
			// txtAnalogSpeed
			// 
			this.txtAnalogSpeed.Location = new System.Drawing.Point(192, 120);
			this.txtAnalogSpeed.MaxLength = 5;
			this.txtAnalogSpeed.Name = "txtAnalogSpeed";
			this.txtAnalogSpeed.TabIndex = 4;
			this.txtAnalogSpeed.Text = "";
			this.txtAnalogSpeed.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtAnalogSpeed.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Validating);
			this.txtAnalogSpeed.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txt_KeyUp);
			// 
			// cmbFeedhopperDeliveryplantId
			// 
			this.cmbFeedhopperDeliveryplantId.BackColor = System.Drawing.SystemColors.Window;
			this.cmbFeedhopperDeliveryplantId.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
			this.cmbFeedhopperDeliveryplantId.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			cmbFeedhopperDeliveryplantId_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImag" +
				"e /><GridLineColor>ControlText</GridLineColor><GridLineStyle>Solid</GridLineStyl" +
				"e><AllowEdit>False</AllowEdit><ColumnHeaders>False</ColumnHeaders><ExpandableGrou" +
				"ps>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSele" +
				"ction>Highlight</HideSelection></GridEXLayoutData>";
			this.cmbFeedhopperDeliveryplantId.DesignTimeLayout = cmbFeedhopperDeliveryplantId_DesignTimeLayout;
			this.cmbFeedhopperDeliveryplantId.DisplayMember = "";
			this.cmbFeedhopperDeliveryplantId.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cmbFeedhopperDeliveryplantId.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Center;
			this.cmbFeedhopperDeliveryplantId.Location = new System.Drawing.Point(192, 56);
			this.cmbFeedhopperDeliveryplantId.Name = "cmbFeedhopperDeliveryplantId";
			this.cmbFeedhopperDeliveryplantId.Size = new System.Drawing.Size(104, 20);
			this.cmbFeedhopperDeliveryplantId.TabIndex = 2;
			this.cmbFeedhopperDeliveryplantId.ValueMember = "";
			this.cmbFeedhopperDeliveryplantId.Validating += new System.ComponentModel.CancelEventHandler(this.combo_Validating);
			this.cmbFeedhopperDeliveryplantId.ValueChanged += new System.EventHandler(this.combo_ValueChanged);
			// 
			// lblAnalogSpeed
			// 
			this.lblAnalogSpeed.AutoSize = true;
			this.lblAnalogSpeed.Location = new System.Drawing.Point(16, 120);
			this.lblAnalogSpeed.Name = "lblAnalogSpeed";
			this.lblAnalogSpeed.Size = new System.Drawing.Size(73, 16);
			this.lblAnalogSpeed.TabIndex = 104;
			this.lblAnalogSpeed.Text = "Analog speed";
			// 
			// lblFeedhopperId
			// 
			this.lblFeedhopperId.AutoSize = true;
			this.lblFeedhopperId.Location = new System.Drawing.Point(16, 24);
			this.lblFeedhopperId.Name = "lblFeedhopperId";
			this.lblFeedhopperId.Size = new System.Drawing.Size(77, 16);
			this.lblFeedhopperId.TabIndex = 4;
			this.lblFeedhopperId.Text = "Feedhopper id";
			// 
			// lblSec
			// 
			this.lblSec.AutoSize = true;
			this.lblSec.Location = new System.Drawing.Point(304, 240);
			this.lblSec.Name = "lblSec";
			this.lblSec.Size = new System.Drawing.Size(25, 16);
			this.lblSec.TabIndex = 109;
			this.lblSec.Text = "sec.";
			// 
			// txtTaringTime
			// 
			this.txtTaringTime.Location = new System.Drawing.Point(192, 240);
			this.txtTaringTime.MaxLength = 5;
			this.txtTaringTime.Name = "txtTaringTime";
			this.txtTaringTime.ReadOnly = true;
			this.txtTaringTime.TabIndex = 110;
			this.txtTaringTime.Text = "";
			this.txtTaringTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblTaringTime
			// 
			this.lblTaringTime.AutoSize = true;
			this.lblTaringTime.Location = new System.Drawing.Point(16, 248);
			this.lblTaringTime.Name = "lblTaringTime";
			this.lblTaringTime.Size = new System.Drawing.Size(61, 16);
			this.lblTaringTime.TabIndex = 108;
			this.lblTaringTime.Text = "Taring time";
			// 
			// cmbFeedhopperId
			// 
			this.cmbFeedhopperId.BackColor = System.Drawing.SystemColors.Window;
			this.cmbFeedhopperId.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
			this.cmbFeedhopperId.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			cmbFeedhopperId_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImag" +
				"e /><GridLineColor>ControlText</GridLineColor><GridLineStyle>Solid</GridLineStyl" +
				"e><AllowEdit>False</AllowEdit><ColumnHeaders>False</ColumnHeaders><ExpandableGrou" +
				"ps>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSele" +
				"ction>Highlight</HideSelection></GridEXLayoutData>";
			this.cmbFeedhopperId.DesignTimeLayout = cmbFeedhopperId_DesignTimeLayout;
			this.cmbFeedhopperId.DisplayMember = "";
			this.cmbFeedhopperId.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cmbFeedhopperId.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Center;
			this.cmbFeedhopperId.Location = new System.Drawing.Point(192, 24);
			this.cmbFeedhopperId.Name = "cmbFeedhopperId";
			this.cmbFeedhopperId.Size = new System.Drawing.Size(104, 20);
			this.cmbFeedhopperId.TabIndex = 1;
			this.cmbFeedhopperId.ValueMember = "";
			this.cmbFeedhopperId.Validating += new System.ComponentModel.CancelEventHandler(this.combo_Validating);
			this.cmbFeedhopperId.ValueChanged += new System.EventHandler(this.combo_ValueChanged);
			// 
			// lblNumberOfRounds
			// 
			this.lblNumberOfRounds.AutoSize = true;
			this.lblNumberOfRounds.Location = new System.Drawing.Point(16, 152);
			this.lblNumberOfRounds.Name = "lblNumberOfRounds";
			this.lblNumberOfRounds.Size = new System.Drawing.Size(95, 16);
			this.lblNumberOfRounds.TabIndex = 103;
			this.lblNumberOfRounds.Text = "Number of rounds";
			// 
			// btnStartTaring
			// 
			this.btnStartTaring.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnStartTaring.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnStartTaring.Location = new System.Drawing.Point(216, 184);
			this.btnStartTaring.Name = "btnStartTaring";
			this.btnStartTaring.TabIndex = 6;
			this.btnStartTaring.Text = "Start taring";
			this.btnStartTaring.Click += new System.EventHandler(this.btnStartTaring_Click);
			// 
			// cbTaringRunning
			// 
			this.cbTaringRunning.AutoCheck = false;
			this.cbTaringRunning.Location = new System.Drawing.Point(16, 216);
			this.cbTaringRunning.Name = "cbTaringRunning";
			this.cbTaringRunning.TabIndex = 107;
			this.cbTaringRunning.Text = "Taring running";
			// 
			// txtNumberOfRounds
			// 
			this.txtNumberOfRounds.Location = new System.Drawing.Point(192, 152);
			this.txtNumberOfRounds.MaxLength = 5;
			this.txtNumberOfRounds.Name = "txtNumberOfRounds";
			this.txtNumberOfRounds.TabIndex = 5;
			this.txtNumberOfRounds.Text = "";
			this.txtNumberOfRounds.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtNumberOfRounds.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Validating);
			this.txtNumberOfRounds.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txt_KeyUp);
			// 
			// lblPrimarySecondaryFeedhopper
			// 
			this.lblPrimarySecondaryFeedhopper.AutoSize = true;
			this.lblPrimarySecondaryFeedhopper.Location = new System.Drawing.Point(16, 88);
			this.lblPrimarySecondaryFeedhopper.Name = "lblPrimarySecondaryFeedhopper";
			this.lblPrimarySecondaryFeedhopper.Size = new System.Drawing.Size(161, 16);
			this.lblPrimarySecondaryFeedhopper.TabIndex = 101;
			this.lblPrimarySecondaryFeedhopper.Text = "Primary/Secondary feedhopper";
			// 
			// lblDeliveryPlantId
			// 
			this.lblDeliveryPlantId.AutoSize = true;
			this.lblDeliveryPlantId.Location = new System.Drawing.Point(16, 56);
			this.lblDeliveryPlantId.Name = "lblDeliveryPlantId";
			this.lblDeliveryPlantId.Size = new System.Drawing.Size(85, 16);
			this.lblDeliveryPlantId.TabIndex = 99;
			this.lblDeliveryPlantId.Text = "Delivery plant id";
			// 
			// TaringOfFeedhopperCC
			// 
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.panel1);
			this.Name = "TaringOfFeedhopperCC";
			this.Size = new System.Drawing.Size(880, 528);
			this.panel1.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion InitializeComponents

		#region User Interface

		/// <summary>
		/// Used to set data from outside.
		/// </summary>
		public void setData()
		{
			try
			{
				// Held true for the whole load so the ValueChanged events that init fires while
				// assigning combo values are not saved back; the finally block clears it even if
				// loading fails.
				isEditing = true;
				setupHelpProvider();
				doInheritedWork();

				// Must run before init, which reads manualOperation. Each call to setData adds
				// another changedEntityEvent handler, and hiding the control removes one.
				getManualOperationObj();
				GuiDelegates.Instance.changedEntityEvent += new GuiDelegates.ChangedEntityDelegate(Instance_changedEntityEvent);

				init();
			}
			catch(Exception ex) 
			{ 
				// Same error pattern as elsewhere in this class: a DataValidatingException, thrown
				// directly or as the inner exception, is shown as a translated message; anything
				// else is logged with its stack trace and shown in a plain error box.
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

		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged (e);
            // Reacts only once the start form is loaded; before that, visibility changes leave the
            // subscription and isEditing alone.
            if (coh.StartFormIsLoaded)
			{
				if (! Visible)
				{
					// A new delegate for the same method and instance compares equal to the one
					// added in setData, so this removes that subscription.
					GuiDelegates.Instance.changedEntityEvent -= new GuiDelegates.ChangedEntityDelegate(Instance_changedEntityEvent);
					isEditing = false;
				}
				else
				{
					// Showing the control raises isEditing, which keeps the combo handlers idle
					// until one of the finally blocks clears it.
					isEditing = true;
				}
			}
		}

		private void init()
		{
			// cbTaringRunning has AutoCheck off, so only code sets it; the start button is enabled
			// only while no taring is marked as running.
			cbTaringRunning.Checked = manualOperation.TaringFeedhopper;
			if (cbTaringRunning.Checked)
			{
				btnStartTaring.Enabled = false;
			}
			else
			{
				btnStartTaring.Enabled = true;
			}
			lblSec.Text = coh.getConstText(CLIENT_LANGUAGE.cspSEC, ClientObjectHolder.Instance.getUser().Language);

			// The feedhopper combo is filtered by the delivery plant id held in manualOperation,
			// not by the delivery plant combo's current value.
			setFields();

			buildFeedHopperDeliveryPlantIdComboBox();
			buildFeedHopperIdComboBox();
			buildPrimarySecondaryComboBox();
		}
		/// <summary>
		/// Set Data in gui components
		/// </summary>
		private void setFields()
		{
			// A box that has focus is left alone so a refresh from a change notification does not
			// overwrite what the user is typing. Taring time is rounded to one decimal, e.g. 12.34
			// shows as 12.3, formatted in the current culture.
			if (!txtAnalogSpeed.Focused)
			{
				this.txtAnalogSpeed.Text = manualOperation.FeedhopperTaringFeedhopperAnalogSpeed.ToString();
			}
			if (!txtNumberOfRounds.Focused)
			{
				this.txtNumberOfRounds.Text = manualOperation.FeedhopperTaringNumberOfRounds.ToString();
			}
			if (!txtTaringTime.Focused)
			{
				txtTaringTime.Text = Math.Round(manualOperation.FeedhopperTaringTimeInSec,1).ToString();
			}
		}

		private void buildPrimarySecondaryComboBox()
		{
			try 
			{
				// Skipped while the list is open so a refresh does not replace it under the user;
				// the stored selection is then not reapplied either.
				if (!this.cmbPrimarySecondary.DroppedDown)
				{
					this.cmbPrimarySecondary.DropDownList.ScrollBars = Janus.Windows.GridEX.ScrollBars.Vertical;
					// Entries come from the FEEDHOPPER_RUNNING_AS enum. The first retrieved column
					// is hidden and the second is widened to the combo's width, and the stored
					// RunAs value is then selected.
					ArrayList feedhopperRunningAsList = coh.buildDictionaryEntryListWithEnums(typeof(FEEDHOPPER_RUNNING_AS));
					this.cmbPrimarySecondary.DropDownList.DataSource = feedhopperRunningAsList;
					this.cmbPrimarySecondary.DropDownList.DisplayMember = "Value";
					this.cmbPrimarySecondary.DropDownList.ValueMember = "Key";
					this.cmbPrimarySecondary.DropDownList.RetrieveStructure();			
					this.cmbPrimarySecondary.DropDownList.Columns[1].Width = this.cmbPrimarySecondary.Width;
					this.cmbPrimarySecondary.DropDownList.Columns[0].Visible = false;
					this.cmbPrimarySecondary.Value = manualOperation.FeedhopperTaringRunAs;
					}
			}
			catch(Exception ex) 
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

		private void buildFeedHopperDeliveryPlantIdComboBox()
		{
			try 
			{
				if (!this.cmbFeedhopperDeliveryplantId.DroppedDown)
				{
					// "1" is always offered, and "2" only when more than one delivery plant number
					// is known. The keys are strings because the feedhopper filter compares the
					// DeliveryPlantId text against "1" or "2".
					ArrayList deliveryplantIds = new ArrayList();
					deliveryplantIds.Add(new DictionaryEntry("1","1"));
					if (entityHolder.DeliveryPlantNumbers.Count > 1)
					{
						deliveryplantIds.Add(new DictionaryEntry("2","2"));
					}
					this.cmbFeedhopperDeliveryplantId.DropDownList.DataSource = deliveryplantIds;
					this.cmbFeedhopperDeliveryplantId.DropDownList.DisplayMember = "Value";
					this.cmbFeedhopperDeliveryplantId.DropDownList.ValueMember = "Key";
					this.cmbFeedhopperDeliveryplantId.DropDownList.RetrieveStructure();			
					// The second column is hidden only if RetrieveStructure produced one.
					if (this.cmbFeedhopperDeliveryplantId.DropDownList.Columns.Count > 1)
					{
						this.cmbFeedhopperDeliveryplantId.DropDownList.Columns[1].Visible = false;
					}
					// Any stored id other than 1 selects "2"; a stored 0 or 2 both show as "2".
					if (manualOperation.FeedhopperTaringDeliveryplantId == 1)
					{
						this.cmbFeedhopperDeliveryplantId.Value = "1";
					}
					else
					{
						this.cmbFeedhopperDeliveryplantId.Value = "2";
					}
				}
			}
			catch(Exception ex) 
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

		private void buildFeedHopperIdComboBox()
		{
			if (!this.cmbFeedhopperId.DroppedDown)
			{
                // Only feedhoppers of the stored delivery plant are listed, using the same
                // plant mapping as the delivery plant combo.
                BuildComboHelperSorted(entityHolder.M_DF_FeedhopperList_Adv, "DeliveryPlantId", "Id", (manualOperation.FeedhopperTaringDeliveryplantId == 1) ? "1" : "2", this.cmbFeedhopperId);
				this.cmbFeedhopperId.Value = manualOperation.FeedhopperTaringFeedhopperId;
			}
		}

		/// <summary>
		/// Filters by reflection: an item is kept when its sortKeyName property, turned to text,
		/// equals showThisValue. Kept items go into a SortedList keyed by their keyShown property,
		/// so the combo lists them in ascending order, e.g. Ids 7, 3, 5 appear as 3, 5, 7. All
		/// three parts of each entry hold that same keyShown value.
		/// </summary>
		private void BuildComboHelperSorted(CollectionBase list, string sortKeyName, string keyShown, string showThisValue, Janus.Windows.GridEX.EditControls.MultiColumnCombo combo)
		{
			// Locks the collection object itself, so other code that locks the same collection is
			// kept out while it is read.
			lock(list)
			{
				// An empty list leaves the combo's previous data source and value untouched.
				if (list.Count > 0) 
				{
					SortedList sortedList = new SortedList();
					foreach(object obj in list) 
					{
						Type t = obj.GetType();
						if (t.GetProperty(sortKeyName).GetValue(obj,null).ToString() == showThisValue)
						{
							// SortedList.Add throws ArgumentException on a key already present, so
							// two matching items with the same Id stop the build; the exception
							// reaches the calling method's catch block.
							sortedList.Add(t.GetProperty(keyShown).GetValue(obj,null), new ThreeValDictionaryEntry(t.GetProperty(keyShown).GetValue(obj,null), t.GetProperty(keyShown).GetValue(obj,null), t.GetProperty(keyShown).GetValue(obj,null)));
						}
					}

					ArrayList arrayList = new ArrayList();
					foreach (ThreeValDictionaryEntry item in sortedList.Values)
					{
						arrayList.Add(item);
					}

					combo.DropDownList.DataSource = arrayList;
					combo.DropDownList.DisplayMember = "Display";
					combo.DropDownList.ValueMember = "Key";
					combo.DropDownList.RetrieveStructure();			

					// Only the Value column is shown; Key is the value member and Display the
					// display member.
					combo.DropDownList.Columns["Key"].Visible = false;
					combo.DropDownList.Columns["Value"].Visible = true;
					combo.DropDownList.Columns["Display"].Visible = false;

					// Falls back to the first sorted entry only when nothing is selected;
					// buildFeedHopperIdComboBox then sets Value to the stored feedhopper id
					// anyway.
					if (combo.Value == null) 
					{
						combo.Value = ((ThreeValDictionaryEntry)((ArrayList)combo.DropDownList.DataSource)[0]).Key;
					}
				}
			}
		}

		#region EntityHolder

		private void getManualOperationObj()
		{
			try
			{
				// Always requests manual operation record 1. On a failed Result a blank
				// ManualOperation is used so later code has an object to read, and the translated
				// error is shown. If the call throws, the field keeps whatever it held before.
				Result r = coh.getManualOperation(1);
				if (r.Succeed)
				{
					manualOperation = (ManualOperation)r.EntityObject;
				}
				else
				{
					manualOperation = new ManualOperation();
					MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(r), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}	
			}
			catch(Exception ex) 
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
	
		#endregion EntityHolder

		#region HelpFile

		/// <summary>
		/// Setup help file
		/// </summary>
		private void setupHelpProvider()
		{
			// Registers this control's help topic keyword on helpProvider1.
			this.helpProvider1.SetHelpKeyword(this, "Tareringafoptagestation.htm");
		}

		#endregion HelpFile

		#region Basic Validating

		/// <summary>
		/// Only accept allowed keys
		/// </summary>
		/// <param name="sender">Object</param>
		/// <param name="e">EventArgs</param>
		private void txt_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			try
			{
				isEditing = true;
				// Characters not in allowedKeyPress are swallowed by marking the event handled, so
				// they never reach the box.
				if (! (allowedKeyPress.Contains(e.KeyChar)))
				{
					e.Handled = true;
				}
			}
			catch(Exception ex) 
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

		private void txt_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try 
			{ 
				isEditing = true;
				// Return saves the field at once, without waiting for focus to leave; no
				// CancelEventArgs is passed, so nothing can be cancelled on this path.
				if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
				{
					valdateTextDryfeed(sender, null, e);
				}
			} 
			finally 
			{ 
				isEditing = false;
			}
		}

		/// <summary>
		/// Validates the textbox
		/// </summary>
		/// <param name="sender">Object</param>
		/// <param name="e">System.ComponentModel.CancelEventArgs</param>
		private void txt_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try 
			{ 
				isEditing = true;

				// The save ignores the CancelEventArgs, so focus is never held on a bad value; a
				// rejected value is rolled back instead.
				valdateTextDryfeed(sender, e, null);
			} 
			finally 
			{ 
				isEditing = false;
			}
		}

		private void valdateTextDryfeed(object sender, System.ComponentModel.CancelEventArgs cancelEventArgs, System.Windows.Forms.KeyEventArgs keyEventArgs)
		{
			lock(this)
			{
				isEditing = true;
				// Both numbers are captured before any parsing so either failure path can restore
				// them.
				int oldAnalogSpeed = manualOperation.FeedhopperTaringFeedhopperAnalogSpeed;
				int oldNumberOfRounds = manualOperation.FeedhopperTaringNumberOfRounds;
				try 
				{
					// Blank or whitespace-only text is ignored: nothing is parsed or saved, and
					// the box keeps its text.
					if (((AdvTextBox)sender).Text.Trim() != "")
					{
						Result r = null;	
						if (((AdvTextBox)sender).Name == txtAnalogSpeed.Name)
						{
							// int.Parse throws on text such as "12a", and the catch below then
							// restores the old numbers and rolls back the box. MaxLength 5 keeps
							// digit-only input within int range.
							manualOperation.FeedhopperTaringFeedhopperAnalogSpeed = int.Parse(((AdvTextBox)sender).Text);
							r = coh.updateManualOperation(manualOperation, MANUAL_OPERATION_CHANGED.FT_FEEDHOPPERTARING_FEEDHOPPERANALOGSPEED);
						}
						else if (((AdvTextBox)sender).Name == txtNumberOfRounds.Name)
						{
							manualOperation.FeedhopperTaringNumberOfRounds = int.Parse(((AdvTextBox)sender).Text);
							r = coh.updateManualOperation(manualOperation, MANUAL_OPERATION_CHANGED.FT_FEEDHOPPERTARING_NUMBEROFROUNDS);
						}

						// A rejected save undoes the text and restores the previous number in
						// manualOperation.
						if (!r.Succeed) 
						{
							manualOperation.FeedhopperTaringFeedhopperAnalogSpeed = oldAnalogSpeed;
							manualOperation.FeedhopperTaringNumberOfRounds = oldNumberOfRounds;
							((AdvTextBox)sender).Undo();
							((AdvTextBox)sender).ClearUndo();
							MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(r), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
					}
				}
				catch(Exception ex) 
				{ 
					// Both numbers are restored whichever box was edited; the unedited one still
					// holds its old value, so restoring it changes nothing. The undo buffer is
					// cleared after Undo so the rejected text cannot be brought back by a later
					// undo.
					manualOperation.FeedhopperTaringFeedhopperAnalogSpeed = oldAnalogSpeed;
					manualOperation.FeedhopperTaringNumberOfRounds = oldNumberOfRounds;
					((AdvTextBox)sender).Undo();
					((AdvTextBox)sender).ClearUndo();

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
		#endregion Basic Validating

		#region Combobox events

		/// <summary>
		/// Because both ValueChanged and Validating save, a combo is saved when its value changes
		/// and again, with the same value, when it loses focus.
		/// </summary>
		private void combo_ValueChanged(object sender, System.EventArgs e)
		{
			if (!isEditing)
			{
				validateNumForDryfeed(sender, null, e);
			}
		}
		private void combo_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (!isEditing)
			{
				validateNumForDryfeed(sender, e, null);
			}
		}

		private void validateNumForDryfeed(object sender, System.ComponentModel.CancelEventArgs cancelEventArgs, EventArgs eventArgs)
		{
			if (!isEditing)
			{
				try
				{
					isEditing = true;
					Result r = null;
					// Each branch checks the sender's name and that the combo is enabled, then
					// saves only the property tied to that combo with its own change flag.
					if (((Janus.Windows.GridEX.EditControls.MultiColumnCombo)sender).Name == cmbFeedhopperId.Name && cmbFeedhopperId.Enabled)
					{
						int oldValue = manualOperation.FeedhopperTaringFeedhopperId;
						// The value is parsed from its text; the keys built by
						// BuildComboHelperSorted are the feedhoppers' Id values.
						manualOperation.FeedhopperTaringFeedhopperId = int.Parse(cmbFeedhopperId.Value.ToString());
						r = coh.updateManualOperation(manualOperation, MANUAL_OPERATION_CHANGED.FT_FEEDHOPPERTARING_FEEDHOPPERID);
						if (!r.Succeed)
						{
							manualOperation.FeedhopperTaringFeedhopperId = oldValue;
							// Setting Value here raises ValueChanged again, but isEditing is still
							// set, so that event does not save.
							cmbFeedhopperId.Value = oldValue;
							MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(r), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
					}
					if (((Janus.Windows.GridEX.EditControls.MultiColumnCombo)sender).Name == cmbFeedhopperDeliveryplantId.Name && cmbFeedhopperDeliveryplantId.Enabled)
					{
						int oldValue = manualOperation.FeedhopperTaringDeliveryplantId;
						manualOperation.FeedhopperTaringDeliveryplantId = int.Parse(cmbFeedhopperDeliveryplantId.Value.ToString());
						r = coh.updateManualOperation(manualOperation, MANUAL_OPERATION_CHANGED.FT_FEEDHOPPERTARING_DELIVERYPLANTID);
						if (!r.Succeed)
						{
							manualOperation.FeedhopperTaringDeliveryplantId = oldValue;
							cmbFeedhopperDeliveryplantId.Value = oldValue;
							MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(r), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
						else
						{
							// Once a new delivery plant is stored, the feedhopper list is rebuilt
							// for that plant and the stored feedhopper id is selected again.
							buildFeedHopperIdComboBox();
						}
					}
					if (((Janus.Windows.GridEX.EditControls.MultiColumnCombo)sender).Name == cmbPrimarySecondary.Name && cmbPrimarySecondary.Enabled)
					{
						FEEDHOPPER_RUNNING_AS oldValue = manualOperation.FeedhopperTaringRunAs;
						// The value is unboxed straight to the enum; a value of any other type
						// throws InvalidCastException, which the catch below reports.
						manualOperation.FeedhopperTaringRunAs = (FEEDHOPPER_RUNNING_AS)cmbPrimarySecondary.Value;
						r = coh.updateManualOperation(manualOperation, MANUAL_OPERATION_CHANGED.FT_FEEDHOPPERTARING_RUNAS);
						if (!r.Succeed)
						{
							manualOperation.FeedhopperTaringRunAs = oldValue;
							cmbPrimarySecondary.Value = oldValue;
							MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(r), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
					}

				}
				catch(Exception ex) 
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

		#endregion Combobox events

		#endregion User Interface

		#region Events

		#region GuiDelegates
		private delegate void UpdateGuiDelegate(ManualOperation mo);
		/// <summary>
		/// Runs on the UI thread through BeginInvoke. It replaces the shared object with the one
		/// from the notification and reruns init under isEditing, so the combo values that init
		/// sets are not saved back.
		/// </summary>
		private void internalSafeGuiUpdater(ManualOperation mo)
		{
			try 
			{
				lock(this)
				{
					isEditing = true;
					manualOperation = mo;
					init();
				}
			} 
			catch(Exception ex) 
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

		private void invokeGuiCall(ManualOperation mo)
		{
			try
			{
				// Notifications that arrive before the window handle exists are dropped, since
				// BeginInvoke needs a handle. The call is queued, and this method returns without
				// waiting for it.
				if (IsHandleCreated)
				{
					object[] list = {mo};
					this.BeginInvoke(new UpdateGuiDelegate(internalSafeGuiUpdater),list);
				}
			}
			catch(Exception ex) 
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

		private void updateGUI(ManualOperation mo)
		{
			try
			{
				invokeGuiCall(mo);
			}
			catch(Exception ex) 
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

		#endregion GuiDelegates

		#region Callbacks
		/// <summary>Instance_changedEntityEvent is used to update Gui</summary>
		private void Instance_changedEntityEvent(EntityType entityType, object entity, Status changeType)
		{
			// Only non-null MANUALOPERATION changes are handled, and the entity is cast to
			// ManualOperation. Handling is queued through BeginInvoke, so the event may be raised
			// from any thread.
			if (entity != null && entityType == EntityType.MANUALOPERATION)
			{
				updateGUI((ManualOperation)entity);
			}
		}
		#endregion Callbacks

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			try 
			{ 
				// Unsubscribes through the base class first; Hide then raises OnVisibleChanged,
				// which also removes the changedEntityEvent handler.
				unsubscribeFromEntity();
				Hide(); 
			}
			catch(Exception ex) 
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

		private void btnStartTaring_Click(object sender, System.EventArgs e)
		{
				// The flag is set before the save so the update carries it; on failure it is set
				// back to false and the box is unchecked. The button is enabled again only when
				// init later runs with the flag false, e.g. after a change notification.
				manualOperation.TaringFeedhopper = true;
				Result r = coh.updateManualOperation(manualOperation, MANUAL_OPERATION_CHANGED.FT_FEEDHOPPERTARING_TARINGFEEDHOPPER);
				if (r.Succeed) 
				{
					// On success the checkbox follows the stored flag, which is now true, so the
					// button is disabled.
					cbTaringRunning.Checked = manualOperation.TaringFeedhopper;
					if (cbTaringRunning.Checked)
					{
						btnStartTaring.Enabled = false;
					}
					else
					{
						btnStartTaring.Enabled = true;
					}
				}
				else
				{
					manualOperation.TaringFeedhopper = false;
					cbTaringRunning.Checked = false;
					MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(r) , string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
		}
		#endregion Events 
	} 
}
