/*
 * Edits one MP_CheckMixSiloSensors program line through six numeric text boxes and two drop-down
 * combos, one for the scale and one for the sensor level. setData stores the business entity and
 * copies its numbers into the boxes. It then builds the sensor and scale combos and selects the
 * stored values, with isEditing raised so the load does not trigger validation. After that,
 * keystrokes are filtered against allowedKeyPress and text edits set globalTextChanged. Enter or
 * leaving a box hands the text to validateTextbox on the ProgramProcessesCC four parents up. Combo
 * changes go to validateCombo on the same ancestor, and isEditing guards that call against
 * reentry.
 */
using System;
using Lanrarex.Ixvario.UI;
using Lanrarex.Ixvario.UI.Util;
using Lanrarex.Ixvario.UI.Data;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using System.Windows.Forms;
using System.Collections;

namespace Lanrarex.Ixvario.UI.ProgramLines {
	/// <summary>
	/// Summary description for MP_CheckMixSiloSensors.
	/// </summary>
	public class MP_CheckMixSiloSensors : SuperProgramLine {
		private System.Windows.Forms.Panel pnlProgramLineCC;
		private System.Windows.Forms.Label lblA;
		private System.Windows.Forms.Label lbl8;
		private System.Windows.Forms.Label lbl7;
		private System.Windows.Forms.Label lbl6;
		private System.Windows.Forms.Label lbl5;
		private System.Windows.Forms.Label lbl4;
		private System.Windows.Forms.Label lbl3;
		private System.Windows.Forms.Label lbl2;
		private System.Windows.Forms.Label lbl1;
		private System.Windows.Forms.Label lblOrderAtPCID;
		private System.Windows.Forms.Label lblCheckSensorAt;
		private System.Windows.Forms.Label lblGoToIntakeStep;
		private System.Windows.Forms.Label lblGoToPauseStep;
		private System.Windows.Forms.Label lblOrderAtLogicState;
		private System.Windows.Forms.Label lblCheckFromMixSiloID;
		private System.Windows.Forms.Label lblCheckToMixSiloID;
		private Lanrarex.Ixvario.UI.Data.AdvTextBox txtOrderAtPCIDMP_CheckMixSiloSensors;
		private Lanrarex.Ixvario.UI.Data.AdvTextBox txtCheckFromMixSiloIDMP_CheckMixSiloSensors;
		private Lanrarex.Ixvario.UI.Data.AdvTextBox txtCheckToMixSiloIDMP_CheckMixSiloSensors;
        /// <summary>
        /// Bound to siloSensorAL. Only its TextChanged event is wired, so it never passes through
        /// the text boxes' KeyPress, KeyUp or Validating handlers.
        /// </summary>
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbCheckSensorAtMP_CheckMixSiloSensors;
		private Lanrarex.Ixvario.UI.Data.AdvTextBox txtGoToIntakeStepMP_CheckMixSiloSensors;
		private Lanrarex.Ixvario.UI.Data.AdvTextBox txtGoToPauseStepMP_CheckMixSiloSensors;
		private Lanrarex.Ixvario.UI.Data.AdvTextBox txtOrderAtLogicStateMP_CheckMixSiloSensors;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		//Code generated objects
		private Lanrarex.Ixvario.PDBServer.BusinessEntities.MP_CheckMixSiloSensors mp_CheckMixSiloSensors;
        /// <summary>
        /// Bound to the base class's scaleNoList. The stored OrderAtScaleId is matched against the
        /// hidden Key column as text.
        /// </summary>
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbOrderAtScaleID;
        /// <summary>
        /// Backing list for the sensor combo, holding DictionaryEntry items with a SILO_SENSOR key
        /// and translated text. The same instance is cleared and refilled on each load rather than
        /// replaced.
        /// </summary>
        private ArrayList siloSensorAL = new ArrayList();
		private System.Windows.Forms.Label lblOrderAtScaleID;
        /// <summary>
        /// Stays null until the logic state box gets its first key press. txtAllowedKeyPress then
        /// fills it once and reuses it for the life of the control.
        /// </summary>
        private ArrayList allowedKeyPressTxtOrderAtLogicStateMP_CheckMixSiloSensors;

		/// <summary>
		/// Only builds the controls. The boxes stay empty and the combos unbound until setData is
		/// called with a program line.
		/// </summary>
		public MP_CheckMixSiloSensors()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Loads the program line into the fields and combos.
		/// </summary>
		public void setData(Lanrarex.Ixvario.PDBServer.BusinessEntities.MP_CheckMixSiloSensors programLine)
		{
            try
            {
                // isEditing stays true while values are loaded. The combo TextChanged handlers
                // then skip validateCombo for changes made by this code.
                this.isEditing = true;
                // setFields and both combo builders only read from this reference.
                this.mp_CheckMixSiloSensors = programLine;
                // The text fields are filled before the combos. Both combo builders read
                // mp_CheckMixSiloSensors, so it must be assigned before this point.
                this.setFields();
                this.buildSiloSensorCombo();
                //superScaleNumber
                setSuperScaleNo();

                // Reads scaleNoList from the base class and OrderAtScaleId from the entity stored
                // above.
                buildOrderAtScaleCombo();
                // Replaces the designer caption "Check mix silo sensors" with the header text in
                // the user's language.
                lblA.Text = coh.getConstText(CLIENT_LANGUAGE.MP_CHECKSILOSENSORS_HEADER, coh.getUser().Language);
                //set plant type text to label
                this.setPlantTypeTextToLabel(this.lblOrderAtScaleID);
                
            }
            catch (Exception ex)
            {
                // DataValidatingException is shown as a translated message and is not logged. It
                // is treated as an expected rejection of input, not a failure.
                if (ex is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                    return;
                }
                else if ((ex.InnerException != null) && (ex.InnerException is DataValidatingException))
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                    return;
                }
                else
                {
                    // Any other exception is logged with its stack trace and then shown raw. The
                    // panel stays open, possibly with only part of the data loaded.
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            finally
            {
                // Both flags are cleared in finally, so they reset even when loading fails.
                // setFields assigns Text, which fires TextChanged and sets globalTextChanged.
                // Clearing it here keeps loaded values from being treated as operator edits and
                // validated on the next Enter or focus change.
                this.isEditing = false;
                this.globalTextChanged = false;
            }
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only managed components are released when disposing is true. The base call always
			// runs so the control's own handle is freed.
			if( disposing )
			{
				if(components != null)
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
            Janus.Windows.GridEX.GridEXLayout cbCheckSensorAtMP_CheckMixSiloSensors_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout cbOrderAtScaleID_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.pnlProgramLineCC = new System.Windows.Forms.Panel();
            this.lblA = new System.Windows.Forms.Label();
            this.txtOrderAtLogicStateMP_CheckMixSiloSensors = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.txtGoToPauseStepMP_CheckMixSiloSensors = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.txtGoToIntakeStepMP_CheckMixSiloSensors = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.txtOrderAtPCIDMP_CheckMixSiloSensors = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.txtCheckToMixSiloIDMP_CheckMixSiloSensors = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.txtCheckFromMixSiloIDMP_CheckMixSiloSensors = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.lblOrderAtLogicState = new System.Windows.Forms.Label();
            this.lblGoToPauseStep = new System.Windows.Forms.Label();
            this.lblGoToIntakeStep = new System.Windows.Forms.Label();
            this.lblCheckSensorAt = new System.Windows.Forms.Label();
            this.lblCheckToMixSiloID = new System.Windows.Forms.Label();
            this.lblCheckFromMixSiloID = new System.Windows.Forms.Label();
            this.lbl8 = new System.Windows.Forms.Label();
            this.lbl7 = new System.Windows.Forms.Label();
            this.lbl6 = new System.Windows.Forms.Label();
            this.lblOrderAtPCID = new System.Windows.Forms.Label();
            this.lbl5 = new System.Windows.Forms.Label();
            this.cbCheckSensorAtMP_CheckMixSiloSensors = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.lblOrderAtScaleID = new System.Windows.Forms.Label();
            this.lbl4 = new System.Windows.Forms.Label();
            this.lbl3 = new System.Windows.Forms.Label();
            this.lbl2 = new System.Windows.Forms.Label();
            this.lbl1 = new System.Windows.Forms.Label();
            this.cbOrderAtScaleID = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.pnlProgramLineCC.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlProgramLineCC
            // 
            this.pnlProgramLineCC.Controls.Add(this.lblA);
            this.pnlProgramLineCC.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlProgramLineCC.Location = new System.Drawing.Point(0, 0);
            this.pnlProgramLineCC.Name = "pnlProgramLineCC";
            this.pnlProgramLineCC.Size = new System.Drawing.Size(376, 24);
            this.pnlProgramLineCC.TabIndex = 90;
            // 
            // lblA
            // 
            this.lblA.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblA.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblA.Location = new System.Drawing.Point(0, 0);
            this.lblA.Name = "lblA";
            this.lblA.Size = new System.Drawing.Size(376, 24);
            this.lblA.TabIndex = 1000;
            this.lblA.Text = "Check mix silo sensors";
            this.lblA.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // txtOrderAtLogicStateMP_CheckMixSiloSensors
            // 
            this.txtOrderAtLogicStateMP_CheckMixSiloSensors.Location = new System.Drawing.Point(240, 200);
            this.txtOrderAtLogicStateMP_CheckMixSiloSensors.MaxLength = 1;
            this.txtOrderAtLogicStateMP_CheckMixSiloSensors.Name = "txtOrderAtLogicStateMP_CheckMixSiloSensors";
            this.txtOrderAtLogicStateMP_CheckMixSiloSensors.Size = new System.Drawing.Size(120, 22);
            this.txtOrderAtLogicStateMP_CheckMixSiloSensors.TabIndex = 7;
            this.txtOrderAtLogicStateMP_CheckMixSiloSensors.Tag = "label6";
            this.txtOrderAtLogicStateMP_CheckMixSiloSensors.Text = "";
            this.txtOrderAtLogicStateMP_CheckMixSiloSensors.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtOrderAtLogicStateMP_CheckMixSiloSensors.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOrderAtScaleIDMP_CheckMixSiloSensors_KeyPress);
            this.txtOrderAtLogicStateMP_CheckMixSiloSensors.Validating += new System.ComponentModel.CancelEventHandler(this.txtOrderAtScaleIDMP_CheckMixSiloSensors_Validating);
            this.txtOrderAtLogicStateMP_CheckMixSiloSensors.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtOrderAtScaleIDMP_CheckMixSiloSensors_KeyUp);
            this.txtOrderAtLogicStateMP_CheckMixSiloSensors.TextChanged += new System.EventHandler(this.txtOrderAtScaleIDMP_CheckMixSiloSensors_TextChanged);
            // 
            // txtGoToPauseStepMP_CheckMixSiloSensors
            // 
            this.txtGoToPauseStepMP_CheckMixSiloSensors.Location = new System.Drawing.Point(240, 176);
            this.txtGoToPauseStepMP_CheckMixSiloSensors.MaxLength = 5;
            this.txtGoToPauseStepMP_CheckMixSiloSensors.Name = "txtGoToPauseStepMP_CheckMixSiloSensors";
            this.txtGoToPauseStepMP_CheckMixSiloSensors.Size = new System.Drawing.Size(120, 22);
            this.txtGoToPauseStepMP_CheckMixSiloSensors.TabIndex = 6;
            this.txtGoToPauseStepMP_CheckMixSiloSensors.Tag = "label5";
            this.txtGoToPauseStepMP_CheckMixSiloSensors.Text = "";
            this.txtGoToPauseStepMP_CheckMixSiloSensors.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtGoToPauseStepMP_CheckMixSiloSensors.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOrderAtScaleIDMP_CheckMixSiloSensors_KeyPress);
            this.txtGoToPauseStepMP_CheckMixSiloSensors.Validating += new System.ComponentModel.CancelEventHandler(this.txtOrderAtScaleIDMP_CheckMixSiloSensors_Validating);
            this.txtGoToPauseStepMP_CheckMixSiloSensors.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtOrderAtScaleIDMP_CheckMixSiloSensors_KeyUp);
            this.txtGoToPauseStepMP_CheckMixSiloSensors.TextChanged += new System.EventHandler(this.txtOrderAtScaleIDMP_CheckMixSiloSensors_TextChanged);
            // 
            // txtGoToIntakeStepMP_CheckMixSiloSensors
            // 
            this.txtGoToIntakeStepMP_CheckMixSiloSensors.Location = new System.Drawing.Point(240, 152);
            this.txtGoToIntakeStepMP_CheckMixSiloSensors.MaxLength = 5;
            this.txtGoToIntakeStepMP_CheckMixSiloSensors.Name = "txtGoToIntakeStepMP_CheckMixSiloSensors";
            this.txtGoToIntakeStepMP_CheckMixSiloSensors.Size = new System.Drawing.Size(120, 22);
            this.txtGoToIntakeStepMP_CheckMixSiloSensors.TabIndex = 5;
            this.txtGoToIntakeStepMP_CheckMixSiloSensors.Tag = "label4";
            this.txtGoToIntakeStepMP_CheckMixSiloSensors.Text = "";
            this.txtGoToIntakeStepMP_CheckMixSiloSensors.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtGoToIntakeStepMP_CheckMixSiloSensors.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOrderAtScaleIDMP_CheckMixSiloSensors_KeyPress);
            this.txtGoToIntakeStepMP_CheckMixSiloSensors.Validating += new System.ComponentModel.CancelEventHandler(this.txtOrderAtScaleIDMP_CheckMixSiloSensors_Validating);
            this.txtGoToIntakeStepMP_CheckMixSiloSensors.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtOrderAtScaleIDMP_CheckMixSiloSensors_KeyUp);
            this.txtGoToIntakeStepMP_CheckMixSiloSensors.TextChanged += new System.EventHandler(this.txtOrderAtScaleIDMP_CheckMixSiloSensors_TextChanged);
            // 
            // txtOrderAtPCIDMP_CheckMixSiloSensors
            // 
            this.txtOrderAtPCIDMP_CheckMixSiloSensors.Location = new System.Drawing.Point(240, 56);
            this.txtOrderAtPCIDMP_CheckMixSiloSensors.MaxLength = 5;
            this.txtOrderAtPCIDMP_CheckMixSiloSensors.Name = "txtOrderAtPCIDMP_CheckMixSiloSensors";
            this.txtOrderAtPCIDMP_CheckMixSiloSensors.Size = new System.Drawing.Size(120, 22);
            this.txtOrderAtPCIDMP_CheckMixSiloSensors.TabIndex = 1;
            this.txtOrderAtPCIDMP_CheckMixSiloSensors.Tag = "label3";
            this.txtOrderAtPCIDMP_CheckMixSiloSensors.Text = "";
            this.txtOrderAtPCIDMP_CheckMixSiloSensors.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtOrderAtPCIDMP_CheckMixSiloSensors.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOrderAtScaleIDMP_CheckMixSiloSensors_KeyPress);
            this.txtOrderAtPCIDMP_CheckMixSiloSensors.Validating += new System.ComponentModel.CancelEventHandler(this.txtOrderAtScaleIDMP_CheckMixSiloSensors_Validating);
            this.txtOrderAtPCIDMP_CheckMixSiloSensors.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtOrderAtScaleIDMP_CheckMixSiloSensors_KeyUp);
            this.txtOrderAtPCIDMP_CheckMixSiloSensors.TextChanged += new System.EventHandler(this.txtOrderAtScaleIDMP_CheckMixSiloSensors_TextChanged);
            // 
            // txtCheckToMixSiloIDMP_CheckMixSiloSensors
            // 
            this.txtCheckToMixSiloIDMP_CheckMixSiloSensors.Location = new System.Drawing.Point(240, 104);
            this.txtCheckToMixSiloIDMP_CheckMixSiloSensors.MaxLength = 5;
            this.txtCheckToMixSiloIDMP_CheckMixSiloSensors.Name = "txtCheckToMixSiloIDMP_CheckMixSiloSensors";
            this.txtCheckToMixSiloIDMP_CheckMixSiloSensors.Size = new System.Drawing.Size(120, 22);
            this.txtCheckToMixSiloIDMP_CheckMixSiloSensors.TabIndex = 3;
            this.txtCheckToMixSiloIDMP_CheckMixSiloSensors.Tag = "label2";
            this.txtCheckToMixSiloIDMP_CheckMixSiloSensors.Text = "";
            this.txtCheckToMixSiloIDMP_CheckMixSiloSensors.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCheckToMixSiloIDMP_CheckMixSiloSensors.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOrderAtScaleIDMP_CheckMixSiloSensors_KeyPress);
            this.txtCheckToMixSiloIDMP_CheckMixSiloSensors.Validating += new System.ComponentModel.CancelEventHandler(this.txtOrderAtScaleIDMP_CheckMixSiloSensors_Validating);
            this.txtCheckToMixSiloIDMP_CheckMixSiloSensors.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtOrderAtScaleIDMP_CheckMixSiloSensors_KeyUp);
            this.txtCheckToMixSiloIDMP_CheckMixSiloSensors.TextChanged += new System.EventHandler(this.txtOrderAtScaleIDMP_CheckMixSiloSensors_TextChanged);
            // 
            // txtCheckFromMixSiloIDMP_CheckMixSiloSensors
            // 
            this.txtCheckFromMixSiloIDMP_CheckMixSiloSensors.Location = new System.Drawing.Point(240, 80);
            this.txtCheckFromMixSiloIDMP_CheckMixSiloSensors.MaxLength = 5;
            this.txtCheckFromMixSiloIDMP_CheckMixSiloSensors.Name = "txtCheckFromMixSiloIDMP_CheckMixSiloSensors";
            this.txtCheckFromMixSiloIDMP_CheckMixSiloSensors.Size = new System.Drawing.Size(120, 22);
            this.txtCheckFromMixSiloIDMP_CheckMixSiloSensors.TabIndex = 2;
            this.txtCheckFromMixSiloIDMP_CheckMixSiloSensors.Tag = "label1";
            this.txtCheckFromMixSiloIDMP_CheckMixSiloSensors.Text = "";
            this.txtCheckFromMixSiloIDMP_CheckMixSiloSensors.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCheckFromMixSiloIDMP_CheckMixSiloSensors.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOrderAtScaleIDMP_CheckMixSiloSensors_KeyPress);
            this.txtCheckFromMixSiloIDMP_CheckMixSiloSensors.Validating += new System.ComponentModel.CancelEventHandler(this.txtOrderAtScaleIDMP_CheckMixSiloSensors_Validating);
            this.txtCheckFromMixSiloIDMP_CheckMixSiloSensors.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtOrderAtScaleIDMP_CheckMixSiloSensors_KeyUp);
            this.txtCheckFromMixSiloIDMP_CheckMixSiloSensors.TextChanged += new System.EventHandler(this.txtOrderAtScaleIDMP_CheckMixSiloSensors_TextChanged);
            // 
            // lblOrderAtLogicState
            // 
            this.lblOrderAtLogicState.AutoSize = true;
            this.lblOrderAtLogicState.Location = new System.Drawing.Point(32, 200);
            this.lblOrderAtLogicState.Name = "lblOrderAtLogicState";
            this.lblOrderAtLogicState.Size = new System.Drawing.Size(118, 18);
            this.lblOrderAtLogicState.TabIndex = 145;
            this.lblOrderAtLogicState.Text = "Order at logic state";
            // 
            // lblGoToPauseStep
            // 
            this.lblGoToPauseStep.AutoSize = true;
            this.lblGoToPauseStep.Location = new System.Drawing.Point(32, 176);
            this.lblGoToPauseStep.Name = "lblGoToPauseStep";
            this.lblGoToPauseStep.Size = new System.Drawing.Size(106, 18);
            this.lblGoToPauseStep.TabIndex = 144;
            this.lblGoToPauseStep.Text = "Go to pause step";
            // 
            // lblGoToIntakeStep
            // 
            this.lblGoToIntakeStep.AutoSize = true;
            this.lblGoToIntakeStep.Location = new System.Drawing.Point(32, 152);
            this.lblGoToIntakeStep.Name = "lblGoToIntakeStep";
            this.lblGoToIntakeStep.Size = new System.Drawing.Size(106, 18);
            this.lblGoToIntakeStep.TabIndex = 143;
            this.lblGoToIntakeStep.Text = "Go to intake step";
            // 
            // lblCheckSensorAt
            // 
            this.lblCheckSensorAt.AutoSize = true;
            this.lblCheckSensorAt.Location = new System.Drawing.Point(32, 128);
            this.lblCheckSensorAt.Name = "lblCheckSensorAt";
            this.lblCheckSensorAt.Size = new System.Drawing.Size(101, 18);
            this.lblCheckSensorAt.TabIndex = 142;
            this.lblCheckSensorAt.Text = "Check sensor at";
            // 
            // lblCheckToMixSiloID
            // 
            this.lblCheckToMixSiloID.AutoSize = true;
            this.lblCheckToMixSiloID.Location = new System.Drawing.Point(32, 104);
            this.lblCheckToMixSiloID.Name = "lblCheckToMixSiloID";
            this.lblCheckToMixSiloID.Size = new System.Drawing.Size(120, 18);
            this.lblCheckToMixSiloID.TabIndex = 141;
            this.lblCheckToMixSiloID.Text = "Check to mix silo id";
            // 
            // lblCheckFromMixSiloID
            // 
            this.lblCheckFromMixSiloID.AutoSize = true;
            this.lblCheckFromMixSiloID.Location = new System.Drawing.Point(32, 80);
            this.lblCheckFromMixSiloID.Name = "lblCheckFromMixSiloID";
            this.lblCheckFromMixSiloID.Size = new System.Drawing.Size(135, 18);
            this.lblCheckFromMixSiloID.TabIndex = 140;
            this.lblCheckFromMixSiloID.Text = "Check from mix silo id";
            // 
            // lbl8
            // 
            this.lbl8.AutoSize = true;
            this.lbl8.Location = new System.Drawing.Point(8, 200);
            this.lbl8.Name = "lbl8";
            this.lbl8.Size = new System.Drawing.Size(12, 18);
            this.lbl8.TabIndex = 133;
            this.lbl8.Text = "8";
            // 
            // lbl7
            // 
            this.lbl7.AutoSize = true;
            this.lbl7.Location = new System.Drawing.Point(8, 176);
            this.lbl7.Name = "lbl7";
            this.lbl7.Size = new System.Drawing.Size(12, 18);
            this.lbl7.TabIndex = 132;
            this.lbl7.Text = "7";
            // 
            // lbl6
            // 
            this.lbl6.AutoSize = true;
            this.lbl6.Location = new System.Drawing.Point(8, 152);
            this.lbl6.Name = "lbl6";
            this.lbl6.Size = new System.Drawing.Size(12, 18);
            this.lbl6.TabIndex = 131;
            this.lbl6.Text = "6";
            // 
            // lblOrderAtPCID
            // 
            this.lblOrderAtPCID.AutoSize = true;
            this.lblOrderAtPCID.Location = new System.Drawing.Point(32, 56);
            this.lblOrderAtPCID.Name = "lblOrderAtPCID";
            this.lblOrderAtPCID.Size = new System.Drawing.Size(94, 18);
            this.lblOrderAtPCID.TabIndex = 139;
            this.lblOrderAtPCID.Text = "Order at PC id.";
            // 
            // lbl5
            // 
            this.lbl5.AutoSize = true;
            this.lbl5.Location = new System.Drawing.Point(8, 128);
            this.lbl5.Name = "lbl5";
            this.lbl5.Size = new System.Drawing.Size(12, 18);
            this.lbl5.TabIndex = 130;
            this.lbl5.Text = "5";
            // 
            // cbCheckSensorAtMP_CheckMixSiloSensors
            // 
            this.cbCheckSensorAtMP_CheckMixSiloSensors.BackColor = System.Drawing.SystemColors.Window;
            this.cbCheckSensorAtMP_CheckMixSiloSensors.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            this.cbCheckSensorAtMP_CheckMixSiloSensors.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            cbCheckSensorAtMP_CheckMixSiloSensors_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage /" +
                "><Font>Microsoft Sans Serif, 8.25pt</Font><AllowEdit>False</AllowEdit><ColumnHea" +
                "ders>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByBox" +
                "Visible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></GridE" +
                "XLayoutData>";
            this.cbCheckSensorAtMP_CheckMixSiloSensors.DesignTimeLayout = cbCheckSensorAtMP_CheckMixSiloSensors_DesignTimeLayout;
            this.cbCheckSensorAtMP_CheckMixSiloSensors.DisplayMember = "";
            this.cbCheckSensorAtMP_CheckMixSiloSensors.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cbCheckSensorAtMP_CheckMixSiloSensors.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Center;
            this.cbCheckSensorAtMP_CheckMixSiloSensors.Location = new System.Drawing.Point(240, 128);
            this.cbCheckSensorAtMP_CheckMixSiloSensors.Name = "cbCheckSensorAtMP_CheckMixSiloSensors";
            this.cbCheckSensorAtMP_CheckMixSiloSensors.Size = new System.Drawing.Size(120, 22);
            this.cbCheckSensorAtMP_CheckMixSiloSensors.TabIndex = 4;
            this.cbCheckSensorAtMP_CheckMixSiloSensors.Tag = "lblActivationMethod";
            this.cbCheckSensorAtMP_CheckMixSiloSensors.ValueMember = "";
            this.cbCheckSensorAtMP_CheckMixSiloSensors.TextChanged += new System.EventHandler(this.cbCheckSensorAtMP_CheckMixSiloSensors_TextChanged);
            // 
            // lblOrderAtScaleID
            // 
            this.lblOrderAtScaleID.AutoSize = true;
            this.lblOrderAtScaleID.Location = new System.Drawing.Point(32, 32);
            this.lblOrderAtScaleID.Name = "lblOrderAtScaleID";
            this.lblOrderAtScaleID.Size = new System.Drawing.Size(106, 18);
            this.lblOrderAtScaleID.TabIndex = 138;
            this.lblOrderAtScaleID.Tag = "";
            this.lblOrderAtScaleID.Text = "Order at scale id.";
            // 
            // lbl4
            // 
            this.lbl4.AutoSize = true;
            this.lbl4.Location = new System.Drawing.Point(8, 104);
            this.lbl4.Name = "lbl4";
            this.lbl4.Size = new System.Drawing.Size(12, 18);
            this.lbl4.TabIndex = 129;
            this.lbl4.Text = "4";
            // 
            // lbl3
            // 
            this.lbl3.AutoSize = true;
            this.lbl3.Location = new System.Drawing.Point(8, 80);
            this.lbl3.Name = "lbl3";
            this.lbl3.Size = new System.Drawing.Size(12, 18);
            this.lbl3.TabIndex = 128;
            this.lbl3.Text = "3";
            // 
            // lbl2
            // 
            this.lbl2.AutoSize = true;
            this.lbl2.Location = new System.Drawing.Point(8, 56);
            this.lbl2.Name = "lbl2";
            this.lbl2.Size = new System.Drawing.Size(12, 18);
            this.lbl2.TabIndex = 127;
            this.lbl2.Text = "2";
            // 
            // lbl1
            // 
            this.lbl1.AutoSize = true;
            this.lbl1.Location = new System.Drawing.Point(8, 32);
            this.lbl1.Name = "lbl1";
            this.lbl1.Size = new System.Drawing.Size(12, 18);
            this.lbl1.TabIndex = 126;
            this.lbl1.Text = "1";
            // 
            // cbOrderAtScaleID
            // 
            this.cbOrderAtScaleID.BackColor = System.Drawing.SystemColors.Window;
            this.cbOrderAtScaleID.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            this.cbOrderAtScaleID.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            cbOrderAtScaleID_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage /" +
                "><Font>Microsoft Sans Serif, 8.25pt</Font><AllowEdit>False</AllowEdit><ColumnHea" +
                "ders>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByBox" +
                "Visible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></GridE" +
                "XLayoutData>";
            this.cbOrderAtScaleID.DesignTimeLayout = cbOrderAtScaleID_DesignTimeLayout;
            this.cbOrderAtScaleID.DisplayMember = "";
            this.cbOrderAtScaleID.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cbOrderAtScaleID.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Center;
            this.cbOrderAtScaleID.Location = new System.Drawing.Point(240, 32);
            this.cbOrderAtScaleID.Name = "cbOrderAtScaleID";
            this.cbOrderAtScaleID.Size = new System.Drawing.Size(120, 22);
            this.cbOrderAtScaleID.TabIndex = 0;
            this.cbOrderAtScaleID.Tag = "lblActivationMethod";
            this.cbOrderAtScaleID.ValueMember = "";
            this.cbOrderAtScaleID.TextChanged += new System.EventHandler(this.cbOrderAtScaleID_TextChanged);
            // 
            // MP_CheckMixSiloSensors
            // 
            this.Controls.Add(this.txtOrderAtLogicStateMP_CheckMixSiloSensors);
            this.Controls.Add(this.txtGoToPauseStepMP_CheckMixSiloSensors);
            this.Controls.Add(this.txtGoToIntakeStepMP_CheckMixSiloSensors);
            this.Controls.Add(this.txtOrderAtPCIDMP_CheckMixSiloSensors);
            this.Controls.Add(this.txtCheckToMixSiloIDMP_CheckMixSiloSensors);
            this.Controls.Add(this.txtCheckFromMixSiloIDMP_CheckMixSiloSensors);
            this.Controls.Add(this.lblOrderAtLogicState);
            this.Controls.Add(this.lblGoToPauseStep);
            this.Controls.Add(this.lblGoToIntakeStep);
            this.Controls.Add(this.lblCheckSensorAt);
            this.Controls.Add(this.lblCheckToMixSiloID);
            this.Controls.Add(this.lblCheckFromMixSiloID);
            this.Controls.Add(this.lbl8);
            this.Controls.Add(this.lbl7);
            this.Controls.Add(this.lbl6);
            this.Controls.Add(this.lblOrderAtPCID);
            this.Controls.Add(this.lbl5);
            this.Controls.Add(this.cbCheckSensorAtMP_CheckMixSiloSensors);
            this.Controls.Add(this.lblOrderAtScaleID);
            this.Controls.Add(this.lbl4);
            this.Controls.Add(this.lbl3);
            this.Controls.Add(this.lbl2);
            this.Controls.Add(this.lbl1);
            this.Controls.Add(this.pnlProgramLineCC);
            this.Controls.Add(this.cbOrderAtScaleID);
            this.Name = "MP_CheckMixSiloSensors";
            this.Size = new System.Drawing.Size(376, 696);
            this.pnlProgramLineCC.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
		#region Custom code
		/// <summary>
		/// Filters keystrokes for the text boxes. Every box but the logic state box uses the shared
		/// allowedKeyPress list as it is. The logic state box uses a copy of that list with the
		/// digits 2 to 9 removed. It still accepts 0, 1 and any non-digit keys the shared list
		/// allows. Together with its MaxLength of 1, the box holds at most one of those characters.
		/// </summary>
		private void txtAllowedKeyPress(object sender, KeyPressEventArgs e) {
			if (sender != this.txtOrderAtLogicStateMP_CheckMixSiloSensors) {
				// Setting Handled in KeyPress drops the character before it is inserted. A
				// rejected key never reaches Text and never fires TextChanged.
				if( !this.allowedKeyPress.Contains(e.KeyChar) ) e.Handled = true;
			}
            else
            {
                // The reduced list is built on the first keystroke and cached. Later changes to
                // allowedKeyPress never reach the logic state box.
                if (this.allowedKeyPressTxtOrderAtLogicStateMP_CheckMixSiloSensors == null)
                {
                    // Clone the list rather than editing it in place. The Remove calls below would
                    // otherwise strip those digits from every other box that reads the shared
                    // list.
                    this.allowedKeyPressTxtOrderAtLogicStateMP_CheckMixSiloSensors = (ArrayList)this.allowedKeyPress.Clone();
                    // ArrayList.Remove takes out only the first equal element and does nothing
                    // when the character is absent. A shared list that lacks some of these digits
                    // still works here.
                    this.allowedKeyPressTxtOrderAtLogicStateMP_CheckMixSiloSensors.Remove('2');
                    this.allowedKeyPressTxtOrderAtLogicStateMP_CheckMixSiloSensors.Remove('3');
                    this.allowedKeyPressTxtOrderAtLogicStateMP_CheckMixSiloSensors.Remove('4');
                    this.allowedKeyPressTxtOrderAtLogicStateMP_CheckMixSiloSensors.Remove('5');
                    this.allowedKeyPressTxtOrderAtLogicStateMP_CheckMixSiloSensors.Remove('6');
                    this.allowedKeyPressTxtOrderAtLogicStateMP_CheckMixSiloSensors.Remove('7');
                    this.allowedKeyPressTxtOrderAtLogicStateMP_CheckMixSiloSensors.Remove('8');
                    this.allowedKeyPressTxtOrderAtLogicStateMP_CheckMixSiloSensors.Remove('9');
                }
                // Example: pressing '5' finds no match in the reduced list, so the key is dropped.
                // Pressing '1' passes, and with MaxLength 1 it becomes the whole value.
                if (!this.allowedKeyPressTxtOrderAtLogicStateMP_CheckMixSiloSensors.Contains(e.KeyChar))
                {
                    e.Handled = true;
                }
            }
		}

		/// <summary>
		/// Copies the numeric fields of the program line into the text boxes as plain ToString
		/// text. Anything typed later goes through validateTextbox on the parent.
		/// </summary>
		public void setFields() {
            // The assignments run in order, so an exception on one field stops the rest and the
            // later boxes keep their previous text.
            try
            {
                // Requires mp_CheckMixSiloSensors to be set. setFields is public, and if it is
                // called before setData this dereference throws NullReferenceException, which
                // falls to the logging branch below.
                this.txtOrderAtPCIDMP_CheckMixSiloSensors.Text = this.mp_CheckMixSiloSensors.OrderAtPcid.ToString();
                this.txtCheckFromMixSiloIDMP_CheckMixSiloSensors.Text = this.mp_CheckMixSiloSensors.CheckFromMixSiloId.ToString();
                this.txtCheckToMixSiloIDMP_CheckMixSiloSensors.Text = this.mp_CheckMixSiloSensors.CheckToMixSiloId.ToString();
                this.txtGoToIntakeStepMP_CheckMixSiloSensors.Text = this.mp_CheckMixSiloSensors.GoToIntakeStep.ToString();
                this.txtGoToPauseStepMP_CheckMixSiloSensors.Text = this.mp_CheckMixSiloSensors.GoToPauseStep.ToString();
                // Each assignment fires TextChanged and sets globalTextChanged. When setFields is
                // called directly rather than through setData, nothing clears the flag, and the
                // next Enter or focus loss validates the loaded text.
                this.txtOrderAtLogicStateMP_CheckMixSiloSensors.Text = this.mp_CheckMixSiloSensors.OrderAtLogicState.ToString();
            }
            catch (Exception ex)
            {
                if (ex is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                    return;
                }
                else if ((ex.InnerException != null) && (ex.InnerException is DataValidatingException))
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                    return;
                }
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
		}

		/// <summary>
		/// Binds the scale list to the combo and selects the entry whose key equals the program
		/// line's OrderAtScaleId.
		/// </summary>
		private void buildOrderAtScaleCombo() {
            try {
                // DisplayMember and ValueMember name DictionaryEntry properties, and the loop
                // below unboxes each item as DictionaryEntry. An item of any other type throws
                // InvalidCastException and ends up in the logging branch.
                cbOrderAtScaleID.DropDownList.DataSource = this.scaleNoList;
                cbOrderAtScaleID.DropDownList.DisplayMember = "Value";
                // ValueMember is Key here, so this combo's Value is the scale key itself. The
                // sensor combo's Value is its display text instead.
                cbOrderAtScaleID.DropDownList.ValueMember = "Key";
                // The Columns indexing below depends on this call having built the column set from
                // the data source.
                cbOrderAtScaleID.DropDownList.RetrieveStructure();
                // Same layout as the sensor combo: column 0 is the Key and stays hidden, and
                // column 1 shows the Value.
                cbOrderAtScaleID.DropDownList.Columns[1].Width = 120;
                cbOrderAtScaleID.DropDownList.Columns[0].Visible = false;
                ArrayList deAL = (ArrayList)cbOrderAtScaleID.DropDownList.DataSource;
                // Example: OrderAtScaleId 2 gives "2", and an entry whose key is the integer 2
                // also gives "2" through string.Concat, so that entry matches. The first match
                // wins, and any later duplicate keys are ignored.
                for (int i = 0; i < deAL.Count; i++) {
                    DictionaryEntry de = (DictionaryEntry)deAL[i];
                    // string.Concat turns the key into a string, and a null key becomes an empty
                    // string, so each entry is compared as text. When no scale key matches
                    // OrderAtScaleId, the combo stays unselected.
                    if (this.mp_CheckMixSiloSensors.OrderAtScaleId.ToString() == string.Concat(de.Key)) {
                        cbOrderAtScaleID.Value = ((DictionaryEntry)((ArrayList)cbOrderAtScaleID.DataSource)[i]).Key;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                if (ex is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                    return;
                }
                else if ((ex.InnerException != null) && (ex.InnerException is DataValidatingException))
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                    return;
                }
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

		}
		
        /// <summary>
        /// Fills the sensor level combo with the high, medium and low entries in the user's
        /// language, then selects the stored level.
        /// </summary>
        private void buildSiloSensorCombo() {
            try
            {
                // Clear the list first, because setData can run more than once on the same panel.
                // Without it, each load would append another three sensor entries.
                this.siloSensorAL.Clear();
                // The entries are added high, medium, low, and the drop-down shows them in that
                // order.
                this.siloSensorAL.Add(new DictionaryEntry(SILO_SENSOR.HIGH_SENSOR, coh.getConstText(CLIENT_LANGUAGE.COMBO_SILO_SENSORS_HIGH_SENSOR, coh.getUser().Language)));
                this.siloSensorAL.Add(new DictionaryEntry(SILO_SENSOR.MEDIUM_SENSOR, coh.getConstText(CLIENT_LANGUAGE.COMBO_SILO_SENSORS_MED_SENSOR, coh.getUser().Language)));
                this.siloSensorAL.Add(new DictionaryEntry(SILO_SENSOR.LOW_SENSOR, coh.getConstText(CLIENT_LANGUAGE.COMBO_SILO_SENSORS_LOW_SENSOR, coh.getUser().Language)));
                this.cbCheckSensorAtMP_CheckMixSiloSensors.DropDownList.DataSource = siloSensorAL;
                this.cbCheckSensorAtMP_CheckMixSiloSensors.DropDownList.DisplayMember = "Value";
                // ValueMember is "Value", so the combo's Value holds the translated text, not the
                // SILO_SENSOR key. The loop below matches on the key but assigns the text.
                this.cbCheckSensorAtMP_CheckMixSiloSensors.DropDownList.ValueMember = "Value";
                this.cbCheckSensorAtMP_CheckMixSiloSensors.DropDownList.RetrieveStructure();
                // Column 1 holds the display text and column 0 the hidden key. This layout follows
                // from RetrieveStructure on DictionaryEntry items.
                this.cbCheckSensorAtMP_CheckMixSiloSensors.DropDownList.Columns[1].Width = this.cbCheckSensorAtMP_CheckMixSiloSensors.Width;
                this.cbCheckSensorAtMP_CheckMixSiloSensors.DropDownList.Columns[0].Visible = false;
                ArrayList deAL = (ArrayList)cbCheckSensorAtMP_CheckMixSiloSensors.DropDownList.DataSource;
                for (int i = 0; i < deAL.Count; i++)
                {
                    DictionaryEntry de = (DictionaryEntry)deAL[i];
                    // Keys are compared as strings. If CheckSensorAt matches none of the three
                    // entries, the combo is left without a selection and no error is raised.
                    if (this.mp_CheckMixSiloSensors.CheckSensorAt.ToString() == de.Key.ToString())
                    {
                        // Example: a stored CheckSensorAt that gives the same text as
                        // SILO_SENSOR.MEDIUM_SENSOR matches at i = 1. The combo value then becomes
                        // the medium entry's translated text.
                        this.cbCheckSensorAtMP_CheckMixSiloSensors.Value = ((DictionaryEntry)((ArrayList)cbCheckSensorAtMP_CheckMixSiloSensors.DataSource)[i]).Value;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                if (ex is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                    return;
                }
                else if ((ex.InnerException != null) && (ex.InnerException is DataValidatingException))
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                    return;
                }
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
		}

		/// <summary>
		/// These handlers carry the OrderAtScaleID name, but they are wired to all six text boxes.
		/// The sender tells them apart, so one change here affects every text field.
		/// </summary>
		private void txtOrderAtScaleIDMP_CheckMixSiloSensors_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
			// Every text box routes its KeyPress here. Any change to the filtering in
			// txtAllowedKeyPress therefore applies to all six boxes.
			this.txtAllowedKeyPress(sender, e);
		}

		private void txtOrderAtScaleIDMP_CheckMixSiloSensors_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e) {
			// Validation on Enter runs only after an edit since the last validation. Pressing
			// Enter again without typing does nothing.
			if (this.globalTextChanged) {
				// The KeyEventArgs is passed and the CancelEventArgs is null. The Validating
				// handler passes them the other way round, so validateTextbox can tell which path
				// called it.
				if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return) {
                    // Both casts require this panel to sit exactly four levels below a
                    // ProgramProcessesCC and the sender to be an AdvTextBox. Any other nesting
                    // throws InvalidCastException or NullReferenceException, which the logging
                    // branch reports.
                    try
                    {
                        ((ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateTextbox(((AdvTextBox)sender).Text, sender, e, null);
                    }
                    catch (Exception ex)
                    {
                        if (ex is DataValidatingException)
                        {
                            GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                            return;
                        }
                        else if ((ex.InnerException != null) && (ex.InnerException is DataValidatingException))
                        {
                            GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                            return;
                        }
                        else
                        {
                            GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                            MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    finally
                    {
                        // The flag is cleared even when validation throws. A rejected value is not
                        // checked again until the operator types again.
                        this.globalTextChanged = false;
                    }
				}
			}
		}

		/// <summary>
		/// One flag is shared by all six boxes. After an edit in one box, pressing Enter in another
		/// box still validates that second box's text.
		/// </summary>
		private void txtOrderAtScaleIDMP_CheckMixSiloSensors_TextChanged(object sender, System.EventArgs e) {
			this.globalTextChanged = true;
		}

		/// <summary>
		/// Passing the CancelEventArgs gives validateTextbox the means to set Cancel and hold focus
		/// in the box whose text it rejects.
		/// </summary>
		private void txtOrderAtScaleIDMP_CheckMixSiloSensors_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
			if (globalTextChanged) {
                try
                {
                    ((ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateTextbox(((AdvTextBox)sender).Text, sender, null, e);
                }
                catch (Exception ex)
                {
                    if (ex is DataValidatingException)
                    {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                        return;
                    }
                    else if ((ex.InnerException != null) && (ex.InnerException is DataValidatingException))
                    {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                        return;
                    }
                    else
                    {
                        GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                        MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                finally
                {
                    // Resetting here keeps a later focus change from validating the same text a
                    // second time after an Enter validation.
                    this.globalTextChanged = false;
                }
			}
		}

		private void cbCheckSensorAtMP_CheckMixSiloSensors_TextChanged(object sender, System.EventArgs e) {
            // The combos do not use globalTextChanged. Each change outside a load or a running
            // validation is validated at once, on TextChanged.
            if (!this.isEditing)
            {
                try
                {
                    // isEditing is set before calling validateCombo. If validateCombo changes the
                    // combo text, the nested TextChanged sees the flag and returns without
                    // recursing.
                    this.isEditing = true;
                    ((ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateCombo(sender, e);
                }
                catch (Exception ex)
                {
                    if (ex is DataValidatingException)
                    {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                        return;
                    }
                    else if ((ex.InnerException != null) && (ex.InnerException is DataValidatingException))
                    {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                        return;
                    }
                    else
                    {
                        GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                        MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                finally
                {
                    // The flag is released in finally, so the return statements in the catch
                    // branches still reopen the combo for the next operator change.
                    this.isEditing = false;
                }
            }
		}
		/// <summary>
		/// Works like the sensor combo handler: validateCombo receives this combo as sender
		/// together with the plain EventArgs.
		/// </summary>
		private void cbOrderAtScaleID_TextChanged(object sender, System.EventArgs e) {
            if (!this.isEditing)
            {
                try
                {
                    // Same reentrancy guard as the sensor combo. Both combos share the isEditing
                    // flag, so one combo validating also mutes the other.
                    this.isEditing = true;
                    ((ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateCombo(sender, e);
                }
                catch (Exception ex)
                {
                    if (ex is DataValidatingException)
                    {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                        return;
                    }
                    else if ((ex.InnerException != null) && (ex.InnerException is DataValidatingException))
                    {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                        return;
                    }
                    else
                    {
                        GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                        MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                finally
                {
                    this.isEditing = false;
                }
            }
		}
		#endregion

	}
}
