/*
 * Shows and edits the settings of one order-mixture program line in a Windows Forms user control
 * built on SuperProgramLine. setData stores the entity, sets the title and the inherited agitator
 * and scale values, and builds the four combos from translated texts, EntityHolder's mixture list
 * and scaleNoList. It then fills the text boxes and checkboxes. After loading, a text box sends
 * its edit on Validating or Enter, while combos and checkboxes send theirs at once, all to the
 * ProgramProcessesCC found four Parent levels up. The inherited isEditing and globalTextChanged
 * flags keep loading from counting as an edit, and Paint and the checkbox handlers enable or
 * disable dependent inputs.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using System.Diagnostics;


using Lanrarex.Ixvario.UI.Util;
using Lanrarex.Ixvario.UI.Data;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;

namespace Lanrarex.Ixvario.UI.ProgramLines
{
    /// <summary>
    /// The settings panel for one order-mixture step of a program. setData loads an entity into the
    /// fields. Every later edit is passed to the surrounding ProgramProcessesCC editor for
    /// validation; this panel never writes to the entity itself.
    /// </summary>
    public class OrderMixture : Lanrarex.Ixvario.UI.ProgramLines.SuperProgramLine
	{
        /// <summary>
        /// Heading label docked at the top. Its designer text is only shown until setData replaces
        /// it with the text looked up for ProgramLine_OrderMixture in the user's language.
        /// </summary>
        private System.Windows.Forms.Label lblD;
        /// <summary>
        /// The program line shown by the panel. It is null until setData runs. The build methods,
        /// setFields and setCheckBoxes all read it, and the checkbox handlers use its StepNumber to
        /// find the stored line in EntityHolder.
        /// </summary>
        private PDBServer.BusinessEntities.OrderMixture orderMixture;
        /// <summary>
        /// These lists hold the DictionaryEntry items bound to the combos. They are cleared and
        /// refilled each time the panel is loaded.
        /// </summary>
        private System.Collections.ArrayList mixIntakeTypeAL = new ArrayList();
        private System.Collections.ArrayList mixAL = new ArrayList();
        private System.Windows.Forms.Label lblIsResidueFree;
        private System.Windows.Forms.Label lblIntakeMix;
        /// <summary>
        /// Drop-down for the scale. Its value is the Key of the selected scaleNoList entry, not the
        /// displayed text, unlike the intake-type and add-quantity combos.
        /// </summary>
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbScaleNo;
        private System.Windows.Forms.Label lblDecompositionOfRestQuantityPipes;
        private System.Windows.Forms.Label lblDecompositionOfRestQuantityTank;
        private System.Windows.Forms.Label lblCalculateWithRestQuantity;
        private System.Windows.Forms.Label lblProcessControllerNo;
        private System.Windows.Forms.Label lblRegulationQuantity;
        private System.Windows.Forms.Label lbl11;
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
        /// Its checked state, as read back from the stored line, decides whether
        /// cbSplitFeedingPrPipe and its two labels are enabled.
        /// </summary>
        private System.Windows.Forms.CheckBox chbIsResidueFreeOrderMixture;
        /// <summary>
        /// Intake-type combo whose Value and Text are the translated caption. A change here also
        /// re-runs OrderMixture_Paint to refresh which inputs are enabled.
        /// </summary>
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbIntakeMixOrderMixture;
        /// <summary>
        /// All eight numeric text boxes share the same KeyPress, Validating, KeyUp and TextChanged
        /// handlers, wired in InitializeComponent. The designer gives each one its own MaxLength.
        /// </summary>
        private Lanrarex.Ixvario.UI.Data.AdvTextBox txtMaxIntakeAtPenOrderMixture;
        private Lanrarex.Ixvario.UI.Data.AdvTextBox txtIntakeNumberOrderMixture;
        private System.Windows.Forms.CheckBox chbDecompositionOfRestQuantityPipesOrderMixture;
        private System.Windows.Forms.CheckBox chbDecompositionOfRestQuantityTankOrderMixture;
		private System.Windows.Forms.CheckBox chblblCalculateWithRestQuantityOrderMixture;
		private Lanrarex.Ixvario.UI.Data.AdvTextBox txtLirstPenInIntakeCalculationOrderMixture;
        private Lanrarex.Ixvario.UI.Data.AdvTextBox txtFirstPenInIntakeCalculationOrderMixture;
        private Lanrarex.Ixvario.UI.Data.AdvTextBox txtIntakeInPercentOfDailyQuantityOrderMixture;
        private System.Windows.Forms.Label lbl15;
        private System.Windows.Forms.Label lbl14;
        private System.Windows.Forms.Label lbl13;
        private System.Windows.Forms.Label lbl112;
        /// <summary>
        /// Mixture combo filled from EntityHolder. It is disabled for the DailyMixCutting intake
        /// type.
        /// </summary>
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbMixOrderMixture;
        private Lanrarex.Ixvario.UI.Data.AdvTextBox txtRegulationQuantityOrderMixture;
        private Lanrarex.Ixvario.UI.Data.AdvTextBox txtProcessControllerNoOrderMixture;
        private Lanrarex.Ixvario.UI.Data.AdvTextBox txtOtherScaleOrderMixture;
        /// <summary>
        /// Designer container. No components are added to it in the shown designer code, so it
        /// stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.Label lbl16;
        private System.Windows.Forms.Label lblRegulationOfIntakeQuantity;
        /// <summary>
        /// Add-quantity combo. Like the intake-type combo, its Value is the translated caption
        /// rather than the ADD_QUANTITY key.
        /// </summary>
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbAddQuantityOrderMixture;
        /// <summary>
        /// Backing list for cbAddQuantityOrderMixture. It is cleared and refilled with four entries
        /// on each load.
        /// </summary>
        private System.Collections.ArrayList addQuantityAL = new ArrayList();
        private System.Windows.Forms.Label lblOtherScaleOrderMix;
        /// <summary>
        /// Split-feeding checkbox. It shares the MouseUp and KeyUp handlers with the other three
        /// checkboxes, but is enabled only while the line is residue free.
        /// </summary>
        private System.Windows.Forms.CheckBox cbSplitFeedingPrPipe;
        private System.Windows.Forms.Label lblSplitFeedingPrPipe;
        private System.Windows.Forms.Label lbl17;

		/// <summary>
		/// Only creates the controls and wires the event handlers. Every field and combo stays
		/// empty until setData is called.
		/// </summary>
		public OrderMixture()
		{
			// Must run before anything touches a control field, since all of them are created
			// here.
			InitializeComponent();
		}

        /// <summary>
        /// Loads a program line into the panel. It is called again for each line shown, and each
        /// build method clears and refills its own list so repeated calls do not stack entries.
        /// </summary>
        public void setData(Lanrarex.Ixvario.PDBServer.BusinessEntities.OrderMixture programLine)
        {

            // Each build and set helper catches its own exceptions. A failure in one of them is
            // reported there and setData carries on with the next step, so only errors in the help
            // provider, the title or the inherited setters reach the catch below.
            try
            {
                // Sets the help keyword again on every load. Doing so each time has the same
                // effect as doing it once.
                setupHelpProvider();
                // isEditing and globalTextChanged are both reset in finally. Setting field and
                // combo text while loading fires TextChanged, and these flags keep those events
                // from being treated as user edits. The reset also runs if loading throws, so the
                // panel never stays locked against validation.
                isEditing = true;
                // Stored before any build or set method runs, because each of them reads this
                // field.
                this.orderMixture = programLine;

                // The title is translated at load time, so it follows the language of the current
                // user when setData is called.
                lblD.Text = coh.getConstText(CLIENT_LANGUAGE.ProgramLine_OrderMixture, coh.getUser().Language);

                // The inherited agitator-speed and scale-number setters run before
                // buildScaleCombo, which binds the combo to scaleNoList.
                this.setSuperAgitatorSpeed();
                // Must precede buildScaleCombo, which binds the combo to the inherited
                // scaleNoList.
                this.setSuperScaleNo();

                // The combos are built before setFields and setCheckBoxes. The entity is matched
                // against the combo lists, and those lists must exist first.
                this.buildScaleCombo();
                // The add-quantity and intake-type lists are rebuilt here from the translated
                // captions. The entity's enum value is then matched against them.
                this.buildAddQuantityCombo();
                this.buildMixIntakeType();
                // The mixture list is read fresh from EntityHolder on each load, so mixtures
                // defined since the last load appear.
                this.buildMixCombo();

                // Fills the text boxes, which raises TextChanged for each. That sets
                // globalTextChanged, which the finally block clears.
                setFields();
                // Runs after setFields so the residue-free rule is applied once every value has
                // been loaded.
                setCheckBoxes();

            }
            catch (Exception ex)
            {
                // A DataValidatingException, whether direct or wrapped as the inner exception, is
                // shown as a translated validation message. Any other exception is logged with its
                // stack trace and shown as a plain error box.
                if (ex != null && ex is DataValidatingException)
			    {
			        // The exception is passed as it is, and the message helper is given the outer
			        // exception even when only its inner one is a DataValidatingException.
			        GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
			    }
                else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
                {
                    // Same call as the direct case. Only the test differs, since here the
                    // DataValidatingException is the inner exception.
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else
                {
                    // Writes the log as "Message: <text>", a newline, then "StackTrace: <trace>".
                    // The same format is used by every catch block in this class.
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\n" + "StackTrace: " + ex.StackTrace);
                    // The user sees only the message text. The stack trace goes only to the log.
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            finally
            {
                // Cleared here so that later TextChanged events on the combos, caused by the user,
                // reach their handlers again.
                isEditing = false;
                // Loading fills every text box and so raises TextChanged. Clearing the flag keeps
                // the first Validating or Enter afterwards from sending unchanged values to the
                // editor.
                this.globalTextChanged = false;
            }
        }

        /// <summary>
        /// Assigns the help keyword to the panel itself, not to its child controls.
        /// </summary>
        private void setupHelpProvider()
        {
            // All program-line panels share the inherited helpProvider1. Each panel sets its own
            // keyword.
            this.helpProvider1.SetHelpKeyword(this, "Stier.htm");
        }

        /// <summary>
        /// Writes each entity value into its text box with ToString, using the current culture.
        /// Only the regulation quantity gets an explicit format. For example, an IntakeNumber of 2
        /// appears as "2".
        /// </summary>
        private void setFields()
        {
            try
            {
                // Written without any format, so an integer value such as 45 appears as "45". A
                // decimal value would follow the culture's decimal separator.
                this.txtIntakeInPercentOfDailyQuantityOrderMixture.Text = this.orderMixture.IntakeInPercentOfDailyQuantity.ToString();
                this.txtIntakeNumberOrderMixture.Text = this.orderMixture.IntakeNumber.ToString();
                this.txtMaxIntakeAtPenOrderMixture.Text = this.orderMixture.MaxIntakeAtPen.ToString();
                this.txtFirstPenInIntakeCalculationOrderMixture.Text = this.orderMixture.FirstPenInIntakeCalculation.ToString();
                // This box and its label keep the "Lirst" spelling in their names and their Tag.
                // The Tag is how the field is identified, so the spelling is kept in the designer
                // as well.
                this.txtLirstPenInIntakeCalculationOrderMixture.Text = this.orderMixture.LastPenInIntakeCalcultion.ToString();
                // The regulation quantity is written with the "N" format. It is shown with
                // thousands separators and two decimals in the current culture, e.g. 1234.5
                // becomes "1,234.50" under an English culture. Its MaxLength of 8 limits what can
                // be typed back.
                this.txtRegulationQuantityOrderMixture.Text = this.orderMixture.RegulationQuantity.ToString("N");
                // The other-scale box has MaxLength 1, which limits user entry, but a loaded value
                // longer than one character is still shown in full, since the limit applies only
                // to typing.
                this.txtOtherScaleOrderMixture.Text = this.orderMixture.OtherScale.ToString();
                // Process controller number. Typing is limited to two characters by the designer.
                this.txtProcessControllerNoOrderMixture.Text = this.orderMixture.ProcessControllerNo.ToString();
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
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\n" + "StackTrace: " + ex.StackTrace);
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }


        /// <summary>
        /// Maps each boolean of the entity to Checked or Unchecked. Setting CheckState from code
        /// raises neither MouseUp nor KeyUp, so loading does not call validateCheckBox.
        /// </summary>
        private void setCheckBoxes()
        {
            try
            {
                if (this.orderMixture.CalculateWithRestQuantity)
                {
                    this.chblblCalculateWithRestQuantityOrderMixture.CheckState = CheckState.Checked;
                }
                else
                {
                    this.chblblCalculateWithRestQuantityOrderMixture.CheckState = CheckState.Unchecked;
                }
                if (this.orderMixture.DecompositionOfRestQuantityPipes)
                {
                    this.chbDecompositionOfRestQuantityPipesOrderMixture.CheckState = CheckState.Checked;
                }
                else
                {
                    this.chbDecompositionOfRestQuantityPipesOrderMixture.CheckState = CheckState.Unchecked;
                }
                if (this.orderMixture.DecompositionOfRestQuantityTank)
                {
                    this.chbDecompositionOfRestQuantityTankOrderMixture.CheckState = CheckState.Checked;
                }
                else
                {
                    this.chbDecompositionOfRestQuantityTankOrderMixture.CheckState = CheckState.Unchecked;
                }
                // The split-feeding checkbox and its two labels can be used only when the line is
                // residue free. The same rule is applied again after every checkbox click.
                if (this.orderMixture.IsResidueFree)
                {
                    this.chbIsResidueFreeOrderMixture.CheckState = CheckState.Checked;
                    cbSplitFeedingPrPipe.Enabled = true;
                    this.lbl17.Enabled = true;
                    this.lblSplitFeedingPrPipe.Enabled = true;
                }
                else
                {
                    this.chbIsResidueFreeOrderMixture.CheckState = CheckState.Unchecked;
                    cbSplitFeedingPrPipe.Enabled = false;
                    this.lbl17.Enabled = false;
                    this.lblSplitFeedingPrPipe.Enabled = false;
                }
                // The split-feeding value is loaded even when the box is disabled. A line that is
                // not residue free therefore still shows its stored value, greyed out.
                if (this.orderMixture.SplitFeedingPrPipe)
                {
                    this.cbSplitFeedingPrPipe.CheckState = CheckState.Checked;
                }
                else
                {
                    this.cbSplitFeedingPrPipe.CheckState = CheckState.Unchecked;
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
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\n" + "StackTrace: " + ex.StackTrace);  
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Binds the scale combo to the inherited scaleNoList of DictionaryEntry items. Column 0
        /// holds the key and is hidden; column 1 shows the text. The entity's ScaleId is selected
        /// by comparing strings, and if no key matches, the combo is left without a selection.
        /// </summary>
        private void buildScaleCombo()
        {
            try
            {
                this.cbScaleNo.DropDownList.DataSource = this.scaleNoList;
                this.cbScaleNo.DropDownList.DisplayMember = "Value";
                this.cbScaleNo.DropDownList.ValueMember = "Key";
                this.cbScaleNo.DropDownList.RetrieveStructure();
                this.cbScaleNo.DropDownList.Columns[1].Width = 120;
                this.cbScaleNo.DropDownList.Columns[0].Visible = false;
                // Reads back the list that was just assigned, so the loop below walks the same
                // entries in the same order.
                ArrayList al = (ArrayList)this.cbScaleNo.DropDownList.DataSource;

                for (int i = 0; i < al.Count; i++)
                {
                    DictionaryEntry data = (DictionaryEntry)al[i];
                    // Both sides are compared as strings. For example, a ScaleId of 3 matches an
                    // entry whose key is the number 3 or the string "3", since both give "3".
                    if (this.orderMixture.ScaleId.ToString() == data.Key.ToString())
                    {
                        // The value is read from the combo's own DataSource at the same index.
                        // This relies on that source being the list just bound, in the same order.
                        this.cbScaleNo.Value = ((DictionaryEntry)((ArrayList)this.cbScaleNo.DataSource)[i]).Key;
                        // Stops at the first match, so if two entries share a key, the earlier one
                        // is selected.
                        break;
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
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\n" + "StackTrace: " + ex.StackTrace);  
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        /// <summary>
        /// Rebuilds the add-quantity list in the user's language each time, with one entry per
        /// ADD_QUANTITY option in a fixed order.
        /// </summary>
        private void buildAddQuantityCombo()
        {
            try
            {
                // Without this Clear, each further setData would add another four entries to the
                // same list.
                this.addQuantityAL.Clear();
                this.addQuantityAL.Add(new DictionaryEntry(ADD_QUANTITY.DoNotAddQuantity, coh.getConstText(PDBServer.BusinessEntities.CLIENT_LANGUAGE.AddQuantity_DoNotAddQuantity, coh.getUser().Language)));
                this.addQuantityAL.Add(new DictionaryEntry(ADD_QUANTITY.AddQuantityToFirstTankPipe, coh.getConstText(PDBServer.BusinessEntities.CLIENT_LANGUAGE.AddQuantity_AddQuantityToFirstTankPipe, coh.getUser().Language)));
                this.addQuantityAL.Add(new DictionaryEntry(ADD_QUANTITY.AddQuantityToEntireTank, coh.getConstText(PDBServer.BusinessEntities.CLIENT_LANGUAGE.AddQuantity_AddQuantityToEntireTank, coh.getUser().Language)));
                this.addQuantityAL.Add(new DictionaryEntry(ADD_QUANTITY.AddQuantityToPen, coh.getConstText(PDBServer.BusinessEntities.CLIENT_LANGUAGE.AddQuantity_AddQuantityToPen, coh.getUser().Language)));
                // The list holds DictionaryEntry items whose Key is the ADD_QUANTITY value and
                // whose Value is the caption in the user's language.
                this.cbAddQuantityOrderMixture.DropDownList.DataSource = this.addQuantityAL;
                this.cbAddQuantityOrderMixture.DropDownList.DisplayMember = "Value";
                // ValueMember is the caption, not the key. The combo's Value is therefore the
                // translated text, and the ADD_QUANTITY key has to be found by looking up that
                // text.
                this.cbAddQuantityOrderMixture.DropDownList.ValueMember = "Value";
                this.cbAddQuantityOrderMixture.DropDownList.RetrieveStructure();
                // The caption column is made as wide as the combo itself, so long translations are
                // not cut off in the drop-down.
                this.cbAddQuantityOrderMixture.DropDownList.Columns[1].Width = this.cbAddQuantityOrderMixture.Width;
                this.cbAddQuantityOrderMixture.DropDownList.Columns[0].Visible = false;
                ArrayList al = (ArrayList)this.cbAddQuantityOrderMixture.DropDownList.DataSource;


                for (int i = 0; i < al.Count; i++)
                {
                    DictionaryEntry data = (DictionaryEntry)al[i];
                    // The entity's enum is compared to each key by its name through ToString. If
                    // nothing matches, no entry is selected.
                    if (this.orderMixture.AddQuantity.ToString() == data.Key.ToString())
                    {
                        // The combo is set to the entry's caption, matching ValueMember "Value".
                        // For example, AddQuantityToPen selects whatever caption the user's
                        // language has for that option.
                        this.cbAddQuantityOrderMixture.Value = ((DictionaryEntry)((ArrayList)this.cbAddQuantityOrderMixture.DataSource)[i]).Value;
                        break;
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
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\n" + "StackTrace: " + ex.StackTrace);  
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        /// <summary>
        /// Rebuilds the intake-type list in the user's language. As with add quantity, the combo
        /// value is the caption, and OrderMixture_Paint maps the caption back to an INTAKE_MIX key.
        /// </summary>
        private void buildMixIntakeType()
        {
            try
            {
                // Cleared so that a further load does not append three more entries to the list
                // bound from an earlier load.
                this.mixIntakeTypeAL.Clear();
                this.mixIntakeTypeAL.Add(new DictionaryEntry(INTAKE_MIX.DailyMix, coh.getConstText(PDBServer.BusinessEntities.CLIENT_LANGUAGE.CbMixIntakeType_DailyMix, coh.getUser().Language)));
                this.mixIntakeTypeAL.Add(new DictionaryEntry(INTAKE_MIX.DailyMixCutting, coh.getConstText(PDBServer.BusinessEntities.CLIENT_LANGUAGE.CbMixIntakeType_DailyMixCutting, coh.getUser().Language)));
                this.mixIntakeTypeAL.Add(new DictionaryEntry(INTAKE_MIX.MixIntake, coh.getConstText(PDBServer.BusinessEntities.CLIENT_LANGUAGE.CbMixIntakeType_MixIntake, coh.getUser().Language)));
                // Entries are added in the order DailyMix, DailyMixCutting, MixIntake. That order
                // is the order shown in the drop-down.
                this.cbIntakeMixOrderMixture.DropDownList.DataSource = this.mixIntakeTypeAL;
                this.cbIntakeMixOrderMixture.DropDownList.DisplayMember = "Value";
                this.cbIntakeMixOrderMixture.DropDownList.ValueMember = "Value";
                this.cbIntakeMixOrderMixture.DropDownList.RetrieveStructure();
                // Caption column sized to the combo's width, as for the add-quantity combo.
                this.cbIntakeMixOrderMixture.DropDownList.Columns[1].Width = this.cbIntakeMixOrderMixture.Width;
                this.cbIntakeMixOrderMixture.DropDownList.Columns[0].Visible = false;
                ArrayList al = (ArrayList)this.cbIntakeMixOrderMixture.DropDownList.DataSource;


                for (int i = 0; i < al.Count; i++)
                {
                    DictionaryEntry data = (DictionaryEntry)al[i];
                    // The enum names are compared as text. For example, an entity with IntakeMix
                    // of MixIntake matches the third entry, whose key is also MixIntake.
                    if (this.orderMixture.IntakeMix.ToString() == data.Key.ToString())
                    {
                        // Selecting the caption here raises TextChanged on the combo, but the
                        // handler does nothing while isEditing is set.
                        this.cbIntakeMixOrderMixture.Value = ((DictionaryEntry)((ArrayList)this.cbIntakeMixOrderMixture.DataSource)[i]).Value;
                        break;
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
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\n" + "StackTrace: " + ex.StackTrace);  
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        /// <summary>
        /// The mixture list comes from EntityHolder. Key is used both as the displayed text and as
        /// the value.
        /// </summary>
        private void buildMixCombo()
        {

            try
            {
                ArrayList indecies = new ArrayList();
                ArrayList mixDef = new ArrayList();
                // Whatever list EntityHolder returns is bound directly, including the placeholder
                // entry added below when it is empty.
                mixDef = EntityHolder.Instance.getMixesDef();
                // With no mixtures defined, a single "0" entry is added. The combo then always has
                // one item, and an entity whose mixture is 0 still finds a match.
                if (mixDef.Count == 0)
                {
                    // Key and Value are both "0". A mixture value of 0 then gives "0" on both
                    // sides of the comparison below.
                    mixDef.Add(new DictionaryEntry("0", "0"));
                }
                this.cbMixOrderMixture.DropDownList.DataSource = mixDef;
                this.cbMixOrderMixture.DropDownList.DisplayMember = "Key";
                // Key serves as both display and value, so the combo shows and returns the same
                // text.
                this.cbMixOrderMixture.DropDownList.ValueMember = "Key";
                this.cbMixOrderMixture.DropDownList.RetrieveStructure();
                // Both columns are autosized instead of given fixed widths, because the mixture
                // entries vary in length.
                this.cbMixOrderMixture.DropDownList.Columns[1].AutoSize();
                this.cbMixOrderMixture.DropDownList.Columns[0].AutoSize();
                indecies = (ArrayList)this.cbMixOrderMixture.DropDownList.DataSource;
                for (int i = 0; i < indecies.Count; i++)
                {
                    DictionaryEntry data = (DictionaryEntry)indecies[i];
                    // Compared as strings. For example, Mixture 5 matches an entry whose key is
                    // "5" or the number 5.
                    if (this.orderMixture.Mixture.ToString() == data.Key.ToString())
                    {
                        // Sets the combo to the entry's key, which is also its displayed text.
                        this.cbMixOrderMixture.Value = ((DictionaryEntry)((ArrayList)this.cbMixOrderMixture.DataSource)[i]).Key;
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
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\n" + "StackTrace: " + ex.StackTrace);
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
		/// <summary>
		/// Shared TextChanged handler of all eight text boxes. Unlike the combo handlers it does
		/// not check isEditing. It only marks that text changed, and validation happens later on
		/// Validating or Enter.
		/// </summary>
		private void txtIntakeInPercentOfDailyQuantityOrderMixture_TextChanged(object sender, System.EventArgs e)
		{
			// Also set by loading in setFields, which is why setData clears the flag again in its
			// finally block.
			this.globalTextChanged = true;
            
		}
		/// <summary>
		/// Drops any key that is not in the inherited allowedKeyPress set, so only the permitted
		/// characters reach the numeric boxes.
		/// </summary>
		private void txtAllowedKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Setting Handled suppresses the character before it reaches the text box.
			if(!this.allowedKeyPress.Contains(e.KeyChar))
				e.Handled = true;
		}
		/// <summary>
		/// Wired to Validating on every numeric text box and on the panel itself. Nothing is sent
		/// while globalTextChanged is false.
		/// </summary>
		private void txtValidating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Only text changed since the last validation is sent to the editor. The flag is
			// cleared in finally, so a failed validation is not repeated on the next focus change.
			if(this.globalTextChanged)
			{
				// The editor is reached by casting the fourth Parent up to ProgramProcessesCC. If
				// the control nesting changes, this cast or one of the Parent reads fails, and the
				// catch below reports the failure. Passing e gives the editor the CancelEventArgs,
				// on which Cancel can be set to keep focus in the box.
				try
				{
					((Lanrarex.Ixvario.UI.Data.ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateTextbox(((Lanrarex.Ixvario.UI.Data.AdvTextBox)sender).Text,sender,null,e);
				}
                catch (Exception exc)
                {
                    if (exc != null && exc is DataValidatingException)
			        {
			            GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
			        }
                    else if (exc != null && exc.InnerException != null && exc.InnerException is DataValidatingException)
                    {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
                    }
                    else
                    {
                        GUI_Logger.Instance.logMessage("Message: " + exc.Message + "\n" + "StackTrace: " + exc.StackTrace);  
                        MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
				finally
				{
					// Cleared whether validation succeeded or threw, so unchanged text is not sent
					// again on the next focus change.
					this.globalTextChanged = false;
					
				}
			}

		}
        /// <summary>
        /// Lets Enter submit a text box's value without leaving it. Other keys do nothing here,
        /// since typing is already tracked through TextChanged.
        /// </summary>
        private void txtKeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (this.globalTextChanged)
            {
                // Enter validates immediately, without waiting for focus to leave the box. The
                // KeyEventArgs is passed instead of CancelEventArgs, which tells the editor which
                // path was taken.
                if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
                {
                    // Same parent chain as txtValidating. Here the KeyEventArgs is filled and the
                    // CancelEventArgs is null.
                    try
                    {
                        ((Lanrarex.Ixvario.UI.Data.ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateTextbox(((Lanrarex.Ixvario.UI.Data.AdvTextBox)sender).Text, sender, e, null);
                    }
                    catch (Exception exc)
                    {
                        if (exc != null && exc is DataValidatingException)
			            {
			                GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
		        	    }
                        else if (exc != null && exc.InnerException != null && exc.InnerException is DataValidatingException)
                        {
                            GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
                        }
                        else
                        {
                            GUI_Logger.Instance.logMessage("Message: " + exc.Message + "\n" + "StackTrace: " + exc.StackTrace);  
		        	        MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    finally
                    {
                        // Cleared after an Enter submit, so the Validating that follows when focus
                        // leaves does not send the same text a second time.
                        this.globalTextChanged = false;

                    }
                }
            }
        }
		/// <summary>
		/// Shared by all four checkboxes. A left-button release is where a click has changed the
		/// check state, so the new state is validated there.
		/// </summary>
		private void chblblCalculateWithRestQuantityOrderMixture_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Right or middle clicks do not toggle a checkbox, so they are ignored.
			if(e.Button == MouseButtons.Left)
			{
				
				
				// If validateCheckBox throws, the enable step below is skipped and the
				// split-feeding controls keep their previous state.
				try
				{
					((Lanrarex.Ixvario.UI.Data.ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateCheckBox(sender,e);
                    // The residue-free state is read back from the program line stored in
                    // EntityHolder under this step number, not from the checkbox. The
                    // split-feeding controls therefore follow the value the editor actually
                    // accepted.
                    if (((PDBServer.BusinessEntities.OrderMixture)Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.M_ProgramProcess.ProgramLineHT[this.orderMixture.StepNumber]).IsResidueFree)
					{
						// The box and both of its labels are toggled together, the same as in
						// setCheckBoxes.
						this.cbSplitFeedingPrPipe.Enabled = true;
                        this.lbl17.Enabled = true;
                        this.lblSplitFeedingPrPipe.Enabled = true;
					}
					else
					{
						this.cbSplitFeedingPrPipe.Enabled = false;
                        this.lbl17.Enabled = false;
                        this.lblSplitFeedingPrPipe.Enabled = false;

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
                        GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\n" + "StackTrace: " + ex.StackTrace);  
                        MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
			}
		}

		/// <summary>
		/// The keyboard counterpart of the mouse handler. Space is the key that toggles a checkbox,
		/// so only Space triggers validation.
		/// </summary>
		private void chblblCalculateWithRestQuantityOrderMixture_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Space is the key that toggles a focused checkbox. Other keys, including Tab moving
			// focus, do not trigger validation.
			if(e.KeyCode == Keys.Space)
			{
				
				
				try
				{
					((Lanrarex.Ixvario.UI.Data.ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateCheckBox(sender,e);
                    // Same lookup as the mouse handler. If no line is stored under this
                    // StepNumber, the cast yields null, reading IsResidueFree throws, and the
                    // general catch shows the error.
                    if (((PDBServer.BusinessEntities.OrderMixture)Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.M_ProgramProcess.ProgramLineHT[this.orderMixture.StepNumber]).IsResidueFree)
					{
						this.cbSplitFeedingPrPipe.Enabled = true;
                        this.lbl17.Enabled = true;
                        this.lblSplitFeedingPrPipe.Enabled = true;
					}
					else
					{
						this.cbSplitFeedingPrPipe.Enabled = false;
                        this.lbl17.Enabled = false;
                        this.lblSplitFeedingPrPipe.Enabled = false;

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
                        GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\n" + "StackTrace: " + ex.StackTrace); 
                        MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
			}
		}

		/// <summary>
		/// Handles changes of the intake-type combo. Unlike the other combo handlers, it also
		/// refreshes which inputs are enabled before validating.
		/// </summary>
		private void cbIntakeMixOrderMixture_TextChanged(object sender, EventArgs e)
		{
			// Skips the reaction while setData is filling the combos. Otherwise every value loaded
			// from the entity would be sent for validation as if the user had changed it.
			if(!this.isEditing)
			{
				
				// Everything inside runs with isEditing set, and the finally clears it even if
				// Paint or the editor throws.
				try
				{
					// isEditing is set here so that TextChanged events raised while the editor
					// reacts are ignored and do not start validation again.
					this.isEditing = true;
					// The enabled state is refreshed before the editor validates the combo. The
					// fields then already match the new intake type even if validation throws.
					this.OrderMixture_Paint(null,null);
					
					((Lanrarex.Ixvario.UI.Data.ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateCombo(sender,e);
					
				}
                catch (Exception exc)
                {
                    if (exc != null && exc is DataValidatingException)
			        {
			            GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
			        }
                    else if (exc != null && exc.InnerException != null && exc.InnerException is DataValidatingException)
                    {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
                    }
                    else
                    {
                        GUI_Logger.Instance.logMessage("Message: " + exc.Message + "\n" + "StackTrace: " + exc.StackTrace);  
                        MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
				finally
				{
					// Cleared so that the next change made by the user is handled again.
					this.isEditing = false;
					
				}
			}
		}

		/// <summary>
		/// Sends a new scale selection straight to the editor. No enable state depends on the
		/// scale.
		/// </summary>
		private void cbScaleNo_TextChanged(object sender, EventArgs e)
		{
			// Same guard as for the intake type. Loading the scale number in setData must not
			// count as a user edit.
			if(!this.isEditing)
			{
				
				try
				{

					// Set before calling the editor so that a TextChanged raised while the editor
					// reacts is ignored.
					this.isEditing = true;

					((Lanrarex.Ixvario.UI.Data.ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateCombo(sender,e);
					
				}
                catch (Exception exc)
                {
                    if (exc != null && exc is DataValidatingException)
			        {
			            GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
			        }
                    else if (exc != null && exc.InnerException != null && exc.InnerException is DataValidatingException)
                    {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
                    }
                    else
                    {
                        GUI_Logger.Instance.logMessage("Message: " + exc.Message + "\n" + "StackTrace: " + exc.StackTrace);  
                        MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
				finally
				{

					// Always reset, so a failed validation does not leave the combo handlers
					// disabled.
					this.isEditing = false;
					
				}
			}
		}

		/// <summary>
		/// Sends a new mixture selection to the editor. The combo's value is the mixture key
		/// itself.
		/// </summary>
		private void cbMixMixIntake_TextChanged(object sender, EventArgs e)
		{
			// Same guard for the mixture combo.
			if(!this.isEditing)
			{
				
				try
				{
					// Same re-entry guard as the other combo handlers.
					this.isEditing = true;

					((Lanrarex.Ixvario.UI.Data.ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateCombo(sender,e);
					
				}
                catch (Exception exc)
                {
                    if (exc != null && exc is DataValidatingException)
			        {
			            GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
			        }
                    else if (exc != null && exc.InnerException != null && exc.InnerException is DataValidatingException)
                    {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
                    }
                    else
                    {
                        GUI_Logger.Instance.logMessage("Message: " + exc.Message + "\n" + "StackTrace: " + exc.StackTrace);  
                        MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
				finally
				{

					// Reset even after an exception so the combos are not left muted.
					this.isEditing = false;
					
				}
			}
		}

		/// <summary>
		/// Sends a new add-quantity selection to the editor. The combo's value is the translated
		/// caption, not the ADD_QUANTITY key.
		/// </summary>
		private void cbAddQuantity_TextChanged(object sender, EventArgs e)
		{
			// Same guard for the add-quantity combo.
			if(!this.isEditing)
			{
				
				try
				{
					// Guards against TextChanged raised while the editor reacts, as in the other
					// combo handlers.
					this.isEditing = true;

					((Lanrarex.Ixvario.UI.Data.ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateCombo(sender,e);
					
				}
                catch (Exception exc)
                {
                    if (exc != null && exc is DataValidatingException)
			        {
			            GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
			        }
                    else if (exc != null && exc.InnerException != null && exc.InnerException is DataValidatingException)
                    {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
                    }
                    else
                    {
                        GUI_Logger.Instance.logMessage("Message: " + exc.Message + "\n" + "StackTrace: " + exc.StackTrace);  
                        MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
				finally
				{

					// Cleared in every case, so the next user selection is processed again.
					this.isEditing = false;
					
				}
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes the designer-created components only when called from Dispose, not from a
			// finalizer.
			if( disposing )
			{
				// The null check covers the case where no designer components were ever added.
				if(components != null)
				{
					components.Dispose();
				}
			}
			// Always called, with the same disposing flag, so the base control releases its own
			// resources too.
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            Janus.Windows.GridEX.GridEXLayout cbIntakeMixOrderMixture_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout cbMixOrderMixture_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout cbScaleNo_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout cbAddQuantityOrderMixture_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.lblD = new System.Windows.Forms.Label();
            this.lblIsResidueFree = new System.Windows.Forms.Label();
            this.chbIsResidueFreeOrderMixture = new System.Windows.Forms.CheckBox();
            this.cbIntakeMixOrderMixture = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.lblIntakeMix = new System.Windows.Forms.Label();
            this.cbMixOrderMixture = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.txtRegulationQuantityOrderMixture = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.txtMaxIntakeAtPenOrderMixture = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.txtIntakeNumberOrderMixture = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.lbl15 = new System.Windows.Forms.Label();
            this.cbScaleNo = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.lblDecompositionOfRestQuantityPipes = new System.Windows.Forms.Label();
            this.lblDecompositionOfRestQuantityTank = new System.Windows.Forms.Label();
            this.lblCalculateWithRestQuantity = new System.Windows.Forms.Label();
            this.chbDecompositionOfRestQuantityPipesOrderMixture = new System.Windows.Forms.CheckBox();
            this.chbDecompositionOfRestQuantityTankOrderMixture = new System.Windows.Forms.CheckBox();
            this.chblblCalculateWithRestQuantityOrderMixture = new System.Windows.Forms.CheckBox();
            this.txtProcessControllerNoOrderMixture = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.lblProcessControllerNo = new System.Windows.Forms.Label();
            this.lbl14 = new System.Windows.Forms.Label();
            this.txtOtherScaleOrderMixture = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.lblOtherScaleOrderMix = new System.Windows.Forms.Label();
            this.lbl13 = new System.Windows.Forms.Label();
            this.lbl112 = new System.Windows.Forms.Label();
            this.lblRegulationQuantity = new System.Windows.Forms.Label();
            this.lbl11 = new System.Windows.Forms.Label();
            this.lbl10 = new System.Windows.Forms.Label();
            this.lblMixture = new System.Windows.Forms.Label();
            this.lbl9 = new System.Windows.Forms.Label();
            this.txtLirstPenInIntakeCalculationOrderMixture = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.lblLirstPenInIntakeCalculation = new System.Windows.Forms.Label();
            this.lbl8 = new System.Windows.Forms.Label();
            this.txtFirstPenInIntakeCalculationOrderMixture = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.lblFirstPenInIntakeCalculation = new System.Windows.Forms.Label();
            this.lbl7 = new System.Windows.Forms.Label();
            this.lblMaxIntakeAtPen = new System.Windows.Forms.Label();
            this.lbl6 = new System.Windows.Forms.Label();
            this.lblIntakeNumber = new System.Windows.Forms.Label();
            this.lbl5 = new System.Windows.Forms.Label();
            this.txtIntakeInPercentOfDailyQuantityOrderMixture = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.lblIntakeInPercentOfDailyQuantity = new System.Windows.Forms.Label();
            this.lbl4 = new System.Windows.Forms.Label();
            this.lbl3 = new System.Windows.Forms.Label();
            this.lbl2 = new System.Windows.Forms.Label();
            this.lblScaleNo = new System.Windows.Forms.Label();
            this.lbl1 = new System.Windows.Forms.Label();
            this.cbAddQuantityOrderMixture = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.lblRegulationOfIntakeQuantity = new System.Windows.Forms.Label();
            this.lbl16 = new System.Windows.Forms.Label();
            this.cbSplitFeedingPrPipe = new System.Windows.Forms.CheckBox();
            this.lblSplitFeedingPrPipe = new System.Windows.Forms.Label();
            this.lbl17 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblD
            // 
            this.lblD.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblD.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblD.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblD.Location = new System.Drawing.Point(0, 0);
            this.lblD.Name = "lblD";
            this.lblD.Size = new System.Drawing.Size(376, 24);
            this.lblD.TabIndex = 1000;
            this.lblD.Text = "Order mixture";
            this.lblD.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblIsResidueFree
            // 
            this.lblIsResidueFree.AutoSize = true;
            this.lblIsResidueFree.Location = new System.Drawing.Point(32, 392);
            this.lblIsResidueFree.Name = "lblIsResidueFree";
            this.lblIsResidueFree.Size = new System.Drawing.Size(77, 16);
            this.lblIsResidueFree.TabIndex = 246;
            this.lblIsResidueFree.Text = "Is residueFree";
            // 
            // chbIsResidueFreeOrderMixture
            // 
            this.chbIsResidueFreeOrderMixture.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chbIsResidueFreeOrderMixture.Location = new System.Drawing.Point(344, 389);
            this.chbIsResidueFreeOrderMixture.Name = "chbIsResidueFreeOrderMixture";
            this.chbIsResidueFreeOrderMixture.Size = new System.Drawing.Size(16, 24);
            this.chbIsResidueFreeOrderMixture.TabIndex = 15;
            this.chbIsResidueFreeOrderMixture.Tag = "lblIsResidueFree";
            this.chbIsResidueFreeOrderMixture.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chblblCalculateWithRestQuantityOrderMixture_MouseUp);
            this.chbIsResidueFreeOrderMixture.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chblblCalculateWithRestQuantityOrderMixture_KeyUp);
            // 
            // cbIntakeMixOrderMixture
            // 
            this.cbIntakeMixOrderMixture.BackColor = System.Drawing.SystemColors.Window;
            this.cbIntakeMixOrderMixture.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            this.cbIntakeMixOrderMixture.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            cbIntakeMixOrderMixture_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage /><Font>Microsoft Sans Serif, 8.25pt</Font><AllowEdit>False</AllowEdit><ColumnHeaders>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></GridEXLayoutData>";
            this.cbIntakeMixOrderMixture.DesignTimeLayout = cbIntakeMixOrderMixture_DesignTimeLayout;
            this.cbIntakeMixOrderMixture.DisplayMember = "";
            this.cbIntakeMixOrderMixture.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cbIntakeMixOrderMixture.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Center;
            this.cbIntakeMixOrderMixture.Location = new System.Drawing.Point(240, 32);
            this.cbIntakeMixOrderMixture.Name = "cbIntakeMixOrderMixture";
            this.cbIntakeMixOrderMixture.Size = new System.Drawing.Size(120, 20);
            this.cbIntakeMixOrderMixture.TabIndex = 0;
            this.cbIntakeMixOrderMixture.Tag = "lblIntakeMix";
            this.cbIntakeMixOrderMixture.ValueMember = "";
            this.cbIntakeMixOrderMixture.TextChanged += new System.EventHandler(this.cbIntakeMixOrderMixture_TextChanged);
            // 
            // lblIntakeMix
            // 
            this.lblIntakeMix.AutoSize = true;
            this.lblIntakeMix.Location = new System.Drawing.Point(32, 32);
            this.lblIntakeMix.Name = "lblIntakeMix";
            this.lblIntakeMix.Size = new System.Drawing.Size(56, 16);
            this.lblIntakeMix.TabIndex = 244;
            this.lblIntakeMix.Text = "Intake mix";
            // 
            // cbMixOrderMixture
            // 
            this.cbMixOrderMixture.BackColor = System.Drawing.SystemColors.Window;
            this.cbMixOrderMixture.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            this.cbMixOrderMixture.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            cbMixOrderMixture_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage /><Font>Microsoft Sans Serif, 8.25pt</Font><AllowEdit>False</AllowEdit><ColumnHeaders>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></GridEXLayoutData>";
            this.cbMixOrderMixture.DesignTimeLayout = cbMixOrderMixture_DesignTimeLayout;
            this.cbMixOrderMixture.DisplayMember = "";
            this.cbMixOrderMixture.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cbMixOrderMixture.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Center;
            this.cbMixOrderMixture.Location = new System.Drawing.Point(240, 200);
            this.cbMixOrderMixture.Name = "cbMixOrderMixture";
            this.cbMixOrderMixture.Size = new System.Drawing.Size(120, 20);
            this.cbMixOrderMixture.TabIndex = 7;
            this.cbMixOrderMixture.Tag = "lblMixture";
            this.cbMixOrderMixture.ValueMember = "";
            this.cbMixOrderMixture.TextChanged += new System.EventHandler(this.cbMixMixIntake_TextChanged);
            // 
            // txtRegulationQuantityOrderMixture
            // 
            this.txtRegulationQuantityOrderMixture.Location = new System.Drawing.Point(240, 248);
            this.txtRegulationQuantityOrderMixture.MaxLength = 8;
            this.txtRegulationQuantityOrderMixture.Name = "txtRegulationQuantityOrderMixture";
            this.txtRegulationQuantityOrderMixture.Size = new System.Drawing.Size(120, 20);
            this.txtRegulationQuantityOrderMixture.TabIndex = 9;
            this.txtRegulationQuantityOrderMixture.Tag = "lblRegulationQuantity";
            this.txtRegulationQuantityOrderMixture.Text = "";
            this.txtRegulationQuantityOrderMixture.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtRegulationQuantityOrderMixture.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
            this.txtRegulationQuantityOrderMixture.Validating += new System.ComponentModel.CancelEventHandler(this.txtValidating);
            this.txtRegulationQuantityOrderMixture.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtKeyUp);
            this.txtRegulationQuantityOrderMixture.TextChanged += new System.EventHandler(this.txtIntakeInPercentOfDailyQuantityOrderMixture_TextChanged);
            // 
            // txtMaxIntakeAtPenOrderMixture
            // 
            this.txtMaxIntakeAtPenOrderMixture.Location = new System.Drawing.Point(240, 128);
            this.txtMaxIntakeAtPenOrderMixture.MaxLength = 3;
            this.txtMaxIntakeAtPenOrderMixture.Name = "txtMaxIntakeAtPenOrderMixture";
            this.txtMaxIntakeAtPenOrderMixture.Size = new System.Drawing.Size(120, 20);
            this.txtMaxIntakeAtPenOrderMixture.TabIndex = 4;
            this.txtMaxIntakeAtPenOrderMixture.Tag = "lblMaxIntakeAtPen";
            this.txtMaxIntakeAtPenOrderMixture.Text = "";
            this.txtMaxIntakeAtPenOrderMixture.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMaxIntakeAtPenOrderMixture.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
            this.txtMaxIntakeAtPenOrderMixture.Validating += new System.ComponentModel.CancelEventHandler(this.txtValidating);
            this.txtMaxIntakeAtPenOrderMixture.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtKeyUp);
            this.txtMaxIntakeAtPenOrderMixture.TextChanged += new System.EventHandler(this.txtIntakeInPercentOfDailyQuantityOrderMixture_TextChanged);
            // 
            // txtIntakeNumberOrderMixture
            // 
            this.txtIntakeNumberOrderMixture.Location = new System.Drawing.Point(240, 104);
            this.txtIntakeNumberOrderMixture.MaxLength = 1;
            this.txtIntakeNumberOrderMixture.Name = "txtIntakeNumberOrderMixture";
            this.txtIntakeNumberOrderMixture.Size = new System.Drawing.Size(120, 20);
            this.txtIntakeNumberOrderMixture.TabIndex = 3;
            this.txtIntakeNumberOrderMixture.Tag = "lblIntakeNumber";
            this.txtIntakeNumberOrderMixture.Text = "";
            this.txtIntakeNumberOrderMixture.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtIntakeNumberOrderMixture.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
            this.txtIntakeNumberOrderMixture.Validating += new System.ComponentModel.CancelEventHandler(this.txtValidating);
            this.txtIntakeNumberOrderMixture.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtKeyUp);
            this.txtIntakeNumberOrderMixture.TextChanged += new System.EventHandler(this.txtIntakeInPercentOfDailyQuantityOrderMixture_TextChanged);
            // 
            // lbl15
            // 
            this.lbl15.AutoSize = true;
            this.lbl15.Location = new System.Drawing.Point(8, 368);
            this.lbl15.Name = "lbl15";
            this.lbl15.Size = new System.Drawing.Size(17, 16);
            this.lbl15.TabIndex = 243;
            this.lbl15.Text = "15";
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
            this.cbScaleNo.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Center;
            this.cbScaleNo.Location = new System.Drawing.Point(240, 56);
            this.cbScaleNo.Name = "cbScaleNo";
            this.cbScaleNo.Size = new System.Drawing.Size(120, 20);
            this.cbScaleNo.TabIndex = 1;
            this.cbScaleNo.Tag = "lblScaleNo";
            this.cbScaleNo.ValueMember = "";
            this.cbScaleNo.TextChanged += new System.EventHandler(this.cbScaleNo_TextChanged);
            // 
            // lblDecompositionOfRestQuantityPipes
            // 
            this.lblDecompositionOfRestQuantityPipes.AutoSize = true;
            this.lblDecompositionOfRestQuantityPipes.Location = new System.Drawing.Point(32, 368);
            this.lblDecompositionOfRestQuantityPipes.Name = "lblDecompositionOfRestQuantityPipes";
            this.lblDecompositionOfRestQuantityPipes.Size = new System.Drawing.Size(186, 16);
            this.lblDecompositionOfRestQuantityPipes.TabIndex = 242;
            this.lblDecompositionOfRestQuantityPipes.Text = "Decomposition of rest quantity pipes";
            // 
            // lblDecompositionOfRestQuantityTank
            // 
            this.lblDecompositionOfRestQuantityTank.AutoSize = true;
            this.lblDecompositionOfRestQuantityTank.Location = new System.Drawing.Point(32, 344);
            this.lblDecompositionOfRestQuantityTank.Name = "lblDecompositionOfRestQuantityTank";
            this.lblDecompositionOfRestQuantityTank.Size = new System.Drawing.Size(181, 16);
            this.lblDecompositionOfRestQuantityTank.TabIndex = 241;
            this.lblDecompositionOfRestQuantityTank.Text = "Decomposition of rest quantity tank";
            // 
            // lblCalculateWithRestQuantity
            // 
            this.lblCalculateWithRestQuantity.AutoSize = true;
            this.lblCalculateWithRestQuantity.Location = new System.Drawing.Point(32, 320);
            this.lblCalculateWithRestQuantity.Name = "lblCalculateWithRestQuantity";
            this.lblCalculateWithRestQuantity.Size = new System.Drawing.Size(139, 16);
            this.lblCalculateWithRestQuantity.TabIndex = 240;
            this.lblCalculateWithRestQuantity.Text = "Calculate with rest quantity";
            // 
            // chbDecompositionOfRestQuantityPipesOrderMixture
            // 
            this.chbDecompositionOfRestQuantityPipesOrderMixture.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chbDecompositionOfRestQuantityPipesOrderMixture.Location = new System.Drawing.Point(344, 365);
            this.chbDecompositionOfRestQuantityPipesOrderMixture.Name = "chbDecompositionOfRestQuantityPipesOrderMixture";
            this.chbDecompositionOfRestQuantityPipesOrderMixture.Size = new System.Drawing.Size(16, 24);
            this.chbDecompositionOfRestQuantityPipesOrderMixture.TabIndex = 14;
            this.chbDecompositionOfRestQuantityPipesOrderMixture.Tag = "lblDecompositionOfRestQuantityPipes";
            this.chbDecompositionOfRestQuantityPipesOrderMixture.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chblblCalculateWithRestQuantityOrderMixture_MouseUp);
            this.chbDecompositionOfRestQuantityPipesOrderMixture.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chblblCalculateWithRestQuantityOrderMixture_KeyUp);
            // 
            // chbDecompositionOfRestQuantityTankOrderMixture
            // 
            this.chbDecompositionOfRestQuantityTankOrderMixture.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chbDecompositionOfRestQuantityTankOrderMixture.Location = new System.Drawing.Point(344, 346);
            this.chbDecompositionOfRestQuantityTankOrderMixture.Name = "chbDecompositionOfRestQuantityTankOrderMixture";
            this.chbDecompositionOfRestQuantityTankOrderMixture.Size = new System.Drawing.Size(16, 16);
            this.chbDecompositionOfRestQuantityTankOrderMixture.TabIndex = 13;
            this.chbDecompositionOfRestQuantityTankOrderMixture.Tag = "lblDecompositionOfRestQuantityTank";
            this.chbDecompositionOfRestQuantityTankOrderMixture.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chblblCalculateWithRestQuantityOrderMixture_MouseUp);
            this.chbDecompositionOfRestQuantityTankOrderMixture.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chblblCalculateWithRestQuantityOrderMixture_KeyUp);
            // 
            // chblblCalculateWithRestQuantityOrderMixture
            // 
            this.chblblCalculateWithRestQuantityOrderMixture.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chblblCalculateWithRestQuantityOrderMixture.Location = new System.Drawing.Point(344, 320);
            this.chblblCalculateWithRestQuantityOrderMixture.Name = "chblblCalculateWithRestQuantityOrderMixture";
            this.chblblCalculateWithRestQuantityOrderMixture.Size = new System.Drawing.Size(16, 24);
            this.chblblCalculateWithRestQuantityOrderMixture.TabIndex = 12;
            this.chblblCalculateWithRestQuantityOrderMixture.Tag = "lblCalculateWithRestQuantity";
            this.chblblCalculateWithRestQuantityOrderMixture.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chblblCalculateWithRestQuantityOrderMixture_MouseUp);
            this.chblblCalculateWithRestQuantityOrderMixture.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chblblCalculateWithRestQuantityOrderMixture_KeyUp);
            // 
            // txtProcessControllerNoOrderMixture
            // 
            this.txtProcessControllerNoOrderMixture.Location = new System.Drawing.Point(240, 296);
            this.txtProcessControllerNoOrderMixture.MaxLength = 2;
            this.txtProcessControllerNoOrderMixture.Name = "txtProcessControllerNoOrderMixture";
            this.txtProcessControllerNoOrderMixture.Size = new System.Drawing.Size(120, 20);
            this.txtProcessControllerNoOrderMixture.TabIndex = 11;
            this.txtProcessControllerNoOrderMixture.Tag = "lblProcessControllerNo";
            this.txtProcessControllerNoOrderMixture.Text = "";
            this.txtProcessControllerNoOrderMixture.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtProcessControllerNoOrderMixture.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
            this.txtProcessControllerNoOrderMixture.Validating += new System.ComponentModel.CancelEventHandler(this.txtValidating);
            this.txtProcessControllerNoOrderMixture.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtKeyUp);
            this.txtProcessControllerNoOrderMixture.TextChanged += new System.EventHandler(this.txtIntakeInPercentOfDailyQuantityOrderMixture_TextChanged);
            // 
            // lblProcessControllerNo
            // 
            this.lblProcessControllerNo.AutoSize = true;
            this.lblProcessControllerNo.Location = new System.Drawing.Point(32, 296);
            this.lblProcessControllerNo.Name = "lblProcessControllerNo";
            this.lblProcessControllerNo.Size = new System.Drawing.Size(114, 16);
            this.lblProcessControllerNo.TabIndex = 239;
            this.lblProcessControllerNo.Text = "Process controller no.";
            // 
            // lbl14
            // 
            this.lbl14.AutoSize = true;
            this.lbl14.Location = new System.Drawing.Point(8, 344);
            this.lbl14.Name = "lbl14";
            this.lbl14.Size = new System.Drawing.Size(17, 16);
            this.lbl14.TabIndex = 238;
            this.lbl14.Text = "14";
            // 
            // txtOtherScaleOrderMixture
            // 
            this.txtOtherScaleOrderMixture.Location = new System.Drawing.Point(240, 272);
            this.txtOtherScaleOrderMixture.MaxLength = 1;
            this.txtOtherScaleOrderMixture.Name = "txtOtherScaleOrderMixture";
            this.txtOtherScaleOrderMixture.Size = new System.Drawing.Size(120, 20);
            this.txtOtherScaleOrderMixture.TabIndex = 10;
            this.txtOtherScaleOrderMixture.Tag = "lblOtherScale";
            this.txtOtherScaleOrderMixture.Text = "";
            this.txtOtherScaleOrderMixture.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtOtherScaleOrderMixture.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
            this.txtOtherScaleOrderMixture.Validating += new System.ComponentModel.CancelEventHandler(this.txtValidating);
            this.txtOtherScaleOrderMixture.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtKeyUp);
            this.txtOtherScaleOrderMixture.TextChanged += new System.EventHandler(this.txtIntakeInPercentOfDailyQuantityOrderMixture_TextChanged);
            // 
            // lblOtherScaleOrderMix
            // 
            this.lblOtherScaleOrderMix.AutoSize = true;
            this.lblOtherScaleOrderMix.Location = new System.Drawing.Point(32, 272);
            this.lblOtherScaleOrderMix.Name = "lblOtherScaleOrderMix";
            this.lblOtherScaleOrderMix.Size = new System.Drawing.Size(62, 16);
            this.lblOtherScaleOrderMix.TabIndex = 237;
            this.lblOtherScaleOrderMix.Text = "Other scale";
            // 
            // lbl13
            // 
            this.lbl13.AutoSize = true;
            this.lbl13.Location = new System.Drawing.Point(8, 320);
            this.lbl13.Name = "lbl13";
            this.lbl13.Size = new System.Drawing.Size(17, 16);
            this.lbl13.TabIndex = 236;
            this.lbl13.Text = "13";
            // 
            // lbl112
            // 
            this.lbl112.AutoSize = true;
            this.lbl112.Location = new System.Drawing.Point(8, 296);
            this.lbl112.Name = "lbl112";
            this.lbl112.Size = new System.Drawing.Size(17, 16);
            this.lbl112.TabIndex = 234;
            this.lbl112.Text = "12";
            // 
            // lblRegulationQuantity
            // 
            this.lblRegulationQuantity.AutoSize = true;
            this.lblRegulationQuantity.Location = new System.Drawing.Point(32, 248);
            this.lblRegulationQuantity.Name = "lblRegulationQuantity";
            this.lblRegulationQuantity.Size = new System.Drawing.Size(101, 16);
            this.lblRegulationQuantity.TabIndex = 233;
            this.lblRegulationQuantity.Text = "Regulation quantity";
            // 
            // lbl11
            // 
            this.lbl11.AutoSize = true;
            this.lbl11.Location = new System.Drawing.Point(8, 272);
            this.lbl11.Name = "lbl11";
            this.lbl11.Size = new System.Drawing.Size(17, 16);
            this.lbl11.TabIndex = 230;
            this.lbl11.Text = "11";
            // 
            // lbl10
            // 
            this.lbl10.AutoSize = true;
            this.lbl10.Location = new System.Drawing.Point(8, 248);
            this.lbl10.Name = "lbl10";
            this.lbl10.Size = new System.Drawing.Size(17, 16);
            this.lbl10.TabIndex = 228;
            this.lbl10.Text = "10";
            // 
            // lblMixture
            // 
            this.lblMixture.AutoSize = true;
            this.lblMixture.Location = new System.Drawing.Point(32, 200);
            this.lblMixture.Name = "lblMixture";
            this.lblMixture.Size = new System.Drawing.Size(41, 16);
            this.lblMixture.TabIndex = 227;
            this.lblMixture.Text = "Mixture";
            // 
            // lbl9
            // 
            this.lbl9.AutoSize = true;
            this.lbl9.Location = new System.Drawing.Point(8, 224);
            this.lbl9.Name = "lbl9";
            this.lbl9.Size = new System.Drawing.Size(10, 16);
            this.lbl9.TabIndex = 226;
            this.lbl9.Text = "9";
            // 
            // txtLirstPenInIntakeCalculationOrderMixture
            // 
            this.txtLirstPenInIntakeCalculationOrderMixture.Location = new System.Drawing.Point(240, 176);
            this.txtLirstPenInIntakeCalculationOrderMixture.MaxLength = 3;
            this.txtLirstPenInIntakeCalculationOrderMixture.Name = "txtLirstPenInIntakeCalculationOrderMixture";
            this.txtLirstPenInIntakeCalculationOrderMixture.Size = new System.Drawing.Size(120, 20);
            this.txtLirstPenInIntakeCalculationOrderMixture.TabIndex = 6;
            this.txtLirstPenInIntakeCalculationOrderMixture.Tag = "lblLirstPenInIntakeCalculation";
            this.txtLirstPenInIntakeCalculationOrderMixture.Text = "";
            this.txtLirstPenInIntakeCalculationOrderMixture.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtLirstPenInIntakeCalculationOrderMixture.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
            this.txtLirstPenInIntakeCalculationOrderMixture.Validating += new System.ComponentModel.CancelEventHandler(this.txtValidating);
            this.txtLirstPenInIntakeCalculationOrderMixture.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtKeyUp);
            this.txtLirstPenInIntakeCalculationOrderMixture.TextChanged += new System.EventHandler(this.txtIntakeInPercentOfDailyQuantityOrderMixture_TextChanged);
            // 
            // lblLirstPenInIntakeCalculation
            // 
            this.lblLirstPenInIntakeCalculation.AutoSize = true;
            this.lblLirstPenInIntakeCalculation.Location = new System.Drawing.Point(32, 176);
            this.lblLirstPenInIntakeCalculation.Name = "lblLirstPenInIntakeCalculation";
            this.lblLirstPenInIntakeCalculation.Size = new System.Drawing.Size(149, 16);
            this.lblLirstPenInIntakeCalculation.TabIndex = 225;
            this.lblLirstPenInIntakeCalculation.Text = "Last pen in intake calculation";
            // 
            // lbl8
            // 
            this.lbl8.AutoSize = true;
            this.lbl8.Location = new System.Drawing.Point(8, 200);
            this.lbl8.Name = "lbl8";
            this.lbl8.Size = new System.Drawing.Size(10, 16);
            this.lbl8.TabIndex = 224;
            this.lbl8.Text = "8";
            // 
            // txtFirstPenInIntakeCalculationOrderMixture
            // 
            this.txtFirstPenInIntakeCalculationOrderMixture.Location = new System.Drawing.Point(240, 152);
            this.txtFirstPenInIntakeCalculationOrderMixture.MaxLength = 3;
            this.txtFirstPenInIntakeCalculationOrderMixture.Name = "txtFirstPenInIntakeCalculationOrderMixture";
            this.txtFirstPenInIntakeCalculationOrderMixture.Size = new System.Drawing.Size(120, 20);
            this.txtFirstPenInIntakeCalculationOrderMixture.TabIndex = 5;
            this.txtFirstPenInIntakeCalculationOrderMixture.Tag = "lblFirstPenInIntakeCalculation";
            this.txtFirstPenInIntakeCalculationOrderMixture.Text = "";
            this.txtFirstPenInIntakeCalculationOrderMixture.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtFirstPenInIntakeCalculationOrderMixture.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
            this.txtFirstPenInIntakeCalculationOrderMixture.Validating += new System.ComponentModel.CancelEventHandler(this.txtValidating);
            this.txtFirstPenInIntakeCalculationOrderMixture.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtKeyUp);
            this.txtFirstPenInIntakeCalculationOrderMixture.TextChanged += new System.EventHandler(this.txtIntakeInPercentOfDailyQuantityOrderMixture_TextChanged);
            // 
            // lblFirstPenInIntakeCalculation
            // 
            this.lblFirstPenInIntakeCalculation.AutoSize = true;
            this.lblFirstPenInIntakeCalculation.Location = new System.Drawing.Point(32, 152);
            this.lblFirstPenInIntakeCalculation.Name = "lblFirstPenInIntakeCalculation";
            this.lblFirstPenInIntakeCalculation.Size = new System.Drawing.Size(150, 16);
            this.lblFirstPenInIntakeCalculation.TabIndex = 223;
            this.lblFirstPenInIntakeCalculation.Text = "First pen in intake calculation";
            // 
            // lbl7
            // 
            this.lbl7.AutoSize = true;
            this.lbl7.Location = new System.Drawing.Point(8, 176);
            this.lbl7.Name = "lbl7";
            this.lbl7.Size = new System.Drawing.Size(10, 16);
            this.lbl7.TabIndex = 222;
            this.lbl7.Text = "7";
            // 
            // lblMaxIntakeAtPen
            // 
            this.lblMaxIntakeAtPen.AutoSize = true;
            this.lblMaxIntakeAtPen.Location = new System.Drawing.Point(32, 128);
            this.lblMaxIntakeAtPen.Name = "lblMaxIntakeAtPen";
            this.lblMaxIntakeAtPen.Size = new System.Drawing.Size(93, 16);
            this.lblMaxIntakeAtPen.TabIndex = 221;
            this.lblMaxIntakeAtPen.Text = "Max intake at pen";
            // 
            // lbl6
            // 
            this.lbl6.AutoSize = true;
            this.lbl6.Location = new System.Drawing.Point(8, 152);
            this.lbl6.Name = "lbl6";
            this.lbl6.Size = new System.Drawing.Size(10, 16);
            this.lbl6.TabIndex = 220;
            this.lbl6.Text = "6";
            // 
            // lblIntakeNumber
            // 
            this.lblIntakeNumber.AutoSize = true;
            this.lblIntakeNumber.Location = new System.Drawing.Point(32, 104);
            this.lblIntakeNumber.Name = "lblIntakeNumber";
            this.lblIntakeNumber.Size = new System.Drawing.Size(76, 16);
            this.lblIntakeNumber.TabIndex = 219;
            this.lblIntakeNumber.Text = "Intake number";
            // 
            // lbl5
            // 
            this.lbl5.AutoSize = true;
            this.lbl5.Location = new System.Drawing.Point(8, 128);
            this.lbl5.Name = "lbl5";
            this.lbl5.Size = new System.Drawing.Size(10, 16);
            this.lbl5.TabIndex = 218;
            this.lbl5.Text = "5";
            // 
            // txtIntakeInPercentOfDailyQuantityOrderMixture
            // 
            this.txtIntakeInPercentOfDailyQuantityOrderMixture.Location = new System.Drawing.Point(240, 80);
            this.txtIntakeInPercentOfDailyQuantityOrderMixture.MaxLength = 3;
            this.txtIntakeInPercentOfDailyQuantityOrderMixture.Name = "txtIntakeInPercentOfDailyQuantityOrderMixture";
            this.txtIntakeInPercentOfDailyQuantityOrderMixture.Size = new System.Drawing.Size(120, 20);
            this.txtIntakeInPercentOfDailyQuantityOrderMixture.TabIndex = 2;
            this.txtIntakeInPercentOfDailyQuantityOrderMixture.Tag = "lblIntakeInPercentOfDailyQuantity";
            this.txtIntakeInPercentOfDailyQuantityOrderMixture.Text = "";
            this.txtIntakeInPercentOfDailyQuantityOrderMixture.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtIntakeInPercentOfDailyQuantityOrderMixture.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
            this.txtIntakeInPercentOfDailyQuantityOrderMixture.Validating += new System.ComponentModel.CancelEventHandler(this.txtValidating);
            this.txtIntakeInPercentOfDailyQuantityOrderMixture.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtKeyUp);
            this.txtIntakeInPercentOfDailyQuantityOrderMixture.TextChanged += new System.EventHandler(this.txtIntakeInPercentOfDailyQuantityOrderMixture_TextChanged);
            // 
            // lblIntakeInPercentOfDailyQuantity
            // 
            this.lblIntakeInPercentOfDailyQuantity.AutoSize = true;
            this.lblIntakeInPercentOfDailyQuantity.Location = new System.Drawing.Point(32, 80);
            this.lblIntakeInPercentOfDailyQuantity.Name = "lblIntakeInPercentOfDailyQuantity";
            this.lblIntakeInPercentOfDailyQuantity.Size = new System.Drawing.Size(169, 16);
            this.lblIntakeInPercentOfDailyQuantity.TabIndex = 217;
            this.lblIntakeInPercentOfDailyQuantity.Text = "Intake in percent of daily quantity";
            // 
            // lbl4
            // 
            this.lbl4.AutoSize = true;
            this.lbl4.Location = new System.Drawing.Point(8, 104);
            this.lbl4.Name = "lbl4";
            this.lbl4.Size = new System.Drawing.Size(10, 16);
            this.lbl4.TabIndex = 1000;
            this.lbl4.Text = "4";
            // 
            // lbl3
            // 
            this.lbl3.AutoSize = true;
            this.lbl3.Location = new System.Drawing.Point(8, 80);
            this.lbl3.Name = "lbl3";
            this.lbl3.Size = new System.Drawing.Size(10, 16);
            this.lbl3.TabIndex = 215;
            this.lbl3.Text = "3";
            // 
            // lbl2
            // 
            this.lbl2.AutoSize = true;
            this.lbl2.Location = new System.Drawing.Point(8, 56);
            this.lbl2.Name = "lbl2";
            this.lbl2.Size = new System.Drawing.Size(10, 16);
            this.lbl2.TabIndex = 1000;
            this.lbl2.Text = "2";
            // 
            // lblScaleNo
            // 
            this.lblScaleNo.AutoSize = true;
            this.lblScaleNo.Location = new System.Drawing.Point(32, 56);
            this.lblScaleNo.Name = "lblScaleNo";
            this.lblScaleNo.Size = new System.Drawing.Size(53, 16);
            this.lblScaleNo.TabIndex = 213;
            this.lblScaleNo.Text = "Scale No.";
            // 
            // lbl1
            // 
            this.lbl1.AutoSize = true;
            this.lbl1.Location = new System.Drawing.Point(8, 32);
            this.lbl1.Name = "lbl1";
            this.lbl1.Size = new System.Drawing.Size(10, 16);
            this.lbl1.TabIndex = 1000;
            this.lbl1.Text = "1";
            // 
            // cbAddQuantityOrderMixture
            // 
            this.cbAddQuantityOrderMixture.BackColor = System.Drawing.SystemColors.Window;
            this.cbAddQuantityOrderMixture.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            this.cbAddQuantityOrderMixture.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            cbAddQuantityOrderMixture_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage /><Font>Microsoft Sans Serif, 8.25pt</Font><AllowEdit>False</AllowEdit><ColumnHeaders>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></GridEXLayoutData>";
            this.cbAddQuantityOrderMixture.DesignTimeLayout = cbAddQuantityOrderMixture_DesignTimeLayout;
            this.cbAddQuantityOrderMixture.DisplayMember = "";
            this.cbAddQuantityOrderMixture.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cbAddQuantityOrderMixture.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Center;
            this.cbAddQuantityOrderMixture.Location = new System.Drawing.Point(240, 224);
            this.cbAddQuantityOrderMixture.Name = "cbAddQuantityOrderMixture";
            this.cbAddQuantityOrderMixture.Size = new System.Drawing.Size(120, 20);
            this.cbAddQuantityOrderMixture.TabIndex = 8;
            this.cbAddQuantityOrderMixture.Tag = "lblRegulationOfIntakeQuantity";
            this.cbAddQuantityOrderMixture.ValueMember = "";
            this.cbAddQuantityOrderMixture.TextChanged += new System.EventHandler(this.cbAddQuantity_TextChanged);
            // 
            // lblRegulationOfIntakeQuantity
            // 
            this.lblRegulationOfIntakeQuantity.AutoSize = true;
            this.lblRegulationOfIntakeQuantity.Location = new System.Drawing.Point(32, 224);
            this.lblRegulationOfIntakeQuantity.Name = "lblRegulationOfIntakeQuantity";
            this.lblRegulationOfIntakeQuantity.Size = new System.Drawing.Size(67, 16);
            this.lblRegulationOfIntakeQuantity.TabIndex = 248;
            this.lblRegulationOfIntakeQuantity.Text = "Add quantity";
            // 
            // lbl16
            // 
            this.lbl16.AutoSize = true;
            this.lbl16.Location = new System.Drawing.Point(8, 392);
            this.lbl16.Name = "lbl16";
            this.lbl16.Size = new System.Drawing.Size(17, 16);
            this.lbl16.TabIndex = 249;
            this.lbl16.Text = "16";
            // 
            // cbSplitFeedingPrPipe
            // 
            this.cbSplitFeedingPrPipe.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbSplitFeedingPrPipe.Location = new System.Drawing.Point(344, 413);
            this.cbSplitFeedingPrPipe.Name = "cbSplitFeedingPrPipe";
            this.cbSplitFeedingPrPipe.Size = new System.Drawing.Size(16, 24);
            this.cbSplitFeedingPrPipe.TabIndex = 1003;
            this.cbSplitFeedingPrPipe.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chblblCalculateWithRestQuantityOrderMixture_MouseUp);
            this.cbSplitFeedingPrPipe.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chblblCalculateWithRestQuantityOrderMixture_KeyUp);
            // 
            // lblSplitFeedingPrPipe
            // 
            this.lblSplitFeedingPrPipe.AutoSize = true;
            this.lblSplitFeedingPrPipe.Location = new System.Drawing.Point(32, 416);
            this.lblSplitFeedingPrPipe.Name = "lblSplitFeedingPrPipe";
            this.lblSplitFeedingPrPipe.Size = new System.Drawing.Size(107, 16);
            this.lblSplitFeedingPrPipe.TabIndex = 1002;
            this.lblSplitFeedingPrPipe.Text = "Split feeding pr. pipe";
            // 
            // lbl17
            // 
            this.lbl17.AutoSize = true;
            this.lbl17.Location = new System.Drawing.Point(8, 416);
            this.lbl17.Name = "lbl17";
            this.lbl17.Size = new System.Drawing.Size(17, 16);
            this.lbl17.TabIndex = 1001;
            this.lbl17.Text = "17";
            // 
            // OrderMixture
            // 
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.cbSplitFeedingPrPipe);
            this.Controls.Add(this.lblSplitFeedingPrPipe);
            this.Controls.Add(this.lbl17);
            this.Controls.Add(this.lbl16);
            this.Controls.Add(this.cbAddQuantityOrderMixture);
            this.Controls.Add(this.lblRegulationOfIntakeQuantity);
            this.Controls.Add(this.lblIsResidueFree);
            this.Controls.Add(this.chbIsResidueFreeOrderMixture);
            this.Controls.Add(this.cbIntakeMixOrderMixture);
            this.Controls.Add(this.lblIntakeMix);
            this.Controls.Add(this.cbMixOrderMixture);
            this.Controls.Add(this.txtRegulationQuantityOrderMixture);
            this.Controls.Add(this.txtMaxIntakeAtPenOrderMixture);
            this.Controls.Add(this.txtIntakeNumberOrderMixture);
            this.Controls.Add(this.lbl15);
            this.Controls.Add(this.cbScaleNo);
            this.Controls.Add(this.lblDecompositionOfRestQuantityPipes);
            this.Controls.Add(this.lblDecompositionOfRestQuantityTank);
            this.Controls.Add(this.lblCalculateWithRestQuantity);
            this.Controls.Add(this.chbDecompositionOfRestQuantityPipesOrderMixture);
            this.Controls.Add(this.chbDecompositionOfRestQuantityTankOrderMixture);
            this.Controls.Add(this.chblblCalculateWithRestQuantityOrderMixture);
            this.Controls.Add(this.txtProcessControllerNoOrderMixture);
            this.Controls.Add(this.lblProcessControllerNo);
            this.Controls.Add(this.lbl14);
            this.Controls.Add(this.txtOtherScaleOrderMixture);
            this.Controls.Add(this.lblOtherScaleOrderMix);
            this.Controls.Add(this.lbl13);
            this.Controls.Add(this.lbl112);
            this.Controls.Add(this.lblRegulationQuantity);
            this.Controls.Add(this.lbl11);
            this.Controls.Add(this.lbl10);
            this.Controls.Add(this.lblMixture);
            this.Controls.Add(this.lbl9);
            this.Controls.Add(this.txtLirstPenInIntakeCalculationOrderMixture);
            this.Controls.Add(this.lblLirstPenInIntakeCalculation);
            this.Controls.Add(this.lbl8);
            this.Controls.Add(this.txtFirstPenInIntakeCalculationOrderMixture);
            this.Controls.Add(this.lblFirstPenInIntakeCalculation);
            this.Controls.Add(this.lbl7);
            this.Controls.Add(this.lblMaxIntakeAtPen);
            this.Controls.Add(this.lbl6);
            this.Controls.Add(this.lblIntakeNumber);
            this.Controls.Add(this.lbl5);
            this.Controls.Add(this.txtIntakeInPercentOfDailyQuantityOrderMixture);
            this.Controls.Add(this.lblIntakeInPercentOfDailyQuantity);
            this.Controls.Add(this.lbl4);
            this.Controls.Add(this.lbl3);
            this.Controls.Add(this.lbl2);
            this.Controls.Add(this.lblScaleNo);
            this.Controls.Add(this.lbl1);
            this.Controls.Add(this.lblD);
            this.Name = "OrderMixture";
            this.Size = new System.Drawing.Size(376, 712);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
            this.Validating += new System.ComponentModel.CancelEventHandler(this.txtValidating);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.OrderMixture_Paint);
            this.ResumeLayout(false);

		}
		#endregion
        /// <summary>
        /// Enables or disables the mixture combo and the intake-number box according to the chosen
        /// intake type. Besides running on Paint, it is called directly with null arguments when
        /// the intake type changes, so it must not touch its sender or event arguments.
        /// </summary>
        private void OrderMixture_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            
            // Returns without doing anything until buildMixIntakeType has bound the list, for
            // example on a paint before setData has run.
            ArrayList indexes = (ArrayList)this.cbIntakeMixOrderMixture.DataSource;
            // Paint also fires before setData, when the combo has no DataSource yet. Without this
            // check the foreach would throw on every early repaint.
            if (indexes != null)
            {
                // Locks the list's SyncRoot while it is enumerated. The same list is rebuilt by
                // buildMixIntakeType, which clears and refills it, so enumerating it during a
                // rebuild would fail.
                lock (indexes.SyncRoot)
                {
					// No break is used, so every entry is checked. If no caption equals the
					// combo's text, for example while nothing is selected, the Enabled states are
					// left as they were.
					foreach (DictionaryEntry data in indexes)
					{
						// The combo's value and text are the translated caption, not the
						// INTAKE_MIX key. The loop therefore finds the entry by its caption and
						// then reads the key from that entry.
						if (data.Value.ToString() == this.cbIntakeMixOrderMixture.Text.Trim())
						{
							// For DailyMixCutting the mixture and the intake number do not apply,
							// so both inputs are disabled.
							if (data.Key.ToString() == INTAKE_MIX.DailyMixCutting.ToString())
							{
								// Disabling the combo only stops user input. Its loaded value
								// stays in place.
								this.cbMixOrderMixture.Enabled = false;
								// The stored intake number is still shown, greyed out.
								this.txtIntakeNumberOrderMixture.Enabled = false;
							}
							else if (data.Key.ToString() == INTAKE_MIX.MixIntake.ToString())
							{
								// For MixIntake only the intake number is disabled. The mixture
								// combo is enabled, since a mixture must be chosen.
								this.cbMixOrderMixture.Enabled = true;
								// For example, choosing the MixIntake caption leaves the mixture
								// combo usable and greys out the intake number.
								this.txtIntakeNumberOrderMixture.Enabled = false;
							}
							else
							{
								// Any other intake type, such as DailyMix, enables both inputs
								// again.
								this.cbMixOrderMixture.Enabled = true;
								// This branch also re-enables inputs that an earlier
								// DailyMixCutting or MixIntake choice had disabled.
								this.txtIntakeNumberOrderMixture.Enabled = true;
							}
						}
					}
                }

            }
        }
    }
}
