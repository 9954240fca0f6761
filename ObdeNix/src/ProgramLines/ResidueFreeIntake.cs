/*
 * Shows and edits one residue-free-intake program line as a WinForms user control. setData copies
 * the entity's values into text boxes, check boxes and drop-down combos, and the event handlers
 * pass each later user change to the ProgramProcessesCC four parents above. While setData fills
 * the controls it raises the inherited isEditing flag so the combo TextChanged handlers skip
 * validation, and its finally block clears isEditing and globalTextChanged. Each build method
 * fills an ArrayList of DictionaryEntry pairs (an enum or id key with localized text), binds it to
 * a combo and selects the entry whose key text matches the entity's value. MixIntake_Paint enables
 * or disables input fields from the current intake-mix and intake-type selections, on every
 * repaint and from two combo handlers.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.Util;
using System.Linq;
using Lanrarex.Ixvario.UI.Data;

namespace Lanrarex.Ixvario.UI.ProgramLines
{
	public class ResidueFreeIntake : SuperProgramLine
	{
		private System.Windows.Forms.Panel pnlProgramLineCC;
		private System.Windows.Forms.Label lblDecompositionOfRestQuantityTank;
		private System.Windows.Forms.Label lblCalculateWithRestQuantity;
		public System.Windows.Forms.CheckBox chbDecompositionOfRestQuantityTankResidueFreeIntake;
		public System.Windows.Forms.CheckBox chblblCalculateWithRestQuantityResidueFreeIntake;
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
		private System.Windows.Forms.Label lblLastPenInIntakeCalculation;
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
		private System.Windows.Forms.Label lblScaleNoResidueFreeIntake;
		private System.Windows.Forms.Label lbl1;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbScaleNoResidueFreeIntake;
		/// <summary>
		/// The entity being edited, assigned in setData before any build method runs. Every build
		/// method and setFields read it, so calling them before setData would fail on a null
		/// reference.
		/// </summary>
		private Lanrarex.Ixvario.PDBServer.BusinessEntities.ResidueFreeIntake residueFreeIntake;
		private System.Windows.Forms.Label lbl16;
		private Lanrarex.Ixvario.UI.Data.AdvTextBox txtLastPenInIntakeCalculationResidueFreeIntake;
		private Lanrarex.Ixvario.UI.Data.AdvTextBox txtFirstPenInIntakeCalculationResidueFreeIntake;
		private Lanrarex.Ixvario.UI.Data.AdvTextBox txtIntakeInPercentOfDailyQuantityResidueFreeIntake;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbPreparationStartResidueFreeIntake;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbAddQuantityResidueFreeIntake;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbIntakeTypeResidueFreeIntake;
		private Lanrarex.Ixvario.UI.Data.AdvTextBox txtIntakeNumberResidueFreeIntake;
		private Lanrarex.Ixvario.UI.Data.AdvTextBox txtMaxIntakeAtPenResidueFreeIntake;
		private Lanrarex.Ixvario.UI.Data.AdvTextBox txtRegulationQuantityResidueFreeIntake;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbMixResidueFreeIntake;
		/// <summary>
		/// Backing lists for the fixed-choice combos. Each build method clears its list before
		/// refilling it, so calling setData again does not append duplicate entries.
		/// </summary>
		private ArrayList preparationStartAL = new ArrayList();
		private ArrayList addQuantityAL = new ArrayList();
		private ArrayList intakeTypeAL = new ArrayList();
		/// <summary>
		/// Replaced in buildMixCombo by the list returned from the entity holder, so its initial
		/// empty list is only used if that call returns null.
		/// </summary>
		private ArrayList mixAL = new ArrayList();
		private ArrayList mixesDefinitionAL = new ArrayList();
		private System.Windows.Forms.Label lblRegulationOfIntakeQuantity;
		private System.ComponentModel.Container components = null;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbIntakeMixResidueFreeIntake;
		private ArrayList intakeComponentGroupsAL = new ArrayList();
		private ArrayList regulationOfIntakeQuantityAL = new ArrayList();
		private System.Windows.Forms.Label lblIntakeMix;
		/// <summary>
		/// Source for the intake-mix combo. MixIntake_Paint reads it back through the combo's
		/// DataSource and matches entries by their localized text.
		/// </summary>
		private ArrayList mixIntakeTypeAL = new ArrayList();
		/// <summary>
		/// Header label; setData overwrites its designer text with the localized mix-intake text.
		/// </summary>
		private System.Windows.Forms.Label lblF;
		private System.Windows.Forms.Label lbl17;
		private System.Windows.Forms.Label lblOtherScaleResidueFreeIntake;
		private System.Windows.Forms.Label lblIntakeComponentGroup;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbIntakeComponentGroupResidueFreeIntake;
		private System.Windows.Forms.Label lbl18;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbShoveMixtureResidueFreeIntake;
		private System.Windows.Forms.Label lblShoveMixture;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbShoveScaleNoResidueFreeIntake;
		private Lanrarex.Ixvario.UI.Data.AdvTextBox txtShoveRegulationQuantityResidueFreeIntake;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbShoveAddQuantityResidueFreeIntake;
		private System.Windows.Forms.Label lblShoveRegulationQuantity;
		private System.Windows.Forms.Label lblShoveRegulationOfIntakeQuantity;
		private ArrayList intakeOfAL = new ArrayList();
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbIntakeOfResidueFreeIntake;
		private System.Windows.Forms.Label lblIntakeOf;
		private System.Windows.Forms.Label lbl20;
		private System.Windows.Forms.Label lbl19;
		private System.Windows.Forms.Label lbl21;
		private System.Windows.Forms.CheckBox cbSplitFeedingPrPipe;
		private System.Windows.Forms.Label lblSplitFeedingPrPipe;

		/// <summary>
		/// Only creates the child controls and wires their events; the combos stay unbound and the
		/// fields empty until setData is called.
		/// </summary>
		public ResidueFreeIntake()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Loads an entity into the control. Order matters: the help keyword and header come first,
		/// then the inherited scale and agitator setup, then the combos, text fields and check
		/// boxes. Each build method catches and reports its own errors, so one failing combo does
		/// not stop the rest from being filled.
		/// </summary>
		public void setData(Lanrarex.Ixvario.PDBServer.BusinessEntities.ResidueFreeIntake programLine)
		{
			try
			{
				setupHelpProvider();
				// Setting a combo's Value or a box's Text below raises TextChanged; with isEditing
				// true the combo handlers return at once instead of sending half-loaded data to
				// validation.
				isEditing = true;
				residueFreeIntake = (Lanrarex.Ixvario.PDBServer.BusinessEntities.ResidueFreeIntake)programLine;
				lblF.Text = coh.getConstText(CLIENT_LANGUAGE.MIX_INTAKE, coh.getUser().Language);

				setSuperAgitatorSpeed();
				setSuperScaleNo();

				buildMixIntakeType();
				buildScaleCombo();
				buildMixCombo();
				setFields();
				setCheckBoxes();

				buildIntakeComponentGroupType();
				buildPreparationStartCombo();
				buildAddQuantityCombo();
				buildIntakeTypeCombo();
				buildIntakeOfCombo();
			}
			catch (Exception e)
			{
				// Validation errors, whether thrown directly or wrapped as the inner exception, go
				// to the translated message box; anything else is logged with its stack trace and
				// shown raw.
				if (e != null && e is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				}
				else if (e != null && e.InnerException != null && e.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
					MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			finally
			{
				// Runs even after an exception, so a failed load never leaves the handlers
				// blocked.
				isEditing = false;
				// setFields assigns each text box's Text, which fires the handler that sets
				// globalTextChanged; clearing it here keeps the first focus loss from validating
				// values that were only loaded, not edited.
				globalTextChanged = false;
			}
		}

		private void setupHelpProvider()
		{
			// Registers a help keyword for this control with helpProvider1, so a help request
			// raised on it opens that topic.
			helpProvider1.SetHelpKeyword(this, "Stier.htm");
		}

		/// <summary>
		/// Binds the scale list to both scale combos and selects the entity's scale and other
		/// scale. Both combos show the Value column and return the Key, so the combo's Value is the
		/// scale key itself.
		/// </summary>
		private void buildScaleCombo()
		{
			try
			{
				// scaleNoList must be an ArrayList of DictionaryEntry items; it is cast back to
				// ArrayList and each item unboxed as DictionaryEntry below, and any other shape
				// throws into the catch block.
				cbScaleNoResidueFreeIntake.DropDownList.DataSource = scaleNoList;
				cbScaleNoResidueFreeIntake.DropDownList.DisplayMember = "Value";
				cbScaleNoResidueFreeIntake.DropDownList.ValueMember = "Key";
				// RetrieveStructure builds the drop-down columns from the entry properties; the
				// next two lines assume column 0 is the key and column 1 the display text, hiding
				// the key and stretching the text to the combo width.
				cbScaleNoResidueFreeIntake.DropDownList.RetrieveStructure();
				cbScaleNoResidueFreeIntake.DropDownList.Columns[1].Width = cbScaleNoResidueFreeIntake.Width;
				cbScaleNoResidueFreeIntake.DropDownList.Columns[0].Visible = false;

				ArrayList al = (ArrayList)cbScaleNoResidueFreeIntake.DropDownList.DataSource;

				for (int i = 0; i < al.Count; i++)
				{
					DictionaryEntry de = (DictionaryEntry)al[i];
					// Keys are compared as strings, so a ScaleId of 3 matches a key of either the
					// number 3 or the text "3". The first match wins; with no match the combo
					// keeps no selection.
					if (((Lanrarex.Ixvario.PDBServer.BusinessEntities.ProgramLine)residueFreeIntake).ScaleId.ToString() == de.Key.ToString())
					{
						// The index found in the drop-down list is used to read the combo's own
						// DataSource, so both must hold the same entries in the same order.
						cbScaleNoResidueFreeIntake.Value = ((DictionaryEntry)((ArrayList)cbScaleNoResidueFreeIntake.DataSource)[i]).Key;
						break;
					}
				}

				// Clone gives the second combo its own shallow copy of the list, so the two combos
				// do not share one list object.
				cbShoveScaleNoResidueFreeIntake.DropDownList.DataSource = scaleNoList.Clone();
				cbShoveScaleNoResidueFreeIntake.DropDownList.DisplayMember = "Value";
				cbShoveScaleNoResidueFreeIntake.DropDownList.ValueMember = "Key";
				cbShoveScaleNoResidueFreeIntake.DropDownList.RetrieveStructure();
				cbShoveScaleNoResidueFreeIntake.DropDownList.Columns[1].Width = cbShoveScaleNoResidueFreeIntake.Width;
				cbShoveScaleNoResidueFreeIntake.DropDownList.Columns[0].Visible = false;

				al = (ArrayList)cbShoveScaleNoResidueFreeIntake.DropDownList.DataSource;

				for (int i = 0; i < al.Count; i++)
				{
					DictionaryEntry de = (DictionaryEntry)al[i];
					// OtherScale is matched against the same scale keys; an OtherScale with no
					// matching key leaves this combo unselected.
					if (residueFreeIntake.OtherScale.ToString() == de.Key.ToString())
					{
						cbShoveScaleNoResidueFreeIntake.Value = ((DictionaryEntry)((ArrayList)cbShoveScaleNoResidueFreeIntake.DataSource)[i]).Key;
						break;
					}
				}
			}
			catch (Exception e)
			{
				if (e != null && e is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				}
				else if (e != null && e.InnerException != null && e.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
					MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Binds the mixture definitions to both mixture combos and selects the entity's Mixture
		/// and ShoveMixture. If the holder returns null, neither combo is bound or selected and no
		/// error is shown.
		/// </summary>
		private void buildMixCombo()
		{
			try
			{
				ArrayList tempMixesDefinitionAL = new ArrayList(); 

				mixAL = Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.getMixesDef();

				if (mixAL != null)
				{
					// Adds an entry with key and text "0", so a Mixture or ShoveMixture of 0 has
					// an entry to match, since 0.ToString() is "0".
					mixAL.Add(new DictionaryEntry("0", "0"));

					cbMixResidueFreeIntake.DropDownList.DataSource = mixAL;
					// Display and value members are both Key, so the combo shows the mixture key
					// and its Value is that key.
					cbMixResidueFreeIntake.DropDownList.DisplayMember = "Key";
					cbMixResidueFreeIntake.DropDownList.ValueMember = "Key";
					cbMixResidueFreeIntake.DropDownList.RetrieveStructure();
					cbMixResidueFreeIntake.DropDownList.Columns[1].AutoSize();
					cbMixResidueFreeIntake.DropDownList.Columns[0].AutoSize();

					tempMixesDefinitionAL = (ArrayList)cbMixResidueFreeIntake.DropDownList.DataSource;

					for (int i = 0; i < tempMixesDefinitionAL.Count; i++)
					{
						DictionaryEntry de = (DictionaryEntry)tempMixesDefinitionAL[i];
						// Same string match as the scale combo: for Mixture 12 the entry whose key
						// text is "12" is selected; with no match the combo stays empty.
						if (residueFreeIntake.Mixture.ToString() == de.Key.ToString())
						{
							cbMixResidueFreeIntake.Value = ((DictionaryEntry)((ArrayList)cbMixResidueFreeIntake.DataSource)[i]).Key;
							break;
						}
					}

					// The shove-mixture combo gets a shallow copy that already includes the added
					// "0" entry.
					cbShoveMixtureResidueFreeIntake.DropDownList.DataSource = mixAL.Clone();
					cbShoveMixtureResidueFreeIntake.DropDownList.DisplayMember = "Key";
					cbShoveMixtureResidueFreeIntake.DropDownList.ValueMember = "Key";
					cbShoveMixtureResidueFreeIntake.DropDownList.RetrieveStructure();
					cbShoveMixtureResidueFreeIntake.DropDownList.Columns[1].AutoSize();
					cbShoveMixtureResidueFreeIntake.DropDownList.Columns[0].AutoSize();

					tempMixesDefinitionAL = (ArrayList)cbShoveMixtureResidueFreeIntake.DropDownList.DataSource;

					for (int i = 0; i < tempMixesDefinitionAL.Count; i++)
					{
						DictionaryEntry de = (DictionaryEntry)tempMixesDefinitionAL[i];
						if (residueFreeIntake.ShoveMixture.ToString() == de.Key.ToString())
						{
							cbShoveMixtureResidueFreeIntake.Value = ((DictionaryEntry)((ArrayList)cbShoveMixtureResidueFreeIntake.DataSource)[i]).Key;
							break;
						}
					}
				}
			}
			catch (Exception e)
			{
				if (e != null && e is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				}
				else if (e != null && e.InnerException != null && e.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
					MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}

		}

		/// <summary>
		/// Copies the numeric fields into their text boxes and sets the initial enabled state of
		/// the intake-number box and mixture combo.
		/// </summary>
		private void setFields()
		{
			try
			{
				txtIntakeInPercentOfDailyQuantityResidueFreeIntake.Text = residueFreeIntake.IntakeInPercentOfDailyQuantity.ToString();
				txtIntakeNumberResidueFreeIntake.Text = residueFreeIntake.IntakeNumber.ToString();
				txtMaxIntakeAtPenResidueFreeIntake.Text = residueFreeIntake.MaxIntakeAtPen.ToString();
				txtFirstPenInIntakeCalculationResidueFreeIntake.Text = residueFreeIntake.FirstPenInIntakeCalculation.ToString();
				txtLastPenInIntakeCalculationResidueFreeIntake.Text = residueFreeIntake.LastPenInIntakeCalculation.ToString();
				// The "N" format adds group separators and the culture's default decimals, so
				// 1234.5 shows as "1,234.50" under an en-US culture; the other numbers use plain
				// ToString.
				txtRegulationQuantityResidueFreeIntake.Text = residueFreeIntake.RegulationQuantity.ToString("N");
				txtShoveRegulationQuantityResidueFreeIntake.Text = residueFreeIntake.ShoveRegulationQuantity.ToString("N");

				// Intake mix 1 locks the intake-number box and mixture combo, every other value
				// unlocks them. MixIntake_Paint recomputes this from the combo text on the next
				// repaint, so this only sets the state before the first paint.
				if (residueFreeIntake.IntakeMix == (INTAKE_MIX)1)
				{
					txtIntakeNumberResidueFreeIntake.Enabled = false;
					cbMixResidueFreeIntake.Enabled = false;
					txtIntakeNumberResidueFreeIntake.Enabled = false;
				}
				else
				{
					txtIntakeNumberResidueFreeIntake.Enabled = true;
					cbMixResidueFreeIntake.Enabled = true;
					txtIntakeNumberResidueFreeIntake.Enabled = true;
				}
			}
			catch (Exception e)
			{
				if (e != null && e is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				}
				else if (e != null && e.InnerException != null && e.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
					MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Maps the entity's flags onto the three check boxes. Validation listens only to KeyUp and
		/// MouseUp, which setting the state in code does not raise, so loading a check box never
		/// triggers validation.
		/// </summary>
		private void setCheckBoxes()
		{
			try
			{
				if (residueFreeIntake.CalculateWithRestQuantity)
				{
					chblblCalculateWithRestQuantityResidueFreeIntake.CheckState = CheckState.Checked;
				}
				else
				{
					chblblCalculateWithRestQuantityResidueFreeIntake.CheckState = CheckState.Unchecked;
				}
				if (residueFreeIntake.DecompositionOfRestQuantityTank)
				{
					chbDecompositionOfRestQuantityTankResidueFreeIntake.CheckState = CheckState.Checked;
				}
				else
				{
					chbDecompositionOfRestQuantityTankResidueFreeIntake.CheckState = CheckState.Unchecked;
				}
				#region SplitFeedingprPip
				cbSplitFeedingPrPipe.Checked = residueFreeIntake.SplitFeedingPrPipe;
				#endregion
			}
			catch (Exception e)
			{
				if (e != null && e is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				}
				else if (e != null && e.InnerException != null && e.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
					MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}

		}

		/// <summary>
		/// Builds the two intake-mix choices, keys INTAKE_MIX 0 and 1 with localized texts, and
		/// selects the entity's IntakeMix.
		/// </summary>
		private void buildMixIntakeType()
		{
			try
			{
				mixIntakeTypeAL.Clear();

				mixIntakeTypeAL.Add(new DictionaryEntry((INTAKE_MIX)0, coh.getConstText(CLIENT_LANGUAGE.MENUITEM_INSTRUCTION_MIXINTAKE, coh.getUser().Language)));
				mixIntakeTypeAL.Add(new DictionaryEntry((INTAKE_MIX)1, coh.getConstText(CLIENT_LANGUAGE.MENUITEM_INSTRUCTION_YES_MIXINTAKE, coh.getUser().Language)));

				cbIntakeMixResidueFreeIntake.DropDownList.DataSource = mixIntakeTypeAL;
				cbIntakeMixResidueFreeIntake.DropDownList.DisplayMember = "Value";
				// ValueMember is Value, so the combo's Value is the localized text, not the enum;
				// MixIntake_Paint relies on this and maps text back to key by searching the list.
				cbIntakeMixResidueFreeIntake.DropDownList.ValueMember = "Value";
				cbIntakeMixResidueFreeIntake.DropDownList.RetrieveStructure();
				cbIntakeMixResidueFreeIntake.DropDownList.Columns[1].Width = cbIntakeMixResidueFreeIntake.Width;
				cbIntakeMixResidueFreeIntake.DropDownList.Columns[0].Visible = false;

				ArrayList al = (ArrayList)cbIntakeMixResidueFreeIntake.DropDownList.DataSource;

				for (int i = 0; i < al.Count; i++)
				{
					DictionaryEntry de = (DictionaryEntry)al[i];
					// Both sides are enum names: an IntakeMix of 1 gives the name of INTAKE_MIX 1,
					// equal to the key's ToString, so that entry is chosen. A value outside the
					// list formats as a bare number and matches nothing.
					if (((INTAKE_MIX)residueFreeIntake.IntakeMix).ToString() == de.Key.ToString())
					{
						// Sets Value to the entry's text, matching the Value member chosen above;
						// the scale and mix combos set the key instead.
						cbIntakeMixResidueFreeIntake.Value = ((DictionaryEntry)((ArrayList)cbIntakeMixResidueFreeIntake.DataSource)[i]).Value;
						break;
					}
				}
			}
			catch (Exception e)
			{
				if (e != null && e is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				}
				else if (e != null && e.InnerException != null && e.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
					MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Builds ten component-group entries, keys INTAKE_COMPONENT_GROUP 0 to 9, each with
		/// localized text, and selects the entity's IntakeComponentGroup by enum-name match as in
		/// buildMixIntakeType.
		/// </summary>
		private void buildIntakeComponentGroupType()
		{
			try
			{
				intakeComponentGroupsAL.Clear();

				intakeComponentGroupsAL.Add(new DictionaryEntry((INTAKE_COMPONENT_GROUP)0, coh.getConstText(CLIENT_LANGUAGE.MENUITEM_INSTRUCTION_COMPONENT_MILK, coh.getUser().Language)));
				intakeComponentGroupsAL.Add(new DictionaryEntry((INTAKE_COMPONENT_GROUP)1, coh.getConstText(CLIENT_LANGUAGE.MENUITEM_INSTRUCTION_COMPONENT_FAT, coh.getUser().Language)));
				intakeComponentGroupsAL.Add(new DictionaryEntry((INTAKE_COMPONENT_GROUP)2, coh.getConstText(CLIENT_LANGUAGE.MENUITEM_INSTRUCTION_COMPONENT_PROTEIN, coh.getUser().Language)));
				intakeComponentGroupsAL.Add(new DictionaryEntry((INTAKE_COMPONENT_GROUP)3, coh.getConstText(CLIENT_LANGUAGE.MENUITEM_INSTRUCTION_COMPONENT_LACTOSE, coh.getUser().Language)));
				intakeComponentGroupsAL.Add(new DictionaryEntry((INTAKE_COMPONENT_GROUP)4, coh.getConstText(CLIENT_LANGUAGE.MENUITEM_INSTRUCTION_COMPONENT_CONCENTRATE, coh.getUser().Language)));
				intakeComponentGroupsAL.Add(new DictionaryEntry((INTAKE_COMPONENT_GROUP)5, coh.getConstText(CLIENT_LANGUAGE.MENUITEM_INSTRUCTION_COMPONENT_ROUGHAGE, coh.getUser().Language)));
				intakeComponentGroupsAL.Add(new DictionaryEntry((INTAKE_COMPONENT_GROUP)6, coh.getConstText(CLIENT_LANGUAGE.MENUITEM_INSTRUCTION_COMPONENT_FEED, coh.getUser().Language)));
				intakeComponentGroupsAL.Add(new DictionaryEntry((INTAKE_COMPONENT_GROUP)7, coh.getConstText(CLIENT_LANGUAGE.MENUITEM_INSTRUCTION_COMPONENT_CORN, coh.getUser().Language)));
				intakeComponentGroupsAL.Add(new DictionaryEntry((INTAKE_COMPONENT_GROUP)8, coh.getConstText(CLIENT_LANGUAGE.MENUITEM_INSTRUCTION_COMPONENT_VITAMIN, coh.getUser().Language)));
				intakeComponentGroupsAL.Add(new DictionaryEntry((INTAKE_COMPONENT_GROUP)9, coh.getConstText(CLIENT_LANGUAGE.MENUITEM_INSTRUCTION_COMPONENT_ADMIX_ROUGHAGE, coh.getUser().Language)));

				cbIntakeComponentGroupResidueFreeIntake.DropDownList.DataSource = intakeComponentGroupsAL;
				cbIntakeComponentGroupResidueFreeIntake.DropDownList.DisplayMember = "Value";
				cbIntakeComponentGroupResidueFreeIntake.DropDownList.ValueMember = "Value";
				cbIntakeComponentGroupResidueFreeIntake.DropDownList.RetrieveStructure();
				cbIntakeComponentGroupResidueFreeIntake.DropDownList.Columns[1].Width = cbIntakeComponentGroupResidueFreeIntake.Width;
				cbIntakeComponentGroupResidueFreeIntake.DropDownList.Columns[0].Visible = false;

				ArrayList al = (ArrayList)cbIntakeComponentGroupResidueFreeIntake.DropDownList.DataSource;

				for (int i = 0; i < al.Count; i++)
				{
					DictionaryEntry de = (DictionaryEntry)al[i];
					if (((INTAKE_COMPONENT_GROUP)residueFreeIntake.IntakeComponentGroup).ToString() == de.Key.ToString())
					{
						cbIntakeComponentGroupResidueFreeIntake.Value = ((DictionaryEntry)((ArrayList)cbIntakeComponentGroupResidueFreeIntake.DataSource)[i]).Value;
						break;
					}
				}
			}
			catch (Exception e)
			{
				if (e != null && e is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				}
				else if (e != null && e.InnerException != null && e.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
					MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}

		}

		/// <summary>
		/// Builds three preparation-start entries, keys PREPARATIONTYPE 0 to 2, and selects the
		/// entity's PreparationStart the same way.
		/// </summary>
		private void buildPreparationStartCombo()
		{
			try
			{
				preparationStartAL.Clear();

				preparationStartAL.Add(new DictionaryEntry((PREPARATIONTYPE)0, coh.getConstText(CLIENT_LANGUAGE.PREPARATION_START_BEFORE, coh.getUser().Language)));
				preparationStartAL.Add(new DictionaryEntry((PREPARATIONTYPE)1, coh.getConstText(CLIENT_LANGUAGE.PREPARATION_START_MIDDLE, coh.getUser().Language)));
				preparationStartAL.Add(new DictionaryEntry((PREPARATIONTYPE)2, coh.getConstText(CLIENT_LANGUAGE.PREPARATION_START_BELOW, coh.getUser().Language)));

				cbPreparationStartResidueFreeIntake.DropDownList.DataSource = preparationStartAL;
				cbPreparationStartResidueFreeIntake.DropDownList.DisplayMember = "Value";
				cbPreparationStartResidueFreeIntake.DropDownList.ValueMember = "Value";
				cbPreparationStartResidueFreeIntake.DropDownList.RetrieveStructure();
				cbPreparationStartResidueFreeIntake.DropDownList.Columns[1].Width = cbPreparationStartResidueFreeIntake.Width;
				cbPreparationStartResidueFreeIntake.DropDownList.Columns[0].Visible = false;

				ArrayList al = (ArrayList)cbPreparationStartResidueFreeIntake.DropDownList.DataSource;

				for (int i = 0; i < al.Count; i++)
				{
					DictionaryEntry de = (DictionaryEntry)al[i];
					if (((PREPARATIONTYPE)residueFreeIntake.PreparationStart).ToString() == de.Key.ToString())
					{
						cbPreparationStartResidueFreeIntake.Value = ((DictionaryEntry)((ArrayList)cbPreparationStartResidueFreeIntake.DataSource)[i]).Value;
						break;
					}
				}
			}
			catch (Exception e)
			{
				if (e != null && e is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				}
				else if (e != null && e.InnerException != null && e.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
					MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Builds four add-quantity entries, keys ADD_QUANTITY 0 to 3, binds them to the
		/// add-quantity combo and a shallow copy to the shove add-quantity combo, then selects
		/// AddQuantity and ShoveAddQuantity.
		/// </summary>
		private void buildAddQuantityCombo()
		{
			try
			{
				addQuantityAL.Clear();

				addQuantityAL.Add(new DictionaryEntry((ADD_QUANTITY)0, coh.getConstText(CLIENT_LANGUAGE.ADD_EXTERN_TANK, coh.getUser().Language)));
				addQuantityAL.Add(new DictionaryEntry((ADD_QUANTITY)1, coh.getConstText(CLIENT_LANGUAGE.ADD_MIX_TANK, coh.getUser().Language)));
				addQuantityAL.Add(new DictionaryEntry((ADD_QUANTITY)2, coh.getConstText(CLIENT_LANGUAGE.ADD_INSTANT, coh.getUser().Language)));
				addQuantityAL.Add(new DictionaryEntry((ADD_QUANTITY)3, coh.getConstText(CLIENT_LANGUAGE.ADD_MIX, coh.getUser().Language)));

				cbAddQuantityResidueFreeIntake.DropDownList.DataSource = addQuantityAL;
				cbAddQuantityResidueFreeIntake.DropDownList.DisplayMember = "Value";
				cbAddQuantityResidueFreeIntake.DropDownList.ValueMember = "Value";
				cbAddQuantityResidueFreeIntake.DropDownList.RetrieveStructure();
				cbAddQuantityResidueFreeIntake.DropDownList.Columns[1].Width = cbAddQuantityResidueFreeIntake.Width;
				cbAddQuantityResidueFreeIntake.DropDownList.Columns[0].Visible = false;

				ArrayList al = (ArrayList)cbAddQuantityResidueFreeIntake.DropDownList.DataSource;

				for (int i = 0; i < al.Count; i++)
				{
					DictionaryEntry de = (DictionaryEntry)al[i];
					if (((ADD_QUANTITY)residueFreeIntake.AddQuantity).ToString() == de.Key.ToString())
					{
						cbAddQuantityResidueFreeIntake.Value = ((DictionaryEntry)((ArrayList)cbAddQuantityResidueFreeIntake.DataSource)[i]).Value;
						break;
					}
				}

				cbShoveAddQuantityResidueFreeIntake.DropDownList.DataSource = addQuantityAL.Clone();
				cbShoveAddQuantityResidueFreeIntake.DropDownList.DisplayMember = "Value";
				cbShoveAddQuantityResidueFreeIntake.DropDownList.ValueMember = "Value";
				cbShoveAddQuantityResidueFreeIntake.DropDownList.RetrieveStructure();
				cbShoveAddQuantityResidueFreeIntake.DropDownList.Columns[1].Width = cbShoveAddQuantityResidueFreeIntake.Width;
				cbShoveAddQuantityResidueFreeIntake.DropDownList.Columns[0].Visible = false;

				al = (ArrayList)cbShoveAddQuantityResidueFreeIntake.DropDownList.DataSource;

				for (int i = 0; i < al.Count; i++)
				{
					DictionaryEntry de = (DictionaryEntry)al[i];
					// ShoveAddQuantity is cast to the same ADD_QUANTITY enum, so it is matched
					// against the same four names.
					if (((ADD_QUANTITY)residueFreeIntake.ShoveAddQuantity).ToString() == de.Key.ToString())
					{
						cbShoveAddQuantityResidueFreeIntake.Value = ((DictionaryEntry)((ArrayList)cbShoveAddQuantityResidueFreeIntake.DataSource)[i]).Value;
						break;
					}
				}
			}
			catch (Exception e)
			{
				if (e != null && e is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				}
				else if (e != null && e.InnerException != null && e.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
					MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Builds the two intake-type entries and selects the entity's IntakeType. The entry with
		/// key 1 is added first, so the standard choice heads the drop-down even though its key is
		/// higher.
		/// </summary>
		private void buildIntakeTypeCombo()
		{
			try
			{
				intakeTypeAL.Clear();

				intakeTypeAL.Add(new DictionaryEntry((INTAKE_TYPE)1, coh.getConstText(CLIENT_LANGUAGE.INTAKE_STANDARD, coh.getUser().Language)));
				intakeTypeAL.Add(new DictionaryEntry((INTAKE_TYPE)0, coh.getConstText(CLIENT_LANGUAGE.INTAKE_CHANGE, coh.getUser().Language)));

				cbIntakeTypeResidueFreeIntake.DropDownList.DataSource = intakeTypeAL;
				cbIntakeTypeResidueFreeIntake.DropDownList.DisplayMember = "Value";
				cbIntakeTypeResidueFreeIntake.DropDownList.ValueMember = "Value";
				cbIntakeTypeResidueFreeIntake.DropDownList.RetrieveStructure();
				cbIntakeTypeResidueFreeIntake.DropDownList.Columns[1].Width = cbIntakeTypeResidueFreeIntake.Width;
				cbIntakeTypeResidueFreeIntake.DropDownList.Columns[0].Visible = false;

				ArrayList al = (ArrayList)cbIntakeTypeResidueFreeIntake.DropDownList.DataSource;

				for (int i = 0; i < al.Count; i++)
				{
					DictionaryEntry de = (DictionaryEntry)al[i];
					if (((INTAKE_TYPE)residueFreeIntake.IntakeType).ToString() == de.Key.ToString())
					{
						cbIntakeTypeResidueFreeIntake.Value = ((DictionaryEntry)((ArrayList)cbIntakeTypeResidueFreeIntake.DataSource)[i]).Value;
						break;
					}
				}
			}
			catch (Exception e)
			{
				if (e != null && e is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				}
				else if (e != null && e.InnerException != null && e.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
					MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}

		}
		/// <summary>
		/// Builds the two intake-of entries, keys RESIDUE_FREE_INTAKE_OF 0 and 1, and selects the
		/// entity's IntakeOf by enum-name match.
		/// </summary>
		private void buildIntakeOfCombo()
		{
			try
			{
				intakeOfAL.Clear();
				intakeOfAL.Add(new DictionaryEntry((RESIDUE_FREE_INTAKE_OF)0, coh.getConstText(CLIENT_LANGUAGE.RESIDUE_FREE_INTAKE_OFF_OWN_INTAKE, coh.getUser().Language)));
				intakeOfAL.Add(new DictionaryEntry((RESIDUE_FREE_INTAKE_OF)1, coh.getConstText(CLIENT_LANGUAGE.RESIDUE_FREE_INTAKE_OFF_PEN_INTAKE, coh.getUser().Language)));

				cbIntakeOfResidueFreeIntake.DropDownList.DataSource = intakeOfAL;
				cbIntakeOfResidueFreeIntake.DropDownList.DisplayMember = "Value";
				cbIntakeOfResidueFreeIntake.DropDownList.ValueMember = "Value";
				cbIntakeOfResidueFreeIntake.DropDownList.RetrieveStructure();
				cbIntakeOfResidueFreeIntake.DropDownList.Columns[1].Width = cbIntakeOfResidueFreeIntake.Width;
				cbIntakeOfResidueFreeIntake.DropDownList.Columns[0].Visible = false;



				ArrayList intakeListAL = (ArrayList)cbIntakeOfResidueFreeIntake.DropDownList.DataSource;				

				for (int i = 0; i < intakeListAL.Count; i++)
				{
					DictionaryEntry de = (DictionaryEntry)intakeListAL[i];
					if (((RESIDUE_FREE_INTAKE_OF) residueFreeIntake.IntakeOf).ToString() == de.Key.ToString())
					{
						cbIntakeOfResidueFreeIntake.Value = ((DictionaryEntry)((ArrayList)cbIntakeOfResidueFreeIntake.DataSource)[i]).Value;
						break;
					}
				}
			}
			catch (Exception e)
			{
				if (e != null && e is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				}
				else if (e != null && e.InnerException != null && e.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
					MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}
		#region Event Handlers

		#region SelectedIndexChanged
		/// <summary>
		/// Handles text changes of the main scale combo by calling the inherited setScaleNo instead
		/// of validateCombo. Raising isEditing first means any combo text change caused inside that
		/// call returns early here instead of recursing.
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
					// Cleared in finally, so an exception during setScaleNo does not leave every
					// combo handler blocked.
					isEditing = false;
				}
			}
		}

		/// <summary>
		/// Passes a shove-scale change to the ProgramProcessesCC. The control must sit exactly four
		/// parents below that container; otherwise the cast throws and the error reaches the
		/// message box below.
		/// </summary>
		private void cbShoveScaleNo_TextChanged(object sender, System.EventArgs e)
		{
			if (!isEditing)
			{
				try
				{
					isEditing = true;
					((Data.ProgramProcessesCC)Parent.Parent.Parent.Parent).validateCombo(sender, e);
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
		/// Shared by the mixture and shove-mixture combos; validateCombo receives the sender, so
		/// one handler serves both.
		/// </summary>
		private void cbMixMixIntake_TextChanged(object sender, System.EventArgs e)
		{
			if (!isEditing)
			{
				try
				{
					isEditing = true;
					((Lanrarex.Ixvario.UI.Data.ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateCombo(sender, e);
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
		/// Forwards preparation-start changes to validation, skipped while isEditing is set.
		/// </summary>
		private void cbPreparationStartMixIntake_TextChanged(object sender, System.EventArgs e)
		{
			if (!isEditing)
			{
				try
				{
					isEditing = true;
					((Lanrarex.Ixvario.UI.Data.ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateCombo(sender, e);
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
		/// Shared by the add-quantity, shove add-quantity and intake-of combos; each change goes to
		/// validateCombo with its own sender.
		/// </summary>
		private void cbAddQuantityMixIntake_TextChanged(object sender, System.EventArgs e)
		{
			if (!isEditing)
			{
				try
				{
					isEditing = true;
					((Lanrarex.Ixvario.UI.Data.ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateCombo(sender, e);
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
		/// Shared by the intake-type and intake-mix combos. MixIntake_Paint runs first so the
		/// dependent fields are enabled or disabled before validation runs.
		/// </summary>
		private void cbIntakeTypeMixIntake_TextChanged(object sender, System.EventArgs e)
		{
			if (!isEditing)
			{
				try
				{
					isEditing = true;
					// MixIntake_Paint uses neither argument, so passing nulls here is enough to
					// recompute the enabled states without a repaint.
					MixIntake_Paint(null, null);
					((Lanrarex.Ixvario.UI.Data.ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateCombo(sender, e);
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
		#endregion

		#region Validating
		/// <summary>
		/// Validates a text box on focus loss, but only when globalTextChanged shows it was edited
		/// since the last validation, so tabbing through unchanged fields does nothing.
		/// </summary>
		private void txtValidating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (globalTextChanged)
			{
				try
				{
					((Lanrarex.Ixvario.UI.Data.ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateTextbox(((AdvTextBox)sender).Text, sender, null, e);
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
					// Clearing the flag in finally stops a second validation of the same edit, for
					// example a KeyUp validation followed by this one when focus leaves.
					globalTextChanged = false;
				}
			}
		}
		#endregion

		#region KeyUp
		/// <summary>
		/// Validates a text box early when Enter is released after an edit, passing the key
		/// arguments and no cancel arguments; the Validating handler passes them the other way
		/// round.
		/// </summary>
		private void txtKeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (globalTextChanged)
			{
				if ((e.KeyCode == Keys.Return) || (e.KeyCode == Keys.Return))
				{
					try
					{
						((Lanrarex.Ixvario.UI.Data.ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateTextbox(((AdvTextBox)sender).Text, sender, e, null);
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
						// After an Enter validation the flag is cleared, so the following focus
						// loss does not validate the same text again.
						globalTextChanged = false;
					}
				}
			}
		}
		#endregion

		#region TextChanged
		/// <summary>
		/// Wired to every text box on the control, not only one field; it marks that some text
		/// changed so the next Enter or focus loss validates it.
		/// </summary>
		private void txtAnalogAgitatorSpeed_TextChanged(object sender, System.EventArgs e)
		{
			globalTextChanged = true;
		}
		#endregion

		#region KeyPressed
		/// <summary>
		/// Drops any typed character missing from the inherited allowedKeyPress set by marking the
		/// key press handled, so it never reaches the box.
		/// </summary>
		private void txtAllowedKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (!allowedKeyPress.Contains(e.KeyChar))
			{
				e.Handled = true;
			}
		}
		#endregion

		#region CheckBox Event Handlers
		/// <summary>
		/// Shared by the calculate-with-rest-quantity and rest-quantity-tank check boxes; a space
		/// release passes the change to validateCheckBox. Unlike the combo handlers it does not
		/// check isEditing.
		/// </summary>
		private void chblblCalculateWithRestQuantity_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Space)
			{
				try
				{
					((Lanrarex.Ixvario.UI.Data.ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateCheckBox(sender, e);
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
		}

		/// <summary>
		/// Left-button release on either of the two check boxes validates the change; other mouse
		/// buttons are ignored.
		/// </summary>
		private void chblblCalculateWithRestQuantity_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				try
				{
					((Lanrarex.Ixvario.UI.Data.ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateCheckBox(sender, e);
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
		}
		#endregion

		#endregion


		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			Janus.Windows.GridEX.GridEXLayout cbScaleNoResidueFreeIntake_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout cbPreparationStartResidueFreeIntake_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout cbAddQuantityResidueFreeIntake_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout cbIntakeTypeResidueFreeIntake_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout cbMixResidueFreeIntake_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout cbIntakeMixResidueFreeIntake_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout cbIntakeComponentGroupResidueFreeIntake_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout cbShoveMixtureResidueFreeIntake_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout cbShoveScaleNoResidueFreeIntake_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout cbShoveAddQuantityResidueFreeIntake_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout cbIntakeOfResidueFreeIntake_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			this.pnlProgramLineCC = new System.Windows.Forms.Panel();
			this.lblF = new System.Windows.Forms.Label();
			this.lblDecompositionOfRestQuantityTank = new System.Windows.Forms.Label();
			this.lblCalculateWithRestQuantity = new System.Windows.Forms.Label();
			this.chbDecompositionOfRestQuantityTankResidueFreeIntake = new System.Windows.Forms.CheckBox();
			this.chblblCalculateWithRestQuantityResidueFreeIntake = new System.Windows.Forms.CheckBox();
			this.lbl15 = new System.Windows.Forms.Label();
			this.lblOtherScaleResidueFreeIntake = new System.Windows.Forms.Label();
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
			this.txtLastPenInIntakeCalculationResidueFreeIntake = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblLastPenInIntakeCalculation = new System.Windows.Forms.Label();
			this.lbl8 = new System.Windows.Forms.Label();
			this.txtFirstPenInIntakeCalculationResidueFreeIntake = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblFirstPenInIntakeCalculation = new System.Windows.Forms.Label();
			this.lbl7 = new System.Windows.Forms.Label();
			this.lblMaxIntakeAtPen = new System.Windows.Forms.Label();
			this.lbl6 = new System.Windows.Forms.Label();
			this.lblIntakeNumber = new System.Windows.Forms.Label();
			this.lbl5 = new System.Windows.Forms.Label();
			this.txtIntakeInPercentOfDailyQuantityResidueFreeIntake = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblIntakeInPercentOfDailyQuantity = new System.Windows.Forms.Label();
			this.lbl4 = new System.Windows.Forms.Label();
			this.lbl3 = new System.Windows.Forms.Label();
			this.lbl2 = new System.Windows.Forms.Label();
			this.lblScaleNoResidueFreeIntake = new System.Windows.Forms.Label();
			this.lbl1 = new System.Windows.Forms.Label();
			this.cbScaleNoResidueFreeIntake = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.cbPreparationStartResidueFreeIntake = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.lbl16 = new System.Windows.Forms.Label();
			this.cbAddQuantityResidueFreeIntake = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.cbIntakeTypeResidueFreeIntake = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.txtIntakeNumberResidueFreeIntake = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.txtMaxIntakeAtPenResidueFreeIntake = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.txtRegulationQuantityResidueFreeIntake = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.cbMixResidueFreeIntake = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.cbIntakeMixResidueFreeIntake = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.lblIntakeMix = new System.Windows.Forms.Label();
			this.lbl17 = new System.Windows.Forms.Label();
			this.lblIntakeComponentGroup = new System.Windows.Forms.Label();
			this.cbIntakeComponentGroupResidueFreeIntake = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.lbl18 = new System.Windows.Forms.Label();
			this.cbShoveMixtureResidueFreeIntake = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.lblShoveMixture = new System.Windows.Forms.Label();
			this.cbShoveScaleNoResidueFreeIntake = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.txtShoveRegulationQuantityResidueFreeIntake = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.cbShoveAddQuantityResidueFreeIntake = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.lblShoveRegulationQuantity = new System.Windows.Forms.Label();
			this.lblShoveRegulationOfIntakeQuantity = new System.Windows.Forms.Label();
			this.cbIntakeOfResidueFreeIntake = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.lblIntakeOf = new System.Windows.Forms.Label();
			this.lbl20 = new System.Windows.Forms.Label();
			this.lbl19 = new System.Windows.Forms.Label();
			this.lbl21 = new System.Windows.Forms.Label();
			this.cbSplitFeedingPrPipe = new System.Windows.Forms.CheckBox();
			this.lblSplitFeedingPrPipe = new System.Windows.Forms.Label();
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
			this.lblF.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblF.Location = new System.Drawing.Point(0, 0);
			this.lblF.Name = "lblF";
			this.lblF.Size = new System.Drawing.Size(376, 24);
			this.lblF.TabIndex = 1000;
			this.lblF.Text = "Residue free intake";
			this.lblF.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblDecompositionOfRestQuantityTank
			// 
			this.lblDecompositionOfRestQuantityTank.AutoSize = true;
			this.lblDecompositionOfRestQuantityTank.Location = new System.Drawing.Point(32, 488);
			this.lblDecompositionOfRestQuantityTank.Name = "lblDecompositionOfRestQuantityTank";
			this.lblDecompositionOfRestQuantityTank.Size = new System.Drawing.Size(181, 16);
			this.lblDecompositionOfRestQuantityTank.TabIndex = 173;
			this.lblDecompositionOfRestQuantityTank.Text = "Decomposition of rest quantity tank";
			// 
			// lblCalculateWithRestQuantity
			// 
			this.lblCalculateWithRestQuantity.AutoSize = true;
			this.lblCalculateWithRestQuantity.Location = new System.Drawing.Point(32, 464);
			this.lblCalculateWithRestQuantity.Name = "lblCalculateWithRestQuantity";
			this.lblCalculateWithRestQuantity.Size = new System.Drawing.Size(139, 16);
			this.lblCalculateWithRestQuantity.TabIndex = 172;
			this.lblCalculateWithRestQuantity.Text = "Calculate with rest quantity";
			// 
			// chbDecompositionOfRestQuantityTankResidueFreeIntake
			// 
			this.chbDecompositionOfRestQuantityTankResidueFreeIntake.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chbDecompositionOfRestQuantityTankResidueFreeIntake.Location = new System.Drawing.Point(344, 489);
			this.chbDecompositionOfRestQuantityTankResidueFreeIntake.Name = "chbDecompositionOfRestQuantityTankResidueFreeIntake";
			this.chbDecompositionOfRestQuantityTankResidueFreeIntake.Size = new System.Drawing.Size(16, 16);
			this.chbDecompositionOfRestQuantityTankResidueFreeIntake.TabIndex = 15;
			this.chbDecompositionOfRestQuantityTankResidueFreeIntake.Tag = "lblDecompositionOfRestQuantityTank";
			this.chbDecompositionOfRestQuantityTankResidueFreeIntake.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chblblCalculateWithRestQuantity_MouseUp);
			this.chbDecompositionOfRestQuantityTankResidueFreeIntake.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chblblCalculateWithRestQuantity_KeyUp);
			// 
			// chblblCalculateWithRestQuantityResidueFreeIntake
			// 
			this.chblblCalculateWithRestQuantityResidueFreeIntake.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chblblCalculateWithRestQuantityResidueFreeIntake.Location = new System.Drawing.Point(344, 464);
			this.chblblCalculateWithRestQuantityResidueFreeIntake.Name = "chblblCalculateWithRestQuantityResidueFreeIntake";
			this.chblblCalculateWithRestQuantityResidueFreeIntake.Size = new System.Drawing.Size(16, 24);
			this.chblblCalculateWithRestQuantityResidueFreeIntake.TabIndex = 14;
			this.chblblCalculateWithRestQuantityResidueFreeIntake.Tag = "lblCalculateWithRestQuantity";
			this.chblblCalculateWithRestQuantityResidueFreeIntake.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chblblCalculateWithRestQuantity_MouseUp);
			this.chblblCalculateWithRestQuantityResidueFreeIntake.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chblblCalculateWithRestQuantity_KeyUp);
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
			// lblOtherScaleResidueFreeIntake
			// 
			this.lblOtherScaleResidueFreeIntake.AutoSize = true;
			this.lblOtherScaleResidueFreeIntake.Location = new System.Drawing.Point(32, 104);
			this.lblOtherScaleResidueFreeIntake.Name = "lblOtherScaleResidueFreeIntake";
			this.lblOtherScaleResidueFreeIntake.Size = new System.Drawing.Size(62, 16);
			this.lblOtherScaleResidueFreeIntake.TabIndex = 166;
			this.lblOtherScaleResidueFreeIntake.Text = "Other scale";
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
			this.lblIntakeType.Location = new System.Drawing.Point(32, 416);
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
			this.lblRegulationQuantity.Location = new System.Drawing.Point(32, 344);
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
			this.lblRegulationOfIntakeQuantity.Location = new System.Drawing.Point(32, 320);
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
			this.lblPreparationStart.Location = new System.Drawing.Point(32, 296);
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
			this.lblMixture.Location = new System.Drawing.Point(32, 248);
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
			// txtLastPenInIntakeCalculationResidueFreeIntake
			// 
			this.txtLastPenInIntakeCalculationResidueFreeIntake.Location = new System.Drawing.Point(240, 224);
			this.txtLastPenInIntakeCalculationResidueFreeIntake.MaxLength = 3;
			this.txtLastPenInIntakeCalculationResidueFreeIntake.Name = "txtLastPenInIntakeCalculationResidueFreeIntake";
			this.txtLastPenInIntakeCalculationResidueFreeIntake.Size = new System.Drawing.Size(120, 20);
			this.txtLastPenInIntakeCalculationResidueFreeIntake.TabIndex = 6;
			this.txtLastPenInIntakeCalculationResidueFreeIntake.Tag = "lblLastPenInIntakeCalculation";
			this.txtLastPenInIntakeCalculationResidueFreeIntake.Text = "";
			this.txtLastPenInIntakeCalculationResidueFreeIntake.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtLastPenInIntakeCalculationResidueFreeIntake.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
			this.txtLastPenInIntakeCalculationResidueFreeIntake.Validating += new System.ComponentModel.CancelEventHandler(this.txtValidating);
			this.txtLastPenInIntakeCalculationResidueFreeIntake.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtKeyUp);
			this.txtLastPenInIntakeCalculationResidueFreeIntake.TextChanged += new System.EventHandler(this.txtAnalogAgitatorSpeed_TextChanged);
			// 
			// lblLastPenInIntakeCalculation
			// 
			this.lblLastPenInIntakeCalculation.AutoSize = true;
			this.lblLastPenInIntakeCalculation.Location = new System.Drawing.Point(32, 224);
			this.lblLastPenInIntakeCalculation.Name = "lblLastPenInIntakeCalculation";
			this.lblLastPenInIntakeCalculation.Size = new System.Drawing.Size(149, 16);
			this.lblLastPenInIntakeCalculation.TabIndex = 154;
			this.lblLastPenInIntakeCalculation.Text = "Last pen in intake calculation";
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
			// txtFirstPenInIntakeCalculationResidueFreeIntake
			// 
			this.txtFirstPenInIntakeCalculationResidueFreeIntake.Location = new System.Drawing.Point(240, 200);
			this.txtFirstPenInIntakeCalculationResidueFreeIntake.MaxLength = 3;
			this.txtFirstPenInIntakeCalculationResidueFreeIntake.Name = "txtFirstPenInIntakeCalculationResidueFreeIntake";
			this.txtFirstPenInIntakeCalculationResidueFreeIntake.Size = new System.Drawing.Size(120, 20);
			this.txtFirstPenInIntakeCalculationResidueFreeIntake.TabIndex = 5;
			this.txtFirstPenInIntakeCalculationResidueFreeIntake.Tag = "lblFirstPenInIntakeCalculation";
			this.txtFirstPenInIntakeCalculationResidueFreeIntake.Text = "";
			this.txtFirstPenInIntakeCalculationResidueFreeIntake.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtFirstPenInIntakeCalculationResidueFreeIntake.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
			this.txtFirstPenInIntakeCalculationResidueFreeIntake.Validating += new System.ComponentModel.CancelEventHandler(this.txtValidating);
			this.txtFirstPenInIntakeCalculationResidueFreeIntake.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtKeyUp);
			this.txtFirstPenInIntakeCalculationResidueFreeIntake.TextChanged += new System.EventHandler(this.txtAnalogAgitatorSpeed_TextChanged);
			// 
			// lblFirstPenInIntakeCalculation
			// 
			this.lblFirstPenInIntakeCalculation.AutoSize = true;
			this.lblFirstPenInIntakeCalculation.Location = new System.Drawing.Point(32, 200);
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
			this.lblMaxIntakeAtPen.Location = new System.Drawing.Point(32, 176);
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
			this.lblIntakeNumber.Location = new System.Drawing.Point(32, 152);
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
			// txtIntakeInPercentOfDailyQuantityResidueFreeIntake
			// 
			this.txtIntakeInPercentOfDailyQuantityResidueFreeIntake.Location = new System.Drawing.Point(240, 128);
			this.txtIntakeInPercentOfDailyQuantityResidueFreeIntake.MaxLength = 3;
			this.txtIntakeInPercentOfDailyQuantityResidueFreeIntake.Name = "txtIntakeInPercentOfDailyQuantityResidueFreeIntake";
			this.txtIntakeInPercentOfDailyQuantityResidueFreeIntake.Size = new System.Drawing.Size(120, 20);
			this.txtIntakeInPercentOfDailyQuantityResidueFreeIntake.TabIndex = 2;
			this.txtIntakeInPercentOfDailyQuantityResidueFreeIntake.Tag = "lblIntakeInPercentOfDailyQuantity";
			this.txtIntakeInPercentOfDailyQuantityResidueFreeIntake.Text = "";
			this.txtIntakeInPercentOfDailyQuantityResidueFreeIntake.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtIntakeInPercentOfDailyQuantityResidueFreeIntake.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
			this.txtIntakeInPercentOfDailyQuantityResidueFreeIntake.Validating += new System.ComponentModel.CancelEventHandler(this.txtValidating);
			this.txtIntakeInPercentOfDailyQuantityResidueFreeIntake.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtKeyUp);
			this.txtIntakeInPercentOfDailyQuantityResidueFreeIntake.TextChanged += new System.EventHandler(this.txtAnalogAgitatorSpeed_TextChanged);
			// 
			// lblIntakeInPercentOfDailyQuantity
			// 
			this.lblIntakeInPercentOfDailyQuantity.AutoSize = true;
			this.lblIntakeInPercentOfDailyQuantity.Location = new System.Drawing.Point(32, 128);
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
			// lblScaleNoResidueFreeIntake
			// 
			this.lblScaleNoResidueFreeIntake.AutoSize = true;
			this.lblScaleNoResidueFreeIntake.Location = new System.Drawing.Point(32, 80);
			this.lblScaleNoResidueFreeIntake.Name = "lblScaleNoResidueFreeIntake";
			this.lblScaleNoResidueFreeIntake.Size = new System.Drawing.Size(53, 16);
			this.lblScaleNoResidueFreeIntake.TabIndex = 140;
			this.lblScaleNoResidueFreeIntake.Text = "Scale No.";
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
			// cbScaleNoResidueFreeIntake
			// 
			this.cbScaleNoResidueFreeIntake.BackColor = System.Drawing.SystemColors.Window;
			this.cbScaleNoResidueFreeIntake.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
			this.cbScaleNoResidueFreeIntake.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			cbScaleNoResidueFreeIntake_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage " +
				"/><Font>Microsoft Sans Serif, 8.25pt</Font><AllowEdit>False</AllowEdit><ColumnH" +
				"eaders>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByB" +
				"oxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></Gr" +
				"idEXLayoutData>";
			this.cbScaleNoResidueFreeIntake.DesignTimeLayout = cbScaleNoResidueFreeIntake_DesignTimeLayout;
			this.cbScaleNoResidueFreeIntake.DisplayMember = "";
			this.cbScaleNoResidueFreeIntake.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cbScaleNoResidueFreeIntake.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Near;
			this.cbScaleNoResidueFreeIntake.Location = new System.Drawing.Point(240, 80);
			this.cbScaleNoResidueFreeIntake.Name = "cbScaleNoResidueFreeIntake";
			this.cbScaleNoResidueFreeIntake.Size = new System.Drawing.Size(120, 20);
			this.cbScaleNoResidueFreeIntake.TabIndex = 1;
			this.cbScaleNoResidueFreeIntake.Tag = "lblScaleNoResidueFreeIntake";
			this.cbScaleNoResidueFreeIntake.ValueMember = "";
			this.cbScaleNoResidueFreeIntake.TextChanged += new System.EventHandler(this.cbScaleNo_TextChanged);
			// 
			// cbPreparationStartResidueFreeIntake
			// 
			this.cbPreparationStartResidueFreeIntake.BackColor = System.Drawing.SystemColors.Window;
			this.cbPreparationStartResidueFreeIntake.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
			this.cbPreparationStartResidueFreeIntake.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			cbPreparationStartResidueFreeIntake_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage " +
				"/><Font>Microsoft Sans Serif, 8.25pt</Font><AllowEdit>False</AllowEdit><ColumnH" +
				"eaders>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByB" +
				"oxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></Gr" +
				"idEXLayoutData>";
			this.cbPreparationStartResidueFreeIntake.DesignTimeLayout = cbPreparationStartResidueFreeIntake_DesignTimeLayout;
			this.cbPreparationStartResidueFreeIntake.DisplayMember = "";
			this.cbPreparationStartResidueFreeIntake.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cbPreparationStartResidueFreeIntake.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Near;
			this.cbPreparationStartResidueFreeIntake.Location = new System.Drawing.Point(240, 296);
			this.cbPreparationStartResidueFreeIntake.Name = "cbPreparationStartResidueFreeIntake";
			this.cbPreparationStartResidueFreeIntake.Size = new System.Drawing.Size(120, 20);
			this.cbPreparationStartResidueFreeIntake.TabIndex = 8;
			this.cbPreparationStartResidueFreeIntake.Tag = "lblPreparationStart";
			this.cbPreparationStartResidueFreeIntake.ValueMember = "";
			this.cbPreparationStartResidueFreeIntake.TextChanged += new System.EventHandler(this.cbPreparationStartMixIntake_TextChanged);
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
			// cbAddQuantityResidueFreeIntake
			// 
			this.cbAddQuantityResidueFreeIntake.BackColor = System.Drawing.SystemColors.Window;
			this.cbAddQuantityResidueFreeIntake.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
			this.cbAddQuantityResidueFreeIntake.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			cbAddQuantityResidueFreeIntake_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage " +
				"/><Font>Microsoft Sans Serif, 8.25pt</Font><AllowEdit>False</AllowEdit><ColumnH" +
				"eaders>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByB" +
				"oxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></Gr" +
				"idEXLayoutData>";
			this.cbAddQuantityResidueFreeIntake.DesignTimeLayout = cbAddQuantityResidueFreeIntake_DesignTimeLayout;
			this.cbAddQuantityResidueFreeIntake.DisplayMember = "";
			this.cbAddQuantityResidueFreeIntake.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cbAddQuantityResidueFreeIntake.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Near;
			this.cbAddQuantityResidueFreeIntake.Location = new System.Drawing.Point(240, 320);
			this.cbAddQuantityResidueFreeIntake.Name = "cbAddQuantityResidueFreeIntake";
			this.cbAddQuantityResidueFreeIntake.Size = new System.Drawing.Size(120, 20);
			this.cbAddQuantityResidueFreeIntake.TabIndex = 9;
			this.cbAddQuantityResidueFreeIntake.Tag = "lblRegulationOfIntakeQuantity";
			this.cbAddQuantityResidueFreeIntake.ValueMember = "";
			this.cbAddQuantityResidueFreeIntake.TextChanged += new System.EventHandler(this.cbAddQuantityMixIntake_TextChanged);
			// 
			// cbIntakeTypeResidueFreeIntake
			// 
			this.cbIntakeTypeResidueFreeIntake.BackColor = System.Drawing.SystemColors.Window;
			this.cbIntakeTypeResidueFreeIntake.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
			this.cbIntakeTypeResidueFreeIntake.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			cbIntakeTypeResidueFreeIntake_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage " +
				"/><Font>Microsoft Sans Serif, 8.25pt</Font><AllowEdit>False</AllowEdit><ColumnH" +
				"eaders>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByB" +
				"oxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></Gr" +
				"idEXLayoutData>";
			this.cbIntakeTypeResidueFreeIntake.DesignTimeLayout = cbIntakeTypeResidueFreeIntake_DesignTimeLayout;
			this.cbIntakeTypeResidueFreeIntake.DisplayMember = "";
			this.cbIntakeTypeResidueFreeIntake.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cbIntakeTypeResidueFreeIntake.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Near;
			this.cbIntakeTypeResidueFreeIntake.Location = new System.Drawing.Point(240, 416);
			this.cbIntakeTypeResidueFreeIntake.Name = "cbIntakeTypeResidueFreeIntake";
			this.cbIntakeTypeResidueFreeIntake.Size = new System.Drawing.Size(120, 20);
			this.cbIntakeTypeResidueFreeIntake.TabIndex = 11;
			this.cbIntakeTypeResidueFreeIntake.ValueMember = "";
			this.cbIntakeTypeResidueFreeIntake.TextChanged += new System.EventHandler(this.cbIntakeTypeMixIntake_TextChanged);
			// 
			// txtIntakeNumberResidueFreeIntake
			// 
			this.txtIntakeNumberResidueFreeIntake.Location = new System.Drawing.Point(240, 152);
			this.txtIntakeNumberResidueFreeIntake.MaxLength = 1;
			this.txtIntakeNumberResidueFreeIntake.Name = "txtIntakeNumberResidueFreeIntake";
			this.txtIntakeNumberResidueFreeIntake.Size = new System.Drawing.Size(120, 20);
			this.txtIntakeNumberResidueFreeIntake.TabIndex = 3;
			this.txtIntakeNumberResidueFreeIntake.Tag = "lblIntakeNumber";
			this.txtIntakeNumberResidueFreeIntake.Text = "";
			this.txtIntakeNumberResidueFreeIntake.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtIntakeNumberResidueFreeIntake.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
			this.txtIntakeNumberResidueFreeIntake.Validating += new System.ComponentModel.CancelEventHandler(this.txtValidating);
			this.txtIntakeNumberResidueFreeIntake.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtKeyUp);
			this.txtIntakeNumberResidueFreeIntake.TextChanged += new System.EventHandler(this.txtAnalogAgitatorSpeed_TextChanged);
			// 
			// txtMaxIntakeAtPenResidueFreeIntake
			// 
			this.txtMaxIntakeAtPenResidueFreeIntake.Location = new System.Drawing.Point(240, 176);
			this.txtMaxIntakeAtPenResidueFreeIntake.MaxLength = 3;
			this.txtMaxIntakeAtPenResidueFreeIntake.Name = "txtMaxIntakeAtPenResidueFreeIntake";
			this.txtMaxIntakeAtPenResidueFreeIntake.Size = new System.Drawing.Size(120, 20);
			this.txtMaxIntakeAtPenResidueFreeIntake.TabIndex = 4;
			this.txtMaxIntakeAtPenResidueFreeIntake.Tag = "lblMaxIntakeAtPen";
			this.txtMaxIntakeAtPenResidueFreeIntake.Text = "";
			this.txtMaxIntakeAtPenResidueFreeIntake.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtMaxIntakeAtPenResidueFreeIntake.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
			this.txtMaxIntakeAtPenResidueFreeIntake.Validating += new System.ComponentModel.CancelEventHandler(this.txtValidating);
			this.txtMaxIntakeAtPenResidueFreeIntake.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtKeyUp);
			this.txtMaxIntakeAtPenResidueFreeIntake.TextChanged += new System.EventHandler(this.txtAnalogAgitatorSpeed_TextChanged);
			// 
			// txtRegulationQuantityResidueFreeIntake
			// 
			this.txtRegulationQuantityResidueFreeIntake.Location = new System.Drawing.Point(240, 344);
			this.txtRegulationQuantityResidueFreeIntake.MaxLength = 8;
			this.txtRegulationQuantityResidueFreeIntake.Name = "txtRegulationQuantityResidueFreeIntake";
			this.txtRegulationQuantityResidueFreeIntake.Size = new System.Drawing.Size(120, 20);
			this.txtRegulationQuantityResidueFreeIntake.TabIndex = 10;
			this.txtRegulationQuantityResidueFreeIntake.Tag = "lblRegulationQuantity";
			this.txtRegulationQuantityResidueFreeIntake.Text = "";
			this.txtRegulationQuantityResidueFreeIntake.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtRegulationQuantityResidueFreeIntake.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
			this.txtRegulationQuantityResidueFreeIntake.Validating += new System.ComponentModel.CancelEventHandler(this.txtValidating);
			this.txtRegulationQuantityResidueFreeIntake.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtKeyUp);
			this.txtRegulationQuantityResidueFreeIntake.TextChanged += new System.EventHandler(this.txtAnalogAgitatorSpeed_TextChanged);
			// 
			// cbMixResidueFreeIntake
			// 
			this.cbMixResidueFreeIntake.BackColor = System.Drawing.SystemColors.Window;
			this.cbMixResidueFreeIntake.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
			this.cbMixResidueFreeIntake.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			cbMixResidueFreeIntake_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage " +
				"/><Font>Microsoft Sans Serif, 8.25pt</Font><AllowEdit>False</AllowEdit><ColumnH" +
				"eaders>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByB" +
				"oxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></Gr" +
				"idEXLayoutData>";
			this.cbMixResidueFreeIntake.DesignTimeLayout = cbMixResidueFreeIntake_DesignTimeLayout;
			this.cbMixResidueFreeIntake.DisplayMember = "";
			this.cbMixResidueFreeIntake.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cbMixResidueFreeIntake.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Near;
			this.cbMixResidueFreeIntake.Location = new System.Drawing.Point(240, 248);
			this.cbMixResidueFreeIntake.Name = "cbMixResidueFreeIntake";
			this.cbMixResidueFreeIntake.Size = new System.Drawing.Size(120, 20);
			this.cbMixResidueFreeIntake.TabIndex = 7;
			this.cbMixResidueFreeIntake.Tag = "lblMixture";
			this.cbMixResidueFreeIntake.ValueMember = "";
			this.cbMixResidueFreeIntake.TextChanged += new System.EventHandler(this.cbMixMixIntake_TextChanged);
			// 
			// cbIntakeMixResidueFreeIntake
			// 
			this.cbIntakeMixResidueFreeIntake.BackColor = System.Drawing.SystemColors.Window;
			this.cbIntakeMixResidueFreeIntake.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
			this.cbIntakeMixResidueFreeIntake.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			cbIntakeMixResidueFreeIntake_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage " +
				"/><Font>Microsoft Sans Serif, 8.25pt</Font><AllowEdit>False</AllowEdit><ColumnH" +
				"eaders>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByB" +
				"oxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></Gr" +
				"idEXLayoutData>";
			this.cbIntakeMixResidueFreeIntake.DesignTimeLayout = cbIntakeMixResidueFreeIntake_DesignTimeLayout;
			this.cbIntakeMixResidueFreeIntake.DisplayMember = "";
			this.cbIntakeMixResidueFreeIntake.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cbIntakeMixResidueFreeIntake.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Near;
			this.cbIntakeMixResidueFreeIntake.Location = new System.Drawing.Point(240, 32);
			this.cbIntakeMixResidueFreeIntake.Name = "cbIntakeMixResidueFreeIntake";
			this.cbIntakeMixResidueFreeIntake.Size = new System.Drawing.Size(120, 20);
			this.cbIntakeMixResidueFreeIntake.TabIndex = 0;
			this.cbIntakeMixResidueFreeIntake.Tag = "lblIntakeMix";
			this.cbIntakeMixResidueFreeIntake.ValueMember = "";
			this.cbIntakeMixResidueFreeIntake.TextChanged += new System.EventHandler(this.cbIntakeTypeMixIntake_TextChanged);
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
			// lbl17
			// 
			this.lbl17.AutoSize = true;
			this.lbl17.Location = new System.Drawing.Point(8, 415);
			this.lbl17.Name = "lbl17";
			this.lbl17.Size = new System.Drawing.Size(17, 16);
			this.lbl17.TabIndex = 193;
			this.lbl17.Text = "17";
			// 
			// lblIntakeComponentGroup
			// 
			this.lblIntakeComponentGroup.AutoSize = true;
			this.lblIntakeComponentGroup.Location = new System.Drawing.Point(32, 440);
			this.lblIntakeComponentGroup.Name = "lblIntakeComponentGroup";
			this.lblIntakeComponentGroup.Size = new System.Drawing.Size(129, 16);
			this.lblIntakeComponentGroup.TabIndex = 195;
			this.lblIntakeComponentGroup.Text = "Intake Component group";
			// 
			// cbIntakeComponentGroupResidueFreeIntake
			// 
			this.cbIntakeComponentGroupResidueFreeIntake.BackColor = System.Drawing.SystemColors.Window;
			this.cbIntakeComponentGroupResidueFreeIntake.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
			this.cbIntakeComponentGroupResidueFreeIntake.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			cbIntakeComponentGroupResidueFreeIntake_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage " +
				"/><Font>Microsoft Sans Serif, 8.25pt</Font><AllowEdit>False</AllowEdit><ColumnH" +
				"eaders>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByB" +
				"oxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></Gr" +
				"idEXLayoutData>";
			this.cbIntakeComponentGroupResidueFreeIntake.DesignTimeLayout = cbIntakeComponentGroupResidueFreeIntake_DesignTimeLayout;
			this.cbIntakeComponentGroupResidueFreeIntake.DisplayMember = "";
			this.cbIntakeComponentGroupResidueFreeIntake.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cbIntakeComponentGroupResidueFreeIntake.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Near;
			this.cbIntakeComponentGroupResidueFreeIntake.Location = new System.Drawing.Point(240, 440);
			this.cbIntakeComponentGroupResidueFreeIntake.Name = "cbIntakeComponentGroupResidueFreeIntake";
			this.cbIntakeComponentGroupResidueFreeIntake.Size = new System.Drawing.Size(120, 20);
			this.cbIntakeComponentGroupResidueFreeIntake.TabIndex = 196;
			this.cbIntakeComponentGroupResidueFreeIntake.Tag = "lblIntakeComponentGroup";
			this.cbIntakeComponentGroupResidueFreeIntake.ValueMember = "";
			this.cbIntakeComponentGroupResidueFreeIntake.TextChanged += new System.EventHandler(this.cbIntakeComponentGroup_TextChanged);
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
			// cbShoveMixtureResidueFreeIntake
			// 
			this.cbShoveMixtureResidueFreeIntake.BackColor = System.Drawing.SystemColors.Window;
			this.cbShoveMixtureResidueFreeIntake.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
			this.cbShoveMixtureResidueFreeIntake.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			cbShoveMixtureResidueFreeIntake_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage " +
				"/><Font>Microsoft Sans Serif, 8.25pt</Font><AllowEdit>False</AllowEdit><ColumnH" +
				"eaders>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByB" +
				"oxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></Gr" +
				"idEXLayoutData>";
			this.cbShoveMixtureResidueFreeIntake.DesignTimeLayout = cbShoveMixtureResidueFreeIntake_DesignTimeLayout;
			this.cbShoveMixtureResidueFreeIntake.DisplayMember = "";
			this.cbShoveMixtureResidueFreeIntake.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cbShoveMixtureResidueFreeIntake.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Near;
			this.cbShoveMixtureResidueFreeIntake.Location = new System.Drawing.Point(240, 272);
			this.cbShoveMixtureResidueFreeIntake.Name = "cbShoveMixtureResidueFreeIntake";
			this.cbShoveMixtureResidueFreeIntake.Size = new System.Drawing.Size(120, 20);
			this.cbShoveMixtureResidueFreeIntake.TabIndex = 197;
			this.cbShoveMixtureResidueFreeIntake.Tag = "lblShoveMixture";
			this.cbShoveMixtureResidueFreeIntake.ValueMember = "";
			this.cbShoveMixtureResidueFreeIntake.TextChanged += new System.EventHandler(this.cbMixMixIntake_TextChanged);
			// 
			// lblShoveMixture
			// 
			this.lblShoveMixture.AutoSize = true;
			this.lblShoveMixture.Location = new System.Drawing.Point(32, 272);
			this.lblShoveMixture.Name = "lblShoveMixture";
			this.lblShoveMixture.Size = new System.Drawing.Size(77, 16);
			this.lblShoveMixture.TabIndex = 198;
			this.lblShoveMixture.Text = "Shove mixture";
			// 
			// cbShoveScaleNoResidueFreeIntake
			// 
			this.cbShoveScaleNoResidueFreeIntake.BackColor = System.Drawing.SystemColors.Window;
			this.cbShoveScaleNoResidueFreeIntake.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
			this.cbShoveScaleNoResidueFreeIntake.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			cbShoveScaleNoResidueFreeIntake_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage " +
				"/><Font>Microsoft Sans Serif, 8.25pt</Font><AllowEdit>False</AllowEdit><ColumnH" +
				"eaders>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByB" +
				"oxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></Gr" +
				"idEXLayoutData>";
			this.cbShoveScaleNoResidueFreeIntake.DesignTimeLayout = cbShoveScaleNoResidueFreeIntake_DesignTimeLayout;
			this.cbShoveScaleNoResidueFreeIntake.DisplayMember = "";
			this.cbShoveScaleNoResidueFreeIntake.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cbShoveScaleNoResidueFreeIntake.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Near;
			this.cbShoveScaleNoResidueFreeIntake.Location = new System.Drawing.Point(240, 104);
			this.cbShoveScaleNoResidueFreeIntake.Name = "cbShoveScaleNoResidueFreeIntake";
			this.cbShoveScaleNoResidueFreeIntake.Size = new System.Drawing.Size(120, 20);
			this.cbShoveScaleNoResidueFreeIntake.TabIndex = 199;
			this.cbShoveScaleNoResidueFreeIntake.Tag = "lblScaleNoResidueFreeIntake";
			this.cbShoveScaleNoResidueFreeIntake.ValueMember = "";
			this.cbShoveScaleNoResidueFreeIntake.TextChanged += new System.EventHandler(this.cbShoveScaleNo_TextChanged);
			// 
			// txtShoveRegulationQuantityResidueFreeIntake
			// 
			this.txtShoveRegulationQuantityResidueFreeIntake.Location = new System.Drawing.Point(239, 392);
			this.txtShoveRegulationQuantityResidueFreeIntake.MaxLength = 8;
			this.txtShoveRegulationQuantityResidueFreeIntake.Name = "txtShoveRegulationQuantityResidueFreeIntake";
			this.txtShoveRegulationQuantityResidueFreeIntake.Size = new System.Drawing.Size(120, 20);
			this.txtShoveRegulationQuantityResidueFreeIntake.TabIndex = 201;
			this.txtShoveRegulationQuantityResidueFreeIntake.Tag = "lblShoveRegulationQuantity";
			this.txtShoveRegulationQuantityResidueFreeIntake.Text = "";
			this.txtShoveRegulationQuantityResidueFreeIntake.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtShoveRegulationQuantityResidueFreeIntake.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
			this.txtShoveRegulationQuantityResidueFreeIntake.Validating += new System.ComponentModel.CancelEventHandler(this.txtValidating);
			this.txtShoveRegulationQuantityResidueFreeIntake.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtKeyUp);
			this.txtShoveRegulationQuantityResidueFreeIntake.TextChanged += new System.EventHandler(this.txtAnalogAgitatorSpeed_TextChanged);
			// 
			// cbShoveAddQuantityResidueFreeIntake
			// 
			this.cbShoveAddQuantityResidueFreeIntake.BackColor = System.Drawing.SystemColors.Window;
			this.cbShoveAddQuantityResidueFreeIntake.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
			this.cbShoveAddQuantityResidueFreeIntake.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			cbShoveAddQuantityResidueFreeIntake_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage " +
				"/><Font>Microsoft Sans Serif, 8.25pt</Font><AllowEdit>False</AllowEdit><ColumnH" +
				"eaders>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByB" +
				"oxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></Gr" +
				"idEXLayoutData>";
			this.cbShoveAddQuantityResidueFreeIntake.DesignTimeLayout = cbShoveAddQuantityResidueFreeIntake_DesignTimeLayout;
			this.cbShoveAddQuantityResidueFreeIntake.DisplayMember = "";
			this.cbShoveAddQuantityResidueFreeIntake.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cbShoveAddQuantityResidueFreeIntake.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Near;
			this.cbShoveAddQuantityResidueFreeIntake.Location = new System.Drawing.Point(239, 368);
			this.cbShoveAddQuantityResidueFreeIntake.Name = "cbShoveAddQuantityResidueFreeIntake";
			this.cbShoveAddQuantityResidueFreeIntake.Size = new System.Drawing.Size(120, 20);
			this.cbShoveAddQuantityResidueFreeIntake.TabIndex = 200;
			this.cbShoveAddQuantityResidueFreeIntake.Tag = "lblShoveRegulationOfIntakeQuantity";
			this.cbShoveAddQuantityResidueFreeIntake.ValueMember = "";
			this.cbShoveAddQuantityResidueFreeIntake.TextChanged += new System.EventHandler(this.cbAddQuantityMixIntake_TextChanged);
			// 
			// lblShoveRegulationQuantity
			// 
			this.lblShoveRegulationQuantity.AutoSize = true;
			this.lblShoveRegulationQuantity.Location = new System.Drawing.Point(31, 392);
			this.lblShoveRegulationQuantity.Name = "lblShoveRegulationQuantity";
			this.lblShoveRegulationQuantity.Size = new System.Drawing.Size(172, 16);
			this.lblShoveRegulationQuantity.TabIndex = 203;
			this.lblShoveRegulationQuantity.Text = "Shove mixture regulation quantity";
			// 
			// lblShoveRegulationOfIntakeQuantity
			// 
			this.lblShoveRegulationOfIntakeQuantity.AutoSize = true;
			this.lblShoveRegulationOfIntakeQuantity.Location = new System.Drawing.Point(31, 368);
			this.lblShoveRegulationOfIntakeQuantity.Name = "lblShoveRegulationOfIntakeQuantity";
			this.lblShoveRegulationOfIntakeQuantity.Size = new System.Drawing.Size(218, 16);
			this.lblShoveRegulationOfIntakeQuantity.TabIndex = 202;
			this.lblShoveRegulationOfIntakeQuantity.Text = "Shove mixture regulation of intake quantity";
			// 
			// cbIntakeOfResidueFreeIntake
			// 
			this.cbIntakeOfResidueFreeIntake.BackColor = System.Drawing.SystemColors.Window;
			this.cbIntakeOfResidueFreeIntake.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
			this.cbIntakeOfResidueFreeIntake.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			cbIntakeOfResidueFreeIntake_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage " +
				"/><Font>Microsoft Sans Serif, 8.25pt</Font><AllowEdit>False</AllowEdit><ColumnH" +
				"eaders>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByB" +
				"oxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></Gr" +
				"idEXLayoutData>";
			this.cbIntakeOfResidueFreeIntake.DesignTimeLayout = cbIntakeOfResidueFreeIntake_DesignTimeLayout;
			this.cbIntakeOfResidueFreeIntake.DisplayMember = "";
			this.cbIntakeOfResidueFreeIntake.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cbIntakeOfResidueFreeIntake.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Near;
			this.cbIntakeOfResidueFreeIntake.Location = new System.Drawing.Point(240, 56);
			this.cbIntakeOfResidueFreeIntake.Name = "cbIntakeOfResidueFreeIntake";
			this.cbIntakeOfResidueFreeIntake.Size = new System.Drawing.Size(120, 20);
			this.cbIntakeOfResidueFreeIntake.TabIndex = 204;
			this.cbIntakeOfResidueFreeIntake.ValueMember = "";
			this.cbIntakeOfResidueFreeIntake.TextChanged += new System.EventHandler(this.cbAddQuantityMixIntake_TextChanged);
			// 
			// lblIntakeOf
			// 
			this.lblIntakeOf.AutoSize = true;
			this.lblIntakeOf.Location = new System.Drawing.Point(32, 56);
			this.lblIntakeOf.Name = "lblIntakeOf";
			this.lblIntakeOf.Size = new System.Drawing.Size(47, 16);
			this.lblIntakeOf.TabIndex = 205;
			this.lblIntakeOf.Text = "Intake of";
			// 
			// lbl20
			// 
			this.lbl20.AutoSize = true;
			this.lbl20.Location = new System.Drawing.Point(8, 487);
			this.lbl20.Name = "lbl20";
			this.lbl20.Size = new System.Drawing.Size(17, 16);
			this.lbl20.TabIndex = 208;
			this.lbl20.Text = "20";
			// 
			// lbl19
			// 
			this.lbl19.AutoSize = true;
			this.lbl19.Location = new System.Drawing.Point(8, 463);
			this.lbl19.Name = "lbl19";
			this.lbl19.Size = new System.Drawing.Size(17, 16);
			this.lbl19.TabIndex = 206;
			this.lbl19.Text = "19";
			// 
			// lbl21
			// 
			this.lbl21.AutoSize = true;
			this.lbl21.Location = new System.Drawing.Point(8, 512);
			this.lbl21.Name = "lbl21";
			this.lbl21.Size = new System.Drawing.Size(17, 16);
			this.lbl21.TabIndex = 209;
			this.lbl21.Text = "21";
			// 
			// cbSplitFeedingPrPipe
			// 
			this.cbSplitFeedingPrPipe.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cbSplitFeedingPrPipe.Location = new System.Drawing.Point(344, 508);
			this.cbSplitFeedingPrPipe.Name = "cbSplitFeedingPrPipe";
			this.cbSplitFeedingPrPipe.Size = new System.Drawing.Size(16, 24);
			this.cbSplitFeedingPrPipe.TabIndex = 211;
			this.cbSplitFeedingPrPipe.MouseUp += new System.Windows.Forms.MouseEventHandler(this.cbSplitFeedingPrPipe_MouseUp);
			this.cbSplitFeedingPrPipe.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cbSplitFeedingPrPipe_KeyUp);
			// 
			// lblSplitFeedingPrPipe
			// 
			this.lblSplitFeedingPrPipe.AutoSize = true;
			this.lblSplitFeedingPrPipe.Location = new System.Drawing.Point(32, 512);
			this.lblSplitFeedingPrPipe.Name = "lblSplitFeedingPrPipe";
			this.lblSplitFeedingPrPipe.Size = new System.Drawing.Size(107, 16);
			this.lblSplitFeedingPrPipe.TabIndex = 210;
			this.lblSplitFeedingPrPipe.Text = "Split feeding pr. pipe";
			// 
			// ResidueFreeIntake
			// 
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.Controls.Add(this.cbSplitFeedingPrPipe);
			this.Controls.Add(this.lblSplitFeedingPrPipe);
			this.Controls.Add(this.lbl21);
			this.Controls.Add(this.lbl20);
			this.Controls.Add(this.lbl19);
			this.Controls.Add(this.cbIntakeOfResidueFreeIntake);
			this.Controls.Add(this.lblIntakeOf);
			this.Controls.Add(this.txtShoveRegulationQuantityResidueFreeIntake);
			this.Controls.Add(this.cbShoveAddQuantityResidueFreeIntake);
			this.Controls.Add(this.lblShoveRegulationQuantity);
			this.Controls.Add(this.lblShoveRegulationOfIntakeQuantity);
			this.Controls.Add(this.cbShoveScaleNoResidueFreeIntake);
			this.Controls.Add(this.cbShoveMixtureResidueFreeIntake);
			this.Controls.Add(this.lblShoveMixture);
			this.Controls.Add(this.cbIntakeComponentGroupResidueFreeIntake);
			this.Controls.Add(this.lblIntakeComponentGroup);
			this.Controls.Add(this.lbl17);
			this.Controls.Add(this.cbIntakeMixResidueFreeIntake);
			this.Controls.Add(this.lblIntakeMix);
			this.Controls.Add(this.lbl18);
			this.Controls.Add(this.cbMixResidueFreeIntake);
			this.Controls.Add(this.txtRegulationQuantityResidueFreeIntake);
			this.Controls.Add(this.txtMaxIntakeAtPenResidueFreeIntake);
			this.Controls.Add(this.txtIntakeNumberResidueFreeIntake);
			this.Controls.Add(this.cbIntakeTypeResidueFreeIntake);
			this.Controls.Add(this.cbAddQuantityResidueFreeIntake);
			this.Controls.Add(this.lbl16);
			this.Controls.Add(this.cbPreparationStartResidueFreeIntake);
			this.Controls.Add(this.cbScaleNoResidueFreeIntake);
			this.Controls.Add(this.pnlProgramLineCC);
			this.Controls.Add(this.lblDecompositionOfRestQuantityTank);
			this.Controls.Add(this.lblCalculateWithRestQuantity);
			this.Controls.Add(this.chbDecompositionOfRestQuantityTankResidueFreeIntake);
			this.Controls.Add(this.chblblCalculateWithRestQuantityResidueFreeIntake);
			this.Controls.Add(this.lbl15);
			this.Controls.Add(this.lblOtherScaleResidueFreeIntake);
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
			this.Controls.Add(this.txtLastPenInIntakeCalculationResidueFreeIntake);
			this.Controls.Add(this.lblLastPenInIntakeCalculation);
			this.Controls.Add(this.lbl8);
			this.Controls.Add(this.txtFirstPenInIntakeCalculationResidueFreeIntake);
			this.Controls.Add(this.lblFirstPenInIntakeCalculation);
			this.Controls.Add(this.lbl7);
			this.Controls.Add(this.lblMaxIntakeAtPen);
			this.Controls.Add(this.lbl6);
			this.Controls.Add(this.lblIntakeNumber);
			this.Controls.Add(this.lbl5);
			this.Controls.Add(this.txtIntakeInPercentOfDailyQuantityResidueFreeIntake);
			this.Controls.Add(this.lblIntakeInPercentOfDailyQuantity);
			this.Controls.Add(this.lbl4);
			this.Controls.Add(this.lbl3);
			this.Controls.Add(this.lbl2);
			this.Controls.Add(this.lblScaleNoResidueFreeIntake);
			this.Controls.Add(this.lbl1);
			this.Name = "ResidueFreeIntake";
			this.Size = new System.Drawing.Size(376, 712);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.MixIntake_Paint);
			this.pnlProgramLineCC.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Only an explicit Dispose call frees the designer component container; a finalizer
			// call skips it and goes straight to the base class.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			// The base dispose always runs, whichever path was taken above.
			base.Dispose(disposing);
		}

		/// <summary>
		/// Recomputes which inputs are enabled from the text shown in the intake-mix and
		/// intake-type combos, mapping each text back to its enum key by searching the combo's
		/// list. It runs on each repaint and directly from two combo handlers, and does nothing for
		/// a combo that is still unbound.
		/// </summary>
		private void MixIntake_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// Records whether the intake-mix choice is key 0; the intake-type pass below uses it
			// to decide the intake-number box.
			bool isIntakeMix0 = false;

			// Reading DataSource back as an ArrayList relies on the list built in
			// buildMixIntakeType; before setData it is null and this pass is skipped.
			ArrayList tempIntakeMixAL = (ArrayList)cbIntakeMixResidueFreeIntake.DataSource;
			if (tempIntakeMixAL != null)
			{
				// Locks the list's SyncRoot so other code that locks the same root cannot change
				// the list during the scan.
				lock (tempIntakeMixAL.SyncRoot)
				{
					foreach (DictionaryEntry de in tempIntakeMixAL)
					{
						// Matching is by localized text against the trimmed combo text, so the
						// texts in the list must be distinct for the right key to be found.
						if (de.Value.ToString() == cbIntakeMixResidueFreeIntake.Text.Trim())
						{
							// Intake mix 1 disables the mixture combo; any other matched key
							// enables it.
							if (de.Key.ToString() == ((INTAKE_MIX)1).ToString())
							{
								txtIntakeNumberResidueFreeIntake.Enabled = false;
								cbMixResidueFreeIntake.Enabled = false;
								txtIntakeNumberResidueFreeIntake.Enabled = false;
							}
							else
							{
								txtIntakeNumberResidueFreeIntake.Enabled = true;
								cbMixResidueFreeIntake.Enabled = true;
								txtIntakeNumberResidueFreeIntake.Enabled = true;
							}
							if (de.Key.ToString() == ((INTAKE_MIX)2).ToString())
							{
								txtIntakeNumberResidueFreeIntake.Enabled = false;
								txtIntakeNumberResidueFreeIntake.Enabled = false;
							}
							else
							{
								txtIntakeNumberResidueFreeIntake.Enabled = true;
							}
							// Only the matched entry can set the flag, so with no match the
							// intake-number box is handled as if intake mix were not 0.
							if (de.Key.ToString() == ((INTAKE_MIX)0).ToString())
							{
								isIntakeMix0 = true;
							}
						}

					}
				}
			}
			// The same variable is reused for the intake-type list; the same rules apply, and with
			// an empty or unmatched text this pass changes nothing.
			tempIntakeMixAL = (ArrayList)cbIntakeTypeResidueFreeIntake.DataSource;
			if (tempIntakeMixAL != null)
			{
				lock (tempIntakeMixAL.SyncRoot)
				{
					foreach (DictionaryEntry de in tempIntakeMixAL)
					{
						if (de.Value.ToString() == cbIntakeTypeResidueFreeIntake.Text.Trim())
						{
							// Intake type 1 disables all five quantity and pen fields. Trace:
							// intake type 1 with any intake mix leaves the intake-number box
							// disabled; another intake type with intake mix 0 enables it; another
							// intake type with intake mix 1 disables it.
							if (de.Key.ToString() == ((INTAKE_TYPE)1).ToString())
							{
								txtIntakeInPercentOfDailyQuantityResidueFreeIntake.Enabled = false;
								txtIntakeNumberResidueFreeIntake.Enabled = false;
								txtMaxIntakeAtPenResidueFreeIntake.Enabled = false;
								txtFirstPenInIntakeCalculationResidueFreeIntake.Enabled = false;
								txtLastPenInIntakeCalculationResidueFreeIntake.Enabled = false;
							}
							else
							{
								txtIntakeInPercentOfDailyQuantityResidueFreeIntake.Enabled = true;
								// The intake-number box is the only field here that also depends
								// on the intake-mix result.
								if (isIntakeMix0)
								{
									txtIntakeNumberResidueFreeIntake.Enabled = true;
								}
								else
								{
									txtIntakeNumberResidueFreeIntake.Enabled = false;
								}

								txtMaxIntakeAtPenResidueFreeIntake.Enabled = true;
								txtFirstPenInIntakeCalculationResidueFreeIntake.Enabled = true;
								txtLastPenInIntakeCalculationResidueFreeIntake.Enabled = true;
							}
						}
					}
				}
			}
			
		}

		/// <summary>
		/// Handles component-group changes: recomputes the enabled fields, then validates, both
		/// skipped while isEditing is set during loading.
		/// </summary>
		private void cbIntakeComponentGroup_TextChanged(object sender, EventArgs e)
		{
			if (!isEditing)
			{
				try
				{
					isEditing = true;
					MixIntake_Paint(null, null);
					((Lanrarex.Ixvario.UI.Data.ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateCombo(sender, e);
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
		/// Space release on the split-feeding check box sends the change to validateCheckBox; like
		/// the other check boxes it ignores isEditing.
		/// </summary>
		private void cbSplitFeedingPrPipe_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Space)
			{
				try
				{
					((Data.ProgramProcessesCC)Parent.Parent.Parent.Parent).validateCheckBox(sender, e);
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
		}

		/// <summary>
		/// Left-button release on the split-feeding check box validates it the same way; other
		/// buttons are ignored.
		/// </summary>
		private void cbSplitFeedingPrPipe_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				try
				{
					((Lanrarex.Ixvario.UI.Data.ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateCheckBox(sender, e);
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
		}
	}
}
