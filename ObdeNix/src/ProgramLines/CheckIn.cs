/*
 * A WinForms user control that edits a check-in program line through a scale combo, a digital
 * agitator speed combo, a go-to step combo and text boxes for analog agitator speed, logical id
 * and logical state. setData stores the entity, fills every control from it and looks up the
 * owning program process to list its steps. isEditing mutes the combo TextChanged handlers while
 * values are set in code. globalTextChanged marks a text box as edited, so that pressing Enter or
 * leaving it passes the text to validateTextbox on the ProgramProcessesCC four parents up. Every
 * method catches its own exceptions and shows a translated validation message, or logs and
 * displays any other error.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.Data;
using Lanrarex.Ixvario.UI.Util;

namespace Lanrarex.Ixvario.UI.ProgramLines
{
	public class CheckIn : SuperProgramLine
	{
		private System.Windows.Forms.Panel	pnlProgramLineCC;
		private System.Windows.Forms.Label lblA;
        private Label lbl4;
        private Label lbl3;
        private Label lbl2;
        private Label lbl1;
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbDigitalAgitatorSpeed;
        private AdvTextBox txtAnalogAgitatorSpeed;
        private Label lblDigitalAgitatorSpeed;
        private Label lblAnalogAgitatorSpeed;
        private Label lblLogicalId;
        private Label lblLogicalState;
        private AdvTextBox txtLogicalIdWaitForIn;
        private AdvTextBox txtLogicalStateWaitForIn;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Entity bound by setData; setFields and the three combo builders all read it, so it must
		/// be assigned before any of them runs.
		/// </summary>
		private Lanrarex.Ixvario.PDBServer.BusinessEntities.CheckIn checkIn;
        /// <summary>
        /// Backing list for the go-to step combo, holding DictionaryEntry(step number text, type
        /// text); buildProgramLineCombo clears and refills this same instance each time it runs.
        /// </summary>
        private System.Collections.ArrayList programLineAL = new ArrayList();
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbScaleNo;
        private Label lblScaleNo;
        private Label lbl5;
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbGoToStepNumber;
        private Label lblGoToStepNumber;
        private Label lbl6;

		public CheckIn()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Consists of several methods that initialize the components required to run the CheckIn program line.
		/// </summary>
		/// <param name="programLine">Containes a reference to the PDBServer's CheckIn programLine object corresponding to the CheckIn program line object on the client side.</param>
		public void setData(Lanrarex.Ixvario.PDBServer.BusinessEntities.CheckIn programLine) 
		{
			try
			{
				// Set first so that TextChanged events raised by the combos while they are filled
				// below do not reach the validation handlers.
				isEditing = true;
				checkIn = programLine;

				setSuperScaleNo();

				buildScaleCombo();
				setSuperAgitatorSpeed();

				lblA.Text = coh.getConstText(CLIENT_LANGUAGE.Check_in, coh.getUser().Language);

                setFields();
				buildAgitatorSpeedCombo();
				// The program process is fetched by its foreign key only to list its steps; if the
				// call fails, the error is shown and the go-to combo is left unbuilt.
				Lanrarex.Ixvario.PDBServer.BusinessEntities.Result rs1 = coh.getProgramProcess(checkIn.FK_ProgramProcess_Number);
				if(rs1.Succeed)
				{
					Lanrarex.Ixvario.PDBServer.BusinessEntities.ProgramProcess pp = (Lanrarex.Ixvario.PDBServer.BusinessEntities.ProgramProcess)rs1.EntityObject;
					// false makes the builder select the entity's stored GotoStepNumber instead of
					// forcing 0.
					buildProgramLineCombo(pp, false);
				}
				else
				{
					System.Windows.Forms.MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(rs1), "", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
				}

				setPlantTypeTextToLabel(lblAnalogAgitatorSpeed);
				setPlantTypeTextToLabel(lblDigitalAgitatorSpeed);
			}
			catch(Exception ex)
			{
				// A DataValidatingException, whether thrown directly or wrapped as the inner
				// exception, gets the translated message; any other exception is logged with its
				// stack trace and its raw message is shown.
				if(ex != null && ex is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				}
				else if(ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					System.Windows.Forms.MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
				}
			}
			finally
			{
				// Both flags are reset even after an error; clearing globalTextChanged matters
				// because setFields assigning text raised TextChanged, which would otherwise
				// trigger validation the first time focus leaves a box the user never touched.
				isEditing = false;
				globalTextChanged = false;
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing)
		{
			if(disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
            Janus.Windows.GridEX.GridEXLayout cbDigitalAgitatorSpeed_DesignTimeLayout_Reference_0 = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout cbScaleNo_DesignTimeLayout_Reference_0 = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout cbGoToStepNumber_DesignTimeLayout_Reference_0 = new Janus.Windows.GridEX.GridEXLayout();
            this.pnlProgramLineCC = new System.Windows.Forms.Panel();
            this.lblA = new System.Windows.Forms.Label();
            this.txtLogicalStateWaitForIn = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.txtLogicalIdWaitForIn = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.lblLogicalState = new System.Windows.Forms.Label();
            this.lblLogicalId = new System.Windows.Forms.Label();
            this.lblAnalogAgitatorSpeed = new System.Windows.Forms.Label();
            this.cbDigitalAgitatorSpeed = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.lblDigitalAgitatorSpeed = new System.Windows.Forms.Label();
            this.lbl4 = new System.Windows.Forms.Label();
            this.txtAnalogAgitatorSpeed = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.lbl3 = new System.Windows.Forms.Label();
            this.lbl2 = new System.Windows.Forms.Label();
            this.lbl1 = new System.Windows.Forms.Label();
            this.cbScaleNo = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.lblScaleNo = new System.Windows.Forms.Label();
            this.lbl5 = new System.Windows.Forms.Label();
            this.cbGoToStepNumber = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.lblGoToStepNumber = new System.Windows.Forms.Label();
            this.lbl6 = new System.Windows.Forms.Label();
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
            this.pnlProgramLineCC.TabIndex = 89;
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
            this.lblA.Text = "Check in";
            this.lblA.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // txtLogicalStateWaitForIn
            // 
            this.txtLogicalStateWaitForIn.Location = new System.Drawing.Point(240, 128);
            this.txtLogicalStateWaitForIn.MaxLength = 5;
            this.txtLogicalStateWaitForIn.Name = "txtLogicalStateWaitForIn";
            this.txtLogicalStateWaitForIn.Size = new System.Drawing.Size(120, 20);
            this.txtLogicalStateWaitForIn.TabIndex = 4;
            this.txtLogicalStateWaitForIn.Tag = "label2";
            this.txtLogicalStateWaitForIn.Text = "";
            this.txtLogicalStateWaitForIn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtLogicalStateWaitForIn.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAnalogAgitatorSpeed_KeyPress);
            this.txtLogicalStateWaitForIn.Validating += new System.ComponentModel.CancelEventHandler(this.txtAnalogAgitatorSpeed_Validating);
            this.txtLogicalStateWaitForIn.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtAnalogAgitatorSpeed_KeyUp);
            this.txtLogicalStateWaitForIn.TextChanged += new System.EventHandler(this.txtAnalogAgitatorSpeed_TextChanged);
            // 
            // txtLogicalIdWaitForIn
            // 
            this.txtLogicalIdWaitForIn.Location = new System.Drawing.Point(240, 104);
            this.txtLogicalIdWaitForIn.MaxLength = 5;
            this.txtLogicalIdWaitForIn.Name = "txtLogicalIdWaitForIn";
            this.txtLogicalIdWaitForIn.Size = new System.Drawing.Size(120, 20);
            this.txtLogicalIdWaitForIn.TabIndex = 3;
            this.txtLogicalIdWaitForIn.Tag = "label1";
            this.txtLogicalIdWaitForIn.Text = "";
            this.txtLogicalIdWaitForIn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtLogicalIdWaitForIn.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
            this.txtLogicalIdWaitForIn.Validating += new System.ComponentModel.CancelEventHandler(this.txtAnalogAgitatorSpeed_Validating);
            this.txtLogicalIdWaitForIn.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtAnalogAgitatorSpeed_KeyUp);
            this.txtLogicalIdWaitForIn.TextChanged += new System.EventHandler(this.txtAnalogAgitatorSpeed_TextChanged);
            // 
            // lblLogicalState
            // 
            this.lblLogicalState.AutoSize = true;
            this.lblLogicalState.Location = new System.Drawing.Point(32, 128);
            this.lblLogicalState.Name = "lblLogicalState";
            this.lblLogicalState.Size = new System.Drawing.Size(68, 16);
            this.lblLogicalState.TabIndex = 117;
            this.lblLogicalState.Text = "Logical state";
            // 
            // lblLogicalId
            // 
            this.lblLogicalId.AutoSize = true;
            this.lblLogicalId.Location = new System.Drawing.Point(32, 104);
            this.lblLogicalId.Name = "lblLogicalId";
            this.lblLogicalId.Size = new System.Drawing.Size(52, 16);
            this.lblLogicalId.TabIndex = 116;
            this.lblLogicalId.Text = "Logical id";
            // 
            // lblAnalogAgitatorSpeed
            // 
            this.lblAnalogAgitatorSpeed.AutoSize = true;
            this.lblAnalogAgitatorSpeed.Location = new System.Drawing.Point(32, 80);
            this.lblAnalogAgitatorSpeed.Name = "lblAnalogAgitatorSpeed";
            this.lblAnalogAgitatorSpeed.Size = new System.Drawing.Size(114, 16);
            this.lblAnalogAgitatorSpeed.TabIndex = 115;
            this.lblAnalogAgitatorSpeed.Text = "Analog agitator speed";
            // 
            // cbDigitalAgitatorSpeed
            // 
            this.cbDigitalAgitatorSpeed.BackColor = System.Drawing.SystemColors.Window;
            this.cbDigitalAgitatorSpeed.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            this.cbDigitalAgitatorSpeed.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            cbDigitalAgitatorSpeed_DesignTimeLayout_Reference_0.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage" +
                " /><AllowEdit>False</AllowEdit><ColumnHeaders>False</ColumnHeaders><ExpandableGr" +
                "oups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSel" +
                "ection>Highlight</HideSelection></GridEXLayoutData>";
            this.cbDigitalAgitatorSpeed.DesignTimeLayout = cbDigitalAgitatorSpeed_DesignTimeLayout_Reference_0;
            this.cbDigitalAgitatorSpeed.DisplayMember = "";
            this.cbDigitalAgitatorSpeed.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cbDigitalAgitatorSpeed.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Top;
            this.cbDigitalAgitatorSpeed.Location = new System.Drawing.Point(240, 56);
            this.cbDigitalAgitatorSpeed.Name = "cbDigitalAgitatorSpeed";
            this.cbDigitalAgitatorSpeed.Size = new System.Drawing.Size(120, 20);
            this.cbDigitalAgitatorSpeed.TabIndex = 1;
            this.cbDigitalAgitatorSpeed.Tag = "lblActivationMethod";
            this.cbDigitalAgitatorSpeed.ValueMember = "";
            this.cbDigitalAgitatorSpeed.TextChanged += new System.EventHandler(this.cbDigitalAgitatorSpeed_TextChanged);
            // 
            // lblDigitalAgitatorSpeed
            // 
            this.lblDigitalAgitatorSpeed.AutoSize = true;
            this.lblDigitalAgitatorSpeed.Location = new System.Drawing.Point(32, 56);
            this.lblDigitalAgitatorSpeed.Name = "lblDigitalAgitatorSpeed";
            this.lblDigitalAgitatorSpeed.Size = new System.Drawing.Size(111, 16);
            this.lblDigitalAgitatorSpeed.TabIndex = 114;
            this.lblDigitalAgitatorSpeed.Tag = "";
            this.lblDigitalAgitatorSpeed.Text = "Digital agitator speed";
            // 
            // lbl4
            // 
            this.lbl4.AutoSize = true;
            this.lbl4.Location = new System.Drawing.Point(8, 104);
            this.lbl4.Name = "lbl4";
            this.lbl4.Size = new System.Drawing.Size(10, 16);
            this.lbl4.TabIndex = 113;
            this.lbl4.Text = "4";
            // 
            // txtAnalogAgitatorSpeed
            // 
            this.txtAnalogAgitatorSpeed.Location = new System.Drawing.Point(240, 80);
            this.txtAnalogAgitatorSpeed.MaxLength = 3;
            this.txtAnalogAgitatorSpeed.Name = "txtAnalogAgitatorSpeed";
            this.txtAnalogAgitatorSpeed.Size = new System.Drawing.Size(120, 20);
            this.txtAnalogAgitatorSpeed.TabIndex = 2;
            this.txtAnalogAgitatorSpeed.Tag = "lblActivationTimeInSec";
            this.txtAnalogAgitatorSpeed.Text = "";
            this.txtAnalogAgitatorSpeed.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAnalogAgitatorSpeed.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAnalogAgitatorSpeed_KeyPress);
            this.txtAnalogAgitatorSpeed.Validating += new System.ComponentModel.CancelEventHandler(this.txtAnalogAgitatorSpeed_Validating);
            this.txtAnalogAgitatorSpeed.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtAnalogAgitatorSpeed_KeyUp);
            this.txtAnalogAgitatorSpeed.TextChanged += new System.EventHandler(this.txtAnalogAgitatorSpeed_TextChanged);
            // 
            // lbl3
            // 
            this.lbl3.AutoSize = true;
            this.lbl3.Location = new System.Drawing.Point(8, 80);
            this.lbl3.Name = "lbl3";
            this.lbl3.Size = new System.Drawing.Size(10, 16);
            this.lbl3.TabIndex = 112;
            this.lbl3.Text = "3";
            // 
            // lbl2
            // 
            this.lbl2.AutoSize = true;
            this.lbl2.Location = new System.Drawing.Point(8, 56);
            this.lbl2.Name = "lbl2";
            this.lbl2.Size = new System.Drawing.Size(10, 16);
            this.lbl2.TabIndex = 111;
            this.lbl2.Text = "2";
            // 
            // lbl1
            // 
            this.lbl1.AutoSize = true;
            this.lbl1.Location = new System.Drawing.Point(8, 32);
            this.lbl1.Name = "lbl1";
            this.lbl1.Size = new System.Drawing.Size(10, 16);
            this.lbl1.TabIndex = 110;
            this.lbl1.Text = "1";
            // 
            // cbScaleNo
            // 
            this.cbScaleNo.BackColor = System.Drawing.SystemColors.Window;
            this.cbScaleNo.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            this.cbScaleNo.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            cbScaleNo_DesignTimeLayout_Reference_0.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage" +
                " /><Font>Microsoft Sans Serif, 8.25pt</Font><AllowEdit>False</AllowEdit><ColumnH" +
                "eaders>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByBo" +
                "xVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></GridE" +
                "XLayoutData>";
            this.cbScaleNo.DesignTimeLayout = cbScaleNo_DesignTimeLayout_Reference_0;
            this.cbScaleNo.DisplayMember = "";
            this.cbScaleNo.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cbScaleNo.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Top;
            this.cbScaleNo.Location = new System.Drawing.Point(240, 32);
            this.cbScaleNo.Name = "cbScaleNo";
            this.cbScaleNo.Size = new System.Drawing.Size(120, 20);
            this.cbScaleNo.TabIndex = 0;
            this.cbScaleNo.Tag = "lblScaleNo";
            this.cbScaleNo.ValueMember = "";
            this.cbScaleNo.TextChanged += new System.EventHandler(this.cbScaleNo_TextChanged);
            // 
            // lblScaleNo
            // 
            this.lblScaleNo.AutoSize = true;
            this.lblScaleNo.Location = new System.Drawing.Point(32, 32);
            this.lblScaleNo.Name = "lblScaleNo";
            this.lblScaleNo.Size = new System.Drawing.Size(53, 16);
            this.lblScaleNo.TabIndex = 119;
            this.lblScaleNo.Text = "Scale No.";
            // 
            // lbl5
            // 
            this.lbl5.AutoSize = true;
            this.lbl5.Location = new System.Drawing.Point(8, 128);
            this.lbl5.Name = "lbl5";
            this.lbl5.Size = new System.Drawing.Size(10, 16);
            this.lbl5.TabIndex = 120;
            this.lbl5.Text = "5";
            // 
            // cbGoToStepNumber
            // 
            this.cbGoToStepNumber.BackColor = System.Drawing.SystemColors.Window;
            this.cbGoToStepNumber.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            this.cbGoToStepNumber.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            cbGoToStepNumber_DesignTimeLayout_Reference_0.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage" +
                " /><Font>Microsoft Sans Serif, 8.25pt</Font><AllowEdit>False</AllowEdit><ColumnH" +
                "eaders>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByBo" +
                "xVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></GridE" +
                "XLayoutData>";
            this.cbGoToStepNumber.DesignTimeLayout = cbGoToStepNumber_DesignTimeLayout_Reference_0;
            this.cbGoToStepNumber.DisplayMember = "";
            this.cbGoToStepNumber.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cbGoToStepNumber.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Top;
            this.cbGoToStepNumber.Location = new System.Drawing.Point(240, 152);
            this.cbGoToStepNumber.Name = "cbGoToStepNumber";
            this.cbGoToStepNumber.Size = new System.Drawing.Size(120, 20);
            this.cbGoToStepNumber.TabIndex = 121;
            this.cbGoToStepNumber.Tag = "lblGoToStepNumber";
            this.cbGoToStepNumber.ValueMember = "";
            this.cbGoToStepNumber.TextChanged += new System.EventHandler(this.cbGoToStepNumber_TextChanged);
            // 
            // lblGoToStepNumber
            // 
            this.lblGoToStepNumber.AutoSize = true;
            this.lblGoToStepNumber.Location = new System.Drawing.Point(32, 152);
            this.lblGoToStepNumber.Name = "lblGoToStepNumber";
            this.lblGoToStepNumber.Size = new System.Drawing.Size(75, 16);
            this.lblGoToStepNumber.TabIndex = 122;
            this.lblGoToStepNumber.Text = "Go to step no.";
            // 
            // lbl6
            // 
            this.lbl6.AutoSize = true;
            this.lbl6.Location = new System.Drawing.Point(8, 152);
            this.lbl6.Name = "lbl6";
            this.lbl6.Size = new System.Drawing.Size(10, 16);
            this.lbl6.TabIndex = 123;
            this.lbl6.Text = "6";
            // 
            // CheckIn
            // 
            this.Controls.Add(this.lbl6);
            this.Controls.Add(this.cbGoToStepNumber);
            this.Controls.Add(this.lblGoToStepNumber);
            this.Controls.Add(this.lbl5);
            this.Controls.Add(this.cbScaleNo);
            this.Controls.Add(this.lblScaleNo);
            this.Controls.Add(this.txtLogicalStateWaitForIn);
            this.Controls.Add(this.txtLogicalIdWaitForIn);
            this.Controls.Add(this.lblLogicalState);
            this.Controls.Add(this.lblLogicalId);
            this.Controls.Add(this.lblAnalogAgitatorSpeed);
            this.Controls.Add(this.cbDigitalAgitatorSpeed);
            this.Controls.Add(this.lblDigitalAgitatorSpeed);
            this.Controls.Add(this.lbl4);
            this.Controls.Add(this.txtAnalogAgitatorSpeed);
            this.Controls.Add(this.lbl3);
            this.Controls.Add(this.lbl2);
            this.Controls.Add(this.lbl1);
            this.Controls.Add(this.pnlProgramLineCC);
            this.Name = "CheckIn";
            this.Size = new System.Drawing.Size(376, 712);
            this.pnlProgramLineCC.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Marking the event handled stops any character not in allowedKeyPress from reaching the
		/// box; txtLogicalIdWaitForIn is wired here directly, the other two boxes through
		/// txtAnalogAgitatorSpeed_KeyPress.
		/// </summary>
		private void txtAllowedKeyPress(object sender, KeyPressEventArgs e)
		{
			if(!allowedKeyPress.Contains(e.KeyChar))
				e.Handled = true;
		}

		/// <summary>
		/// Copies the three numeric properties into the text boxes as text; each assignment fires
		/// TextChanged and sets globalTextChanged, which setData's finally block clears afterward.
		/// </summary>
		private void setFields()
		{
			try
			{
                txtAnalogAgitatorSpeed.Text = checkIn.AnalogAgitatorSpeed.ToString();
                txtLogicalIdWaitForIn.Text = checkIn.LogicalId.ToString();
                txtLogicalStateWaitForIn.Text = checkIn.LogicalState.ToString();
			}
			catch(Exception ex)
			{
				if(ex != null && ex is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				}
				else if(ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					System.Windows.Forms.MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Build the scale combo for selecting the specific scale for this program line.
		/// </summary>
		private void buildScaleCombo()
		{
			try
			{
				cbScaleNo.DropDownList.DataSource = scaleNoList;
				cbScaleNo.DropDownList.DisplayMember = "Value";
				cbScaleNo.DropDownList.ValueMember = "Key";

				// On a Feed plant with no scales, the scale combo and both agitator speed controls
				// are disabled and nothing is selected; otherwise all three are enabled and the
				// stored scale is looked up.
				if(coh.Plant_type == PLANT_TYPE.Feed && scaleNoList.Count == 0) 
				{
					cbScaleNo.Enabled = false;
					txtAnalogAgitatorSpeed.Enabled = false;
					cbDigitalAgitatorSpeed.Enabled = false;
				}
				else
				{
					cbScaleNo.Enabled = true;
					txtAnalogAgitatorSpeed.Enabled = true;
					cbDigitalAgitatorSpeed.Enabled = true;
					// RetrieveStructure builds the grid columns from the bound DictionaryEntry
					// items; the code expects at least two, hiding the first and widening the
					// second to the combo's width.
					cbScaleNo.DropDownList.RetrieveStructure();
					cbScaleNo.DropDownList.Columns[1].Width = cbScaleNo.Width;
					cbScaleNo.DropDownList.Columns[0].Visible = false;
					ArrayList al = (ArrayList)cbScaleNo.DropDownList.DataSource;
					// Linear search comparing ScaleId as text with each key; string.Concat turns a
					// null key into an empty string. For example, a ScaleId of 2 matches a key of
					// 2 or "2". Only the first match is selected, and if no key matches, the combo
					// keeps no value.
					for(int i = 0; i < al.Count; i++)
					{
						DictionaryEntry de = (DictionaryEntry)al[i];
						if(checkIn.ScaleId.ToString() == string.Concat(de.Key))
						{
							cbScaleNo.Value = ((DictionaryEntry)((ArrayList)cbScaleNo.DataSource)[i]).Key;
							break;
						}
					}
				}
			}
			catch(Exception ex)
			{
				if(ex != null && ex is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				}
				else if(ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					System.Windows.Forms.MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Build the agitator speed combo in order to select the correct speed.
		/// </summary>
		private void buildAgitatorSpeedCombo()
		{
			try
			{
                cbDigitalAgitatorSpeed.DropDownList.DataSource = agitatorSpeedList;
                cbDigitalAgitatorSpeed.DropDownList.DisplayMember = "Value";
                // ValueMember is "Value", so the match below compares the entity's speed with each
                // entry's Key, but the combo's Value is set to that entry's Value, which is also
                // its displayed text.
                cbDigitalAgitatorSpeed.DropDownList.ValueMember = "Value";
                cbDigitalAgitatorSpeed.DropDownList.RetrieveStructure();
                cbDigitalAgitatorSpeed.DropDownList.Columns[1].Width = cbDigitalAgitatorSpeed.Width;
                cbDigitalAgitatorSpeed.DropDownList.Columns[0].Visible = false;
                ArrayList al = (ArrayList)cbDigitalAgitatorSpeed.DropDownList.DataSource;
                for (int i = 0; i < al.Count; i++)
                {
                    DictionaryEntry de = (DictionaryEntry)al[i];
                    if (checkIn.DigitalAgitatorSpeed.ToString() == de.Key.ToString())
                    {
                        cbDigitalAgitatorSpeed.Value = ((DictionaryEntry)((ArrayList)cbDigitalAgitatorSpeed.DataSource)[i]).Value;
                        break;
                    }
                }
			}
			catch(Exception ex)
			{
				if(ex != null && ex is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				}
				else if(ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					System.Windows.Forms.MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Build combo for selecting go to step number
		/// </summary>
		/// <param name="programProcess">programProcess</param>
		/// <param name="setToZero">setToZero</param>
		private void buildProgramLineCombo(Lanrarex.Ixvario.PDBServer.BusinessEntities.ProgramProcess programProcess, bool setToZero)
		{
			try
			{
				// The list is emptied and bound once before refilling; the Columns.Count check
				// guards against an empty source producing fewer than two columns.
				programLineAL.Clear();
				cbGoToStepNumber.DropDownList.DataSource = programLineAL;
				cbGoToStepNumber.DropDownList.DisplayMember = "Key";
				cbGoToStepNumber.DropDownList.ValueMember = "Key";
				cbGoToStepNumber.DropDownList.RetrieveStructure();
				if (cbGoToStepNumber.DropDownList.Columns.Count > 1)
				{
					cbGoToStepNumber.DropDownList.Columns[1].AutoSize();
					cbGoToStepNumber.DropDownList.Columns[0].AutoSize();
				}

				// Copying the hashtable into a SortedList orders the entries by key before they
				// are listed; the source is locked on its SyncRoot while it is enumerated.
				SortedList sl = new SortedList();
				lock (programProcess.ProgramLineHT.SyncRoot)
				{
					foreach (DictionaryEntry de in programProcess.ProgramLineHT)
					{
						sl.Add(de.Key, de.Value);
					}
				}

				lock (sl.SyncRoot)
				{
					// Each line's Type is matched as text against programLineTypesForGridCell, and
					// the entry stores the step number with that type's text; a line whose type
					// has no match is left out of the combo.
					foreach (DictionaryEntry de in sl)
					{
						Lanrarex.Ixvario.PDBServer.BusinessEntities.ProgramLine pl = (Lanrarex.Ixvario.PDBServer.BusinessEntities.ProgramLine)de.Value;
						lock (GUI_Message.Instance.programLineTypesForGridCell.SyncRoot)
						{
							foreach (DictionaryEntry de1 in GUI_Message.Instance.programLineTypesForGridCell)
							{
								if (de1.Key.ToString() == pl.Type.ToString())
								{
									programLineAL.Add(new DictionaryEntry(pl.StepNumber.ToString(), de1.Value.ToString()));
									break;
								}
							}
						}
					}
					// A key "0" with empty text is put at the top, so steps 1, 2 and 3 produce the
					// list "0", "1", "2", "3".
					programLineAL.Insert(0, new DictionaryEntry("0", ""));
				}

				// show no go to steps for program process 0
				if (programProcess.ProgramProcessNumber == 0)
				{
					// Process number 0 lists no steps at all; the list is emptied and the value is
					// set to "0".
					programLineAL.Clear();
					cbGoToStepNumber.Value = "0";
				}
				// Binding again after filling makes the combo pick up the new rows, and
				// RetrieveStructure rebuilds columns that the earlier binding to an empty list may
				// not have produced.
				cbGoToStepNumber.DropDownList.DataSource = programLineAL;
				cbGoToStepNumber.DropDownList.DisplayMember = "Key";
				cbGoToStepNumber.DropDownList.ValueMember = "Key";
				cbGoToStepNumber.DropDownList.RetrieveStructure();
				if (cbGoToStepNumber.DropDownList.Columns.Count > 1)
				{
					cbGoToStepNumber.DropDownList.Columns[1].AutoSize();
					cbGoToStepNumber.DropDownList.Columns[0].AutoSize();
				}

				ArrayList al = (ArrayList)cbGoToStepNumber.DropDownList.DataSource;
				// With setToZero false, the entry whose key text equals GotoStepNumber is
				// selected, and if none matches, no value is set; with setToZero true, the value
				// is set to 0 directly.
				if (!setToZero)
				{
					for (int i = 0; i < al.Count; i++)
					{
						DictionaryEntry de = (DictionaryEntry)al[i];
						if (checkIn.GotoStepNumber.ToString() == de.Key.ToString())
						{
							cbGoToStepNumber.Value = ((DictionaryEntry)((ArrayList)cbGoToStepNumber.DataSource)[i]).Key;
							break;
						}
					}
				}
				else
				{
					cbGoToStepNumber.Value = 0;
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
					System.Windows.Forms.MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Scale changes go to the inherited setScaleNo with isEditing held, so TextChanged events
		/// raised during that call do not re-enter this handler.
		/// </summary>
		private void cbScaleNo_TextChanged(object sender, EventArgs e)
		{
			if(!isEditing)
			{
				try
				{
					isEditing = true;
					setScaleNo(sender, e);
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
                        System.Windows.Forms.MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    }
				}
				finally
				{
					isEditing = false;
				}
			}
		}

		/// <summary>
		/// Reaches ProgramProcessesCC by walking exactly four parents; a different container
		/// nesting makes the cast or a null Parent throw, and the catch below shows that error.
		/// </summary>
		private void cbDigitalAgitatorSpeed_TextChanged(object sender, EventArgs e)
		{
			if(!isEditing)
			{
				try
				{
					isEditing = true;
					((ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateCombo(sender, e);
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
                        System.Windows.Forms.MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    }
				}
				finally
				{
					isEditing = false;
				}
			}
		}

		/// <summary>
		/// Analog agitator speed and logical state share the same key filter as logical id.
		/// </summary>
		private void txtAnalogAgitatorSpeed_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			txtAllowedKeyPress(sender, e);
		}

		/// <summary>
		/// Validation on a key press happens only for Enter, and only when one of the text boxes
		/// has changed since the last validation; KeyUp passes its KeyEventArgs and no
		/// CancelEventArgs.
		/// </summary>
		private void txtAnalogAgitatorSpeed_KeyUp(object sender, KeyEventArgs e)
		{
			if(globalTextChanged)
			{
				if(e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
				{
					try
					{
						((ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateTextbox(((AdvTextBox)sender).Text, sender, e, null);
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
                            System.Windows.Forms.MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        }
					}
					finally
					{
						// Cleared even after a failed validation, so leaving the box next does not
						// validate the same text a second time unless it changes again.
						globalTextChanged = false;
					}
				}
			}
		}

		/// <summary>
		/// The single flag is shared by all three text boxes, so an edit in one box also lets a
		/// later Enter or focus leave in another trigger validation.
		/// </summary>
		private void txtAnalogAgitatorSpeed_TextChanged(object sender, EventArgs e)
		{
			globalTextChanged = true;
		}

		/// <summary>
		/// The CancelEventArgs is passed on so validateTextbox can keep focus in the box; the
		/// KeyEventArgs argument is null on this path.
		/// </summary>
		private void txtAnalogAgitatorSpeed_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if(globalTextChanged)
			{
				try
				{
					((ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateTextbox(((AdvTextBox)sender).Text, sender, null, e);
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
                        System.Windows.Forms.MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    }
				}
				finally
				{
					globalTextChanged = false;
				}
			}
		}

		/// <summary>
		/// Go-to step changes are sent to the ancestor's validateCombo, with isEditing guarding
		/// against re-entry while that call runs.
		/// </summary>
		private void cbGoToStepNumber_TextChanged(object sender, EventArgs e)
		{
			if(!isEditing)
			{
				try
				{
					isEditing = true;
					((ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateCombo(sender, e);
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
                        System.Windows.Forms.MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    }
				}
				finally
				{
					isEditing = false;
				}
			}
		}
	}
}
