/*
 * Shows one "change batch on pipe" program line as an edit form and keeps its controls in step
 * with a ChangeBatchOnPipe business entity. setData stores the entity, fills the text boxes and
 * the check box from it, then builds the five drop-downs and selects the entry that matches each
 * stored value. User edits are not written here: text boxes, combos and the check box hand the
 * sender to validation methods on the ProgramProcessesCC found four parents up, or to setScaleNo
 * for the scale combo. Two flags from the base class, isEditing and globalTextChanged, stop
 * programmatic changes from starting validation and make each text edit validate once.
 */
using Janus.Windows.GridEX;
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.Data;
using Lanrarex.Ixvario.UI.Util;

namespace Lanrarex.Ixvario.UI.ProgramLines
{
	public class ChangeBatchOnPipe : SuperProgramLine
	{
		/// <summary>
		/// Designer container; Dispose frees it only when it was created, since it starts as null.
		/// </summary>
		private System.ComponentModel.Container components = null;

		private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbScaleNo;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbDigitalAgitatorSpeed;
		private System.Windows.Forms.Panel pnlProgramLineCC;
		private System.Windows.Forms.Label lblG;
		private System.Windows.Forms.Label lbl4;
		private Lanrarex.Ixvario.UI.Data.AdvTextBox txtAnalogAgitatorSpeed;
		private System.Windows.Forms.Label lblAnalogAgitatorSpeed;
		private System.Windows.Forms.Label lblDigitalAgitatorSpeed;
		private System.Windows.Forms.Label lbl3;
		private System.Windows.Forms.Label lbl2;
		private System.Windows.Forms.Label lblScaleNo;
		private System.Windows.Forms.Label lbl1;
		private System.Windows.Forms.Label lblPipeID;
		private System.Windows.Forms.Label lbl5;
		private System.Windows.Forms.Label lbl6;
		private System.Windows.Forms.Label lbl7;
		private System.Windows.Forms.Label lbl8;
		private System.Windows.Forms.Label lblPumpDirection;
		private System.Windows.Forms.Label lblChangeBatchOn;
		private System.Windows.Forms.Label lblBuffertankId;
		private System.Windows.Forms.Label lblBuffertankRemotePcId;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbPumpDirectionChangeBatchOnPipe;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbChangeBatchOnChangeBatchOnPipe;
		/// <summary>
		/// Entity shown by this form; setData sets it, and setFields, setCheckBoxes and every build
		/// method read it, so none of them may run before setData.
		/// </summary>
		private Lanrarex.Ixvario.PDBServer.BusinessEntities.ChangeBatchOnPipe changeBatchOnPipe;
		private Lanrarex.Ixvario.UI.Data.AdvTextBox txtPipeIDChangeBatchOnPipe;
		private Lanrarex.Ixvario.UI.Data.AdvTextBox txtBuffertankIdChangeBatchOnPipe;
		private Lanrarex.Ixvario.UI.Data.AdvTextBox txtBuffertankRemotePcIdChangeBatchOnPipe;
		private System.Windows.Forms.Label lblRecirculationTime;
		private System.Windows.Forms.Label lbl10;
		private System.Windows.Forms.Label lblCheckMixInPipe;
		private System.Windows.Forms.Label lbl9;
		private Lanrarex.Ixvario.UI.Data.AdvTextBox txtRecirculationTimeChangeBatchOnPipe;
		/// <summary>
		/// Public, unlike the other inputs, so code outside this class can reach the check box
		/// directly.
		/// </summary>
		public System.Windows.Forms.CheckBox chbCheckMixInPipeChangeBatchOnPipe;
		private System.Windows.Forms.Label lblShoveComponentNo;
		private System.Windows.Forms.Label lbl11;
		private Lanrarex.Ixvario.UI.Data.AdvTextBox txtShoveComponentNoChangeBatchOnPipe;
		/// <summary>
		/// Rows for the pump direction combo; buildPumpDirectionCombo clears and refills it on each
		/// call, so calling setData again does not add duplicate rows.
		/// </summary>
		private System.Collections.ArrayList pumpDirectionAL = new ArrayList();
		/// <summary>
		/// Rows for the "change batch on" combo, cleared and refilled the same way as
		/// pumpDirectionAL.
		/// </summary>
		private System.Collections.ArrayList changeBatchOnPipeAL = new ArrayList();
		private System.Collections.ArrayList buffertankDigitalAgitatorSpeedChangeBatchOnPipeAL = new ArrayList();
		private Panel panel1;
		private Label label1;
		private Label lbl12;
		private Label lblMix;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbMixChangeBatchOnPipe;
		private AdvTextBox txtAdditiveShoveComponentNo;
		private Label lblAdditiveShoveComponentNo;
		private Label lbl13;
		private AdvTextBox txtAdditiveShoveComponentAmount;
		private Label lblAdditiveShoveComponentAmount;
		private Label lbl14;
		private AdvTextBox txtAlternativeShoveComponentNoChangeBatchOnPipe;
		private Label lblAlternativeShoveComponentNo;
		private Label label15;

		/// <summary>
		/// Builds only the controls; the form shows no data until setData is called.
		/// </summary>
		public ChangeBatchOnPipe()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Loads an entity into the form: sets the help keyword, the translated heading and the
		/// base-class setup, fills the fields and check box, then builds the combos so that each
		/// can select its stored value.
		/// </summary>
		public void setData(Lanrarex.Ixvario.PDBServer.BusinessEntities.ChangeBatchOnPipe programLine)
		{
			try
			{
				setupHelpProvider();
				// Set before any control is touched, so the combo TextChanged handlers skip
				// validation while the form is being filled.
				isEditing = true;
				changeBatchOnPipe = programLine;
				lblG.Text = coh.getConstText(CLIENT_LANGUAGE.CHANGE_BATCH_ON_PIPE, coh.getUser().Language);
				setSuperAgitatorSpeed();
				setSuperScaleNo();
				setFields();
				setCheckBoxes();
				buildScaleCombo();
				buildAgitatorSpeedCombo();
				buildPumpDirectionCombo();
				buildChangeBatchOnPipe();
				buildMixCombo();
			}
			catch (Exception err)
			{
				// Each catch block in this class follows the same pattern: a
				// DataValidatingException, thrown directly or wrapped as the inner exception, is
				// shown translated; any other error is logged with its stack trace and shown in an
				// error box. Nothing is rethrown, so a failing step does not reach the caller.
				if (err != null && err is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(err);
				}
				else if (err != null && err.InnerException != null && err.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(err);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + err.Message + "\nStackTrace: " + err.StackTrace);
					MessageBox.Show(err.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			finally
			{
				// Runs even on failure, so the handlers work again after loading, and the
				// TextChanged events fired by setFields do not count as a user edit.
				isEditing = false;
				globalTextChanged = false;
			}
		}

		/// <summary>
		/// Shared KeyPress filter for all eight text boxes: a character not in the base class's
		/// allowedKeyPress is marked handled and never reaches the box.
		/// </summary>
		private void txtAllowedKeyPress(object sender, KeyPressEventArgs e)
		{
			if (!allowedKeyPress.Contains(e.KeyChar))
			{
				e.Handled = true;
			}
		}

		#region Component Designer generated code
		/// <summary>
		/// Disposes the designer container on an explicit dispose, then lets the base class free
		/// the child controls and handle.
		/// </summary>
		protected override void Dispose(bool disposing)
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
		#endregion

		/// <summary>
		/// Points the help provider at this form's help topic; setData calls it on every load.
		/// </summary>
		private void setupHelpProvider()
		{
			helpProvider1.SetHelpKeyword(this, "Stier.htm");
		}

		#region Component Designer generated code
	
		/// <summary>
		/// Designer layout. Every text box uses the same four handlers named after
		/// txtAnalogAgitatorSpeed, and every combo except the scale combo uses
		/// cbDigitalAgitatorSpeed_TextChanged, so a change to one of those handlers affects every
		/// field wired to it. The Tag of each input holds the name of its caption label, and each
		/// MaxLength caps the digits that can be typed, for example two for the pipe id and five
		/// for the additive amount.
		/// </summary>
		private void InitializeComponent()
		{
			Janus.Windows.GridEX.GridEXLayout cbScaleNo_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout cbDigitalAgitatorSpeed_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout cbPumpDirectionChangeBatchOnPipe_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout cbChangeBatchOnChangeBatchOnPipe_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout cbMixChangeBatchOnPipe_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			this.cbScaleNo = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.cbDigitalAgitatorSpeed = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.pnlProgramLineCC = new System.Windows.Forms.Panel();
			this.lblG = new System.Windows.Forms.Label();
			this.lblPipeID = new System.Windows.Forms.Label();
			this.lbl4 = new System.Windows.Forms.Label();
			this.txtPipeIDChangeBatchOnPipe = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.txtAnalogAgitatorSpeed = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblAnalogAgitatorSpeed = new System.Windows.Forms.Label();
			this.lblDigitalAgitatorSpeed = new System.Windows.Forms.Label();
			this.lbl3 = new System.Windows.Forms.Label();
			this.lbl2 = new System.Windows.Forms.Label();
			this.lblScaleNo = new System.Windows.Forms.Label();
			this.lbl1 = new System.Windows.Forms.Label();
			this.cbPumpDirectionChangeBatchOnPipe = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.lblPumpDirection = new System.Windows.Forms.Label();
			this.lbl5 = new System.Windows.Forms.Label();
			this.cbChangeBatchOnChangeBatchOnPipe = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.lblChangeBatchOn = new System.Windows.Forms.Label();
			this.lbl6 = new System.Windows.Forms.Label();
			this.lblBuffertankId = new System.Windows.Forms.Label();
			this.lbl7 = new System.Windows.Forms.Label();
			this.txtBuffertankIdChangeBatchOnPipe = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblBuffertankRemotePcId = new System.Windows.Forms.Label();
			this.lbl8 = new System.Windows.Forms.Label();
			this.txtBuffertankRemotePcIdChangeBatchOnPipe = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblRecirculationTime = new System.Windows.Forms.Label();
			this.lbl10 = new System.Windows.Forms.Label();
			this.lblCheckMixInPipe = new System.Windows.Forms.Label();
			this.lbl9 = new System.Windows.Forms.Label();
			this.txtRecirculationTimeChangeBatchOnPipe = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.chbCheckMixInPipeChangeBatchOnPipe = new System.Windows.Forms.CheckBox();
			this.txtShoveComponentNoChangeBatchOnPipe = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblShoveComponentNo = new System.Windows.Forms.Label();
			this.lbl11 = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.lbl12 = new System.Windows.Forms.Label();
			this.lblMix = new System.Windows.Forms.Label();
			this.cbMixChangeBatchOnPipe = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.txtAdditiveShoveComponentNo = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblAdditiveShoveComponentNo = new System.Windows.Forms.Label();
			this.lbl13 = new System.Windows.Forms.Label();
			this.txtAdditiveShoveComponentAmount = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblAdditiveShoveComponentAmount = new System.Windows.Forms.Label();
			this.lbl14 = new System.Windows.Forms.Label();
			this.txtAlternativeShoveComponentNoChangeBatchOnPipe = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblAlternativeShoveComponentNo = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.pnlProgramLineCC.SuspendLayout();
			this.SuspendLayout();
			// 
			// cbScaleNo
			// 
			this.cbScaleNo.BackColor = System.Drawing.SystemColors.Window;
			this.cbScaleNo.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
			this.cbScaleNo.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			cbScaleNo_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage /><Font>Microsoft Sans Serif, 8.25pt</Font><AllowEdit>False</AllowEdit><ColumnHeaders>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></GridEXLayoutData>";
			this.cbScaleNo.DesignTimeLayout = cbScaleNo_DesignTimeLayout;
			this.cbScaleNo.DisplayMember = "";
			this.cbScaleNo.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cbScaleNo.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Near;
			this.cbScaleNo.Location = new System.Drawing.Point(240, 32);
			this.cbScaleNo.Name = "cbScaleNo";
			this.cbScaleNo.Size = new System.Drawing.Size(120, 22);
			this.cbScaleNo.TabIndex = 0;
			this.cbScaleNo.Tag = "lblScaleNo";
			this.cbScaleNo.ValueMember = "";
			this.cbScaleNo.TextChanged += new System.EventHandler(this.cbScaleNo_TextChanged);
			// 
			// cbDigitalAgitatorSpeed
			// 
			this.cbDigitalAgitatorSpeed.BackColor = System.Drawing.SystemColors.Window;
			this.cbDigitalAgitatorSpeed.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
			this.cbDigitalAgitatorSpeed.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			cbDigitalAgitatorSpeed_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage /><Font>Microsoft Sans Serif, 8.25pt</Font><AllowEdit>False</AllowEdit><ColumnHeaders>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></GridEXLayoutData>";
			this.cbDigitalAgitatorSpeed.DesignTimeLayout = cbDigitalAgitatorSpeed_DesignTimeLayout;
			this.cbDigitalAgitatorSpeed.DisplayMember = "";
			this.cbDigitalAgitatorSpeed.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cbDigitalAgitatorSpeed.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Near;
			this.cbDigitalAgitatorSpeed.Location = new System.Drawing.Point(240, 56);
			this.cbDigitalAgitatorSpeed.Name = "cbDigitalAgitatorSpeed";
			this.cbDigitalAgitatorSpeed.Size = new System.Drawing.Size(120, 22);
			this.cbDigitalAgitatorSpeed.TabIndex = 1;
			this.cbDigitalAgitatorSpeed.Tag = "lblDigitalAgitatorSpeed";
			this.cbDigitalAgitatorSpeed.ValueMember = "";
			this.cbDigitalAgitatorSpeed.TextChanged += new System.EventHandler(this.cbDigitalAgitatorSpeed_TextChanged);
			// 
			// pnlProgramLineCC
			// 
			this.pnlProgramLineCC.Controls.Add(this.lblG);
			this.pnlProgramLineCC.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlProgramLineCC.Location = new System.Drawing.Point(0, 0);
			this.pnlProgramLineCC.Name = "pnlProgramLineCC";
			this.pnlProgramLineCC.Size = new System.Drawing.Size(376, 24);
			this.pnlProgramLineCC.TabIndex = 104;
			// 
			// lblG
			// 
			this.lblG.BackColor = System.Drawing.Color.WhiteSmoke;
			this.lblG.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblG.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblG.Location = new System.Drawing.Point(0, 0);
			this.lblG.Name = "lblG";
			this.lblG.Size = new System.Drawing.Size(376, 24);
			this.lblG.TabIndex = 1000;
			this.lblG.Text = "Change batch on pipe";
			this.lblG.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblPipeID
			// 
			this.lblPipeID.AutoSize = true;
			this.lblPipeID.Location = new System.Drawing.Point(32, 104);
			this.lblPipeID.Name = "lblPipeID";
			this.lblPipeID.Size = new System.Drawing.Size(46, 18);
			this.lblPipeID.TabIndex = 111;
			this.lblPipeID.Text = "Pipe Id";
			// 
			// lbl4
			// 
			this.lbl4.AutoSize = true;
			this.lbl4.Location = new System.Drawing.Point(8, 104);
			this.lbl4.Name = "lbl4";
			this.lbl4.Size = new System.Drawing.Size(12, 18);
			this.lbl4.TabIndex = 102;
			this.lbl4.Tag = "";
			this.lbl4.Text = "4";
			// 
			// txtPipeIDChangeBatchOnPipe
			// 
			this.txtPipeIDChangeBatchOnPipe.Location = new System.Drawing.Point(240, 104);
			this.txtPipeIDChangeBatchOnPipe.MaxLength = 2;
			this.txtPipeIDChangeBatchOnPipe.Name = "txtPipeIDChangeBatchOnPipe";
			this.txtPipeIDChangeBatchOnPipe.Size = new System.Drawing.Size(120, 22);
			this.txtPipeIDChangeBatchOnPipe.TabIndex = 3;
			this.txtPipeIDChangeBatchOnPipe.Tag = "lblPipeID";
			this.txtPipeIDChangeBatchOnPipe.Text = "";
			this.txtPipeIDChangeBatchOnPipe.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtPipeIDChangeBatchOnPipe.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
			this.txtPipeIDChangeBatchOnPipe.Validating += new System.ComponentModel.CancelEventHandler(this.txtAnalogAgitatorSpeed_Validating);
			this.txtPipeIDChangeBatchOnPipe.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtAnalogAgitatorSpeed_KeyUp);
			this.txtPipeIDChangeBatchOnPipe.TextChanged += new System.EventHandler(this.txtAnalogAgitatorSpeed_TextChanged);
			// 
			// txtAnalogAgitatorSpeed
			// 
			this.txtAnalogAgitatorSpeed.Location = new System.Drawing.Point(240, 80);
			this.txtAnalogAgitatorSpeed.MaxLength = 3;
			this.txtAnalogAgitatorSpeed.Name = "txtAnalogAgitatorSpeed";
			this.txtAnalogAgitatorSpeed.Size = new System.Drawing.Size(120, 22);
			this.txtAnalogAgitatorSpeed.TabIndex = 2;
			this.txtAnalogAgitatorSpeed.Tag = "lblAnalogAgitatorSpeed";
			this.txtAnalogAgitatorSpeed.Text = "";
			this.txtAnalogAgitatorSpeed.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtAnalogAgitatorSpeed.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
			this.txtAnalogAgitatorSpeed.Validating += new System.ComponentModel.CancelEventHandler(this.txtAnalogAgitatorSpeed_Validating);
			this.txtAnalogAgitatorSpeed.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtAnalogAgitatorSpeed_KeyUp);
			this.txtAnalogAgitatorSpeed.TextChanged += new System.EventHandler(this.txtAnalogAgitatorSpeed_TextChanged);
			// 
			// lblAnalogAgitatorSpeed
			// 
			this.lblAnalogAgitatorSpeed.AutoSize = true;
			this.lblAnalogAgitatorSpeed.Location = new System.Drawing.Point(32, 80);
			this.lblAnalogAgitatorSpeed.Name = "lblAnalogAgitatorSpeed";
			this.lblAnalogAgitatorSpeed.Size = new System.Drawing.Size(150, 18);
			this.lblAnalogAgitatorSpeed.TabIndex = 111;
			this.lblAnalogAgitatorSpeed.Text = "Analog agitator speed %";
			// 
			// lblDigitalAgitatorSpeed
			// 
			this.lblDigitalAgitatorSpeed.AutoSize = true;
			this.lblDigitalAgitatorSpeed.Location = new System.Drawing.Point(32, 56);
			this.lblDigitalAgitatorSpeed.Name = "lblDigitalAgitatorSpeed";
			this.lblDigitalAgitatorSpeed.Size = new System.Drawing.Size(131, 18);
			this.lblDigitalAgitatorSpeed.TabIndex = 111;
			this.lblDigitalAgitatorSpeed.Text = "Digital agitator speed";
			// 
			// lbl3
			// 
			this.lbl3.AutoSize = true;
			this.lbl3.Location = new System.Drawing.Point(8, 80);
			this.lbl3.Name = "lbl3";
			this.lbl3.Size = new System.Drawing.Size(12, 18);
			this.lbl3.TabIndex = 99;
			this.lbl3.Tag = "";
			this.lbl3.Text = "3";
			// 
			// lbl2
			// 
			this.lbl2.AutoSize = true;
			this.lbl2.Location = new System.Drawing.Point(8, 56);
			this.lbl2.Name = "lbl2";
			this.lbl2.Size = new System.Drawing.Size(12, 18);
			this.lbl2.TabIndex = 98;
			this.lbl2.Tag = "";
			this.lbl2.Text = "2";
			// 
			// lblScaleNo
			// 
			this.lblScaleNo.AutoSize = true;
			this.lblScaleNo.Location = new System.Drawing.Point(32, 32);
			this.lblScaleNo.Name = "lblScaleNo";
			this.lblScaleNo.Size = new System.Drawing.Size(63, 18);
			this.lblScaleNo.TabIndex = 111;
			this.lblScaleNo.Text = "Scale No.";
			// 
			// lbl1
			// 
			this.lbl1.AutoSize = true;
			this.lbl1.Location = new System.Drawing.Point(8, 32);
			this.lbl1.Name = "lbl1";
			this.lbl1.Size = new System.Drawing.Size(12, 18);
			this.lbl1.TabIndex = 96;
			this.lbl1.Tag = "";
			this.lbl1.Text = "1";
			// 
			// cbPumpDirectionChangeBatchOnPipe
			// 
			this.cbPumpDirectionChangeBatchOnPipe.BackColor = System.Drawing.SystemColors.Window;
			this.cbPumpDirectionChangeBatchOnPipe.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
			this.cbPumpDirectionChangeBatchOnPipe.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			cbPumpDirectionChangeBatchOnPipe_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage /><Font>Microsoft Sans Serif, 8.25pt</Font><AllowEdit>False</AllowEdit><ColumnHeaders>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></GridEXLayoutData>";
			this.cbPumpDirectionChangeBatchOnPipe.DesignTimeLayout = cbPumpDirectionChangeBatchOnPipe_DesignTimeLayout;
			this.cbPumpDirectionChangeBatchOnPipe.DisplayMember = "";
			this.cbPumpDirectionChangeBatchOnPipe.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cbPumpDirectionChangeBatchOnPipe.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Near;
			this.cbPumpDirectionChangeBatchOnPipe.Location = new System.Drawing.Point(240, 128);
			this.cbPumpDirectionChangeBatchOnPipe.Name = "cbPumpDirectionChangeBatchOnPipe";
			this.cbPumpDirectionChangeBatchOnPipe.Size = new System.Drawing.Size(120, 22);
			this.cbPumpDirectionChangeBatchOnPipe.TabIndex = 4;
			this.cbPumpDirectionChangeBatchOnPipe.Tag = "lblPumpDirection";
			this.cbPumpDirectionChangeBatchOnPipe.ValueMember = "";
			this.cbPumpDirectionChangeBatchOnPipe.TextChanged += new System.EventHandler(this.cbDigitalAgitatorSpeed_TextChanged);
			// 
			// lblPumpDirection
			// 
			this.lblPumpDirection.AutoSize = true;
			this.lblPumpDirection.Location = new System.Drawing.Point(32, 128);
			this.lblPumpDirection.Name = "lblPumpDirection";
			this.lblPumpDirection.Size = new System.Drawing.Size(94, 18);
			this.lblPumpDirection.TabIndex = 111;
			this.lblPumpDirection.Text = "Pump direction";
			// 
			// lbl5
			// 
			this.lbl5.AutoSize = true;
			this.lbl5.Location = new System.Drawing.Point(8, 128);
			this.lbl5.Name = "lbl5";
			this.lbl5.Size = new System.Drawing.Size(12, 18);
			this.lbl5.TabIndex = 106;
			this.lbl5.Tag = "";
			this.lbl5.Text = "5";
			// 
			// cbChangeBatchOnChangeBatchOnPipe
			// 
			this.cbChangeBatchOnChangeBatchOnPipe.BackColor = System.Drawing.SystemColors.Window;
			this.cbChangeBatchOnChangeBatchOnPipe.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
			this.cbChangeBatchOnChangeBatchOnPipe.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			cbChangeBatchOnChangeBatchOnPipe_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage /><Font>Microsoft Sans Serif, 8.25pt</Font><AllowEdit>False</AllowEdit><ColumnHeaders>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></GridEXLayoutData>";
			this.cbChangeBatchOnChangeBatchOnPipe.DesignTimeLayout = cbChangeBatchOnChangeBatchOnPipe_DesignTimeLayout;
			this.cbChangeBatchOnChangeBatchOnPipe.DisplayMember = "";
			this.cbChangeBatchOnChangeBatchOnPipe.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cbChangeBatchOnChangeBatchOnPipe.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Near;
			this.cbChangeBatchOnChangeBatchOnPipe.Location = new System.Drawing.Point(240, 152);
			this.cbChangeBatchOnChangeBatchOnPipe.Name = "cbChangeBatchOnChangeBatchOnPipe";
			this.cbChangeBatchOnChangeBatchOnPipe.Size = new System.Drawing.Size(120, 22);
			this.cbChangeBatchOnChangeBatchOnPipe.TabIndex = 5;
			this.cbChangeBatchOnChangeBatchOnPipe.Tag = "lblChangeBatchOn";
			this.cbChangeBatchOnChangeBatchOnPipe.ValueMember = "";
			this.cbChangeBatchOnChangeBatchOnPipe.TextChanged += new System.EventHandler(this.cbDigitalAgitatorSpeed_TextChanged);
			// 
			// lblChangeBatchOn
			// 
			this.lblChangeBatchOn.AutoSize = true;
			this.lblChangeBatchOn.Location = new System.Drawing.Point(32, 152);
			this.lblChangeBatchOn.Name = "lblChangeBatchOn";
			this.lblChangeBatchOn.Size = new System.Drawing.Size(106, 18);
			this.lblChangeBatchOn.TabIndex = 111;
			this.lblChangeBatchOn.Text = "Change batch on";
			// 
			// lbl6
			// 
			this.lbl6.AutoSize = true;
			this.lbl6.Location = new System.Drawing.Point(8, 152);
			this.lbl6.Name = "lbl6";
			this.lbl6.Size = new System.Drawing.Size(12, 18);
			this.lbl6.TabIndex = 109;
			this.lbl6.Tag = "";
			this.lbl6.Text = "6";
			// 
			// lblBuffertankId
			// 
			this.lblBuffertankId.AutoSize = true;
			this.lblBuffertankId.Location = new System.Drawing.Point(32, 176);
			this.lblBuffertankId.Name = "lblBuffertankId";
			this.lblBuffertankId.Size = new System.Drawing.Size(80, 18);
			this.lblBuffertankId.TabIndex = 111;
			this.lblBuffertankId.Text = "Buffertank id";
			// 
			// lbl7
			// 
			this.lbl7.AutoSize = true;
			this.lbl7.Location = new System.Drawing.Point(8, 176);
			this.lbl7.Name = "lbl7";
			this.lbl7.Size = new System.Drawing.Size(12, 18);
			this.lbl7.TabIndex = 112;
			this.lbl7.Tag = "";
			this.lbl7.Text = "7";
			// 
			// txtBuffertankIdChangeBatchOnPipe
			// 
			this.txtBuffertankIdChangeBatchOnPipe.Location = new System.Drawing.Point(240, 176);
			this.txtBuffertankIdChangeBatchOnPipe.MaxLength = 1;
			this.txtBuffertankIdChangeBatchOnPipe.Name = "txtBuffertankIdChangeBatchOnPipe";
			this.txtBuffertankIdChangeBatchOnPipe.Size = new System.Drawing.Size(120, 22);
			this.txtBuffertankIdChangeBatchOnPipe.TabIndex = 6;
			this.txtBuffertankIdChangeBatchOnPipe.Tag = "lblBuffertankId";
			this.txtBuffertankIdChangeBatchOnPipe.Text = "";
			this.txtBuffertankIdChangeBatchOnPipe.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtBuffertankIdChangeBatchOnPipe.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
			this.txtBuffertankIdChangeBatchOnPipe.Validating += new System.ComponentModel.CancelEventHandler(this.txtAnalogAgitatorSpeed_Validating);
			this.txtBuffertankIdChangeBatchOnPipe.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtAnalogAgitatorSpeed_KeyUp);
			this.txtBuffertankIdChangeBatchOnPipe.TextChanged += new System.EventHandler(this.txtAnalogAgitatorSpeed_TextChanged);
			// 
			// lblBuffertankRemotePcId
			// 
			this.lblBuffertankRemotePcId.AutoSize = true;
			this.lblBuffertankRemotePcId.Location = new System.Drawing.Point(32, 200);
			this.lblBuffertankRemotePcId.Name = "lblBuffertankRemotePcId";
			this.lblBuffertankRemotePcId.Size = new System.Drawing.Size(141, 18);
			this.lblBuffertankRemotePcId.TabIndex = 111;
			this.lblBuffertankRemotePcId.Text = "Buffertank remote PcId";
			// 
			// lbl8
			// 
			this.lbl8.AutoSize = true;
			this.lbl8.Location = new System.Drawing.Point(8, 200);
			this.lbl8.Name = "lbl8";
			this.lbl8.Size = new System.Drawing.Size(12, 18);
			this.lbl8.TabIndex = 115;
			this.lbl8.Tag = "";
			this.lbl8.Text = "8";
			// 
			// txtBuffertankRemotePcIdChangeBatchOnPipe
			// 
			this.txtBuffertankRemotePcIdChangeBatchOnPipe.Location = new System.Drawing.Point(240, 200);
			this.txtBuffertankRemotePcIdChangeBatchOnPipe.MaxLength = 3;
			this.txtBuffertankRemotePcIdChangeBatchOnPipe.Name = "txtBuffertankRemotePcIdChangeBatchOnPipe";
			this.txtBuffertankRemotePcIdChangeBatchOnPipe.Size = new System.Drawing.Size(120, 22);
			this.txtBuffertankRemotePcIdChangeBatchOnPipe.TabIndex = 7;
			this.txtBuffertankRemotePcIdChangeBatchOnPipe.Tag = "lblBuffertankRemotePcId";
			this.txtBuffertankRemotePcIdChangeBatchOnPipe.Text = "";
			this.txtBuffertankRemotePcIdChangeBatchOnPipe.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtBuffertankRemotePcIdChangeBatchOnPipe.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
			this.txtBuffertankRemotePcIdChangeBatchOnPipe.Validating += new System.ComponentModel.CancelEventHandler(this.txtAnalogAgitatorSpeed_Validating);
			this.txtBuffertankRemotePcIdChangeBatchOnPipe.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtAnalogAgitatorSpeed_KeyUp);
			this.txtBuffertankRemotePcIdChangeBatchOnPipe.TextChanged += new System.EventHandler(this.txtAnalogAgitatorSpeed_TextChanged);
			// 
			// lblRecirculationTime
			// 
			this.lblRecirculationTime.AutoSize = true;
			this.lblRecirculationTime.Location = new System.Drawing.Point(32, 344);
			this.lblRecirculationTime.Name = "lblRecirculationTime";
			this.lblRecirculationTime.Size = new System.Drawing.Size(111, 18);
			this.lblRecirculationTime.TabIndex = 111;
			this.lblRecirculationTime.Text = "Recirculation time";
			// 
			// lbl10
			// 
			this.lbl10.AutoSize = true;
			this.lbl10.Location = new System.Drawing.Point(8, 248);
			this.lbl10.Name = "lbl10";
			this.lbl10.Size = new System.Drawing.Size(20, 18);
			this.lbl10.TabIndex = 119;
			this.lbl10.Tag = "";
			this.lbl10.Text = "10";
			// 
			// lblCheckMixInPipe
			// 
			this.lblCheckMixInPipe.AutoSize = true;
			this.lblCheckMixInPipe.Location = new System.Drawing.Point(32, 320);
			this.lblCheckMixInPipe.Name = "lblCheckMixInPipe";
			this.lblCheckMixInPipe.Size = new System.Drawing.Size(110, 18);
			this.lblCheckMixInPipe.TabIndex = 111;
			this.lblCheckMixInPipe.Text = "Check mix in pipe";
			// 
			// lbl9
			// 
			this.lbl9.AutoSize = true;
			this.lbl9.Location = new System.Drawing.Point(8, 224);
			this.lbl9.Name = "lbl9";
			this.lbl9.Size = new System.Drawing.Size(12, 18);
			this.lbl9.TabIndex = 118;
			this.lbl9.Tag = "";
			this.lbl9.Text = "9";
			// 
			// txtRecirculationTimeChangeBatchOnPipe
			// 
			this.txtRecirculationTimeChangeBatchOnPipe.Location = new System.Drawing.Point(240, 344);
			this.txtRecirculationTimeChangeBatchOnPipe.MaxLength = 3;
			this.txtRecirculationTimeChangeBatchOnPipe.Name = "txtRecirculationTimeChangeBatchOnPipe";
			this.txtRecirculationTimeChangeBatchOnPipe.Size = new System.Drawing.Size(120, 22);
			this.txtRecirculationTimeChangeBatchOnPipe.TabIndex = 13;
			this.txtRecirculationTimeChangeBatchOnPipe.Tag = "lblRecirculationTime";
			this.txtRecirculationTimeChangeBatchOnPipe.Text = "";
			this.txtRecirculationTimeChangeBatchOnPipe.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtRecirculationTimeChangeBatchOnPipe.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
			this.txtRecirculationTimeChangeBatchOnPipe.Validating += new System.ComponentModel.CancelEventHandler(this.txtAnalogAgitatorSpeed_Validating);
			this.txtRecirculationTimeChangeBatchOnPipe.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtAnalogAgitatorSpeed_KeyUp);
			this.txtRecirculationTimeChangeBatchOnPipe.TextChanged += new System.EventHandler(this.txtAnalogAgitatorSpeed_TextChanged);
			// 
			// chbCheckMixInPipeChangeBatchOnPipe
			// 
			this.chbCheckMixInPipeChangeBatchOnPipe.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chbCheckMixInPipeChangeBatchOnPipe.Location = new System.Drawing.Point(344, 320);
			this.chbCheckMixInPipeChangeBatchOnPipe.Name = "chbCheckMixInPipeChangeBatchOnPipe";
			this.chbCheckMixInPipeChangeBatchOnPipe.Size = new System.Drawing.Size(16, 24);
			this.chbCheckMixInPipeChangeBatchOnPipe.TabIndex = 12;
			this.chbCheckMixInPipeChangeBatchOnPipe.Tag = "lblCheckMixInPipe";
			this.chbCheckMixInPipeChangeBatchOnPipe.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chbCheckMixInPipeChangeBatchOnPipe_MouseUp);
			this.chbCheckMixInPipeChangeBatchOnPipe.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chbCheckMixInPipeChangeBatchOnPipe_KeyUp);
			// 
			// txtShoveComponentNoChangeBatchOnPipe
			// 
			this.txtShoveComponentNoChangeBatchOnPipe.Location = new System.Drawing.Point(240, 224);
			this.txtShoveComponentNoChangeBatchOnPipe.MaxLength = 2;
			this.txtShoveComponentNoChangeBatchOnPipe.Name = "txtShoveComponentNoChangeBatchOnPipe";
			this.txtShoveComponentNoChangeBatchOnPipe.Size = new System.Drawing.Size(120, 22);
			this.txtShoveComponentNoChangeBatchOnPipe.TabIndex = 8;
			this.txtShoveComponentNoChangeBatchOnPipe.Tag = "lblShoveComponentNo";
			this.txtShoveComponentNoChangeBatchOnPipe.Text = "";
			this.txtShoveComponentNoChangeBatchOnPipe.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtShoveComponentNoChangeBatchOnPipe.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
			this.txtShoveComponentNoChangeBatchOnPipe.Validating += new System.ComponentModel.CancelEventHandler(this.txtAnalogAgitatorSpeed_Validating);
			this.txtShoveComponentNoChangeBatchOnPipe.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtAnalogAgitatorSpeed_KeyUp);
			this.txtShoveComponentNoChangeBatchOnPipe.TextChanged += new System.EventHandler(this.txtAnalogAgitatorSpeed_TextChanged);
			// 
			// lblShoveComponentNo
			// 
			this.lblShoveComponentNo.AutoSize = true;
			this.lblShoveComponentNo.Location = new System.Drawing.Point(32, 224);
			this.lblShoveComponentNo.Name = "lblShoveComponentNo";
			this.lblShoveComponentNo.Size = new System.Drawing.Size(135, 18);
			this.lblShoveComponentNo.TabIndex = 151;
			this.lblShoveComponentNo.Text = "Shove component no.";
			// 
			// lbl11
			// 
			this.lbl11.AutoSize = true;
			this.lbl11.Location = new System.Drawing.Point(8, 272);
			this.lbl11.Name = "lbl11";
			this.lbl11.Size = new System.Drawing.Size(20, 18);
			this.lbl11.TabIndex = 152;
			this.lbl11.Tag = "";
			this.lbl11.Text = "11";
			// 
			// panel1
			// 
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.TabIndex = 0;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(0, 0);
			this.label1.Name = "label1";
			this.label1.TabIndex = 0;
			// 
			// lbl12
			// 
			this.lbl12.AutoSize = true;
			this.lbl12.Location = new System.Drawing.Point(8, 296);
			this.lbl12.Name = "lbl12";
			this.lbl12.Size = new System.Drawing.Size(20, 18);
			this.lbl12.TabIndex = 154;
			this.lbl12.Tag = "";
			this.lbl12.Text = "12";
			// 
			// lblMix
			// 
			this.lblMix.AutoSize = true;
			this.lblMix.Location = new System.Drawing.Point(32, 368);
			this.lblMix.Name = "lblMix";
			this.lblMix.Size = new System.Drawing.Size(49, 18);
			this.lblMix.TabIndex = 153;
			this.lblMix.Text = "Mixture";
			// 
			// cbMixChangeBatchOnPipe
			// 
			this.cbMixChangeBatchOnPipe.BackColor = System.Drawing.SystemColors.Window;
			this.cbMixChangeBatchOnPipe.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
			this.cbMixChangeBatchOnPipe.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			cbMixChangeBatchOnPipe_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage /><AllowEdit>False</AllowEdit><ColumnHeaders>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></GridEXLayoutData>";
			this.cbMixChangeBatchOnPipe.DesignTimeLayout = cbMixChangeBatchOnPipe_DesignTimeLayout;
			this.cbMixChangeBatchOnPipe.DisplayMember = "";
			this.cbMixChangeBatchOnPipe.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cbMixChangeBatchOnPipe.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Near;
			this.cbMixChangeBatchOnPipe.Location = new System.Drawing.Point(240, 368);
			this.cbMixChangeBatchOnPipe.Name = "cbMixChangeBatchOnPipe";
			this.cbMixChangeBatchOnPipe.Size = new System.Drawing.Size(120, 22);
			this.cbMixChangeBatchOnPipe.TabIndex = 14;
			this.cbMixChangeBatchOnPipe.Tag = "lblMix";
			this.cbMixChangeBatchOnPipe.ValueMember = "";
			this.cbMixChangeBatchOnPipe.TextChanged += new System.EventHandler(this.cbDigitalAgitatorSpeed_TextChanged);
			// 
			// txtAdditiveShoveComponentNo
			// 
			this.txtAdditiveShoveComponentNo.Location = new System.Drawing.Point(240, 272);
			this.txtAdditiveShoveComponentNo.MaxLength = 2;
			this.txtAdditiveShoveComponentNo.Name = "txtAdditiveShoveComponentNo";
			this.txtAdditiveShoveComponentNo.Size = new System.Drawing.Size(120, 22);
			this.txtAdditiveShoveComponentNo.TabIndex = 10;
			this.txtAdditiveShoveComponentNo.Tag = "lblAdditiveShoveComponentNo";
			this.txtAdditiveShoveComponentNo.Text = "";
			this.txtAdditiveShoveComponentNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtAdditiveShoveComponentNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
			this.txtAdditiveShoveComponentNo.Validating += new System.ComponentModel.CancelEventHandler(this.txtAnalogAgitatorSpeed_Validating);
			this.txtAdditiveShoveComponentNo.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtAnalogAgitatorSpeed_KeyUp);
			this.txtAdditiveShoveComponentNo.TextChanged += new System.EventHandler(this.txtAnalogAgitatorSpeed_TextChanged);
			// 
			// lblAdditiveShoveComponentNo
			// 
			this.lblAdditiveShoveComponentNo.AutoSize = true;
			this.lblAdditiveShoveComponentNo.Location = new System.Drawing.Point(32, 272);
			this.lblAdditiveShoveComponentNo.Name = "lblAdditiveShoveComponentNo";
			this.lblAdditiveShoveComponentNo.Size = new System.Drawing.Size(186, 18);
			this.lblAdditiveShoveComponentNo.TabIndex = 157;
			this.lblAdditiveShoveComponentNo.Text = "Additive Shove component no.";
			// 
			// lbl13
			// 
			this.lbl13.AutoSize = true;
			this.lbl13.Location = new System.Drawing.Point(8, 320);
			this.lbl13.Name = "lbl13";
			this.lbl13.Size = new System.Drawing.Size(20, 18);
			this.lbl13.TabIndex = 156;
			this.lbl13.Tag = "";
			this.lbl13.Text = "13";
			// 
			// txtAdditiveShoveComponentAmount
			// 
			this.txtAdditiveShoveComponentAmount.Location = new System.Drawing.Point(240, 296);
			this.txtAdditiveShoveComponentAmount.MaxLength = 5;
			this.txtAdditiveShoveComponentAmount.Name = "txtAdditiveShoveComponentAmount";
			this.txtAdditiveShoveComponentAmount.Size = new System.Drawing.Size(120, 22);
			this.txtAdditiveShoveComponentAmount.TabIndex = 11;
			this.txtAdditiveShoveComponentAmount.Tag = "lblAdditiveShoveComponentAmount";
			this.txtAdditiveShoveComponentAmount.Text = "";
			this.txtAdditiveShoveComponentAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtAdditiveShoveComponentAmount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
			this.txtAdditiveShoveComponentAmount.Validating += new System.ComponentModel.CancelEventHandler(this.txtAnalogAgitatorSpeed_Validating);
			this.txtAdditiveShoveComponentAmount.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtAnalogAgitatorSpeed_KeyUp);
			this.txtAdditiveShoveComponentAmount.TextChanged += new System.EventHandler(this.txtAnalogAgitatorSpeed_TextChanged);
			// 
			// lblAdditiveShoveComponentAmount
			// 
			this.lblAdditiveShoveComponentAmount.AutoSize = true;
			this.lblAdditiveShoveComponentAmount.Location = new System.Drawing.Point(32, 296);
			this.lblAdditiveShoveComponentAmount.Name = "lblAdditiveShoveComponentAmount";
			this.lblAdditiveShoveComponentAmount.Size = new System.Drawing.Size(212, 18);
			this.lblAdditiveShoveComponentAmount.TabIndex = 160;
			this.lblAdditiveShoveComponentAmount.Text = "Additive Shove component amount";
			// 
			// lbl14
			// 
			this.lbl14.AutoSize = true;
			this.lbl14.Location = new System.Drawing.Point(8, 344);
			this.lbl14.Name = "lbl14";
			this.lbl14.Size = new System.Drawing.Size(20, 18);
			this.lbl14.TabIndex = 159;
			this.lbl14.Tag = "";
			this.lbl14.Text = "14";
			// 
			// txtAlternativeShoveComponentNoChangeBatchOnPipe
			// 
			this.txtAlternativeShoveComponentNoChangeBatchOnPipe.Location = new System.Drawing.Point(240, 248);
			this.txtAlternativeShoveComponentNoChangeBatchOnPipe.MaxLength = 2;
			this.txtAlternativeShoveComponentNoChangeBatchOnPipe.Name = "txtAlternativeShoveComponentNoChangeBatchOnPipe";
			this.txtAlternativeShoveComponentNoChangeBatchOnPipe.Size = new System.Drawing.Size(120, 22);
			this.txtAlternativeShoveComponentNoChangeBatchOnPipe.TabIndex = 9;
			this.txtAlternativeShoveComponentNoChangeBatchOnPipe.Tag = "lblAlternativeShoveComponentNo";
			this.txtAlternativeShoveComponentNoChangeBatchOnPipe.Text = "";
			this.txtAlternativeShoveComponentNoChangeBatchOnPipe.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtAlternativeShoveComponentNoChangeBatchOnPipe.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
			this.txtAlternativeShoveComponentNoChangeBatchOnPipe.Validating += new System.ComponentModel.CancelEventHandler(this.txtAnalogAgitatorSpeed_Validating);
			this.txtAlternativeShoveComponentNoChangeBatchOnPipe.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtAnalogAgitatorSpeed_KeyUp);
			this.txtAlternativeShoveComponentNoChangeBatchOnPipe.TextChanged += new System.EventHandler(this.txtAnalogAgitatorSpeed_TextChanged);
			// 
			// lblAlternativeShoveComponentNo
			// 
			this.lblAlternativeShoveComponentNo.AutoSize = true;
			this.lblAlternativeShoveComponentNo.Location = new System.Drawing.Point(32, 248);
			this.lblAlternativeShoveComponentNo.Name = "lblAlternativeShoveComponentNo";
			this.lblAlternativeShoveComponentNo.Size = new System.Drawing.Size(202, 18);
			this.lblAlternativeShoveComponentNo.TabIndex = 163;
			this.lblAlternativeShoveComponentNo.Text = "Alternative Shove component no.";
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(8, 368);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(20, 18);
			this.label15.TabIndex = 164;
			this.label15.Tag = "";
			this.label15.Text = "15";
			// 
			// ChangeBatchOnPipe
			// 
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.Controls.Add(this.label15);
			this.Controls.Add(this.txtAlternativeShoveComponentNoChangeBatchOnPipe);
			this.Controls.Add(this.lblAlternativeShoveComponentNo);
			this.Controls.Add(this.txtAdditiveShoveComponentAmount);
			this.Controls.Add(this.lblAdditiveShoveComponentAmount);
			this.Controls.Add(this.lbl14);
			this.Controls.Add(this.txtAdditiveShoveComponentNo);
			this.Controls.Add(this.lblAdditiveShoveComponentNo);
			this.Controls.Add(this.lbl13);
			this.Controls.Add(this.cbMixChangeBatchOnPipe);
			this.Controls.Add(this.lbl12);
			this.Controls.Add(this.lblMix);
			this.Controls.Add(this.lbl11);
			this.Controls.Add(this.txtShoveComponentNoChangeBatchOnPipe);
			this.Controls.Add(this.lblShoveComponentNo);
			this.Controls.Add(this.chbCheckMixInPipeChangeBatchOnPipe);
			this.Controls.Add(this.txtRecirculationTimeChangeBatchOnPipe);
			this.Controls.Add(this.lblRecirculationTime);
			this.Controls.Add(this.lbl10);
			this.Controls.Add(this.lblCheckMixInPipe);
			this.Controls.Add(this.lbl9);
			this.Controls.Add(this.lblBuffertankRemotePcId);
			this.Controls.Add(this.lbl8);
			this.Controls.Add(this.txtBuffertankRemotePcIdChangeBatchOnPipe);
			this.Controls.Add(this.lblBuffertankId);
			this.Controls.Add(this.lbl7);
			this.Controls.Add(this.txtBuffertankIdChangeBatchOnPipe);
			this.Controls.Add(this.cbChangeBatchOnChangeBatchOnPipe);
			this.Controls.Add(this.lblChangeBatchOn);
			this.Controls.Add(this.lbl6);
			this.Controls.Add(this.cbPumpDirectionChangeBatchOnPipe);
			this.Controls.Add(this.lblPumpDirection);
			this.Controls.Add(this.lbl5);
			this.Controls.Add(this.cbScaleNo);
			this.Controls.Add(this.cbDigitalAgitatorSpeed);
			this.Controls.Add(this.pnlProgramLineCC);
			this.Controls.Add(this.lblPipeID);
			this.Controls.Add(this.lbl4);
			this.Controls.Add(this.txtPipeIDChangeBatchOnPipe);
			this.Controls.Add(this.txtAnalogAgitatorSpeed);
			this.Controls.Add(this.lblAnalogAgitatorSpeed);
			this.Controls.Add(this.lblDigitalAgitatorSpeed);
			this.Controls.Add(this.lbl3);
			this.Controls.Add(this.lbl2);
			this.Controls.Add(this.lblScaleNo);
			this.Controls.Add(this.lbl1);
			this.Name = "ChangeBatchOnPipe";
			this.Size = new System.Drawing.Size(376, 712);
			this.pnlProgramLineCC.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Marks that a text box changed, so the next Enter or leave validates it; setting Text
		/// from code also sets this flag.
		/// </summary>
		private void txtAnalogAgitatorSpeed_TextChanged(object sender, EventArgs e)
		{
			globalTextChanged = true;
		}

		/// <summary>
		/// Validates the edited box when Enter is released, but only when its text changed since
		/// the last validation.
		/// </summary>
		private void txtAnalogAgitatorSpeed_KeyUp(object sender, KeyEventArgs e)
		{
			if (globalTextChanged)
			{
				if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
				{
					try
					{
						((ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateTextbox(((AdvTextBox)sender).Text, sender, e, null);
						// Keeps the additive amount in step with the additive component number: a
						// positive number enables the amount box; 0 clears it to "0" and disables
						// it. Convert.ToInt32 throws on empty or non-numeric text, which ends in
						// the generic error branch, and a negative number leaves the amount box as
						// it was.
						if (Convert.ToInt32(txtAdditiveShoveComponentNo.Text) > 0)
						{
							txtAdditiveShoveComponentAmount.Enabled = true;
						}
						else if (Convert.ToInt32(txtAdditiveShoveComponentNo.Text) == 0)
						{
							txtAdditiveShoveComponentAmount.Text = "0";
							txtAdditiveShoveComponentAmount.Enabled = false;
						}
					}
					catch (Exception err)
					{
						if (err != null && err is DataValidatingException)
						{
							GUI_Message.Instance.showDataValidatingExceptionTranslated(err);
						}
						else if (err != null && err.InnerException != null && err.InnerException is DataValidatingException)
						{
							GUI_Message.Instance.showDataValidatingExceptionTranslated(err);
						}
						else
						{
							GUI_Logger.Instance.logMessage("Message: " + err.Message + "\nStackTrace: " + err.StackTrace);
							MessageBox.Show(err.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
					}
					finally
					{
						// Clearing the flag here means the Validating event that follows when
						// focus leaves does not validate the same text a second time.
						globalTextChanged = false;
					}
				}
			}
		}

		/// <summary>
		/// Validates the box when focus leaves it, passing the CancelEventArgs on to
		/// validateTextbox, and applies the same enable rule for the additive amount as the Enter
		/// path.
		/// </summary>
		private void txtAnalogAgitatorSpeed_Validating(object sender, CancelEventArgs e)
		{
			if (globalTextChanged)
			{
				try
				{
					((ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateTextbox(((AdvTextBox)sender).Text, sender, null, e);
					// Same rule as on Enter: for example, number 4 enables the amount box, and
					// number 0 forces it to "0" and disables it.
					if (Convert.ToInt32(txtAdditiveShoveComponentNo.Text) > 0)
					{
						txtAdditiveShoveComponentAmount.Enabled = true;
					}
					else if (Convert.ToInt32(txtAdditiveShoveComponentNo.Text) == 0)
					{
						txtAdditiveShoveComponentAmount.Text = "0";
						txtAdditiveShoveComponentAmount.Enabled = false;
					}
				}
				catch (Exception err)
				{
					if (err != null && err is DataValidatingException)
					{
						GUI_Message.Instance.showDataValidatingExceptionTranslated(err);
					}
					else if (err != null && err.InnerException != null && err.InnerException is DataValidatingException)
					{
						GUI_Message.Instance.showDataValidatingExceptionTranslated(err);
					}
					else
					{
						GUI_Logger.Instance.logMessage("Message: " + err.Message + "\nStackTrace: " + err.StackTrace);
						MessageBox.Show(err.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
				finally
				{
					// Reset even after a failed validation, so the same text is not validated
					// again until it changes.
					globalTextChanged = false;
				}
			}
		}

		/// <summary>
		/// Passes a user change of the scale combo to setScaleNo. isEditing is raised during the
		/// call so that any combo text changes it causes do not call it again, and the check skips
		/// calls made during setData.
		/// </summary>
		private void cbScaleNo_TextChanged(object sender, EventArgs e)
		{
			if (!isEditing)
			{
				try
				{
					isEditing = true;
					setScaleNo(sender, e);
				}
				catch (Exception err)
				{
					if (err != null && err is DataValidatingException)
					{
						GUI_Message.Instance.showDataValidatingExceptionTranslated(err);
					}
					else if (err != null && err.InnerException != null && err.InnerException is DataValidatingException)
					{
						GUI_Message.Instance.showDataValidatingExceptionTranslated(err);
					}
					else
					{
						GUI_Logger.Instance.logMessage("Message: " + err.Message + "\nStackTrace: " + err.StackTrace);
						MessageBox.Show(err.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
				finally
				{
					isEditing = false;
				}
			}
		}

		/// <summary>
		/// Shared TextChanged handler for the digital agitator speed, pump direction, change batch
		/// on and mix combos; under the same isEditing guard it asks the ancestor
		/// ProgramProcessesCC to validate the sender.
		/// </summary>
		private void cbDigitalAgitatorSpeed_TextChanged(object sender, EventArgs e)
		{
			if (!isEditing)
			{
				try
				{
					// The cast below needs this control to sit exactly four parent levels below a
					// ProgramProcessesCC; otherwise the cast throws and the generic error branch
					// shows it.
					isEditing = true;
					((ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateCombo(sender, e);
				}
				catch (Exception err)
				{
					if (err != null && err is DataValidatingException)
					{
						GUI_Message.Instance.showDataValidatingExceptionTranslated(err);
					}
					else if (err != null && err.InnerException != null && err.InnerException is DataValidatingException)
					{
						GUI_Message.Instance.showDataValidatingExceptionTranslated(err);
					}
					else
					{
						GUI_Logger.Instance.logMessage("Message: " + err.Message + "\nStackTrace: " + err.StackTrace);
						MessageBox.Show(err.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
				finally
				{
					isEditing = false;
				}
			}
		}

		/// <summary>
		/// A check box is toggled by Space or by a left click, so both paths are handled; these are
		/// key and mouse events, so setCheckBoxes during setData never triggers them and no
		/// isEditing guard is needed.
		/// </summary>
		private void chbCheckMixInPipeChangeBatchOnPipe_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Space)
			{
				try
				{
					((ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateCheckBox(sender, e);
				}
				catch (Exception err)
				{
					if (err != null && err is DataValidatingException)
					{
						GUI_Message.Instance.showDataValidatingExceptionTranslated(err);
					}
					else if (err != null && err.InnerException != null && err.InnerException is DataValidatingException)
					{
						GUI_Message.Instance.showDataValidatingExceptionTranslated(err);
					}
					else
					{
						GUI_Logger.Instance.logMessage("Message: " + err.Message + "\nStackTrace: " + err.StackTrace);
						MessageBox.Show(err.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
			}
		}

		/// <summary>
		/// Left-click path for the check box; other mouse buttons do not toggle it and are ignored.
		/// </summary>
		private void chbCheckMixInPipeChangeBatchOnPipe_MouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				try
				{
					((ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateCheckBox(sender, e);
				}
				catch (Exception err)
				{
					if (err != null && err is DataValidatingException)
					{
						GUI_Message.Instance.showDataValidatingExceptionTranslated(err);
					}
					else if (err != null && err.InnerException != null && err.InnerException is DataValidatingException)
					{
						GUI_Message.Instance.showDataValidatingExceptionTranslated(err);
					}
					else
					{
						GUI_Logger.Instance.logMessage("Message: " + err.Message + "\nStackTrace: " + err.StackTrace);
						MessageBox.Show(err.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
			}
		}

		#region setFields
		/// <summary>
		/// Copies the entity's numeric values into the text boxes as text. It is public, but it
		/// needs changeBatchOnPipe to be set; each Text assignment raises globalTextChanged, which
		/// only setData clears afterwards.
		/// </summary>
		public void setFields()
		{
			try
			{
				txtAnalogAgitatorSpeed.Text = changeBatchOnPipe.AnalogAgitatorSpeed.ToString();
				txtPipeIDChangeBatchOnPipe.Text = changeBatchOnPipe.PipeId.ToString();
				txtBuffertankIdChangeBatchOnPipe.Text = changeBatchOnPipe.BuffertankId.ToString();
				txtBuffertankRemotePcIdChangeBatchOnPipe.Text = changeBatchOnPipe.BuffertankRemotePcId.ToString();
				txtRecirculationTimeChangeBatchOnPipe.Text = changeBatchOnPipe.RecirculationTime.ToString();
				txtShoveComponentNoChangeBatchOnPipe.Text = changeBatchOnPipe.ShoveComponentNo.ToString();
				txtAdditiveShoveComponentNo.Text = changeBatchOnPipe.AdditiveShoveComponentNo.ToString();
				txtAlternativeShoveComponentNoChangeBatchOnPipe.Text = changeBatchOnPipe.AlternativeShoveComponentNo.ToString();
				// The stored amount is shown only when an additive component is set; for example
				// number 2 with amount 150 shows "150" enabled, while number 0 shows "0" disabled
				// whatever amount is stored.
				if (changeBatchOnPipe.AdditiveShoveComponentNo > 0)
				{
					txtAdditiveShoveComponentAmount.Enabled = true;
					txtAdditiveShoveComponentAmount.Text = changeBatchOnPipe.AdditiveShoveComponentAmount.ToString();
				}
				else
				{
					txtAdditiveShoveComponentAmount.Enabled = false;
					txtAdditiveShoveComponentAmount.Text = "0";
				}
			}
			catch (Exception err)
			{
				if (err != null && err is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(err);
				}
				else if (err != null && err.InnerException != null && err.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(err);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + err.Message + "\nStackTrace: " + err.StackTrace);
					MessageBox.Show(err.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}
		#endregion

		#region setCheckBoxes
		/// <summary>
		/// Mirrors the entity's boolean CheckMixInPipe as Checked or Unchecked; the indeterminate
		/// state is never used.
		/// </summary>
		private void setCheckBoxes()
		{
			try
			{
				if (changeBatchOnPipe.CheckMixInPipe)
				{
					chbCheckMixInPipeChangeBatchOnPipe.CheckState = CheckState.Checked;
				}
				else
				{
					chbCheckMixInPipeChangeBatchOnPipe.CheckState = CheckState.Unchecked;
				}
			}
			catch (Exception err)
			{
				if (err != null && err is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(err);
				}
				else if (err != null && err.InnerException != null && err.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(err);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + err.Message + "\nStackTrace: " + err.StackTrace);
					MessageBox.Show(err.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}
		#endregion

		#region buildScaleCombo
		/// <summary>
		/// Binds the base class's scaleNoList to the scale combo, showing Value, hiding the Key
		/// column, and selecting the row whose Key matches the entity's ScaleId.
		/// </summary>
		private void buildScaleCombo()
		{
			try
			{
				cbScaleNo.DropDownList.DataSource = scaleNoList;
				cbScaleNo.DropDownList.DisplayMember = "Value";
				cbScaleNo.DropDownList.ValueMember = "Key";
				cbScaleNo.DropDownList.RetrieveStructure();
				// Column indexes follow the DictionaryEntry structure read by RetrieveStructure:
				// column 0 is hidden and column 1 is the shown text.
				cbScaleNo.DropDownList.Columns[1].Width = 120;
				cbScaleNo.DropDownList.Columns[0].Visible = false;
				ArrayList tempDataSource = (ArrayList)cbScaleNo.DropDownList.DataSource;
				for (int i = 0; i < tempDataSource.Count; i++)
				{
					DictionaryEntry row = (DictionaryEntry)tempDataSource[i];
					// Matching compares string forms, so ScaleId 3 matches a key whose text is
					// "3"; when no row matches, the combo keeps its current value.
					if (changeBatchOnPipe.ScaleId.ToString() == row.Key + "")
					{
						cbScaleNo.Value = ((DictionaryEntry)((ArrayList)cbScaleNo.DataSource)[i]).Key;
						break;
					}
				}
			}
			catch (Exception err)
			{
				if (err != null && err is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(err);
				}
				else if (err != null && err.InnerException != null && err.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(err);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + err.Message + "\nStackTrace: " + err.StackTrace);
					MessageBox.Show(err.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}
		#endregion

		#region buildAgitatorSpeedCombo
		/// <summary>
		/// Binds agitatorSpeedList with Value as both display and value member, so the combo's
		/// Value is the shown text, while the stored DigitalAgitatorSpeed is matched against each
		/// row's Key.
		/// </summary>
		private void buildAgitatorSpeedCombo()
		{
			try
			{
				cbDigitalAgitatorSpeed.DropDownList.DataSource = agitatorSpeedList;
				cbDigitalAgitatorSpeed.DropDownList.DisplayMember = "Value";
				cbDigitalAgitatorSpeed.DropDownList.ValueMember = "Value";
				cbDigitalAgitatorSpeed.DropDownList.RetrieveStructure();
				cbDigitalAgitatorSpeed.DropDownList.Columns[1].Width = cbDigitalAgitatorSpeed.Width;
				cbDigitalAgitatorSpeed.DropDownList.Columns[0].Visible = false;
				ArrayList tempDataSource = (ArrayList)cbDigitalAgitatorSpeed.DropDownList.DataSource;
				for (int i = 0; i < tempDataSource.Count; i++)
				{
					DictionaryEntry row = (DictionaryEntry)tempDataSource[i];
					// For example, a stored speed of 2 selects the row whose key prints as "2",
					// and the combo then holds that row's display text.
					if ((changeBatchOnPipe.DigitalAgitatorSpeed) + "" == row.Key + "")
					{
						cbDigitalAgitatorSpeed.Value = ((DictionaryEntry)((ArrayList)cbDigitalAgitatorSpeed.DataSource)[i]).Value;
						break;
					}
				}
			}
			catch (Exception err)
			{
				if (err != null && err is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(err);
				}
				else if (err != null && err.InnerException != null && err.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(err);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + err.Message + "\nStackTrace: " + err.StackTrace);
					MessageBox.Show(err.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}
		#endregion

		#region buildPumpDirectionCombo
		/// <summary>
		/// Builds the pump direction list from four fixed constants, each paired with its text in
		/// the user's language; the stored PumpDirection selects a row by comparing against the
		/// keys.
		/// </summary>
		private void buildPumpDirectionCombo()
		{
			try
			{
				pumpDirectionAL.Clear();
				pumpDirectionAL.Add(new DictionaryEntry(PUMP_DIRECTION.STAND_STILL, coh.getConstText(CLIENT_LANGUAGE.PUMP_DIRECTION_STAND_STILL, coh.getUser().Language)));
				pumpDirectionAL.Add(new DictionaryEntry(PUMP_DIRECTION.STEERING, coh.getConstText(CLIENT_LANGUAGE.PUMP_DIRECTION_STEERING, coh.getUser().Language)));
				pumpDirectionAL.Add(new DictionaryEntry(PUMP_DIRECTION.CARRIER, coh.getConstText(CLIENT_LANGUAGE.PUMP_DIRECTION_CARRIER, coh.getUser().Language)));
				pumpDirectionAL.Add(new DictionaryEntry(PUMP_DIRECTION.CONSTANT_LEVEL, coh.getConstText(CLIENT_LANGUAGE.PUMP_DIRECTION_CONSTANT_LEVEL, coh.getUser().Language)));
				cbPumpDirectionChangeBatchOnPipe.DropDownList.DataSource = pumpDirectionAL;
				cbPumpDirectionChangeBatchOnPipe.DropDownList.DisplayMember = "Value";
				cbPumpDirectionChangeBatchOnPipe.DropDownList.ValueMember = "Value";
				cbPumpDirectionChangeBatchOnPipe.DropDownList.RetrieveStructure();
				cbPumpDirectionChangeBatchOnPipe.DropDownList.Columns[1].Width = cbPumpDirectionChangeBatchOnPipe.Width;
				cbPumpDirectionChangeBatchOnPipe.DropDownList.Columns[0].Visible = false;
				ArrayList tempDataSource = (ArrayList)cbPumpDirectionChangeBatchOnPipe.DropDownList.DataSource;
				for (int i = 0; i < tempDataSource.Count; i++)
				{
					DictionaryEntry row = (DictionaryEntry)tempDataSource[i];
					// The constant's string form is compared, so the property and the
					// PUMP_DIRECTION keys must print the same way for a row to be selected.
					if ((changeBatchOnPipe.PumpDirection) + "" == row.Key + "")
					{
						cbPumpDirectionChangeBatchOnPipe.Value = ((DictionaryEntry)((ArrayList)cbPumpDirectionChangeBatchOnPipe.DataSource)[i]).Value;
						break;
					}
				}
			}
			catch (Exception err)
			{
				if (err != null && err is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(err);
				}
				else if (err != null && err.InnerException != null && err.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(err);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + err.Message + "\nStackTrace: " + err.StackTrace);
					MessageBox.Show(err.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}
		#endregion

		#region buildChangeBatchOnPipe
		/// <summary>
		/// Two choices, TIME and VALVE_CLOSE, with translated text; the combo value is that text,
		/// while ChangeBatchOn is matched against the constant keys.
		/// </summary>
		private void buildChangeBatchOnPipe()
		{
			try
			{
				changeBatchOnPipeAL.Clear();
				changeBatchOnPipeAL.Add(new DictionaryEntry(CHANGE_BATCH_ON.TIME, coh.getConstText(CLIENT_LANGUAGE.CHANGE_BATCH_ON_TIME, coh.getUser().Language)));
				changeBatchOnPipeAL.Add(new DictionaryEntry(CHANGE_BATCH_ON.VALVE_CLOSE, coh.getConstText(CLIENT_LANGUAGE.CHANGE_BATCH_ON_VALVE_CLOSE, coh.getUser().Language)));
				cbChangeBatchOnChangeBatchOnPipe.DropDownList.DataSource = changeBatchOnPipeAL;
				cbChangeBatchOnChangeBatchOnPipe.DropDownList.DisplayMember = "Value";
				cbChangeBatchOnChangeBatchOnPipe.DropDownList.ValueMember = "Value";
				cbChangeBatchOnChangeBatchOnPipe.DropDownList.RetrieveStructure();
				// A fixed width of 220 makes the drop-down wider than the 120-pixel combo, so the
				// translated texts can be read in full.
				cbChangeBatchOnChangeBatchOnPipe.DropDownList.Columns[1].Width = 220;
				cbChangeBatchOnChangeBatchOnPipe.DropDownList.Columns[0].Visible = false;
				ArrayList tempDataSource = (ArrayList)cbChangeBatchOnChangeBatchOnPipe.DropDownList.DataSource;
				for (int i = 0; i < tempDataSource.Count; i++)
				{
					DictionaryEntry row = (DictionaryEntry)tempDataSource[i];
					if ((changeBatchOnPipe.ChangeBatchOn) + "" == row.Key + "")
					{
						cbChangeBatchOnChangeBatchOnPipe.Value = ((DictionaryEntry)((ArrayList)cbChangeBatchOnChangeBatchOnPipe.DataSource)[i]).Value;
						break;
					}
				}
			}
			catch (Exception err)
			{
				if (err != null && err is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(err);
				}
				else if (err != null && err.InnerException != null && err.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(err);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + err.Message + "\nStackTrace: " + err.StackTrace);
					MessageBox.Show(err.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}
		#endregion

		#region buildMixCombo
		/// <summary>
		/// Offers the mix definitions from EntityHolder, showing and storing each row's Key, and
		/// selects the stored MixId.
		/// </summary>
		private void buildMixCombo()
		{
			try
			{
				ArrayList mixes = new ArrayList();
				ArrayList mixes2 = EntityHolder.Instance.getMixesDef();
				// With no definitions, a single "0" row is added to the returned list, so the
				// combo is never empty and a MixId of 0 still finds a match.
				if (mixes2.Count == 0)
				{
					mixes2.Add(new DictionaryEntry("0", "0"));
				}
				cbMixChangeBatchOnPipe.DropDownList.DataSource = mixes2;
				cbMixChangeBatchOnPipe.DropDownList.DisplayMember = "Key";
				cbMixChangeBatchOnPipe.DropDownList.ValueMember = "Key";
				cbMixChangeBatchOnPipe.DropDownList.RetrieveStructure();
				// Both columns are sized to their content here; the other combos hide column 0
				// instead.
				cbMixChangeBatchOnPipe.DropDownList.Columns[1].AutoSize();
				cbMixChangeBatchOnPipe.DropDownList.Columns[0].AutoSize();
				mixes = (ArrayList)cbMixChangeBatchOnPipe.DropDownList.DataSource;
				for (int i = 0; i < mixes.Count; i++)
				{
					DictionaryEntry row = (DictionaryEntry)mixes[i];
					// MixId is compared as text, so a MixId of 7 matches a key "7"; with no match
					// the combo's value is left unchanged.
					if (changeBatchOnPipe.MixId + "" == row.Key + "")
					{
						cbMixChangeBatchOnPipe.Value = ((DictionaryEntry)((ArrayList)cbMixChangeBatchOnPipe.DataSource)[i]).Key;
						break;
					}
				}
			}
			catch (Exception err)
			{
				if (err != null && err is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(err);
				}
				else if (err != null && err.InnerException != null && err.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(err);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + err.Message + "\nStackTrace: " + err.StackTrace);
					MessageBox.Show(err.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}
		#endregion
	}
}
