/*
 * Implements the editing panel for one intake-from-buffer-tank program line. setData takes the
 * business entity and fills drop-down combos with DictionaryEntry lists of localized texts,
 * selecting the entry that matches each stored value. It then copies numbers into text boxes and
 * flags into check boxes. User edits are forwarded from control events, either to base-class
 * setters or to the ProgramProcessesCC four parent levels up, which validates and stores them. Two
 * base-class flags steer those events: isEditing blocks combo handlers while values are set in
 * code, and globalTextChanged marks text as changed since the last validation. The Paint handler
 * recomputes which fields are enabled from the current intake mix and intake type texts.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Lanrarex.Ixvario.UI.Util;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.Data;
using Janus.Windows.GridEX;

namespace Lanrarex.Ixvario.UI.ProgramLines
{

	/// <summary>
	/// Program line panel for intake from buffer tank.
	/// </summary>
	public class IntakeFromBuffertank : SuperProgramLine
	{

		/// <summary>
		/// Heading label docked at the top; setData replaces its designer text with a localized
		/// constant in the user's language.
		/// </summary>
		private System.Windows.Forms.Label lblD;

		/// <summary>
		/// Entity being edited, assigned in setData before any builder runs. Every builder,
		/// setFields and setCheckBoxes read its properties, so calling them before setData throws a
		/// NullReferenceException that their catch blocks show as an error box.
		/// </summary>
		private Lanrarex.Ixvario.PDBServer.BusinessEntities.IntakeFromBuffertank intakeFromBuffertank;
		/// <summary>
		/// Bound to the base class agitatorSpeedList; its TextChanged goes to
		/// setDigitalAgitatorSpeed rather than to the parent's validateCombo.
		/// </summary>
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbDigitalAgitatorSpeed;
		/// <summary>
		/// Only combo whose ValueMember is Key, so its Value holds the scale key rather than the
		/// display text.
		/// </summary>
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbScaleNo;
		/// <summary>
		/// Only text box with its own KeyUp and Validating handlers, which call base class setters
		/// instead of the parent's validateTextbox.
		/// </summary>
		private Lanrarex.Ixvario.UI.Data.AdvTextBox txtAnalogAgitatorSpeed;
		private System.Windows.Forms.Label lblAnalogAgitatorSpeed;
		private System.Windows.Forms.Label lblDigitalAgitatorSpeed;
		private System.Windows.Forms.Label lblScaleNo;
		private System.Windows.Forms.Label lbl4;
		private System.Windows.Forms.Label lbl3;
		private System.Windows.Forms.Label lbl2;
		private System.Windows.Forms.Label lbl1;
		private System.Windows.Forms.Label lbl5;
		private System.Windows.Forms.Label lblRemoteDigitalAgitatorSpeed;
		private System.Windows.Forms.Label lbl6;
		private System.Windows.Forms.Label lbl7;
		private System.Windows.Forms.Label lbl8;
		private System.Windows.Forms.Label lbl9;
		private System.Windows.Forms.Label lbl10;
		private System.Windows.Forms.Label lblPreparation;
		/// <summary>
		/// Backing list for the preparation combo; cleared and refilled on each
		/// buildPreparationStartCombo call, so repeated setData calls do not duplicate entries.
		/// </summary>
		private ArrayList preparationStartAL = new ArrayList();
		/// <summary>
		/// Backing list for the remote digital agitator speed combo, reused and cleared on each
		/// build in the same way.
		/// </summary>
		private ArrayList remoteDigitalAgitatorSpeedAL = new ArrayList();
		private System.Windows.Forms.Label lbl11;
		private System.Windows.Forms.Label lblRemoteAnalogAgitatorSpeed;
		private Lanrarex.Ixvario.UI.Data.AdvTextBox txtOtherScaleIntakeFromBuffertank;
		private Lanrarex.Ixvario.UI.Data.AdvTextBox txtProcessControllerNoIntakeFromBuffertank;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbRemoteDigitalAgitatorSpeedIntakeFromBuffertank;
		private Lanrarex.Ixvario.UI.Data.AdvTextBox txtRemoteAnalogAgitatorSpeedIntakeFromBuffertank;
		private System.Windows.Forms.Label lblIntakeAsComponentNo;
		private Lanrarex.Ixvario.UI.Data.AdvTextBox txtIntakeAsComponentNoIntakeFromBuffertank;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbPreparationIntakeFromBuffertank;
		/// <summary>
		/// Designer container; InitializeComponent never assigns it, so it stays null and Dispose
		/// checks for that.
		/// </summary>
		private System.ComponentModel.Container components;
		private System.Windows.Forms.Label lblOtherScaleIntakeFromBuffertank;
		private Lanrarex.Ixvario.UI.Data.AdvTextBox txtPercentofdailyquantityIntakeFromBuffertank;
		private System.Windows.Forms.Label lblPercentOfDailyQuantity;
		private System.Windows.Forms.Label lbl12;
		private System.Windows.Forms.Label lblIntakeType;
		/// <summary>
		/// Each of these lists pairs an enum key with its localized display text; entity values are
		/// matched against the key, while the combos display and return the text.
		/// </summary>
		private ArrayList intakeTypeAL = new ArrayList();
		private ArrayList addQuantityAL = new ArrayList();
		private ArrayList intakeMixAL = new ArrayList();
		private System.Windows.Forms.Label lbl13;
		private System.Windows.Forms.Label lbl14;
		private Lanrarex.Ixvario.UI.Data.AdvTextBox txtIntakeNumberIntakeFromBuffertank;
		private System.Windows.Forms.Label lblIntakeNumber;
		private System.Windows.Forms.Label lbl15;
		private Lanrarex.Ixvario.UI.Data.AdvTextBox txtMaxIntakeAtPenIntakeFromBuffertank;
		private System.Windows.Forms.Label lblMaxIntakeAtPen;
		private System.Windows.Forms.Label lbl18;
		private Lanrarex.Ixvario.UI.Data.AdvTextBox txtLastPenInIntakeCalculationIntakeFromBuffertank;
		private System.Windows.Forms.Label lblLastPenInIntakeCalculation;
		private System.Windows.Forms.Label lbl17;
		private System.Windows.Forms.Label lblMixture;
		private System.Windows.Forms.Label lbl16;
		private Lanrarex.Ixvario.UI.Data.AdvTextBox txtFirstPenInIntakeCalculationIntakeFromBuffertank;
		private System.Windows.Forms.Label lblFirstPenInIntakeCalculation;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbAddQuantityMixIntakeIntakeFromBuffertank;
		private System.Windows.Forms.Label lblRegulationOfIntakeQuantity;
		private System.Windows.Forms.Label lbl19;
		private Lanrarex.Ixvario.UI.Data.AdvTextBox txtRegulationQuantityMixIntakeIntakeFromBuffertank;
		private System.Windows.Forms.Label lblRegulationQuantity;
		private System.Windows.Forms.Label lbl20;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbIntakeMixMixIntakeIntakeFromBuffertank;
		private System.Windows.Forms.Label lblIntakeMix;
		private System.Windows.Forms.Label lbl21;
		private Lanrarex.Ixvario.UI.Data.AdvTextBox txtReceiverProcesscontrollerNoIntakeFromBuffertank;
		private System.Windows.Forms.Label lblReceiverProcesscontrollerNo;
		private Lanrarex.Ixvario.UI.Data.AdvTextBox txtReceiverScaleIntakeFromBuffertank;
		private System.Windows.Forms.Label lblReceiverScale;
		private System.Windows.Forms.Label lbl23;
		private System.Windows.Forms.Label lbl22;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbAmountTypeFromResidueTankIntakeFromBuffertank;
		private System.Windows.Forms.Label lblAmountTypeFromResidueTank;
		private Lanrarex.Ixvario.UI.Data.AdvTextBox txtMaxIntakeFromResidueTankIntakeFromBuffertank;
		private System.Windows.Forms.Label lblMaxIntakeFromResidueTank;
		/// <summary>
		/// Feeds the combo named for the residue tank; its entries carry AMOUNT_FROM_RESIDUE_TANK
		/// keys matched against the entity's AmountTypeFromResidueTank.
		/// </summary>
		private ArrayList amountTypeFromBufferTankAL = new ArrayList();
		private System.Windows.Forms.Label lbl26;
		private System.Windows.Forms.Label lblIsResidueFree;
		private System.Windows.Forms.CheckBox chbIsResidueFreeIntakeFromBuffertank;
		private System.Windows.Forms.Label LBL27;
		private System.Windows.Forms.Label lbl25;
		private System.Windows.Forms.Label lblDecompositionOfRestQuantityPipes;
		private System.Windows.Forms.Label lblDecompositionOfRestQuantityTank;
		private System.Windows.Forms.Label lblCalculateWithRestQuantity;
		/// <summary>
		/// These three check boxes are public, unlike the other controls, so code outside the panel
		/// can reach them directly.
		/// </summary>
		public System.Windows.Forms.CheckBox chbDecompositionOfRestQuantityPipesIntakeFromBuffertank;
		public System.Windows.Forms.CheckBox chbDecompositionOfRestQuantityTankIntakeFromBuffertank;
		public System.Windows.Forms.CheckBox chblblCalculateWithRestQuantityIntakeFromBuffertank;
		private System.Windows.Forms.Label lbl24;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbIntakeTypeIntakeFromBuffertank;
		private Lanrarex.Ixvario.UI.Data.AdvTextBox txtMixComponentIntakeFromBufferTank;
		private System.Windows.Forms.Label lblMixComponentIntakeFromBufferTank;
		private System.Windows.Forms.Label lbl28;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbMixMixIntakeIntakeFromBuffertank;
		/// <summary>
		/// The initial empty list is replaced in buildMixCombo by the list EntityHolder returns, to
		/// which a "0" entry is appended.
		/// </summary>
		private ArrayList mixAL = new ArrayList();
		private System.Windows.Forms.Label lblProcessControllerNoBuffertank;
		/// <summary>
		/// Enabled only while the entity's IsResidueFree flag is true; setCheckBoxes and both check
		/// box handlers switch it together with lbl29 and lblSplitFeedingPrPipe.
		/// </summary>
		private System.Windows.Forms.CheckBox cbSplitFeedingPrPipe;
		private System.Windows.Forms.Label lblSplitFeedingPrPipe;
		/// <summary>
		/// Row number label for the split feeding row; it is enabled and disabled together with
		/// cbSplitFeedingPrPipe.
		/// </summary>
		private System.Windows.Forms.Label lbl29;



		/// <summary>
		/// Only builds the controls; nothing is shown from an entity until setData is called.
		/// </summary>
		public IntakeFromBuffertank()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();



		}

		/// <summary>
		/// Loads a program line into the panel. The steps run in a fixed order: help keyword,
		/// heading and plant type texts, base-class setup, each combo builder, then check boxes and
		/// text fields. Combo builders must run after the entity is stored because each selects its
		/// entry from it.
		/// </summary>
		public void setData (Lanrarex.Ixvario.PDBServer.BusinessEntities.IntakeFromBuffertank programLine)
		{
			try
			{
				// Sets the help keyword again on each load; the provider itself is base-class
				// state.
				setupHelpProvider();
				// isEditing stays true for the whole load so that combo TextChanged events fired
				// by setting Value are ignored instead of being sent for validation.
				isEditing = true;
				// Assigned before the builders below because each reads this entity to choose its
				// selected entry.
				intakeFromBuffertank = programLine;

				// GUI Texts
				lblD.Text = coh.getConstText(CLIENT_LANGUAGE.CL_000153, coh.getUser().Language); 

				// Set Plant Type Texts
				setPlantTypeTextToLabel(lblScaleNo);
				setPlantTypeTextToLabel(lblAnalogAgitatorSpeed);
				setPlantTypeTextToLabel(lblDigitalAgitatorSpeed);
				// setSuperAgitatorSpeed and setSuperScaleNo run before buildScaleCombo and
				// buildAgitatorSpeedCombo, which bind the base class lists scaleNoList and
				// agitatorSpeedList.
				setSuperAgitatorSpeed();
				setSuperScaleNo();
				// Each builder catches its own exceptions, so a failure while filling one combo is
				// reported and the remaining builders and setters still run.
				buildScaleCombo();
				buildAgitatorSpeedCombo();
				buildIntakeType();
				buildAddquantity();
				buildIntakeMix();
				buildAmountTypeFromBufferTank();
				buildMixCombo();
				
				buildPreparationStartCombo();
				buildRemoteDigitalAgitatorSpeed();
				// Check boxes and text boxes are filled last; setting Text raises TextChanged on
				// each box, which sets globalTextChanged, cleared again in finally.
				setCheckBoxes();
				setFields();


			}
			catch (Exception e)
			{
				// A DataValidatingException, thrown directly or wrapped as the inner exception, is
				// shown as a translated message; any other exception is logged with its stack
				// trace and shown in an error box. The same pattern repeats in every method below.
				if (e is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				}
				else
					if (e.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
					System.Windows.Forms.MessageBox.Show(e.Message, "Error", 
						System.Windows.Forms.MessageBoxButtons.OK, 
						System.Windows.Forms.MessageBoxIcon.Error);
				}
			}
			finally
			{
				// Reset in finally even when loading failed, so later user edits to combos are not
				// ignored.
				isEditing = false;
				// Clearing the flag stops the values just loaded into the text boxes from being
				// validated as user input on the next Enter or focus loss.
				globalTextChanged = false;
			}
		}

		/// <summary>
		/// Shared KeyPress filter for all text boxes: a character not contained in the base class
		/// allowedKeyPress collection is marked handled, so it is never inserted.
		/// </summary>
		private void txtAllowedKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (!allowedKeyPress.Contains(e.KeyChar))
			{
				e.Handled = true;
			}
		}

		#region Help

		/// <summary>
		/// Maps the panel to a help topic keyword through the base class helpProvider1.
		/// </summary>
		private void setupHelpProvider()
		{
			helpProvider1.SetHelpKeyword(this, "Stier.htm");
		}

		#endregion

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Contained components are released only when disposing is true; the base Dispose
			// always runs.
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
			Janus.Windows.GridEX.GridEXLayout cbDigitalAgitatorSpeed_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout cbScaleNo_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout cbRemoteDigitalAgitatorSpeedIntakeFromBuffertank_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout cbPreparationIntakeFromBuffertank_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout cbIntakeTypeIntakeFromBuffertank_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout cbAddQuantityMixIntakeIntakeFromBuffertank_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout cbIntakeMixMixIntakeIntakeFromBuffertank_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout cbAmountTypeFromResidueTankIntakeFromBuffertank_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout cbMixMixIntakeIntakeFromBuffertank_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			this.lblD = new System.Windows.Forms.Label();
			this.txtOtherScaleIntakeFromBuffertank = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblOtherScaleIntakeFromBuffertank = new System.Windows.Forms.Label();
			this.cbDigitalAgitatorSpeed = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.cbScaleNo = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.txtAnalogAgitatorSpeed = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblAnalogAgitatorSpeed = new System.Windows.Forms.Label();
			this.lblDigitalAgitatorSpeed = new System.Windows.Forms.Label();
			this.lblScaleNo = new System.Windows.Forms.Label();
			this.lbl4 = new System.Windows.Forms.Label();
			this.lbl3 = new System.Windows.Forms.Label();
			this.lbl2 = new System.Windows.Forms.Label();
			this.lbl1 = new System.Windows.Forms.Label();
			this.txtProcessControllerNoIntakeFromBuffertank = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblProcessControllerNoBuffertank = new System.Windows.Forms.Label();
			this.lbl5 = new System.Windows.Forms.Label();
			this.cbRemoteDigitalAgitatorSpeedIntakeFromBuffertank = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.lblRemoteDigitalAgitatorSpeed = new System.Windows.Forms.Label();
			this.lbl6 = new System.Windows.Forms.Label();
			this.txtRemoteAnalogAgitatorSpeedIntakeFromBuffertank = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblRemoteAnalogAgitatorSpeed = new System.Windows.Forms.Label();
			this.lbl7 = new System.Windows.Forms.Label();
			this.txtIntakeAsComponentNoIntakeFromBuffertank = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblIntakeAsComponentNo = new System.Windows.Forms.Label();
			this.lbl8 = new System.Windows.Forms.Label();
			this.lbl9 = new System.Windows.Forms.Label();
			this.lbl10 = new System.Windows.Forms.Label();
			this.cbPreparationIntakeFromBuffertank = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.lblPreparation = new System.Windows.Forms.Label();
			this.lbl11 = new System.Windows.Forms.Label();
			this.lblPercentOfDailyQuantity = new System.Windows.Forms.Label();
			this.txtPercentofdailyquantityIntakeFromBuffertank = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lbl12 = new System.Windows.Forms.Label();
			this.cbIntakeTypeIntakeFromBuffertank = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.lblIntakeType = new System.Windows.Forms.Label();
			this.lbl13 = new System.Windows.Forms.Label();
			this.lbl14 = new System.Windows.Forms.Label();
			this.txtIntakeNumberIntakeFromBuffertank = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblIntakeNumber = new System.Windows.Forms.Label();
			this.lbl15 = new System.Windows.Forms.Label();
			this.txtMaxIntakeAtPenIntakeFromBuffertank = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblMaxIntakeAtPen = new System.Windows.Forms.Label();
			this.lbl18 = new System.Windows.Forms.Label();
			this.txtLastPenInIntakeCalculationIntakeFromBuffertank = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblLastPenInIntakeCalculation = new System.Windows.Forms.Label();
			this.lbl17 = new System.Windows.Forms.Label();
			this.lblMixture = new System.Windows.Forms.Label();
			this.lbl16 = new System.Windows.Forms.Label();
			this.txtFirstPenInIntakeCalculationIntakeFromBuffertank = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblFirstPenInIntakeCalculation = new System.Windows.Forms.Label();
			this.cbAddQuantityMixIntakeIntakeFromBuffertank = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.lblRegulationOfIntakeQuantity = new System.Windows.Forms.Label();
			this.lbl19 = new System.Windows.Forms.Label();
			this.txtRegulationQuantityMixIntakeIntakeFromBuffertank = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblRegulationQuantity = new System.Windows.Forms.Label();
			this.lbl20 = new System.Windows.Forms.Label();
			this.cbIntakeMixMixIntakeIntakeFromBuffertank = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.lblIntakeMix = new System.Windows.Forms.Label();
			this.lbl21 = new System.Windows.Forms.Label();
			this.txtReceiverProcesscontrollerNoIntakeFromBuffertank = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblReceiverProcesscontrollerNo = new System.Windows.Forms.Label();
			this.txtReceiverScaleIntakeFromBuffertank = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblReceiverScale = new System.Windows.Forms.Label();
			this.lbl23 = new System.Windows.Forms.Label();
			this.lbl22 = new System.Windows.Forms.Label();
			this.cbAmountTypeFromResidueTankIntakeFromBuffertank = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.lblAmountTypeFromResidueTank = new System.Windows.Forms.Label();
			this.txtMaxIntakeFromResidueTankIntakeFromBuffertank = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblMaxIntakeFromResidueTank = new System.Windows.Forms.Label();
			this.lbl26 = new System.Windows.Forms.Label();
			this.lblIsResidueFree = new System.Windows.Forms.Label();
			this.chbIsResidueFreeIntakeFromBuffertank = new System.Windows.Forms.CheckBox();
			this.LBL27 = new System.Windows.Forms.Label();
			this.lbl25 = new System.Windows.Forms.Label();
			this.lblDecompositionOfRestQuantityPipes = new System.Windows.Forms.Label();
			this.lblDecompositionOfRestQuantityTank = new System.Windows.Forms.Label();
			this.lblCalculateWithRestQuantity = new System.Windows.Forms.Label();
			this.chbDecompositionOfRestQuantityPipesIntakeFromBuffertank = new System.Windows.Forms.CheckBox();
			this.chbDecompositionOfRestQuantityTankIntakeFromBuffertank = new System.Windows.Forms.CheckBox();
			this.chblblCalculateWithRestQuantityIntakeFromBuffertank = new System.Windows.Forms.CheckBox();
			this.lbl24 = new System.Windows.Forms.Label();
			this.txtMixComponentIntakeFromBufferTank = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblMixComponentIntakeFromBufferTank = new System.Windows.Forms.Label();
			this.lbl28 = new System.Windows.Forms.Label();
			this.cbMixMixIntakeIntakeFromBuffertank = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.cbSplitFeedingPrPipe = new System.Windows.Forms.CheckBox();
			this.lblSplitFeedingPrPipe = new System.Windows.Forms.Label();
			this.lbl29 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lblD
			// 
			this.lblD.BackColor = System.Drawing.Color.WhiteSmoke;
			this.lblD.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblD.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblD.Location = new System.Drawing.Point(0, 0);
			this.lblD.Name = "lblD";
			this.lblD.Size = new System.Drawing.Size(376, 24);
			this.lblD.TabIndex = 1000;
			this.lblD.Text = "Intake from buffertank";
			this.lblD.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// txtOtherScaleIntakeFromBuffertank
			// 
			this.txtOtherScaleIntakeFromBuffertank.Location = new System.Drawing.Point(240, 512);
			this.txtOtherScaleIntakeFromBuffertank.MaxLength = 1;
			this.txtOtherScaleIntakeFromBuffertank.Name = "txtOtherScaleIntakeFromBuffertank";
			this.txtOtherScaleIntakeFromBuffertank.Size = new System.Drawing.Size(120, 20);
			this.txtOtherScaleIntakeFromBuffertank.TabIndex = 20;
			this.txtOtherScaleIntakeFromBuffertank.Tag = "lblOtherScaleIntakeFromBuffertank";
			this.txtOtherScaleIntakeFromBuffertank.Text = "";
			this.txtOtherScaleIntakeFromBuffertank.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtOtherScaleIntakeFromBuffertank.TextChanged += new System.EventHandler(this.txtAnalogAgitatorSpeed_TextChanged);
			this.txtOtherScaleIntakeFromBuffertank.Validating += new System.ComponentModel.CancelEventHandler(this.txtValidating);
			this.txtOtherScaleIntakeFromBuffertank.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
			this.txtOtherScaleIntakeFromBuffertank.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtKeyUp);
			// 
			// lblOtherScaleIntakeFromBuffertank
			// 
			this.lblOtherScaleIntakeFromBuffertank.AutoSize = true;
			this.lblOtherScaleIntakeFromBuffertank.Location = new System.Drawing.Point(32, 512);
			this.lblOtherScaleIntakeFromBuffertank.Name = "lblOtherScaleIntakeFromBuffertank";
			this.lblOtherScaleIntakeFromBuffertank.Size = new System.Drawing.Size(62, 16);
			this.lblOtherScaleIntakeFromBuffertank.TabIndex = 186;
			this.lblOtherScaleIntakeFromBuffertank.Text = "Other scale";
			// 
			// cbDigitalAgitatorSpeed
			// 
			this.cbDigitalAgitatorSpeed.BackColor = System.Drawing.SystemColors.Window;
			this.cbDigitalAgitatorSpeed.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
			this.cbDigitalAgitatorSpeed.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Flat;
			cbDigitalAgitatorSpeed_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage" +
				" /><Font>Microsoft Sans Serif, 8.25pt</Font><AllowEdit>False</AllowEdit><ColumnH" +
				"eaders>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByBo" +
				"xVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></Grid" +
				"EXLayoutData>";
			this.cbDigitalAgitatorSpeed.DesignTimeLayout = cbDigitalAgitatorSpeed_DesignTimeLayout;
			this.cbDigitalAgitatorSpeed.DisplayMember = "";
			this.cbDigitalAgitatorSpeed.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cbDigitalAgitatorSpeed.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Middle;
			this.cbDigitalAgitatorSpeed.Location = new System.Drawing.Point(240, 368);
			this.cbDigitalAgitatorSpeed.Name = "cbDigitalAgitatorSpeed";
			this.cbDigitalAgitatorSpeed.Size = new System.Drawing.Size(120, 20);
			this.cbDigitalAgitatorSpeed.TabIndex = 14;
			this.cbDigitalAgitatorSpeed.Tag = "lblDigitalAgitatorSpeed";
			this.cbDigitalAgitatorSpeed.ValueMember = "";
			this.cbDigitalAgitatorSpeed.TextChanged += new System.EventHandler(this.cbDigitalAgitatorSpeed_TextChanged);
			// 
			// cbScaleNo
			// 
			this.cbScaleNo.BackColor = System.Drawing.SystemColors.Window;
			this.cbScaleNo.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
			this.cbScaleNo.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Flat;
			cbScaleNo_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage" +
				" /><Font>Microsoft Sans Serif, 8.25pt</Font><AllowEdit>False</AllowEdit><ColumnH" +
				"eaders>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByBo" +
				"xVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></Grid" +
				"EXLayoutData>";
			this.cbScaleNo.DesignTimeLayout = cbScaleNo_DesignTimeLayout;
			this.cbScaleNo.DisplayMember = "";
			this.cbScaleNo.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cbScaleNo.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Middle;
			this.cbScaleNo.Location = new System.Drawing.Point(240, 56);
			this.cbScaleNo.Name = "cbScaleNo";
			this.cbScaleNo.Size = new System.Drawing.Size(120, 20);
			this.cbScaleNo.TabIndex = 1;
			this.cbScaleNo.Tag = "lblScaleNo";
			this.cbScaleNo.ValueMember = "";
			this.cbScaleNo.TextChanged += new System.EventHandler(this.cbScaleNo_TextChanged);
			// 
			// txtAnalogAgitatorSpeed
			// 
			this.txtAnalogAgitatorSpeed.Location = new System.Drawing.Point(240, 392);
			this.txtAnalogAgitatorSpeed.MaxLength = 3;
			this.txtAnalogAgitatorSpeed.Name = "txtAnalogAgitatorSpeed";
			this.txtAnalogAgitatorSpeed.Size = new System.Drawing.Size(120, 20);
			this.txtAnalogAgitatorSpeed.TabIndex = 15;
			this.txtAnalogAgitatorSpeed.Tag = "lblAnalogAgitatorSpeed";
			this.txtAnalogAgitatorSpeed.Text = "";
			this.txtAnalogAgitatorSpeed.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtAnalogAgitatorSpeed.TextChanged += new System.EventHandler(this.txtAnalogAgitatorSpeed_TextChanged);
			this.txtAnalogAgitatorSpeed.Validating += new System.ComponentModel.CancelEventHandler(this.txtAnalogAgitatorSpeed_Validating);
			this.txtAnalogAgitatorSpeed.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
			this.txtAnalogAgitatorSpeed.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtAnalogAgitatorSpeed_KeyUp);
			// 
			// lblAnalogAgitatorSpeed
			// 
			this.lblAnalogAgitatorSpeed.AutoSize = true;
			this.lblAnalogAgitatorSpeed.Location = new System.Drawing.Point(32, 392);
			this.lblAnalogAgitatorSpeed.Name = "lblAnalogAgitatorSpeed";
			this.lblAnalogAgitatorSpeed.Size = new System.Drawing.Size(127, 16);
			this.lblAnalogAgitatorSpeed.TabIndex = 185;
			this.lblAnalogAgitatorSpeed.Text = "Analog agitator speed %";
			// 
			// lblDigitalAgitatorSpeed
			// 
			this.lblDigitalAgitatorSpeed.AutoSize = true;
			this.lblDigitalAgitatorSpeed.Location = new System.Drawing.Point(32, 368);
			this.lblDigitalAgitatorSpeed.Name = "lblDigitalAgitatorSpeed";
			this.lblDigitalAgitatorSpeed.Size = new System.Drawing.Size(111, 16);
			this.lblDigitalAgitatorSpeed.TabIndex = 184;
			this.lblDigitalAgitatorSpeed.Text = "Digital agitator speed";
			// 
			// lblScaleNo
			// 
			this.lblScaleNo.AutoSize = true;
			this.lblScaleNo.Location = new System.Drawing.Point(32, 56);
			this.lblScaleNo.Name = "lblScaleNo";
			this.lblScaleNo.Size = new System.Drawing.Size(53, 16);
			this.lblScaleNo.TabIndex = 183;
			this.lblScaleNo.Text = "Scale No.";
			// 
			// lbl4
			// 
			this.lbl4.AutoSize = true;
			this.lbl4.Location = new System.Drawing.Point(8, 104);
			this.lbl4.Name = "lbl4";
			this.lbl4.Size = new System.Drawing.Size(10, 16);
			this.lbl4.TabIndex = 182;
			this.lbl4.Text = "4";
			// 
			// lbl3
			// 
			this.lbl3.AutoSize = true;
			this.lbl3.Location = new System.Drawing.Point(8, 80);
			this.lbl3.Name = "lbl3";
			this.lbl3.Size = new System.Drawing.Size(10, 16);
			this.lbl3.TabIndex = 181;
			this.lbl3.Text = "3";
			// 
			// lbl2
			// 
			this.lbl2.AutoSize = true;
			this.lbl2.Location = new System.Drawing.Point(8, 56);
			this.lbl2.Name = "lbl2";
			this.lbl2.Size = new System.Drawing.Size(10, 16);
			this.lbl2.TabIndex = 180;
			this.lbl2.Text = "2";
			// 
			// lbl1
			// 
			this.lbl1.AutoSize = true;
			this.lbl1.Location = new System.Drawing.Point(8, 32);
			this.lbl1.Name = "lbl1";
			this.lbl1.Size = new System.Drawing.Size(10, 16);
			this.lbl1.TabIndex = 179;
			this.lbl1.Text = "1";
			// 
			// txtProcessControllerNoIntakeFromBuffertank
			// 
			this.txtProcessControllerNoIntakeFromBuffertank.Location = new System.Drawing.Point(240, 536);
			this.txtProcessControllerNoIntakeFromBuffertank.MaxLength = 3;
			this.txtProcessControllerNoIntakeFromBuffertank.Name = "txtProcessControllerNoIntakeFromBuffertank";
			this.txtProcessControllerNoIntakeFromBuffertank.Size = new System.Drawing.Size(120, 20);
			this.txtProcessControllerNoIntakeFromBuffertank.TabIndex = 21;
			this.txtProcessControllerNoIntakeFromBuffertank.Tag = "lblProcessControllerNoBuffertank";
			this.txtProcessControllerNoIntakeFromBuffertank.Text = "";
			this.txtProcessControllerNoIntakeFromBuffertank.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtProcessControllerNoIntakeFromBuffertank.TextChanged += new System.EventHandler(this.txtAnalogAgitatorSpeed_TextChanged);
			this.txtProcessControllerNoIntakeFromBuffertank.Validating += new System.ComponentModel.CancelEventHandler(this.txtValidating);
			this.txtProcessControllerNoIntakeFromBuffertank.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
			this.txtProcessControllerNoIntakeFromBuffertank.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtKeyUp);
			// 
			// lblProcessControllerNoBuffertank
			// 
			this.lblProcessControllerNoBuffertank.AutoSize = true;
			this.lblProcessControllerNoBuffertank.Location = new System.Drawing.Point(32, 536);
			this.lblProcessControllerNoBuffertank.Name = "lblProcessControllerNoBuffertank";
			this.lblProcessControllerNoBuffertank.Size = new System.Drawing.Size(110, 16);
			this.lblProcessControllerNoBuffertank.TabIndex = 189;
			this.lblProcessControllerNoBuffertank.Text = "Process controller no";
			// 
			// lbl5
			// 
			this.lbl5.AutoSize = true;
			this.lbl5.Location = new System.Drawing.Point(8, 128);
			this.lbl5.Name = "lbl5";
			this.lbl5.Size = new System.Drawing.Size(10, 16);
			this.lbl5.TabIndex = 188;
			this.lbl5.Text = "5";
			// 
			// cbRemoteDigitalAgitatorSpeedIntakeFromBuffertank
			// 
			this.cbRemoteDigitalAgitatorSpeedIntakeFromBuffertank.BackColor = System.Drawing.SystemColors.Window;
			this.cbRemoteDigitalAgitatorSpeedIntakeFromBuffertank.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
			this.cbRemoteDigitalAgitatorSpeedIntakeFromBuffertank.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Flat;
			cbRemoteDigitalAgitatorSpeedIntakeFromBuffertank_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage" +
				" /><Font>Microsoft Sans Serif, 8.25pt</Font><AllowEdit>False</AllowEdit><ColumnH" +
				"eaders>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByBo" +
				"xVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></Grid" +
				"EXLayoutData>";
			this.cbRemoteDigitalAgitatorSpeedIntakeFromBuffertank.DesignTimeLayout = cbRemoteDigitalAgitatorSpeedIntakeFromBuffertank_DesignTimeLayout;
			this.cbRemoteDigitalAgitatorSpeedIntakeFromBuffertank.DisplayMember = "";
			this.cbRemoteDigitalAgitatorSpeedIntakeFromBuffertank.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cbRemoteDigitalAgitatorSpeedIntakeFromBuffertank.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Middle;
			this.cbRemoteDigitalAgitatorSpeedIntakeFromBuffertank.Location = new System.Drawing.Point(240, 464);
			this.cbRemoteDigitalAgitatorSpeedIntakeFromBuffertank.Name = "cbRemoteDigitalAgitatorSpeedIntakeFromBuffertank";
			this.cbRemoteDigitalAgitatorSpeedIntakeFromBuffertank.Size = new System.Drawing.Size(120, 20);
			this.cbRemoteDigitalAgitatorSpeedIntakeFromBuffertank.TabIndex = 18;
			this.cbRemoteDigitalAgitatorSpeedIntakeFromBuffertank.Tag = "lblRemoteDigitalAgitatorSpeed";
			this.cbRemoteDigitalAgitatorSpeedIntakeFromBuffertank.ValueMember = "";
			this.cbRemoteDigitalAgitatorSpeedIntakeFromBuffertank.TextChanged += new System.EventHandler(this.cbRemoteDigitalAgitatorSpeedIntakeFromBuffertank_TextChanged);
			// 
			// lblRemoteDigitalAgitatorSpeed
			// 
			this.lblRemoteDigitalAgitatorSpeed.AutoSize = true;
			this.lblRemoteDigitalAgitatorSpeed.Location = new System.Drawing.Point(32, 464);
			this.lblRemoteDigitalAgitatorSpeed.Name = "lblRemoteDigitalAgitatorSpeed";
			this.lblRemoteDigitalAgitatorSpeed.Size = new System.Drawing.Size(151, 16);
			this.lblRemoteDigitalAgitatorSpeed.TabIndex = 192;
			this.lblRemoteDigitalAgitatorSpeed.Text = "Remote digital agitator speed";
			// 
			// lbl6
			// 
			this.lbl6.AutoSize = true;
			this.lbl6.Location = new System.Drawing.Point(8, 152);
			this.lbl6.Name = "lbl6";
			this.lbl6.Size = new System.Drawing.Size(10, 16);
			this.lbl6.TabIndex = 191;
			this.lbl6.Text = "6";
			// 
			// txtRemoteAnalogAgitatorSpeedIntakeFromBuffertank
			// 
			this.txtRemoteAnalogAgitatorSpeedIntakeFromBuffertank.Location = new System.Drawing.Point(240, 488);
			this.txtRemoteAnalogAgitatorSpeedIntakeFromBuffertank.MaxLength = 3;
			this.txtRemoteAnalogAgitatorSpeedIntakeFromBuffertank.Name = "txtRemoteAnalogAgitatorSpeedIntakeFromBuffertank";
			this.txtRemoteAnalogAgitatorSpeedIntakeFromBuffertank.Size = new System.Drawing.Size(120, 20);
			this.txtRemoteAnalogAgitatorSpeedIntakeFromBuffertank.TabIndex = 19;
			this.txtRemoteAnalogAgitatorSpeedIntakeFromBuffertank.Tag = "lblRemoteAnalogAgitatorSpeed";
			this.txtRemoteAnalogAgitatorSpeedIntakeFromBuffertank.Text = "";
			this.txtRemoteAnalogAgitatorSpeedIntakeFromBuffertank.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtRemoteAnalogAgitatorSpeedIntakeFromBuffertank.TextChanged += new System.EventHandler(this.txtAnalogAgitatorSpeed_TextChanged);
			this.txtRemoteAnalogAgitatorSpeedIntakeFromBuffertank.Validating += new System.ComponentModel.CancelEventHandler(this.txtValidating);
			this.txtRemoteAnalogAgitatorSpeedIntakeFromBuffertank.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
			this.txtRemoteAnalogAgitatorSpeedIntakeFromBuffertank.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtKeyUp);
			// 
			// lblRemoteAnalogAgitatorSpeed
			// 
			this.lblRemoteAnalogAgitatorSpeed.AutoSize = true;
			this.lblRemoteAnalogAgitatorSpeed.Location = new System.Drawing.Point(32, 488);
			this.lblRemoteAnalogAgitatorSpeed.Name = "lblRemoteAnalogAgitatorSpeed";
			this.lblRemoteAnalogAgitatorSpeed.Size = new System.Drawing.Size(156, 16);
			this.lblRemoteAnalogAgitatorSpeed.TabIndex = 195;
			this.lblRemoteAnalogAgitatorSpeed.Text = "Remote analog agitator speed";
			// 
			// lbl7
			// 
			this.lbl7.AutoSize = true;
			this.lbl7.Location = new System.Drawing.Point(8, 176);
			this.lbl7.Name = "lbl7";
			this.lbl7.Size = new System.Drawing.Size(10, 16);
			this.lbl7.TabIndex = 194;
			this.lbl7.Text = "7";
			// 
			// txtIntakeAsComponentNoIntakeFromBuffertank
			// 
			this.txtIntakeAsComponentNoIntakeFromBuffertank.Location = new System.Drawing.Point(240, 440);
			this.txtIntakeAsComponentNoIntakeFromBuffertank.MaxLength = 2;
			this.txtIntakeAsComponentNoIntakeFromBuffertank.Name = "txtIntakeAsComponentNoIntakeFromBuffertank";
			this.txtIntakeAsComponentNoIntakeFromBuffertank.Size = new System.Drawing.Size(120, 20);
			this.txtIntakeAsComponentNoIntakeFromBuffertank.TabIndex = 17;
			this.txtIntakeAsComponentNoIntakeFromBuffertank.Tag = "lblIntakeAsComponentNo";
			this.txtIntakeAsComponentNoIntakeFromBuffertank.Text = "";
			this.txtIntakeAsComponentNoIntakeFromBuffertank.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtIntakeAsComponentNoIntakeFromBuffertank.TextChanged += new System.EventHandler(this.txtAnalogAgitatorSpeed_TextChanged);
			this.txtIntakeAsComponentNoIntakeFromBuffertank.Validating += new System.ComponentModel.CancelEventHandler(this.txtValidating);
			this.txtIntakeAsComponentNoIntakeFromBuffertank.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
			this.txtIntakeAsComponentNoIntakeFromBuffertank.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtKeyUp);
			// 
			// lblIntakeAsComponentNo
			// 
			this.lblIntakeAsComponentNo.AutoSize = true;
			this.lblIntakeAsComponentNo.Location = new System.Drawing.Point(32, 440);
			this.lblIntakeAsComponentNo.Name = "lblIntakeAsComponentNo";
			this.lblIntakeAsComponentNo.Size = new System.Drawing.Size(125, 16);
			this.lblIntakeAsComponentNo.TabIndex = 198;
			this.lblIntakeAsComponentNo.Text = "Intake as component no";
			// 
			// lbl8
			// 
			this.lbl8.AutoSize = true;
			this.lbl8.Location = new System.Drawing.Point(8, 200);
			this.lbl8.Name = "lbl8";
			this.lbl8.Size = new System.Drawing.Size(10, 16);
			this.lbl8.TabIndex = 197;
			this.lbl8.Text = "8";
			// 
			// lbl9
			// 
			this.lbl9.AutoSize = true;
			this.lbl9.Location = new System.Drawing.Point(8, 224);
			this.lbl9.Name = "lbl9";
			this.lbl9.Size = new System.Drawing.Size(10, 16);
			this.lbl9.TabIndex = 200;
			this.lbl9.Text = "9";
			// 
			// lbl10
			// 
			this.lbl10.AutoSize = true;
			this.lbl10.Location = new System.Drawing.Point(8, 248);
			this.lbl10.Name = "lbl10";
			this.lbl10.Size = new System.Drawing.Size(17, 16);
			this.lbl10.TabIndex = 203;
			this.lbl10.Text = "10";
			// 
			// cbPreparationIntakeFromBuffertank
			// 
			this.cbPreparationIntakeFromBuffertank.BackColor = System.Drawing.SystemColors.Window;
			this.cbPreparationIntakeFromBuffertank.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
			this.cbPreparationIntakeFromBuffertank.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Flat;
			cbPreparationIntakeFromBuffertank_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage" +
				" /><Font>Microsoft Sans Serif, 8.25pt</Font><AllowEdit>False</AllowEdit><ColumnH" +
				"eaders>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByBo" +
				"xVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></Grid" +
				"EXLayoutData>";
			this.cbPreparationIntakeFromBuffertank.DesignTimeLayout = cbPreparationIntakeFromBuffertank_DesignTimeLayout;
			this.cbPreparationIntakeFromBuffertank.DisplayMember = "";
			this.cbPreparationIntakeFromBuffertank.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cbPreparationIntakeFromBuffertank.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Middle;
			this.cbPreparationIntakeFromBuffertank.Location = new System.Drawing.Point(240, 224);
			this.cbPreparationIntakeFromBuffertank.Name = "cbPreparationIntakeFromBuffertank";
			this.cbPreparationIntakeFromBuffertank.Size = new System.Drawing.Size(120, 20);
			this.cbPreparationIntakeFromBuffertank.TabIndex = 8;
			this.cbPreparationIntakeFromBuffertank.Tag = "lblPreparation";
			this.cbPreparationIntakeFromBuffertank.ValueMember = "";
			this.cbPreparationIntakeFromBuffertank.TextChanged += new System.EventHandler(this.cbRemoteDigitalAgitatorSpeedIntakeFromBuffertank_TextChanged);
			// 
			// lblPreparation
			// 
			this.lblPreparation.AutoSize = true;
			this.lblPreparation.Location = new System.Drawing.Point(32, 224);
			this.lblPreparation.Name = "lblPreparation";
			this.lblPreparation.Size = new System.Drawing.Size(63, 16);
			this.lblPreparation.TabIndex = 207;
			this.lblPreparation.Text = "Preparation";
			// 
			// lbl11
			// 
			this.lbl11.AutoSize = true;
			this.lbl11.Location = new System.Drawing.Point(8, 272);
			this.lbl11.Name = "lbl11";
			this.lbl11.Size = new System.Drawing.Size(17, 16);
			this.lbl11.TabIndex = 206;
			this.lbl11.Text = "11";
			// 
			// lblPercentOfDailyQuantity
			// 
			this.lblPercentOfDailyQuantity.AutoSize = true;
			this.lblPercentOfDailyQuantity.Location = new System.Drawing.Point(32, 80);
			this.lblPercentOfDailyQuantity.Name = "lblPercentOfDailyQuantity";
			this.lblPercentOfDailyQuantity.Size = new System.Drawing.Size(124, 16);
			this.lblPercentOfDailyQuantity.TabIndex = 1003;
			this.lblPercentOfDailyQuantity.Text = "percent of daily quantity";
			// 
			// txtPercentofdailyquantityIntakeFromBuffertank
			// 
			this.txtPercentofdailyquantityIntakeFromBuffertank.Location = new System.Drawing.Point(240, 80);
			this.txtPercentofdailyquantityIntakeFromBuffertank.MaxLength = 8;
			this.txtPercentofdailyquantityIntakeFromBuffertank.Name = "txtPercentofdailyquantityIntakeFromBuffertank";
			this.txtPercentofdailyquantityIntakeFromBuffertank.Size = new System.Drawing.Size(120, 20);
			this.txtPercentofdailyquantityIntakeFromBuffertank.TabIndex = 2;
			this.txtPercentofdailyquantityIntakeFromBuffertank.Tag = "lblPercentofdilyQuantity";
			this.txtPercentofdailyquantityIntakeFromBuffertank.Text = "";
			this.txtPercentofdailyquantityIntakeFromBuffertank.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtPercentofdailyquantityIntakeFromBuffertank.TextChanged += new System.EventHandler(this.txtAnalogAgitatorSpeed_TextChanged);
			this.txtPercentofdailyquantityIntakeFromBuffertank.Validating += new System.ComponentModel.CancelEventHandler(this.txtValidating);
			this.txtPercentofdailyquantityIntakeFromBuffertank.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
			this.txtPercentofdailyquantityIntakeFromBuffertank.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtKeyUp);
			// 
			// lbl12
			// 
			this.lbl12.AutoSize = true;
			this.lbl12.Location = new System.Drawing.Point(8, 296);
			this.lbl12.Name = "lbl12";
			this.lbl12.Size = new System.Drawing.Size(17, 16);
			this.lbl12.TabIndex = 1005;
			this.lbl12.Text = "12";
			// 
			// cbIntakeTypeIntakeFromBuffertank
			// 
			this.cbIntakeTypeIntakeFromBuffertank.BackColor = System.Drawing.SystemColors.Window;
			this.cbIntakeTypeIntakeFromBuffertank.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
			this.cbIntakeTypeIntakeFromBuffertank.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Flat;
			cbIntakeTypeIntakeFromBuffertank_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage" +
				" /><Font>Microsoft Sans Serif, 8.25pt</Font><AllowEdit>False</AllowEdit><ColumnH" +
				"eaders>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByBo" +
				"xVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></Grid" +
				"EXLayoutData>";
			this.cbIntakeTypeIntakeFromBuffertank.DesignTimeLayout = cbIntakeTypeIntakeFromBuffertank_DesignTimeLayout;
			this.cbIntakeTypeIntakeFromBuffertank.DisplayMember = "";
			this.cbIntakeTypeIntakeFromBuffertank.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cbIntakeTypeIntakeFromBuffertank.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Middle;
			this.cbIntakeTypeIntakeFromBuffertank.Location = new System.Drawing.Point(240, 296);
			this.cbIntakeTypeIntakeFromBuffertank.Name = "cbIntakeTypeIntakeFromBuffertank";
			this.cbIntakeTypeIntakeFromBuffertank.Size = new System.Drawing.Size(120, 20);
			this.cbIntakeTypeIntakeFromBuffertank.TabIndex = 11;
			this.cbIntakeTypeIntakeFromBuffertank.Tag = "lblIntakeType";
			this.cbIntakeTypeIntakeFromBuffertank.ValueMember = "";
			this.cbIntakeTypeIntakeFromBuffertank.TextChanged += new System.EventHandler(this.cbIntakeType_TextChanged);
			// 
			// lblIntakeType
			// 
			this.lblIntakeType.AutoSize = true;
			this.lblIntakeType.Location = new System.Drawing.Point(32, 296);
			this.lblIntakeType.Name = "lblIntakeType";
			this.lblIntakeType.Size = new System.Drawing.Size(63, 16);
			this.lblIntakeType.TabIndex = 1007;
			this.lblIntakeType.Text = "Intake Type";
			// 
			// lbl13
			// 
			this.lbl13.AutoSize = true;
			this.lbl13.Location = new System.Drawing.Point(8, 320);
			this.lbl13.Name = "lbl13";
			this.lbl13.Size = new System.Drawing.Size(17, 16);
			this.lbl13.TabIndex = 1008;
			this.lbl13.Text = "13";
			// 
			// lbl14
			// 
			this.lbl14.AutoSize = true;
			this.lbl14.Location = new System.Drawing.Point(8, 344);
			this.lbl14.Name = "lbl14";
			this.lbl14.Size = new System.Drawing.Size(17, 16);
			this.lbl14.TabIndex = 1011;
			this.lbl14.Text = "14";
			// 
			// txtIntakeNumberIntakeFromBuffertank
			// 
			this.txtIntakeNumberIntakeFromBuffertank.Location = new System.Drawing.Point(240, 104);
			this.txtIntakeNumberIntakeFromBuffertank.MaxLength = 8;
			this.txtIntakeNumberIntakeFromBuffertank.Name = "txtIntakeNumberIntakeFromBuffertank";
			this.txtIntakeNumberIntakeFromBuffertank.Size = new System.Drawing.Size(120, 20);
			this.txtIntakeNumberIntakeFromBuffertank.TabIndex = 3;
			this.txtIntakeNumberIntakeFromBuffertank.Tag = "lblIntakeNumber";
			this.txtIntakeNumberIntakeFromBuffertank.Text = "";
			this.txtIntakeNumberIntakeFromBuffertank.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtIntakeNumberIntakeFromBuffertank.TextChanged += new System.EventHandler(this.txtAnalogAgitatorSpeed_TextChanged);
			this.txtIntakeNumberIntakeFromBuffertank.Validating += new System.ComponentModel.CancelEventHandler(this.txtValidating);
			this.txtIntakeNumberIntakeFromBuffertank.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
			this.txtIntakeNumberIntakeFromBuffertank.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtKeyUp);
			// 
			// lblIntakeNumber
			// 
			this.lblIntakeNumber.AutoSize = true;
			this.lblIntakeNumber.Location = new System.Drawing.Point(32, 104);
			this.lblIntakeNumber.Name = "lblIntakeNumber";
			this.lblIntakeNumber.Size = new System.Drawing.Size(78, 16);
			this.lblIntakeNumber.TabIndex = 1009;
			this.lblIntakeNumber.Text = "Intake Number";
			// 
			// lbl15
			// 
			this.lbl15.AutoSize = true;
			this.lbl15.Location = new System.Drawing.Point(8, 368);
			this.lbl15.Name = "lbl15";
			this.lbl15.Size = new System.Drawing.Size(17, 16);
			this.lbl15.TabIndex = 1014;
			this.lbl15.Text = "15";
			// 
			// txtMaxIntakeAtPenIntakeFromBuffertank
			// 
			this.txtMaxIntakeAtPenIntakeFromBuffertank.Location = new System.Drawing.Point(240, 128);
			this.txtMaxIntakeAtPenIntakeFromBuffertank.MaxLength = 8;
			this.txtMaxIntakeAtPenIntakeFromBuffertank.Name = "txtMaxIntakeAtPenIntakeFromBuffertank";
			this.txtMaxIntakeAtPenIntakeFromBuffertank.Size = new System.Drawing.Size(120, 20);
			this.txtMaxIntakeAtPenIntakeFromBuffertank.TabIndex = 4;
			this.txtMaxIntakeAtPenIntakeFromBuffertank.Tag = "lblMaxIntakeAtPen";
			this.txtMaxIntakeAtPenIntakeFromBuffertank.Text = "";
			this.txtMaxIntakeAtPenIntakeFromBuffertank.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtMaxIntakeAtPenIntakeFromBuffertank.TextChanged += new System.EventHandler(this.txtAnalogAgitatorSpeed_TextChanged);
			this.txtMaxIntakeAtPenIntakeFromBuffertank.Validating += new System.ComponentModel.CancelEventHandler(this.txtValidating);
			this.txtMaxIntakeAtPenIntakeFromBuffertank.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
			this.txtMaxIntakeAtPenIntakeFromBuffertank.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtKeyUp);
			// 
			// lblMaxIntakeAtPen
			// 
			this.lblMaxIntakeAtPen.AutoSize = true;
			this.lblMaxIntakeAtPen.Location = new System.Drawing.Point(32, 128);
			this.lblMaxIntakeAtPen.Name = "lblMaxIntakeAtPen";
			this.lblMaxIntakeAtPen.Size = new System.Drawing.Size(93, 16);
			this.lblMaxIntakeAtPen.TabIndex = 1012;
			this.lblMaxIntakeAtPen.Text = "Max intake at pen";
			// 
			// lbl18
			// 
			this.lbl18.AutoSize = true;
			this.lbl18.Location = new System.Drawing.Point(8, 440);
			this.lbl18.Name = "lbl18";
			this.lbl18.Size = new System.Drawing.Size(17, 16);
			this.lbl18.TabIndex = 1023;
			this.lbl18.Text = "18";
			// 
			// txtLastPenInIntakeCalculationIntakeFromBuffertank
			// 
			this.txtLastPenInIntakeCalculationIntakeFromBuffertank.Location = new System.Drawing.Point(240, 176);
			this.txtLastPenInIntakeCalculationIntakeFromBuffertank.MaxLength = 8;
			this.txtLastPenInIntakeCalculationIntakeFromBuffertank.Name = "txtLastPenInIntakeCalculationIntakeFromBuffertank";
			this.txtLastPenInIntakeCalculationIntakeFromBuffertank.Size = new System.Drawing.Size(120, 20);
			this.txtLastPenInIntakeCalculationIntakeFromBuffertank.TabIndex = 6;
			this.txtLastPenInIntakeCalculationIntakeFromBuffertank.Tag = "lblLastPenInIntakeCalculation";
			this.txtLastPenInIntakeCalculationIntakeFromBuffertank.Text = "";
			this.txtLastPenInIntakeCalculationIntakeFromBuffertank.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtLastPenInIntakeCalculationIntakeFromBuffertank.TextChanged += new System.EventHandler(this.txtAnalogAgitatorSpeed_TextChanged);
			this.txtLastPenInIntakeCalculationIntakeFromBuffertank.Validating += new System.ComponentModel.CancelEventHandler(this.txtValidating);
			this.txtLastPenInIntakeCalculationIntakeFromBuffertank.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
			this.txtLastPenInIntakeCalculationIntakeFromBuffertank.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtKeyUp);
			// 
			// lblLastPenInIntakeCalculation
			// 
			this.lblLastPenInIntakeCalculation.AutoSize = true;
			this.lblLastPenInIntakeCalculation.Location = new System.Drawing.Point(32, 176);
			this.lblLastPenInIntakeCalculation.Name = "lblLastPenInIntakeCalculation";
			this.lblLastPenInIntakeCalculation.Size = new System.Drawing.Size(149, 16);
			this.lblLastPenInIntakeCalculation.TabIndex = 1021;
			this.lblLastPenInIntakeCalculation.Text = "Last pen in intake calculation";
			// 
			// lbl17
			// 
			this.lbl17.AutoSize = true;
			this.lbl17.Location = new System.Drawing.Point(8, 416);
			this.lbl17.Name = "lbl17";
			this.lbl17.Size = new System.Drawing.Size(17, 16);
			this.lbl17.TabIndex = 1020;
			this.lbl17.Text = "17";
			// 
			// lblMixture
			// 
			this.lblMixture.AutoSize = true;
			this.lblMixture.Location = new System.Drawing.Point(32, 200);
			this.lblMixture.Name = "lblMixture";
			this.lblMixture.Size = new System.Drawing.Size(41, 16);
			this.lblMixture.TabIndex = 1018;
			this.lblMixture.Text = "Mixture";
			// 
			// lbl16
			// 
			this.lbl16.AutoSize = true;
			this.lbl16.Location = new System.Drawing.Point(8, 392);
			this.lbl16.Name = "lbl16";
			this.lbl16.Size = new System.Drawing.Size(17, 16);
			this.lbl16.TabIndex = 1017;
			this.lbl16.Text = "16";
			// 
			// txtFirstPenInIntakeCalculationIntakeFromBuffertank
			// 
			this.txtFirstPenInIntakeCalculationIntakeFromBuffertank.Location = new System.Drawing.Point(240, 152);
			this.txtFirstPenInIntakeCalculationIntakeFromBuffertank.MaxLength = 8;
			this.txtFirstPenInIntakeCalculationIntakeFromBuffertank.Name = "txtFirstPenInIntakeCalculationIntakeFromBuffertank";
			this.txtFirstPenInIntakeCalculationIntakeFromBuffertank.Size = new System.Drawing.Size(120, 20);
			this.txtFirstPenInIntakeCalculationIntakeFromBuffertank.TabIndex = 5;
			this.txtFirstPenInIntakeCalculationIntakeFromBuffertank.Tag = "lblFirstPenInIntakeCalculation";
			this.txtFirstPenInIntakeCalculationIntakeFromBuffertank.Text = "";
			this.txtFirstPenInIntakeCalculationIntakeFromBuffertank.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtFirstPenInIntakeCalculationIntakeFromBuffertank.TextChanged += new System.EventHandler(this.txtAnalogAgitatorSpeed_TextChanged);
			this.txtFirstPenInIntakeCalculationIntakeFromBuffertank.Validating += new System.ComponentModel.CancelEventHandler(this.txtValidating);
			this.txtFirstPenInIntakeCalculationIntakeFromBuffertank.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
			this.txtFirstPenInIntakeCalculationIntakeFromBuffertank.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtKeyUp);
			// 
			// lblFirstPenInIntakeCalculation
			// 
			this.lblFirstPenInIntakeCalculation.AutoSize = true;
			this.lblFirstPenInIntakeCalculation.Location = new System.Drawing.Point(32, 152);
			this.lblFirstPenInIntakeCalculation.Name = "lblFirstPenInIntakeCalculation";
			this.lblFirstPenInIntakeCalculation.Size = new System.Drawing.Size(150, 16);
			this.lblFirstPenInIntakeCalculation.TabIndex = 1015;
			this.lblFirstPenInIntakeCalculation.Text = "First pen in intake calculation";
			// 
			// cbAddQuantityMixIntakeIntakeFromBuffertank
			// 
			this.cbAddQuantityMixIntakeIntakeFromBuffertank.BackColor = System.Drawing.SystemColors.Window;
			this.cbAddQuantityMixIntakeIntakeFromBuffertank.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
			this.cbAddQuantityMixIntakeIntakeFromBuffertank.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Flat;
			cbAddQuantityMixIntakeIntakeFromBuffertank_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage" +
				" /><Font>Microsoft Sans Serif, 8.25pt</Font><AllowEdit>False</AllowEdit><ColumnH" +
				"eaders>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByBo" +
				"xVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></Grid" +
				"EXLayoutData>";
			this.cbAddQuantityMixIntakeIntakeFromBuffertank.DesignTimeLayout = cbAddQuantityMixIntakeIntakeFromBuffertank_DesignTimeLayout;
			this.cbAddQuantityMixIntakeIntakeFromBuffertank.DisplayMember = "";
			this.cbAddQuantityMixIntakeIntakeFromBuffertank.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cbAddQuantityMixIntakeIntakeFromBuffertank.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Middle;
			this.cbAddQuantityMixIntakeIntakeFromBuffertank.Location = new System.Drawing.Point(240, 248);
			this.cbAddQuantityMixIntakeIntakeFromBuffertank.Name = "cbAddQuantityMixIntakeIntakeFromBuffertank";
			this.cbAddQuantityMixIntakeIntakeFromBuffertank.Size = new System.Drawing.Size(120, 20);
			this.cbAddQuantityMixIntakeIntakeFromBuffertank.TabIndex = 9;
			this.cbAddQuantityMixIntakeIntakeFromBuffertank.Tag = "lblRegulationOfIntakeQuantity";
			this.cbAddQuantityMixIntakeIntakeFromBuffertank.ValueMember = "";
			this.cbAddQuantityMixIntakeIntakeFromBuffertank.TextChanged += new System.EventHandler(this.cbIntakeType_TextChanged);
			// 
			// lblRegulationOfIntakeQuantity
			// 
			this.lblRegulationOfIntakeQuantity.AutoSize = true;
			this.lblRegulationOfIntakeQuantity.Location = new System.Drawing.Point(32, 248);
			this.lblRegulationOfIntakeQuantity.Name = "lblRegulationOfIntakeQuantity";
			this.lblRegulationOfIntakeQuantity.Size = new System.Drawing.Size(147, 16);
			this.lblRegulationOfIntakeQuantity.TabIndex = 1026;
			this.lblRegulationOfIntakeQuantity.Text = "Regulation of intake quantity";
			// 
			// lbl19
			// 
			this.lbl19.AutoSize = true;
			this.lbl19.Location = new System.Drawing.Point(8, 464);
			this.lbl19.Name = "lbl19";
			this.lbl19.Size = new System.Drawing.Size(17, 16);
			this.lbl19.TabIndex = 1025;
			this.lbl19.Text = "19";
			// 
			// txtRegulationQuantityMixIntakeIntakeFromBuffertank
			// 
			this.txtRegulationQuantityMixIntakeIntakeFromBuffertank.Location = new System.Drawing.Point(240, 272);
			this.txtRegulationQuantityMixIntakeIntakeFromBuffertank.MaxLength = 8;
			this.txtRegulationQuantityMixIntakeIntakeFromBuffertank.Name = "txtRegulationQuantityMixIntakeIntakeFromBuffertank";
			this.txtRegulationQuantityMixIntakeIntakeFromBuffertank.Size = new System.Drawing.Size(120, 20);
			this.txtRegulationQuantityMixIntakeIntakeFromBuffertank.TabIndex = 10;
			this.txtRegulationQuantityMixIntakeIntakeFromBuffertank.Tag = "lblRegulationQuantity";
			this.txtRegulationQuantityMixIntakeIntakeFromBuffertank.Text = "";
			this.txtRegulationQuantityMixIntakeIntakeFromBuffertank.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtRegulationQuantityMixIntakeIntakeFromBuffertank.TextChanged += new System.EventHandler(this.txtAnalogAgitatorSpeed_TextChanged);
			this.txtRegulationQuantityMixIntakeIntakeFromBuffertank.Validating += new System.ComponentModel.CancelEventHandler(this.txtValidating);
			this.txtRegulationQuantityMixIntakeIntakeFromBuffertank.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
			this.txtRegulationQuantityMixIntakeIntakeFromBuffertank.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtKeyUp);
			// 
			// lblRegulationQuantity
			// 
			this.lblRegulationQuantity.AutoSize = true;
			this.lblRegulationQuantity.Location = new System.Drawing.Point(32, 272);
			this.lblRegulationQuantity.Name = "lblRegulationQuantity";
			this.lblRegulationQuantity.Size = new System.Drawing.Size(101, 16);
			this.lblRegulationQuantity.TabIndex = 1029;
			this.lblRegulationQuantity.Text = "Regulation quantity";
			// 
			// lbl20
			// 
			this.lbl20.AutoSize = true;
			this.lbl20.Location = new System.Drawing.Point(8, 488);
			this.lbl20.Name = "lbl20";
			this.lbl20.Size = new System.Drawing.Size(17, 16);
			this.lbl20.TabIndex = 1028;
			this.lbl20.Text = "20";
			// 
			// cbIntakeMixMixIntakeIntakeFromBuffertank
			// 
			this.cbIntakeMixMixIntakeIntakeFromBuffertank.BackColor = System.Drawing.SystemColors.Window;
			this.cbIntakeMixMixIntakeIntakeFromBuffertank.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
			this.cbIntakeMixMixIntakeIntakeFromBuffertank.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Flat;
			cbIntakeMixMixIntakeIntakeFromBuffertank_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage" +
				" /><Font>Microsoft Sans Serif, 8.25pt</Font><AllowEdit>False</AllowEdit><ColumnH" +
				"eaders>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByBo" +
				"xVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></Grid" +
				"EXLayoutData>";
			this.cbIntakeMixMixIntakeIntakeFromBuffertank.DesignTimeLayout = cbIntakeMixMixIntakeIntakeFromBuffertank_DesignTimeLayout;
			this.cbIntakeMixMixIntakeIntakeFromBuffertank.DisplayMember = "";
			this.cbIntakeMixMixIntakeIntakeFromBuffertank.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cbIntakeMixMixIntakeIntakeFromBuffertank.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Middle;
			this.cbIntakeMixMixIntakeIntakeFromBuffertank.Location = new System.Drawing.Point(240, 32);
			this.cbIntakeMixMixIntakeIntakeFromBuffertank.Name = "cbIntakeMixMixIntakeIntakeFromBuffertank";
			this.cbIntakeMixMixIntakeIntakeFromBuffertank.Size = new System.Drawing.Size(120, 20);
			this.cbIntakeMixMixIntakeIntakeFromBuffertank.TabIndex = 0;
			this.cbIntakeMixMixIntakeIntakeFromBuffertank.Tag = "lblIntakeMix";
			this.cbIntakeMixMixIntakeIntakeFromBuffertank.ValueMember = "";
			this.cbIntakeMixMixIntakeIntakeFromBuffertank.TextChanged += new System.EventHandler(this.cbIntakeType_TextChanged);
			// 
			// lblIntakeMix
			// 
			this.lblIntakeMix.AutoSize = true;
			this.lblIntakeMix.Location = new System.Drawing.Point(32, 32);
			this.lblIntakeMix.Name = "lblIntakeMix";
			this.lblIntakeMix.Size = new System.Drawing.Size(56, 16);
			this.lblIntakeMix.TabIndex = 1032;
			this.lblIntakeMix.Text = "Intake mix";
			// 
			// lbl21
			// 
			this.lbl21.AutoSize = true;
			this.lbl21.Location = new System.Drawing.Point(8, 512);
			this.lbl21.Name = "lbl21";
			this.lbl21.Size = new System.Drawing.Size(17, 16);
			this.lbl21.TabIndex = 1031;
			this.lbl21.Text = "21";
			// 
			// txtReceiverProcesscontrollerNoIntakeFromBuffertank
			// 
			this.txtReceiverProcesscontrollerNoIntakeFromBuffertank.Location = new System.Drawing.Point(240, 344);
			this.txtReceiverProcesscontrollerNoIntakeFromBuffertank.MaxLength = 2;
			this.txtReceiverProcesscontrollerNoIntakeFromBuffertank.Name = "txtReceiverProcesscontrollerNoIntakeFromBuffertank";
			this.txtReceiverProcesscontrollerNoIntakeFromBuffertank.Size = new System.Drawing.Size(120, 20);
			this.txtReceiverProcesscontrollerNoIntakeFromBuffertank.TabIndex = 13;
			this.txtReceiverProcesscontrollerNoIntakeFromBuffertank.Tag = "lblReceiverProcesscontrollerNo";
			this.txtReceiverProcesscontrollerNoIntakeFromBuffertank.Text = "";
			this.txtReceiverProcesscontrollerNoIntakeFromBuffertank.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtReceiverProcesscontrollerNoIntakeFromBuffertank.TextChanged += new System.EventHandler(this.txtAnalogAgitatorSpeed_TextChanged);
			this.txtReceiverProcesscontrollerNoIntakeFromBuffertank.Validating += new System.ComponentModel.CancelEventHandler(this.txtValidating);
			this.txtReceiverProcesscontrollerNoIntakeFromBuffertank.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
			this.txtReceiverProcesscontrollerNoIntakeFromBuffertank.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtKeyUp);
			// 
			// lblReceiverProcesscontrollerNo
			// 
			this.lblReceiverProcesscontrollerNo.AutoSize = true;
			this.lblReceiverProcesscontrollerNo.Location = new System.Drawing.Point(32, 344);
			this.lblReceiverProcesscontrollerNo.Name = "lblReceiverProcesscontrollerNo";
			this.lblReceiverProcesscontrollerNo.Size = new System.Drawing.Size(161, 16);
			this.lblReceiverProcesscontrollerNo.TabIndex = 1038;
			this.lblReceiverProcesscontrollerNo.Text = "Receiver Process controller no.";
			// 
			// txtReceiverScaleIntakeFromBuffertank
			// 
			this.txtReceiverScaleIntakeFromBuffertank.Location = new System.Drawing.Point(240, 320);
			this.txtReceiverScaleIntakeFromBuffertank.MaxLength = 1;
			this.txtReceiverScaleIntakeFromBuffertank.Name = "txtReceiverScaleIntakeFromBuffertank";
			this.txtReceiverScaleIntakeFromBuffertank.Size = new System.Drawing.Size(120, 20);
			this.txtReceiverScaleIntakeFromBuffertank.TabIndex = 12;
			this.txtReceiverScaleIntakeFromBuffertank.Tag = "lblReceiverScale";
			this.txtReceiverScaleIntakeFromBuffertank.Text = "";
			this.txtReceiverScaleIntakeFromBuffertank.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtReceiverScaleIntakeFromBuffertank.TextChanged += new System.EventHandler(this.txtAnalogAgitatorSpeed_TextChanged);
			this.txtReceiverScaleIntakeFromBuffertank.Validating += new System.ComponentModel.CancelEventHandler(this.txtValidating);
			this.txtReceiverScaleIntakeFromBuffertank.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
			this.txtReceiverScaleIntakeFromBuffertank.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtKeyUp);
			// 
			// lblReceiverScale
			// 
			this.lblReceiverScale.AutoSize = true;
			this.lblReceiverScale.Location = new System.Drawing.Point(32, 320);
			this.lblReceiverScale.Name = "lblReceiverScale";
			this.lblReceiverScale.Size = new System.Drawing.Size(78, 16);
			this.lblReceiverScale.TabIndex = 1037;
			this.lblReceiverScale.Text = "Receiver scale";
			// 
			// lbl23
			// 
			this.lbl23.AutoSize = true;
			this.lbl23.Location = new System.Drawing.Point(8, 560);
			this.lbl23.Name = "lbl23";
			this.lbl23.Size = new System.Drawing.Size(17, 16);
			this.lbl23.TabIndex = 1036;
			this.lbl23.Text = "23";
			// 
			// lbl22
			// 
			this.lbl22.AutoSize = true;
			this.lbl22.Location = new System.Drawing.Point(8, 536);
			this.lbl22.Name = "lbl22";
			this.lbl22.Size = new System.Drawing.Size(17, 16);
			this.lbl22.TabIndex = 1035;
			this.lbl22.Text = "22";
			// 
			// cbAmountTypeFromResidueTankIntakeFromBuffertank
			// 
			this.cbAmountTypeFromResidueTankIntakeFromBuffertank.BackColor = System.Drawing.SystemColors.Window;
			this.cbAmountTypeFromResidueTankIntakeFromBuffertank.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
			this.cbAmountTypeFromResidueTankIntakeFromBuffertank.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Flat;
			cbAmountTypeFromResidueTankIntakeFromBuffertank_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage" +
				" /><Font>Microsoft Sans Serif, 8.25pt</Font><AllowEdit>False</AllowEdit><ColumnH" +
				"eaders>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByBo" +
				"xVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></Grid" +
				"EXLayoutData>";
			this.cbAmountTypeFromResidueTankIntakeFromBuffertank.DesignTimeLayout = cbAmountTypeFromResidueTankIntakeFromBuffertank_DesignTimeLayout;
			this.cbAmountTypeFromResidueTankIntakeFromBuffertank.DisplayMember = "";
			this.cbAmountTypeFromResidueTankIntakeFromBuffertank.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cbAmountTypeFromResidueTankIntakeFromBuffertank.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Middle;
			this.cbAmountTypeFromResidueTankIntakeFromBuffertank.Location = new System.Drawing.Point(240, 560);
			this.cbAmountTypeFromResidueTankIntakeFromBuffertank.Name = "cbAmountTypeFromResidueTankIntakeFromBuffertank";
			this.cbAmountTypeFromResidueTankIntakeFromBuffertank.Size = new System.Drawing.Size(120, 20);
			this.cbAmountTypeFromResidueTankIntakeFromBuffertank.TabIndex = 22;
			this.cbAmountTypeFromResidueTankIntakeFromBuffertank.Tag = "lblAmountTypeFromResidueTank";
			this.cbAmountTypeFromResidueTankIntakeFromBuffertank.ValueMember = "";
			this.cbAmountTypeFromResidueTankIntakeFromBuffertank.TextChanged += new System.EventHandler(this.cbIntakeType_TextChanged);
			// 
			// lblAmountTypeFromResidueTank
			// 
			this.lblAmountTypeFromResidueTank.AutoSize = true;
			this.lblAmountTypeFromResidueTank.Location = new System.Drawing.Point(32, 560);
			this.lblAmountTypeFromResidueTank.Name = "lblAmountTypeFromResidueTank";
			this.lblAmountTypeFromResidueTank.Size = new System.Drawing.Size(150, 16);
			this.lblAmountTypeFromResidueTank.TabIndex = 1041;
			this.lblAmountTypeFromResidueTank.Text = "Amount type from buffer tank";
			// 
			// txtMaxIntakeFromResidueTankIntakeFromBuffertank
			// 
			this.txtMaxIntakeFromResidueTankIntakeFromBuffertank.Location = new System.Drawing.Point(240, 584);
			this.txtMaxIntakeFromResidueTankIntakeFromBuffertank.MaxLength = 8;
			this.txtMaxIntakeFromResidueTankIntakeFromBuffertank.Name = "txtMaxIntakeFromResidueTankIntakeFromBuffertank";
			this.txtMaxIntakeFromResidueTankIntakeFromBuffertank.Size = new System.Drawing.Size(120, 20);
			this.txtMaxIntakeFromResidueTankIntakeFromBuffertank.TabIndex = 23;
			this.txtMaxIntakeFromResidueTankIntakeFromBuffertank.Tag = "lblMaxIntakeFromResidueTank";
			this.txtMaxIntakeFromResidueTankIntakeFromBuffertank.Text = "";
			this.txtMaxIntakeFromResidueTankIntakeFromBuffertank.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtMaxIntakeFromResidueTankIntakeFromBuffertank.TextChanged += new System.EventHandler(this.txtAnalogAgitatorSpeed_TextChanged);
			this.txtMaxIntakeFromResidueTankIntakeFromBuffertank.Validating += new System.ComponentModel.CancelEventHandler(this.txtValidating);
			this.txtMaxIntakeFromResidueTankIntakeFromBuffertank.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
			this.txtMaxIntakeFromResidueTankIntakeFromBuffertank.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtKeyUp);
			// 
			// lblMaxIntakeFromResidueTank
			// 
			this.lblMaxIntakeFromResidueTank.AutoSize = true;
			this.lblMaxIntakeFromResidueTank.Location = new System.Drawing.Point(32, 584);
			this.lblMaxIntakeFromResidueTank.Name = "lblMaxIntakeFromResidueTank";
			this.lblMaxIntakeFromResidueTank.Size = new System.Drawing.Size(141, 16);
			this.lblMaxIntakeFromResidueTank.TabIndex = 1042;
			this.lblMaxIntakeFromResidueTank.Text = "Max intake from buffer tank";
			// 
			// lbl26
			// 
			this.lbl26.AutoSize = true;
			this.lbl26.Location = new System.Drawing.Point(8, 632);
			this.lbl26.Name = "lbl26";
			this.lbl26.Size = new System.Drawing.Size(17, 16);
			this.lbl26.TabIndex = 1055;
			this.lbl26.Text = "26";
			// 
			// lblIsResidueFree
			// 
			this.lblIsResidueFree.AutoSize = true;
			this.lblIsResidueFree.Location = new System.Drawing.Point(32, 680);
			this.lblIsResidueFree.Name = "lblIsResidueFree";
			this.lblIsResidueFree.Size = new System.Drawing.Size(77, 16);
			this.lblIsResidueFree.TabIndex = 1054;
			this.lblIsResidueFree.Text = "Is residueFree";
			// 
			// chbIsResidueFreeIntakeFromBuffertank
			// 
			this.chbIsResidueFreeIntakeFromBuffertank.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chbIsResidueFreeIntakeFromBuffertank.Location = new System.Drawing.Point(344, 672);
			this.chbIsResidueFreeIntakeFromBuffertank.Name = "chbIsResidueFreeIntakeFromBuffertank";
			this.chbIsResidueFreeIntakeFromBuffertank.Size = new System.Drawing.Size(16, 24);
			this.chbIsResidueFreeIntakeFromBuffertank.TabIndex = 27;
			this.chbIsResidueFreeIntakeFromBuffertank.Tag = "lblIsResidueFree";
			this.chbIsResidueFreeIntakeFromBuffertank.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chblblCalculateWithRestQuantity_KeyUp);
			this.chbIsResidueFreeIntakeFromBuffertank.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chblblCalculateWithRestQuantity_MouseUp);
			// 
			// LBL27
			// 
			this.LBL27.AutoSize = true;
			this.LBL27.Location = new System.Drawing.Point(8, 656);
			this.LBL27.Name = "LBL27";
			this.LBL27.Size = new System.Drawing.Size(17, 16);
			this.LBL27.TabIndex = 1053;
			this.LBL27.Text = "27";
			// 
			// lbl25
			// 
			this.lbl25.AutoSize = true;
			this.lbl25.Location = new System.Drawing.Point(8, 608);
			this.lbl25.Name = "lbl25";
			this.lbl25.Size = new System.Drawing.Size(17, 16);
			this.lbl25.TabIndex = 1052;
			this.lbl25.Text = "25";
			// 
			// lblDecompositionOfRestQuantityPipes
			// 
			this.lblDecompositionOfRestQuantityPipes.AutoSize = true;
			this.lblDecompositionOfRestQuantityPipes.Location = new System.Drawing.Point(32, 656);
			this.lblDecompositionOfRestQuantityPipes.Name = "lblDecompositionOfRestQuantityPipes";
			this.lblDecompositionOfRestQuantityPipes.Size = new System.Drawing.Size(186, 16);
			this.lblDecompositionOfRestQuantityPipes.TabIndex = 1051;
			this.lblDecompositionOfRestQuantityPipes.Text = "Decomposition of rest quantity pipes";
			// 
			// lblDecompositionOfRestQuantityTank
			// 
			this.lblDecompositionOfRestQuantityTank.AutoSize = true;
			this.lblDecompositionOfRestQuantityTank.Location = new System.Drawing.Point(32, 632);
			this.lblDecompositionOfRestQuantityTank.Name = "lblDecompositionOfRestQuantityTank";
			this.lblDecompositionOfRestQuantityTank.Size = new System.Drawing.Size(181, 16);
			this.lblDecompositionOfRestQuantityTank.TabIndex = 1050;
			this.lblDecompositionOfRestQuantityTank.Text = "Decomposition of rest quantity tank";
			// 
			// lblCalculateWithRestQuantity
			// 
			this.lblCalculateWithRestQuantity.AutoSize = true;
			this.lblCalculateWithRestQuantity.Location = new System.Drawing.Point(32, 608);
			this.lblCalculateWithRestQuantity.Name = "lblCalculateWithRestQuantity";
			this.lblCalculateWithRestQuantity.Size = new System.Drawing.Size(139, 16);
			this.lblCalculateWithRestQuantity.TabIndex = 1049;
			this.lblCalculateWithRestQuantity.Text = "Calculate with rest quantity";
			// 
			// chbDecompositionOfRestQuantityPipesIntakeFromBuffertank
			// 
			this.chbDecompositionOfRestQuantityPipesIntakeFromBuffertank.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chbDecompositionOfRestQuantityPipesIntakeFromBuffertank.Location = new System.Drawing.Point(344, 648);
			this.chbDecompositionOfRestQuantityPipesIntakeFromBuffertank.Name = "chbDecompositionOfRestQuantityPipesIntakeFromBuffertank";
			this.chbDecompositionOfRestQuantityPipesIntakeFromBuffertank.Size = new System.Drawing.Size(16, 24);
			this.chbDecompositionOfRestQuantityPipesIntakeFromBuffertank.TabIndex = 26;
			this.chbDecompositionOfRestQuantityPipesIntakeFromBuffertank.Tag = "lblDecompositionOfRestQuantityPipes";
			this.chbDecompositionOfRestQuantityPipesIntakeFromBuffertank.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chblblCalculateWithRestQuantity_KeyUp);
			this.chbDecompositionOfRestQuantityPipesIntakeFromBuffertank.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chblblCalculateWithRestQuantity_MouseUp);
			// 
			// chbDecompositionOfRestQuantityTankIntakeFromBuffertank
			// 
			this.chbDecompositionOfRestQuantityTankIntakeFromBuffertank.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chbDecompositionOfRestQuantityTankIntakeFromBuffertank.Location = new System.Drawing.Point(344, 632);
			this.chbDecompositionOfRestQuantityTankIntakeFromBuffertank.Name = "chbDecompositionOfRestQuantityTankIntakeFromBuffertank";
			this.chbDecompositionOfRestQuantityTankIntakeFromBuffertank.Size = new System.Drawing.Size(16, 16);
			this.chbDecompositionOfRestQuantityTankIntakeFromBuffertank.TabIndex = 25;
			this.chbDecompositionOfRestQuantityTankIntakeFromBuffertank.Tag = "lblDecompositionOfRestQuantityTank";
			this.chbDecompositionOfRestQuantityTankIntakeFromBuffertank.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chblblCalculateWithRestQuantity_KeyUp);
			this.chbDecompositionOfRestQuantityTankIntakeFromBuffertank.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chblblCalculateWithRestQuantity_MouseUp);
			// 
			// chblblCalculateWithRestQuantityIntakeFromBuffertank
			// 
			this.chblblCalculateWithRestQuantityIntakeFromBuffertank.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chblblCalculateWithRestQuantityIntakeFromBuffertank.Location = new System.Drawing.Point(344, 608);
			this.chblblCalculateWithRestQuantityIntakeFromBuffertank.Name = "chblblCalculateWithRestQuantityIntakeFromBuffertank";
			this.chblblCalculateWithRestQuantityIntakeFromBuffertank.Size = new System.Drawing.Size(16, 24);
			this.chblblCalculateWithRestQuantityIntakeFromBuffertank.TabIndex = 24;
			this.chblblCalculateWithRestQuantityIntakeFromBuffertank.Tag = "lblCalculateWithRestQuantity";
			this.chblblCalculateWithRestQuantityIntakeFromBuffertank.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chblblCalculateWithRestQuantity_KeyUp);
			this.chblblCalculateWithRestQuantityIntakeFromBuffertank.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chblblCalculateWithRestQuantity_MouseUp);
			// 
			// lbl24
			// 
			this.lbl24.AutoSize = true;
			this.lbl24.Location = new System.Drawing.Point(8, 584);
			this.lbl24.Name = "lbl24";
			this.lbl24.Size = new System.Drawing.Size(17, 16);
			this.lbl24.TabIndex = 1048;
			this.lbl24.Text = "24";
			// 
			// txtMixComponentIntakeFromBufferTank
			// 
			this.txtMixComponentIntakeFromBufferTank.Location = new System.Drawing.Point(240, 416);
			this.txtMixComponentIntakeFromBufferTank.MaxLength = 8;
			this.txtMixComponentIntakeFromBufferTank.Name = "txtMixComponentIntakeFromBufferTank";
			this.txtMixComponentIntakeFromBufferTank.Size = new System.Drawing.Size(120, 20);
			this.txtMixComponentIntakeFromBufferTank.TabIndex = 16;
			this.txtMixComponentIntakeFromBufferTank.Tag = "lblMixComponentIntakeFromBufferTank";
			this.txtMixComponentIntakeFromBufferTank.Text = "";
			this.txtMixComponentIntakeFromBufferTank.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtMixComponentIntakeFromBufferTank.TextChanged += new System.EventHandler(this.txtAnalogAgitatorSpeed_TextChanged);
			this.txtMixComponentIntakeFromBufferTank.Validating += new System.ComponentModel.CancelEventHandler(this.txtValidating);
			this.txtMixComponentIntakeFromBufferTank.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
			this.txtMixComponentIntakeFromBufferTank.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtKeyUp);
			// 
			// lblMixComponentIntakeFromBufferTank
			// 
			this.lblMixComponentIntakeFromBufferTank.AutoSize = true;
			this.lblMixComponentIntakeFromBufferTank.Location = new System.Drawing.Point(32, 416);
			this.lblMixComponentIntakeFromBufferTank.Name = "lblMixComponentIntakeFromBufferTank";
			this.lblMixComponentIntakeFromBufferTank.Size = new System.Drawing.Size(81, 16);
			this.lblMixComponentIntakeFromBufferTank.TabIndex = 1056;
			this.lblMixComponentIntakeFromBufferTank.Text = "Mix component";
			// 
			// lbl28
			// 
			this.lbl28.AutoSize = true;
			this.lbl28.Location = new System.Drawing.Point(8, 680);
			this.lbl28.Name = "lbl28";
			this.lbl28.Size = new System.Drawing.Size(17, 16);
			this.lbl28.TabIndex = 1058;
			this.lbl28.Text = "28";
			// 
			// cbMixMixIntakeIntakeFromBuffertank
			// 
			this.cbMixMixIntakeIntakeFromBuffertank.BackColor = System.Drawing.SystemColors.Window;
			this.cbMixMixIntakeIntakeFromBuffertank.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
			this.cbMixMixIntakeIntakeFromBuffertank.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Flat;
			cbMixMixIntakeIntakeFromBuffertank_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage" +
				" /><Font>Microsoft Sans Serif, 8.25pt</Font><AllowEdit>False</AllowEdit><ColumnH" +
				"eaders>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByBo" +
				"xVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></Grid" +
				"EXLayoutData>";
			this.cbMixMixIntakeIntakeFromBuffertank.DesignTimeLayout = cbMixMixIntakeIntakeFromBuffertank_DesignTimeLayout;
			this.cbMixMixIntakeIntakeFromBuffertank.DisplayMember = "";
			this.cbMixMixIntakeIntakeFromBuffertank.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cbMixMixIntakeIntakeFromBuffertank.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Middle;
			this.cbMixMixIntakeIntakeFromBuffertank.Location = new System.Drawing.Point(240, 200);
			this.cbMixMixIntakeIntakeFromBuffertank.Name = "cbMixMixIntakeIntakeFromBuffertank";
			this.cbMixMixIntakeIntakeFromBuffertank.Size = new System.Drawing.Size(120, 20);
			this.cbMixMixIntakeIntakeFromBuffertank.TabIndex = 7;
			this.cbMixMixIntakeIntakeFromBuffertank.Tag = "lblMixture";
			this.cbMixMixIntakeIntakeFromBuffertank.ValueMember = "";
			this.cbMixMixIntakeIntakeFromBuffertank.TextChanged += new System.EventHandler(this.cbIntakeType_TextChanged);
			// 
			// cbSplitFeedingPrPipe
			// 
			this.cbSplitFeedingPrPipe.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cbSplitFeedingPrPipe.Location = new System.Drawing.Point(344, 696);
			this.cbSplitFeedingPrPipe.Name = "cbSplitFeedingPrPipe";
			this.cbSplitFeedingPrPipe.Size = new System.Drawing.Size(16, 24);
			this.cbSplitFeedingPrPipe.TabIndex = 1061;
			this.cbSplitFeedingPrPipe.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chblblCalculateWithRestQuantity_KeyUp);
			this.cbSplitFeedingPrPipe.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chblblCalculateWithRestQuantity_MouseUp);
			// 
			// lblSplitFeedingPrPipe
			// 
			this.lblSplitFeedingPrPipe.AutoSize = true;
			this.lblSplitFeedingPrPipe.Location = new System.Drawing.Point(32, 704);
			this.lblSplitFeedingPrPipe.Name = "lblSplitFeedingPrPipe";
			this.lblSplitFeedingPrPipe.Size = new System.Drawing.Size(107, 16);
			this.lblSplitFeedingPrPipe.TabIndex = 1060;
			this.lblSplitFeedingPrPipe.Text = "Split feeding pr. pipe";
			// 
			// lbl29
			// 
			this.lbl29.AutoSize = true;
			this.lbl29.Location = new System.Drawing.Point(8, 704);
			this.lbl29.Name = "lbl29";
			this.lbl29.Size = new System.Drawing.Size(17, 16);
			this.lbl29.TabIndex = 1059;
			this.lbl29.Text = "29";
			// 
			// IntakeFromBuffertank
			// 
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.Controls.Add(this.cbSplitFeedingPrPipe);
			this.Controls.Add(this.lblSplitFeedingPrPipe);
			this.Controls.Add(this.lbl29);
			this.Controls.Add(this.cbMixMixIntakeIntakeFromBuffertank);
			this.Controls.Add(this.lbl28);
			this.Controls.Add(this.txtMixComponentIntakeFromBufferTank);
			this.Controls.Add(this.lblMixComponentIntakeFromBufferTank);
			this.Controls.Add(this.lbl26);
			this.Controls.Add(this.lblIsResidueFree);
			this.Controls.Add(this.chbIsResidueFreeIntakeFromBuffertank);
			this.Controls.Add(this.LBL27);
			this.Controls.Add(this.lbl25);
			this.Controls.Add(this.lblDecompositionOfRestQuantityPipes);
			this.Controls.Add(this.lblDecompositionOfRestQuantityTank);
			this.Controls.Add(this.lblCalculateWithRestQuantity);
			this.Controls.Add(this.chbDecompositionOfRestQuantityPipesIntakeFromBuffertank);
			this.Controls.Add(this.chbDecompositionOfRestQuantityTankIntakeFromBuffertank);
			this.Controls.Add(this.chblblCalculateWithRestQuantityIntakeFromBuffertank);
			this.Controls.Add(this.lbl24);
			this.Controls.Add(this.txtMaxIntakeFromResidueTankIntakeFromBuffertank);
			this.Controls.Add(this.lblMaxIntakeFromResidueTank);
			this.Controls.Add(this.cbAmountTypeFromResidueTankIntakeFromBuffertank);
			this.Controls.Add(this.lblAmountTypeFromResidueTank);
			this.Controls.Add(this.txtReceiverProcesscontrollerNoIntakeFromBuffertank);
			this.Controls.Add(this.lblReceiverProcesscontrollerNo);
			this.Controls.Add(this.txtReceiverScaleIntakeFromBuffertank);
			this.Controls.Add(this.lblReceiverScale);
			this.Controls.Add(this.lbl23);
			this.Controls.Add(this.lbl22);
			this.Controls.Add(this.cbIntakeMixMixIntakeIntakeFromBuffertank);
			this.Controls.Add(this.lblIntakeMix);
			this.Controls.Add(this.lbl21);
			this.Controls.Add(this.txtRegulationQuantityMixIntakeIntakeFromBuffertank);
			this.Controls.Add(this.lblRegulationQuantity);
			this.Controls.Add(this.lbl20);
			this.Controls.Add(this.cbAddQuantityMixIntakeIntakeFromBuffertank);
			this.Controls.Add(this.lblRegulationOfIntakeQuantity);
			this.Controls.Add(this.lbl19);
			this.Controls.Add(this.lbl18);
			this.Controls.Add(this.txtLastPenInIntakeCalculationIntakeFromBuffertank);
			this.Controls.Add(this.lblLastPenInIntakeCalculation);
			this.Controls.Add(this.lbl17);
			this.Controls.Add(this.lblMixture);
			this.Controls.Add(this.lbl16);
			this.Controls.Add(this.txtFirstPenInIntakeCalculationIntakeFromBuffertank);
			this.Controls.Add(this.lblFirstPenInIntakeCalculation);
			this.Controls.Add(this.lbl15);
			this.Controls.Add(this.txtMaxIntakeAtPenIntakeFromBuffertank);
			this.Controls.Add(this.lblMaxIntakeAtPen);
			this.Controls.Add(this.lbl14);
			this.Controls.Add(this.txtIntakeNumberIntakeFromBuffertank);
			this.Controls.Add(this.lblIntakeNumber);
			this.Controls.Add(this.lbl13);
			this.Controls.Add(this.cbIntakeTypeIntakeFromBuffertank);
			this.Controls.Add(this.lblIntakeType);
			this.Controls.Add(this.lbl12);
			this.Controls.Add(this.txtPercentofdailyquantityIntakeFromBuffertank);
			this.Controls.Add(this.lblPercentOfDailyQuantity);
			this.Controls.Add(this.cbPreparationIntakeFromBuffertank);
			this.Controls.Add(this.lblPreparation);
			this.Controls.Add(this.lbl11);
			this.Controls.Add(this.lbl10);
			this.Controls.Add(this.lbl9);
			this.Controls.Add(this.txtIntakeAsComponentNoIntakeFromBuffertank);
			this.Controls.Add(this.lblIntakeAsComponentNo);
			this.Controls.Add(this.lbl8);
			this.Controls.Add(this.txtRemoteAnalogAgitatorSpeedIntakeFromBuffertank);
			this.Controls.Add(this.lblRemoteAnalogAgitatorSpeed);
			this.Controls.Add(this.lbl7);
			this.Controls.Add(this.cbRemoteDigitalAgitatorSpeedIntakeFromBuffertank);
			this.Controls.Add(this.lblRemoteDigitalAgitatorSpeed);
			this.Controls.Add(this.lbl6);
			this.Controls.Add(this.txtProcessControllerNoIntakeFromBuffertank);
			this.Controls.Add(this.lblProcessControllerNoBuffertank);
			this.Controls.Add(this.lbl5);
			this.Controls.Add(this.txtOtherScaleIntakeFromBuffertank);
			this.Controls.Add(this.lblOtherScaleIntakeFromBuffertank);
			this.Controls.Add(this.cbDigitalAgitatorSpeed);
			this.Controls.Add(this.cbScaleNo);
			this.Controls.Add(this.txtAnalogAgitatorSpeed);
			this.Controls.Add(this.lblAnalogAgitatorSpeed);
			this.Controls.Add(this.lblDigitalAgitatorSpeed);
			this.Controls.Add(this.lblScaleNo);
			this.Controls.Add(this.lbl4);
			this.Controls.Add(this.lbl3);
			this.Controls.Add(this.lbl2);
			this.Controls.Add(this.lbl1);
			this.Controls.Add(this.lblD);
			this.Name = "IntakeFromBuffertank";
			this.Size = new System.Drawing.Size(376, 728);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.IntakeFromBuffertank_Paint);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Binds scaleNoList to the scale combo and selects the entry whose key text equals the
		/// entity's ScaleId. Column 0 is hidden and column 1 widened to the combo width, so the
		/// drop-down shows a single column.
		/// </summary>
		private void buildScaleCombo()
		{
			try
			{
				cbScaleNo.DropDownList.DataSource = scaleNoList;
				cbScaleNo.DropDownList.DisplayMember = "Value";
				cbScaleNo.DropDownList.ValueMember = "Key";
				// RetrieveStructure generates the drop-down columns from the bound items; the
				// column index accesses below depend on it running first.
				cbScaleNo.DropDownList.RetrieveStructure();
				cbScaleNo.DropDownList.Columns[1].Width = cbScaleNo.Width;
				cbScaleNo.DropDownList.Columns[0].Visible = false;

				// Linear search over the bound list; when no key matches, Value is left as it was.
				ArrayList tmplist = (ArrayList) cbScaleNo.DropDownList.DataSource;
				for (int i = 0; i<tmplist.Count;i++)
				{
					DictionaryEntry entry = (DictionaryEntry) tmplist[i];
					// string.Concat turns a null key into an empty string instead of throwing; for
					// example ScaleId 2 matches an entry whose key prints as "2".
					if (intakeFromBuffertank.ScaleId.ToString() == string.Concat(entry.Key))
					{
						// Value takes the Key because this combo's ValueMember is Key; break stops
						// at the first match if keys repeat.
						cbScaleNo.Value = ((DictionaryEntry) ((ArrayList) cbScaleNo.DataSource)[i]).Key;
						break;
					}
				}
			}
			catch (Exception e)
			{
				if (e is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				}
				else
					if (e.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
					System.Windows.Forms.MessageBox.Show(e.Message, "Error", 
						System.Windows.Forms.MessageBoxButtons.OK, 
						System.Windows.Forms.MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Same binding pattern for the digital agitator speed, but ValueMember is Value, so the
		/// combo's Value becomes the display text of the entry whose key prints the same as
		/// DigitalAgitatorSpeed.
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

				ArrayList tmplist = (ArrayList) cbDigitalAgitatorSpeed.DropDownList.DataSource;
				for (int i = 0; i<tmplist.Count;i++)
				{
					DictionaryEntry entry = (DictionaryEntry) tmplist[i];
					// Keys are compared as strings, so an enum key matches when the entity
					// property prints the same name.
					if (intakeFromBuffertank.DigitalAgitatorSpeed.ToString() == entry.Key.ToString())
					{
						cbDigitalAgitatorSpeed.Value = ((DictionaryEntry) ((ArrayList) cbDigitalAgitatorSpeed.DataSource)[i]).Value;
						break;
					}
				}
			}
			catch (Exception e)
			{
				if (e is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				}
				else
					if (e.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
					System.Windows.Forms.MessageBox.Show(e.Message, "Error", 
						System.Windows.Forms.MessageBoxButtons.OK, 
						System.Windows.Forms.MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Rebuilds a two-entry list, BUFFERINTAKE_1 and BUFFERINTAKE_2 each with localized text,
		/// binds it and selects the entry whose key matches the entity's Preparation.
		/// </summary>
		private void buildPreparationStartCombo()
		{
			try 
			{
				// Cleared first because the same list instance is reused across setData calls.
				preparationStartAL.Clear();
				preparationStartAL.Add(new DictionaryEntry(PREPARATIONTYPE.BUFFERINTAKE_1,coh.getConstText(Lanrarex.Ixvario.PDBServer.BusinessEntities.CLIENT_LANGUAGE.CL_000605,coh.getUser().Language)));
				preparationStartAL.Add(new DictionaryEntry(PREPARATIONTYPE.BUFFERINTAKE_2,coh.getConstText(Lanrarex.Ixvario.PDBServer.BusinessEntities.CLIENT_LANGUAGE.CL_000606,coh.getUser().Language)));
				cbPreparationIntakeFromBuffertank.DropDownList.DataSource = preparationStartAL;
				cbPreparationIntakeFromBuffertank.DropDownList.DisplayMember = "Value";
				cbPreparationIntakeFromBuffertank.DropDownList.ValueMember = "Value";
				cbPreparationIntakeFromBuffertank.DropDownList.RetrieveStructure();
				cbPreparationIntakeFromBuffertank.DropDownList.Columns[1].Width = cbPreparationIntakeFromBuffertank.Width;
				cbPreparationIntakeFromBuffertank.DropDownList.Columns[0].Visible = false;

				ArrayList tmplist = (ArrayList) cbPreparationIntakeFromBuffertank.DropDownList.DataSource;
				for (int i = 0; i<tmplist.Count;i++)
				{
					DictionaryEntry entry = (DictionaryEntry) tmplist[i];
					if (intakeFromBuffertank.Preparation.ToString() == entry.Key.ToString())
					{
						// The selected value is the localized text, not the enum, so code reading
						// this combo later sees text in the user's language.
						cbPreparationIntakeFromBuffertank.Value = ((DictionaryEntry) ((ArrayList) cbPreparationIntakeFromBuffertank.DataSource)[i]).Value;
						break;
					}
				}
			}
			catch (Exception e)
			{
				if (e is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				}
				else
					if (e.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
					System.Windows.Forms.MessageBox.Show(e.Message, "Error", 
						System.Windows.Forms.MessageBoxButtons.OK, 
						System.Windows.Forms.MessageBoxIcon.Error);
				}
			}		
		}

		/// <summary>
		/// Builds four remote agitator speed choices, UnAssured, Normal, Double and HalfSpeed, each
		/// with localized text, and selects the one matching RemoteDigitalAgitatorSpeed.
		/// </summary>
		private void buildRemoteDigitalAgitatorSpeed()
		{
			try 
			{
				remoteDigitalAgitatorSpeedAL.Clear();
				remoteDigitalAgitatorSpeedAL.Add(new DictionaryEntry(AgitatorSpeed.UnAssured,coh.getConstText(Lanrarex.Ixvario.PDBServer.BusinessEntities.CLIENT_LANGUAGE.CL_000526,coh.getUser().Language)));
				remoteDigitalAgitatorSpeedAL.Add(new DictionaryEntry(AgitatorSpeed.Normal,coh.getConstText(Lanrarex.Ixvario.PDBServer.BusinessEntities.CLIENT_LANGUAGE.CL_000525,coh.getUser().Language)));
				remoteDigitalAgitatorSpeedAL.Add(new DictionaryEntry(AgitatorSpeed.Double,coh.getConstText(Lanrarex.Ixvario.PDBServer.BusinessEntities.CLIENT_LANGUAGE.CL_000524,coh.getUser().Language)));
				remoteDigitalAgitatorSpeedAL.Add(new DictionaryEntry(AgitatorSpeed.HalfSpeed,coh.getConstText(Lanrarex.Ixvario.PDBServer.BusinessEntities.CLIENT_LANGUAGE.CL_000523,coh.getUser().Language)));

				cbRemoteDigitalAgitatorSpeedIntakeFromBuffertank.DropDownList.DataSource = remoteDigitalAgitatorSpeedAL;
				cbRemoteDigitalAgitatorSpeedIntakeFromBuffertank.DropDownList.DisplayMember = "Value";
				cbRemoteDigitalAgitatorSpeedIntakeFromBuffertank.DropDownList.ValueMember = "Value";
				cbRemoteDigitalAgitatorSpeedIntakeFromBuffertank.DropDownList.RetrieveStructure();
				cbRemoteDigitalAgitatorSpeedIntakeFromBuffertank.DropDownList.Columns[1].Width = cbRemoteDigitalAgitatorSpeedIntakeFromBuffertank.Width;
				cbRemoteDigitalAgitatorSpeedIntakeFromBuffertank.DropDownList.Columns[0].Visible = false;

				ArrayList tmplist = (ArrayList) cbRemoteDigitalAgitatorSpeedIntakeFromBuffertank.DropDownList.DataSource;
				for (int i = 0; i<tmplist.Count;i++)
				{
					DictionaryEntry entry = (DictionaryEntry) tmplist[i];
					// For example, if RemoteDigitalAgitatorSpeed prints as the name of
					// AgitatorSpeed.Double, it equals the third entry's key, and the combo shows
					// that entry's localized text.
					if (intakeFromBuffertank.RemoteDigitalAgitatorSpeed.ToString() == entry.Key.ToString())
					{
						cbRemoteDigitalAgitatorSpeedIntakeFromBuffertank.Value = ((DictionaryEntry) ((ArrayList) cbRemoteDigitalAgitatorSpeedIntakeFromBuffertank.DataSource)[i]).Value;
						break;
					}
				}
			}
			catch (Exception e)
			{
				if (e is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				}
				else
					if (e.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
					System.Windows.Forms.MessageBox.Show(e.Message, "Error", 
						System.Windows.Forms.MessageBoxButtons.OK, 
						System.Windows.Forms.MessageBoxIcon.Error);
				}
			}		
		}
		
		/// <summary>
		/// Two choices, INACTIVE and AUTOMATIC. The chosen text later drives the Paint handler,
		/// which maps it back to INTAKE_TYPE.AUTOMATIC to enable or disable fields.
		/// </summary>
		private void buildIntakeType()
		{
			try 
			{
				intakeTypeAL.Clear();
				intakeTypeAL.Add(new DictionaryEntry(INTAKE_TYPE.INACTIVE,coh.getConstText(Lanrarex.Ixvario.PDBServer.BusinessEntities.CLIENT_LANGUAGE.CL_000623,coh.getUser().Language)));
				intakeTypeAL.Add(new DictionaryEntry(INTAKE_TYPE.AUTOMATIC,coh.getConstText(Lanrarex.Ixvario.PDBServer.BusinessEntities.CLIENT_LANGUAGE.CL_000622,coh.getUser().Language)));

				cbIntakeTypeIntakeFromBuffertank.DropDownList.DataSource = intakeTypeAL;
				cbIntakeTypeIntakeFromBuffertank.DropDownList.DisplayMember = "Value";
				cbIntakeTypeIntakeFromBuffertank.DropDownList.ValueMember = "Value";
				cbIntakeTypeIntakeFromBuffertank.DropDownList.RetrieveStructure();
				cbIntakeTypeIntakeFromBuffertank.DropDownList.Columns[1].Width = cbIntakeTypeIntakeFromBuffertank.Width;
				cbIntakeTypeIntakeFromBuffertank.DropDownList.Columns[0].Visible = false;

				ArrayList tmplist = (ArrayList) cbIntakeTypeIntakeFromBuffertank.DropDownList.DataSource;
				for (int i = 0; i<tmplist.Count;i++)
				{
					DictionaryEntry entry = (DictionaryEntry) tmplist[i];
					if (intakeFromBuffertank.IntakeType.ToString() == entry.Key.ToString())
					{
						cbIntakeTypeIntakeFromBuffertank.Value = ((DictionaryEntry) ((ArrayList) cbIntakeTypeIntakeFromBuffertank.DataSource)[i]).Value;
						break;
					}
				}
			}
			catch (Exception e)
			{
				if (e is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				}
				else
					if (e.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
					System.Windows.Forms.MessageBox.Show(e.Message, "Error", 
						System.Windows.Forms.MessageBoxButtons.OK, 
						System.Windows.Forms.MessageBoxIcon.Error);
				}
			}		
		}

		/// <summary>
		/// Four ADD_QUANTITY choices for the regulation-of-intake-quantity combo, selected by the
		/// entity's AddQuantity.
		/// </summary>
		private void buildAddquantity()
		{
			try 
			{
				addQuantityAL.Clear();
				addQuantityAL.Add(new DictionaryEntry(ADD_QUANTITY.OneStepAtATime,coh.getConstText(Lanrarex.Ixvario.PDBServer.BusinessEntities.CLIENT_LANGUAGE.CL_000608,coh.getUser().Language)));
				addQuantityAL.Add(new DictionaryEntry(ADD_QUANTITY.TwoStepsAtATime,coh.getConstText(Lanrarex.Ixvario.PDBServer.BusinessEntities.CLIENT_LANGUAGE.CL_000610,coh.getUser().Language)));
				addQuantityAL.Add(new DictionaryEntry(ADD_QUANTITY.AllStepsAtATime,coh.getConstText(Lanrarex.Ixvario.PDBServer.BusinessEntities.CLIENT_LANGUAGE.CL_000609,coh.getUser().Language)));
				addQuantityAL.Add(new DictionaryEntry(ADD_QUANTITY.RegardlessOfTemperature,coh.getConstText(Lanrarex.Ixvario.PDBServer.BusinessEntities.CLIENT_LANGUAGE.CL_000611,coh.getUser().Language)));

				cbAddQuantityMixIntakeIntakeFromBuffertank.DropDownList.DataSource = addQuantityAL;
				cbAddQuantityMixIntakeIntakeFromBuffertank.DropDownList.DisplayMember = "Value";
				cbAddQuantityMixIntakeIntakeFromBuffertank.DropDownList.ValueMember = "Value";
				cbAddQuantityMixIntakeIntakeFromBuffertank.DropDownList.RetrieveStructure();
				cbAddQuantityMixIntakeIntakeFromBuffertank.DropDownList.Columns[1].Width = cbAddQuantityMixIntakeIntakeFromBuffertank.Width;
				cbAddQuantityMixIntakeIntakeFromBuffertank.DropDownList.Columns[0].Visible = false;

				ArrayList tmplist = (ArrayList) cbAddQuantityMixIntakeIntakeFromBuffertank.DropDownList.DataSource;
				for (int i = 0; i<tmplist.Count;i++)
				{
					DictionaryEntry entry = (DictionaryEntry) tmplist[i];
					if (intakeFromBuffertank.AddQuantity.ToString() == entry.Key.ToString())
					{
						cbAddQuantityMixIntakeIntakeFromBuffertank.Value = ((DictionaryEntry) ((ArrayList) cbAddQuantityMixIntakeIntakeFromBuffertank.DataSource)[i]).Value;
						break;
					}
				}
			}
			catch (Exception e)
			{
				if (e is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				}
				else
					if (e.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
					System.Windows.Forms.MessageBox.Show(e.Message, "Error", 
						System.Windows.Forms.MessageBoxButtons.OK, 
						System.Windows.Forms.MessageBoxIcon.Error);
				}
			}		
		}

		/// <summary>
		/// Three INTAKE_MIX choices: Automatic, FollowingPreparationMix and FixedMix. The Paint
		/// handler maps the shown text back to these keys to set enable states.
		/// </summary>
		private void buildIntakeMix()
		{
			try 
			{
				intakeMixAL.Clear();
				intakeMixAL.Add(new DictionaryEntry(INTAKE_MIX.Automatic,coh.getConstText(Lanrarex.Ixvario.PDBServer.BusinessEntities.CLIENT_LANGUAGE.CL_000612,coh.getUser().Language)));
				intakeMixAL.Add(new DictionaryEntry(INTAKE_MIX.FollowingPreparationMix,coh.getConstText(Lanrarex.Ixvario.PDBServer.BusinessEntities.CLIENT_LANGUAGE.CL_000613,coh.getUser().Language)));
				intakeMixAL.Add(new DictionaryEntry(INTAKE_MIX.FixedMix,coh.getConstText(Lanrarex.Ixvario.PDBServer.BusinessEntities.CLIENT_LANGUAGE.CL_000615,coh.getUser().Language)));
				

				cbIntakeMixMixIntakeIntakeFromBuffertank.DropDownList.DataSource = intakeMixAL;
				cbIntakeMixMixIntakeIntakeFromBuffertank.DropDownList.DisplayMember = "Value";
				cbIntakeMixMixIntakeIntakeFromBuffertank.DropDownList.ValueMember = "Value";
				cbIntakeMixMixIntakeIntakeFromBuffertank.DropDownList.RetrieveStructure();
				cbIntakeMixMixIntakeIntakeFromBuffertank.DropDownList.Columns[1].Width = cbIntakeMixMixIntakeIntakeFromBuffertank.Width;
				cbIntakeMixMixIntakeIntakeFromBuffertank.DropDownList.Columns[0].Visible = false;

				ArrayList tmplist = (ArrayList) cbIntakeMixMixIntakeIntakeFromBuffertank.DropDownList.DataSource;
				for (int i = 0; i<tmplist.Count;i++)
				{
					DictionaryEntry entry = (DictionaryEntry) tmplist[i];
					if (intakeFromBuffertank.IntakeMix.ToString() == entry.Key.ToString())
					{
						cbIntakeMixMixIntakeIntakeFromBuffertank.Value = ((DictionaryEntry) ((ArrayList) cbIntakeMixMixIntakeIntakeFromBuffertank.DataSource)[i]).Value;
						break;
					}
				}
			}
			catch (Exception e)
			{
				if (e is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				}
				else
					if (e.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
					System.Windows.Forms.MessageBox.Show(e.Message, "Error", 
						System.Windows.Forms.MessageBoxButtons.OK, 
						System.Windows.Forms.MessageBoxIcon.Error);
				}
			}		
		}

		/// <summary>
		/// PERCENT and AMOUNT choices, selected by the entity's AmountTypeFromResidueTank.
		/// </summary>
		private void buildAmountTypeFromBufferTank()
		{
			try 
			{
				amountTypeFromBufferTankAL.Clear();
				amountTypeFromBufferTankAL.Add(new DictionaryEntry(AMOUNT_FROM_RESIDUE_TANK.PERCENT,coh.getConstText(Lanrarex.Ixvario.PDBServer.BusinessEntities.CLIENT_LANGUAGE.CL_000839,coh.getUser().Language)));
				amountTypeFromBufferTankAL.Add(new DictionaryEntry(AMOUNT_FROM_RESIDUE_TANK.AMOUNT,coh.getConstText(Lanrarex.Ixvario.PDBServer.BusinessEntities.CLIENT_LANGUAGE.CL_000840,coh.getUser().Language)));

				cbAmountTypeFromResidueTankIntakeFromBuffertank.DropDownList.DataSource = amountTypeFromBufferTankAL;
				cbAmountTypeFromResidueTankIntakeFromBuffertank.DropDownList.DisplayMember = "Value";
				cbAmountTypeFromResidueTankIntakeFromBuffertank.DropDownList.ValueMember = "Value";
				cbAmountTypeFromResidueTankIntakeFromBuffertank.DropDownList.RetrieveStructure();
				// AutoSize fits the column to its texts instead of setting it to the combo width
				// as the other builders do.
				cbAmountTypeFromResidueTankIntakeFromBuffertank.DropDownList.Columns[1].AutoSize();
				cbAmountTypeFromResidueTankIntakeFromBuffertank.DropDownList.Columns[0].Visible = false;

				ArrayList tmplist = (ArrayList) cbAmountTypeFromResidueTankIntakeFromBuffertank.DropDownList.DataSource;
				for (int i = 0; i<tmplist.Count;i++)
				{
					DictionaryEntry entry = (DictionaryEntry) tmplist[i];
					if (intakeFromBuffertank.AmountTypeFromResidueTank.ToString() == entry.Key.ToString())
					{
						cbAmountTypeFromResidueTankIntakeFromBuffertank.Value = ((DictionaryEntry) ((ArrayList) cbAmountTypeFromResidueTankIntakeFromBuffertank.DataSource)[i]).Value;
						break;
					}
				}
			}
			catch (Exception e)
			{
				if (e is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				}
				else
					if (e.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
					System.Windows.Forms.MessageBox.Show(e.Message, "Error", 
						System.Windows.Forms.MessageBoxButtons.OK, 
						System.Windows.Forms.MessageBoxIcon.Error);
				}
			}		
		}
		
		/// <summary>
		/// Populate Mixes ComboBox
		/// </summary>
		private void buildMixCombo()
		{
			try 
			{
				ArrayList tmplist = new ArrayList();	
				
				// Takes the list EntityHolder returns as the bound data source; if it returns
				// null, the combo gets no data source and nothing is selected.
				mixAL = EntityHolder.Instance.getMixesDef();
				if (mixAL!=null)
				{
					// Appends an entry with key "0" so a zero mixture value can be shown; the
					// entry is added to the list EntityHolder returned.
					mixAL.Add (new DictionaryEntry("0","0"));
													
					cbMixMixIntakeIntakeFromBuffertank.DropDownList.DataSource = mixAL;
					// Both members are Key, so the mix key itself is shown and returned; both
					// columns stay visible and are auto-sized.
					cbMixMixIntakeIntakeFromBuffertank.DropDownList.DisplayMember = "Key";
					cbMixMixIntakeIntakeFromBuffertank.DropDownList.ValueMember = "Key";
					cbMixMixIntakeIntakeFromBuffertank.DropDownList.RetrieveStructure();
				
					cbMixMixIntakeIntakeFromBuffertank.DropDownList.Columns[1].AutoSize();
					cbMixMixIntakeIntakeFromBuffertank.DropDownList.Columns[0].AutoSize();


					tmplist = (ArrayList) cbMixMixIntakeIntakeFromBuffertank.DropDownList.DataSource;
					for (int i=0; i<tmplist.Count; i++)
					{
						DictionaryEntry entry = (DictionaryEntry) tmplist[i];
						// A Mixture of 0 matches the appended "0" entry.
						if (intakeFromBuffertank.Mixture.ToString()== entry.Key.ToString())
						{
							cbMixMixIntakeIntakeFromBuffertank.Value = ((DictionaryEntry)((ArrayList)cbMixMixIntakeIntakeFromBuffertank.DataSource)[i]).Key;
							break;
						}
					}
				}
			}
			catch (Exception ex) 
			{
				if (ex is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				}
				else
					if (ex.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					System.Windows.Forms.MessageBox.Show(ex.Message, "Error", 
						System.Windows.Forms.MessageBoxButtons.OK, 
						System.Windows.Forms.MessageBoxIcon.Error);
				}
			}		
		}

		

		/// <summary>
		/// Copies each entity property into its text box as ToString text, without formatting or
		/// range checks. Each assignment fires the shared TextChanged handler, which is why setData
		/// clears globalTextChanged afterwards.
		/// </summary>
		private void setFields()
		{
			try
			{
				txtAnalogAgitatorSpeed.Text = intakeFromBuffertank.AnalogAgitatorSpeed.ToString();
				txtOtherScaleIntakeFromBuffertank.Text = intakeFromBuffertank.OtherScale.ToString();
				txtProcessControllerNoIntakeFromBuffertank.Text = intakeFromBuffertank.ProcessControllerNo.ToString();
				txtRemoteAnalogAgitatorSpeedIntakeFromBuffertank.Text = intakeFromBuffertank.RemoteAnalogAgitatorSpeed.ToString();
				txtIntakeAsComponentNoIntakeFromBuffertank.Text = intakeFromBuffertank.IntakeAsComponentNo.ToString();
				txtPercentofdailyquantityIntakeFromBuffertank.Text = intakeFromBuffertank.IntakeInPercentOfDailyQuantity.ToString();
				txtIntakeNumberIntakeFromBuffertank.Text = intakeFromBuffertank.IntakeNumber.ToString();
				txtMaxIntakeAtPenIntakeFromBuffertank.Text = intakeFromBuffertank.MaxIntakeAtPen.ToString();
				txtFirstPenInIntakeCalculationIntakeFromBuffertank.Text = intakeFromBuffertank.FirstPenInIntakeCalculation.ToString();
				txtLastPenInIntakeCalculationIntakeFromBuffertank.Text = intakeFromBuffertank.LastPenInIntakeCalcultion.ToString();
				txtRegulationQuantityMixIntakeIntakeFromBuffertank.Text = intakeFromBuffertank.RegulationQuantity.ToString();
				txtReceiverScaleIntakeFromBuffertank.Text = intakeFromBuffertank.ReceiverScale.ToString();
				txtReceiverProcesscontrollerNoIntakeFromBuffertank.Text = intakeFromBuffertank.ReceiverProcessControllerNo.ToString();
				txtMaxIntakeFromResidueTankIntakeFromBuffertank.Text = intakeFromBuffertank.MaxIntakeFromResidueTank.ToString();
				txtMixComponentIntakeFromBufferTank.Text = intakeFromBuffertank.MixComponent.ToString();
			}
			catch (Exception e)
			{
				if (e is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				}
				else
					if (e.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
					System.Windows.Forms.MessageBox.Show(e.Message, "Error", 
						System.Windows.Forms.MessageBoxButtons.OK, 
						System.Windows.Forms.MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Mirrors five boolean entity flags into check boxes. IsResidueFree also decides whether
		/// the split feeding check box and its two labels are enabled, so SplitFeedingPrPipe can be
		/// shown checked yet disabled.
		/// </summary>
		private void setCheckBoxes()
		{
			try
			{
				if (intakeFromBuffertank.CalculateWithRestQuantity)
				{
					chblblCalculateWithRestQuantityIntakeFromBuffertank.CheckState = CheckState.Checked;
				}
				else
				{
					chblblCalculateWithRestQuantityIntakeFromBuffertank.CheckState = CheckState.Unchecked;
				}

				if (intakeFromBuffertank.DecompositionOfRestQuantityPipes)
				{
					chbDecompositionOfRestQuantityPipesIntakeFromBuffertank.CheckState = CheckState.Checked;
				}
				else
				{
					chbDecompositionOfRestQuantityPipesIntakeFromBuffertank.CheckState = CheckState.Unchecked;
				}
		
				if (intakeFromBuffertank.DecompositionOfRestQuantityTank)
				{
					chbDecompositionOfRestQuantityTankIntakeFromBuffertank.CheckState = CheckState.Checked;
				}
				else
				{
					chbDecompositionOfRestQuantityTankIntakeFromBuffertank.CheckState = CheckState.Unchecked;
				}
		
				if (intakeFromBuffertank.IsResidueFree)
				{
					chbIsResidueFreeIntakeFromBuffertank.CheckState = CheckState.Checked;
					this.cbSplitFeedingPrPipe.Enabled = true;
					this.lbl29.Enabled = true;
					this.lblSplitFeedingPrPipe.Enabled = true;
				}
				else
				{
					chbIsResidueFreeIntakeFromBuffertank.CheckState = CheckState.Unchecked;
					this.cbSplitFeedingPrPipe.Enabled = false;
					this.lbl29.Enabled = false;
					this.lblSplitFeedingPrPipe.Enabled = false;
				}

				if (intakeFromBuffertank.SplitFeedingPrPipe)
				{
					this.cbSplitFeedingPrPipe.CheckState = CheckState.Checked;
				}
				else
				{
					this.cbSplitFeedingPrPipe.CheckState = CheckState.Unchecked;
				}
			}
			catch (Exception e)
			{
				if (e is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				}
				else
					if (e.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
					System.Windows.Forms.MessageBox.Show(e.Message, "Error", 
						System.Windows.Forms.MessageBoxButtons.OK, 
						System.Windows.Forms.MessageBoxIcon.Error);
				}
			}
		}

		#region Validate

		/// <summary>
		/// Passes a user change of the scale combo to the base setScaleNo. isEditing is set first
		/// so that combo changes made during that call do not re-enter the handler, and it is
		/// cleared in finally.
		/// </summary>
		private void cbScaleNo_TextChanged(object sender, System.EventArgs e)
		{
			if (!isEditing)
			{
				try
				{
					isEditing = true;
					setScaleNo(sender, e); 
				}
				catch (Exception ex)
				{
					if (ex is DataValidatingException)
					{
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					}
					else
						if (ex.InnerException is DataValidatingException)
					{
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					}
					else
					{
						GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
						System.Windows.Forms.MessageBox.Show(ex.Message, "Error", 
							System.Windows.Forms.MessageBoxButtons.OK, 
							System.Windows.Forms.MessageBoxIcon.Error);
					}
				}
				finally
				{
					isEditing = false;
				}
			}
		}

		/// <summary>
		/// Same guarded forwarding as the scale combo, to the base setDigitalAgitatorSpeed.
		/// </summary>
		private void cbDigitalAgitatorSpeed_TextChanged(object sender, System.EventArgs e)
		{
			if (!isEditing)
			{
				try
				{
					isEditing = true;
					setDigitalAgitatorSpeed(sender, e);
				}
				catch (Exception ex)
				{
					if (ex is DataValidatingException)
					{
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					}
					else
						if (ex.InnerException is DataValidatingException)
					{
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					}
					else
					{
						GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
						System.Windows.Forms.MessageBox.Show(ex.Message, "Error", 
							System.Windows.Forms.MessageBoxButtons.OK, 
							System.Windows.Forms.MessageBoxIcon.Error);
					}
				}
				finally
				{
					isEditing = false;
				}
			}
		}

		/// <summary>
		/// Commits the analog agitator speed on Enter only when text changed since the last commit.
		/// globalTextChanged is cleared in finally, so a following Validating event does not submit
		/// the same text again.
		/// </summary>
		private void txtAnalogAgitatorSpeed_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (globalTextChanged)
			{
				if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
				{
					try
					{
						setAnalogAgitatorSpeedKey(sender, e);
					}
					catch (Exception ex)
					{
						if (ex is DataValidatingException)
						{
							GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
						}
						else
							if (ex.InnerException is DataValidatingException)
						{
							GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
						}
						else
						{
							GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
							System.Windows.Forms.MessageBox.Show(ex.Message, "Error", 
								System.Windows.Forms.MessageBoxButtons.OK, 
								System.Windows.Forms.MessageBoxIcon.Error);
						}
					}
					finally
					{
						globalTextChanged = false;
					}

				}
			}
		}

		/// <summary>
		/// Focus-loss counterpart of the KeyUp handler; it passes the CancelEventArgs on to the
		/// base setter.
		/// </summary>
		private void txtAnalogAgitatorSpeed_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (globalTextChanged)
			{
				try
				{
					setAnalogAgitatorSpeedValidating(sender, e);
				}
				catch (Exception ex)
				{
					if (ex is DataValidatingException)
					{
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					}
					else
						if (ex.InnerException is DataValidatingException)
					{
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					}
					else
					{
						GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
						System.Windows.Forms.MessageBox.Show(ex.Message, "Error", 
							System.Windows.Forms.MessageBoxButtons.OK, 
							System.Windows.Forms.MessageBoxIcon.Error);
					}
				}
				finally
				{
					globalTextChanged = false;
				}
			}
		}

		/// <summary>
		/// Shared TextChanged handler for every text box despite its name; it only sets a flag that
		/// the KeyUp and Validating handlers test. The flag covers the whole panel, so an edit in
		/// one box also makes the next Enter or focus loss in another box validate that box.
		/// </summary>
		private void txtAnalogAgitatorSpeed_TextChanged(object sender, System.EventArgs e)
		{
			globalTextChanged = true;
		}

		/// <summary>
		/// Shared by the remote digital agitator speed and preparation combos. It forwards the
		/// change to validateCombo on the ProgramProcessesCC found four parents up; if the panel is
		/// not nested exactly that deep in such a control, the cast or a null Parent throws and the
		/// catch shows an error box.
		/// </summary>
		private void cbRemoteDigitalAgitatorSpeedIntakeFromBuffertank_TextChanged(object sender, System.EventArgs e)
		{
			if (!isEditing)
			{
				try
				{
					// Set before calling the parent so that combo changes it makes do not recurse
					// into this handler.
					isEditing = true;
					((ProgramProcessesCC) Parent.Parent.Parent.Parent).validateCombo(sender, e);
				}
				catch (Exception ex)
				{
					if (ex is DataValidatingException)
					{
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					}
					else
						if (ex.InnerException is DataValidatingException)
					{
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					}
					else
					{
						GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
						System.Windows.Forms.MessageBox.Show(ex.Message, "Error", 
							System.Windows.Forms.MessageBoxButtons.OK, 
							System.Windows.Forms.MessageBoxIcon.Error);
					}
				}
				finally
				{
					isEditing = false;
				}
			}
		}

			
		/// <summary>
		/// Validates the text box being left through the parent's validateTextbox, passing null for
		/// the key arguments and the CancelEventArgs. It is skipped when nothing changed since the
		/// last validation.
		/// </summary>
		private void txtValidating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (globalTextChanged)
			{
				try
				{
					((ProgramProcessesCC) Parent.Parent.Parent.Parent).validateTextbox(((AdvTextBox) sender).Text, sender, null, e);

				}
				catch (Exception ex)
				{
					if (ex is DataValidatingException)
					{
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					}
					else
						if (ex.InnerException is DataValidatingException)
					{
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					}
					else
					{
						GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
						System.Windows.Forms.MessageBox.Show(ex.Message, "Error", 
							System.Windows.Forms.MessageBoxButtons.OK, 
							System.Windows.Forms.MessageBoxIcon.Error);
					}
				}
				finally
				{
					globalTextChanged = false;
				}
			}
		}


		/// <summary>
		/// Enter variant of txtValidating: it passes the KeyEventArgs and null for the cancel
		/// arguments. Other keys do nothing, and the flag stays set until Enter or focus loss.
		/// </summary>
		private void txtKeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (globalTextChanged)
			{
				if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
				{
					try
					{
						((ProgramProcessesCC) Parent.Parent.Parent.Parent).validateTextbox(((AdvTextBox) sender).Text, sender, e, null);
					}
					catch (Exception ex)
					{
						if (ex is DataValidatingException)
						{
							GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
						}
						else
							if (ex.InnerException is DataValidatingException)
						{
							GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
						}
						else
						{
							GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
							System.Windows.Forms.MessageBox.Show(ex.Message, "Error", 
								System.Windows.Forms.MessageBoxButtons.OK, 
								System.Windows.Forms.MessageBoxIcon.Error);
						}
					}
					finally
					{
						globalTextChanged = false;
					}
				}
			}
		}

		/// <summary>
		/// Shared by the intake type, regulation, intake mix, amount type and mixture combos, with
		/// the same guarded forwarding to validateCombo.
		/// </summary>
		private void cbIntakeType_TextChanged(object sender, System.EventArgs e)
		{
			if (!isEditing)
			{
				try
				{
					isEditing = true;
					((ProgramProcessesCC) Parent.Parent.Parent.Parent).validateCombo(sender, e);
				}
				catch (Exception ex)
				{
					if (ex is DataValidatingException)
					{
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					}
					else
						if (ex.InnerException is DataValidatingException)
					{
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					}
					else
					{
						GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
						System.Windows.Forms.MessageBox.Show(ex.Message, "Error", 
							System.Windows.Forms.MessageBoxButtons.OK, 
							System.Windows.Forms.MessageBoxIcon.Error);
					}
				}
				finally
				{
					isEditing = false;
				}
			}
		}

		/// <summary>
		/// Space toggles the focused check box, so its key-up is treated as a change. The parent
		/// validates and stores it; the split feeding controls then follow the IsResidueFree value
		/// stored in EntityHolder's program line table under this line's StepNumber, not the check
		/// box state.
		/// </summary>
		private void chblblCalculateWithRestQuantity_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Space) 
			{
				try
				{
					((ProgramProcessesCC) Parent.Parent.Parent.Parent).validateCheckBox(sender, e);
					// If the entry read here is null or not an IntakeFromBuffertank, an exception
					// is thrown and reported, and the enabled states stay as they were.
					if (((Lanrarex.Ixvario.PDBServer.BusinessEntities.IntakeFromBuffertank) EntityHolder.Instance.M_ProgramProcess.ProgramLineHT[intakeFromBuffertank.StepNumber]).IsResidueFree == true)
					{
						this.cbSplitFeedingPrPipe.Enabled = true;
						this.lbl29.Enabled = true;
						this.lblSplitFeedingPrPipe.Enabled = true;
					}
					else
					{
						this.cbSplitFeedingPrPipe.Enabled = false;
						this.lbl29.Enabled = false;
						this.lblSplitFeedingPrPipe.Enabled = false;
					}
				}
				catch (Exception ex)
				{
					if (ex is DataValidatingException)
					{
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					}
					else
						if (ex.InnerException is DataValidatingException)
					{
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					}
					else
					{
						GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
						System.Windows.Forms.MessageBox.Show(ex.Message, "Error", 
							System.Windows.Forms.MessageBoxButtons.OK, 
							System.Windows.Forms.MessageBoxIcon.Error);
					}
				}
			}
		}
		/// <summary>
		/// Left-button counterpart of the KeyUp handler, shared by the same five check boxes; other
		/// mouse buttons are ignored.
		/// </summary>
		private void chblblCalculateWithRestQuantity_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				try
				{
					((ProgramProcessesCC) Parent.Parent.Parent.Parent).validateCheckBox(sender, e);
					if (((Lanrarex.Ixvario.PDBServer.BusinessEntities.IntakeFromBuffertank) EntityHolder.Instance.M_ProgramProcess.ProgramLineHT[intakeFromBuffertank.StepNumber]).IsResidueFree == true)
					{
						this.cbSplitFeedingPrPipe.Enabled = true;
						this.lbl29.Enabled = true;
						this.lblSplitFeedingPrPipe.Enabled = true;
					}
					else
					{
						this.cbSplitFeedingPrPipe.Enabled = false;
						this.lbl29.Enabled = false;
						this.lblSplitFeedingPrPipe.Enabled = false;
					}
				}
				catch (Exception ex)
				{
					if (ex is DataValidatingException)
					{
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					}
					else
						if (ex.InnerException is DataValidatingException)
					{
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					}
					else
					{
						GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
						System.Windows.Forms.MessageBox.Show(ex.Message, "Error", 
							System.Windows.Forms.MessageBoxButtons.OK, 
							System.Windows.Forms.MessageBoxIcon.Error);
					}
				}
			}
		}

		#endregion

		/// <summary>
		/// Recomputes field enable states on every repaint from the texts shown in the intake mix
		/// and intake type combos, so it follows user choices without a change handler of its own.
		/// Matching is by the trimmed display text against each entry's Value.
		/// </summary>
		private void IntakeFromBuffertank_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// enableMixRow is set for an Automatic intake mix and enableMixTable for FixedMix;
			// only the non-automatic intake type branch uses them.
			bool enableMixRow = false;
			bool enableMixTable = false;

			// Enable/disable intake number and mixture by intake mix
			ArrayList tmplist = (ArrayList) cbIntakeMixMixIntakeIntakeFromBuffertank.DataSource;
			if (tmplist != null)
			{
				// Locks the list's SyncRoot while enumerating it.
				lock (tmplist.SyncRoot)
				{
					foreach (DictionaryEntry entry in tmplist)
					{
						if (entry.Value.ToString() == cbIntakeMixMixIntakeIntakeFromBuffertank.Text.Trim())
						{
							// FollowingPreparationMix disables the mixture combo here. Whenever
							// the intake type text matches an entry, the pass below sets the
							// intake number box and mixture combo again.
							if (entry.Key.ToString() == INTAKE_MIX.FollowingPreparationMix.ToString())
							{
								txtIntakeNumberIntakeFromBuffertank.Enabled = false;
								cbMixMixIntakeIntakeFromBuffertank.Enabled = false;
							}
							else
							{
								txtIntakeNumberIntakeFromBuffertank.Enabled = true;
								cbMixMixIntakeIntakeFromBuffertank.Enabled = true;
							}

							if (entry.Key.ToString() == INTAKE_MIX.FixedMix.ToString())
							{
								txtIntakeNumberIntakeFromBuffertank.Enabled = false;
								enableMixTable = true;
							}
							else
							{
								txtIntakeNumberIntakeFromBuffertank.Enabled = true;
							}

							if (entry.Key.ToString() == INTAKE_MIX.Automatic.ToString())
							{
								enableMixRow = true;
							}
						}
					}
				}
			}

			// The intake type pass runs after the intake mix pass, so its settings take
			// precedence.
			tmplist = (ArrayList) cbIntakeTypeIntakeFromBuffertank.DataSource;
			if (tmplist != null)
			{
				lock (tmplist.SyncRoot)
				{
					foreach (DictionaryEntry entry in tmplist)
					{
						if (entry.Value.ToString() == cbIntakeTypeIntakeFromBuffertank.Text.Trim())
						{
							// AUTOMATIC disables the quantity, pen range, intake number and
							// mixture inputs and enables only the receiver scale and receiver
							// process controller boxes.
							if (entry.Key.ToString() == INTAKE_TYPE.AUTOMATIC.ToString())
							{
								txtPercentofdailyquantityIntakeFromBuffertank.Enabled = false;

								txtIntakeNumberIntakeFromBuffertank.Enabled = false;
								txtMaxIntakeAtPenIntakeFromBuffertank.Enabled = false;
								txtFirstPenInIntakeCalculationIntakeFromBuffertank.Enabled = false;
								txtLastPenInIntakeCalculationIntakeFromBuffertank.Enabled = false;
								cbMixMixIntakeIntakeFromBuffertank.Enabled = false;

								txtReceiverProcesscontrollerNoIntakeFromBuffertank.Enabled = true;
								txtReceiverScaleIntakeFromBuffertank.Enabled = true;
							}
							else
							{
								txtPercentofdailyquantityIntakeFromBuffertank.Enabled = true;

								// Worked case: intake type INACTIVE with intake mix FixedMix gives
								// enableMixTable true and enableMixRow false, so the intake number
								// box is disabled and the mixture combo enabled. With an Automatic
								// mix both are enabled; with FollowingPreparationMix both are
								// disabled.
								txtIntakeNumberIntakeFromBuffertank.Enabled =  (enableMixRow) ? true : false;
								cbMixMixIntakeIntakeFromBuffertank.Enabled = ((enableMixTable || enableMixRow) ? true : false);
								txtMaxIntakeAtPenIntakeFromBuffertank.Enabled = true;
								txtFirstPenInIntakeCalculationIntakeFromBuffertank.Enabled = true;
								txtLastPenInIntakeCalculationIntakeFromBuffertank.Enabled = true;

								txtReceiverProcesscontrollerNoIntakeFromBuffertank.Enabled = false;
								txtReceiverScaleIntakeFromBuffertank.Enabled = false;
							}
						}
					}
				}
			}
		}
	}
}
