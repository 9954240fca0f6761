/*
 * Shows one water-dosage program line as an editable panel and passes each user change on for
 * validation. setData keeps the entity in waterDosage, fills the combos from lists that
 * setSuperAgitatorSpeed and setSuperScaleNo prepare or that are built here, and copies the plain
 * numbers into text boxes. Scale and agitator-speed changes go to setScaleNo and
 * setDigitalAgitatorSpeed. The four numeric boxes go to setAnalogAgitatorSpeedKey or
 * setAnalogAgitatorSpeedValidating, and the other four combos and the check box go to a
 * ProgramProcessesCC reached through four Parent steps. Two flags carry state between handlers:
 * isEditing mutes combo handlers during loading and while one change is handled, and
 * globalTextChanged marks typing in a numeric box since the last check.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.Data;
using Lanrarex.Ixvario.UI.Util;

namespace Lanrarex.Ixvario.UI.ProgramLines
{
	/// <summary>
	/// A user control whose layout comes from InitializeComponent and whose content comes only from
	/// setData. Until setData runs, no combo has a data source and the text boxes hold no text.
	/// </summary>
	public class WaterDosage : Lanrarex.Ixvario.UI.ProgramLines.SuperProgramLine
	{
		private Lanrarex.Ixvario.UI.Data.AdvTextBox txtAnalogAgitatorSpeed;
        private System.Windows.Forms.Label lblAnalogAgitatorSpeed;
        private System.Windows.Forms.Label lblDigitalAgitatorSpeed;
        private System.Windows.Forms.Label lbl3;
        private System.Windows.Forms.Label lbl2;
        private System.Windows.Forms.Label lblScaleNo;
        private System.Windows.Forms.Label lbl1;
		private System.Windows.Forms.Panel pnlProgramLineCC;
        private MultiColumnCombo cbScaleNo;
        private MultiColumnCombo cbDigitalAgitatorSpeed;
		/// <summary>
		/// The line being edited. setData assigns it, and setFields and every combo builder read it
		/// through this reference, so each of them needs setData to have run first.
		/// </summary>
		private Lanrarex.Ixvario.PDBServer.BusinessEntities.WaterDosage waterDosage;
		/// <summary>
		/// These four lists are created once with the panel and rebuilt in place by their build
		/// methods, so each combo stays bound to the same ArrayList object across repeated setData
		/// calls.
		/// </summary>
		private ArrayList pumpDirectionAL = new ArrayList();
		private ArrayList throttleValvesAL = new ArrayList();
		private ArrayList pauseBetweenFeedValvesAL = new ArrayList();
		private ArrayList dosageCurveWaterDosageAL = new ArrayList();
		private System.Windows.Forms.Label lbl4;
		private System.Windows.Forms.Label lbl5;
		private System.Windows.Forms.Label lbl6;
		private System.Windows.Forms.Label lbl7;
		private System.Windows.Forms.Label lbl8;
		private System.Windows.Forms.Label lbl9;
		private System.Windows.Forms.Label lbl10;
		private System.Windows.Forms.Label lblDosageInPercentOfDailyQuantity;
		private System.Windows.Forms.Label lblDosageCurve;
		private System.Windows.Forms.Label lblDosageFromPenNo;
		private System.Windows.Forms.Label lblDosageToPenNo;
		private System.Windows.Forms.Label lblPumpDirection;
		private System.Windows.Forms.Label lblThrottleValves;
		private System.Windows.Forms.Label lblPauseBetweenFeedValves;
		private Lanrarex.Ixvario.UI.Data.AdvTextBox txtDosageInPercentOfDailyQuantityWaterDosage;
		private Lanrarex.Ixvario.UI.Data.AdvTextBox txtDosageFromPenNoWaterDosage;
		private Lanrarex.Ixvario.UI.Data.AdvTextBox txtDosageToPenNoWaterDosage;
        private MultiColumnCombo cbPumpDirectionWaterDosage;
        private MultiColumnCombo cbThrottleValvesWaterDosage;
        private MultiColumnCombo cbPauseBetweenFeedValvesWaterDosage;
		private System.Windows.Forms.Label lblP;
        private MultiColumnCombo cbDosageCurveWaterDosage;
		private System.Windows.Forms.CheckBox cbResidueFree;
		private System.Windows.Forms.Label lblReverseFeeding;
		private System.Windows.Forms.Label lbl11;

		// Fields
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// InitializeComponent wires every event handler. The combos get no list here, so no match
		/// loop runs before setData.
		/// </summary>
		public WaterDosage()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

		}

        /// <summary>
        /// Loads one water-dosage program line into the panel. The shared agitator-speed and scale
        /// lists are set up before the combos that bind to them, and setFields runs before the
        /// remaining combos. The panel keeps a reference to programLine and reads it in every build
        /// step, so it must not be null. Validation errors are shown translated; any other failure
        /// is logged and shown in a message box.
        /// </summary>
        public void setData(Lanrarex.Ixvario.PDBServer.BusinessEntities.WaterDosage programLine)
        {
            // The build methods called below catch their own errors, so one failing combo does not
            // stop the rest. This outer catch handles failures from the help setup, the language
            // lookup and the two setSuper calls, and any of these skips every later step.
            try
            {
                this.setupHelpProvider();
                // isEditing is raised before any control is filled, so every combo TextChanged
                // handler sees it set and skips validation while the stored values are loaded;
                // without it each combo fill would send a change back to the program editor.
                isEditing = true;
                // Stored before any builder runs, because each builder compares its list against a
                // property of this entity. With a null entity, the first non-empty match loop
                // throws and that builder's own catch shows the error.
                this.waterDosage = programLine;

                // The header label takes its text from the language table for the current user's
                // language, replacing the fixed designer text.
                this.lblP.Text = coh.getConstText(CLIENT_LANGUAGE.WATER_DOSAGE_LANGUAGE, coh.getUser().Language);
                // These fill agitatorSpeedList and scaleNoList, which buildAgitatorSpeedCombo and
                // buildScaleCombo bind to next, so they must come first.
                this.setSuperAgitatorSpeed();
                this.setSuperScaleNo();

                // The scale and speed builders may run in either order, because each one touches
                // only its own combo, its own list and the entity.
                this.buildScaleCombo();
                this.buildAgitatorSpeedCombo();
                // None of the later builders reads the text boxes, so the position of setFields
                // among them does not change what the combos show.
                this.setFields();
                // These four builders make their own lists from language texts and the shared
                // curve list, so they do not depend on the setSuper calls above.
                this.buildPumpDirectionCombo();
                this.buildThrottleValvesCombo();
                this.buildPauseBetweenFeedValvesCombo();
                this.buildDosageCurveCombo();
            }
            catch(Exception exc)
            {
                // A DataValidatingException, thrown directly or carried as the inner exception,
                // goes to the translated message box. Every other exception takes the log-and-show
                // branch.
                if (exc != null && exc is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
				}
				else if (exc != null && exc.InnerException != null && exc.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
				{
					// The outer exception is passed here even though only its inner one is the
					// validation error, so the translating method receives the wrapper.
					GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
				}
				else
				{
					// The full stack trace goes only to the log, and the user sees just the
					// message with an error icon.
					GUI_Logger.Instance.logMessage("Message: " + exc.Message + "\nStackTrace: " + exc.StackTrace);
					System.Windows.Forms.MessageBox.Show(exc.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
				}
            }
			finally
			{
				// Lowered in finally so the panel accepts user edits even when loading failed
				// partway.
				this.isEditing = false;
				// Text boxes set their flag while setFields writes to them; clearing it here keeps
				// the first Return or focus loss after loading from validating values the user
				// never typed.
				this.globalTextChanged = false;
			}
        }

		/// <summary>
		/// Gives the panel its help topic for F1.
		/// </summary>
		private void setupHelpProvider()
		{
			// The keyword is set on this panel only; no child control gets one here.
			helpProvider1.SetHelpKeyword(this, "Stier.htm");
		}

        /// <summary>
        /// Binds the scale list and selects the entry whose key matches the line's ScaleId. Keys
        /// and ids are compared as strings, so a numeric id and a string key with the same text
        /// still match. When nothing matches, the combo keeps no selection.
        /// </summary>
        private void buildScaleCombo()
        {
            try
            {
                // RetrieveStructure has to follow the data source and the member names, because it
                // creates the columns that the next lines index by position.
                this.cbScaleNo.DropDownList.DataSource = this.scaleNoList;
                this.cbScaleNo.DropDownList.DisplayMember = "Value";
                this.cbScaleNo.DropDownList.ValueMember = "Key";
                this.cbScaleNo.DropDownList.RetrieveStructure();

                // Column 0 holds the key and is hidden, so only the scale name is shown; column 1
                // is the display text.
                this.cbScaleNo.DropDownList.Columns[1].Width = 120;
                this.cbScaleNo.DropDownList.Columns[0].Visible = false;

                // The cast requires the data source to stay an ArrayList of DictionaryEntry items;
                // an item of any other type makes the cast in the loop throw, and the catch below
                // reports it.
                ArrayList al = (ArrayList)this.cbScaleNo.DropDownList.DataSource;

                for (int i = 0; i < al.Count; i++)
                {
                    DictionaryEntry de = (DictionaryEntry)al[i];
                    // Example: ScaleId 3 matches an entry with key 3 or key "3", because both
                    // print as "3".
                    if (this.waterDosage.ScaleId.ToString() == de.Key.ToString())
                    {
                        // The combo's value member is the key, so the key is written, not the
                        // text.
                        this.cbScaleNo.Value = ((DictionaryEntry)((ArrayList)this.cbScaleNo.DataSource)[i]).Key;
                        // The first match wins, so a later entry with the same key is never
                        // selected. The value is taken from the combo's DataSource at the same
                        // index, so the loop relies on that list having the same order as al.
                        break;
                    }
                }
            }
            catch (Exception exc)
            {
                // This builder shows every failure as a plain error. It has no translated branch
                // for validation exceptions, unlike the other builders.
                GUI_Logger.Instance.logMessage("Message: " + exc.Message + "\nStackTrace: " + exc.StackTrace);
                System.Windows.Forms.MessageBox.Show(exc.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Binds the digital agitator speeds. Unlike the scale combo, both display and value member
        /// are "Value", so the selected entry is written back by its text while the match is made
        /// on its key.
        /// </summary>
        private void buildAgitatorSpeedCombo()
        {
            try
            {
                // agitatorSpeedList was filled by setSuperAgitatorSpeed just before this call. If
                // that call threw, setData's catch took over and this builder was never reached.
                this.cbDigitalAgitatorSpeed.DropDownList.DataSource = this.agitatorSpeedList;
                this.cbDigitalAgitatorSpeed.DropDownList.DisplayMember = "Value";
                this.cbDigitalAgitatorSpeed.DropDownList.ValueMember = "Value";
                this.cbDigitalAgitatorSpeed.DropDownList.RetrieveStructure();

                // The display column is widened to the combo's own width so the text is not cut
                // off in the drop-down.
                this.cbDigitalAgitatorSpeed.DropDownList.Columns[1].Width = this.cbDigitalAgitatorSpeed.Width;
                // Hiding the key column leaves only the text in view. The user picks by name,
                // while the loop below still matches on the key.
                this.cbDigitalAgitatorSpeed.DropDownList.Columns[0].Visible = false;

                ArrayList al = (ArrayList)this.cbDigitalAgitatorSpeed.DropDownList.DataSource;

                for (int i = 0; i < al.Count; i++)
                {
                    DictionaryEntry de = (DictionaryEntry)al[i];
                    // Example: a DigitalAgitatorSpeed of 2 matches the entry whose key prints as
                    // "2", and the combo then receives that entry's text.
                    if (this.waterDosage.DigitalAgitatorSpeed.ToString() == de.Key.ToString())
                    {
                        this.cbDigitalAgitatorSpeed.Value = ((DictionaryEntry)((ArrayList)this.cbDigitalAgitatorSpeed.DataSource)[i]).Value;
                        break;
                    }
                }
            }
            catch (Exception exc)
            {
                // The same three-way error handling as in setData: translated validation message,
                // translated inner validation message, or log and plain message box.
                if (exc != null && exc is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
				}
				else if (exc != null && exc.InnerException != null && exc.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + exc.Message + "\nStackTrace: " + exc.StackTrace);
					System.Windows.Forms.MessageBox.Show(exc.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
				}
            }
        }

		/// <summary>
		/// Copies the plain values of the line into the text boxes and the reverse-feeding box;
		/// text boxes show the numbers through ToString.
		/// </summary>
		private void setFields()
		{
			try
			{
				// Each Text write raises TextChanged on that box. KeyPress does not run for text
				// set in code, so a stored value is shown as it is, even if it holds characters
				// the box would refuse from the keyboard.
				this.txtAnalogAgitatorSpeed.Text = this.waterDosage.AnalogAgitatorSpeed.ToString();
				this.txtDosageInPercentOfDailyQuantityWaterDosage.Text = this.waterDosage.DosageInPercentOfDailyQuantity.ToString();
				this.txtDosageFromPenNoWaterDosage.Text = this.waterDosage.DosageFromPenNo.ToString();
				this.txtDosageToPenNoWaterDosage.Text = this.waterDosage.DosageToPenNo.ToString();
				// Setting Checked in code raises neither KeyUp nor MouseUp, the only events wired
				// on this box, so loading the value starts no validation.
				this.cbResidueFree.Checked = this.waterDosage.ResidueFree;
			}
			catch(Exception exc)
			{
				if (exc != null && exc is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
				}
				else if (exc != null && exc.InnerException != null && exc.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + exc.Message + "\nStackTrace: " + exc.StackTrace);
					System.Windows.Forms.MessageBox.Show(exc.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
				}
			}
		}

		/// <summary>
		/// Rebuilds the four pump directions with texts in the user's language. The list is cleared
		/// first because setData may run again on the same panel, and without Clear the entries
		/// would be added twice.
		/// </summary>
		private void buildPumpDirectionCombo()
		{
			try
			{
				this.pumpDirectionAL.Clear();

				// Each entry pairs a PUMP_DIRECTION constant as its key with its text in the
				// current user's language. The key is what the stored PumpDirection is compared
				// with.
				this.pumpDirectionAL.Add(new DictionaryEntry(PUMP_DIRECTION.A_TON_FRONT, coh.getConstText(CLIENT_LANGUAGE.A_TON_FRONT, coh.getUser().Language)));
				this.pumpDirectionAL.Add(new DictionaryEntry(PUMP_DIRECTION.BAG1_FRONT, coh.getConstText(CLIENT_LANGUAGE.BAG1_FRONT, coh.getUser().Language)));
				this.pumpDirectionAL.Add(new DictionaryEntry(PUMP_DIRECTION.BAG2_FRONT, coh.getConstText(CLIENT_LANGUAGE.BAG2_FRONT, coh.getUser().Language)));
				this.pumpDirectionAL.Add(new DictionaryEntry(PUMP_DIRECTION.B_TON_FRONT, coh.getConstText(CLIENT_LANGUAGE.B_TON_FRONT, coh.getUser().Language)));

				this.cbPumpDirectionWaterDosage.DropDownList.DataSource = this.pumpDirectionAL;
				this.cbPumpDirectionWaterDosage.DropDownList.DisplayMember = "Value";
				// With both members set to "Value", the combo's Value is the translated text and
				// not the PUMP_DIRECTION key, so code that reads this combo's Value gets text.
				this.cbPumpDirectionWaterDosage.DropDownList.ValueMember = "Value";
				this.cbPumpDirectionWaterDosage.DropDownList.RetrieveStructure();

                // The drop-down column is widened to the combo's width, as for the agitator speed.
                this.cbPumpDirectionWaterDosage.DropDownList.Columns[1].Width = this.cbPumpDirectionWaterDosage.Width;
				this.cbPumpDirectionWaterDosage.DropDownList.Columns[0].Visible = false;

				ArrayList al = (ArrayList)this.cbPumpDirectionWaterDosage.DropDownList.DataSource;
				// Example: a PumpDirection that prints the same as BAG1_FRONT matches the second
				// entry, and the second text is shown. A value that prints unlike all four keys
				// leaves the combo empty.
				for (int i = 0; i < al.Count; i++)
				{
					DictionaryEntry de = (DictionaryEntry)al[i];
					// The stored PumpDirection is matched against the key as text; the combo is
					// then given the translated text, because its value member is "Value".
					if (this.waterDosage.PumpDirection.ToString() == de.Key.ToString())
					{
						this.cbPumpDirectionWaterDosage.Value = ((DictionaryEntry)((ArrayList)this.cbPumpDirectionWaterDosage.DataSource)[i]).Value;
						break;
					}
				}
			}
			catch(Exception exc)
			{
				if (exc != null && exc is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
				}
				else if (exc != null && exc.InnerException != null && exc.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + exc.Message + "\nStackTrace: " + exc.StackTrace);
					System.Windows.Forms.MessageBox.Show(exc.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
				}
			}
		}

		/// <summary>
		/// Rebuilds the eight throttle-valve choices in the user's language; cleared first for the
		/// same reason as the pump-direction list.
		/// </summary>
		private void buildThrottleValvesCombo()
		{
			try
			{
				this.throttleValvesAL.Clear();

				// The list holds THROTTLE_VALVE0 through THROTTLE_VALVE7 in ascending order, each
				// keyed by its THROTTLE_VALVE constant and labelled by the language entry of the
				// same name.
				this.throttleValvesAL.Add(new DictionaryEntry(THROTTLE_VALVE.THROTTLE_VALVE0, coh.getConstText(CLIENT_LANGUAGE.THROTTLE_VALVE0, coh.getUser().Language)));
				this.throttleValvesAL.Add(new DictionaryEntry(THROTTLE_VALVE.THROTTLE_VALVE1, coh.getConstText(CLIENT_LANGUAGE.THROTTLE_VALVE1, coh.getUser().Language)));
				this.throttleValvesAL.Add(new DictionaryEntry(THROTTLE_VALVE.THROTTLE_VALVE2, coh.getConstText(CLIENT_LANGUAGE.THROTTLE_VALVE2, coh.getUser().Language)));
				this.throttleValvesAL.Add(new DictionaryEntry(THROTTLE_VALVE.THROTTLE_VALVE3, coh.getConstText(CLIENT_LANGUAGE.THROTTLE_VALVE3, coh.getUser().Language)));
				this.throttleValvesAL.Add(new DictionaryEntry(THROTTLE_VALVE.THROTTLE_VALVE4, coh.getConstText(CLIENT_LANGUAGE.THROTTLE_VALVE4, coh.getUser().Language)));
				this.throttleValvesAL.Add(new DictionaryEntry(THROTTLE_VALVE.THROTTLE_VALVE5, coh.getConstText(CLIENT_LANGUAGE.THROTTLE_VALVE5, coh.getUser().Language)));
				this.throttleValvesAL.Add(new DictionaryEntry(THROTTLE_VALVE.THROTTLE_VALVE6, coh.getConstText(CLIENT_LANGUAGE.THROTTLE_VALVE6, coh.getUser().Language)));
				this.throttleValvesAL.Add(new DictionaryEntry(THROTTLE_VALVE.THROTTLE_VALVE7, coh.getConstText(CLIENT_LANGUAGE.THROTTLE_VALVE7, coh.getUser().Language)));

				this.cbThrottleValvesWaterDosage.DropDownList.DataSource = this.throttleValvesAL;
				this.cbThrottleValvesWaterDosage.DropDownList.DisplayMember = "Value";
				this.cbThrottleValvesWaterDosage.DropDownList.ValueMember = "Value";
				this.cbThrottleValvesWaterDosage.DropDownList.RetrieveStructure();

				this.cbThrottleValvesWaterDosage.DropDownList.Columns[1].Width = this.cbThrottleValvesWaterDosage.Width;
				this.cbThrottleValvesWaterDosage.DropDownList.Columns[0].Visible = false;

				ArrayList al = (ArrayList)this.cbThrottleValvesWaterDosage.DropDownList.DataSource;
				for (int i = 0; i < al.Count; i++)
				{
					DictionaryEntry de = (DictionaryEntry)al[i];
					// The stored ThrottleValves is matched against these keys as text. A value
					// outside the eight leaves the combo with no selection.
					if (this.waterDosage.ThrottleValves.ToString() == de.Key.ToString())
					{
						this.cbThrottleValvesWaterDosage.Value = ((DictionaryEntry)((ArrayList)this.cbThrottleValvesWaterDosage.DataSource)[i]).Value;
						break;
					}
				}
			}
			catch(Exception exc)
			{
				if (exc != null && exc is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
				}
				else if (exc != null && exc.InnerException != null && exc.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + exc.Message + "\nStackTrace: " + exc.StackTrace);
					System.Windows.Forms.MessageBox.Show(exc.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
				}
			}
		}

		/// <summary>
		/// Rebuilds the pause choices. The list goes from FEED_VALVE0_TIME to FEED_VALVE2_TIME and
		/// holds seven entries, so a stored value with no entry here leaves the combo unselected.
		/// </summary>
		private void buildPauseBetweenFeedValvesCombo()
		{
			try
			{
				this.pauseBetweenFeedValvesAL.Clear();

				// In every row the key constant and the language entry share a name, so a new row
				// needs both a PAUSE_BETWEEN_FEEDINGVALVES value and a CLIENT_LANGUAGE text.
				this.pauseBetweenFeedValvesAL.Add(new DictionaryEntry(PAUSE_BETWEEN_FEEDINGVALVES.FEED_VALVE0_TIME, coh.getConstText(CLIENT_LANGUAGE.FEED_VALVE0_TIME, coh.getUser().Language)));
				this.pauseBetweenFeedValvesAL.Add(new DictionaryEntry(PAUSE_BETWEEN_FEEDINGVALVES.FEED_VALVE2_TIME, coh.getConstText(CLIENT_LANGUAGE.FEED_VALVE2_TIME, coh.getUser().Language)));
				this.pauseBetweenFeedValvesAL.Add(new DictionaryEntry(PAUSE_BETWEEN_FEEDINGVALVES.FEED_VALVE3_TIME, coh.getConstText(CLIENT_LANGUAGE.FEED_VALVE3_TIME, coh.getUser().Language)));
				this.pauseBetweenFeedValvesAL.Add(new DictionaryEntry(PAUSE_BETWEEN_FEEDINGVALVES.FEED_VALVE4_TIME, coh.getConstText(CLIENT_LANGUAGE.FEED_VALVE4_TIME, coh.getUser().Language)));
				this.pauseBetweenFeedValvesAL.Add(new DictionaryEntry(PAUSE_BETWEEN_FEEDINGVALVES.FEED_VALVE5_TIME, coh.getConstText(CLIENT_LANGUAGE.FEED_VALVE5_TIME, coh.getUser().Language)));
				this.pauseBetweenFeedValvesAL.Add(new DictionaryEntry(PAUSE_BETWEEN_FEEDINGVALVES.FEED_VALVE6_TIME, coh.getConstText(CLIENT_LANGUAGE.FEED_VALVE6_TIME, coh.getUser().Language)));
				this.pauseBetweenFeedValvesAL.Add(new DictionaryEntry(PAUSE_BETWEEN_FEEDINGVALVES.FEED_VALVE7_TIME, coh.getConstText(CLIENT_LANGUAGE.FEED_VALVE7_TIME, coh.getUser().Language)));

				this.cbPauseBetweenFeedValvesWaterDosage.DropDownList.DataSource = this.pauseBetweenFeedValvesAL;
				this.cbPauseBetweenFeedValvesWaterDosage.DropDownList.DisplayMember = "Value";
				this.cbPauseBetweenFeedValvesWaterDosage.DropDownList.ValueMember = "Value";
				this.cbPauseBetweenFeedValvesWaterDosage.DropDownList.RetrieveStructure();

				this.cbPauseBetweenFeedValvesWaterDosage.DropDownList.Columns[1].Width = this.cbPauseBetweenFeedValvesWaterDosage.Width;
				this.cbPauseBetweenFeedValvesWaterDosage.DropDownList.Columns[0].Visible = false;

				ArrayList al = (ArrayList)this.cbPauseBetweenFeedValvesWaterDosage.DropDownList.DataSource;
				for (int i = 0; i < al.Count; i++)
				{
					DictionaryEntry de = (DictionaryEntry)al[i];
					// Example: when PauseBetweenFeedValves prints the same as FEED_VALVE3_TIME,
					// the third entry is chosen and its translated text is written into the combo.
					if (this.waterDosage.PauseBetweenFeedValves.ToString() == de.Key.ToString())
					{
						this.cbPauseBetweenFeedValvesWaterDosage.Value = ((DictionaryEntry)((ArrayList)this.cbPauseBetweenFeedValvesWaterDosage.DataSource)[i]).Value;
						break;
					}
				}
			}
			catch(Exception exc)
			{
				if (exc != null && exc is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
				}
				else if (exc != null && exc.InnerException != null && exc.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + exc.Message + "\nStackTrace: " + exc.StackTrace);
					System.Windows.Forms.MessageBox.Show(exc.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
				}
			}
		}

		/// <summary>
		/// Builds the dosage-curve list from the shared curve list, taking only curves whose
		/// QuantityAmount is Res3. The first entry, key "0" with empty text, stands for no curve,
		/// so a line with DosageCurve 0 still finds a match.
		/// </summary>
		private void buildDosageCurveCombo()
		{
			try
			{
				this.dosageCurveWaterDosageAL.Clear();

				// The list is cleared just before, so this entry is always first. Its key "0" is a
				// string like the curve keys, so all keys compare the same way.
				this.dosageCurveWaterDosageAL.Add(new DictionaryEntry("0", ""));

				// The shared curve list is locked while it is read, so no other holder of the same
				// lock can change it during the loop.
				lock (Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.M_CurveList.List)
				{
					// Only this loop runs under the lock. The entries copied into
					// dosageCurveWaterDosageAL are used after the lock is released.
					foreach(Lanrarex.Ixvario.PDBServer.BusinessEntities.Curve curve in Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.M_CurveList.List)
					{
						if (curve.QuantityAmount == CURVE_QUANTITY_AMOUNT.Res3)
						{
							// The key is the curve id as a string, so the value later written to
							// the combo is text such as "12", not a number.
							this.dosageCurveWaterDosageAL.Add(new DictionaryEntry(curve.Id.ToString(), curve.Name));
						}
					}
				}

				// This list is bound on the combo itself, while the other combos bind on
				// DropDownList. The loop below casts
				// cbDosageCurveWaterDosage.DropDownList.DataSource to an ArrayList, so both must
				// refer to this list.
				this.cbDosageCurveWaterDosage.DataSource = this.dosageCurveWaterDosageAL;
				// With Key as both display and value member, the combo's own text is the curve id,
				// and the curve name shows only in the drop-down columns.
				this.cbDosageCurveWaterDosage.DropDownList.DisplayMember = "Key";
				this.cbDosageCurveWaterDosage.DropDownList.ValueMember = "Key";
				this.cbDosageCurveWaterDosage.DropDownList.RetrieveStructure();

				// Both columns are sized to their content, so the curve id and name stay visible
				// together.
				this.cbDosageCurveWaterDosage.DropDownList.Columns[1].AutoSize();
				this.cbDosageCurveWaterDosage.DropDownList.Columns[0].AutoSize();

				ArrayList al = (ArrayList)this.cbDosageCurveWaterDosage.DropDownList.DataSource;

				for (int i = 0; i < al.Count; i++)
				{
					DictionaryEntry de = (DictionaryEntry)al[i];
					// Example: DosageCurve 12 gives "12". It matches only if a curve with Id 12
					// and QuantityAmount Res3 was added above; a curve of any other kind, or one
					// not in the list, leaves the combo unselected.
					if (this.waterDosage.DosageCurve.ToString() == de.Key.ToString())
					{
						// The key, the curve id as text, is written, matching the "Key" value
						// member set above.
						this.cbDosageCurveWaterDosage.Value = ((DictionaryEntry)((ArrayList)this.cbDosageCurveWaterDosage.DataSource)[i]).Key;
						break;
					}
				}
			}
			catch(Exception exc)
			{
				if (exc != null && exc is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
				}
				else if (exc != null && exc.InnerException != null && exc.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + exc.Message + "\nStackTrace: " + exc.StackTrace);
					System.Windows.Forms.MessageBox.Show(exc.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
				}
			}
		}

        /// <summary>
        /// Sends a user scale change to setScaleNo. The isEditing guard drops changes made while
        /// loading or while an earlier change is still being handled, so a handler that changes
        /// this combo does not call itself again.
        /// </summary>
        private void cbScaleNo_TextChanged(object sender, EventArgs e)
        {
            if (!isEditing)
            {
                try
                {
                    // The flag is shared by every combo handler of this panel, so a TextChanged
                    // raised on another combo while setScaleNo runs is also dropped.
                    isEditing = true;
                    setScaleNo(sender, e);
                }
                catch (Exception exc)
                {
                    if (exc != null && exc is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
				    {
					    GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
				    }
				    else if (exc != null && exc.InnerException != null && exc.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
				    {
					    GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
				    }
				    else
				    {
					    GUI_Logger.Instance.logMessage("Message: " + exc.Message + "\nStackTrace: " + exc.StackTrace);
					    System.Windows.Forms.MessageBox.Show(exc.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
				    }
                }
				finally
				{
					// Lowered in finally, so a failed check does not leave the panel muted for
					// every later combo change.
					this.isEditing = false;
				}
            }
        }

        /// <summary>
        /// Same guard as the scale combo, here for the digital agitator speed.
        /// </summary>
        private void cbDigitalAgitatorSpeed_TextChanged(object sender, EventArgs e)
        {
            // Uses the same shared flag, so a speed change raised while another combo's handler
            // runs is ignored.
            if (!isEditing)
            {
                try
                {
                    isEditing = true;
                    // The combo is passed as sender, so the selected text, which is the value
                    // member here, is what setDigitalAgitatorSpeed has to read.
                    setDigitalAgitatorSpeed(sender, e);
                }
                catch (Exception exc)
                {
					if (exc != null && exc is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
				    {
					    GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
				    }
				    else if (exc != null && exc.InnerException != null && exc.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
				    {
					    GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
				    }
				    else
				    {
					    GUI_Logger.Instance.logMessage("Message: " + exc.Message + "\nStackTrace: " + exc.StackTrace);
					    System.Windows.Forms.MessageBox.Show(exc.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
				    }
                }
				finally
				{
					this.isEditing = false;
				}
			}
        }


        /// <summary>
        /// The four numeric text boxes all use this handler. Validation runs on Return only, and
        /// only when the text changed since the last check, so pressing Return again without typing
        /// does nothing.
        /// </summary>
        private void txtAnalogAgitatorSpeed_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Only the four numeric boxes set this flag; combo changes neither set nor clear it,
            // so a pending text change survives a combo edit.
            if (this.globalTextChanged == true)
            {
                // Both sides of the test name the same key, so only Return starts validation.
                if (e.KeyCode == System.Windows.Forms.Keys.Return || e.KeyCode == Keys.Return)
                {
                    try
                    {
                        // One method serves all four boxes, and the sender tells them apart. In
                        // InitializeComponent, each box's Tag holds the name of its label.
                        setAnalogAgitatorSpeedKey(sender, e);
                    }
                    catch (Exception exc)
                    {
                        if (exc != null && exc is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
				        {
					        GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
				        }
				        else if (exc != null && exc.InnerException != null && exc.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
				        {
					        GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
				        }
				        else
				        {
					        GUI_Logger.Instance.logMessage("Message: " + exc.Message + "\nStackTrace: " + exc.StackTrace);
					        System.Windows.Forms.MessageBox.Show(exc.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
				        }
                    }

					finally
					{
						// Cleared even when validation throws, so a rejected value is not sent
						// again on the next Return or focus loss.
						this.globalTextChanged = false;
					}
				}
			}
		}


        /// <summary>
        /// Validates when focus leaves one of the numeric boxes, if its text changed. Return and
        /// focus loss share globalTextChanged, so a value taken on Return is not validated a second
        /// time on leaving.
        /// </summary>
        private void txtAnalogAgitatorSpeed_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Focus loss after a Return that already sent the value finds the flag cleared, so
            // nothing is sent twice.
            if (this.globalTextChanged == true)
            {
                try
                {
                    // The CancelEventArgs of this focus change are passed on together with the
                    // sender.
                    setAnalogAgitatorSpeedValidating(sender, e);
                }
                catch (Exception exc)
                {
                    if (exc != null && exc is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
				    {
					    GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
				    }
				    else if (exc != null && exc.InnerException != null && exc.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
				    {
					    GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
				    }
				    else
				    {
					    GUI_Logger.Instance.logMessage("Message: " + exc.Message + "\nStackTrace: " + exc.StackTrace);
					    System.Windows.Forms.MessageBox.Show(exc.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
				    }
                }
                finally
                {
                    // Cleared whatever the result, so leaving the box again without typing sends
                    // nothing.
                    this.globalTextChanged = false;
                }
            }
        }

		/// <summary>
		/// The panel must sit exactly four parents below a ProgramProcessesCC, which does the
		/// validation; in any other placement the cast fails and the error goes to the message box.
		/// isEditing keeps a change made during validation from coming back here.
		/// </summary>
		private void cbPumpDirectionWaterDosage_TextChanged(object sender, EventArgs e)
		{
			// These four combos send their check to validateCombo on the ProgramProcessesCC, with
			// the changed combo as sender, instead of to a method of this panel.
			if (!isEditing)
			{
				try
				{
                        // Raised before the call so that changes made by validateCombo to the
                        // combos of this panel are ignored.
                        isEditing = true;
						((Lanrarex.Ixvario.UI.Data.ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateCombo(sender, e);
				}
				catch (Exception exc)
				{
                    if (exc != null && exc is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
				    {
					    GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
				    }
				    else if (exc != null && exc.InnerException != null && exc.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
				    {
					    GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
				    }
				    else
				    {
					    GUI_Logger.Instance.logMessage("Message: " + exc.Message + "\nStackTrace: " + exc.StackTrace);
					    System.Windows.Forms.MessageBox.Show(exc.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
				    }
				}
				finally
				{
					// Lowered even after an error, so the next user change in any combo is
					// handled.
					this.isEditing = false;
				}
			}
		}

		/// <summary>
		/// Same as the pump-direction handler, for the throttle valves.
		/// </summary>
		private void cbThrottleValvesWaterDosage_TextChanged(object sender, EventArgs e)
		{
			// Same guard and the same shared flag as the pump-direction handler.
			if (!isEditing)
			{
				try
				{
					// Raised before the call, so a combo of this panel that validateCombo changes
					// does not come back into these handlers.
					isEditing = true;
					((Lanrarex.Ixvario.UI.Data.ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateCombo(sender, e);
				}
				catch (Exception exc)
				{
					if (exc != null && exc is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
				    {
					    GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
				    }
				    else if (exc != null && exc.InnerException != null && exc.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
				    {
					    GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
				    }
				    else
				    {
					    GUI_Logger.Instance.logMessage("Message: " + exc.Message + "\nStackTrace: " + exc.StackTrace);
					    System.Windows.Forms.MessageBox.Show(exc.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
				    }
				}
				finally
				{
					this.isEditing = false;
				}
			}
		}

		/// <summary>
		/// Same as the pump-direction handler, for the pause between feed valves.
		/// </summary>
		private void cbPauseBetweenFeedValvesWaterDosage_TextChanged(object sender, EventArgs e)
		{
			// Same guard and the same shared flag as the pump-direction handler.
			if (!isEditing)
			{
				try
				{
					isEditing = true;
					((Lanrarex.Ixvario.UI.Data.ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateCombo(sender, e);
				}
				catch (Exception exc)
				{
					if (exc != null && exc is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
				    {
					    GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
				    }
				    else if (exc != null && exc.InnerException != null && exc.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
				    {
					    GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
				    }
				    else
				    {
					    GUI_Logger.Instance.logMessage("Message: " + exc.Message + "\nStackTrace: " + exc.StackTrace);
					    System.Windows.Forms.MessageBox.Show(exc.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
				    }
				}
				finally
				{
					this.isEditing = false;
				}
			}
		}

		/// <summary>
		/// Same as the pump-direction handler, for the dosage curve.
		/// </summary>
		private void cbDosageCurveWaterDosage_TextChanged(object sender, EventArgs e)
		{
			// Same guard and the same shared flag; the combo's text here is the curve id, because
			// its display member is "Key".
			if (!isEditing)
			{
				try
				{
					isEditing = true;
					((Lanrarex.Ixvario.UI.Data.ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateCombo(sender, e);
				}
				catch (Exception exc)
				{
					if (exc != null && exc is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
				    {
					    GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
				    }
				    else if (exc != null && exc.InnerException != null && exc.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
				    {
					    GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
				    }
				    else
				    {
					    GUI_Logger.Instance.logMessage("Message: " + exc.Message + "\nStackTrace: " + exc.StackTrace);
					    System.Windows.Forms.MessageBox.Show(exc.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
				    }
				}
				finally
				{
					this.isEditing = false;
				}
			}
		}
		/// <summary>
		/// Generic focus-loss check for text boxes. It hands over the text, the sender and the
		/// cancel arguments with no key arguments, and it casts the sender to AdvTextBox, so it
		/// only suits those boxes. In the layout set up in this file no event is wired to it.
		/// </summary>
		private void txtValidating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Tests the same flag as the wired box handlers, so a call here would also consume a
			// change typed into any numeric box.
			if (this.globalTextChanged == true)
			{
				try
				{
					((Lanrarex.Ixvario.UI.Data.ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateTextbox(((Lanrarex.Ixvario.UI.Data.AdvTextBox)sender).Text, sender, null, e);
				}
				catch (Exception exc)
				{
					if (exc != null && exc is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
				    {
					    GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
				    }
				    else if (exc != null && exc.InnerException != null && exc.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
				    {
					    GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
				    }
				    else
				    {
					    GUI_Logger.Instance.logMessage("Message: " + exc.Message + "\nStackTrace: " + exc.StackTrace);
					    System.Windows.Forms.MessageBox.Show(exc.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
				    }
				}
				finally
				{
					this.globalTextChanged = false;
				}
			}
		}

		#region txtKeyUp

		/// <summary>
		/// Key counterpart of txtValidating; it passes the key arguments and null for cancel
		/// arguments. In the layout set up in this file no event is wired to it.
		/// </summary>
		private void txtKeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Passes the key arguments and null for the cancel arguments, so validateTextbox
			// receives exactly one of the two, as it does from txtValidating.
			if (this.globalTextChanged == true)
			{
				if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
				{
					try
					{
						((Lanrarex.Ixvario.UI.Data.ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateTextbox(((Lanrarex.Ixvario.UI.Data.AdvTextBox)sender).Text, sender, e, null);
					}
					catch (Exception exc)
					{
						if (exc != null && exc is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
					    {
						    GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
					    }
					    else if (exc != null && exc.InnerException != null && exc.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
					    {
						    GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
					    }
					    else
					    {
						    GUI_Logger.Instance.logMessage("Message: " + exc.Message + "\nStackTrace: " + exc.StackTrace);
						    System.Windows.Forms.MessageBox.Show(exc.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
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

		#region InitializeComponent
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            Janus.Windows.GridEX.GridEXLayout cbScaleNo_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WaterDosage));
            Janus.Windows.GridEX.GridEXLayout cbDigitalAgitatorSpeed_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout cbPumpDirectionWaterDosage_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout cbThrottleValvesWaterDosage_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout cbPauseBetweenFeedValvesWaterDosage_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout cbDosageCurveWaterDosage_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.txtAnalogAgitatorSpeed = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.lblAnalogAgitatorSpeed = new System.Windows.Forms.Label();
            this.lblDigitalAgitatorSpeed = new System.Windows.Forms.Label();
            this.lbl3 = new System.Windows.Forms.Label();
            this.lbl2 = new System.Windows.Forms.Label();
            this.lblScaleNo = new System.Windows.Forms.Label();
            this.lbl1 = new System.Windows.Forms.Label();
            this.pnlProgramLineCC = new System.Windows.Forms.Panel();
            this.lblP = new System.Windows.Forms.Label();
            this.cbScaleNo = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.cbDigitalAgitatorSpeed = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.txtDosageInPercentOfDailyQuantityWaterDosage = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.lblDosageInPercentOfDailyQuantity = new System.Windows.Forms.Label();
            this.lbl4 = new System.Windows.Forms.Label();
            this.lblDosageCurve = new System.Windows.Forms.Label();
            this.lbl5 = new System.Windows.Forms.Label();
            this.txtDosageFromPenNoWaterDosage = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.lblDosageFromPenNo = new System.Windows.Forms.Label();
            this.lbl6 = new System.Windows.Forms.Label();
            this.txtDosageToPenNoWaterDosage = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.lblDosageToPenNo = new System.Windows.Forms.Label();
            this.lbl7 = new System.Windows.Forms.Label();
            this.lblPumpDirection = new System.Windows.Forms.Label();
            this.lbl8 = new System.Windows.Forms.Label();
            this.lblThrottleValves = new System.Windows.Forms.Label();
            this.lbl9 = new System.Windows.Forms.Label();
            this.lblPauseBetweenFeedValves = new System.Windows.Forms.Label();
            this.lbl10 = new System.Windows.Forms.Label();
            this.cbPumpDirectionWaterDosage = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.cbThrottleValvesWaterDosage = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.cbPauseBetweenFeedValvesWaterDosage = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.cbDosageCurveWaterDosage = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.cbResidueFree = new System.Windows.Forms.CheckBox();
            this.lblReverseFeeding = new System.Windows.Forms.Label();
            this.lbl11 = new System.Windows.Forms.Label();
            this.pnlProgramLineCC.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbScaleNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDigitalAgitatorSpeed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPumpDirectionWaterDosage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbThrottleValvesWaterDosage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPauseBetweenFeedValvesWaterDosage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDosageCurveWaterDosage)).BeginInit();
            this.SuspendLayout();
            // 
            // txtAnalogAgitatorSpeed
            // 
            this.txtAnalogAgitatorSpeed.Location = new System.Drawing.Point(240, 80);
            this.txtAnalogAgitatorSpeed.MaxLength = 3;
            this.txtAnalogAgitatorSpeed.Name = "txtAnalogAgitatorSpeed";
            this.txtAnalogAgitatorSpeed.Size = new System.Drawing.Size(120, 20);
            this.txtAnalogAgitatorSpeed.TabIndex = 2;
            this.txtAnalogAgitatorSpeed.Tag = "lblAnalogAgitatorSpeed";
            this.txtAnalogAgitatorSpeed.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAnalogAgitatorSpeed.TextChanged += new System.EventHandler(this.txtAnalogAgitatorSpeed_TextChanged);
            this.txtAnalogAgitatorSpeed.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
            this.txtAnalogAgitatorSpeed.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtAnalogAgitatorSpeed_KeyUp);
            this.txtAnalogAgitatorSpeed.Validating += new System.ComponentModel.CancelEventHandler(this.txtAnalogAgitatorSpeed_Validating);
            // 
            // lblAnalogAgitatorSpeed
            // 
            this.lblAnalogAgitatorSpeed.AutoSize = true;
            this.lblAnalogAgitatorSpeed.Location = new System.Drawing.Point(32, 80);
            this.lblAnalogAgitatorSpeed.Name = "lblAnalogAgitatorSpeed";
            this.lblAnalogAgitatorSpeed.Size = new System.Drawing.Size(121, 13);
            this.lblAnalogAgitatorSpeed.TabIndex = 133;
            this.lblAnalogAgitatorSpeed.Text = "Analog agitator speed %";
            // 
            // lblDigitalAgitatorSpeed
            // 
            this.lblDigitalAgitatorSpeed.AutoSize = true;
            this.lblDigitalAgitatorSpeed.Location = new System.Drawing.Point(32, 56);
            this.lblDigitalAgitatorSpeed.Name = "lblDigitalAgitatorSpeed";
            this.lblDigitalAgitatorSpeed.Size = new System.Drawing.Size(106, 13);
            this.lblDigitalAgitatorSpeed.TabIndex = 132;
            this.lblDigitalAgitatorSpeed.Text = "Digital agitator speed";
            // 
            // lbl3
            // 
            this.lbl3.AutoSize = true;
            this.lbl3.Location = new System.Drawing.Point(8, 80);
            this.lbl3.Name = "lbl3";
            this.lbl3.Size = new System.Drawing.Size(13, 13);
            this.lbl3.TabIndex = 131;
            this.lbl3.Text = "3";
            // 
            // lbl2
            // 
            this.lbl2.AutoSize = true;
            this.lbl2.Location = new System.Drawing.Point(8, 56);
            this.lbl2.Name = "lbl2";
            this.lbl2.Size = new System.Drawing.Size(13, 13);
            this.lbl2.TabIndex = 130;
            this.lbl2.Text = "2";
            // 
            // lblScaleNo
            // 
            this.lblScaleNo.AutoSize = true;
            this.lblScaleNo.Location = new System.Drawing.Point(32, 32);
            this.lblScaleNo.Name = "lblScaleNo";
            this.lblScaleNo.Size = new System.Drawing.Size(54, 13);
            this.lblScaleNo.TabIndex = 129;
            this.lblScaleNo.Text = "Scale No.";
            // 
            // lbl1
            // 
            this.lbl1.AutoSize = true;
            this.lbl1.Location = new System.Drawing.Point(8, 32);
            this.lbl1.Name = "lbl1";
            this.lbl1.Size = new System.Drawing.Size(13, 13);
            this.lbl1.TabIndex = 128;
            this.lbl1.Text = "1";
            // 
            // pnlProgramLineCC
            // 
            this.pnlProgramLineCC.Controls.Add(this.lblP);
            this.pnlProgramLineCC.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlProgramLineCC.Location = new System.Drawing.Point(0, 0);
            this.pnlProgramLineCC.Name = "pnlProgramLineCC";
            this.pnlProgramLineCC.Size = new System.Drawing.Size(376, 24);
            this.pnlProgramLineCC.TabIndex = 134;
            // 
            // lblP
            // 
            this.lblP.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblP.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblP.Location = new System.Drawing.Point(0, 0);
            this.lblP.Name = "lblP";
            this.lblP.Size = new System.Drawing.Size(376, 24);
            this.lblP.TabIndex = 1000;
            this.lblP.Text = "Water dosage";
            this.lblP.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // cbScaleNo
            // 
            this.cbScaleNo.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            cbScaleNo_DesignTimeLayout.LayoutString = resources.GetString("cbScaleNo_DesignTimeLayout.LayoutString");
            this.cbScaleNo.DesignTimeLayout = cbScaleNo_DesignTimeLayout;
            this.cbScaleNo.Location = new System.Drawing.Point(240, 32);
            this.cbScaleNo.Name = "cbScaleNo";
            this.cbScaleNo.SelectedIndex = -1;
            this.cbScaleNo.SelectedItem = null;
            this.cbScaleNo.Size = new System.Drawing.Size(120, 20);
            this.cbScaleNo.TabIndex = 0;
            this.cbScaleNo.Tag = "lblScaleNo";
            this.cbScaleNo.TextChanged += new System.EventHandler(this.cbScaleNo_TextChanged);
            // 
            // cbDigitalAgitatorSpeed
            // 
            this.cbDigitalAgitatorSpeed.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            cbDigitalAgitatorSpeed_DesignTimeLayout.LayoutString = resources.GetString("cbDigitalAgitatorSpeed_DesignTimeLayout.LayoutString");
            this.cbDigitalAgitatorSpeed.DesignTimeLayout = cbDigitalAgitatorSpeed_DesignTimeLayout;
            this.cbDigitalAgitatorSpeed.Location = new System.Drawing.Point(240, 56);
            this.cbDigitalAgitatorSpeed.Name = "cbDigitalAgitatorSpeed";
            this.cbDigitalAgitatorSpeed.SelectedIndex = -1;
            this.cbDigitalAgitatorSpeed.SelectedItem = null;
            this.cbDigitalAgitatorSpeed.Size = new System.Drawing.Size(120, 20);
            this.cbDigitalAgitatorSpeed.TabIndex = 1;
            this.cbDigitalAgitatorSpeed.Tag = "lblDigitalAgitatorSpeed";
            this.cbDigitalAgitatorSpeed.TextChanged += new System.EventHandler(this.cbDigitalAgitatorSpeed_TextChanged);
            // 
            // txtDosageInPercentOfDailyQuantityWaterDosage
            // 
            this.txtDosageInPercentOfDailyQuantityWaterDosage.Location = new System.Drawing.Point(240, 104);
            this.txtDosageInPercentOfDailyQuantityWaterDosage.MaxLength = 3;
            this.txtDosageInPercentOfDailyQuantityWaterDosage.Name = "txtDosageInPercentOfDailyQuantityWaterDosage";
            this.txtDosageInPercentOfDailyQuantityWaterDosage.Size = new System.Drawing.Size(120, 20);
            this.txtDosageInPercentOfDailyQuantityWaterDosage.TabIndex = 3;
            this.txtDosageInPercentOfDailyQuantityWaterDosage.Tag = "lblDosageInPercentOfDailyQuantity";
            this.txtDosageInPercentOfDailyQuantityWaterDosage.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDosageInPercentOfDailyQuantityWaterDosage.TextChanged += new System.EventHandler(this.txtAnalogAgitatorSpeed_TextChanged);
            this.txtDosageInPercentOfDailyQuantityWaterDosage.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
            this.txtDosageInPercentOfDailyQuantityWaterDosage.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtAnalogAgitatorSpeed_KeyUp);
            this.txtDosageInPercentOfDailyQuantityWaterDosage.Validating += new System.ComponentModel.CancelEventHandler(this.txtAnalogAgitatorSpeed_Validating);
            // 
            // lblDosageInPercentOfDailyQuantity
            // 
            this.lblDosageInPercentOfDailyQuantity.AutoSize = true;
            this.lblDosageInPercentOfDailyQuantity.Location = new System.Drawing.Point(32, 104);
            this.lblDosageInPercentOfDailyQuantity.Name = "lblDosageInPercentOfDailyQuantity";
            this.lblDosageInPercentOfDailyQuantity.Size = new System.Drawing.Size(170, 13);
            this.lblDosageInPercentOfDailyQuantity.TabIndex = 137;
            this.lblDosageInPercentOfDailyQuantity.Text = "Dosage in percent of daily quantity";
            // 
            // lbl4
            // 
            this.lbl4.AutoSize = true;
            this.lbl4.Location = new System.Drawing.Point(8, 104);
            this.lbl4.Name = "lbl4";
            this.lbl4.Size = new System.Drawing.Size(13, 13);
            this.lbl4.TabIndex = 136;
            this.lbl4.Text = "4";
            // 
            // lblDosageCurve
            // 
            this.lblDosageCurve.AutoSize = true;
            this.lblDosageCurve.Location = new System.Drawing.Point(32, 128);
            this.lblDosageCurve.Name = "lblDosageCurve";
            this.lblDosageCurve.Size = new System.Drawing.Size(74, 13);
            this.lblDosageCurve.TabIndex = 140;
            this.lblDosageCurve.Text = "Dosage curve";
            // 
            // lbl5
            // 
            this.lbl5.AutoSize = true;
            this.lbl5.Location = new System.Drawing.Point(8, 128);
            this.lbl5.Name = "lbl5";
            this.lbl5.Size = new System.Drawing.Size(13, 13);
            this.lbl5.TabIndex = 139;
            this.lbl5.Text = "5";
            // 
            // txtDosageFromPenNoWaterDosage
            // 
            this.txtDosageFromPenNoWaterDosage.Location = new System.Drawing.Point(240, 152);
            this.txtDosageFromPenNoWaterDosage.MaxLength = 3;
            this.txtDosageFromPenNoWaterDosage.Name = "txtDosageFromPenNoWaterDosage";
            this.txtDosageFromPenNoWaterDosage.Size = new System.Drawing.Size(120, 20);
            this.txtDosageFromPenNoWaterDosage.TabIndex = 5;
            this.txtDosageFromPenNoWaterDosage.Tag = "lblDosageFromPenNo";
            this.txtDosageFromPenNoWaterDosage.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDosageFromPenNoWaterDosage.TextChanged += new System.EventHandler(this.txtAnalogAgitatorSpeed_TextChanged);
            this.txtDosageFromPenNoWaterDosage.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
            this.txtDosageFromPenNoWaterDosage.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtAnalogAgitatorSpeed_KeyUp);
            this.txtDosageFromPenNoWaterDosage.Validating += new System.ComponentModel.CancelEventHandler(this.txtAnalogAgitatorSpeed_Validating);
            // 
            // lblDosageFromPenNo
            // 
            this.lblDosageFromPenNo.AutoSize = true;
            this.lblDosageFromPenNo.Location = new System.Drawing.Point(32, 152);
            this.lblDosageFromPenNo.Name = "lblDosageFromPenNo";
            this.lblDosageFromPenNo.Size = new System.Drawing.Size(106, 13);
            this.lblDosageFromPenNo.TabIndex = 143;
            this.lblDosageFromPenNo.Text = "Dosage from pen no.";
            // 
            // lbl6
            // 
            this.lbl6.AutoSize = true;
            this.lbl6.Location = new System.Drawing.Point(8, 152);
            this.lbl6.Name = "lbl6";
            this.lbl6.Size = new System.Drawing.Size(13, 13);
            this.lbl6.TabIndex = 142;
            this.lbl6.Text = "6";
            // 
            // txtDosageToPenNoWaterDosage
            // 
            this.txtDosageToPenNoWaterDosage.Location = new System.Drawing.Point(240, 176);
            this.txtDosageToPenNoWaterDosage.MaxLength = 3;
            this.txtDosageToPenNoWaterDosage.Name = "txtDosageToPenNoWaterDosage";
            this.txtDosageToPenNoWaterDosage.Size = new System.Drawing.Size(120, 20);
            this.txtDosageToPenNoWaterDosage.TabIndex = 6;
            this.txtDosageToPenNoWaterDosage.Tag = "lblDosageToPenNo";
            this.txtDosageToPenNoWaterDosage.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDosageToPenNoWaterDosage.TextChanged += new System.EventHandler(this.txtAnalogAgitatorSpeed_TextChanged);
            this.txtDosageToPenNoWaterDosage.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
            this.txtDosageToPenNoWaterDosage.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtAnalogAgitatorSpeed_KeyUp);
            this.txtDosageToPenNoWaterDosage.Validating += new System.ComponentModel.CancelEventHandler(this.txtAnalogAgitatorSpeed_Validating);
            // 
            // lblDosageToPenNo
            // 
            this.lblDosageToPenNo.AutoSize = true;
            this.lblDosageToPenNo.Location = new System.Drawing.Point(32, 176);
            this.lblDosageToPenNo.Name = "lblDosageToPenNo";
            this.lblDosageToPenNo.Size = new System.Drawing.Size(95, 13);
            this.lblDosageToPenNo.TabIndex = 146;
            this.lblDosageToPenNo.Text = "Dosage to pen no.";
            // 
            // lbl7
            // 
            this.lbl7.AutoSize = true;
            this.lbl7.Location = new System.Drawing.Point(8, 176);
            this.lbl7.Name = "lbl7";
            this.lbl7.Size = new System.Drawing.Size(13, 13);
            this.lbl7.TabIndex = 145;
            this.lbl7.Text = "7";
            // 
            // lblPumpDirection
            // 
            this.lblPumpDirection.AutoSize = true;
            this.lblPumpDirection.Location = new System.Drawing.Point(32, 200);
            this.lblPumpDirection.Name = "lblPumpDirection";
            this.lblPumpDirection.Size = new System.Drawing.Size(77, 13);
            this.lblPumpDirection.TabIndex = 149;
            this.lblPumpDirection.Text = "Pump direction";
            // 
            // lbl8
            // 
            this.lbl8.AutoSize = true;
            this.lbl8.Location = new System.Drawing.Point(8, 200);
            this.lbl8.Name = "lbl8";
            this.lbl8.Size = new System.Drawing.Size(13, 13);
            this.lbl8.TabIndex = 148;
            this.lbl8.Text = "8";
            // 
            // lblThrottleValves
            // 
            this.lblThrottleValves.AutoSize = true;
            this.lblThrottleValves.Location = new System.Drawing.Point(32, 224);
            this.lblThrottleValves.Name = "lblThrottleValves";
            this.lblThrottleValves.Size = new System.Drawing.Size(77, 13);
            this.lblThrottleValves.TabIndex = 152;
            this.lblThrottleValves.Text = "Throttle valves";
            // 
            // lbl9
            // 
            this.lbl9.AutoSize = true;
            this.lbl9.Location = new System.Drawing.Point(8, 224);
            this.lbl9.Name = "lbl9";
            this.lbl9.Size = new System.Drawing.Size(13, 13);
            this.lbl9.TabIndex = 151;
            this.lbl9.Text = "9";
            // 
            // lblPauseBetweenFeedValves
            // 
            this.lblPauseBetweenFeedValves.AutoSize = true;
            this.lblPauseBetweenFeedValves.Location = new System.Drawing.Point(32, 248);
            this.lblPauseBetweenFeedValves.Name = "lblPauseBetweenFeedValves";
            this.lblPauseBetweenFeedValves.Size = new System.Drawing.Size(139, 13);
            this.lblPauseBetweenFeedValves.TabIndex = 155;
            this.lblPauseBetweenFeedValves.Text = "Pause between feed valves";
            // 
            // lbl10
            // 
            this.lbl10.AutoSize = true;
            this.lbl10.Location = new System.Drawing.Point(8, 248);
            this.lbl10.Name = "lbl10";
            this.lbl10.Size = new System.Drawing.Size(19, 13);
            this.lbl10.TabIndex = 154;
            this.lbl10.Text = "10";
            // 
            // cbPumpDirectionWaterDosage
            // 
            this.cbPumpDirectionWaterDosage.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            cbPumpDirectionWaterDosage_DesignTimeLayout.LayoutString = resources.GetString("cbPumpDirectionWaterDosage_DesignTimeLayout.LayoutString");
            this.cbPumpDirectionWaterDosage.DesignTimeLayout = cbPumpDirectionWaterDosage_DesignTimeLayout;
            this.cbPumpDirectionWaterDosage.Location = new System.Drawing.Point(240, 200);
            this.cbPumpDirectionWaterDosage.Name = "cbPumpDirectionWaterDosage";
            this.cbPumpDirectionWaterDosage.SelectedIndex = -1;
            this.cbPumpDirectionWaterDosage.SelectedItem = null;
            this.cbPumpDirectionWaterDosage.Size = new System.Drawing.Size(120, 20);
            this.cbPumpDirectionWaterDosage.TabIndex = 7;
            this.cbPumpDirectionWaterDosage.Tag = "lblPumpDirection";
            this.cbPumpDirectionWaterDosage.TextChanged += new System.EventHandler(this.cbPumpDirectionWaterDosage_TextChanged);
            // 
            // cbThrottleValvesWaterDosage
            // 
            this.cbThrottleValvesWaterDosage.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            cbThrottleValvesWaterDosage_DesignTimeLayout.LayoutString = resources.GetString("cbThrottleValvesWaterDosage_DesignTimeLayout.LayoutString");
            this.cbThrottleValvesWaterDosage.DesignTimeLayout = cbThrottleValvesWaterDosage_DesignTimeLayout;
            this.cbThrottleValvesWaterDosage.Location = new System.Drawing.Point(240, 224);
            this.cbThrottleValvesWaterDosage.Name = "cbThrottleValvesWaterDosage";
            this.cbThrottleValvesWaterDosage.SelectedIndex = -1;
            this.cbThrottleValvesWaterDosage.SelectedItem = null;
            this.cbThrottleValvesWaterDosage.Size = new System.Drawing.Size(120, 20);
            this.cbThrottleValvesWaterDosage.TabIndex = 8;
            this.cbThrottleValvesWaterDosage.Tag = "lblThrottleValves";
            this.cbThrottleValvesWaterDosage.TextChanged += new System.EventHandler(this.cbThrottleValvesWaterDosage_TextChanged);
            // 
            // cbPauseBetweenFeedValvesWaterDosage
            // 
            this.cbPauseBetweenFeedValvesWaterDosage.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            cbPauseBetweenFeedValvesWaterDosage_DesignTimeLayout.LayoutString = resources.GetString("cbPauseBetweenFeedValvesWaterDosage_DesignTimeLayout.LayoutString");
            this.cbPauseBetweenFeedValvesWaterDosage.DesignTimeLayout = cbPauseBetweenFeedValvesWaterDosage_DesignTimeLayout;
            this.cbPauseBetweenFeedValvesWaterDosage.Location = new System.Drawing.Point(240, 248);
            this.cbPauseBetweenFeedValvesWaterDosage.Name = "cbPauseBetweenFeedValvesWaterDosage";
            this.cbPauseBetweenFeedValvesWaterDosage.SelectedIndex = -1;
            this.cbPauseBetweenFeedValvesWaterDosage.SelectedItem = null;
            this.cbPauseBetweenFeedValvesWaterDosage.Size = new System.Drawing.Size(120, 20);
            this.cbPauseBetweenFeedValvesWaterDosage.TabIndex = 9;
            this.cbPauseBetweenFeedValvesWaterDosage.Tag = "lblPauseBetweenFeedValves";
            this.cbPauseBetweenFeedValvesWaterDosage.TextChanged += new System.EventHandler(this.cbPauseBetweenFeedValvesWaterDosage_TextChanged);
            // 
            // cbDosageCurveWaterDosage
            // 
            this.cbDosageCurveWaterDosage.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            cbDosageCurveWaterDosage_DesignTimeLayout.LayoutString = resources.GetString("cbDosageCurveWaterDosage_DesignTimeLayout.LayoutString");
            this.cbDosageCurveWaterDosage.DesignTimeLayout = cbDosageCurveWaterDosage_DesignTimeLayout;
            this.cbDosageCurveWaterDosage.Location = new System.Drawing.Point(240, 128);
            this.cbDosageCurveWaterDosage.Name = "cbDosageCurveWaterDosage";
            this.cbDosageCurveWaterDosage.SelectedIndex = -1;
            this.cbDosageCurveWaterDosage.SelectedItem = null;
            this.cbDosageCurveWaterDosage.Size = new System.Drawing.Size(120, 20);
            this.cbDosageCurveWaterDosage.TabIndex = 4;
            this.cbDosageCurveWaterDosage.Tag = "lblDosageCurve";
            this.cbDosageCurveWaterDosage.TextChanged += new System.EventHandler(this.cbDosageCurveWaterDosage_TextChanged);
            // 
            // cbResidueFree
            // 
            this.cbResidueFree.AutoSize = true;
            this.cbResidueFree.Location = new System.Drawing.Point(345, 272);
            this.cbResidueFree.Name = "cbResidueFree";
            this.cbResidueFree.Size = new System.Drawing.Size(15, 14);
            this.cbResidueFree.TabIndex = 156;
            this.cbResidueFree.UseVisualStyleBackColor = true;
            this.cbResidueFree.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cbResidueFree_KeyUp);
            this.cbResidueFree.MouseUp += new System.Windows.Forms.MouseEventHandler(this.cbResidueFree_MouseUp);
            // 
            // lblReverseFeeding
            // 
            this.lblReverseFeeding.AutoSize = true;
            this.lblReverseFeeding.Location = new System.Drawing.Point(32, 272);
            this.lblReverseFeeding.Name = "lblReverseFeeding";
            this.lblReverseFeeding.Size = new System.Drawing.Size(85, 13);
            this.lblReverseFeeding.TabIndex = 159;
            this.lblReverseFeeding.Text = "Reverse feeding";
            // 
            // lbl11
            // 
            this.lbl11.AutoSize = true;
            this.lbl11.Location = new System.Drawing.Point(8, 272);
            this.lbl11.Name = "lbl11";
            this.lbl11.Size = new System.Drawing.Size(19, 13);
            this.lbl11.TabIndex = 158;
            this.lbl11.Text = "11";
            // 
            // WaterDosage
            // 
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.lblReverseFeeding);
            this.Controls.Add(this.lbl11);
            this.Controls.Add(this.cbResidueFree);
            this.Controls.Add(this.cbDosageCurveWaterDosage);
            this.Controls.Add(this.cbPauseBetweenFeedValvesWaterDosage);
            this.Controls.Add(this.cbThrottleValvesWaterDosage);
            this.Controls.Add(this.cbPumpDirectionWaterDosage);
            this.Controls.Add(this.lblPauseBetweenFeedValves);
            this.Controls.Add(this.lbl10);
            this.Controls.Add(this.lblThrottleValves);
            this.Controls.Add(this.lbl9);
            this.Controls.Add(this.lblPumpDirection);
            this.Controls.Add(this.lbl8);
            this.Controls.Add(this.txtDosageToPenNoWaterDosage);
            this.Controls.Add(this.lblDosageToPenNo);
            this.Controls.Add(this.lbl7);
            this.Controls.Add(this.txtDosageFromPenNoWaterDosage);
            this.Controls.Add(this.lblDosageFromPenNo);
            this.Controls.Add(this.lbl6);
            this.Controls.Add(this.lblDosageCurve);
            this.Controls.Add(this.lbl5);
            this.Controls.Add(this.txtDosageInPercentOfDailyQuantityWaterDosage);
            this.Controls.Add(this.lblDosageInPercentOfDailyQuantity);
            this.Controls.Add(this.lbl4);
            this.Controls.Add(this.cbDigitalAgitatorSpeed);
            this.Controls.Add(this.cbScaleNo);
            this.Controls.Add(this.pnlProgramLineCC);
            this.Controls.Add(this.txtAnalogAgitatorSpeed);
            this.Controls.Add(this.lblAnalogAgitatorSpeed);
            this.Controls.Add(this.lblDigitalAgitatorSpeed);
            this.Controls.Add(this.lbl3);
            this.Controls.Add(this.lbl2);
            this.Controls.Add(this.lblScaleNo);
            this.Controls.Add(this.lbl1);
            this.Name = "WaterDosage";
            this.Size = new System.Drawing.Size(376, 712);
            this.pnlProgramLineCC.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbScaleNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDigitalAgitatorSpeed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPumpDirectionWaterDosage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbThrottleValvesWaterDosage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPauseBetweenFeedValvesWaterDosage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDosageCurveWaterDosage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
		#region txtAllowedKeyPress
		/// <summary>
		/// Drops every typed character that allowedKeyPress does not hold; with MaxLength 3 the
		/// boxes take at most three of the allowed characters. Pasted text does not pass through
		/// KeyPress.
		/// </summary>
		private void txtAllowedKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Each typed character is tested alone. Control keys that raise KeyPress, such as
			// Backspace, are dropped too unless allowedKeyPress holds them.
			if (!this.allowedKeyPress.Contains(e.KeyChar))
			{
				// Setting Handled stops the character from reaching the box, so no TextChanged
				// follows and globalTextChanged keeps its value.
				e.Handled = true;
			}
		}
		#endregion txtAllowedKeyPress

		#region Dispose
		/// <summary>
		/// Releases the designer components before the base control disposes its children.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Clean up any resources being used.
			if (disposing && this.components != null)
			{
				// InitializeComponent never assigns components, so it stays null here and this
				// branch is skipped.
				this.components.Dispose();
			}

			// The base dispose runs in every case, and as a Control it also disposes the child
			// controls.
			base.Dispose(disposing);
		}
		#endregion Dispose
        #region txtAnalogAgitatorSpeed_TextChanged

        /// <summary>
        /// Sets the flag that the Return and focus-loss handlers wait for. All four numeric boxes
        /// share it, so a change in one box followed by Return in another still starts a check, on
        /// the box where Return was pressed.
        /// </summary>
        private void txtAnalogAgitatorSpeed_TextChanged(object sender, EventArgs e)
        {
            // This handler only sets the flag. The Return and focus-loss handlers and setData are
            // what clear it.
            this.globalTextChanged = true;
        }

        #endregion txtAnalogAgitatorSpeed_TextChanged

		#region cbResidueFree_KeyUp
		/// <summary>
		/// Only Space toggles a focused check box from the keyboard, so only that key is sent for
		/// validation. KeyUp runs after the box has changed, so the new state is checked.
		/// </summary>
		private void cbResidueFree_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// The check runs on each Space release while the box has focus, and the key arguments
			// are passed on as e.
			if (e.KeyCode == System.Windows.Forms.Keys.Space)
			{
				try
				{
					((Lanrarex.Ixvario.UI.Data.ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateCheckBox(sender, e);
				}
				catch (Exception exc)
				{
					// Errors are shown only; nothing here resets Checked, so the box keeps the
					// state it has already taken.
					if (exc != null && exc is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
					{
						GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
					}
					else if (exc != null && exc.InnerException != null && exc.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
					{
						GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
					}
					else
					{
						GUI_Logger.Instance.logMessage("Message: " + exc.Message + "\nStackTrace: " + exc.StackTrace);
						System.Windows.Forms.MessageBox.Show(exc.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
					}
				}
			}
		}
		#endregion  cbResidueFree_KeyUp

		#region cbResidueFree_MouseUp
		/// <summary>
		/// Only the left button toggles the box. MouseUp fires even when the release lands outside
		/// the box and it stays unchanged.
		/// </summary>
		private void cbResidueFree_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
		    // The mouse arguments are passed on, so validateCheckBox receives either KeyEventArgs
		    // or MouseEventArgs as e, depending on which path fired.
		    if(e.Button == System.Windows.Forms.MouseButtons.Left)
			{
				try
				{
					((Lanrarex.Ixvario.UI.Data.ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateCheckBox(sender, e);
				}
				catch (Exception exc)
				{
					if (exc != null && exc is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
					{
						GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
					}
					else if (exc != null && exc.InnerException != null && exc.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
					{
						GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
					}
					else
					{
						GUI_Logger.Instance.logMessage("Message: " + exc.Message + "\nStackTrace: " + exc.StackTrace);
						System.Windows.Forms.MessageBox.Show(exc.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
					}
				}
			}
		}
		#endregion  cbResidueFree_MouseUp
	}
}
