/*
 * Edits one recirculation program line in a Windows Forms panel. setData copies the business
 * object into four numeric text boxes, a check box and four grid drop-downs, and in each drop-down
 * it selects the row whose key matches the stored value. While it loads, the inherited isEditing
 * flag keeps the combo change events from being handled as user edits. After loading, user edits
 * go either to inherited setter methods (scale, digital agitator speed and the numeric boxes) or
 * to validateTextbox, validateCombo and validateCheckBox on the ProgramProcessesCC found four
 * parent levels up. The inherited globalTextChanged flag is set by any text change and cleared
 * after each text check, so one value is checked once, and the Paint handler enables the secondary
 * scale id box only for the multi-scale type. Caught errors are handled the same way throughout:
 * validation errors are shown translated, and anything else is logged and shown in a message box.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Lanrarex.Ixvario.UI.Util;
using Lanrarex.Ixvario.UI.ProgramLines;
using Lanrarex.Ixvario.UI.Data;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;

namespace Lanrarex.Ixvario.UI.ProgramLines
{
	/// <summary>
	/// Holds no value checks of its own: it fills its controls from the line and hands every edit
	/// to inherited methods or to the ProgramProcessesCC above it.
	/// </summary>
	public class Recirculation : Lanrarex.Ixvario.UI.ProgramLines.SuperProgramLine
	{
		private System.Windows.Forms.Panel pnlProgramLineCC;
		private Lanrarex.Ixvario.UI.Data.AdvTextBox txtAnalogAgitatorSpeed;
		private System.Windows.Forms.Label lblAnalogAgitatorSpeed;
		private System.Windows.Forms.Label lblDigitalAgitatorSpeed;
		private System.Windows.Forms.Label lbl3;
		private System.Windows.Forms.Label lbl2;
		private System.Windows.Forms.Label lblScaleNo;
		private System.Windows.Forms.Label lbl1;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbDigitalAgitatorSpeed;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbScaleNo;
		/// <summary>
		/// The line shown in the panel, set by setData and read by each fill and build step; until
		/// setData runs it is null, and a step that reads it then throws into that step's own
		/// catch.
		/// </summary>
		private Lanrarex.Ixvario.PDBServer.BusinessEntities.Recirculation recirculation;
		private System.Windows.Forms.Label lblPipeCircuitNo;
		private System.Windows.Forms.Label lbl4;
		private System.Windows.Forms.Label lblPumpDirection;
		private System.Windows.Forms.Label lbl5;
		private System.Windows.Forms.Label lblRecirculationTimeInMin;
		private System.Windows.Forms.Label lbl6;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbPumpDirectionRecirculation;
		private Lanrarex.Ixvario.UI.Data.AdvTextBox txtPipeCircuitNoRecirculation;
		private Lanrarex.Ixvario.UI.Data.AdvTextBox txtRecirculationTimeInMinRecirculation;
		private System.Windows.Forms.Label lblI;
		private System.Windows.Forms.Label lbl7;
		private System.Windows.Forms.Label lblSecondaryScaleId;
		private System.Windows.Forms.Label lbl8;
		private System.Windows.Forms.Label lblRecirculationType;
		private Lanrarex.Ixvario.UI.Data.AdvTextBox txtSecondaryScaleIdRecirculation;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbRecirculationTypeRecirculation;
		private System.Windows.Forms.Label lbl9;
		private System.Windows.Forms.Label lblRecirculateWithoutValidate;
		private System.Windows.Forms.CheckBox cbRecirculateWithoutValidateRecirculation;
		/// <summary>
		/// Designer container checked by Dispose; it is disposed only when it is not null.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Backing list of the pump direction drop-down, kept across calls to setData and refilled
		/// each time, whereas the recirculation type list is built new on every call.
		/// </summary>
		private ArrayList pumpDirectionAL = new ArrayList();

		/// <summary>
		/// Only creates and lays out the controls; they stay empty until setData is called with a
		/// line.
		/// </summary>
		public Recirculation()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Initializes the data content with displayable data
		/// </summary>
		/// <param Name="programLine">TheE Recirculation program line to parse 
		/// into the user interface control</param>
		public void setData(Lanrarex.Ixvario.PDBServer.BusinessEntities.Recirculation programLine)
		{                        
            try
            {                
                // Sets the F1 help keyword for this panel before any data is touched.
                setupHelpProvider();
                // isEditing stays true while the fields are filled, so the TextChanged handlers
                // the combos raise do not send the loaded values back for validation as if the
                // user had changed them.
                this.isEditing = true;

                // Stored before any build step runs, since each of them reads the line through
                // this field.
                recirculation = programLine;

                // The headline comes from the language table in the current user's language and
                // replaces the designer text.
                lblI.Text = coh.getConstText(CLIENT_LANGUAGE.RECIRCULATINON_HEADLINE, coh.getUser().Language);
                // The shared scale and agitator speed lists must be in place before the combos
                // bind to them below.
                setSuperAgitatorSpeed();
                setSuperScaleNo();
                buildScaleCombo();
                buildAgitatorSpeedCombo();
                // The text boxes are filled while isEditing is true, but their shared TextChanged
                // handler does not look at that flag and sets globalTextChanged anyway.
                setFields();
                // The type combo is built after the fields, and filling it raises its TextChanged,
                // which is ignored while isEditing is true. The secondary-scale box therefore gets
                // its enabled state from the next Paint.
                buildPumpDirectionCombo();
                buildRecirculationTypeCombo();
                setCheckBoxes();                
            }
            catch (Exception exc)
            {
                // Each step below has its own catch, so one failing step reports its error and the
                // remaining steps still run; this outer catch gets only what escapes them.
                if (exc != null && exc is DataValidatingException)
                {
                    // The exception itself is a validation error, so only its translated text is
                    // shown and nothing is logged.
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
                }
                else if (exc != null && exc.InnerException != null && exc.InnerException is DataValidatingException)
                {
                    // A validation error wrapped one level deep is shown the same way; the outer
                    // exception is passed on, not the inner one.
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
                }
                else
                {
                    // Any other error is written to the log together with its stack trace before
                    // the user sees it.
                    Lanrarex.Ixvario.UI.Util.GUI_Logger.Instance.logMessage(
                        "Message: " + exc.Message + "\nStackTrace: " + exc.StackTrace);
                    // The message box is modal, so the finally block below runs only after the
                    // user has closed it.
                    MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
            finally
            {                             
                // Cleared so that later user choices in the combos are handled again; while it
                // stays true, every combo TextChanged handler returns without doing anything.
                this.isEditing = false;
                // Field assignments above raised TextChanged and set globalTextChanged; clearing
                // it keeps the first Validating or Enter from treating loaded values as user
                // edits.
                this.globalTextChanged = false;
            } 
		}		

        /// <summary>
        /// Points the inherited help provider at this panel's help topic.
        /// </summary>
        private void setupHelpProvider()
        {
            this.helpProvider1.SetHelpKeyword(this, "Stier.htm");
        }
		
		/// <summary>
		/// Binds the scale drop-down to the inherited scaleNoList and selects the entry whose key
		/// matches the line's ScaleId. For example, with keys 1, 2 and 3 and a ScaleId of 3, the
		/// loop compares "3" with "1", then "2", then "3", stops at index 2 and sets the combo
		/// value to key 3; with no match this method sets no value.
		/// </summary>
		private void buildScaleCombo()
		{
            try
            {
            // The list must hold DictionaryEntry items, since the loop below casts each one; any
            // other item type throws InvalidCastException into the catch.
            cbScaleNo.DropDownList.DataSource = scaleNoList;
            cbScaleNo.DropDownList.DisplayMember = "Value";
            cbScaleNo.DropDownList.ValueMember = "Key";

			// Generates the grid columns from the bound items, so the column settings below have
			// columns to work on.
			cbScaleNo.DropDownList.RetrieveStructure();	
			// Column 0 is the key and column 1 the display text after RetrieveStructure, so only
			// the text is shown, sized to fit the list.
			cbScaleNo.DropDownList.Columns[1].Width = 120;
			cbScaleNo.DropDownList.Columns[0].Visible = false;
			
			// Reads the list back from the drop-down, so this cast fails into the catch if the
			// inherited list is not an ArrayList.
			ArrayList dsList = (ArrayList)cbScaleNo.DropDownList.DataSource;
			for(int i=0; i < dsList.Count; i++)
			{			    
			    DictionaryEntry de = (DictionaryEntry) dsList[i];
				// string.Concat turns the key into its text, so an id and a key of different
				// numeric types can still match; an int 3 and a long 3 both print "3".
				if(this.recirculation.ScaleId.ToString() == string.Concat(de.Key))
				{
					// The entry is read again from cbScaleNo.DataSource at the same index, which
					// assumes the combo and its drop-down list share one list in the same order.
					cbScaleNo.Value = ((DictionaryEntry) ((ArrayList) cbScaleNo.DataSource)[i]).Key;
					// The first match wins; later entries with the same key are never looked at.
					break;
				}				
            }
            }
            catch (Exception exc)
            {
                // If this step fails, the scale combo may be bound but unselected, and setData
                // goes on with the agitator speed combo.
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
                    Lanrarex.Ixvario.UI.Util.GUI_Logger.Instance.logMessage(
                        "Message: " + exc.Message + "\nStackTrace: " + exc.StackTrace);
                    MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
		}				

        /// <summary>
        /// Binds the digital agitator speed drop-down to the inherited agitatorSpeedList and
        /// selects by comparing each entry's key with the line's DigitalAgitatorSpeed. For example,
        /// a stored speed of 1 matches the entry with key 1 at index 1, and the combo gets that
        /// entry's text as its value.
        /// </summary>
        private void buildAgitatorSpeedCombo()
		{
            try
            {
                cbDigitalAgitatorSpeed.DropDownList.DataSource = agitatorSpeedList;
                cbDigitalAgitatorSpeed.DropDownList.DisplayMember = "Value";
                cbDigitalAgitatorSpeed.DropDownList.ValueMember = "Value";

                cbDigitalAgitatorSpeed.DropDownList.RetrieveStructure();
                // The text column is as wide as the combo itself, so the drop-down list matches
                // the control width.
                cbDigitalAgitatorSpeed.DropDownList.Columns[1].Width = cbDigitalAgitatorSpeed.Width;
                cbDigitalAgitatorSpeed.DropDownList.Columns[0].Visible = false;

                ArrayList digAgitList = (ArrayList)cbDigitalAgitatorSpeed.DropDownList.DataSource;
                for (int i = 0; i < digAgitList.Count; i++)
                {
                    DictionaryEntry de = (DictionaryEntry)digAgitList[i];
                    if (recirculation.DigitalAgitatorSpeed.ToString() == string.Concat(de.Key))
                    {
                        // ValueMember is "Value" here, so the combo is set to the display text of
                        // the matching entry, while matching is done on the key. Scale combo uses
                        // "Key" for both, so the two combos hold different kinds of value.
                        cbDigitalAgitatorSpeed.Value = ((DictionaryEntry)((ArrayList)cbDigitalAgitatorSpeed.DataSource)[i]).Value;
                        break;
                    }
                }
            }
            catch (Exception exc)
            {
                // If this step fails, the speed combo may be bound but unselected, and setData
                // goes on with setFields.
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
                    Lanrarex.Ixvario.UI.Util.GUI_Logger.Instance.logMessage(
                        "Message: " + exc.Message + "\nStackTrace: " + exc.StackTrace);
                    MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
		}

        /// <summary>
        /// Builds the recirculation type list with two entries, single scale and multi scale on
        /// pipe circuit, each paired with its text in the user's language, then selects the one
        /// matching the line's type.
        /// </summary>
        private void buildRecirculationTypeCombo()
		{
            try
            {
                // A new list on each call, so running setData again adds no duplicates, unlike the
                // pump direction list, which has to be cleared.
                ArrayList recirculationTypeAL = new ArrayList();

                // The order of these Add calls is the order shown in the drop-down, single scale
                // first.
                recirculationTypeAL.Add(new DictionaryEntry(RECIRCULATION_TYPE.SINGLE_SCALE, coh.getConstText(CLIENT_LANGUAGE.RECIRCULATION_TYPE_RECIRCULATION_TYPE_SINGLE_SCALE, coh.getUser().Language)));
                recirculationTypeAL.Add(new DictionaryEntry(RECIRCULATION_TYPE.MULTI_SCALE_ON_PIPECIRCUIT, coh.getConstText(CLIENT_LANGUAGE.RECIRCULATION_TYPE_RECIRCULATION_TYPE_MULTI_SCALE_ON_PIPECIRCUIT, coh.getUser().Language)));

                cbRecirculationTypeRecirculation.DropDownList.DataSource = recirculationTypeAL;
                cbRecirculationTypeRecirculation.DropDownList.DisplayMember = "Value";
                // The value member is the text, so the combo's value is the translated name; this
                // is why Recirculation_Paint has to find the row by its text.
                cbRecirculationTypeRecirculation.DropDownList.ValueMember = "Value";

                cbRecirculationTypeRecirculation.DropDownList.RetrieveStructure();
                cbRecirculationTypeRecirculation.DropDownList.Columns[1].Width = cbRecirculationTypeRecirculation.Width;
                cbRecirculationTypeRecirculation.DropDownList.Columns[0].Visible = false;

                ArrayList dsList = (ArrayList)cbRecirculationTypeRecirculation.DropDownList.DataSource;
                for (int i = 0; i < dsList.Count; i++)
                {
                    DictionaryEntry de = (DictionaryEntry)dsList[i];
                    // Keys are enum values, so ToString gives the enum member name, and the stored
                    // type must print the same name to be selected. With no match, the combo keeps
                    // no value.
                    if (this.recirculation.RecirculationType.ToString() == de.Key.ToString())
                    {
                        cbRecirculationTypeRecirculation.Value = ((DictionaryEntry)((ArrayList)cbRecirculationTypeRecirculation.DataSource)[i]).Value;
                        break;
                    }
                }
            }
            catch (Exception exc)
            {
                // On failure the type combo may stay unbound or unselected, and
                // Recirculation_Paint then finds no matching row, so the secondary scale box keeps
                // its enabled state from the designer.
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
                    Lanrarex.Ixvario.UI.Util.GUI_Logger.Instance.logMessage(
                        "Message: " + exc.Message + "\nStackTrace: " + exc.StackTrace);
                    MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
		}

	    /// <summary>
	    /// Copies the four numeric values into their text boxes as their plain ToString text, so a
	    /// time of 5 minutes shows as "5".
	    /// </summary>
	    private void setFields()
		{	
            try
            {
                // The text boxes take the raw numbers as text; the MaxLength of 3 or 2 set in the
                // designer does not limit text set in code.
                txtAnalogAgitatorSpeed.Text = this.recirculation.AnalogAgitatorSpeed.ToString();	
                txtPipeCircuitNoRecirculation.Text = this.recirculation.PipeCircuitNo.ToString();
                txtRecirculationTimeInMinRecirculation.Text = this.recirculation.RecirculationTimeInMin.ToString();
                // The secondary scale id is filled whatever the type is; only the box's Enabled
                // state depends on the type.
                txtSecondaryScaleIdRecirculation.Text = this.recirculation.SecondaryScaleId.ToString();
            }
            catch (Exception exc)
            {
                // A null line fails at the first assignment, so the later boxes keep whatever text
                // they had before.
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
                    Lanrarex.Ixvario.UI.Util.GUI_Logger.Instance.logMessage(
                        "Message: " + exc.Message + "\nStackTrace: " + exc.StackTrace);
                    MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
		}

        /// <summary>
        /// Refills the pump direction list with four entries, inward, outward, stop and
        /// alternating, each with its text in the user's language, binds it and selects the line's
        /// direction.
        /// </summary>
        private void buildPumpDirectionCombo()
		{
            try
            {
                // Cleared first because the list is a field and setData can run again for another
                // program line; without it, entries would repeat.
                pumpDirectionAL.Clear();
                // The key is stored as a PUMP_DIRECTION value, so the loop below compares its
                // printed form with the printed form of the line's PumpDirection.
                pumpDirectionAL.Add(new DictionaryEntry((PUMP_DIRECTION)PUMP_DIRECTION.INWARD, coh.getConstText(CLIENT_LANGUAGE.PUMP_DIRECTION_INWARD, coh.getUser().Language)));
                pumpDirectionAL.Add(new DictionaryEntry((PUMP_DIRECTION)PUMP_DIRECTION.OUTWARD, coh.getConstText(CLIENT_LANGUAGE.PUMP_DIRECTION_OUTWARD, coh.getUser().Language)));
                pumpDirectionAL.Add(new DictionaryEntry((PUMP_DIRECTION)PUMP_DIRECTION.STOP, coh.getConstText(CLIENT_LANGUAGE.PUMP_DIRECTION_STOP, coh.getUser().Language)));
                pumpDirectionAL.Add(new DictionaryEntry((PUMP_DIRECTION)PUMP_DIRECTION.ALTERNATING, coh.getConstText(CLIENT_LANGUAGE.PUMP_DIRECTION_ALTERNATING, coh.getUser().Language)));

                cbPumpDirectionRecirculation.DropDownList.DataSource = pumpDirectionAL;
                cbPumpDirectionRecirculation.DropDownList.DisplayMember = "Value";
                // As with the type combo, the value member is the text, so the combo's Value holds
                // the translated name rather than the direction itself.
                cbPumpDirectionRecirculation.DropDownList.ValueMember = "Value";

                cbPumpDirectionRecirculation.DropDownList.RetrieveStructure();
                cbPumpDirectionRecirculation.DropDownList.Columns[1].Width = cbPumpDirectionRecirculation.Width;
                cbPumpDirectionRecirculation.DropDownList.Columns[0].Visible = false;

                ArrayList dsList = (ArrayList)cbPumpDirectionRecirculation.DropDownList.DataSource;
                for (int i = 0; i < dsList.Count; i++)
                {
                    DictionaryEntry de = (DictionaryEntry)dsList[i];
                    // Matching is by enum name as in the type combo; a pump direction outside the
                    // four listed entries leaves the combo without a selection.
                    if (recirculation.PumpDirection.ToString() == de.Key.ToString())
                    {
                        cbPumpDirectionRecirculation.Value = ((DictionaryEntry)((ArrayList)cbPumpDirectionRecirculation.DataSource)[i]).Value;
                        break;
                    }
                }
            }
            catch (Exception exc)
            {
                // On failure the direction combo may be left unbound or unselected; setData still
                // runs the type combo and check box steps.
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
                    Lanrarex.Ixvario.UI.Util.GUI_Logger.Instance.logMessage(
                        "Message: " + exc.Message + "\nStackTrace: " + exc.StackTrace);
                    MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
		}

        /// <summary>
        /// Sets the check box to Checked or Unchecked from RecirculateWithoutValidate; the
        /// indeterminate state is never used.
        /// </summary>
        private void setCheckBoxes()
        {
            try
            {
                // The check box mirrors the flag only; user changes are reported through the
                // MouseUp and KeyUp handlers, not through CheckedChanged.
                if (this.recirculation.RecirculateWithoutValidate)
                {
                    this.cbRecirculateWithoutValidateRecirculation.CheckState = CheckState.Checked;
                }
                else
                {
                    this.cbRecirculateWithoutValidateRecirculation.CheckState = CheckState.Unchecked;
                }                
            }
            catch (Exception exc)
            {
                // A null line lands here, and the box keeps its previous state.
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
                    Lanrarex.Ixvario.UI.Util.GUI_Logger.Instance.logMessage(
                        "Message: " + exc.Message + "\nStackTrace: " + exc.StackTrace);
                    MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
        }

	    #region Eventhandling

		/// <summary>
		/// Hands a new scale choice to the inherited setScaleNo with the combo as sender; during
		/// setData the flag is already set, so selecting the loaded scale is not reported.
		/// </summary>
		private void cbScaleNo_TextChanged(object sender, System.EventArgs e)
		{
			// The flag is set before the call and cleared in finally, so a TextChanged raised
			// while the change is applied does not recurse, and an exception never leaves the
			// panel locked.
			if(!this.isEditing)
			{
                try
                {
                    this.isEditing = true;
				    setScaleNo(sender, e);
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
                        Lanrarex.Ixvario.UI.Util.GUI_Logger.Instance.logMessage(
                            "Message: " + exc.Message + "\nStackTrace: " + exc.StackTrace);
                        MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                }
                finally
                {
                    this.isEditing = false;
                }
			}
		}
		
        /// <summary>
        /// Same pattern as the scale handler, but for setDigitalAgitatorSpeed; the loaded speed is
        /// not sent back because setData holds the flag while it fills the combo.
        /// </summary>
        private void cbDigitalAgitatorSpeed_TextChanged(object sender, System.EventArgs e)
		{
			if(!this.isEditing)
			{
                try
                {
                    this.isEditing = true;
				    setDigitalAgitatorSpeed(sender, e);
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
                        Lanrarex.Ixvario.UI.Util.GUI_Logger.Instance.logMessage(
                            "Message: " + exc.Message + "\nStackTrace: " + exc.StackTrace);
                        MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                }
                finally
                {
                    this.isEditing = false;
                }
			}
		}
		
        /// <summary>
        /// Despite its name, all four numeric text boxes use this handler, so sender tells
        /// setAnalogAgitatorSpeedValidating which box is losing focus, and passing the cancel args
        /// lets that method set e.Cancel.
        /// </summary>
        private void txtAnalogAgitatorSpeed_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Only runs when the text changed since the last check; the flag is cleared in finally
			// even on failure, so the same text is not checked twice, on leaving the box and again
			// on Enter.
			if(this.globalTextChanged)
			{
                try
                {
				    setAnalogAgitatorSpeedValidating(sender, e);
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
                        Lanrarex.Ixvario.UI.Util.GUI_Logger.Instance.logMessage(
                            "Message: " + exc.Message + "\nStackTrace: " + exc.StackTrace);
                        MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                }
                finally
                {
                    this.globalTextChanged = false;
                }
			}
		}
		
        /// <summary>
        /// Also shared by all four numeric boxes; Enter hands the box to setAnalogAgitatorSpeedKey,
        /// while any other key leaves the flag set, so the check still runs when the box loses
        /// focus.
        /// </summary>
        private void txtAnalogAgitatorSpeed_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(this.globalTextChanged)
			{
				// Enter runs the same check as leaving the box, so a value can be confirmed
				// without moving focus.
				if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Enter)
				{
                    try
                    {
                        setAnalogAgitatorSpeedKey(sender, e);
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
                            Lanrarex.Ixvario.UI.Util.GUI_Logger.Instance.logMessage(
                                "Message: " + exc.Message + "\nStackTrace: " + exc.StackTrace);
                            MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        }
                    }
                    finally
                    {
                        this.globalTextChanged = false;
                    }
				}
			}
		}
		
        /// <summary>
        /// A chosen pump direction goes straight to validateCombo on the ProgramProcessesCC four
        /// parents up; the flag makes this handler ignore the loading in setData and any text
        /// change raised while the call runs.
        /// </summary>
        private void cbPumpDirectionRecirculation_TextChanged(object sender, System.EventArgs e)
		{
			if(!this.isEditing)
			{
                try
                {
                    // Set before the parent lookup, so if the parent is missing or of another
                    // type, the error is still caught and the flag is still cleared in finally.
                    this.isEditing = true;
                    ((ProgramProcessesCC)(object)this.Parent.Parent.Parent.Parent).validateCombo(sender, e);
			    }
                catch (Exception exc)
                {
                    // A null parent gives a NullReferenceException and a parent of another type
                    // gives an InvalidCastException; both land in the log-and-show branch.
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
                        Lanrarex.Ixvario.UI.Util.GUI_Logger.Instance.logMessage(
                            "Message: " + exc.Message + "\nStackTrace: " + exc.StackTrace);
                        MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                }
                finally
                {
                    this.isEditing = false;
                }
			}
		}

        /// <summary>
        /// Sends the box text to validateTextbox with the cancel args and no key args, but only
        /// when a change is pending.
        /// </summary>
        private void txtValidating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if(this.globalTextChanged)
			{
                try
                {
                    ((ProgramProcessesCC)(object)this.Parent.Parent.Parent.Parent).validateTextbox(((AdvTextBox)sender).Text,
                        sender, null, e);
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
                        Lanrarex.Ixvario.UI.Util.GUI_Logger.Instance.logMessage(
                            "Message: " + exc.Message + "\nStackTrace: " + exc.StackTrace);
                        MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                }
                finally
                {
                    this.globalTextChanged = false;
                }
			}
		}
		
        private void txtKeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Holds the same rules as the analog-speed handler; validateTextbox gets the key args
			// and no cancel args, so it cannot cancel focus here.
			if(this.globalTextChanged)
			{
				if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Enter)
				{
                    try
                    {
                        ((ProgramProcessesCC)(object)this.Parent.Parent.Parent.Parent).validateTextbox(((AdvTextBox)sender).Text,
                            sender, e, null);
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
                            Lanrarex.Ixvario.UI.Util.GUI_Logger.Instance.logMessage(
                                "Message: " + exc.Message + "\nStackTrace: " + exc.StackTrace);
                            MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        }
                    }
                    finally
                    {
                        this.globalTextChanged = false;
                    }
				}
			}
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            Janus.Windows.GridEX.GridEXLayout cbDigitalAgitatorSpeed_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout cbScaleNo_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout cbPumpDirectionRecirculation_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout cbRecirculationTypeRecirculation_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.pnlProgramLineCC = new System.Windows.Forms.Panel();
            this.lblI = new System.Windows.Forms.Label();
            this.txtAnalogAgitatorSpeed = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.lblAnalogAgitatorSpeed = new System.Windows.Forms.Label();
            this.lblDigitalAgitatorSpeed = new System.Windows.Forms.Label();
            this.lbl3 = new System.Windows.Forms.Label();
            this.lbl2 = new System.Windows.Forms.Label();
            this.lblScaleNo = new System.Windows.Forms.Label();
            this.lbl1 = new System.Windows.Forms.Label();
            this.cbDigitalAgitatorSpeed = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.cbScaleNo = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.cbPumpDirectionRecirculation = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.lblPipeCircuitNo = new System.Windows.Forms.Label();
            this.lbl4 = new System.Windows.Forms.Label();
            this.txtPipeCircuitNoRecirculation = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.lblPumpDirection = new System.Windows.Forms.Label();
            this.lbl5 = new System.Windows.Forms.Label();
            this.txtRecirculationTimeInMinRecirculation = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.lblRecirculationTimeInMin = new System.Windows.Forms.Label();
            this.lbl6 = new System.Windows.Forms.Label();
            this.txtSecondaryScaleIdRecirculation = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.lblRecirculationType = new System.Windows.Forms.Label();
            this.lbl7 = new System.Windows.Forms.Label();
            this.cbRecirculationTypeRecirculation = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.lblSecondaryScaleId = new System.Windows.Forms.Label();
            this.lbl8 = new System.Windows.Forms.Label();
            this.lblRecirculateWithoutValidate = new System.Windows.Forms.Label();
            this.cbRecirculateWithoutValidateRecirculation = new System.Windows.Forms.CheckBox();
            this.lbl9 = new System.Windows.Forms.Label();
            this.pnlProgramLineCC.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlProgramLineCC
            // 
            this.pnlProgramLineCC.Controls.Add(this.lblI);
            this.pnlProgramLineCC.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlProgramLineCC.Location = new System.Drawing.Point(0, 0);
            this.pnlProgramLineCC.Name = "pnlProgramLineCC";
            this.pnlProgramLineCC.Size = new System.Drawing.Size(376, 24);
            this.pnlProgramLineCC.TabIndex = 88;
            // 
            // lblI
            // 
            this.lblI.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblI.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblI.Location = new System.Drawing.Point(0, 0);
            this.lblI.Name = "lblI";
            this.lblI.Size = new System.Drawing.Size(376, 24);
            this.lblI.TabIndex = 1000;
            this.lblI.Text = "Recirculation";
            this.lblI.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // txtAnalogAgitatorSpeed
            // 
            this.txtAnalogAgitatorSpeed.Location = new System.Drawing.Point(240, 104);
            this.txtAnalogAgitatorSpeed.MaxLength = 3;
            this.txtAnalogAgitatorSpeed.Name = "txtAnalogAgitatorSpeed";
            this.txtAnalogAgitatorSpeed.Size = new System.Drawing.Size(120, 20);
            this.txtAnalogAgitatorSpeed.TabIndex = 3;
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
            this.lblAnalogAgitatorSpeed.Location = new System.Drawing.Point(32, 104);
            this.lblAnalogAgitatorSpeed.Name = "lblAnalogAgitatorSpeed";
            this.lblAnalogAgitatorSpeed.Size = new System.Drawing.Size(127, 16);
            this.lblAnalogAgitatorSpeed.TabIndex = 87;
            this.lblAnalogAgitatorSpeed.Text = "Analog agitator speed %";
            // 
            // lblDigitalAgitatorSpeed
            // 
            this.lblDigitalAgitatorSpeed.AutoSize = true;
            this.lblDigitalAgitatorSpeed.Location = new System.Drawing.Point(32, 80);
            this.lblDigitalAgitatorSpeed.Name = "lblDigitalAgitatorSpeed";
            this.lblDigitalAgitatorSpeed.Size = new System.Drawing.Size(111, 16);
            this.lblDigitalAgitatorSpeed.TabIndex = 86;
            this.lblDigitalAgitatorSpeed.Text = "Digital agitator speed";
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
            // lblScaleNo
            // 
            this.lblScaleNo.AutoSize = true;
            this.lblScaleNo.Location = new System.Drawing.Point(32, 56);
            this.lblScaleNo.Name = "lblScaleNo";
            this.lblScaleNo.Size = new System.Drawing.Size(53, 16);
            this.lblScaleNo.TabIndex = 83;
            this.lblScaleNo.Text = "Scale No.";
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
            // cbDigitalAgitatorSpeed
            // 
            this.cbDigitalAgitatorSpeed.BackColor = System.Drawing.SystemColors.Window;
            this.cbDigitalAgitatorSpeed.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            this.cbDigitalAgitatorSpeed.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            cbDigitalAgitatorSpeed_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage" +
                " /><Font>Microsoft Sans Serif, 8.25pt</Font><AllowEdit>False</AllowEdit><ColumnH" +
                "eaders>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByBo" +
                "xVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></Grid" +
                "EXLayoutData>";
            this.cbDigitalAgitatorSpeed.DesignTimeLayout = cbDigitalAgitatorSpeed_DesignTimeLayout;
            this.cbDigitalAgitatorSpeed.DisplayMember = "";
            this.cbDigitalAgitatorSpeed.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cbDigitalAgitatorSpeed.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Center;
            this.cbDigitalAgitatorSpeed.Location = new System.Drawing.Point(240, 80);
            this.cbDigitalAgitatorSpeed.Name = "cbDigitalAgitatorSpeed";
            this.cbDigitalAgitatorSpeed.Size = new System.Drawing.Size(120, 20);
            this.cbDigitalAgitatorSpeed.TabIndex = 2;
            this.cbDigitalAgitatorSpeed.Tag = "lblDigitalAgitatorSpeed";
            this.cbDigitalAgitatorSpeed.ValueMember = "";
            this.cbDigitalAgitatorSpeed.TextChanged += new System.EventHandler(this.cbDigitalAgitatorSpeed_TextChanged);
            // 
            // cbScaleNo
            // 
            this.cbScaleNo.BackColor = System.Drawing.SystemColors.Window;
            this.cbScaleNo.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            this.cbScaleNo.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            cbScaleNo_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage" +
                " /><Font>Microsoft Sans Serif, 8.25pt</Font><AllowEdit>False</AllowEdit><ColumnH" +
                "eaders>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByBo" +
                "xVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></Grid" +
                "EXLayoutData>";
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
            // cbPumpDirectionRecirculation
            // 
            this.cbPumpDirectionRecirculation.BackColor = System.Drawing.SystemColors.Window;
            this.cbPumpDirectionRecirculation.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            this.cbPumpDirectionRecirculation.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            cbPumpDirectionRecirculation_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage" +
                " /><Font>Microsoft Sans Serif, 8.25pt</Font><AllowEdit>False</AllowEdit><ColumnH" +
                "eaders>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByBo" +
                "xVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></Grid" +
                "EXLayoutData>";
            this.cbPumpDirectionRecirculation.DesignTimeLayout = cbPumpDirectionRecirculation_DesignTimeLayout;
            this.cbPumpDirectionRecirculation.DisplayMember = "";
            this.cbPumpDirectionRecirculation.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cbPumpDirectionRecirculation.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Center;
            this.cbPumpDirectionRecirculation.Location = new System.Drawing.Point(240, 152);
            this.cbPumpDirectionRecirculation.Name = "cbPumpDirectionRecirculation";
            this.cbPumpDirectionRecirculation.Size = new System.Drawing.Size(120, 20);
            this.cbPumpDirectionRecirculation.TabIndex = 5;
            this.cbPumpDirectionRecirculation.Tag = "lblPumpDirection";
            this.cbPumpDirectionRecirculation.ValueMember = "";
            this.cbPumpDirectionRecirculation.TextChanged += new System.EventHandler(this.cbPumpDirectionRecirculation_TextChanged);
            // 
            // lblPipeCircuitNo
            // 
            this.lblPipeCircuitNo.AutoSize = true;
            this.lblPipeCircuitNo.Location = new System.Drawing.Point(32, 128);
            this.lblPipeCircuitNo.Name = "lblPipeCircuitNo";
            this.lblPipeCircuitNo.Size = new System.Drawing.Size(77, 16);
            this.lblPipeCircuitNo.TabIndex = 180;
            this.lblPipeCircuitNo.Text = "Pipecircuit No.";
            // 
            // lbl4
            // 
            this.lbl4.AutoSize = true;
            this.lbl4.Location = new System.Drawing.Point(8, 104);
            this.lbl4.Name = "lbl4";
            this.lbl4.Size = new System.Drawing.Size(10, 16);
            this.lbl4.TabIndex = 179;
            this.lbl4.Text = "4";
            // 
            // txtPipeCircuitNoRecirculation
            // 
            this.txtPipeCircuitNoRecirculation.Location = new System.Drawing.Point(240, 128);
            this.txtPipeCircuitNoRecirculation.MaxLength = 2;
            this.txtPipeCircuitNoRecirculation.Name = "txtPipeCircuitNoRecirculation";
            this.txtPipeCircuitNoRecirculation.Size = new System.Drawing.Size(120, 20);
            this.txtPipeCircuitNoRecirculation.TabIndex = 4;
            this.txtPipeCircuitNoRecirculation.Tag = "lblPipeCircuitNo";
            this.txtPipeCircuitNoRecirculation.Text = "";
            this.txtPipeCircuitNoRecirculation.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPipeCircuitNoRecirculation.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
            this.txtPipeCircuitNoRecirculation.Validating += new System.ComponentModel.CancelEventHandler(this.txtAnalogAgitatorSpeed_Validating);
            this.txtPipeCircuitNoRecirculation.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtAnalogAgitatorSpeed_KeyUp);
            this.txtPipeCircuitNoRecirculation.TextChanged += new System.EventHandler(this.txtAnalogAgitatorSpeed_TextChanged);
            // 
            // lblPumpDirection
            // 
            this.lblPumpDirection.AutoSize = true;
            this.lblPumpDirection.Location = new System.Drawing.Point(32, 152);
            this.lblPumpDirection.Name = "lblPumpDirection";
            this.lblPumpDirection.Size = new System.Drawing.Size(80, 16);
            this.lblPumpDirection.TabIndex = 184;
            this.lblPumpDirection.Text = "Pump direction";
            // 
            // lbl5
            // 
            this.lbl5.AutoSize = true;
            this.lbl5.Location = new System.Drawing.Point(8, 128);
            this.lbl5.Name = "lbl5";
            this.lbl5.Size = new System.Drawing.Size(10, 16);
            this.lbl5.TabIndex = 183;
            this.lbl5.Text = "5";
            // 
            // txtRecirculationTimeInMinRecirculation
            // 
            this.txtRecirculationTimeInMinRecirculation.Location = new System.Drawing.Point(240, 176);
            this.txtRecirculationTimeInMinRecirculation.MaxLength = 2;
            this.txtRecirculationTimeInMinRecirculation.Name = "txtRecirculationTimeInMinRecirculation";
            this.txtRecirculationTimeInMinRecirculation.Size = new System.Drawing.Size(120, 20);
            this.txtRecirculationTimeInMinRecirculation.TabIndex = 6;
            this.txtRecirculationTimeInMinRecirculation.Tag = "lblRecirculationTimeInMin";
            this.txtRecirculationTimeInMinRecirculation.Text = "";
            this.txtRecirculationTimeInMinRecirculation.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtRecirculationTimeInMinRecirculation.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
            this.txtRecirculationTimeInMinRecirculation.Validating += new System.ComponentModel.CancelEventHandler(this.txtAnalogAgitatorSpeed_Validating);
            this.txtRecirculationTimeInMinRecirculation.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtAnalogAgitatorSpeed_KeyUp);
            this.txtRecirculationTimeInMinRecirculation.TextChanged += new System.EventHandler(this.txtAnalogAgitatorSpeed_TextChanged);
            // 
            // lblRecirculationTimeInMin
            // 
            this.lblRecirculationTimeInMin.AutoSize = true;
            this.lblRecirculationTimeInMin.Location = new System.Drawing.Point(32, 176);
            this.lblRecirculationTimeInMin.Name = "lblRecirculationTimeInMin";
            this.lblRecirculationTimeInMin.Size = new System.Drawing.Size(131, 16);
            this.lblRecirculationTimeInMin.TabIndex = 187;
            this.lblRecirculationTimeInMin.Text = "Recirculation time in min.";
            // 
            // lbl6
            // 
            this.lbl6.AutoSize = true;
            this.lbl6.Location = new System.Drawing.Point(8, 152);
            this.lbl6.Name = "lbl6";
            this.lbl6.Size = new System.Drawing.Size(10, 16);
            this.lbl6.TabIndex = 186;
            this.lbl6.Text = "6";
            // 
            // txtSecondaryScaleIdRecirculation
            // 
            this.txtSecondaryScaleIdRecirculation.Location = new System.Drawing.Point(240, 200);
            this.txtSecondaryScaleIdRecirculation.MaxLength = 2;
            this.txtSecondaryScaleIdRecirculation.Name = "txtSecondaryScaleIdRecirculation";
            this.txtSecondaryScaleIdRecirculation.Size = new System.Drawing.Size(120, 20);
            this.txtSecondaryScaleIdRecirculation.TabIndex = 7;
            this.txtSecondaryScaleIdRecirculation.Tag = "lblSecondaryScaleId";
            this.txtSecondaryScaleIdRecirculation.Text = "";
            this.txtSecondaryScaleIdRecirculation.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSecondaryScaleIdRecirculation.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
            this.txtSecondaryScaleIdRecirculation.Validating += new System.ComponentModel.CancelEventHandler(this.txtAnalogAgitatorSpeed_Validating);
            this.txtSecondaryScaleIdRecirculation.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtAnalogAgitatorSpeed_KeyUp);
            this.txtSecondaryScaleIdRecirculation.TextChanged += new System.EventHandler(this.txtAnalogAgitatorSpeed_TextChanged);
            // 
            // lblRecirculationType
            // 
            this.lblRecirculationType.AutoSize = true;
            this.lblRecirculationType.Location = new System.Drawing.Point(32, 32);
            this.lblRecirculationType.Name = "lblRecirculationType";
            this.lblRecirculationType.Size = new System.Drawing.Size(97, 16);
            this.lblRecirculationType.TabIndex = 190;
            this.lblRecirculationType.Text = "Recirculation type ";
            // 
            // lbl7
            // 
            this.lbl7.AutoSize = true;
            this.lbl7.Location = new System.Drawing.Point(8, 176);
            this.lbl7.Name = "lbl7";
            this.lbl7.Size = new System.Drawing.Size(10, 16);
            this.lbl7.TabIndex = 189;
            this.lbl7.Text = "7";
            // 
            // cbRecirculationTypeRecirculation
            // 
            this.cbRecirculationTypeRecirculation.BackColor = System.Drawing.SystemColors.Window;
            this.cbRecirculationTypeRecirculation.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            this.cbRecirculationTypeRecirculation.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            cbRecirculationTypeRecirculation_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage" +
                " /><Font>Microsoft Sans Serif, 8.25pt</Font><AllowEdit>False</AllowEdit><ColumnH" +
                "eaders>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByBo" +
                "xVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></Grid" +
                "EXLayoutData>";
            this.cbRecirculationTypeRecirculation.DesignTimeLayout = cbRecirculationTypeRecirculation_DesignTimeLayout;
            this.cbRecirculationTypeRecirculation.DisplayMember = "";
            this.cbRecirculationTypeRecirculation.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cbRecirculationTypeRecirculation.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Center;
            this.cbRecirculationTypeRecirculation.Location = new System.Drawing.Point(240, 32);
            this.cbRecirculationTypeRecirculation.Name = "cbRecirculationTypeRecirculation";
            this.cbRecirculationTypeRecirculation.Size = new System.Drawing.Size(120, 20);
            this.cbRecirculationTypeRecirculation.TabIndex = 0;
            this.cbRecirculationTypeRecirculation.Tag = "lblRecirculationType";
            this.cbRecirculationTypeRecirculation.ValueMember = "";
            this.cbRecirculationTypeRecirculation.TextChanged += new System.EventHandler(this.cbRecirculationTypeRecirculation_TextChanged);
            // 
            // lblSecondaryScaleId
            // 
            this.lblSecondaryScaleId.AutoSize = true;
            this.lblSecondaryScaleId.Location = new System.Drawing.Point(32, 200);
            this.lblSecondaryScaleId.Name = "lblSecondaryScaleId";
            this.lblSecondaryScaleId.Size = new System.Drawing.Size(103, 16);
            this.lblSecondaryScaleId.TabIndex = 193;
            this.lblSecondaryScaleId.Text = "Secondary scale id ";
            // 
            // lbl8
            // 
            this.lbl8.AutoSize = true;
            this.lbl8.Location = new System.Drawing.Point(8, 200);
            this.lbl8.Name = "lbl8";
            this.lbl8.Size = new System.Drawing.Size(10, 16);
            this.lbl8.TabIndex = 192;
            this.lbl8.Text = "8";
            // 
            // lblRecirculateWithoutValidate
            // 
            this.lblRecirculateWithoutValidate.AutoSize = true;
            this.lblRecirculateWithoutValidate.Location = new System.Drawing.Point(32, 224);
            this.lblRecirculateWithoutValidate.Name = "lblRecirculateWithoutValidate";
            this.lblRecirculateWithoutValidate.Size = new System.Drawing.Size(142, 16);
            this.lblRecirculateWithoutValidate.TabIndex = 198;
            this.lblRecirculateWithoutValidate.Text = "Recirculate without validate";
            // 
            // cbRecirculateWithoutValidateRecirculation
            // 
            this.cbRecirculateWithoutValidateRecirculation.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbRecirculateWithoutValidateRecirculation.Location = new System.Drawing.Point(344, 221);
            this.cbRecirculateWithoutValidateRecirculation.Name = "cbRecirculateWithoutValidateRecirculation";
            this.cbRecirculateWithoutValidateRecirculation.Size = new System.Drawing.Size(16, 24);
            this.cbRecirculateWithoutValidateRecirculation.TabIndex = 8;
            this.cbRecirculateWithoutValidateRecirculation.Tag = "lblIsResidueFree";
            this.cbRecirculateWithoutValidateRecirculation.MouseUp += new System.Windows.Forms.MouseEventHandler(this.cbRecirculateWithoutValidateRecirculation_MouseUp);
            this.cbRecirculateWithoutValidateRecirculation.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cbRecirculateWithoutValidateRecirculation_KeyUp);
            // 
            // lbl9
            // 
            this.lbl9.AutoSize = true;
            this.lbl9.Location = new System.Drawing.Point(8, 224);
            this.lbl9.Name = "lbl9";
            this.lbl9.Size = new System.Drawing.Size(10, 16);
            this.lbl9.TabIndex = 197;
            this.lbl9.Text = "9";
            // 
            // Recirculation
            // 
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.lblRecirculateWithoutValidate);
            this.Controls.Add(this.cbRecirculateWithoutValidateRecirculation);
            this.Controls.Add(this.lbl9);
            this.Controls.Add(this.cbRecirculationTypeRecirculation);
            this.Controls.Add(this.lblSecondaryScaleId);
            this.Controls.Add(this.lbl8);
            this.Controls.Add(this.txtSecondaryScaleIdRecirculation);
            this.Controls.Add(this.lblRecirculationType);
            this.Controls.Add(this.lbl7);
            this.Controls.Add(this.txtRecirculationTimeInMinRecirculation);
            this.Controls.Add(this.lblRecirculationTimeInMin);
            this.Controls.Add(this.lbl6);
            this.Controls.Add(this.lblPumpDirection);
            this.Controls.Add(this.lbl5);
            this.Controls.Add(this.txtPipeCircuitNoRecirculation);
            this.Controls.Add(this.cbPumpDirectionRecirculation);
            this.Controls.Add(this.lblPipeCircuitNo);
            this.Controls.Add(this.lbl4);
            this.Controls.Add(this.cbScaleNo);
            this.Controls.Add(this.cbDigitalAgitatorSpeed);
            this.Controls.Add(this.pnlProgramLineCC);
            this.Controls.Add(this.txtAnalogAgitatorSpeed);
            this.Controls.Add(this.lblAnalogAgitatorSpeed);
            this.Controls.Add(this.lblDigitalAgitatorSpeed);
            this.Controls.Add(this.lbl3);
            this.Controls.Add(this.lbl2);
            this.Controls.Add(this.lblScaleNo);
            this.Controls.Add(this.lbl1);
            this.Name = "Recirculation";
            this.Size = new System.Drawing.Size(376, 712);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Recirculation_Paint);
            this.pnlProgramLineCC.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
        
        private void txtAllowedKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Keys not in allowedKeyPress are swallowed, so only those characters can be typed;
            // text can still reach the box other ways, such as pasting.
            if (!this.allowedKeyPress.Contains(e.KeyChar))
            {
                // Control characters such as Backspace also arrive in KeyPress, so they are
                // dropped too unless the set holds them.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Releases designer components before the base control disposes its children.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // When disposing is false, as when called from a finalizer, managed objects are left
            // alone and only the base call runs.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void txtAnalogAgitatorSpeed_TextChanged(object sender, System.EventArgs e)
        {
            // Shared by all four text boxes, so one flag marks a pending edit in whichever box was
            // typed in last.
            this.globalTextChanged = true;
        }              

        /// <summary>
        /// On a type change, updates the secondary scale box first and then passes the combo to
        /// validateCombo; during setData isEditing is already true, so neither step runs for the
        /// loaded type.
        /// </summary>
        private void cbRecirculationTypeRecirculation_TextChanged(object sender, System.EventArgs e)
        {
            if (!this.isEditing)
            {
                this.isEditing = true;
                // Runs before validateCombo so the secondary-scale box is enabled or disabled for
                // the newly chosen type; Recirculation_Paint reads only the combo text, so null
                // sender and args are accepted.
                Recirculation_Paint(null, null);
                try
                {
                    ((ProgramProcessesCC)(object)this.Parent.Parent.Parent.Parent).validateCombo(sender, e);
                }
                catch (Exception exc)
                {
                    // The same two parent-lookup errors as in the pump direction handler are
                    // reported here, after the secondary scale box has already been updated.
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
                        Lanrarex.Ixvario.UI.Util.GUI_Logger.Instance.logMessage(
                            "Message: " + exc.Message + "\nStackTrace: " + exc.StackTrace);
                        MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                }
                finally
                {
                    this.isEditing = false;
                }               
            }
        }
		
		/// <summary>
		/// Keeps the secondary scale id box in step with the type combo on every repaint; the type
		/// handler also calls it directly with null arguments.
		/// </summary>
		private void Recirculation_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{								
            // DataSource is null until buildRecirculationTypeCombo has run, and Paint can fire
            // before setData, so the null check keeps the first paint from failing.
            ArrayList recirculationTypeAL = (ArrayList)cbRecirculationTypeRecirculation.DataSource;
            if (recirculationTypeAL != null)
            {
                lock (recirculationTypeAL.SyncRoot)
                {
                    foreach (DictionaryEntry de in recirculationTypeAL)
                    {
                        // The combo value is the display text, not the enum, so the row is found
                        // by comparing its translated text and then testing its key. If two types
                        // translated to the same text, the last match would decide.
                        if (de.Value.ToString() == this.cbRecirculationTypeRecirculation.Text.Trim())
                        {
                            // Only MULTI_SCALE_ON_PIPECIRCUIT enables the secondary scale id;
                            // every other type disables it. If the text matches no row, the
                            // enabled state is left as it was.
                            if (de.Key.ToString() == RECIRCULATION_TYPE.MULTI_SCALE_ON_PIPECIRCUIT.ToString())
                            {
                                this.txtSecondaryScaleIdRecirculation.Enabled = true;
                            }
                            else
                            {
                                this.txtSecondaryScaleIdRecirculation.Enabled = false;
                            }
                        }
                    }                                     
                }
            }	
		}

        /// <summary>
        /// Reports a keyboard toggle of the check box to validateCheckBox on the ProgramProcessesCC
        /// four parents up; unlike the text handlers, it checks no pending flag, so every Space
        /// release is sent.
        /// </summary>
        private void cbRecirculateWithoutValidateRecirculation_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Space toggles a focused check box, so the change is reported on key release, after
            // the check state has already flipped.
            if (e.KeyCode == Keys.Space)
            {
                try
                {
                    ((ProgramProcessesCC)(object)this.Parent.Parent.Parent.Parent).validateCheckBox(sender, e);
                }
                catch (Exception exc)
                {
                    // Validation errors from the parent are shown translated here, and the check
                    // box keeps the state the key gave it.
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
                        Lanrarex.Ixvario.UI.Util.GUI_Logger.Instance.logMessage(
                            "Message: " + exc.Message + "\nStackTrace: " + exc.StackTrace);
                        MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                }
            }
        }

        /// <summary>
        /// Reports a mouse toggle through the same validateCheckBox call as the Space handler,
        /// passing the mouse args instead of key args.
        /// </summary>
        private void cbRecirculateWithoutValidateRecirculation_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Only a left click toggles the box; other buttons are ignored so no unchanged value
            // is sent.
            if (e.Button == MouseButtons.Left)
            {
                try
                {
                    ((ProgramProcessesCC)(object)this.Parent.Parent.Parent.Parent).validateCheckBox(sender, e);
                }
                catch (Exception exc)
                {
                    // As in the key handler, an error is reported here, and the check box keeps
                    // the state the click gave it.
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
                        Lanrarex.Ixvario.UI.Util.GUI_Logger.Instance.logMessage(
                            "Message: " + exc.Message + "\nStackTrace: " + exc.StackTrace);
                        MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                }
            }
        }
	}
}
