/*
 * Shows and edits one tank-emptying program step as a user control with six text boxes and five
 * MultiColumnCombo drop-downs. setData copies a TankEmptying entity into the controls. After that,
 * user edits flow two ways. The scale and digital agitator speed combos, and five of the boxes,
 * call setters inherited from SuperProgramLine. The emptying method, pump direction and both feed
 * pump speed controls are handed to a ProgramProcessesCC found four parents up. Two inherited
 * flags tie it together: isEditing silences combo handlers during loads and nested updates, and
 * globalTextChanged lets the Enter-key and Validating handlers apply each text edit once.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Lanrarex.Ixvario.UI.Util;
 
namespace Lanrarex.Ixvario.UI.ProgramLines
{
    /// <summary>
    /// Summary description for TankEmptying.
    /// </summary>
    public class TankEmptying : SuperProgramLine
    {
        /// <summary>
        /// Header strip docked at the top. It holds only lblN, whose text setData replaces with the
        /// localized step title.
        /// </summary>
        private System.Windows.Forms.Panel pnlProgramLineCC;
        private Lanrarex.Ixvario.UI.Data.AdvTextBox txtAnalogAgitatorSpeed;
        private System.Windows.Forms.Label lblAnalogAgitatorSpeed;
        private System.Windows.Forms.Label lblDigitalAgitatorSpeed;
        private System.Windows.Forms.Label lbl3;
        private System.Windows.Forms.Label lbl2;
        private System.Windows.Forms.Label lblScaleNo;
        private System.Windows.Forms.Label lbl1;
        /// <summary>
        /// Bound to the inherited agitatorSpeedList. Its combo value is the entry's translated
        /// text, not its key.
        /// </summary>
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbDigitalAgitatorSpeed;
        /// <summary>
        /// Bound to the inherited scaleNoList. It is the only combo whose value is the entry key.
        /// </summary>
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbScaleNo;
        /// <summary>
        /// Null until the first setData call. A builder or setFields run before that throws inside
        /// its own try and reports the error through its catch.
        /// </summary>
        private Lanrarex.Ixvario.PDBServer.BusinessEntities.TankEmptying tankEmptying;
        private System.Windows.Forms.Label lbl5;
        private System.Windows.Forms.Label lbl4;
        private System.Windows.Forms.Label lbl6;
        private System.Windows.Forms.Label lbl7;
        private System.Windows.Forms.Label lbl8;
        private System.Windows.Forms.Label lbl9;
        /// <summary>
        /// Each input control's Tag holds the name of its label, for example
        /// "lblEmptyThroughFeedValve" on the feed valve box.
        /// </summary>
        private System.Windows.Forms.Label lblEmptyThroughFeedValve;
        private System.Windows.Forms.Label lblEmptyThroughFlowValve;
        private System.Windows.Forms.Label lblAcceptableQuantityInKg;
        private System.Windows.Forms.Label lblQuantityToBeEmptiedInKg;
        private System.Windows.Forms.Label lblEmptyingMethod;
        private System.Windows.Forms.Label lblPumpDirection;
        /// <summary>
        /// These boxes share the txtAnalogAgitatorSpeed_* handlers and so go through the inherited
        /// setter pair, not the containing editor.
        /// </summary>
        private Lanrarex.Ixvario.UI.Data.AdvTextBox txtEmptyThroughFeedValveTankEmptying;
        private Lanrarex.Ixvario.UI.Data.AdvTextBox txtEmptyThroughFlowValveTankEmptying;
        private Lanrarex.Ixvario.UI.Data.AdvTextBox txtAcceptableQuantityInKgTankEmptying;
        private Lanrarex.Ixvario.UI.Data.AdvTextBox txtQuantityToBeEmptiedInKgTankEmptying;
        /// <summary>
        /// The emptying method and digital feed pump speed combos share one TextChanged handler,
        /// which forwards to the containing editor.
        /// </summary>
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbEmptyingMethodTankEmptying;
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbPumpDirectionTankEmptying;
        private System.Windows.Forms.Label lblN;
        private System.Windows.Forms.Label lblDigitalFeedPumpSpeed;
        private System.Windows.Forms.Label lblAnalogFeedPumpSpeed;
        private System.Windows.Forms.Label lbl11;
        private System.Windows.Forms.Label lbl10;
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbDigitalFeedPumpSpeedTankEmptying;
        /// <summary>
        /// This is the only text box wired to txtValidating and txtKeyUp instead of the inherited
        /// setters.
        /// </summary>
        private Lanrarex.Ixvario.UI.Data.AdvTextBox txtAnalogFeedPumpSpeedTankEmptying;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// These three lists back the combos built in this class. Each builder clears and refills
        /// its list, and the combo then binds to the same list object.
        /// </summary>
        ArrayList pumpDirectionAL = new ArrayList();
        ArrayList emptyingMethodAL = new ArrayList();
        ArrayList digitalFeedPumpSpeedAL = new ArrayList();
        

        /// <summary>
        /// Creates and wires the controls only. The combos have no data source and the boxes stay
        /// empty until setData runs.
        /// </summary>
        public TankEmptying()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        /// <summary>
        /// Loads one tank-emptying step into the panel. isEditing stays true for the whole load, so
        /// the combo TextChanged handlers see it set and do not send values back while the combos
        /// are being filled.
        /// </summary>
        public void setData(Lanrarex.Ixvario.PDBServer.BusinessEntities.TankEmptying programLine)
        {
            #region

            try
            {
                // The help keyword is set on every load. Calling this more than once only
                // overwrites the same keyword.
                setupHelpProvider();
                isEditing = true;
                // The entity is kept by reference. Every build and set method below reads its
                // values from this field, so it must be assigned before any of them runs.
                tankEmptying = programLine;

                #region Locallization
                // The heading text is fetched by key for the current user's language on every
                // load, like all the list texts below. A language change therefore shows up at the
                // next setData.
                lblN.Text = coh.getConstText(Lanrarex.Ixvario.PDBServer.BusinessEntities.CLIENT_LANGUAGE.Tank_emptying, coh.getUser().Language);
                #endregion

                // These two base-class calls are kept ahead of the builders that bind scaleNoList
                // and agitatorSpeedList.
                setSuperAgitatorSpeed();
                setSuperScaleNo();
                // Each builder catches its own exceptions, and so does setFields, so one failing
                // list does not stop the rest. Only the earlier steps of setData can reach its
                // outer catch.
                buildScaleCombo();
                buildAgitatorSpeedCombo();
                buildDigitalFeedPumpSpeedCombo();
                // Text boxes are filled between the combo builds. Their TextChanged sets
                // globalTextChanged, and the finally block clears it again.
                setFields();
                // These two lists are rebuilt after the text boxes while isEditing is still true,
                // so any TextChanged raised by rebinding is ignored by their handlers.
                buildPumpDirectionCombo();
                buildEmptyingMethodCombo();
            }
            catch (Exception ex)
            {
                // This catch block is repeated throughout the file. A DataValidatingException,
                // whether thrown directly or wrapped as the inner exception, is shown to the user
                // as a translated message. Any other exception is logged with its stack trace and
                // shown raw.
                if (ex != null && ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else if (ex != null && ex.InnerException != null && ex.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                {
                    // The outer exception is passed unchanged, so the helper receives the wrapper
                    // rather than the inner DataValidatingException.
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else
                {
                    // Message and stack trace go into one log entry. It is written before the
                    // modal box opens, so it exists even while the box waits.
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    System.Windows.Forms.MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            finally
            {
                // Both flags are reset even after a failure. Otherwise the first real keystroke
                // would be ignored, or stale programmatic text would be treated as a user edit.
                isEditing = false;
                globalTextChanged = false;
            }

            #endregion
        }

        private void setupHelpProvider()
        {
            #region

            // Registers the whole control, not a single field, with the inherited helpProvider1
            // under a fixed keyword, so every tank-emptying step shares one help topic.
            helpProvider1.SetHelpKeyword(this, "Stier.htm");

            #endregion
        }

        
        #region OnClicks

        /// <summary>
        /// Binds the scale list and preselects the entity's scale. This is the only combo here
        /// whose ValueMember is the Key. The others use the display text as their value.
        /// </summary>
        private void buildScaleCombo()
        {
            #region

            try
            {
                // scaleNoList is inherited. Every element must be a DictionaryEntry, because the
                // loop below casts each item; any other type throws into the catch and leaves the
                // combo bound but with no selection.
                cbScaleNo.DropDownList.DataSource = scaleNoList;

                cbScaleNo.DropDownList.DisplayMember = "Value";
                cbScaleNo.DropDownList.ValueMember = "Key";
                // RetrieveStructure builds column 0 from Key and column 1 from Value. Column 1 is
                // widened to the combo width and the key column is hidden.
                cbScaleNo.DropDownList.RetrieveStructure();
                cbScaleNo.DropDownList.Columns[1].Width = cbScaleNo.Width;
                cbScaleNo.DropDownList.Columns[0].Visible = false;

                // The list is read back through DataSource and cast to ArrayList. Binding any
                // other list type would throw here.
                ArrayList arrList = (ArrayList)cbScaleNo.DropDownList.DataSource;
                for (int i = 0; i < arrList.Count; i++)
                {
                    DictionaryEntry de = (DictionaryEntry)arrList[i];

                    // The match compares strings. Appending "" turns a null key into an empty
                    // string instead of throwing. If no entry matches, the combo is left without a
                    // selection.
                    if (tankEmptying.ScaleId.ToString() == de.Key + "")
                    {
                        // ValueMember is Key, so the key itself is assigned. Example: ScaleId 2
                        // prints "2", matches the entry whose key prints "2", and that key becomes
                        // the combo value.
                        cbScaleNo.Value = ((DictionaryEntry)((ArrayList)cbScaleNo.DataSource)[i]).Key;
                        // The first match wins. If two entries share a key, the later one is never
                        // preselected.
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                if (ex != null && ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else if (ex != null && ex.InnerException != null && ex.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    System.Windows.Forms.MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            #endregion
        }

        /// <summary>
        /// Binds the inherited agitatorSpeedList with Value as both display and value member, then
        /// preselects the entry whose key text equals the entity's digital agitator speed.
        /// </summary>
        private void buildAgitatorSpeedCombo()
        {
            #region

            try
            {
                // agitatorSpeedList belongs to the base class. Here both DisplayMember and
                // ValueMember are Value, so the combo's value is the translated text.
                cbDigitalAgitatorSpeed.DropDownList.DataSource = agitatorSpeedList;

                cbDigitalAgitatorSpeed.DropDownList.DisplayMember = "Value";
                cbDigitalAgitatorSpeed.DropDownList.ValueMember = "Value";
                cbDigitalAgitatorSpeed.DropDownList.RetrieveStructure();
                cbDigitalAgitatorSpeed.DropDownList.Columns[1].Width = cbDigitalAgitatorSpeed.Width;
                cbDigitalAgitatorSpeed.DropDownList.Columns[0].Visible = false;

                ArrayList arrList = (ArrayList)cbDigitalAgitatorSpeed.DropDownList.DataSource;
                for (int i = 0; i < arrList.Count; i++)
                {
                    DictionaryEntry de = (DictionaryEntry)arrList[i];

                    // The match is on text. A key whose ToString gives an enum name will not match
                    // an entity value that prints as a number, and the reverse is also true.
                    if (tankEmptying.DigitalAgitatorSpeed.ToString() == de.Key + "")
                    {
                        // The translated text is assigned, not the key. Two entries with the same
                        // text would look identical to the combo.
                        cbDigitalAgitatorSpeed.Value = ((DictionaryEntry)((ArrayList)cbDigitalAgitatorSpeed.DataSource)[i]).Value;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                if (ex != null && ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else if (ex != null && ex.InnerException != null && ex.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    System.Windows.Forms.MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            #endregion
        }

        /// <summary>
        /// Rebuilds the feed pump speed list on every load. Clearing it first keeps repeated
        /// setData calls from adding duplicate entries.
        /// </summary>
        private void buildDigitalFeedPumpSpeedCombo()
        {
            #region

            try
            {
                #region

                digitalFeedPumpSpeedAL.Clear();
                // The list order is Slow (3), Fast (1), Medium (2), OFF (0). It is the display
                // order, not the numeric order. Preselection searches by key, so reordering these
                // entries does not change which item gets selected.
                digitalFeedPumpSpeedAL.Add(new DictionaryEntry((Lanrarex.Ixvario.PDBServer.BusinessEntities.FEED_PUMP_SPEED)3, coh.getConstText(Lanrarex.Ixvario.PDBServer.BusinessEntities.CLIENT_LANGUAGE.Speed_Slow, coh.getUser().Language)));
                digitalFeedPumpSpeedAL.Add(new DictionaryEntry((Lanrarex.Ixvario.PDBServer.BusinessEntities.FEED_PUMP_SPEED)1, coh.getConstText(Lanrarex.Ixvario.PDBServer.BusinessEntities.CLIENT_LANGUAGE.Speed_Fast, coh.getUser().Language)));
                digitalFeedPumpSpeedAL.Add(new DictionaryEntry((Lanrarex.Ixvario.PDBServer.BusinessEntities.FEED_PUMP_SPEED)2, coh.getConstText(Lanrarex.Ixvario.PDBServer.BusinessEntities.CLIENT_LANGUAGE.Speed_Medium, coh.getUser().Language)));
                digitalFeedPumpSpeedAL.Add(new DictionaryEntry((Lanrarex.Ixvario.PDBServer.BusinessEntities.FEED_PUMP_SPEED)0, coh.getConstText(Lanrarex.Ixvario.PDBServer.BusinessEntities.CLIENT_LANGUAGE.OFF, coh.getUser().Language)));

                // The same list object is bound again on each load. RetrieveStructure then
                // rebuilds the two columns, which the width and visibility lines below rely on, as
                // in the scale combo.
                cbDigitalFeedPumpSpeedTankEmptying.DropDownList.DataSource = digitalFeedPumpSpeedAL;
                cbDigitalFeedPumpSpeedTankEmptying.DropDownList.DisplayMember = "Value";
                cbDigitalFeedPumpSpeedTankEmptying.DropDownList.ValueMember = "Value";
                cbDigitalFeedPumpSpeedTankEmptying.DropDownList.RetrieveStructure();
                cbDigitalFeedPumpSpeedTankEmptying.DropDownList.Columns[1].Width = cbDigitalFeedPumpSpeedTankEmptying.Width;
                cbDigitalFeedPumpSpeedTankEmptying.DropDownList.Columns[0].Visible = false;

                #endregion

                // Example: if DigitalFeedPumpSpeed prints the same text as FEED_PUMP_SPEED cast
                // from 2, the match is the entry at index 2, and its medium-speed text becomes the
                // value.
                ArrayList arrList = (ArrayList)cbDigitalFeedPumpSpeedTankEmptying.DropDownList.DataSource;

                for (int i = 0; i < arrList.Count; i++)
                {
                    DictionaryEntry de = (DictionaryEntry)arrList[i];

                    // The entity value and the enum key are both turned into strings before
                    // comparing. Both sides must therefore produce the same text for a match to
                    // happen.
                    if (tankEmptying.DigitalFeedPumpSpeed.ToString() == de.Key + "")
                    {
                        // Value is set to the translated text because ValueMember is "Value".
                        cbDigitalFeedPumpSpeedTankEmptying.Value = ((DictionaryEntry)((ArrayList)cbDigitalFeedPumpSpeedTankEmptying.DataSource)[i]).Value;
                        // Stops at the first matching key. If no key matches, this method assigns
                        // no value.
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                if (ex != null && ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else if (ex != null && ex.InnerException != null && ex.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    System.Windows.Forms.MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            #endregion

        }

        
        /// <summary>
        /// Copies the free-text fields from the entity. Any exception is handled here, so a failure
        /// here does not stop the combo builds that run after it.
        /// </summary>
        private void setFields()
        {
            #region

            try
            {
                // Uses the property's own ToString with no format string, so the box shows the
                // plain value the entity holds.
                txtAnalogAgitatorSpeed.Text = tankEmptying.AnalogAgitatorSpeed.ToString();

                // Both valve values are shown as plain numbers. The designer limits typing to 3
                // characters in the feed valve box and 2 in the flow valve box.
                txtEmptyThroughFeedValveTankEmptying.Text = tankEmptying.EmptyThroughFeedValve.ToString();
                txtEmptyThroughFlowValveTankEmptying.Text = tankEmptying.EmptyThroughFlowValve.ToString();
                // "N" formats with group separators and two decimals in the current culture. For
                // example, 1234.5 becomes "1,234.50" under en-US, which is exactly eight
                // characters and so matches the box's MaxLength of 8.
                txtAcceptableQuantityInKgTankEmptying.Text = tankEmptying.AcceptableQuantityInKg.ToString("N");
                // Same "N" format as the line above: 0 shows as "0.00" under en-US. The designer
                // limits typed input in this box to 8 characters.
                txtQuantityToBeEmptiedInKgTankEmptying.Text = tankEmptying.QuantityToBeEmptiedInKg.ToString("N");

                // Loaded here, but edited through txtValidating and txtKeyUp rather than the
                // inherited setters used by the other five boxes.
                txtAnalogFeedPumpSpeedTankEmptying.Text = tankEmptying.AnalogFeedPumpSpeed.ToString();
            }
            catch (Exception ex)
            {
                if (ex != null && ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else if (ex != null && ex.InnerException != null && ex.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    System.Windows.Forms.MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            #endregion
        }

        /// <summary>
        /// Pump direction keys are 0 to 3: forward, reverse, then the two "read next step"
        /// variants. The list is cleared first so repeated loads do not grow it.
        /// </summary>
        private void buildPumpDirectionCombo()
        {
            #region

            try
            {
                pumpDirectionAL.Clear();
                // Casting an int to the enum gives an enum-typed key. Its ToString yields the
                // member name when the value is defined, or the digits when it is not, and the
                // comparison below uses that text.
                pumpDirectionAL.Add(new DictionaryEntry((Lanrarex.Ixvario.PDBServer.BusinessEntities.PUMP_DIRECTION)0, coh.getConstText(Lanrarex.Ixvario.PDBServer.BusinessEntities.CLIENT_LANGUAGE.Pump_Forward, coh.getUser().Language)));
                pumpDirectionAL.Add(new DictionaryEntry((Lanrarex.Ixvario.PDBServer.BusinessEntities.PUMP_DIRECTION)1, coh.getConstText(Lanrarex.Ixvario.PDBServer.BusinessEntities.CLIENT_LANGUAGE.Pump_Reverse, coh.getUser().Language)));
                pumpDirectionAL.Add(new DictionaryEntry((Lanrarex.Ixvario.PDBServer.BusinessEntities.PUMP_DIRECTION)2, coh.getConstText(Lanrarex.Ixvario.PDBServer.BusinessEntities.CLIENT_LANGUAGE.Pump_Forward_READ_NEXT_STEP, coh.getUser().Language)));
                pumpDirectionAL.Add(new DictionaryEntry((Lanrarex.Ixvario.PDBServer.BusinessEntities.PUMP_DIRECTION)3, coh.getConstText(Lanrarex.Ixvario.PDBServer.BusinessEntities.CLIENT_LANGUAGE.Pump_Reverse_READ_NEXT_STEP, coh.getUser().Language)));

                cbPumpDirectionTankEmptying.DropDownList.DataSource = pumpDirectionAL;
                cbPumpDirectionTankEmptying.DropDownList.DisplayMember = "Value";
                cbPumpDirectionTankEmptying.DropDownList.ValueMember = "Value";
                cbPumpDirectionTankEmptying.DropDownList.RetrieveStructure();
                cbPumpDirectionTankEmptying.DropDownList.Columns[1].Width = cbPumpDirectionTankEmptying.Width;
                cbPumpDirectionTankEmptying.DropDownList.Columns[0].Visible = false;

                ArrayList arrList = (ArrayList)cbPumpDirectionTankEmptying.DropDownList.DataSource;

                for (int i = 0; i < arrList.Count; i++)
                {
                    DictionaryEntry de = (DictionaryEntry)arrList[i];

                    // Matches on the string form of both enum values.
                    if (tankEmptying.PumpDirection.ToString() == de.Key.ToString())
                    {
                        // Example: an entity PumpDirection equal to the enum value 1 prints the
                        // same text as the key at index 1, so that entry's reverse text becomes
                        // the combo value.
                        cbPumpDirectionTankEmptying.Value = ((DictionaryEntry)((ArrayList)cbPumpDirectionTankEmptying.DataSource)[i]).Value;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                if (ex != null && ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else if (ex != null && ex.InnerException != null && ex.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    System.Windows.Forms.MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            #endregion
        }

        /// <summary>
        /// Emptying method has two entries, keys 0 and 1.
        /// </summary>
        private void buildEmptyingMethodCombo()
        {
            #region

            try
            {
                // Refilled on each load like the other lists, so it holds exactly two entries
                // after these lines.
                emptyingMethodAL.Clear();
                emptyingMethodAL.Add(new DictionaryEntry((Lanrarex.Ixvario.PDBServer.BusinessEntities.EMPTYING_METHOD)0, coh.getConstText(Lanrarex.Ixvario.PDBServer.BusinessEntities.CLIENT_LANGUAGE.Professional, coh.getUser().Language)));
                emptyingMethodAL.Add(new DictionaryEntry((Lanrarex.Ixvario.PDBServer.BusinessEntities.EMPTYING_METHOD)1, coh.getConstText(Lanrarex.Ixvario.PDBServer.BusinessEntities.CLIENT_LANGUAGE.Vote, coh.getUser().Language)));

                cbEmptyingMethodTankEmptying.DropDownList.DataSource = emptyingMethodAL;
                cbEmptyingMethodTankEmptying.DropDownList.DisplayMember = "Value";
                cbEmptyingMethodTankEmptying.DropDownList.ValueMember = "Value";
                cbEmptyingMethodTankEmptying.DropDownList.RetrieveStructure();
                cbEmptyingMethodTankEmptying.DropDownList.Columns[1].Width = cbEmptyingMethodTankEmptying.Width;
                cbEmptyingMethodTankEmptying.DropDownList.Columns[0].Visible = false;

                ArrayList arrList = (ArrayList)cbEmptyingMethodTankEmptying.DropDownList.DataSource;

                for (int i = 0; i < arrList.Count; i++)
                {
                    DictionaryEntry de = (DictionaryEntry)arrList[i];

                    // If the entity holds a value outside keys 0 and 1, nothing matches and this
                    // method makes no selection.
                    if (tankEmptying.EmptyingMethod.ToString() == de.Key.ToString())
                    {
                        // The translated text is assigned because ValueMember is Value, as in the
                        // other text-valued combos.
                        cbEmptyingMethodTankEmptying.Value = ((DictionaryEntry)((ArrayList)cbEmptyingMethodTankEmptying.DataSource)[i]).Value;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                if (ex != null && ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else if (ex != null && ex.InnerException != null && ex.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    System.Windows.Forms.MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            #endregion
        }

        #endregion

        #region MultiColumnCombo

        /// <summary>
        /// Runs only when the user changes the combo, not during a load. isEditing is set while
        /// setScaleNo runs, so any text change that call causes does not re-enter this handler.
        /// </summary>
        private void cbScaleNo_TextChanged(object sender, System.EventArgs e)
        {
            #region

            if (!isEditing)
            {
                try
                {
                    isEditing = true;
                    // setScaleNo is inherited and receives this combo and the event args
                    // unchanged. While it runs, isEditing is true.
                    setScaleNo(sender, e);
                }
                catch (Exception ex)
                {
                    if (ex != null && ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                    {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                    }
                    else if (ex != null && ex.InnerException != null && ex.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                    {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                    }
                    else
                    {
                        GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                        System.Windows.Forms.MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                finally
                {
                    // Cleared in finally so that an exception does not block later edits.
                    isEditing = false;
                }
            }

            #endregion
        }

        

        /// <summary>
        /// Same guard pattern as the scale combo, forwarding to setDigitalAgitatorSpeed.
        /// </summary>
        private void cbDigitalAgitatorSpeed_TextChanged(object sender, System.EventArgs e)
        {
            #region

            // A change made while isEditing is true, such as during setData, is dropped, so
            // loading a step never writes the agitator speed back.
            if (!isEditing)
            {
                try
                {
                    isEditing = true;
                    // setDigitalAgitatorSpeed is inherited. Anything it throws is reported by the
                    // catch below, and the finally clears the flag again.
                    setDigitalAgitatorSpeed(sender, e);
                }
                catch (Exception ex)
                {
                    if (ex != null && ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                    {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                    }
                    else if (ex != null && ex.InnerException != null && ex.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                    {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                    }
                    else
                    {
                        GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                        System.Windows.Forms.MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                finally
                {
                    isEditing = false;
                }
            }

            #endregion
        }
        #endregion

        #region Textbox

        

        /// <summary>
        /// Shared KeyUp handler for the agitator speed, valve and quantity boxes. It applies the
        /// value only when Enter is pressed after a real edit.
        /// </summary>
        private void txtAnalogAgitatorSpeed_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            #region

            // globalTextChanged stays false until some box's text changes, so pressing Enter in an
            // untouched box does nothing.
            if (globalTextChanged == true)
            {
                // Keys.Return and Keys.Enter share one value, so either test catches the Enter
                // key.
                if (e.KeyCode == System.Windows.Forms.Keys.Enter || e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    try
                    {
                        // setAnalogAgitatorSpeedKey is inherited and receives the box that raised
                        // KeyUp. One call therefore serves all five boxes wired to this handler.
                        this.setAnalogAgitatorSpeedKey(sender, e);
                    }
                    catch (Exception ex)
                    {
                        if (ex != null && ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                        {
                            GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                        }
                        else if (ex != null && ex.InnerException != null && ex.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                        {
                            GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                        }
                        else
                        {
                            GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                            System.Windows.Forms.MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    finally
                    {
                        // Clearing the flag here means the Validating event that follows when
                        // focus leaves the box does not apply the same value a second time.
                        globalTextChanged = false;
                    }
                }
            }

            #endregion
        }

        /// <summary>
        /// Shared Validating handler for the same boxes. It applies the value when focus leaves a
        /// box that has been edited but not yet confirmed with Enter.
        /// </summary>
        private void txtAnalogAgitatorSpeed_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            #region

            // Runs when focus leaves any of the five boxes. If Enter already applied the edit, the
            // flag is false here and nothing happens.
            if (globalTextChanged == true)
            {
                try
                {
                    // The CancelEventArgs is passed on, so the inherited setter has access to
                    // Cancel during validation.
                    setAnalogAgitatorSpeedValidating(sender, e);
                }
                catch (Exception ex)
                {
                    if (ex != null && ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                    {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                    }
                    else if (ex != null && ex.InnerException != null && ex.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                    {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                    }
                    else
                    {
                        GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                        System.Windows.Forms.MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                finally
                {
                    // Cleared even when the setter throws, so a failed value is not retried on the
                    // next focus change unless the text changes again.
                    globalTextChanged = false;
                }
            }
            #endregion
        }
        #endregion

        /// <summary>
        /// Also wired to the digital feed pump speed combo. The choice is validated by the program
        /// editor that contains this panel.
        /// </summary>
        private void cbEmptyingMethodTankEmptying_TextChanged(object sender, System.EventArgs e)
        {
            #region

            // Skipped while setData fills the combos, so loading a step does not start the
            // editor's validation.
            if (!isEditing)
            {
                try
                {
                    // Set before calling the editor, so a text change the editor causes on these
                    // combos comes back here and is ignored.
                    isEditing = true;
                    // This assumes the panel sits exactly four parent levels below a
                    // ProgramProcessesCC. Any other nesting throws here, and the exception is
                    // caught and shown below.
                    Lanrarex.Ixvario.UI.Data.ProgramProcessesCC progProcessParent = (Lanrarex.Ixvario.UI.Data.ProgramProcessesCC)this.Parent.Parent.Parent.Parent;
                    // The sender is the only thing that tells the editor whether the emptying
                    // method combo or the digital feed pump speed combo changed, since both are
                    // wired here.
                    progProcessParent.validateCombo(sender, e);
                }
                catch (Exception ex)
                {
                    if (ex != null && ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                    {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                    }
                    else if (ex != null && ex.InnerException != null && ex.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                    {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                    }
                    else
                    {
                        GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                        System.Windows.Forms.MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                finally
                {
                    isEditing = false;
                }
            }
            #endregion
        }

        /// <summary>
        /// Same forwarding to the containing editor as the emptying method handler, with the same
        /// isEditing guard.
        /// </summary>
        private void cbPumpDirectionTankEmptying_TextChanged(object sender, System.EventArgs e)
        {
            #region

            if (!isEditing)
            {
                try
                {
                    isEditing = true;
                    // Same four-level parent walk as the emptying method handler. If the panel has
                    // no parent yet, this.Parent is null and the resulting exception is reported
                    // by the catch below.
                    Lanrarex.Ixvario.UI.Data.ProgramProcessesCC progProcessParent = (Lanrarex.Ixvario.UI.Data.ProgramProcessesCC)this.Parent.Parent.Parent.Parent;
                    // The pump direction combo is passed as sender so the editor knows which field
                    // to validate.
                    progProcessParent.validateCombo(sender, e);
                }
                catch (Exception ex)
                {
                    if (ex != null && ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                    {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                    }
                    else if (ex != null && ex.InnerException != null && ex.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                    {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                    }
                    else
                    {
                        GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                        System.Windows.Forms.MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                finally
                {
                    isEditing = false;
                }
            }
            #endregion
        }

        /// <summary>
        /// Used only by the analog feed pump speed box. It passes the text and the cancel args to
        /// the editor, so the editor can keep focus on the box.
        /// </summary>
        private void txtValidating(object sender, CancelEventArgs e)
        {
            #region

            // The flag is shared by all boxes, so any edit arms this handler. It acts only when
            // focus leaves the analog feed pump speed box, the one box wired to it.
            if (globalTextChanged == true)
            {
                try
                {
                    // The panel must be parented four levels deep before this runs. Otherwise the
                    // cast or a null Parent throws, and the catch reports it.
                    Lanrarex.Ixvario.UI.Data.ProgramProcessesCC progProcessParent = (Lanrarex.Ixvario.UI.Data.ProgramProcessesCC)this.Parent.Parent.Parent.Parent;
                    // The sender is cast to AdvTextBox. Wiring this handler to any other control
                    // type throws an exception.
                    progProcessParent.validateTextbox(((Lanrarex.Ixvario.UI.Data.AdvTextBox)sender).Text, sender, null, e);
                }
                catch (Exception ex)
                {
                    if (ex != null && ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                    {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                    }
                    else if (ex != null && ex.InnerException != null && ex.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                    {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                    }
                    else
                    {
                        GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                        System.Windows.Forms.MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                finally
                {
                    // Cleared in finally, so an exception from the editor still disarms this
                    // handler until the next text change.
                    globalTextChanged = false;
                }
            }
            #endregion
        }

        /// <summary>
        /// Enter-key counterpart of txtValidating. The key args are passed and the cancel args are
        /// null, which tells the editor which trigger fired.
        /// </summary>
        private void txtKeyUp(object sender, KeyEventArgs e)
        {
            #region

            if (globalTextChanged == true)
            {
                // Only Enter applies the value. Other keys leave the flag set, so the later
                // Validating event can still apply the edit.
                if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
                {
                    try
                    {
                        // Looks up the same containing editor as txtValidating, with the same
                        // four-level nesting requirement.
                        Lanrarex.Ixvario.UI.Data.ProgramProcessesCC progProcessParent = (Lanrarex.Ixvario.UI.Data.ProgramProcessesCC)this.Parent.Parent.Parent.Parent;
                        progProcessParent.validateTextbox(((Lanrarex.Ixvario.UI.Data.AdvTextBox)sender).Text, sender, e, null);
                    }
                    catch (Exception ex)
                    {
                        if (ex != null && ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                        {
                            GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                        }
                        else if (ex != null && ex.InnerException != null && ex.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                        {
                            GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                        }
                        else
                        {
                            GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                            System.Windows.Forms.MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    finally
                    {
                        // Clearing here keeps the Validating event that follows on focus loss from
                        // sending the same text to the editor a second time.
                        globalTextChanged = false;
                    }
                }
            }
            #endregion
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// The event wiring in this method decides the edit path. Five boxes use the
        /// txtAnalogAgitatorSpeed_* KeyUp and Validating pair, and the analog feed pump speed box
        /// uses txtKeyUp and txtValidating. All six share the KeyPress filter and the TextChanged
        /// flag. The digital feed pump speed combo is wired to the emptying method handler, the
        /// pump direction combo has its own forwarding handler, and the scale and agitator combos
        /// call inherited setters.
        /// </summary>
        private void InitializeComponent()
        {
            Janus.Windows.GridEX.GridEXLayout cbDigitalAgitatorSpeed_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout cbScaleNo_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout cbEmptyingMethodTankEmptying_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout cbPumpDirectionTankEmptying_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout cbDigitalFeedPumpSpeedTankEmptying_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.pnlProgramLineCC = new System.Windows.Forms.Panel();
            this.lblN = new System.Windows.Forms.Label();
            this.txtAnalogAgitatorSpeed = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.lblAnalogAgitatorSpeed = new System.Windows.Forms.Label();
            this.lblDigitalAgitatorSpeed = new System.Windows.Forms.Label();
            this.lbl3 = new System.Windows.Forms.Label();
            this.lbl2 = new System.Windows.Forms.Label();
            this.lblScaleNo = new System.Windows.Forms.Label();
            this.lbl1 = new System.Windows.Forms.Label();
            this.cbDigitalAgitatorSpeed = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.cbScaleNo = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.txtEmptyThroughFeedValveTankEmptying = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.lblEmptyThroughFeedValve = new System.Windows.Forms.Label();
            this.lbl5 = new System.Windows.Forms.Label();
            this.txtEmptyThroughFlowValveTankEmptying = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.lblEmptyThroughFlowValve = new System.Windows.Forms.Label();
            this.lbl4 = new System.Windows.Forms.Label();
            this.txtAcceptableQuantityInKgTankEmptying = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.lblAcceptableQuantityInKg = new System.Windows.Forms.Label();
            this.lbl6 = new System.Windows.Forms.Label();
            this.txtQuantityToBeEmptiedInKgTankEmptying = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.lblQuantityToBeEmptiedInKg = new System.Windows.Forms.Label();
            this.lbl7 = new System.Windows.Forms.Label();
            this.lbl8 = new System.Windows.Forms.Label();
            this.lblEmptyingMethod = new System.Windows.Forms.Label();
            this.lbl9 = new System.Windows.Forms.Label();
            this.lblPumpDirection = new System.Windows.Forms.Label();
            this.cbEmptyingMethodTankEmptying = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.cbPumpDirectionTankEmptying = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.cbDigitalFeedPumpSpeedTankEmptying = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.lblDigitalFeedPumpSpeed = new System.Windows.Forms.Label();
            this.txtAnalogFeedPumpSpeedTankEmptying = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.lblAnalogFeedPumpSpeed = new System.Windows.Forms.Label();
            this.lbl11 = new System.Windows.Forms.Label();
            this.lbl10 = new System.Windows.Forms.Label();
            this.pnlProgramLineCC.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlProgramLineCC
            // 
            this.pnlProgramLineCC.Controls.Add(this.lblN);
            this.pnlProgramLineCC.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlProgramLineCC.Location = new System.Drawing.Point(0, 0);
            this.pnlProgramLineCC.Name = "pnlProgramLineCC";
            this.pnlProgramLineCC.Size = new System.Drawing.Size(376, 24);
            this.pnlProgramLineCC.TabIndex = 88;
            // 
            // lblN
            // 
            this.lblN.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblN.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblN.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblN.Location = new System.Drawing.Point(0, 0);
            this.lblN.Name = "lblN";
            this.lblN.Size = new System.Drawing.Size(376, 24);
            this.lblN.TabIndex = 1000;
            this.lblN.Text = "Tank emptying";
            this.lblN.TextAlign = System.Drawing.ContentAlignment.TopCenter;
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
            this.lblAnalogAgitatorSpeed.TabIndex = 87;
            this.lblAnalogAgitatorSpeed.Text = "Analog agitator speed %";
            // 
            // lblDigitalAgitatorSpeed
            // 
            this.lblDigitalAgitatorSpeed.AutoSize = true;
            this.lblDigitalAgitatorSpeed.Location = new System.Drawing.Point(32, 56);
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
            this.lblScaleNo.Location = new System.Drawing.Point(32, 32);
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
            cbDigitalAgitatorSpeed_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage /><AllowEdit>False</AllowEdit><ColumnHeaders>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></GridEXLayoutData>";
            this.cbDigitalAgitatorSpeed.DesignTimeLayout = cbDigitalAgitatorSpeed_DesignTimeLayout;
            this.cbDigitalAgitatorSpeed.DisplayMember = "";
            this.cbDigitalAgitatorSpeed.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cbDigitalAgitatorSpeed.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Center;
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
            this.cbScaleNo.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            cbScaleNo_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage /><AllowEdit>False</AllowEdit><ColumnHeaders>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></GridEXLayoutData>";
            this.cbScaleNo.DesignTimeLayout = cbScaleNo_DesignTimeLayout;
            this.cbScaleNo.DisplayMember = "";
            this.cbScaleNo.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cbScaleNo.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Center;
            this.cbScaleNo.Location = new System.Drawing.Point(240, 32);
            this.cbScaleNo.Name = "cbScaleNo";
            this.cbScaleNo.Size = new System.Drawing.Size(120, 20);
            this.cbScaleNo.TabIndex = 0;
            this.cbScaleNo.Tag = "lblScaleNo";
            this.cbScaleNo.ValueMember = "";
            this.cbScaleNo.TextChanged += new System.EventHandler(this.cbScaleNo_TextChanged);
            // 
            // txtEmptyThroughFeedValveTankEmptying
            // 
            this.txtEmptyThroughFeedValveTankEmptying.Location = new System.Drawing.Point(240, 176);
            this.txtEmptyThroughFeedValveTankEmptying.MaxLength = 3;
            this.txtEmptyThroughFeedValveTankEmptying.Name = "txtEmptyThroughFeedValveTankEmptying";
            this.txtEmptyThroughFeedValveTankEmptying.Size = new System.Drawing.Size(120, 20);
            this.txtEmptyThroughFeedValveTankEmptying.TabIndex = 6;
            this.txtEmptyThroughFeedValveTankEmptying.Tag = "lblEmptyThroughFeedValve";
            this.txtEmptyThroughFeedValveTankEmptying.Text = "";
            this.txtEmptyThroughFeedValveTankEmptying.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtEmptyThroughFeedValveTankEmptying.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
            this.txtEmptyThroughFeedValveTankEmptying.Validating += new System.ComponentModel.CancelEventHandler(this.txtAnalogAgitatorSpeed_Validating);
            this.txtEmptyThroughFeedValveTankEmptying.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtAnalogAgitatorSpeed_KeyUp);
            this.txtEmptyThroughFeedValveTankEmptying.TextChanged += new System.EventHandler(this.txtAnalogAgitatorSpeed_TextChanged);
            // 
            // lblEmptyThroughFeedValve
            // 
            this.lblEmptyThroughFeedValve.AutoSize = true;
            this.lblEmptyThroughFeedValve.Location = new System.Drawing.Point(32, 176);
            this.lblEmptyThroughFeedValve.Name = "lblEmptyThroughFeedValve";
            this.lblEmptyThroughFeedValve.Size = new System.Drawing.Size(132, 16);
            this.lblEmptyThroughFeedValve.TabIndex = 100;
            this.lblEmptyThroughFeedValve.Text = "Empty through feed valve";
            // 
            // lbl5
            // 
            this.lbl5.AutoSize = true;
            this.lbl5.Location = new System.Drawing.Point(8, 128);
            this.lbl5.Name = "lbl5";
            this.lbl5.Size = new System.Drawing.Size(10, 16);
            this.lbl5.TabIndex = 99;
            this.lbl5.Text = "5";
            // 
            // txtEmptyThroughFlowValveTankEmptying
            // 
            this.txtEmptyThroughFlowValveTankEmptying.Location = new System.Drawing.Point(240, 152);
            this.txtEmptyThroughFlowValveTankEmptying.MaxLength = 2;
            this.txtEmptyThroughFlowValveTankEmptying.Name = "txtEmptyThroughFlowValveTankEmptying";
            this.txtEmptyThroughFlowValveTankEmptying.Size = new System.Drawing.Size(120, 20);
            this.txtEmptyThroughFlowValveTankEmptying.TabIndex = 5;
            this.txtEmptyThroughFlowValveTankEmptying.Tag = "lblEmptyThroughFlowValve";
            this.txtEmptyThroughFlowValveTankEmptying.Text = "";
            this.txtEmptyThroughFlowValveTankEmptying.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtEmptyThroughFlowValveTankEmptying.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
            this.txtEmptyThroughFlowValveTankEmptying.Validating += new System.ComponentModel.CancelEventHandler(this.txtAnalogAgitatorSpeed_Validating);
            this.txtEmptyThroughFlowValveTankEmptying.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtAnalogAgitatorSpeed_KeyUp);
            this.txtEmptyThroughFlowValveTankEmptying.TextChanged += new System.EventHandler(this.txtAnalogAgitatorSpeed_TextChanged);
            // 
            // lblEmptyThroughFlowValve
            // 
            this.lblEmptyThroughFlowValve.AutoSize = true;
            this.lblEmptyThroughFlowValve.Location = new System.Drawing.Point(32, 152);
            this.lblEmptyThroughFlowValve.Name = "lblEmptyThroughFlowValve";
            this.lblEmptyThroughFlowValve.Size = new System.Drawing.Size(130, 16);
            this.lblEmptyThroughFlowValve.TabIndex = 98;
            this.lblEmptyThroughFlowValve.Text = "Empty through flow valve";
            // 
            // lbl4
            // 
            this.lbl4.AutoSize = true;
            this.lbl4.Location = new System.Drawing.Point(8, 104);
            this.lbl4.Name = "lbl4";
            this.lbl4.Size = new System.Drawing.Size(10, 16);
            this.lbl4.TabIndex = 97;
            this.lbl4.Text = "4";
            // 
            // txtAcceptableQuantityInKgTankEmptying
            // 
            this.txtAcceptableQuantityInKgTankEmptying.Location = new System.Drawing.Point(240, 200);
            this.txtAcceptableQuantityInKgTankEmptying.MaxLength = 8;
            this.txtAcceptableQuantityInKgTankEmptying.Name = "txtAcceptableQuantityInKgTankEmptying";
            this.txtAcceptableQuantityInKgTankEmptying.Size = new System.Drawing.Size(120, 20);
            this.txtAcceptableQuantityInKgTankEmptying.TabIndex = 7;
            this.txtAcceptableQuantityInKgTankEmptying.Tag = "lblAcceptableQuantityInKg";
            this.txtAcceptableQuantityInKgTankEmptying.Text = "";
            this.txtAcceptableQuantityInKgTankEmptying.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAcceptableQuantityInKgTankEmptying.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
            this.txtAcceptableQuantityInKgTankEmptying.Validating += new System.ComponentModel.CancelEventHandler(this.txtAnalogAgitatorSpeed_Validating);
            this.txtAcceptableQuantityInKgTankEmptying.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtAnalogAgitatorSpeed_KeyUp);
            this.txtAcceptableQuantityInKgTankEmptying.TextChanged += new System.EventHandler(this.txtAnalogAgitatorSpeed_TextChanged);
            // 
            // lblAcceptableQuantityInKg
            // 
            this.lblAcceptableQuantityInKg.AutoSize = true;
            this.lblAcceptableQuantityInKg.Location = new System.Drawing.Point(32, 200);
            this.lblAcceptableQuantityInKg.Name = "lblAcceptableQuantityInKg";
            this.lblAcceptableQuantityInKg.Size = new System.Drawing.Size(133, 16);
            this.lblAcceptableQuantityInKg.TabIndex = 103;
            this.lblAcceptableQuantityInKg.Text = "Acceptable quantity in kg.";
            // 
            // lbl6
            // 
            this.lbl6.AutoSize = true;
            this.lbl6.Location = new System.Drawing.Point(8, 152);
            this.lbl6.Name = "lbl6";
            this.lbl6.Size = new System.Drawing.Size(10, 16);
            this.lbl6.TabIndex = 102;
            this.lbl6.Text = "6";
            // 
            // txtQuantityToBeEmptiedInKgTankEmptying
            // 
            this.txtQuantityToBeEmptiedInKgTankEmptying.Location = new System.Drawing.Point(240, 224);
            this.txtQuantityToBeEmptiedInKgTankEmptying.MaxLength = 8;
            this.txtQuantityToBeEmptiedInKgTankEmptying.Name = "txtQuantityToBeEmptiedInKgTankEmptying";
            this.txtQuantityToBeEmptiedInKgTankEmptying.Size = new System.Drawing.Size(120, 20);
            this.txtQuantityToBeEmptiedInKgTankEmptying.TabIndex = 8;
            this.txtQuantityToBeEmptiedInKgTankEmptying.Tag = "lblQuantityToBeEmptiedInKg";
            this.txtQuantityToBeEmptiedInKgTankEmptying.Text = "";
            this.txtQuantityToBeEmptiedInKgTankEmptying.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtQuantityToBeEmptiedInKgTankEmptying.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
            this.txtQuantityToBeEmptiedInKgTankEmptying.Validating += new System.ComponentModel.CancelEventHandler(this.txtAnalogAgitatorSpeed_Validating);
            this.txtQuantityToBeEmptiedInKgTankEmptying.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtAnalogAgitatorSpeed_KeyUp);
            this.txtQuantityToBeEmptiedInKgTankEmptying.TextChanged += new System.EventHandler(this.txtAnalogAgitatorSpeed_TextChanged);
            // 
            // lblQuantityToBeEmptiedInKg
            // 
            this.lblQuantityToBeEmptiedInKg.AutoSize = true;
            this.lblQuantityToBeEmptiedInKg.Location = new System.Drawing.Point(32, 224);
            this.lblQuantityToBeEmptiedInKg.Name = "lblQuantityToBeEmptiedInKg";
            this.lblQuantityToBeEmptiedInKg.Size = new System.Drawing.Size(148, 16);
            this.lblQuantityToBeEmptiedInKg.TabIndex = 106;
            this.lblQuantityToBeEmptiedInKg.Text = "Quantity to be emptied in kg.";
            // 
            // lbl7
            // 
            this.lbl7.AutoSize = true;
            this.lbl7.Location = new System.Drawing.Point(8, 176);
            this.lbl7.Name = "lbl7";
            this.lbl7.Size = new System.Drawing.Size(10, 16);
            this.lbl7.TabIndex = 105;
            this.lbl7.Text = "7";
            // 
            // lbl8
            // 
            this.lbl8.AutoSize = true;
            this.lbl8.Location = new System.Drawing.Point(8, 200);
            this.lbl8.Name = "lbl8";
            this.lbl8.Size = new System.Drawing.Size(10, 16);
            this.lbl8.TabIndex = 108;
            this.lbl8.Text = "8";
            // 
            // lblEmptyingMethod
            // 
            this.lblEmptyingMethod.AutoSize = true;
            this.lblEmptyingMethod.Location = new System.Drawing.Point(32, 248);
            this.lblEmptyingMethod.Name = "lblEmptyingMethod";
            this.lblEmptyingMethod.Size = new System.Drawing.Size(92, 16);
            this.lblEmptyingMethod.TabIndex = 112;
            this.lblEmptyingMethod.Text = "Emptying method";
            // 
            // lbl9
            // 
            this.lbl9.AutoSize = true;
            this.lbl9.Location = new System.Drawing.Point(8, 224);
            this.lbl9.Name = "lbl9";
            this.lbl9.Size = new System.Drawing.Size(10, 16);
            this.lbl9.TabIndex = 111;
            this.lbl9.Text = "9";
            // 
            // lblPumpDirection
            // 
            this.lblPumpDirection.AutoSize = true;
            this.lblPumpDirection.Location = new System.Drawing.Point(32, 272);
            this.lblPumpDirection.Name = "lblPumpDirection";
            this.lblPumpDirection.Size = new System.Drawing.Size(80, 16);
            this.lblPumpDirection.TabIndex = 115;
            this.lblPumpDirection.Text = "Pump direction";
            // 
            // cbEmptyingMethodTankEmptying
            // 
            this.cbEmptyingMethodTankEmptying.BackColor = System.Drawing.SystemColors.Window;
            this.cbEmptyingMethodTankEmptying.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            this.cbEmptyingMethodTankEmptying.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            cbEmptyingMethodTankEmptying_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage /><AllowEdit>False</AllowEdit><ColumnHeaders>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></GridEXLayoutData>";
            this.cbEmptyingMethodTankEmptying.DesignTimeLayout = cbEmptyingMethodTankEmptying_DesignTimeLayout;
            this.cbEmptyingMethodTankEmptying.DisplayMember = "";
            this.cbEmptyingMethodTankEmptying.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cbEmptyingMethodTankEmptying.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Center;
            this.cbEmptyingMethodTankEmptying.Location = new System.Drawing.Point(240, 248);
            this.cbEmptyingMethodTankEmptying.Name = "cbEmptyingMethodTankEmptying";
            this.cbEmptyingMethodTankEmptying.Size = new System.Drawing.Size(120, 20);
            this.cbEmptyingMethodTankEmptying.TabIndex = 9;
            this.cbEmptyingMethodTankEmptying.Tag = "lblEmptyingMethod";
            this.cbEmptyingMethodTankEmptying.ValueMember = "";
            this.cbEmptyingMethodTankEmptying.TextChanged += new System.EventHandler(this.cbEmptyingMethodTankEmptying_TextChanged);
            // 
            // cbPumpDirectionTankEmptying
            // 
            this.cbPumpDirectionTankEmptying.BackColor = System.Drawing.SystemColors.Window;
            this.cbPumpDirectionTankEmptying.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            this.cbPumpDirectionTankEmptying.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            cbPumpDirectionTankEmptying_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage /><AllowEdit>False</AllowEdit><ColumnHeaders>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></GridEXLayoutData>";
            this.cbPumpDirectionTankEmptying.DesignTimeLayout = cbPumpDirectionTankEmptying_DesignTimeLayout;
            this.cbPumpDirectionTankEmptying.DisplayMember = "";
            this.cbPumpDirectionTankEmptying.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cbPumpDirectionTankEmptying.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Center;
            this.cbPumpDirectionTankEmptying.Location = new System.Drawing.Point(240, 272);
            this.cbPumpDirectionTankEmptying.Name = "cbPumpDirectionTankEmptying";
            this.cbPumpDirectionTankEmptying.Size = new System.Drawing.Size(120, 20);
            this.cbPumpDirectionTankEmptying.TabIndex = 10;
            this.cbPumpDirectionTankEmptying.Tag = "lblPumpDirection";
            this.cbPumpDirectionTankEmptying.ValueMember = "";
            this.cbPumpDirectionTankEmptying.TextChanged += new System.EventHandler(this.cbPumpDirectionTankEmptying_TextChanged);
            // 
            // cbDigitalFeedPumpSpeedTankEmptying
            // 
            this.cbDigitalFeedPumpSpeedTankEmptying.BackColor = System.Drawing.SystemColors.Window;
            this.cbDigitalFeedPumpSpeedTankEmptying.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            this.cbDigitalFeedPumpSpeedTankEmptying.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            cbDigitalFeedPumpSpeedTankEmptying_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage /><Font>Microsoft Sans Serif, 8.25pt</Font><AllowEdit>False</AllowEdit><ColumnHeaders>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></GridEXLayoutData>";
            this.cbDigitalFeedPumpSpeedTankEmptying.DesignTimeLayout = cbDigitalFeedPumpSpeedTankEmptying_DesignTimeLayout;
            this.cbDigitalFeedPumpSpeedTankEmptying.DisplayMember = "";
            this.cbDigitalFeedPumpSpeedTankEmptying.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cbDigitalFeedPumpSpeedTankEmptying.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Center;
            this.cbDigitalFeedPumpSpeedTankEmptying.Location = new System.Drawing.Point(240, 104);
            this.cbDigitalFeedPumpSpeedTankEmptying.Name = "cbDigitalFeedPumpSpeedTankEmptying";
            this.cbDigitalFeedPumpSpeedTankEmptying.Size = new System.Drawing.Size(120, 20);
            this.cbDigitalFeedPumpSpeedTankEmptying.TabIndex = 3;
            this.cbDigitalFeedPumpSpeedTankEmptying.Tag = "lblDigitalFeedPumpSpeed";
            this.cbDigitalFeedPumpSpeedTankEmptying.ValueMember = "";
            this.cbDigitalFeedPumpSpeedTankEmptying.TextChanged += new System.EventHandler(this.cbEmptyingMethodTankEmptying_TextChanged);
            // 
            // lblDigitalFeedPumpSpeed
            // 
            this.lblDigitalFeedPumpSpeed.AutoSize = true;
            this.lblDigitalFeedPumpSpeed.Location = new System.Drawing.Point(32, 104);
            this.lblDigitalFeedPumpSpeed.Name = "lblDigitalFeedPumpSpeed";
            this.lblDigitalFeedPumpSpeed.Size = new System.Drawing.Size(126, 16);
            this.lblDigitalFeedPumpSpeed.TabIndex = 184;
            this.lblDigitalFeedPumpSpeed.Text = "Digital feed pump speed";
            // 
            // txtAnalogFeedPumpSpeedTankEmptying
            // 
            this.txtAnalogFeedPumpSpeedTankEmptying.Location = new System.Drawing.Point(240, 128);
            this.txtAnalogFeedPumpSpeedTankEmptying.MaxLength = 3;
            this.txtAnalogFeedPumpSpeedTankEmptying.Name = "txtAnalogFeedPumpSpeedTankEmptying";
            this.txtAnalogFeedPumpSpeedTankEmptying.Size = new System.Drawing.Size(120, 20);
            this.txtAnalogFeedPumpSpeedTankEmptying.TabIndex = 4;
            this.txtAnalogFeedPumpSpeedTankEmptying.Tag = "lblAnalogFeedPumpSpeed";
            this.txtAnalogFeedPumpSpeedTankEmptying.Text = "";
            this.txtAnalogFeedPumpSpeedTankEmptying.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAnalogFeedPumpSpeedTankEmptying.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
            this.txtAnalogFeedPumpSpeedTankEmptying.Validating += new System.ComponentModel.CancelEventHandler(this.txtValidating);
            this.txtAnalogFeedPumpSpeedTankEmptying.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtKeyUp);
            this.txtAnalogFeedPumpSpeedTankEmptying.TextChanged += new System.EventHandler(this.txtAnalogAgitatorSpeed_TextChanged);
            // 
            // lblAnalogFeedPumpSpeed
            // 
            this.lblAnalogFeedPumpSpeed.AutoSize = true;
            this.lblAnalogFeedPumpSpeed.Location = new System.Drawing.Point(32, 128);
            this.lblAnalogFeedPumpSpeed.Name = "lblAnalogFeedPumpSpeed";
            this.lblAnalogFeedPumpSpeed.Size = new System.Drawing.Size(130, 16);
            this.lblAnalogFeedPumpSpeed.TabIndex = 183;
            this.lblAnalogFeedPumpSpeed.Text = "Analog feed pump speed";
            // 
            // lbl11
            // 
            this.lbl11.AutoSize = true;
            this.lbl11.Location = new System.Drawing.Point(8, 272);
            this.lbl11.Name = "lbl11";
            this.lbl11.Size = new System.Drawing.Size(17, 16);
            this.lbl11.TabIndex = 186;
            this.lbl11.Text = "11";
            // 
            // lbl10
            // 
            this.lbl10.AutoSize = true;
            this.lbl10.Location = new System.Drawing.Point(8, 248);
            this.lbl10.Name = "lbl10";
            this.lbl10.Size = new System.Drawing.Size(17, 16);
            this.lbl10.TabIndex = 185;
            this.lbl10.Text = "10";
            // 
            // TankEmptying
            // 
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.lbl11);
            this.Controls.Add(this.lbl10);
            this.Controls.Add(this.cbDigitalFeedPumpSpeedTankEmptying);
            this.Controls.Add(this.lblDigitalFeedPumpSpeed);
            this.Controls.Add(this.txtAnalogFeedPumpSpeedTankEmptying);
            this.Controls.Add(this.lblAnalogFeedPumpSpeed);
            this.Controls.Add(this.cbPumpDirectionTankEmptying);
            this.Controls.Add(this.cbEmptyingMethodTankEmptying);
            this.Controls.Add(this.lblPumpDirection);
            this.Controls.Add(this.lblEmptyingMethod);
            this.Controls.Add(this.lbl9);
            this.Controls.Add(this.lbl8);
            this.Controls.Add(this.txtQuantityToBeEmptiedInKgTankEmptying);
            this.Controls.Add(this.lblQuantityToBeEmptiedInKg);
            this.Controls.Add(this.lbl7);
            this.Controls.Add(this.txtAcceptableQuantityInKgTankEmptying);
            this.Controls.Add(this.lblAcceptableQuantityInKg);
            this.Controls.Add(this.lbl6);
            this.Controls.Add(this.txtEmptyThroughFeedValveTankEmptying);
            this.Controls.Add(this.lblEmptyThroughFeedValve);
            this.Controls.Add(this.lbl5);
            this.Controls.Add(this.txtEmptyThroughFlowValveTankEmptying);
            this.Controls.Add(this.lblEmptyThroughFlowValve);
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
            this.Name = "TankEmptying";
            this.Size = new System.Drawing.Size(376, 712);
            this.pnlProgramLineCC.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// KeyPress filter shared by all text boxes. Any character not in allowedKeyPress is
        /// dropped, and that includes control keys such as Backspace unless the set contains them.
        /// </summary>
        private void txtAllowedKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            #region

            // allowedKeyPress is inherited. Whatever characters it holds decide what can be typed
            // into any of the six boxes, including the separators that the "N"-formatted quantity
            // boxes display.
            if (!allowedKeyPress.Contains(e.KeyChar))
            {
                // A handled KeyPress is not inserted into the box, so the text does not change and
                // globalTextChanged is not armed by that key.
                e.Handled = true;
            }
            #endregion
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only managed components are released, and only on an explicit Dispose call, not from
            // the finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // The base Dispose runs on both paths. As a Control, it also disposes the child
            // controls added in InitializeComponent.
            base.Dispose(disposing);
        }

        #region OldTextboxRules

        /// <summary>
        /// Shared TextChanged handler for every text box. It only marks that an edit happened,
        /// which arms the KeyUp and Validating handlers above.
        /// </summary>
        private void txtAnalogAgitatorSpeed_TextChanged(object sender, System.EventArgs e)
        {
            // The flag is not kept per box. An edit in one box arms the KeyUp and Validating
            // handlers of every box until one of them clears it.
            globalTextChanged = true;

           
        }
        #endregion
    }
}
