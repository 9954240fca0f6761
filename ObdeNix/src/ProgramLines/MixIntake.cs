/*
 * Edits one mix-intake program line in a WinForms user control. setData takes the business entity
 * and fills the text boxes and check boxes from it. It also builds each drop-down from a list of
 * DictionaryEntry pairs, where Key is an enum value or id and Value is the text shown to the user.
 * During loading the isEditing flag is set so the change handlers ignore programmatic updates, and
 * globalTextChanged is cleared afterwards so nothing set during loading is validated. Afterwards,
 * user edits go to validateCombo, validateTextbox or validateCheckBox on the ProgramProcessesCC
 * four Parent levels up, or to setScaleNo for the scale combo. MixIntake_Paint recomputes which
 * inputs are enabled from the chosen intake mix and intake type.
 */
using System;
using System.Collections;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.Data;
using Lanrarex.Ixvario.UI.Util;

namespace Lanrarex.Ixvario.UI.ProgramLines
{
	/// <summary>
	/// Summary description for MixIntake.
	/// </summary>
	public class MixIntake : SuperProgramLine
	{
		/// <summary>
		/// Panel docked at the top that holds lblF, the header label whose text setData replaces
		/// with the translated title.
		/// </summary>
		private System.Windows.Forms.Panel pnlProgramLineCC;
		private System.Windows.Forms.Label lblDecompositionOfRestQuantityPipes;
		private System.Windows.Forms.Label lblDecompositionOfRestQuantityTank;
		private System.Windows.Forms.Label lblCalculateWithRestQuantity;
		/// <summary>
		/// The three rest-quantity check boxes are public, so code outside this class can read or
		/// change them; setCheckBoxes sets their state from the entity.
		/// </summary>
		public System.Windows.Forms.CheckBox chbDecompositionOfRestQuantityPipes;
		public System.Windows.Forms.CheckBox chbDecompositionOfRestQuantityTank;
		public System.Windows.Forms.CheckBox chblblCalculateWithRestQuantity;
		private System.Windows.Forms.Label lblProcessControllerNo;
		/// <summary>
		/// The lbl plus number labels each show a fixed row number, from "1" on lbl1 up to "19" on
		/// lbl19, in the left column at x = 8 beside their field.
		/// </summary>
		private System.Windows.Forms.Label lbl15;
		private System.Windows.Forms.Label lbl14;
		private System.Windows.Forms.Label lblIntakeType;
		private System.Windows.Forms.Label lbl13;
		private System.Windows.Forms.Label lblRegulationQuantity;
		private System.Windows.Forms.Label lbl12;
		private System.Windows.Forms.Label lbl11;
		private System.Windows.Forms.Label lblPreparationStart;
		private System.Windows.Forms.Label lbl10;
		private System.Windows.Forms.Label lblMixture;
		private System.Windows.Forms.Label lbl9;
		private System.Windows.Forms.Label lblLirstPenInIntakeCalculation;
		private System.Windows.Forms.Label lbl8;
		private System.Windows.Forms.Label lblFirstPenInIntakeCalculation;
		private System.Windows.Forms.Label lbl7;
		private System.Windows.Forms.Label lblMaxIntakeAtPen;
		private System.Windows.Forms.Label lbl6;
		private System.Windows.Forms.Label lblIntakeNumber;
		private System.Windows.Forms.Label lbl5;
		private System.Windows.Forms.Label lblIntakeInPercentOfDailyQuantity;
		private System.Windows.Forms.Label lbl4;
		private System.Windows.Forms.Label lbl3;
		private System.Windows.Forms.Label lbl2;
		private System.Windows.Forms.Label lblScaleNo;
		private System.Windows.Forms.Label lbl1;
		/// <summary>
		/// Scale drop-down bound by buildScaleCombo to scaleNoList, with Key as the value and Value
		/// as the shown text.
		/// </summary>
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbScaleNo;
		/// <summary>
		/// Backing lists for the drop-downs. preparationStartAL, addQuantityAL, intakeTypeAL,
		/// intakeComponentGroupsAL and mixIntakeTypeAL are cleared and refilled by their build
		/// methods, so calling setData again does not add the entries twice.
		/// </summary>
		private ArrayList preparationStartAL = new ArrayList();
		private ArrayList addQuantityAL = new ArrayList();
		private ArrayList intakeTypeAL = new ArrayList();
		/// <summary>
		/// Replaced on each buildMixCombo call by the list EntityHolder returns, which then gets an
		/// extra "0" entry.
		/// </summary>
		private ArrayList mixAL = new ArrayList();
		private ArrayList mixesDefinitionAL = new ArrayList();
		private ArrayList intakeComponentGroupsAL = new ArrayList();
		private ArrayList regulationOfIntakeQuantityAL = new ArrayList();
		private ArrayList mixIntakeTypeAL = new ArrayList();
		
		/// <summary>
		/// The entity on display. setData assigns it before calling any build or fill method, and
		/// all of those methods read their values from it.
		/// </summary>
		private Lanrarex.Ixvario.PDBServer.BusinessEntities.MixIntake mixIntake;
		private System.Windows.Forms.Label lbl16;
		/// <summary>
		/// Numeric entry boxes. InitializeComponent wires each one to txtAllowedKeyPress,
		/// txtValidating, txtKeyUp and the TextChanged handler that sets globalTextChanged.
		/// </summary>
		private AdvTextBox txtProcessControllerNoMixIntake;
		private AdvTextBox txtOtherScaleMixIntake;
		private AdvTextBox txtLirstPenInIntakeCalculationMixIntake;
		private AdvTextBox txtFirstPenInIntakeCalculationMixIntake;
		private AdvTextBox txtIntakeInPercentOfDailyQuantityMixIntake;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbPreparationStartMixIntake;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbAddQuantityMixIntake;

		private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbIntakeTypeMixIntake;
		private AdvTextBox txtIntakeNumberMixIntake;
		private AdvTextBox txtMaxIntakeAtPenMixIntake;
		private AdvTextBox txtRegulationQuantityMixIntake;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbMixMixIntake;
		private System.Windows.Forms.Label lblRegulationOfIntakeQuantity;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Intake mix drop-down. Its TextChanged is wired to cbIntakeTypeMixIntake_TextChanged, so
		/// a new choice here also reruns MixIntake_Paint and validateCombo.
		/// </summary>
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbIntakeMixMixIntake;
		private System.Windows.Forms.Label lblIntakeMix;
		private System.Windows.Forms.Label lblF;
		private System.Windows.Forms.Label lbl18;
		private System.Windows.Forms.Label lbl17;
		private System.Windows.Forms.Label lblIsResidueFree;
		/// <summary>
		/// Shares the MouseUp and KeyUp handlers of the three rest-quantity check boxes, so all
		/// four are validated the same way.
		/// </summary>
		private System.Windows.Forms.CheckBox chbIsResidueFree;
		private System.Windows.Forms.Label lblOtherScaleMixIntake;
		private System.Windows.Forms.Label lbl19;
		private System.Windows.Forms.Label lblIntakeComponentGroup;
		/// <summary>
		/// Component group drop-down, filled by buildIntakeComponentGroupType; its handler also
		/// reruns MixIntake_Paint before validation.
		/// </summary>
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbIntakeComponentGroup;
		
		/// <summary>
		/// Only creates and lays out the controls; nothing is bound or filled until setData is
		/// called.
		/// </summary>
		public MixIntake()
        {
			InitializeComponent();

		}

		/// <summary>
		/// Loads one entity into the control. Every helper it calls catches its own exceptions, so
		/// a failure in one combo does not stop the fields after it from being filled.
		/// </summary>
		public void setData(Lanrarex.Ixvario.PDBServer.BusinessEntities.MixIntake programLine)
		{
			try 
			{
				// Attaches the help keyword before anything else, so help works even if a later
				// step fails.
				setupHelpProvider();
				
				// While isEditing is true the combo TextChanged handlers return at once, so
				// binding and selecting values below does not send each change to validation.
				isEditing = true;
				mixIntake = programLine;

				// The designer text "Mix intake" is only a default; the header is replaced with
				// the text for the current user's language.
				lblF.Text = coh.getConstText(CLIENT_LANGUAGE.TXT_MIX_INTAKE, coh.getUser().Language);

				// The two base-class setup calls run before the combos are built. buildScaleCombo
				// then binds scaleNoList, a field not declared in this class.
				setSuperAgitatorSpeed();
				setSuperScaleNo();				
				buildMixIntakeType();
				buildScaleCombo();
				buildMixCombo();
				// Setting Text here fires the TextChanged handler of each text box and sets
				// globalTextChanged; the finally block clears it again so leaving a box does not
				// validate loaded values.
				setFields();				
				setCheckBoxes();
				buildIntakeComponentGroupType();
				buildPreparationStartCombo();
				buildAddQuantityCombo();
				buildIntakeTypeCombo();
			}
			catch (Exception ex)
			{
				// Shared error routing, repeated in every method below: a DataValidatingException,
				// whether thrown directly or as the inner exception, is shown translated; anything
				// else is logged with its stack trace and shown raw in an error box.
				if (ex is DataValidatingException)
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				else if ((ex.InnerException != null) && ((ex.InnerException) is DataValidatingException))
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			finally
			{
				// Runs on success and on failure alike, so the control never stays stuck ignoring
				// user changes after a failed load.
				isEditing = false;
				globalTextChanged = false;
			}
		}

		/// <summary>
		/// Sets the help page shown for this control through the inherited helpProvider1.
		/// </summary>
		private void setupHelpProvider()
		{
			helpProvider1.SetHelpKeyword(this, "Stier.htm");
		}

		/// <summary>
		/// Binds the scale list and selects the entry whose Key matches the entity's ScaleId. If
		/// nothing matches, no entry is selected.
		/// </summary>
		private void buildScaleCombo()
		{
			try 
			{
				// The scale list holds DictionaryEntry items. Value is the shown text, and Key is
				// what the combo reports as its value.
				cbScaleNo.DropDownList.DataSource		= scaleNoList;
				cbScaleNo.DropDownList.DisplayMember	= "Value";
				cbScaleNo.DropDownList.ValueMember		= "Key";
				cbScaleNo.DropDownList.RetrieveStructure();

				// The code treats column 0 as Key and column 1 as Value. It hides the key column
				// and widens the text column to the combo width, so the drop-down shows only the
				// text.
				cbScaleNo.DropDownList.Columns[1].Width = cbScaleNo.Width;
				cbScaleNo.DropDownList.Columns[0].Visible = false;

				ArrayList scaleNoAL = (ArrayList) cbScaleNo.DropDownList.DataSource;

				for (int i = 0; i < scaleNoAL.Count; i++)
				{
					DictionaryEntry recent = (DictionaryEntry) scaleNoAL[i];

					// Both sides are compared as strings. For example, ScaleId 2 matches an entry
					// whose Key prints as "2", whatever the Key's type.
					if (mixIntake.ScaleId.ToString() == recent.Key.ToString())
					{
						// With ValueMember "Key", the selection is made by assigning the matched
						// entry's Key, read by index i from the combo's DataSource.
						cbScaleNo.Value = ((DictionaryEntry) ((ArrayList) cbScaleNo.DataSource )[i]).Key;
						break;
					}
				}
			}
			catch (Exception ex)
			{
				if (ex is DataValidatingException)
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				else if ((ex.InnerException != null) && ((ex.InnerException) is DataValidatingException))
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Binds the mixture definitions from EntityHolder and selects the entry matching the
		/// entity's Mixture. If getMixesDef returns null, the combo stays unbound and nothing is
		/// selected.
		/// </summary>
		private void buildMixCombo()
		{
			try 
			{
				ArrayList definitionAL = new ArrayList();

				mixAL = EntityHolder.Instance.getMixesDef();

				if (mixAL != null)
				{
					// Appends an extra entry with key and text "0", so a Mixture of 0 also has an
					// entry to match.
					mixAL.Add(new DictionaryEntry("0", "0"));

					cbMixMixIntake.DropDownList.DataSource		 = mixAL;
					// Unlike the other combos, both display and value use Key, so the key is what
					// the user sees and picks.
					cbMixMixIntake.DropDownList.DisplayMember	 = "Key";
					cbMixMixIntake.DropDownList.ValueMember		 = "Key";
					cbMixMixIntake.DropDownList.RetrieveStructure();

					// Both columns are auto-sized and left visible here, instead of hiding column
					// 0 as the other combos do.
					cbMixMixIntake.DropDownList.Columns[1].AutoSize();
					cbMixMixIntake.DropDownList.Columns[0].AutoSize();

					definitionAL = (ArrayList) cbMixMixIntake.DropDownList.DataSource;

					for (int i = 0; i < definitionAL.Count; i++)
					{
						DictionaryEntry recent = (DictionaryEntry) definitionAL[i];

						// Matched by string form. A Mixture of 0 selects the added "0" entry.
						if (mixIntake.Mixture.ToString() == recent.Key.ToString())
						{
							cbMixMixIntake.Value = ((DictionaryEntry) ((ArrayList) cbMixMixIntake.DataSource )[i]).Key;
							break;
						}
					}
				}
			}
			catch (Exception ex)
			{
				if (ex is DataValidatingException)
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				else if ((ex.InnerException != null) && ((ex.InnerException) is DataValidatingException))
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Copies the entity's numeric values into the text boxes as text, then sets which inputs
		/// are enabled according to IntakeMix.
		/// </summary>
		private void setFields()
		{
			try
			{
				txtIntakeInPercentOfDailyQuantityMixIntake.Text	= mixIntake.IntakeInPercentOfDailyQuantity.ToString();
				txtIntakeNumberMixIntake.Text					= mixIntake.IntakeNumber.ToString();
				txtMaxIntakeAtPenMixIntake.Text					= mixIntake.MaxIntakeAtPen.ToString();
				txtFirstPenInIntakeCalculationMixIntake.Text	= mixIntake.FirstPenInIntakeCalculation.ToString();
				txtLirstPenInIntakeCalculationMixIntake.Text	= mixIntake.LastPenInIntakeCalcultion.ToString();
				// The "N" format uses group separators and, under the default number format, two
				// decimals. For example, 1234.5 shows as "1,234.50" under en-US settings.
				txtRegulationQuantityMixIntake.Text				= mixIntake.RegulationQuantity.ToString("N");
				txtOtherScaleMixIntake.Text						= mixIntake.OtherScale.ToString();
				txtProcessControllerNoMixIntake.Text			= mixIntake.ProcessControllerNo.ToString();

				// For the MTF_GREXPLUS intake mix, the intake number box and the mixture combo are
				// locked. MixIntake_Paint applies the same rule again on every repaint.
				if (mixIntake.IntakeMix == INTAKE_MIX.MTF_GREXPLUS)
				{
					txtIntakeNumberMixIntake.Enabled	= false;
					cbMixMixIntake.Enabled				= false;
					txtIntakeNumberMixIntake.Enabled	= false;
				}
				else
				{
					txtIntakeNumberMixIntake.Enabled	= true;
					cbMixMixIntake.Enabled				= true;
					txtIntakeNumberMixIntake.Enabled	= true;
				}
			}
			catch (Exception ex)
			{
				if (ex is DataValidatingException)
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				else if ((ex.InnerException != null) && ((ex.InnerException) is DataValidatingException))
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Sets each check box from the matching boolean on the entity; false gives Unchecked.
		/// </summary>
		private void setCheckBoxes()
		{
			try
			{
				if (mixIntake.CalculateWithRestQuantity == true)
					chblblCalculateWithRestQuantity.CheckState = CheckState.Checked;
				else
					chblblCalculateWithRestQuantity.CheckState = CheckState.Unchecked;

				if (mixIntake.DecompositionOfRestQuantityPipes == true)
					chbDecompositionOfRestQuantityPipes.CheckState = CheckState.Checked;
				else
					chbDecompositionOfRestQuantityPipes.CheckState = CheckState.Unchecked;
				
				if (mixIntake.DecompositionOfRestQuantityTank == true)
					chbDecompositionOfRestQuantityTank.CheckState = CheckState.Checked;
				else
					chbDecompositionOfRestQuantityTank.CheckState = CheckState.Unchecked;

				if (mixIntake.IsResidueFree == true)
					chbIsResidueFree.CheckState = CheckState.Checked;
				else
					chbIsResidueFree.CheckState = CheckState.Unchecked;
			}
			catch (Exception ex)
			{
				if (ex is DataValidatingException)
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				else if ((ex.InnerException != null) && ((ex.InnerException) is DataValidatingException))
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Builds the intake mix choices: three entries, NONE, MTF_GREXPLUS and MTF_GREX, each
		/// keyed by its INTAKE_MIX value with translated text.
		/// </summary>
		private void buildMixIntakeType()
		{
			try
			{
				mixIntakeTypeAL.Clear();

				mixIntakeTypeAL.Add(new System.Collections.DictionaryEntry(INTAKE_MIX.NONE, 
					coh.getConstText(CLIENT_LANGUAGE.TXT_MIXINTAKETYPE_NONE, coh.getUser().Language)));
				mixIntakeTypeAL.Add(new System.Collections.DictionaryEntry(INTAKE_MIX.MTF_GREXPLUS, 
					coh.getConstText(CLIENT_LANGUAGE.TXT_MIXINTAKETYPE_MTF_GREXPLUS, coh.getUser().Language)));
				mixIntakeTypeAL.Add(new System.Collections.DictionaryEntry(INTAKE_MIX.MTF_GREX, 
					coh.getConstText(CLIENT_LANGUAGE.TXT_MIXINTAKETYPE_MTF_GREX, coh.getUser().Language)));

				// Binding data into the combo box:
				cbIntakeMixMixIntake.DropDownList.DataSource		 = mixIntakeTypeAL;
				cbIntakeMixMixIntake.DropDownList.DisplayMember	 = "Value";
				// ValueMember is "Value", so the combo's value is the translated text and not the
				// enum. MixIntake_Paint therefore maps the shown text back to the key.
				cbIntakeMixMixIntake.DropDownList.ValueMember	 = "Value";
				cbIntakeMixMixIntake.DropDownList.RetrieveStructure();

				cbIntakeMixMixIntake.DropDownList.Columns[1].Width = cbIntakeMixMixIntake.Width;
				cbIntakeMixMixIntake.DropDownList.Columns[0].Visible = false;

				// Selecting the current value. It is not done via the cbIntakeTypeMixIntake.Value method,
				// as the control is bound with modus "DropDownList".
				ArrayList graValueAL = (ArrayList) cbIntakeMixMixIntake.DropDownList.DataSource;

				for (int i=0; i<graValueAL.Count; i++)
				{
					DictionaryEntry			recent			= (DictionaryEntry) graValueAL[i];

					// The enum name is compared with the entry key's name. For example, IntakeMix
					// MTF_GREX prints "MTF_GREX" and matches the third entry.
					if (mixIntake.IntakeMix.ToString() == recent.Key.ToString())
					{
						// Selects by assigning the entry's text, which matches ValueMember
						// "Value".
						cbIntakeMixMixIntake.Value = ((DictionaryEntry) ((ArrayList) cbIntakeMixMixIntake.DataSource )[i]).Value;
						break;
					}
				}
			}
			catch (Exception ex)
			{
				if (ex is DataValidatingException)
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				else if ((ex.InnerException != null) && ((ex.InnerException) is DataValidatingException))
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Builds the ten component group choices, from NONE to PROTEIN_WHEY_RICH_CONCENTRATE, and
		/// selects the one matching the entity's IntakeComponentGroup in the same way as
		/// buildMixIntakeType.
		/// </summary>
		private void buildIntakeComponentGroupType()
		{
			try
			{
				intakeComponentGroupsAL.Clear();

				intakeComponentGroupsAL.Add(new System.Collections.DictionaryEntry(INTAKE_COMPONENT_GROUP.NONE,
					coh.getConstText(CLIENT_LANGUAGE.TXT_INTAKECOMPONENTGROUP_NONE, coh.getUser().Language)));
				intakeComponentGroupsAL.Add(new System.Collections.DictionaryEntry(INTAKE_COMPONENT_GROUP.MILK_CONCENTRATE,
					coh.getConstText(CLIENT_LANGUAGE.TXT_INTAKECOMPONENTGROUP_MILKCONCENTRATE, coh.getUser().Language)));
				intakeComponentGroupsAL.Add(new System.Collections.DictionaryEntry(INTAKE_COMPONENT_GROUP.WATER_TOLERANT_CONCENTRATE,
					coh.getConstText(CLIENT_LANGUAGE.TXT_INTAKECOMPONENTGROUP_WATERTOLERANTCONCENTRATE, coh.getUser().Language)));
				intakeComponentGroupsAL.Add(new System.Collections.DictionaryEntry(INTAKE_COMPONENT_GROUP.CONCENTRATE_GROUP,
					coh.getConstText(CLIENT_LANGUAGE.TXT_INTAKECOMPONENTGROUP_CONCENTRATE_GROUP, coh.getUser().Language)));
				intakeComponentGroupsAL.Add(new System.Collections.DictionaryEntry(INTAKE_COMPONENT_GROUP.CEREAL_GROUP,
					coh.getConstText(CLIENT_LANGUAGE.TXT_INTAKECOMPONENTGROUP_CEREAL_GROUP, coh.getUser().Language)));
				intakeComponentGroupsAL.Add(new System.Collections.DictionaryEntry(INTAKE_COMPONENT_GROUP.MILK_PREPARATION_GROUP,
					coh.getConstText(CLIENT_LANGUAGE.TXT_INTAKECOMPONENTGROUP_MILK_PREPARATION_GROUP, coh.getUser().Language)));
				intakeComponentGroupsAL.Add(new System.Collections.DictionaryEntry(INTAKE_COMPONENT_GROUP.VITAMIN_MINERAL_GROUP,
					coh.getConstText(CLIENT_LANGUAGE.TXT_INTAKECOMPONENTGROUP_VITAMIN_MINERAL_GROUP, coh.getUser().Language)));
				intakeComponentGroupsAL.Add(new System.Collections.DictionaryEntry(INTAKE_COMPONENT_GROUP.PROTEIN_URINE_GROUP,
					coh.getConstText(CLIENT_LANGUAGE.TXT_INTAKECOMPONENTGROUP_PROTEIN_URINE_GROUP, coh.getUser().Language)));
				intakeComponentGroupsAL.Add(new System.Collections.DictionaryEntry(INTAKE_COMPONENT_GROUP.LIQUID_RATION_GROUP,
					coh.getConstText(CLIENT_LANGUAGE.TXT_INTAKECOMPONENTGROUP_LIQUID_RATION_GROUP, coh.getUser().Language)));
				intakeComponentGroupsAL.Add(new System.Collections.DictionaryEntry(INTAKE_COMPONENT_GROUP.PROTEIN_WHEY_RICH_CONCENTRATE,
					coh.getConstText(CLIENT_LANGUAGE.TXT_INTAKECOMPONENTGROUP_PROTEIN_WHEY_RICH_CONCENTRATE, coh.getUser().Language)));
				
				// Binding data into the combo box:
				cbIntakeComponentGroup.DropDownList.DataSource		 = intakeComponentGroupsAL;
				cbIntakeComponentGroup.DropDownList.DisplayMember	 = "Value";
				cbIntakeComponentGroup.DropDownList.ValueMember	 = "Value";
				cbIntakeComponentGroup.DropDownList.RetrieveStructure();

				cbIntakeComponentGroup.DropDownList.Columns[1].Width = cbIntakeComponentGroup.Width;
				cbIntakeComponentGroup.DropDownList.Columns[0].Visible = false;

				// Selecting the current value. It is not done via the cbIntakeTypeMixIntake.Value method,
				// as the control is bound with modus "DropDownList".
				ArrayList intakeComponentGroupAL = (ArrayList) cbIntakeComponentGroup.DropDownList.DataSource;

				for (int i=0; i<intakeComponentGroupAL.Count; i++)
				{
					DictionaryEntry			recent			= (DictionaryEntry) intakeComponentGroupAL[i];

					if (mixIntake.IntakeComponentGroup.ToString() == recent.Key.ToString())
					{
						cbIntakeComponentGroup.Value = ((DictionaryEntry) ((ArrayList) cbIntakeComponentGroup.DataSource )[i]).Value;
						break;
					}
				}
			}
			catch (Exception ex)
			{
				if (ex is DataValidatingException)
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				else if ((ex.InnerException != null) && ((ex.InnerException) is DataValidatingException))
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Builds the three preparation start choices, INITIALIZE, PREPARE and INTAKE, then selects
		/// the one matching the entity's PreparationStart by enum name.
		/// </summary>
		private void buildPreparationStartCombo()
		{
			try
			{
				preparationStartAL.Clear();

				preparationStartAL.Add(new System.Collections.DictionaryEntry(PREPARATIONTYPE.INITIALIZE,
					coh.getConstText(CLIENT_LANGUAGE.TXT_PREPARATIONSTART_INITIALIZE, coh.getUser().Language)));
				preparationStartAL.Add(new System.Collections.DictionaryEntry(PREPARATIONTYPE.PREPARE,
					coh.getConstText(CLIENT_LANGUAGE.TXT_PREPARATIONSTART_PREPARE, coh.getUser().Language)));
				preparationStartAL.Add(new System.Collections.DictionaryEntry(PREPARATIONTYPE.INTAKE,
					coh.getConstText(CLIENT_LANGUAGE.TXT_PREPARATIONSTART_INTAKE, coh.getUser().Language)));
				
				// Binding data into the combo box:
				cbPreparationStartMixIntake.DropDownList.DataSource		 = preparationStartAL;
				cbPreparationStartMixIntake.DropDownList.DisplayMember	 = "Value";
				cbPreparationStartMixIntake.DropDownList.ValueMember	 = "Value";
				cbPreparationStartMixIntake.DropDownList.RetrieveStructure();

				cbPreparationStartMixIntake.DropDownList.Columns[1].Width = cbPreparationStartMixIntake.Width;
				cbPreparationStartMixIntake.DropDownList.Columns[0].Visible = false;

				// Selecting the current value. It is not done via the cbIntakeTypeMixIntake.Value method,
				// as the control is bound with modus "DropDownList".
				ArrayList preparationStartValueAL = (ArrayList) cbPreparationStartMixIntake.DropDownList.DataSource;

				for (int i=0; i<preparationStartValueAL.Count; i++)
				{
					DictionaryEntry			recent			= (DictionaryEntry) preparationStartValueAL[i];

					if (mixIntake.PreparationStart.ToString() == recent.Key.ToString())
					{
						cbPreparationStartMixIntake.Value = ((DictionaryEntry) ((ArrayList) cbPreparationStartMixIntake.DataSource )[i]).Value;
						break;
					}
				}
			}
			catch (Exception ex)
			{
				if (ex is DataValidatingException)
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				else if ((ex.InnerException != null) && ((ex.InnerException) is DataValidatingException))
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Builds the four add-quantity choices, from after filling to per intake, and selects the
		/// one matching the entity's AddQuantity by enum name.
		/// </summary>
		private void buildAddQuantityCombo()
		{
			try
			{
				addQuantityAL.Clear();

				addQuantityAL.Add(new System.Collections.DictionaryEntry(ADD_QUANTITY.ADD_AFTER_FILLING,
					coh.getConstText(CLIENT_LANGUAGE.TXT_ADDQUANTITY_AFTER_FILLING, coh.getUser().Language)));
				addQuantityAL.Add(new System.Collections.DictionaryEntry(ADD_QUANTITY.ADD_AFTER_MIXING,
					coh.getConstText(CLIENT_LANGUAGE.TXT_ADDQUANTITY_AFTER_MIXING, coh.getUser().Language)));
				addQuantityAL.Add(new System.Collections.DictionaryEntry(ADD_QUANTITY.ADD_AFTER_INTAKE,
					coh.getConstText(CLIENT_LANGUAGE.TXT_ADDQUANTITY_AFTER_INTAKE, coh.getUser().Language)));
				addQuantityAL.Add(new System.Collections.DictionaryEntry(ADD_QUANTITY.ADD_PER_INTAKE,
					coh.getConstText(CLIENT_LANGUAGE.TXT_QDDQUANTITY_PER_INTAKE, coh.getUser().Language)));
				
				// Binding data into the combo box:
				cbAddQuantityMixIntake.DropDownList.DataSource		 = addQuantityAL;
				cbAddQuantityMixIntake.DropDownList.DisplayMember	 = "Value";
				cbAddQuantityMixIntake.DropDownList.ValueMember	 = "Value";
				cbAddQuantityMixIntake.DropDownList.RetrieveStructure();

				cbAddQuantityMixIntake.DropDownList.Columns[1].Width = cbAddQuantityMixIntake.Width;
				cbAddQuantityMixIntake.DropDownList.Columns[0].Visible = false;

				// Selecting the current value. It is not done via the cbIntakeTypeMixIntake.Value method,
				// as the control is bound with modus "DropDownList".
				ArrayList addQuantityValueAL = (ArrayList) cbAddQuantityMixIntake.DropDownList.DataSource;

				for (int i=0; i<addQuantityValueAL.Count; i++)
				{
					DictionaryEntry			recent			= (DictionaryEntry) addQuantityValueAL[i];

					if (mixIntake.AddQuantity.ToString() == recent.Key.ToString())
					{
						cbAddQuantityMixIntake.Value = ((DictionaryEntry) ((ArrayList) cbAddQuantityMixIntake.DataSource )[i]).Value;
						break;
					}
				}
			}
			catch (Exception ex)
			{
				if (ex is DataValidatingException)
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				else if ((ex.InnerException != null) && ((ex.InnerException) is DataValidatingException))
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Builds the two intake type choices, MIXTURE and COMPONENTE. The selection made here
		/// drives the second half of MixIntake_Paint.
		/// </summary>
		private void buildIntakeTypeCombo()
		{
			try
			{
				intakeTypeAL.Clear();

				intakeTypeAL.Add(new System.Collections.DictionaryEntry(INTAKE_TYPE.MIXTURE,
					coh.getConstText(CLIENT_LANGUAGE.TXT_INTAKETYPE_MIXTURE, coh.getUser().Language)));
				intakeTypeAL.Add(new System.Collections.DictionaryEntry(INTAKE_TYPE.COMPONENTE,
					coh.getConstText(CLIENT_LANGUAGE.TXT_INTAKETYPE_COMPONENTE, coh.getUser().Language)));

				// Binding data into the combo box:
				cbIntakeTypeMixIntake.DropDownList.DataSource		 = intakeTypeAL;
				cbIntakeTypeMixIntake.DropDownList.DisplayMember	 = "Value";
				cbIntakeTypeMixIntake.DropDownList.ValueMember	 = "Value";
				cbIntakeTypeMixIntake.DropDownList.RetrieveStructure();

				cbIntakeTypeMixIntake.DropDownList.Columns[1].Width = cbIntakeTypeMixIntake.Width;
				cbIntakeTypeMixIntake.DropDownList.Columns[0].Visible = false;

				// Selecting the current value. It is not done via the cbIntakeTypeMixIntake.Value method,
				// as the control is bound with modus "DropDownList".
				ArrayList intakeTypeValueAL = (ArrayList) cbIntakeTypeMixIntake.DropDownList.DataSource;

				for (int i=0; i<intakeTypeValueAL.Count; i++)
				{
					DictionaryEntry			recent			= (DictionaryEntry) intakeTypeValueAL[i];

					if (mixIntake.IntakeType.ToString() == recent.Key.ToString())
					{
						cbIntakeTypeMixIntake.Value = ((DictionaryEntry) ((ArrayList) cbIntakeTypeMixIntake.DataSource )[i]).Value;
						break;
					}
				}
			}
			catch (Exception ex)
			{
				if (ex is DataValidatingException)
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				else if ((ex.InnerException != null) && ((ex.InnerException) is DataValidatingException))
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Only reacts when no load or other handler is running. It sets isEditing itself so that
		/// changes made during setScaleNo do not re-enter this handler.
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
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					else if ((ex.InnerException != null) && ((ex.InnerException) is DataValidatingException))
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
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
		/// Passes a user-chosen mixture to the container for validation; isEditing blocks re-entry
		/// while that call runs.
		/// </summary>
		private void cbMixMixIntake_TextChanged(object sender, System.EventArgs e)
		{
			if (!isEditing)
			{
				try 
				{
					isEditing	= true;
                    
                    ((ProgramProcessesCC)Parent.Parent.Parent.Parent).validateCombo(sender, e);
                    
				}
				catch (Exception ex)
				{
					if (ex is DataValidatingException)
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					else if ((ex.InnerException != null) && ((ex.InnerException) is DataValidatingException))
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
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
		/// Same guard and hand-off as the mixture combo, for the preparation start choice.
		/// </summary>
		private void cbPreparationStartMixIntake_TextChanged(object sender, System.EventArgs e)
		{
			if (!isEditing)
			{
				try 
				{
					isEditing	= true;
					((ProgramProcessesCC)Parent.Parent.Parent.Parent).validateCombo(sender, e);

				}
				catch (Exception ex)
				{
					if (ex is DataValidatingException)
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					else if ((ex.InnerException != null) && ((ex.InnerException) is DataValidatingException))
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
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
		/// Same guard and hand-off, for the add-quantity choice.
		/// </summary>
		private void cbAddQuantityMixIntake_TextChanged(object sender, System.EventArgs e)
		{
			if (!isEditing)
			{
				try 
				{
					isEditing	= true;
					((ProgramProcessesCC)Parent.Parent.Parent.Parent).validateCombo(sender, e);

				}
				catch (Exception ex)
				{
					if (ex is DataValidatingException)
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					else if ((ex.InnerException != null) && ((ex.InnerException) is DataValidatingException))
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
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
		/// Also wired to the intake mix combo. It recomputes enabled inputs first, so validation
		/// sees the current enabled state.
		/// </summary>
		private void cbIntakeTypeMixIntake_TextChanged(object sender, System.EventArgs e)
		{
			if (!isEditing)
			{
				try 
				{
					isEditing = true;

					// MixIntake_Paint uses neither argument, so it can be called directly with
					// nulls.
					MixIntake_Paint(null, null);
					((ProgramProcessesCC)Parent.Parent.Parent.Parent).validateCombo(sender, e);

				}
				catch (Exception ex)
				{
					if (ex is DataValidatingException)
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					else if ((ex.InnerException != null) && ((ex.InnerException) is DataValidatingException))
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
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
		/// Runs when a text box loses focus, but validates only if its text changed since the last
		/// validation. Cancel can be set through e by the container.
		/// </summary>
		private void txtValidating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (globalTextChanged)
			{
				try 
				{
					((ProgramProcessesCC)Parent.Parent.Parent.Parent).validateTextbox(((AdvTextBox)sender).Text, sender, null, e);
				}
				catch (Exception ex)
				{
					if (ex is DataValidatingException)
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					else if ((ex.InnerException != null) && ((ex.InnerException) is DataValidatingException))
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					else
					{
						GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
						MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
				finally
				{
					// Cleared even when validation throws, so the same edit is not validated again
					// on the next focus change.
					globalTextChanged = false;
				}
			}
		}

		/// <summary>
		/// Validates a changed text box when Return is released, so the user can confirm without
		/// leaving the field.
		/// </summary>
		private void txtKeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			
			if (globalTextChanged)
			{
				if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
				{
					try 
					{
						((ProgramProcessesCC)Parent.Parent.Parent.Parent).validateTextbox(((AdvTextBox)sender).Text, sender, e, null);
					}
					catch (Exception ex)
					{
						if (ex is DataValidatingException)
							GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
						else if ((ex.InnerException != null) && ((ex.InnerException) is DataValidatingException))
							GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
						else
						{
							GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
							MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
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
		/// Wired to the TextChanged event of all seven AdvTextBox fields. It only marks the text as
		/// changed so that the next Validating event or Return key-up validates it.
		/// </summary>
		private void txtAnalogAgitatorSpeed_TextChanged(object sender, System.EventArgs e)
		{
			globalTextChanged = true;
		}

		/// <summary>
		/// Drops any typed character missing from the inherited allowedKeyPress set. Setting
		/// e.Handled keeps it out of the box.
		/// </summary>
		private void txtAllowedKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (!allowedKeyPress.Contains(e.KeyChar))
				e.Handled = true;
		}

		/// <summary>
		/// Shared by all four check boxes. Space toggles a focused check box, so key-up on Space is
		/// the keyboard path to validation.
		/// </summary>
		private void chblblCalculateWithRestQuantity_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Space)
			{
				try 
				{
					((ProgramProcessesCC)Parent.Parent.Parent.Parent).validateCheckBox(sender, e);
				}
				catch (Exception ex)
				{
					if (ex is DataValidatingException)
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					else if ((ex.InnerException != null) && ((ex.InnerException) is DataValidatingException))
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					else
					{
						GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
						MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
			}
		}

		/// <summary>
		/// Left-button release is the mouse path to validation; by then the check box has already
		/// toggled its state.
		/// </summary>
		private void chblblCalculateWithRestQuantity_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				try 
				{
					((ProgramProcessesCC)Parent.Parent.Parent.Parent).validateCheckBox(sender, e);
				}
				catch (Exception ex)
				{
					if (ex is DataValidatingException)
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					else if ((ex.InnerException != null) && ((ex.InnerException) is DataValidatingException))
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					else
					{
						GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
						MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
			}
		}
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			Janus.Windows.GridEX.GridEXLayout cbScaleNo_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout cbPreparationStartMixIntake_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout cbAddQuantityMixIntake_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout cbIntakeTypeMixIntake_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout cbMixMixIntake_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout cbIntakeMixMixIntake_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout cbIntakeComponentGroup_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.pnlProgramLineCC = new System.Windows.Forms.Panel();
            this.lblF = new System.Windows.Forms.Label();
            this.lblDecompositionOfRestQuantityPipes = new System.Windows.Forms.Label();
            this.lblDecompositionOfRestQuantityTank = new System.Windows.Forms.Label();
            this.lblCalculateWithRestQuantity = new System.Windows.Forms.Label();
            this.chbDecompositionOfRestQuantityPipes = new System.Windows.Forms.CheckBox();
            this.chbDecompositionOfRestQuantityTank = new System.Windows.Forms.CheckBox();
            this.chblblCalculateWithRestQuantity = new System.Windows.Forms.CheckBox();
            this.txtProcessControllerNoMixIntake = new AdvTextBox();
            this.lblProcessControllerNo = new System.Windows.Forms.Label();
            this.lbl15 = new System.Windows.Forms.Label();
            this.txtOtherScaleMixIntake = new AdvTextBox();
            this.lblOtherScaleMixIntake = new System.Windows.Forms.Label();
            this.lbl14 = new System.Windows.Forms.Label();
            this.lblIntakeType = new System.Windows.Forms.Label();
            this.lbl13 = new System.Windows.Forms.Label();
            this.lblRegulationQuantity = new System.Windows.Forms.Label();
            this.lbl12 = new System.Windows.Forms.Label();
            this.lblRegulationOfIntakeQuantity = new System.Windows.Forms.Label();
            this.lbl11 = new System.Windows.Forms.Label();
            this.lblPreparationStart = new System.Windows.Forms.Label();
            this.lbl10 = new System.Windows.Forms.Label();
            this.lblMixture = new System.Windows.Forms.Label();
            this.lbl9 = new System.Windows.Forms.Label();
            this.txtLirstPenInIntakeCalculationMixIntake = new AdvTextBox();
            this.lblLirstPenInIntakeCalculation = new System.Windows.Forms.Label();
            this.lbl8 = new System.Windows.Forms.Label();
            this.txtFirstPenInIntakeCalculationMixIntake = new AdvTextBox();
            this.lblFirstPenInIntakeCalculation = new System.Windows.Forms.Label();
            this.lbl7 = new System.Windows.Forms.Label();
            this.lblMaxIntakeAtPen = new System.Windows.Forms.Label();
            this.lbl6 = new System.Windows.Forms.Label();
            this.lblIntakeNumber = new System.Windows.Forms.Label();
            this.lbl5 = new System.Windows.Forms.Label();
            this.txtIntakeInPercentOfDailyQuantityMixIntake = new AdvTextBox();
            this.lblIntakeInPercentOfDailyQuantity = new System.Windows.Forms.Label();
            this.lbl4 = new System.Windows.Forms.Label();
            this.lbl3 = new System.Windows.Forms.Label();
            this.lbl2 = new System.Windows.Forms.Label();
            this.lblScaleNo = new System.Windows.Forms.Label();
            this.lbl1 = new System.Windows.Forms.Label();
            this.cbScaleNo = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.cbPreparationStartMixIntake = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.lbl16 = new System.Windows.Forms.Label();
            this.cbAddQuantityMixIntake = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.cbIntakeTypeMixIntake = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.txtIntakeNumberMixIntake = new AdvTextBox();
            this.txtMaxIntakeAtPenMixIntake = new AdvTextBox();
            this.txtRegulationQuantityMixIntake = new AdvTextBox();
            this.cbMixMixIntake = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.cbIntakeMixMixIntake = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.lblIntakeMix = new System.Windows.Forms.Label();
            this.lbl18 = new System.Windows.Forms.Label();
            this.lbl17 = new System.Windows.Forms.Label();
            this.lblIsResidueFree = new System.Windows.Forms.Label();
            this.chbIsResidueFree = new System.Windows.Forms.CheckBox();
            this.lbl19 = new System.Windows.Forms.Label();
            this.lblIntakeComponentGroup = new System.Windows.Forms.Label();
            this.cbIntakeComponentGroup = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.pnlProgramLineCC.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlProgramLineCC
            // 
            this.pnlProgramLineCC.Controls.Add(this.lblF);
            this.pnlProgramLineCC.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlProgramLineCC.Location = new System.Drawing.Point(0, 0);
            this.pnlProgramLineCC.Name = "pnlProgramLineCC";
            this.pnlProgramLineCC.Size = new System.Drawing.Size(376, 24);
            this.pnlProgramLineCC.TabIndex = 175;
            // 
            // lblF
            // 
            this.lblF.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblF.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblF.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblF.Location = new System.Drawing.Point(0, 0);
            this.lblF.Name = "lblF";
            this.lblF.Size = new System.Drawing.Size(376, 24);
            this.lblF.TabIndex = 1000;
            this.lblF.Text = "Mix intake";
            this.lblF.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblDecompositionOfRestQuantityPipes
            // 
            this.lblDecompositionOfRestQuantityPipes.AutoSize = true;
            this.lblDecompositionOfRestQuantityPipes.Location = new System.Drawing.Point(32, 440);
            this.lblDecompositionOfRestQuantityPipes.Name = "lblDecompositionOfRestQuantityPipes";
            this.lblDecompositionOfRestQuantityPipes.Size = new System.Drawing.Size(186, 16);
            this.lblDecompositionOfRestQuantityPipes.TabIndex = 174;
            this.lblDecompositionOfRestQuantityPipes.Text = "Decomposition of rest quantity pipes";
            // 
            // lblDecompositionOfRestQuantityTank
            // 
            this.lblDecompositionOfRestQuantityTank.AutoSize = true;
            this.lblDecompositionOfRestQuantityTank.Location = new System.Drawing.Point(32, 416);
            this.lblDecompositionOfRestQuantityTank.Name = "lblDecompositionOfRestQuantityTank";
            this.lblDecompositionOfRestQuantityTank.Size = new System.Drawing.Size(181, 16);
            this.lblDecompositionOfRestQuantityTank.TabIndex = 173;
            this.lblDecompositionOfRestQuantityTank.Text = "Decomposition of rest quantity tank";
            // 
            // lblCalculateWithRestQuantity
            // 
            this.lblCalculateWithRestQuantity.AutoSize = true;
            this.lblCalculateWithRestQuantity.Location = new System.Drawing.Point(32, 392);
            this.lblCalculateWithRestQuantity.Name = "lblCalculateWithRestQuantity";
            this.lblCalculateWithRestQuantity.Size = new System.Drawing.Size(139, 16);
            this.lblCalculateWithRestQuantity.TabIndex = 172;
            this.lblCalculateWithRestQuantity.Text = "Calculate with rest quantity";
            // 
            // chbDecompositionOfRestQuantityPipes
            // 
            this.chbDecompositionOfRestQuantityPipes.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chbDecompositionOfRestQuantityPipes.Location = new System.Drawing.Point(344, 432);
            this.chbDecompositionOfRestQuantityPipes.Name = "chbDecompositionOfRestQuantityPipes";
            this.chbDecompositionOfRestQuantityPipes.Size = new System.Drawing.Size(16, 24);
            this.chbDecompositionOfRestQuantityPipes.TabIndex = 16;
            this.chbDecompositionOfRestQuantityPipes.Tag = "lblDecompositionOfRestQuantityPipes";
            this.chbDecompositionOfRestQuantityPipes.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chblblCalculateWithRestQuantity_MouseUp);
            this.chbDecompositionOfRestQuantityPipes.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chblblCalculateWithRestQuantity_KeyUp);
            // 
            // chbDecompositionOfRestQuantityTank
            // 
            this.chbDecompositionOfRestQuantityTank.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chbDecompositionOfRestQuantityTank.Location = new System.Drawing.Point(344, 416);
            this.chbDecompositionOfRestQuantityTank.Name = "chbDecompositionOfRestQuantityTank";
            this.chbDecompositionOfRestQuantityTank.Size = new System.Drawing.Size(16, 16);
            this.chbDecompositionOfRestQuantityTank.TabIndex = 15;
            this.chbDecompositionOfRestQuantityTank.Tag = "lblDecompositionOfRestQuantityTank";
            this.chbDecompositionOfRestQuantityTank.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chblblCalculateWithRestQuantity_MouseUp);
            this.chbDecompositionOfRestQuantityTank.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chblblCalculateWithRestQuantity_KeyUp);
            // 
            // chblblCalculateWithRestQuantity
            // 
            this.chblblCalculateWithRestQuantity.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chblblCalculateWithRestQuantity.Location = new System.Drawing.Point(344, 392);
            this.chblblCalculateWithRestQuantity.Name = "chblblCalculateWithRestQuantity";
            this.chblblCalculateWithRestQuantity.Size = new System.Drawing.Size(16, 24);
            this.chblblCalculateWithRestQuantity.TabIndex = 14;
            this.chblblCalculateWithRestQuantity.Tag = "lblCalculateWithRestQuantity";
            this.chblblCalculateWithRestQuantity.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chblblCalculateWithRestQuantity_MouseUp);
            this.chblblCalculateWithRestQuantity.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chblblCalculateWithRestQuantity_KeyUp);
            // 
            // txtProcessControllerNoMixIntake
            // 
            this.txtProcessControllerNoMixIntake.Location = new System.Drawing.Point(240, 343);
            this.txtProcessControllerNoMixIntake.MaxLength = 2;
            this.txtProcessControllerNoMixIntake.Name = "txtProcessControllerNoMixIntake";
            this.txtProcessControllerNoMixIntake.Size = new System.Drawing.Size(120, 20);
            this.txtProcessControllerNoMixIntake.TabIndex = 13;
            this.txtProcessControllerNoMixIntake.Tag = "lblProcessControllerNo";
            this.txtProcessControllerNoMixIntake.Text = "";
            this.txtProcessControllerNoMixIntake.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtProcessControllerNoMixIntake.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
            this.txtProcessControllerNoMixIntake.Validating += new System.ComponentModel.CancelEventHandler(this.txtValidating);
            this.txtProcessControllerNoMixIntake.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtKeyUp);
            this.txtProcessControllerNoMixIntake.TextChanged += new System.EventHandler(this.txtAnalogAgitatorSpeed_TextChanged);
            // 
            // lblProcessControllerNo
            // 
            this.lblProcessControllerNo.AutoSize = true;
            this.lblProcessControllerNo.Location = new System.Drawing.Point(32, 343);
            this.lblProcessControllerNo.Name = "lblProcessControllerNo";
            this.lblProcessControllerNo.Size = new System.Drawing.Size(114, 16);
            this.lblProcessControllerNo.TabIndex = 168;
            this.lblProcessControllerNo.Text = "Process controller no.";
            // 
            // lbl15
            // 
            this.lbl15.AutoSize = true;
            this.lbl15.Location = new System.Drawing.Point(8, 367);
            this.lbl15.Name = "lbl15";
            this.lbl15.Size = new System.Drawing.Size(17, 16);
            this.lbl15.TabIndex = 167;
            this.lbl15.Text = "15";
            // 
            // txtOtherScaleMixIntake
            // 
            this.txtOtherScaleMixIntake.Location = new System.Drawing.Point(240, 319);
            this.txtOtherScaleMixIntake.MaxLength = 1;
            this.txtOtherScaleMixIntake.Name = "txtOtherScaleMixIntake";
            this.txtOtherScaleMixIntake.Size = new System.Drawing.Size(120, 20);
            this.txtOtherScaleMixIntake.TabIndex = 12;
            this.txtOtherScaleMixIntake.Tag = "lblOtherScale";
            this.txtOtherScaleMixIntake.Text = "";
            this.txtOtherScaleMixIntake.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtOtherScaleMixIntake.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
            this.txtOtherScaleMixIntake.Validating += new System.ComponentModel.CancelEventHandler(this.txtValidating);
            this.txtOtherScaleMixIntake.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtKeyUp);
            this.txtOtherScaleMixIntake.TextChanged += new System.EventHandler(this.txtAnalogAgitatorSpeed_TextChanged);
            // 
            // lblOtherScaleMixIntake
            // 
            this.lblOtherScaleMixIntake.AutoSize = true;
            this.lblOtherScaleMixIntake.Location = new System.Drawing.Point(32, 319);
            this.lblOtherScaleMixIntake.Name = "lblOtherScaleMixIntake";
            this.lblOtherScaleMixIntake.Size = new System.Drawing.Size(62, 16);
            this.lblOtherScaleMixIntake.TabIndex = 166;
            this.lblOtherScaleMixIntake.Text = "Other scale";
            // 
            // lbl14
            // 
            this.lbl14.AutoSize = true;
            this.lbl14.Location = new System.Drawing.Point(8, 343);
            this.lbl14.Name = "lbl14";
            this.lbl14.Size = new System.Drawing.Size(17, 16);
            this.lbl14.TabIndex = 165;
            this.lbl14.Text = "14";
            // 
            // lblIntakeType
            // 
            this.lblIntakeType.AutoSize = true;
            this.lblIntakeType.Location = new System.Drawing.Point(32, 295);
            this.lblIntakeType.Name = "lblIntakeType";
            this.lblIntakeType.Size = new System.Drawing.Size(59, 16);
            this.lblIntakeType.TabIndex = 164;
            this.lblIntakeType.Text = "Intake type";
            // 
            // lbl13
            // 
            this.lbl13.AutoSize = true;
            this.lbl13.Location = new System.Drawing.Point(8, 319);
            this.lbl13.Name = "lbl13";
            this.lbl13.Size = new System.Drawing.Size(17, 16);
            this.lbl13.TabIndex = 163;
            this.lbl13.Text = "13";
            // 
            // lblRegulationQuantity
            // 
            this.lblRegulationQuantity.AutoSize = true;
            this.lblRegulationQuantity.Location = new System.Drawing.Point(32, 271);
            this.lblRegulationQuantity.Name = "lblRegulationQuantity";
            this.lblRegulationQuantity.Size = new System.Drawing.Size(101, 16);
            this.lblRegulationQuantity.TabIndex = 162;
            this.lblRegulationQuantity.Text = "Regulation quantity";
            // 
            // lbl12
            // 
            this.lbl12.AutoSize = true;
            this.lbl12.Location = new System.Drawing.Point(8, 295);
            this.lbl12.Name = "lbl12";
            this.lbl12.Size = new System.Drawing.Size(17, 16);
            this.lbl12.TabIndex = 161;
            this.lbl12.Text = "12";
            // 
            // lblRegulationOfIntakeQuantity
            // 
            this.lblRegulationOfIntakeQuantity.AutoSize = true;
            this.lblRegulationOfIntakeQuantity.Location = new System.Drawing.Point(32, 247);
            this.lblRegulationOfIntakeQuantity.Name = "lblRegulationOfIntakeQuantity";
            this.lblRegulationOfIntakeQuantity.Size = new System.Drawing.Size(147, 16);
            this.lblRegulationOfIntakeQuantity.TabIndex = 160;
            this.lblRegulationOfIntakeQuantity.Text = "Regulation of intake quantity";
            // 
            // lbl11
            // 
            this.lbl11.AutoSize = true;
            this.lbl11.Location = new System.Drawing.Point(8, 271);
            this.lbl11.Name = "lbl11";
            this.lbl11.Size = new System.Drawing.Size(17, 16);
            this.lbl11.TabIndex = 159;
            this.lbl11.Text = "11";
            // 
            // lblPreparationStart
            // 
            this.lblPreparationStart.AutoSize = true;
            this.lblPreparationStart.Location = new System.Drawing.Point(32, 223);
            this.lblPreparationStart.Name = "lblPreparationStart";
            this.lblPreparationStart.Size = new System.Drawing.Size(88, 16);
            this.lblPreparationStart.TabIndex = 158;
            this.lblPreparationStart.Text = "Preparation start";
            // 
            // lbl10
            // 
            this.lbl10.AutoSize = true;
            this.lbl10.Location = new System.Drawing.Point(8, 247);
            this.lbl10.Name = "lbl10";
            this.lbl10.Size = new System.Drawing.Size(17, 16);
            this.lbl10.TabIndex = 157;
            this.lbl10.Text = "10";
            // 
            // lblMixture
            // 
            this.lblMixture.AutoSize = true;
            this.lblMixture.Location = new System.Drawing.Point(32, 199);
            this.lblMixture.Name = "lblMixture";
            this.lblMixture.Size = new System.Drawing.Size(41, 16);
            this.lblMixture.TabIndex = 156;
            this.lblMixture.Text = "Mixture";
            // 
            // lbl9
            // 
            this.lbl9.AutoSize = true;
            this.lbl9.Location = new System.Drawing.Point(8, 223);
            this.lbl9.Name = "lbl9";
            this.lbl9.Size = new System.Drawing.Size(10, 16);
            this.lbl9.TabIndex = 155;
            this.lbl9.Text = "9";
            // 
            // txtLirstPenInIntakeCalculationMixIntake
            // 
            this.txtLirstPenInIntakeCalculationMixIntake.Location = new System.Drawing.Point(240, 175);
            this.txtLirstPenInIntakeCalculationMixIntake.MaxLength = 3;
            this.txtLirstPenInIntakeCalculationMixIntake.Name = "txtLirstPenInIntakeCalculationMixIntake";
            this.txtLirstPenInIntakeCalculationMixIntake.Size = new System.Drawing.Size(120, 20);
            this.txtLirstPenInIntakeCalculationMixIntake.TabIndex = 6;
            this.txtLirstPenInIntakeCalculationMixIntake.Tag = "lblLirstPenInIntakeCalculation";
            this.txtLirstPenInIntakeCalculationMixIntake.Text = "";
            this.txtLirstPenInIntakeCalculationMixIntake.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtLirstPenInIntakeCalculationMixIntake.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
            this.txtLirstPenInIntakeCalculationMixIntake.Validating += new System.ComponentModel.CancelEventHandler(this.txtValidating);
            this.txtLirstPenInIntakeCalculationMixIntake.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtKeyUp);
            this.txtLirstPenInIntakeCalculationMixIntake.TextChanged += new System.EventHandler(this.txtAnalogAgitatorSpeed_TextChanged);
            // 
            // lblLirstPenInIntakeCalculation
            // 
            this.lblLirstPenInIntakeCalculation.AutoSize = true;
            this.lblLirstPenInIntakeCalculation.Location = new System.Drawing.Point(32, 175);
            this.lblLirstPenInIntakeCalculation.Name = "lblLirstPenInIntakeCalculation";
            this.lblLirstPenInIntakeCalculation.Size = new System.Drawing.Size(149, 16);
            this.lblLirstPenInIntakeCalculation.TabIndex = 154;
            this.lblLirstPenInIntakeCalculation.Text = "Last pen in intake calculation";
            // 
            // lbl8
            // 
            this.lbl8.AutoSize = true;
            this.lbl8.Location = new System.Drawing.Point(8, 199);
            this.lbl8.Name = "lbl8";
            this.lbl8.Size = new System.Drawing.Size(10, 16);
            this.lbl8.TabIndex = 153;
            this.lbl8.Text = "8";
            // 
            // txtFirstPenInIntakeCalculationMixIntake
            // 
            this.txtFirstPenInIntakeCalculationMixIntake.Location = new System.Drawing.Point(240, 151);
            this.txtFirstPenInIntakeCalculationMixIntake.MaxLength = 3;
            this.txtFirstPenInIntakeCalculationMixIntake.Name = "txtFirstPenInIntakeCalculationMixIntake";
            this.txtFirstPenInIntakeCalculationMixIntake.Size = new System.Drawing.Size(120, 20);
            this.txtFirstPenInIntakeCalculationMixIntake.TabIndex = 5;
            this.txtFirstPenInIntakeCalculationMixIntake.Tag = "lblFirstPenInIntakeCalculation";
            this.txtFirstPenInIntakeCalculationMixIntake.Text = "";
            this.txtFirstPenInIntakeCalculationMixIntake.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtFirstPenInIntakeCalculationMixIntake.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
            this.txtFirstPenInIntakeCalculationMixIntake.Validating += new System.ComponentModel.CancelEventHandler(this.txtValidating);
            this.txtFirstPenInIntakeCalculationMixIntake.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtKeyUp);
            this.txtFirstPenInIntakeCalculationMixIntake.TextChanged += new System.EventHandler(this.txtAnalogAgitatorSpeed_TextChanged);
            // 
            // lblFirstPenInIntakeCalculation
            // 
            this.lblFirstPenInIntakeCalculation.AutoSize = true;
            this.lblFirstPenInIntakeCalculation.Location = new System.Drawing.Point(32, 151);
            this.lblFirstPenInIntakeCalculation.Name = "lblFirstPenInIntakeCalculation";
            this.lblFirstPenInIntakeCalculation.Size = new System.Drawing.Size(150, 16);
            this.lblFirstPenInIntakeCalculation.TabIndex = 152;
            this.lblFirstPenInIntakeCalculation.Text = "First pen in intake calculation";
            // 
            // lbl7
            // 
            this.lbl7.AutoSize = true;
            this.lbl7.Location = new System.Drawing.Point(8, 175);
            this.lbl7.Name = "lbl7";
            this.lbl7.Size = new System.Drawing.Size(10, 16);
            this.lbl7.TabIndex = 151;
            this.lbl7.Text = "7";
            // 
            // lblMaxIntakeAtPen
            // 
            this.lblMaxIntakeAtPen.AutoSize = true;
            this.lblMaxIntakeAtPen.Location = new System.Drawing.Point(32, 127);
            this.lblMaxIntakeAtPen.Name = "lblMaxIntakeAtPen";
            this.lblMaxIntakeAtPen.Size = new System.Drawing.Size(93, 16);
            this.lblMaxIntakeAtPen.TabIndex = 150;
            this.lblMaxIntakeAtPen.Text = "Max intake at pen";
            // 
            // lbl6
            // 
            this.lbl6.AutoSize = true;
            this.lbl6.Location = new System.Drawing.Point(8, 151);
            this.lbl6.Name = "lbl6";
            this.lbl6.Size = new System.Drawing.Size(10, 16);
            this.lbl6.TabIndex = 149;
            this.lbl6.Text = "6";
            // 
            // lblIntakeNumber
            // 
            this.lblIntakeNumber.AutoSize = true;
            this.lblIntakeNumber.Location = new System.Drawing.Point(32, 103);
            this.lblIntakeNumber.Name = "lblIntakeNumber";
            this.lblIntakeNumber.Size = new System.Drawing.Size(76, 16);
            this.lblIntakeNumber.TabIndex = 148;
            this.lblIntakeNumber.Text = "Intake number";
            // 
            // lbl5
            // 
            this.lbl5.AutoSize = true;
            this.lbl5.Location = new System.Drawing.Point(8, 127);
            this.lbl5.Name = "lbl5";
            this.lbl5.Size = new System.Drawing.Size(10, 16);
            this.lbl5.TabIndex = 147;
            this.lbl5.Text = "5";
            // 
            // txtIntakeInPercentOfDailyQuantityMixIntake
            // 
            this.txtIntakeInPercentOfDailyQuantityMixIntake.Location = new System.Drawing.Point(240, 79);
            this.txtIntakeInPercentOfDailyQuantityMixIntake.MaxLength = 3;
            this.txtIntakeInPercentOfDailyQuantityMixIntake.Name = "txtIntakeInPercentOfDailyQuantityMixIntake";
            this.txtIntakeInPercentOfDailyQuantityMixIntake.Size = new System.Drawing.Size(120, 20);
            this.txtIntakeInPercentOfDailyQuantityMixIntake.TabIndex = 2;
            this.txtIntakeInPercentOfDailyQuantityMixIntake.Tag = "lblIntakeInPercentOfDailyQuantity";
            this.txtIntakeInPercentOfDailyQuantityMixIntake.Text = "";
            this.txtIntakeInPercentOfDailyQuantityMixIntake.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtIntakeInPercentOfDailyQuantityMixIntake.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
            this.txtIntakeInPercentOfDailyQuantityMixIntake.Validating += new System.ComponentModel.CancelEventHandler(this.txtValidating);
            this.txtIntakeInPercentOfDailyQuantityMixIntake.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtKeyUp);
            this.txtIntakeInPercentOfDailyQuantityMixIntake.TextChanged += new System.EventHandler(this.txtAnalogAgitatorSpeed_TextChanged);
            // 
            // lblIntakeInPercentOfDailyQuantity
            // 
            this.lblIntakeInPercentOfDailyQuantity.AutoSize = true;
            this.lblIntakeInPercentOfDailyQuantity.Location = new System.Drawing.Point(32, 79);
            this.lblIntakeInPercentOfDailyQuantity.Name = "lblIntakeInPercentOfDailyQuantity";
            this.lblIntakeInPercentOfDailyQuantity.Size = new System.Drawing.Size(169, 16);
            this.lblIntakeInPercentOfDailyQuantity.TabIndex = 146;
            this.lblIntakeInPercentOfDailyQuantity.Text = "Intake in percent of daily quantity";
            // 
            // lbl4
            // 
            this.lbl4.AutoSize = true;
            this.lbl4.Location = new System.Drawing.Point(8, 103);
            this.lbl4.Name = "lbl4";
            this.lbl4.Size = new System.Drawing.Size(10, 16);
            this.lbl4.TabIndex = 145;
            this.lbl4.Text = "4";
            // 
            // lbl3
            // 
            this.lbl3.AutoSize = true;
            this.lbl3.Location = new System.Drawing.Point(8, 79);
            this.lbl3.Name = "lbl3";
            this.lbl3.Size = new System.Drawing.Size(10, 16);
            this.lbl3.TabIndex = 142;
            this.lbl3.Text = "3";
            // 
            // lbl2
            // 
            this.lbl2.AutoSize = true;
            this.lbl2.Location = new System.Drawing.Point(8, 55);
            this.lbl2.Name = "lbl2";
            this.lbl2.Size = new System.Drawing.Size(10, 16);
            this.lbl2.TabIndex = 141;
            this.lbl2.Text = "2";
            // 
            // lblScaleNo
            // 
            this.lblScaleNo.AutoSize = true;
            this.lblScaleNo.Location = new System.Drawing.Point(32, 55);
            this.lblScaleNo.Name = "lblScaleNo";
            this.lblScaleNo.Size = new System.Drawing.Size(53, 16);
            this.lblScaleNo.TabIndex = 140;
            this.lblScaleNo.Text = "Scale No.";
            // 
            // lbl1
            // 
            this.lbl1.AutoSize = true;
            this.lbl1.Location = new System.Drawing.Point(8, 32);
            this.lbl1.Name = "lbl1";
            this.lbl1.Size = new System.Drawing.Size(10, 16);
            this.lbl1.TabIndex = 139;
            this.lbl1.Text = "1";
            // 
            // cbScaleNo
            // 
            this.cbScaleNo.BackColor = System.Drawing.SystemColors.Window;
            this.cbScaleNo.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            this.cbScaleNo.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            cbScaleNo_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage " +
                "/><Font>Microsoft Sans Serif, 8.25pt</Font><AllowEdit>False</AllowEdit><ColumnHe" +
                "aders>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByBox" +
                "Visible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></GridE" +
                "XLayoutData>";
            this.cbScaleNo.DesignTimeLayout = cbScaleNo_DesignTimeLayout;
            this.cbScaleNo.DisplayMember = "";
            this.cbScaleNo.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cbScaleNo.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Center;
            this.cbScaleNo.Location = new System.Drawing.Point(240, 55);
            this.cbScaleNo.Name = "cbScaleNo";
            this.cbScaleNo.Size = new System.Drawing.Size(120, 20);
            this.cbScaleNo.TabIndex = 1;
            this.cbScaleNo.Tag = "lblScaleNo";
            this.cbScaleNo.ValueMember = "";
            this.cbScaleNo.TextChanged += new System.EventHandler(this.cbScaleNo_TextChanged);
            // 
            // cbPreparationStartMixIntake
            // 
            this.cbPreparationStartMixIntake.BackColor = System.Drawing.SystemColors.Window;
            this.cbPreparationStartMixIntake.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            this.cbPreparationStartMixIntake.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            cbPreparationStartMixIntake_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage" +
                " /><Font>Microsoft Sans Serif, 8.25pt</Font><AllowEdit>False</AllowEdit><ColumnH" +
                "eaders>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByBo" +
                "xVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></Grid" +
                "EXLayoutData>";
            this.cbPreparationStartMixIntake.DesignTimeLayout = cbPreparationStartMixIntake_DesignTimeLayout;
            this.cbPreparationStartMixIntake.DisplayMember = "";
            this.cbPreparationStartMixIntake.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cbPreparationStartMixIntake.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Center;
            this.cbPreparationStartMixIntake.Location = new System.Drawing.Point(240, 223);
            this.cbPreparationStartMixIntake.Name = "cbPreparationStartMixIntake";
            this.cbPreparationStartMixIntake.Size = new System.Drawing.Size(120, 20);
            this.cbPreparationStartMixIntake.TabIndex = 8;
            this.cbPreparationStartMixIntake.Tag = "lblPreparationStart";
            this.cbPreparationStartMixIntake.ValueMember = "";
            this.cbPreparationStartMixIntake.TextChanged += new System.EventHandler(this.cbPreparationStartMixIntake_TextChanged);
            // 
            // lbl16
            // 
            this.lbl16.AutoSize = true;
            this.lbl16.Location = new System.Drawing.Point(8, 391);
            this.lbl16.Name = "lbl16";
            this.lbl16.Size = new System.Drawing.Size(17, 16);
            this.lbl16.TabIndex = 176;
            this.lbl16.Text = "16";
            // 
            // cbAddQuantityMixIntake
            // 
            this.cbAddQuantityMixIntake.BackColor = System.Drawing.SystemColors.Window;
            this.cbAddQuantityMixIntake.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            this.cbAddQuantityMixIntake.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            cbAddQuantityMixIntake_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage" +
                " /><Font>Microsoft Sans Serif, 8.25pt</Font><AllowEdit>False</AllowEdit><ColumnH" +
                "eaders>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByBo" +
                "xVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></Grid" +
                "EXLayoutData>";
            this.cbAddQuantityMixIntake.DesignTimeLayout = cbAddQuantityMixIntake_DesignTimeLayout;
            this.cbAddQuantityMixIntake.DisplayMember = "";
            this.cbAddQuantityMixIntake.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cbAddQuantityMixIntake.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Center;
            this.cbAddQuantityMixIntake.Location = new System.Drawing.Point(240, 247);
            this.cbAddQuantityMixIntake.Name = "cbAddQuantityMixIntake";
            this.cbAddQuantityMixIntake.Size = new System.Drawing.Size(120, 20);
            this.cbAddQuantityMixIntake.TabIndex = 9;
            this.cbAddQuantityMixIntake.Tag = "lblRegulationOfIntakeQuantity";
            this.cbAddQuantityMixIntake.ValueMember = "";
            this.cbAddQuantityMixIntake.TextChanged += new System.EventHandler(this.cbAddQuantityMixIntake_TextChanged);
            // 
            // cbIntakeTypeMixIntake
            // 
            this.cbIntakeTypeMixIntake.BackColor = System.Drawing.SystemColors.Window;
            this.cbIntakeTypeMixIntake.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            this.cbIntakeTypeMixIntake.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            cbIntakeTypeMixIntake_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage" +
                " /><Font>Microsoft Sans Serif, 8.25pt</Font><AllowEdit>False</AllowEdit><ColumnH" +
                "eaders>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByBo" +
                "xVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></Grid" +
                "EXLayoutData>";
            this.cbIntakeTypeMixIntake.DesignTimeLayout = cbIntakeTypeMixIntake_DesignTimeLayout;
            this.cbIntakeTypeMixIntake.DisplayMember = "";
            this.cbIntakeTypeMixIntake.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cbIntakeTypeMixIntake.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Center;
            this.cbIntakeTypeMixIntake.Location = new System.Drawing.Point(240, 295);
            this.cbIntakeTypeMixIntake.Name = "cbIntakeTypeMixIntake";
            this.cbIntakeTypeMixIntake.Size = new System.Drawing.Size(120, 20);
            this.cbIntakeTypeMixIntake.TabIndex = 11;
            this.cbIntakeTypeMixIntake.ValueMember = "";
            this.cbIntakeTypeMixIntake.TextChanged += new System.EventHandler(this.cbIntakeTypeMixIntake_TextChanged);
            // 
            // txtIntakeNumberMixIntake
            // 
            this.txtIntakeNumberMixIntake.Location = new System.Drawing.Point(240, 103);
            this.txtIntakeNumberMixIntake.MaxLength = 1;
            this.txtIntakeNumberMixIntake.Name = "txtIntakeNumberMixIntake";
            this.txtIntakeNumberMixIntake.Size = new System.Drawing.Size(120, 20);
            this.txtIntakeNumberMixIntake.TabIndex = 3;
            this.txtIntakeNumberMixIntake.Tag = "lblIntakeNumber";
            this.txtIntakeNumberMixIntake.Text = "";
            this.txtIntakeNumberMixIntake.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtIntakeNumberMixIntake.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
            this.txtIntakeNumberMixIntake.Validating += new System.ComponentModel.CancelEventHandler(this.txtValidating);
            this.txtIntakeNumberMixIntake.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtKeyUp);
            this.txtIntakeNumberMixIntake.TextChanged += new System.EventHandler(this.txtAnalogAgitatorSpeed_TextChanged);
            // 
            // txtMaxIntakeAtPenMixIntake
            // 
            this.txtMaxIntakeAtPenMixIntake.Location = new System.Drawing.Point(240, 127);
            this.txtMaxIntakeAtPenMixIntake.MaxLength = 3;
            this.txtMaxIntakeAtPenMixIntake.Name = "txtMaxIntakeAtPenMixIntake";
            this.txtMaxIntakeAtPenMixIntake.Size = new System.Drawing.Size(120, 20);
            this.txtMaxIntakeAtPenMixIntake.TabIndex = 4;
            this.txtMaxIntakeAtPenMixIntake.Tag = "lblMaxIntakeAtPen";
            this.txtMaxIntakeAtPenMixIntake.Text = "";
            this.txtMaxIntakeAtPenMixIntake.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMaxIntakeAtPenMixIntake.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
            this.txtMaxIntakeAtPenMixIntake.Validating += new System.ComponentModel.CancelEventHandler(this.txtValidating);
            this.txtMaxIntakeAtPenMixIntake.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtKeyUp);
            this.txtMaxIntakeAtPenMixIntake.TextChanged += new System.EventHandler(this.txtAnalogAgitatorSpeed_TextChanged);
            // 
            // txtRegulationQuantityMixIntake
            // 
            this.txtRegulationQuantityMixIntake.Location = new System.Drawing.Point(240, 271);
            this.txtRegulationQuantityMixIntake.MaxLength = 8;
            this.txtRegulationQuantityMixIntake.Name = "txtRegulationQuantityMixIntake";
            this.txtRegulationQuantityMixIntake.Size = new System.Drawing.Size(120, 20);
            this.txtRegulationQuantityMixIntake.TabIndex = 10;
            this.txtRegulationQuantityMixIntake.Tag = "lblRegulationQuantity";
            this.txtRegulationQuantityMixIntake.Text = "";
            this.txtRegulationQuantityMixIntake.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtRegulationQuantityMixIntake.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
            this.txtRegulationQuantityMixIntake.Validating += new System.ComponentModel.CancelEventHandler(this.txtValidating);
            this.txtRegulationQuantityMixIntake.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtKeyUp);
            this.txtRegulationQuantityMixIntake.TextChanged += new System.EventHandler(this.txtAnalogAgitatorSpeed_TextChanged);
            // 
            // cbMixMixIntake
            // 
            this.cbMixMixIntake.BackColor = System.Drawing.SystemColors.Window;
            this.cbMixMixIntake.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            this.cbMixMixIntake.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            cbMixMixIntake_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage" +
                " /><Font>Microsoft Sans Serif, 8.25pt</Font><AllowEdit>False</AllowEdit><ColumnH" +
                "eaders>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByBo" +
                "xVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></Grid" +
                "EXLayoutData>";
            this.cbMixMixIntake.DesignTimeLayout = cbMixMixIntake_DesignTimeLayout;
            this.cbMixMixIntake.DisplayMember = "";
            this.cbMixMixIntake.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cbMixMixIntake.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Center;
            this.cbMixMixIntake.Location = new System.Drawing.Point(240, 199);
            this.cbMixMixIntake.Name = "cbMixMixIntake";
            this.cbMixMixIntake.Size = new System.Drawing.Size(120, 20);
            this.cbMixMixIntake.TabIndex = 7;
            this.cbMixMixIntake.Tag = "lblMixture";
            this.cbMixMixIntake.ValueMember = "";
            this.cbMixMixIntake.TextChanged += new System.EventHandler(this.cbMixMixIntake_TextChanged);
            // 
            // cbIntakeMixMixIntake
            // 
            this.cbIntakeMixMixIntake.BackColor = System.Drawing.SystemColors.Window;
            this.cbIntakeMixMixIntake.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            this.cbIntakeMixMixIntake.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            cbIntakeMixMixIntake_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage" +
                " /><Font>Microsoft Sans Serif, 8.25pt</Font><AllowEdit>False</AllowEdit><ColumnH" +
                "eaders>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByBo" +
                "xVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></Grid" +
                "EXLayoutData>";
            this.cbIntakeMixMixIntake.DesignTimeLayout = cbIntakeMixMixIntake_DesignTimeLayout;
            this.cbIntakeMixMixIntake.DisplayMember = "";
            this.cbIntakeMixMixIntake.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cbIntakeMixMixIntake.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Center;
            this.cbIntakeMixMixIntake.Location = new System.Drawing.Point(240, 32);
            this.cbIntakeMixMixIntake.Name = "cbIntakeMixMixIntake";
            this.cbIntakeMixMixIntake.Size = new System.Drawing.Size(120, 20);
            this.cbIntakeMixMixIntake.TabIndex = 0;
            this.cbIntakeMixMixIntake.Tag = "lblIntakeMix";
            this.cbIntakeMixMixIntake.ValueMember = "";
            this.cbIntakeMixMixIntake.TextChanged += new System.EventHandler(this.cbIntakeTypeMixIntake_TextChanged);
            // 
            // lblIntakeMix
            // 
            this.lblIntakeMix.AutoSize = true;
            this.lblIntakeMix.Location = new System.Drawing.Point(32, 32);
            this.lblIntakeMix.Name = "lblIntakeMix";
            this.lblIntakeMix.Size = new System.Drawing.Size(56, 16);
            this.lblIntakeMix.TabIndex = 189;
            this.lblIntakeMix.Text = "Intake mix";
            // 
            // lbl18
            // 
            this.lbl18.AutoSize = true;
            this.lbl18.Location = new System.Drawing.Point(8, 439);
            this.lbl18.Name = "lbl18";
            this.lbl18.Size = new System.Drawing.Size(17, 16);
            this.lbl18.TabIndex = 190;
            this.lbl18.Text = "18";
            // 
            // lbl17
            // 
            this.lbl17.AutoSize = true;
            this.lbl17.Location = new System.Drawing.Point(8, 415);
            this.lbl17.Name = "lbl17";
            this.lbl17.Size = new System.Drawing.Size(17, 16);
            this.lbl17.TabIndex = 193;
            this.lbl17.Text = "17";
            // 
            // lblIsResidueFree
            // 
            this.lblIsResidueFree.AutoSize = true;
            this.lblIsResidueFree.Location = new System.Drawing.Point(32, 464);
            this.lblIsResidueFree.Name = "lblIsResidueFree";
            this.lblIsResidueFree.Size = new System.Drawing.Size(77, 16);
            this.lblIsResidueFree.TabIndex = 192;
            this.lblIsResidueFree.Text = "Is residueFree";
            // 
            // chbIsResidueFree
            // 
            this.chbIsResidueFree.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chbIsResidueFree.Location = new System.Drawing.Point(344, 456);
            this.chbIsResidueFree.Name = "chbIsResidueFree";
            this.chbIsResidueFree.Size = new System.Drawing.Size(16, 24);
            this.chbIsResidueFree.TabIndex = 17;
            this.chbIsResidueFree.Tag = "lblIsResidueFree";
            this.chbIsResidueFree.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chblblCalculateWithRestQuantity_MouseUp);
            this.chbIsResidueFree.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chblblCalculateWithRestQuantity_KeyUp);
            // 
            // lbl19
            // 
            this.lbl19.AutoSize = true;
            this.lbl19.Location = new System.Drawing.Point(8, 464);
            this.lbl19.Name = "lbl19";
            this.lbl19.Size = new System.Drawing.Size(17, 16);
            this.lbl19.TabIndex = 194;
            this.lbl19.Text = "19";
            // 
            // lblIntakeComponentGroup
            // 
            this.lblIntakeComponentGroup.AutoSize = true;
            this.lblIntakeComponentGroup.Location = new System.Drawing.Point(32, 368);
            this.lblIntakeComponentGroup.Name = "lblIntakeComponentGroup";
            this.lblIntakeComponentGroup.Size = new System.Drawing.Size(129, 16);
            this.lblIntakeComponentGroup.TabIndex = 195;
            this.lblIntakeComponentGroup.Text = "Intake Component group";
            // 
            // cbIntakeComponentGroup
            // 
            this.cbIntakeComponentGroup.BackColor = System.Drawing.SystemColors.Window;
            this.cbIntakeComponentGroup.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            this.cbIntakeComponentGroup.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            cbIntakeComponentGroup_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage" +
                " /><Font>Microsoft Sans Serif, 8.25pt</Font><AllowEdit>False</AllowEdit><ColumnH" +
                "eaders>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByBo" +
                "xVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></Grid" +
                "EXLayoutData>";
            this.cbIntakeComponentGroup.DesignTimeLayout = cbIntakeComponentGroup_DesignTimeLayout;
            this.cbIntakeComponentGroup.DisplayMember = "";
            this.cbIntakeComponentGroup.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cbIntakeComponentGroup.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Center;
            this.cbIntakeComponentGroup.Location = new System.Drawing.Point(240, 368);
            this.cbIntakeComponentGroup.Name = "cbIntakeComponentGroup";
            this.cbIntakeComponentGroup.Size = new System.Drawing.Size(120, 20);
            this.cbIntakeComponentGroup.TabIndex = 196;
            this.cbIntakeComponentGroup.Tag = "lblIntakeComponentGroup";
            this.cbIntakeComponentGroup.ValueMember = "";
            this.cbIntakeComponentGroup.TextChanged += new System.EventHandler(this.cbIntakeComponentGroup_TextChanged);
            // 
            // MixIntake
            // 
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.cbIntakeComponentGroup);
            this.Controls.Add(this.lblIntakeComponentGroup);
            this.Controls.Add(this.lbl19);
            this.Controls.Add(this.lbl17);
            this.Controls.Add(this.lblIsResidueFree);
            this.Controls.Add(this.chbIsResidueFree);
            this.Controls.Add(this.cbIntakeMixMixIntake);
            this.Controls.Add(this.lblIntakeMix);
            this.Controls.Add(this.lbl18);
            this.Controls.Add(this.cbMixMixIntake);
            this.Controls.Add(this.txtRegulationQuantityMixIntake);
            this.Controls.Add(this.txtMaxIntakeAtPenMixIntake);
            this.Controls.Add(this.txtIntakeNumberMixIntake);
            this.Controls.Add(this.cbIntakeTypeMixIntake);
            this.Controls.Add(this.cbAddQuantityMixIntake);
            this.Controls.Add(this.lbl16);
            this.Controls.Add(this.cbPreparationStartMixIntake);
            this.Controls.Add(this.cbScaleNo);
            this.Controls.Add(this.pnlProgramLineCC);
            this.Controls.Add(this.lblDecompositionOfRestQuantityPipes);
            this.Controls.Add(this.lblDecompositionOfRestQuantityTank);
            this.Controls.Add(this.lblCalculateWithRestQuantity);
            this.Controls.Add(this.chbDecompositionOfRestQuantityPipes);
            this.Controls.Add(this.chbDecompositionOfRestQuantityTank);
            this.Controls.Add(this.chblblCalculateWithRestQuantity);
            this.Controls.Add(this.txtProcessControllerNoMixIntake);
            this.Controls.Add(this.lblProcessControllerNo);
            this.Controls.Add(this.lbl15);
            this.Controls.Add(this.txtOtherScaleMixIntake);
            this.Controls.Add(this.lblOtherScaleMixIntake);
            this.Controls.Add(this.lbl14);
            this.Controls.Add(this.lblIntakeType);
            this.Controls.Add(this.lbl13);
            this.Controls.Add(this.lblRegulationQuantity);
            this.Controls.Add(this.lbl12);
            this.Controls.Add(this.lblRegulationOfIntakeQuantity);
            this.Controls.Add(this.lbl11);
            this.Controls.Add(this.lblPreparationStart);
            this.Controls.Add(this.lbl10);
            this.Controls.Add(this.lblMixture);
            this.Controls.Add(this.lbl9);
            this.Controls.Add(this.txtLirstPenInIntakeCalculationMixIntake);
            this.Controls.Add(this.lblLirstPenInIntakeCalculation);
            this.Controls.Add(this.lbl8);
            this.Controls.Add(this.txtFirstPenInIntakeCalculationMixIntake);
            this.Controls.Add(this.lblFirstPenInIntakeCalculation);
            this.Controls.Add(this.lbl7);
            this.Controls.Add(this.lblMaxIntakeAtPen);
            this.Controls.Add(this.lbl6);
            this.Controls.Add(this.lblIntakeNumber);
            this.Controls.Add(this.lbl5);
            this.Controls.Add(this.txtIntakeInPercentOfDailyQuantityMixIntake);
            this.Controls.Add(this.lblIntakeInPercentOfDailyQuantity);
            this.Controls.Add(this.lbl4);
            this.Controls.Add(this.lbl3);
            this.Controls.Add(this.lbl2);
            this.Controls.Add(this.lblScaleNo);
            this.Controls.Add(this.lbl1);
            this.Name = "MixIntake";
            this.Size = new System.Drawing.Size(376, 712);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.MixIntake_Paint);
            this.pnlProgramLineCC.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Disposes the designer container when one exists, then lets the base class release the
		/// controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
            {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Decides which inputs are enabled from the current intake mix and intake type, matching
		/// each combo's shown text back to its key. It runs on every repaint and from the two combo
		/// handlers.
		/// </summary>
		private void MixIntake_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// Stays false unless the intake mix is NONE. It decides whether the intake number box
			// can be enabled for a non-mixture intake type.
			bool enabledNumberOfIntake		= false;
			// Null until buildMixIntakeType has bound the combo, in which case this half is
			// skipped.
			ArrayList definitionAL			= (ArrayList) cbIntakeMixMixIntake.DataSource;

			if (definitionAL != null)
			{
				// The list is locked through its SyncRoot while it is enumerated.
				lock (definitionAL.SyncRoot)
				{
					foreach (DictionaryEntry recent in definitionAL)
					{
						// Only the entry whose translated text equals the trimmed combo text is
						// used.
						if (recent.Value.ToString() == cbIntakeMixMixIntake.Text.Trim())
						{
							// MTF_GREXPLUS locks both the intake number and the mixture; any other
							// mix unlocks them.
							if (recent.Key.ToString() == INTAKE_MIX.MTF_GREXPLUS.ToString())
							{
								txtIntakeNumberMixIntake.Enabled	= false;
								cbMixMixIntake.Enabled				= false;
								txtIntakeNumberMixIntake.Enabled	= false;
							}
							else
							{
								txtIntakeNumberMixIntake.Enabled	= true;
								cbMixMixIntake.Enabled				= true;
								txtIntakeNumberMixIntake.Enabled	= true;
							}
							// MTF_GREX then locks the intake number again, leaving the mixture
							// editable.
							if (recent.Key.ToString() == INTAKE_MIX.MTF_GREX.ToString())
							{
								txtIntakeNumberMixIntake.Enabled	= false;
								txtIntakeNumberMixIntake.Enabled	= false;
							}
							else
							{
								txtIntakeNumberMixIntake.Enabled	= true;
							}

							// Example: with mix MTF_GREX the number box ends disabled and this
							// flag stays false; with mix NONE both stay enabled and the flag turns
							// true.
							if (recent.Key.ToString() == INTAKE_MIX.NONE.ToString())
								enabledNumberOfIntake = true;
						}
					}
				}
			}

			// The second pass overrides the intake number state from the first pass, according to
			// the intake type.
			definitionAL							= (ArrayList) cbIntakeTypeMixIntake.DataSource;
			if (definitionAL != null)
			{
				lock (definitionAL.SyncRoot)
				{
					foreach (DictionaryEntry recent in definitionAL)
					{
						if (recent.Value.ToString() == cbIntakeTypeMixIntake.Text.Trim())
						{
							// A MIXTURE intake locks the percentage, number, max and pen range
							// boxes and unlocks other scale and process controller.
							if (recent.Key.ToString() == INTAKE_TYPE.MIXTURE.ToString())
							{
								txtIntakeInPercentOfDailyQuantityMixIntake.Enabled	= false;
								txtIntakeNumberMixIntake.Enabled					= false;
								txtMaxIntakeAtPenMixIntake.Enabled					= false;
								txtFirstPenInIntakeCalculationMixIntake.Enabled		= false;
								txtLirstPenInIntakeCalculationMixIntake.Enabled		= false;
								txtOtherScaleMixIntake.Enabled						= true;
								txtProcessControllerNoMixIntake.Enabled				= true;
							}
							else
							{
								// Example for COMPONENTE with mix MTF_GREX: percentage, max and
								// both pen boxes are enabled, the intake number stays disabled
								// because the flag is false, and other scale and controller are
								// disabled.
								txtIntakeInPercentOfDailyQuantityMixIntake.Enabled	= true;

								if (enabledNumberOfIntake)
									txtIntakeNumberMixIntake.Enabled				= true;
								else
									txtIntakeNumberMixIntake.Enabled				= false;

								txtMaxIntakeAtPenMixIntake.Enabled					= true;
								txtFirstPenInIntakeCalculationMixIntake.Enabled		= true;
								txtLirstPenInIntakeCalculationMixIntake.Enabled		= true;
								txtOtherScaleMixIntake.Enabled						= false;
								txtProcessControllerNoMixIntake.Enabled				= false;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Recomputes enabled inputs, then passes the new component group to the container's
		/// validateCombo, guarded by isEditing like the other combo handlers.
		/// </summary>
		private void cbIntakeComponentGroup_TextChanged(object sender, System.EventArgs e)
		{
			if (!isEditing)
			{
				try 
				{
					isEditing = true;

					MixIntake_Paint(null, null);
					((ProgramProcessesCC)Parent.Parent.Parent.Parent).validateCombo(sender, e);

				}
				catch (Exception ex)
				{
					if (ex is DataValidatingException)
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					else if ((ex.InnerException != null) && ((ex.InnerException) is DataValidatingException))
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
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
	}
}
