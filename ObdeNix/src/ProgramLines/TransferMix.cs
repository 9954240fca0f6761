/*
 * Edits one transfer-mix program line inside a WinForms user control. setData stores the business
 * entity, then fills five drop-down combos, either from base-class lists or from fixed key/text
 * pairs, and copies the entity's numeric values into text boxes as text. During loading, isEditing
 * and globalTextChanged keep the change handlers quiet. After loading, each combo change and each
 * committed text edit (focus leaving a box, or Return) is passed on for checking: most go to the
 * ProgramProcessesCC four parents up, while scale number, digital agitator speed and analog
 * agitator speed go to base-class setters. Repainting ties the two quantity boxes to the
 * what-to-transfer choice, and every entry point catches and reports its own exceptions in the
 * same way.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Windows.Forms;
using Lanrarex.Ixvario.UI.Data;
using Lanrarex.Ixvario.UI.ProgramLines;
using Lanrarex.Ixvario.UI.Util;

namespace Lanrarex.Ixvario.UI.ProgramLines
{
    /// <summary>
    /// isEditing, globalTextChanged, helpProvider1, coh, scaleNoList, agitatorSpeedList,
    /// allowedKeyPress and the set... helpers used below are not declared in this class, so they
    /// come from SuperProgramLine; their contents and side effects are defined there.
    /// </summary>
    public class TransferMix : Lanrarex.Ixvario.UI.ProgramLines.SuperProgramLine
	{
		/// <summary>
		/// Strip docked at the top that holds only the header label lblO, so the header stays above
		/// the rows when the control scrolls.
		/// </summary>
		private System.Windows.Forms.Panel pnlProgramLineCC;
		private System.Windows.Forms.Label lbl3;
		private System.Windows.Forms.Label lbl2;
		private System.Windows.Forms.Label lbl1;
        /// <summary>
        /// The entity being edited, assigned on each setData call. Every build method and setFields
        /// read it, so they must not run before setData has assigned it.
        /// </summary>
        private Lanrarex.Ixvario.PDBServer.BusinessEntities.TransferMix transferMix;

        private System.Collections.ArrayList mixAL = new ArrayList();
        /// <summary>
        /// These lists are fields rather than locals because each combo keeps the list as its
        /// DataSource. Each build method clears and refills the same instance instead of creating a
        /// new one.
        /// </summary>
        private System.Collections.ArrayList pumpDirectionAL = new ArrayList();
        private System.Collections.ArrayList whatToTransferAL = new ArrayList();
        private System.Collections.ArrayList digitalFeedPumpSpeedAL = new ArrayList();


        private System.Windows.Forms.Label lbl4;
        private System.Windows.Forms.Label lbl5;
        private System.Windows.Forms.Label lbl6;
        private System.Windows.Forms.Label lbl7;
        private System.Windows.Forms.Label lbl8;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// The designer text here is only a placeholder; setData replaces it with the header text
		/// for the user's language.
		/// </summary>
		private System.Windows.Forms.Label lblO;
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbDigitalAgitatorSpeed;
        /// <summary>
        /// This is the only combo whose ValueMember is "Key", so its Value is the stored scale id
        /// rather than display text.
        /// </summary>
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbScaleNo;
        /// <summary>
        /// This is the only text box wired to its own Validating and KeyUp handlers. Those handlers
        /// call base-class setters instead of the parent's validateTextbox.
        /// </summary>
        private Lanrarex.Ixvario.UI.Data.AdvTextBox txtAnalogAgitatorSpeed;
        private System.Windows.Forms.Label lblAnalogAgitatorSpeed;
        private System.Windows.Forms.Label lblDigitalAgitatorSpeed;
        private System.Windows.Forms.Label lblScaleNo;
        private System.Windows.Forms.Label lbl11;
        private System.Windows.Forms.Label lbl10;
        private System.Windows.Forms.Label lnl9;
        private System.Windows.Forms.Label lblPumpDirection;
        private System.Windows.Forms.Label lblProcessControllerNo;
        private System.Windows.Forms.Label lblWhatToTransfer;
        private System.Windows.Forms.Label lblWantedQuantityInKg;
        /// <summary>
        /// The remaining text boxes share txtValidating, txtKeyUp, the key filter and the one
        /// TextChanged handler that raises globalTextChanged.
        /// </summary>
        private Lanrarex.Ixvario.UI.Data.AdvTextBox txtOtherScaleTransferMix;
        private Lanrarex.Ixvario.UI.Data.AdvTextBox txtProcessControllerNoTransferMix;
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbPumpDirectionTransferMix;
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbWhatToTransferTransferMix;
        private Lanrarex.Ixvario.UI.Data.AdvTextBox txtWantedQuantityInKgTransferMix;
        private Lanrarex.Ixvario.UI.Data.AdvTextBox txtAcceptableQuantityInKgTransferMix;
        private System.Windows.Forms.Label lblAcceptableQuantityInKg;
        private Lanrarex.Ixvario.UI.Data.AdvTextBox txtAnalogFeedPumpSpeedTransferMix;
        private System.Windows.Forms.Label lblAnalogFeedPumpSpeed;
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbDigitalFeedPumpSpeedTransferMix;
        private System.Windows.Forms.Label lblDigitalFeedPumpSpeed;
        private System.Windows.Forms.Label lblOtherScaleTransferMix;
        private Lanrarex.Ixvario.UI.Data.AdvTextBox txtPipeIdTransferMix;
        private System.Windows.Forms.Label lblPipeId;
        private System.Windows.Forms.Label lbl12;

        /// <summary>
        /// Only creates the designer controls; the combos have no data source and transferMix stays
        /// null until setData runs.
        /// </summary>
        public TransferMix()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}
		/// <summary>
		/// Loads one entity into the control; it can be called again on the same instance, which is
		/// why the fixed lists are cleared before refilling. Exceptions never leave this method:
		/// each one is reported inside it.
		/// </summary>
		public void setData(Lanrarex.Ixvario.PDBServer.BusinessEntities.TransferMix programLine)
		{
			try
			{
				// The help keyword is registered first, before any step that can throw, so it is
				// attached even if the rest of loading fails.
				setupHelpProvider();

				// isEditing stays true while the combos and text boxes are filled, so the
				// TextChanged handlers that check it skip the parent validation calls for values
				// that are only being loaded. The finally resets it and also clears
				// globalTextChanged, which the text box loads have just set.
				isEditing = true;
				// A null programLine is stored as is. Each later build step that reads it then
				// throws inside its own try and reports separately, so one bad call can raise
				// several message boxes.
				transferMix = programLine;
				// Header text is looked up per call with the current user's language, so a reload
				// picks up a changed language.
				lblO.Text = coh.getConstText(Lanrarex.Ixvario.PDBServer.BusinessEntities.CLIENT_LANGUAGE.transfer_mix, coh.getUser().Language);
				// The base-class lists are set up before the combos are built, because
				// buildScaleCombo and buildAgitatorSpeedCombo bind to scaleNoList and
				// agitatorSpeedList.
				setSuperAgitatorSpeed();
				setSuperScaleNo();
				// The combos are built before setFields; the order among the combos only matters
				// in that each reads transferMix, which must already be assigned above.
				buildScaleCombo();
				buildAgitatorSpeedCombo();
				buildPumpDirectionCombo();
				buildDigitalFeedPumpSpeedCombo();
				buildWhatToTransferCombo();
				// setFields runs last, so all the TextChanged events it raises happen while
				// isEditing is still true and before the flag reset in finally.
				setFields();
			}
			catch (Exception error)
			{
                // A DataValidatingException, raised directly or wrapped as the inner exception, is
                // shown translated to the user; anything else is logged with its stack trace and
                // shown raw. Every handler in this control repeats this split.
                if (error is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
					GUI_Message.Instance.showDataValidatingExceptionTranslated(error);
				else if (error.InnerException != null && error.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
					GUI_Message.Instance.showDataValidatingExceptionTranslated(error);
				else
				{
					// Only errors other than validation errors reach the log; validation messages
					// go to the user only.
					GUI_Logger.Instance.logMessage("Message: " + error.Message + "\nStackTrace: " + error.StackTrace);
                    System.Windows.Forms.MessageBox.Show(error.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
				}
			}
			finally
			{
				isEditing = false;
				this.globalTextChanged = false;
			}
		}
        /// <summary>
        /// Attaches a fixed topic keyword to the whole control; every line of this type shares it.
        /// </summary>
        private void setupHelpProvider()
        {
            this.helpProvider1.SetHelpKeyword(this, "Stier.htm");
        }
        /// <summary>
        /// Binds the base-class scale list and selects the entry whose key matches
        /// transferMix.ScaleId as text. Example: ScaleId 2 matches a key of int 2 or string "2",
        /// since both give "2".
        /// </summary>
        private void buildScaleCombo()
        {
            try
            {
                // Scale entries are DictionaryEntry items: Key is the stored scale id, Value is
                // the display text. Column 0 holds the key and is hidden; column 1 holds the text.
                // Columns[1] exists only after RetrieveStructure has read the entries.
                cbScaleNo.DropDownList.DataSource = this.scaleNoList;
                cbScaleNo.DropDownList.DisplayMember = "Value";
                cbScaleNo.DropDownList.ValueMember = "Key";
                cbScaleNo.DropDownList.RetrieveStructure();
                // Uses a fixed width of 120, equal to the designed combo width; the other combos
                // take their own Width instead.
                cbScaleNo.DropDownList.Columns[1].Width = 120;
                cbScaleNo.DropDownList.Columns[0].Visible = false;

                // pda is read back from the drop-down, which was given scaleNoList a few
                // statements above.
                ArrayList pda = (ArrayList)cbScaleNo.DropDownList.DataSource;
                for (int i = 0; i < pda.Count; i++)
                {
                    DictionaryEntry de = (DictionaryEntry)pda[i];
                    // string.Concat turns a null key into an empty string instead of throwing, so
                    // a null entry simply never matches. If no key matches, the combo keeps
                    // whatever value it had.
                    if (transferMix.ScaleId.ToString() == string.Concat(de.Key))
                    {
                        // The selected value is read from cbScaleNo.DataSource by the index found
                        // in DropDownList.DataSource, so both lists must have the same order and
                        // length, or the cast or the index fails.
                        cbScaleNo.Value = ((DictionaryEntry)((ArrayList)cbScaleNo.DataSource)[i]).Key;
                        // The first matching entry wins; a later entry with the same key is never
                        // selected.
                        break;
                    }
                }
            }
            catch (Exception error)
            {
                if (error is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(error);
                else if (error.InnerException != null && error.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(error);
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + error.Message + "\nStackTrace: " + error.StackTrace);
                    System.Windows.Forms.MessageBox.Show(error.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
            }
        }
        
        /// <summary>
        /// Builds four fixed direction choices and selects the one whose key text equals the stored
        /// direction's text. Example: if PumpDirection holds PUMP_DIRECTION.reverse, both sides
        /// give "reverse", the third entry matches, and the combo shows its translated text.
        /// </summary>
        private void buildPumpDirectionCombo()
        {
            try
            {
                // The list is cleared first because setData can run again on the same control;
                // without the clear the entries would be added twice.
                pumpDirectionAL.Clear();
                // Each key is a PUMP_DIRECTION value and each value the text for the user's
                // language; the key column is hidden below, so only text is shown.
                pumpDirectionAL.Add(new DictionaryEntry(Lanrarex.Ixvario.PDBServer.BusinessEntities.PUMP_DIRECTION.all_off, coh.getConstText(Lanrarex.Ixvario.PDBServer.BusinessEntities.CLIENT_LANGUAGE.all_off, coh.getUser().Language)));
                pumpDirectionAL.Add(new DictionaryEntry(Lanrarex.Ixvario.PDBServer.BusinessEntities.PUMP_DIRECTION.forward, coh.getConstText(Lanrarex.Ixvario.PDBServer.BusinessEntities.CLIENT_LANGUAGE.forward, coh.getUser().Language)));
                pumpDirectionAL.Add(new DictionaryEntry(Lanrarex.Ixvario.PDBServer.BusinessEntities.PUMP_DIRECTION.reverse, coh.getConstText(Lanrarex.Ixvario.PDBServer.BusinessEntities.CLIENT_LANGUAGE.reverse, coh.getUser().Language)));
                pumpDirectionAL.Add(new DictionaryEntry(Lanrarex.Ixvario.PDBServer.BusinessEntities.PUMP_DIRECTION.use_program_header, coh.getConstText(Lanrarex.Ixvario.PDBServer.BusinessEntities.CLIENT_LANGUAGE.use_program_header, coh.getUser().Language)));

                cbPumpDirectionTransferMix.DropDownList.DataSource = pumpDirectionAL;
                cbPumpDirectionTransferMix.DropDownList.DisplayMember = "Value";
                // ValueMember is "Value", so the combo's Value is the translated text and not the
                // PUMP_DIRECTION key; the loop below finds the key by index to select the matching
                // text.
                cbPumpDirectionTransferMix.DropDownList.ValueMember = "Value";
                cbPumpDirectionTransferMix.DropDownList.RetrieveStructure();
                cbPumpDirectionTransferMix.DropDownList.Columns[1].Width = cbPumpDirectionTransferMix.Width;
                cbPumpDirectionTransferMix.DropDownList.Columns[0].Visible = false;

                ArrayList pda = (ArrayList)cbPumpDirectionTransferMix.DropDownList.DataSource;
                for (int i = 0; i < pda.Count; i++)
                {
                    DictionaryEntry de = (DictionaryEntry)pda[i];
                    // The stored direction is matched by its ToString() form against the enum
                    // keys. A value outside the four entries leaves nothing selected.
                    if (transferMix.PumpDirection.ToString() == de.Key.ToString())
                    {
                        // Unlike the scale combo, this assigns the entry's Value (the text),
                        // because ValueMember is "Value" here.
                        cbPumpDirectionTransferMix.Value = ((DictionaryEntry)((ArrayList)cbPumpDirectionTransferMix.DataSource)[i]).Value;
                        break;
                    }
                }        
            }
            catch (Exception error)
            {
                if (error is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(error);
                else if (error.InnerException != null && error.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(error);
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + error.Message + "\nStackTrace: " + error.StackTrace);
                    System.Windows.Forms.MessageBox.Show(error.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Binds the base-class agitatorSpeedList filled by setSuperAgitatorSpeed. That list is not
        /// cleared or rebuilt here, so its contents are whatever the base class left.
        /// </summary>
        private void buildAgitatorSpeedCombo()
        {
            try
            {
                cbDigitalAgitatorSpeed.DropDownList.DataSource = this.agitatorSpeedList;
                cbDigitalAgitatorSpeed.DropDownList.DisplayMember = "Value";
                // This combo also uses the display text as its value, so a change here reaches
                // setDigitalAgitatorSpeed as text and not as the key from agitatorSpeedList.
                cbDigitalAgitatorSpeed.DropDownList.ValueMember = "Value";
                cbDigitalAgitatorSpeed.DropDownList.RetrieveStructure();
                // Column width follows the combo's own width, 120 as designed, so the text column
                // fills the drop-down.
                cbDigitalAgitatorSpeed.DropDownList.Columns[1].Width = cbDigitalAgitatorSpeed.Width;
                cbDigitalAgitatorSpeed.DropDownList.Columns[0].Visible = false;

                ArrayList pda = (ArrayList)cbDigitalAgitatorSpeed.DropDownList.DataSource;
                for (int i = 0; i < pda.Count; i++)
                {
                    DictionaryEntry de = (DictionaryEntry)pda[i];
                    // Example: a DigitalAgitatorSpeed of 1 matches a key that prints as "1". No
                    // match leaves the previous selection in place.
                    if (transferMix.DigitalAgitatorSpeed.ToString() == string.Concat(de.Key))
                    {
                        cbDigitalAgitatorSpeed.Value = ((DictionaryEntry)((ArrayList)cbDigitalAgitatorSpeed.DataSource)[i]).Value;
                        break;
                    }
                }
            }
            catch (Exception error)
            {
                if (error is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(error);
                else if (error.InnerException != null && error.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(error);
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + error.Message + "\nStackTrace: " + error.StackTrace);
                    System.Windows.Forms.MessageBox.Show(error.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Builds the three fixed transfer choices, selects the stored one, and supplies the list
        /// that TransferMix_Paint inspects to enable or disable the quantity boxes.
        /// </summary>
        private void buildWhatToTransferCombo()
        {
            try
            {
                whatToTransferAL.Clear();
                // The entry order sets the drop-down order. TransferMix_Paint finds the abort
                // entry by comparing its key, so the order can change without affecting that
                // check.
                whatToTransferAL.Add(new DictionaryEntry(Lanrarex.Ixvario.PDBServer.BusinessEntities.TRANSFER.abort_transfer, coh.getConstText(Lanrarex.Ixvario.PDBServer.BusinessEntities.CLIENT_LANGUAGE.abort_transfer, coh.getUser().Language)));
                whatToTransferAL.Add(new DictionaryEntry(Lanrarex.Ixvario.PDBServer.BusinessEntities.TRANSFER.water_down, coh.getConstText(Lanrarex.Ixvario.PDBServer.BusinessEntities.CLIENT_LANGUAGE.water_down, coh.getUser().Language)));
                whatToTransferAL.Add(new DictionaryEntry(Lanrarex.Ixvario.PDBServer.BusinessEntities.TRANSFER.mix, coh.getConstText(Lanrarex.Ixvario.PDBServer.BusinessEntities.CLIENT_LANGUAGE.mix, coh.getUser().Language)));

                cbWhatToTransferTransferMix.DropDownList.DataSource = whatToTransferAL;
                cbWhatToTransferTransferMix.DropDownList.DisplayMember = "Value";
                cbWhatToTransferTransferMix.DropDownList.ValueMember = "Value";
                cbWhatToTransferTransferMix.DropDownList.RetrieveStructure();
                // The column width is taken from the pump direction combo, not from this one. Both
                // are designed at 120 wide, so the two match unless either is resized.
                cbWhatToTransferTransferMix.DropDownList.Columns[1].Width = cbPumpDirectionTransferMix.Width;
                cbWhatToTransferTransferMix.DropDownList.Columns[0].Visible = false;

                ArrayList pda = (ArrayList)cbWhatToTransferTransferMix.DropDownList.DataSource;
                for (int i = 0; i < pda.Count; i++)
                {
                    DictionaryEntry de = (DictionaryEntry)pda[i];
                    // Example: if WhatToTransfer holds TRANSFER.mix, its text "mix" matches the
                    // third key and the combo shows that entry's text; any value outside the three
                    // leaves nothing selected.
                    if (transferMix.WhatToTransfer.ToString() == de.Key.ToString())
                    {
                        cbWhatToTransferTransferMix.Value = ((DictionaryEntry)((ArrayList)cbWhatToTransferTransferMix.DataSource)[i]).Value;
                        break;
                    }
                }
            }
            catch (Exception error)
            {
                if (error is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(error);
                else if (error.InnerException != null && error.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(error);
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + error.Message + "\nStackTrace: " + error.StackTrace);
                    System.Windows.Forms.MessageBox.Show(error.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Builds four fixed feed-pump speed choices and selects the one matching
        /// transferMix.DigitalFeedPumpSpeed, with the same text comparison as the agitator speed
        /// combo.
        /// </summary>
        private void buildDigitalFeedPumpSpeedCombo()
        {
            try
            {
                // The key is a FEED_PUMP_SPEED value and the shown text comes from the user's
                // language. "use_program_header" shares its label constant with the pump direction
                // list.
                digitalFeedPumpSpeedAL.Clear();
                // Both the entry order and the labels here are fixed; only the shown text varies
                // with the user's language.
                digitalFeedPumpSpeedAL.Add(new DictionaryEntry(Lanrarex.Ixvario.PDBServer.BusinessEntities.FEED_PUMP_SPEED.off, coh.getConstText(Lanrarex.Ixvario.PDBServer.BusinessEntities.CLIENT_LANGUAGE.off, coh.getUser().Language)));
                digitalFeedPumpSpeedAL.Add(new DictionaryEntry(Lanrarex.Ixvario.PDBServer.BusinessEntities.FEED_PUMP_SPEED.forward_max_speed, coh.getConstText(Lanrarex.Ixvario.PDBServer.BusinessEntities.CLIENT_LANGUAGE.forward_max_speed, coh.getUser().Language)));
                digitalFeedPumpSpeedAL.Add(new DictionaryEntry(Lanrarex.Ixvario.PDBServer.BusinessEntities.FEED_PUMP_SPEED.forward_target_speed, coh.getConstText(Lanrarex.Ixvario.PDBServer.BusinessEntities.CLIENT_LANGUAGE.forward_target_speed, coh.getUser().Language)));
                digitalFeedPumpSpeedAL.Add(new DictionaryEntry(Lanrarex.Ixvario.PDBServer.BusinessEntities.FEED_PUMP_SPEED.use_program_header, coh.getConstText(Lanrarex.Ixvario.PDBServer.BusinessEntities.CLIENT_LANGUAGE.use_program_header, coh.getUser().Language)));

                cbDigitalFeedPumpSpeedTransferMix.DropDownList.DataSource = digitalFeedPumpSpeedAL;
                cbDigitalFeedPumpSpeedTransferMix.DropDownList.DisplayMember = "Value";
                cbDigitalFeedPumpSpeedTransferMix.DropDownList.ValueMember = "Value";
                cbDigitalFeedPumpSpeedTransferMix.DropDownList.RetrieveStructure();
                cbDigitalFeedPumpSpeedTransferMix.DropDownList.Columns[1].Width = cbDigitalFeedPumpSpeedTransferMix.Width;
                cbDigitalFeedPumpSpeedTransferMix.DropDownList.Columns[0].Visible = false;

                ArrayList pda = (ArrayList)cbDigitalFeedPumpSpeedTransferMix.DropDownList.DataSource;
                for (int i = 0; i < pda.Count; i++)
                {
                    DictionaryEntry de = (DictionaryEntry)pda[i];
                    // Example: if the stored speed is FEED_PUMP_SPEED.forward_max_speed, its text
                    // matches the second key and that entry's translated text becomes the combo's
                    // Value.
                    if (transferMix.DigitalFeedPumpSpeed.ToString() == string.Concat(de.Key))
                    {
                        cbDigitalFeedPumpSpeedTransferMix.Value = ((DictionaryEntry)((ArrayList)cbDigitalFeedPumpSpeedTransferMix.DataSource)[i]).Value;
                        break;
                    }
                }
            }
            catch (Exception error)
            {
                if (error is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(error);
                else if (error.InnerException != null && error.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(error);
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + error.Message + "\nStackTrace: " + error.StackTrace);
                    System.Windows.Forms.MessageBox.Show(error.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
            }
        }
        /// <summary>
        /// Copies the entity's values into the text boxes as text. The integer-style fields use
        /// plain ToString, while the two kg quantities use the "N" format. No value is checked
        /// here; checking happens only when the user commits an edit.
        /// </summary>
        private void setFields()
        {
            try
            {
                // Setting Text raises TextChanged on this box just as typing does; setData relies
                // on its own reset to discard that.
                txtAnalogAgitatorSpeed.Text = transferMix.AnalogAgitatorSpeed.ToString();

                txtOtherScaleTransferMix.Text = transferMix.OtherScale.ToString();

                txtAnalogFeedPumpSpeedTransferMix.Text = transferMix.AnalogFeedPumpSpeed.ToString();

                // "N" formats with the current culture's group and decimal separators and two
                // decimals; with a comma decimal separator, 1234.5 is shown as "1.234,50", the
                // same form as the "0,00" written in TransferMix_Paint.
                txtWantedQuantityInKgTransferMix.Text = transferMix.WantedQuantityInKg.ToString("N");
                txtAcceptableQuantityInKgTransferMix.Text = transferMix.AcceptableQuantityInKg.ToString("N");
                txtProcessControllerNoTransferMix.Text = transferMix.ProcessControllerNo.ToString();

                // PipeId is shown unformatted; its box limits typing to three characters and is
                // the last in tab order (TabIndex 11).
                txtPipeIdTransferMix.Text = transferMix.PipeId.ToString();
            }
            catch (Exception error)
            {
                if (error is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(error);
                else if (error.InnerException != null && error.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(error);
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + error.Message + "\nStackTrace: " + error.StackTrace);
                    System.Windows.Forms.MessageBox.Show(error.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// This handler is not attached in InitializeComponent. Like the other combo handlers, it
        /// calls validateCombo on the control four parents up, so the control must be placed at
        /// exactly that depth inside a ProgramProcessesCC, or the cast throws and is reported
        /// through the catch.
        /// </summary>
        private void cbMixTransferMix_TextChanged(object sender, System.EventArgs e)
		{
            if (!isEditing)
            {
                try
                {
                    // isEditing is raised before calling the parent, so a combo text change made
                    // during validation does not re-enter this handler; finally lowers it again
                    // even if validation throws.
                    isEditing = true;
                    ((ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateCombo(sender, e);
                }
                catch (Exception error)
                {
                    if (error is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(error);
                    else if (error.InnerException != null && error.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(error);
                    else
                    {
                        GUI_Logger.Instance.logMessage("Message: " + error.Message + "\nStackTrace: " + error.StackTrace);
                        System.Windows.Forms.MessageBox.Show(error.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    }
                }
                finally
                {
                    isEditing = false;
                }
            }
        }
        /// <summary>
        /// This is shared by the text boxes except the analog agitator speed box. It only acts when
        /// the text changed since the last validation, so tabbing through without edits sends
        /// nothing to the parent.
        /// </summary>
        private void txtValidating(object sender, CancelEventArgs e)
        {
            // globalTextChanged is one flag shared by all boxes. After an edit in one box, leaving
            // a different, unedited box still sends that box's text for validation and clears the
            // flag.
            if (globalTextChanged)
            {
                try
                {
                    ((ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateTextbox(((AdvTextBox)sender).Text, sender, null, e);
                }
                catch (Exception error)
                {
                    if (error is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(error);
                    else if (error.InnerException != null && error.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(error);
                    else
                    {
                        GUI_Logger.Instance.logMessage("Message: " + error.Message + "\nStackTrace: " + error.StackTrace);
                        System.Windows.Forms.MessageBox.Show(error.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    }
                }
                finally
                {
                    // The flag is cleared even when validation throws, so a rejected value is not
                    // checked again on the next focus change unless it is edited.
                    globalTextChanged = false;
                }
            }
        }
        /// <summary>
        /// Return commits the value at once instead of waiting for focus to leave; the KeyEventArgs
        /// is passed and the CancelEventArgs left null, so the parent can tell the two paths apart.
        /// </summary>
        private void txtKeyUp(object sender, KeyEventArgs e)
        {
            if (globalTextChanged)
            {
                // Only Return commits here. Any other key leaves the flag set, so the later
                // Validating still sees the edit.
                if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
                {
                    try
                    {
                        ((ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateTextbox(((AdvTextBox)sender).Text, sender, e, null);
                    }
                    catch (Exception error)
                    {
                        if (error is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                            GUI_Message.Instance.showDataValidatingExceptionTranslated(error);
                        else if (error.InnerException != null && error.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                            GUI_Message.Instance.showDataValidatingExceptionTranslated(error);
                        else
                        {
                            GUI_Logger.Instance.logMessage("Message: " + error.Message + "\nStackTrace: " + error.StackTrace);
                            System.Windows.Forms.MessageBox.Show(error.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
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
        /// Every text box is wired to this handler, not only the analog agitator speed box; it
        /// marks that some field was edited, and the next Validating or Return on any box consumes
        /// the flag.
        /// </summary>
        private void txtAnalogAgitatorSpeed_TextChanged(object sender, System.EventArgs e)
        {
            globalTextChanged = true;
        }

        /// <summary>
        /// The scale combo goes through setScaleNo in the base class instead of validateCombo on
        /// the parent, so a changed scale is handled there.
        /// </summary>
        private void cbScaleNo_TextChanged(object sender, System.EventArgs e)
        {
            // The guard stops the scale change from re-entering while setScaleNo runs and makes
            // changes of its own.
            if (!isEditing)
            {
                try
                {
                    isEditing = true;
                    setScaleNo(sender, e);
                }
                catch (Exception error)
                {
                    if (error is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(error);
                    else if (error.InnerException != null && error.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(error);
                    else
                    {
                        GUI_Logger.Instance.logMessage("Message: " + error.Message + "\nStackTrace: " + error.StackTrace);
                        System.Windows.Forms.MessageBox.Show(error.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    }
                }
                finally
                {
                    isEditing = false;
                }
            }
        }

        /// <summary>
        /// Passes a user change of the digital agitator speed to the base-class
        /// setDigitalAgitatorSpeed, under the same isEditing guard as the scale combo. Because
        /// ValueMember is "Value", the combo's value is the shown text.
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
                catch (Exception error)
                {
                    if (error is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(error);
                    else if (error.InnerException != null && error.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(error);
                    else
                    {
                        GUI_Logger.Instance.logMessage("Message: " + error.Message + "\nStackTrace: " + error.StackTrace);
                        System.Windows.Forms.MessageBox.Show(error.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    }
                }
                finally
                {
                    isEditing = false;
                }
            }
        }

        /// <summary>
        /// The pump direction and what-to-transfer combos are also wired to this handler, so all
        /// three send their changes through validateCombo.
        /// </summary>
        private void cbDigitalFeedPumpSpeedTransferMix_TextChanged(object sender, System.EventArgs e)
        {
            // Three combos share this handler, so sender is what tells validateCombo which field
            // changed; each combo's designer Tag names its label control.
            if (!isEditing)
            {
                try
                {
                    isEditing = true;
                    ((ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateCombo(sender, e);
                }
                catch (Exception error)
                {
                    if (error is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(error);
                    else if (error.InnerException != null && error.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(error);
                    else
                    {
                        GUI_Logger.Instance.logMessage("Message: " + error.Message + "\nStackTrace: " + error.StackTrace);
                        System.Windows.Forms.MessageBox.Show(error.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    }
                }
                finally
                {
                    isEditing = false;
                }
            }
        }

        /// <summary>
        /// Any exception from setAnalogAgitatorSpeedKey is reported the same way as on the
        /// Validating path for the same box.
        /// </summary>
        private void txtAnalogAgitatorSpeed_KeyUp(object sender, KeyEventArgs e)
        {
            if (globalTextChanged)
            {
                // The KeyEventArgs goes to setAnalogAgitatorSpeedKey, the base-class counterpart
                // of txtKeyUp's Return path for this one box.
                if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
                {
                    try
                    {
                        setAnalogAgitatorSpeedKey(sender, e);
                    }
                    catch (Exception error)
                    {
                        if (error is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                            GUI_Message.Instance.showDataValidatingExceptionTranslated(error);
                        else if (error.InnerException != null && error.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                            GUI_Message.Instance.showDataValidatingExceptionTranslated(error);
                        else
                        {
                            GUI_Logger.Instance.logMessage("Message: " + error.Message + "\nStackTrace: " + error.StackTrace);
                            System.Windows.Forms.MessageBox.Show(error.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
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
        /// Focus-leave path for the analog agitator speed box. The CancelEventArgs is handed to
        /// setAnalogAgitatorSpeedValidating, which can cancel it to keep focus in the box.
        /// </summary>
        private void txtAnalogAgitatorSpeed_Validating(object sender, CancelEventArgs e)
        {
            if (globalTextChanged)
            {
                try
                {
                    setAnalogAgitatorSpeedValidating(sender, e);
                }
                catch (Exception error)
                {
                    if (error is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(error);
                    else if (error.InnerException != null && error.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(error);
                    else
                    {
                        GUI_Logger.Instance.logMessage("Message: " + error.Message + "\nStackTrace: " + error.StackTrace);
                        System.Windows.Forms.MessageBox.Show(error.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    }
                }
                finally
                {
                    globalTextChanged = false;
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
            Janus.Windows.GridEX.GridEXLayout cbDigitalAgitatorSpeed_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout cbScaleNo_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout cbDigitalFeedPumpSpeedTransferMix_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout cbPumpDirectionTransferMix_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout cbWhatToTransferTransferMix_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.pnlProgramLineCC = new System.Windows.Forms.Panel();
            this.lblO = new System.Windows.Forms.Label();
            this.lbl3 = new System.Windows.Forms.Label();
            this.lbl2 = new System.Windows.Forms.Label();
            this.lbl1 = new System.Windows.Forms.Label();
            this.lbl4 = new System.Windows.Forms.Label();
            this.lbl5 = new System.Windows.Forms.Label();
            this.lbl6 = new System.Windows.Forms.Label();
            this.lbl7 = new System.Windows.Forms.Label();
            this.lbl8 = new System.Windows.Forms.Label();
            this.cbDigitalAgitatorSpeed = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.cbScaleNo = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.txtAnalogAgitatorSpeed = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.lblAnalogAgitatorSpeed = new System.Windows.Forms.Label();
            this.lblDigitalAgitatorSpeed = new System.Windows.Forms.Label();
            this.lblScaleNo = new System.Windows.Forms.Label();
            this.lbl11 = new System.Windows.Forms.Label();
            this.lbl10 = new System.Windows.Forms.Label();
            this.lnl9 = new System.Windows.Forms.Label();
            this.txtOtherScaleTransferMix = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.lblOtherScaleTransferMix = new System.Windows.Forms.Label();
            this.txtProcessControllerNoTransferMix = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.lblProcessControllerNo = new System.Windows.Forms.Label();
            this.txtAnalogFeedPumpSpeedTransferMix = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.lblAnalogFeedPumpSpeed = new System.Windows.Forms.Label();
            this.cbDigitalFeedPumpSpeedTransferMix = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.lblDigitalFeedPumpSpeed = new System.Windows.Forms.Label();
            this.cbPumpDirectionTransferMix = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.lblPumpDirection = new System.Windows.Forms.Label();
            this.cbWhatToTransferTransferMix = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.lblWhatToTransfer = new System.Windows.Forms.Label();
            this.txtWantedQuantityInKgTransferMix = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.lblWantedQuantityInKg = new System.Windows.Forms.Label();
            this.txtAcceptableQuantityInKgTransferMix = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.lblAcceptableQuantityInKg = new System.Windows.Forms.Label();
            this.txtPipeIdTransferMix = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.lblPipeId = new System.Windows.Forms.Label();
            this.lbl12 = new System.Windows.Forms.Label();
            this.pnlProgramLineCC.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlProgramLineCC
            // 
            this.pnlProgramLineCC.Controls.Add(this.lblO);
            this.pnlProgramLineCC.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlProgramLineCC.Location = new System.Drawing.Point(0, 0);
            this.pnlProgramLineCC.Name = "pnlProgramLineCC";
            this.pnlProgramLineCC.Size = new System.Drawing.Size(376, 24);
            this.pnlProgramLineCC.TabIndex = 88;
            // 
            // lblO
            // 
            this.lblO.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblO.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblO.Location = new System.Drawing.Point(0, 0);
            this.lblO.Name = "lblO";
            this.lblO.Size = new System.Drawing.Size(376, 24);
            this.lblO.TabIndex = 1000;
            this.lblO.Text = "Transfer mix";
            this.lblO.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbl3
            // 
            this.lbl3.AutoSize = true;
            this.lbl3.Location = new System.Drawing.Point(8, 80);
            this.lbl3.Name = "lbl3";
            this.lbl3.Size = new System.Drawing.Size(10, 16);
            this.lbl3.TabIndex = 85;
            this.lbl3.Text = "3";
            // 
            // lbl2
            // 
            this.lbl2.AutoSize = true;
            this.lbl2.Location = new System.Drawing.Point(8, 56);
            this.lbl2.Name = "lbl2";
            this.lbl2.Size = new System.Drawing.Size(10, 16);
            this.lbl2.TabIndex = 84;
            this.lbl2.Text = "2";
            // 
            // lbl1
            // 
            this.lbl1.AutoSize = true;
            this.lbl1.Location = new System.Drawing.Point(8, 32);
            this.lbl1.Name = "lbl1";
            this.lbl1.Size = new System.Drawing.Size(10, 16);
            this.lbl1.TabIndex = 82;
            this.lbl1.Text = "1";
            // 
            // lbl4
            // 
            this.lbl4.AutoSize = true;
            this.lbl4.Location = new System.Drawing.Point(8, 104);
            this.lbl4.Name = "lbl4";
            this.lbl4.Size = new System.Drawing.Size(10, 16);
            this.lbl4.TabIndex = 111;
            this.lbl4.Text = "4";
            // 
            // lbl5
            // 
            this.lbl5.AutoSize = true;
            this.lbl5.Location = new System.Drawing.Point(8, 128);
            this.lbl5.Name = "lbl5";
            this.lbl5.Size = new System.Drawing.Size(10, 16);
            this.lbl5.TabIndex = 114;
            this.lbl5.Text = "5";
            // 
            // lbl6
            // 
            this.lbl6.AutoSize = true;
            this.lbl6.Location = new System.Drawing.Point(8, 152);
            this.lbl6.Name = "lbl6";
            this.lbl6.Size = new System.Drawing.Size(10, 16);
            this.lbl6.TabIndex = 117;
            this.lbl6.Text = "6";
            // 
            // lbl7
            // 
            this.lbl7.AutoSize = true;
            this.lbl7.Location = new System.Drawing.Point(8, 176);
            this.lbl7.Name = "lbl7";
            this.lbl7.Size = new System.Drawing.Size(10, 16);
            this.lbl7.TabIndex = 120;
            this.lbl7.Text = "7";
            // 
            // lbl8
            // 
            this.lbl8.AutoSize = true;
            this.lbl8.Location = new System.Drawing.Point(8, 200);
            this.lbl8.Name = "lbl8";
            this.lbl8.Size = new System.Drawing.Size(10, 16);
            this.lbl8.TabIndex = 123;
            this.lbl8.Text = "8";
            // 
            // cbDigitalAgitatorSpeed
            // 
            this.cbDigitalAgitatorSpeed.BackColor = System.Drawing.SystemColors.Window;
            this.cbDigitalAgitatorSpeed.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            this.cbDigitalAgitatorSpeed.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Flat;
            cbDigitalAgitatorSpeed_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage" +
                " /><Font>Microsoft Sans Serif, 8.25pt</Font><AllowEdit>False</AllowEdit><ColumnH" +
                "eaders>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByBo" +
                "xVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></GridE" +
                "XLayoutData>";
            this.cbDigitalAgitatorSpeed.DesignTimeLayout = cbDigitalAgitatorSpeed_DesignTimeLayout;
            this.cbDigitalAgitatorSpeed.DisplayMember = "";
            this.cbDigitalAgitatorSpeed.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cbDigitalAgitatorSpeed.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Middle;
            this.cbDigitalAgitatorSpeed.Location = new System.Drawing.Point(240, 56);
            this.cbDigitalAgitatorSpeed.Name = "cbDigitalAgitatorSpeed";
            this.cbDigitalAgitatorSpeed.Size = new System.Drawing.Size(120, 20);
            this.cbDigitalAgitatorSpeed.TabIndex = 1;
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
                "xVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></GridE" +
                "XLayoutData>";
            this.cbScaleNo.DesignTimeLayout = cbScaleNo_DesignTimeLayout;
            this.cbScaleNo.DisplayMember = "";
            this.cbScaleNo.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cbScaleNo.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Middle;
            this.cbScaleNo.Location = new System.Drawing.Point(240, 32);
            this.cbScaleNo.Name = "cbScaleNo";
            this.cbScaleNo.Size = new System.Drawing.Size(120, 20);
            this.cbScaleNo.TabIndex = 0;
            this.cbScaleNo.Tag = "lblScaleNo";
            this.cbScaleNo.ValueMember = "";
            this.cbScaleNo.TextChanged += new System.EventHandler(this.cbScaleNo_TextChanged);
            // 
            // txtAnalogAgitatorSpeed
            // 
            this.txtAnalogAgitatorSpeed.Location = new System.Drawing.Point(240, 80);
            this.txtAnalogAgitatorSpeed.MaxLength = 3;
            this.txtAnalogAgitatorSpeed.Name = "txtAnalogAgitatorSpeed";
            this.txtAnalogAgitatorSpeed.Size = new System.Drawing.Size(120, 20);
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
            this.lblAnalogAgitatorSpeed.Size = new System.Drawing.Size(127, 16);
            this.lblAnalogAgitatorSpeed.TabIndex = 139;
            this.lblAnalogAgitatorSpeed.Text = "Analog agitator speed %";
            // 
            // lblDigitalAgitatorSpeed
            // 
            this.lblDigitalAgitatorSpeed.AutoSize = true;
            this.lblDigitalAgitatorSpeed.Location = new System.Drawing.Point(32, 56);
            this.lblDigitalAgitatorSpeed.Name = "lblDigitalAgitatorSpeed";
            this.lblDigitalAgitatorSpeed.Size = new System.Drawing.Size(111, 16);
            this.lblDigitalAgitatorSpeed.TabIndex = 138;
            this.lblDigitalAgitatorSpeed.Text = "Digital agitator speed";
            // 
            // lblScaleNo
            // 
            this.lblScaleNo.AutoSize = true;
            this.lblScaleNo.Location = new System.Drawing.Point(32, 32);
            this.lblScaleNo.Name = "lblScaleNo";
            this.lblScaleNo.Size = new System.Drawing.Size(53, 16);
            this.lblScaleNo.TabIndex = 137;
            this.lblScaleNo.Text = "Scale No.";
            // 
            // lbl11
            // 
            this.lbl11.AutoSize = true;
            this.lbl11.Location = new System.Drawing.Point(8, 272);
            this.lbl11.Name = "lbl11";
            this.lbl11.Size = new System.Drawing.Size(17, 16);
            this.lbl11.TabIndex = 172;
            this.lbl11.Text = "11";
            // 
            // lbl10
            // 
            this.lbl10.AutoSize = true;
            this.lbl10.Location = new System.Drawing.Point(8, 248);
            this.lbl10.Name = "lbl10";
            this.lbl10.Size = new System.Drawing.Size(17, 16);
            this.lbl10.TabIndex = 171;
            this.lbl10.Text = "10";
            // 
            // lnl9
            // 
            this.lnl9.AutoSize = true;
            this.lnl9.Location = new System.Drawing.Point(8, 224);
            this.lnl9.Name = "lnl9";
            this.lnl9.Size = new System.Drawing.Size(10, 16);
            this.lnl9.TabIndex = 170;
            this.lnl9.Text = "9";
            // 
            // txtOtherScaleTransferMix
            // 
            this.txtOtherScaleTransferMix.Location = new System.Drawing.Point(240, 104);
            this.txtOtherScaleTransferMix.MaxLength = 1;
            this.txtOtherScaleTransferMix.Name = "txtOtherScaleTransferMix";
            this.txtOtherScaleTransferMix.Size = new System.Drawing.Size(120, 20);
            this.txtOtherScaleTransferMix.TabIndex = 3;
            this.txtOtherScaleTransferMix.Tag = "lblOtherScaleTransferMix";
            this.txtOtherScaleTransferMix.Text = "";
            this.txtOtherScaleTransferMix.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtOtherScaleTransferMix.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
            this.txtOtherScaleTransferMix.Validating += new System.ComponentModel.CancelEventHandler(this.txtValidating);
            this.txtOtherScaleTransferMix.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtKeyUp);
            this.txtOtherScaleTransferMix.TextChanged += new System.EventHandler(this.txtAnalogAgitatorSpeed_TextChanged);
            // 
            // lblOtherScaleTransferMix
            // 
            this.lblOtherScaleTransferMix.AutoSize = true;
            this.lblOtherScaleTransferMix.Location = new System.Drawing.Point(32, 104);
            this.lblOtherScaleTransferMix.Name = "lblOtherScaleTransferMix";
            this.lblOtherScaleTransferMix.Size = new System.Drawing.Size(62, 16);
            this.lblOtherScaleTransferMix.TabIndex = 174;
            this.lblOtherScaleTransferMix.Text = "Other scale";
            // 
            // txtProcessControllerNoTransferMix
            // 
            this.txtProcessControllerNoTransferMix.Location = new System.Drawing.Point(240, 128);
            this.txtProcessControllerNoTransferMix.MaxLength = 3;
            this.txtProcessControllerNoTransferMix.Name = "txtProcessControllerNoTransferMix";
            this.txtProcessControllerNoTransferMix.Size = new System.Drawing.Size(120, 20);
            this.txtProcessControllerNoTransferMix.TabIndex = 4;
            this.txtProcessControllerNoTransferMix.Tag = "lblProcessControllerNo";
            this.txtProcessControllerNoTransferMix.Text = "";
            this.txtProcessControllerNoTransferMix.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtProcessControllerNoTransferMix.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
            this.txtProcessControllerNoTransferMix.Validating += new System.ComponentModel.CancelEventHandler(this.txtValidating);
            this.txtProcessControllerNoTransferMix.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtKeyUp);
            this.txtProcessControllerNoTransferMix.TextChanged += new System.EventHandler(this.txtAnalogAgitatorSpeed_TextChanged);
            // 
            // lblProcessControllerNo
            // 
            this.lblProcessControllerNo.AutoSize = true;
            this.lblProcessControllerNo.Location = new System.Drawing.Point(32, 128);
            this.lblProcessControllerNo.Name = "lblProcessControllerNo";
            this.lblProcessControllerNo.Size = new System.Drawing.Size(110, 16);
            this.lblProcessControllerNo.TabIndex = 176;
            this.lblProcessControllerNo.Text = "Process controller no";
            // 
            // txtAnalogFeedPumpSpeedTransferMix
            // 
            this.txtAnalogFeedPumpSpeedTransferMix.Location = new System.Drawing.Point(240, 176);
            this.txtAnalogFeedPumpSpeedTransferMix.MaxLength = 3;
            this.txtAnalogFeedPumpSpeedTransferMix.Name = "txtAnalogFeedPumpSpeedTransferMix";
            this.txtAnalogFeedPumpSpeedTransferMix.Size = new System.Drawing.Size(120, 20);
            this.txtAnalogFeedPumpSpeedTransferMix.TabIndex = 6;
            this.txtAnalogFeedPumpSpeedTransferMix.Tag = "lblAnalogFeedPumpSpeed";
            this.txtAnalogFeedPumpSpeedTransferMix.Text = "";
            this.txtAnalogFeedPumpSpeedTransferMix.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAnalogFeedPumpSpeedTransferMix.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
            this.txtAnalogFeedPumpSpeedTransferMix.Validating += new System.ComponentModel.CancelEventHandler(this.txtValidating);
            this.txtAnalogFeedPumpSpeedTransferMix.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtKeyUp);
            this.txtAnalogFeedPumpSpeedTransferMix.TextChanged += new System.EventHandler(this.txtAnalogAgitatorSpeed_TextChanged);
            // 
            // lblAnalogFeedPumpSpeed
            // 
            this.lblAnalogFeedPumpSpeed.AutoSize = true;
            this.lblAnalogFeedPumpSpeed.Location = new System.Drawing.Point(32, 176);
            this.lblAnalogFeedPumpSpeed.Name = "lblAnalogFeedPumpSpeed";
            this.lblAnalogFeedPumpSpeed.Size = new System.Drawing.Size(130, 16);
            this.lblAnalogFeedPumpSpeed.TabIndex = 178;
            this.lblAnalogFeedPumpSpeed.Text = "Analog feed pump speed";
            // 
            // cbDigitalFeedPumpSpeedTransferMix
            // 
            this.cbDigitalFeedPumpSpeedTransferMix.BackColor = System.Drawing.SystemColors.Window;
            this.cbDigitalFeedPumpSpeedTransferMix.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            this.cbDigitalFeedPumpSpeedTransferMix.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Flat;
            cbDigitalFeedPumpSpeedTransferMix_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage" +
                " /><Font>Microsoft Sans Serif, 8.25pt</Font><AllowEdit>False</AllowEdit><ColumnH" +
                "eaders>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByBo" +
                "xVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></GridE" +
                "XLayoutData>";
            this.cbDigitalFeedPumpSpeedTransferMix.DesignTimeLayout = cbDigitalFeedPumpSpeedTransferMix_DesignTimeLayout;
            this.cbDigitalFeedPumpSpeedTransferMix.DisplayMember = "";
            this.cbDigitalFeedPumpSpeedTransferMix.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cbDigitalFeedPumpSpeedTransferMix.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Middle;
            this.cbDigitalFeedPumpSpeedTransferMix.Location = new System.Drawing.Point(240, 152);
            this.cbDigitalFeedPumpSpeedTransferMix.Name = "cbDigitalFeedPumpSpeedTransferMix";
            this.cbDigitalFeedPumpSpeedTransferMix.Size = new System.Drawing.Size(120, 20);
            this.cbDigitalFeedPumpSpeedTransferMix.TabIndex = 5;
            this.cbDigitalFeedPumpSpeedTransferMix.Tag = "lblDigitalFeedPumpSpeed";
            this.cbDigitalFeedPumpSpeedTransferMix.ValueMember = "";
            this.cbDigitalFeedPumpSpeedTransferMix.TextChanged += new System.EventHandler(this.cbDigitalFeedPumpSpeedTransferMix_TextChanged);
            // 
            // lblDigitalFeedPumpSpeed
            // 
            this.lblDigitalFeedPumpSpeed.AutoSize = true;
            this.lblDigitalFeedPumpSpeed.Location = new System.Drawing.Point(32, 152);
            this.lblDigitalFeedPumpSpeed.Name = "lblDigitalFeedPumpSpeed";
            this.lblDigitalFeedPumpSpeed.Size = new System.Drawing.Size(126, 16);
            this.lblDigitalFeedPumpSpeed.TabIndex = 180;
            this.lblDigitalFeedPumpSpeed.Text = "Digital feed pump speed";
            // 
            // cbPumpDirectionTransferMix
            // 
            this.cbPumpDirectionTransferMix.BackColor = System.Drawing.SystemColors.Window;
            this.cbPumpDirectionTransferMix.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            this.cbPumpDirectionTransferMix.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Flat;
            cbPumpDirectionTransferMix_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage" +
                " /><Font>Microsoft Sans Serif, 8.25pt</Font><AllowEdit>False</AllowEdit><ColumnH" +
                "eaders>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByBo" +
                "xVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></GridE" +
                "XLayoutData>";
            this.cbPumpDirectionTransferMix.DesignTimeLayout = cbPumpDirectionTransferMix_DesignTimeLayout;
            this.cbPumpDirectionTransferMix.DisplayMember = "";
            this.cbPumpDirectionTransferMix.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cbPumpDirectionTransferMix.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Middle;
            this.cbPumpDirectionTransferMix.Location = new System.Drawing.Point(240, 272);
            this.cbPumpDirectionTransferMix.Name = "cbPumpDirectionTransferMix";
            this.cbPumpDirectionTransferMix.Size = new System.Drawing.Size(120, 20);
            this.cbPumpDirectionTransferMix.TabIndex = 10;
            this.cbPumpDirectionTransferMix.Tag = "lblPumpDirection";
            this.cbPumpDirectionTransferMix.ValueMember = "";
            this.cbPumpDirectionTransferMix.TextChanged += new System.EventHandler(this.cbDigitalFeedPumpSpeedTransferMix_TextChanged);
            // 
            // lblPumpDirection
            // 
            this.lblPumpDirection.AutoSize = true;
            this.lblPumpDirection.Location = new System.Drawing.Point(32, 272);
            this.lblPumpDirection.Name = "lblPumpDirection";
            this.lblPumpDirection.Size = new System.Drawing.Size(80, 16);
            this.lblPumpDirection.TabIndex = 182;
            this.lblPumpDirection.Text = "Pump direction";
            // 
            // cbWhatToTransferTransferMix
            // 
            this.cbWhatToTransferTransferMix.BackColor = System.Drawing.SystemColors.Window;
            this.cbWhatToTransferTransferMix.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            this.cbWhatToTransferTransferMix.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Flat;
            cbWhatToTransferTransferMix_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage" +
                " /><Font>Microsoft Sans Serif, 8.25pt</Font><AllowEdit>False</AllowEdit><ColumnH" +
                "eaders>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByBo" +
                "xVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></GridE" +
                "XLayoutData>";
            this.cbWhatToTransferTransferMix.DesignTimeLayout = cbWhatToTransferTransferMix_DesignTimeLayout;
            this.cbWhatToTransferTransferMix.DisplayMember = "";
            this.cbWhatToTransferTransferMix.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cbWhatToTransferTransferMix.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Middle;
            this.cbWhatToTransferTransferMix.Location = new System.Drawing.Point(240, 248);
            this.cbWhatToTransferTransferMix.Name = "cbWhatToTransferTransferMix";
            this.cbWhatToTransferTransferMix.Size = new System.Drawing.Size(120, 20);
            this.cbWhatToTransferTransferMix.TabIndex = 9;
            this.cbWhatToTransferTransferMix.Tag = "lblWhatToTransfer";
            this.cbWhatToTransferTransferMix.ValueMember = "";
            this.cbWhatToTransferTransferMix.TextChanged += new System.EventHandler(this.cbDigitalFeedPumpSpeedTransferMix_TextChanged);
            // 
            // lblWhatToTransfer
            // 
            this.lblWhatToTransfer.AutoSize = true;
            this.lblWhatToTransfer.Location = new System.Drawing.Point(32, 248);
            this.lblWhatToTransfer.Name = "lblWhatToTransfer";
            this.lblWhatToTransfer.Size = new System.Drawing.Size(84, 16);
            this.lblWhatToTransfer.TabIndex = 184;
            this.lblWhatToTransfer.Text = "What to transfer";
            // 
            // txtWantedQuantityInKgTransferMix
            // 
            this.txtWantedQuantityInKgTransferMix.Location = new System.Drawing.Point(240, 224);
            this.txtWantedQuantityInKgTransferMix.MaxLength = 8;
            this.txtWantedQuantityInKgTransferMix.Name = "txtWantedQuantityInKgTransferMix";
            this.txtWantedQuantityInKgTransferMix.Size = new System.Drawing.Size(120, 20);
            this.txtWantedQuantityInKgTransferMix.TabIndex = 8;
            this.txtWantedQuantityInKgTransferMix.Tag = "lblWantedQuantityInKg";
            this.txtWantedQuantityInKgTransferMix.Text = "";
            this.txtWantedQuantityInKgTransferMix.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtWantedQuantityInKgTransferMix.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
            this.txtWantedQuantityInKgTransferMix.Validating += new System.ComponentModel.CancelEventHandler(this.txtValidating);
            this.txtWantedQuantityInKgTransferMix.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtKeyUp);
            this.txtWantedQuantityInKgTransferMix.TextChanged += new System.EventHandler(this.txtAnalogAgitatorSpeed_TextChanged);
            // 
            // lblWantedQuantityInKg
            // 
            this.lblWantedQuantityInKg.AutoSize = true;
            this.lblWantedQuantityInKg.Location = new System.Drawing.Point(32, 224);
            this.lblWantedQuantityInKg.Name = "lblWantedQuantityInKg";
            this.lblWantedQuantityInKg.Size = new System.Drawing.Size(113, 16);
            this.lblWantedQuantityInKg.TabIndex = 186;
            this.lblWantedQuantityInKg.Text = "Wanted quantity in kg";
            // 
            // txtAcceptableQuantityInKgTransferMix
            // 
            this.txtAcceptableQuantityInKgTransferMix.Location = new System.Drawing.Point(240, 200);
            this.txtAcceptableQuantityInKgTransferMix.MaxLength = 8;
            this.txtAcceptableQuantityInKgTransferMix.Name = "txtAcceptableQuantityInKgTransferMix";
            this.txtAcceptableQuantityInKgTransferMix.Size = new System.Drawing.Size(120, 20);
            this.txtAcceptableQuantityInKgTransferMix.TabIndex = 7;
            this.txtAcceptableQuantityInKgTransferMix.Tag = "lblAcceptableQuantityInKg";
            this.txtAcceptableQuantityInKgTransferMix.Text = "";
            this.txtAcceptableQuantityInKgTransferMix.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAcceptableQuantityInKgTransferMix.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
            this.txtAcceptableQuantityInKgTransferMix.Validating += new System.ComponentModel.CancelEventHandler(this.txtValidating);
            this.txtAcceptableQuantityInKgTransferMix.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtKeyUp);
            this.txtAcceptableQuantityInKgTransferMix.TextChanged += new System.EventHandler(this.txtAnalogAgitatorSpeed_TextChanged);
            // 
            // lblAcceptableQuantityInKg
            // 
            this.lblAcceptableQuantityInKg.AutoSize = true;
            this.lblAcceptableQuantityInKg.Location = new System.Drawing.Point(32, 200);
            this.lblAcceptableQuantityInKg.Name = "lblAcceptableQuantityInKg";
            this.lblAcceptableQuantityInKg.Size = new System.Drawing.Size(130, 16);
            this.lblAcceptableQuantityInKg.TabIndex = 188;
            this.lblAcceptableQuantityInKg.Text = "Acceptable quantity in kg";
            // 
            // txtPipeIdTransferMix
            // 
            this.txtPipeIdTransferMix.Location = new System.Drawing.Point(240, 296);
            this.txtPipeIdTransferMix.MaxLength = 3;
            this.txtPipeIdTransferMix.Name = "txtPipeIdTransferMix";
            this.txtPipeIdTransferMix.Size = new System.Drawing.Size(120, 20);
            this.txtPipeIdTransferMix.TabIndex = 11;
            this.txtPipeIdTransferMix.Tag = "lblPipeId";
            this.txtPipeIdTransferMix.Text = "";
            this.txtPipeIdTransferMix.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPipeIdTransferMix.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
            this.txtPipeIdTransferMix.Validating += new System.ComponentModel.CancelEventHandler(this.txtValidating);
            this.txtPipeIdTransferMix.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtKeyUp);
            this.txtPipeIdTransferMix.TextChanged += new System.EventHandler(this.txtAnalogAgitatorSpeed_TextChanged);
            // 
            // lblPipeId
            // 
            this.lblPipeId.AutoSize = true;
            this.lblPipeId.Location = new System.Drawing.Point(32, 296);
            this.lblPipeId.Name = "lblPipeId";
            this.lblPipeId.Size = new System.Drawing.Size(46, 16);
            this.lblPipeId.TabIndex = 191;
            this.lblPipeId.Text = "Pipe no.";
            // 
            // lbl12
            // 
            this.lbl12.AutoSize = true;
            this.lbl12.Location = new System.Drawing.Point(8, 296);
            this.lbl12.Name = "lbl12";
            this.lbl12.Size = new System.Drawing.Size(17, 16);
            this.lbl12.TabIndex = 190;
            this.lbl12.Text = "12";
            // 
            // TransferMix
            // 
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.txtPipeIdTransferMix);
            this.Controls.Add(this.lblPipeId);
            this.Controls.Add(this.lbl12);
            this.Controls.Add(this.txtAcceptableQuantityInKgTransferMix);
            this.Controls.Add(this.lblAcceptableQuantityInKg);
            this.Controls.Add(this.txtWantedQuantityInKgTransferMix);
            this.Controls.Add(this.lblWantedQuantityInKg);
            this.Controls.Add(this.cbWhatToTransferTransferMix);
            this.Controls.Add(this.lblWhatToTransfer);
            this.Controls.Add(this.cbPumpDirectionTransferMix);
            this.Controls.Add(this.lblPumpDirection);
            this.Controls.Add(this.cbDigitalFeedPumpSpeedTransferMix);
            this.Controls.Add(this.lblDigitalFeedPumpSpeed);
            this.Controls.Add(this.txtAnalogFeedPumpSpeedTransferMix);
            this.Controls.Add(this.lblAnalogFeedPumpSpeed);
            this.Controls.Add(this.txtProcessControllerNoTransferMix);
            this.Controls.Add(this.lblProcessControllerNo);
            this.Controls.Add(this.txtOtherScaleTransferMix);
            this.Controls.Add(this.lblOtherScaleTransferMix);
            this.Controls.Add(this.lbl11);
            this.Controls.Add(this.lbl10);
            this.Controls.Add(this.lnl9);
            this.Controls.Add(this.cbDigitalAgitatorSpeed);
            this.Controls.Add(this.cbScaleNo);
            this.Controls.Add(this.txtAnalogAgitatorSpeed);
            this.Controls.Add(this.lblAnalogAgitatorSpeed);
            this.Controls.Add(this.lblDigitalAgitatorSpeed);
            this.Controls.Add(this.lblScaleNo);
            this.Controls.Add(this.lbl8);
            this.Controls.Add(this.lbl7);
            this.Controls.Add(this.lbl6);
            this.Controls.Add(this.lbl5);
            this.Controls.Add(this.lbl4);
            this.Controls.Add(this.pnlProgramLineCC);
            this.Controls.Add(this.lbl3);
            this.Controls.Add(this.lbl2);
            this.Controls.Add(this.lbl1);
            this.Name = "TransferMix";
            this.Size = new System.Drawing.Size(376, 712);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.TransferMix_Paint);
            this.pnlProgramLineCC.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

        /// <summary>
        /// Repaint drives the quantity fields from the "What to transfer" combo: when the shown
        /// text matches the abort entry, both quantities are forced to "0,00" and disabled; any
        /// other matching entry re-enables them. The match is made on the translated display text,
        /// because the combo's ValueMember is "Value", so the key is found by walking the list
        /// rather than read from the combo.
        /// </summary>
        private void TransferMix_Paint(object sender, PaintEventArgs e)
        {
            // This reads the combo's own DataSource, not DropDownList.DataSource, which is what
            // buildWhatToTransferCombo fills; while it is null the block is skipped and the
            // quantity fields keep their current enabled state.
            ArrayList tempAL = (ArrayList)cbWhatToTransferTransferMix.DataSource;
			// Before setData has run, or if the combo has no data source, nothing here changes the
			// quantity boxes.
			if (tempAL != null)
			{
                // The lock only holds off other code that locks the same SyncRoot while the list
                // is walked.
                lock (tempAL.SyncRoot)
                {
					// Every entry is checked, without a break. Display texts normally differ, so
					// one entry decides; if two shared a text, the later one would set the final
					// state.
					foreach (DictionaryEntry de in tempAL)
					{
						// Trim is needed because the combo text can carry padding that the
						// translated entry does not; without it the abort entry would never match
						// and the fields would stay enabled.
						if (de.Value.ToString() == this.cbWhatToTransferTransferMix.Text.Trim())
						{
							// Both sides are compared as text, so the boxed key and the enum
							// constant match when their names match.
							if (de.Key.ToString() == Lanrarex.Ixvario.PDBServer.BusinessEntities.TRANSFER.abort_transfer.ToString())
							{
								// Setting Text here raises TextChanged, which sets
								// globalTextChanged, so the next Validating or Return key on these
								// boxes will send "0,00" through validateTextbox.
								this.txtWantedQuantityInKgTransferMix.Text = "0,00";
								// Each box is disabled after its Text is written, so the user
								// cannot change the zero while abort is selected.
								this.txtWantedQuantityInKgTransferMix.Enabled = false;
								this.txtAcceptableQuantityInKgTransferMix.Text = "0,00";
								this.txtAcceptableQuantityInKgTransferMix.Enabled = false;
							}
							else
							{
								// Only Enabled is restored. The "0,00" written during an abort
								// stays until the user types another value or setData reloads the
								// fields.
								this.txtWantedQuantityInKgTransferMix.Enabled = true;
								this.txtAcceptableQuantityInKgTransferMix.Enabled = true;
							}
						}
					}
				}
			}
        }

        /// <summary>
        /// Key presses are filtered against the base class's allowedKeyPress list; any character
        /// not in it, including control keys such as backspace unless they are listed, is dropped
        /// before it reaches the box.
        /// </summary>
        private void txtAllowedKeyPress(object sender, KeyPressEventArgs e)
        {
            // Example: if allowedKeyPress holds only digits and a comma, typing "a" sets Handled
            // and the box never shows the character.
            if (!this.allowedKeyPress.Contains(e.KeyChar))
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Only the designer container is disposed here; child controls are released by
        /// base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container exists only if the designer created one; when it is null,
            // only the base disposal runs.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            // base.Dispose runs in every case, whether or not disposing is true, so the base class
            // can release its own resources.
            base.Dispose(disposing);
        }

    }
}
