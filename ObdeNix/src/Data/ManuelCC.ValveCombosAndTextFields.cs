/*
 * Fills the manual-operation form's Janus dropdowns and text boxes from the values held in
 * manualOperation. Each combo builder fills an ArrayList with DictionaryEntry pairs. The key is an
 * enum member and the value is a label translated by coh.getConstText for the user's language. The
 * builder binds the list, hides the key column and selects the row whose key text matches the
 * stored property. SetComboBoxes refreshes the pipe circuit, component, pen and DF component
 * combos through their own build methods, and setTextFields copies stored values into text boxes.
 * Every method except SetComboBoxes catches its own errors, so a failure is reported and the
 * caller carries on.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.Util;
using BusinessEntities = Lanrarex.Ixvario.PDBServer.BusinessEntities;

namespace Lanrarex.Ixvario.UI.Data
{
    public partial class ManuelCC : SuperCC
    {
        /// <summary>
        /// Abgestimmte Feedhopper Rollen 1/2
        /// </summary>
        private void buildPrimarySecondaryComboBox()
        {
            // The whole build sits in one try block. If a text lookup, binding or column access
            // fails, the rest of this build is skipped and the error is reported by the catch
            // below.
            try
            {
                // The list is rebuilt only while the dropdown is closed. Replacing the rows under
                // an open list would change the entries the user is choosing from.
                if (!this.cmbPrimarySecondary.DroppedDown)
                {
                    cmbPrimarySecondary.DropDownList.ScrollBars = Janus.Windows.GridEX.ScrollBars.Auto;
                    // A new list is made on every call, so rows from an earlier build are never
                    // appended to. The old binding is replaced when the DataSource is assigned.
                    ArrayList valueList = new ArrayList();
                    // Entries appear in the order they are added. Each display text is looked up
                    // by the enum member's name in the user's language.
                    valueList.Add(new DictionaryEntry(BusinessEntities.FEEDHOPPER_RUNNING_AS.ASPRIMARY, coh.getConstText(BusinessEntities.FEEDHOPPER_RUNNING_AS.ASPRIMARY.ToString(), ClientObjectHolder.Instance.getUser().Language)));
                    // With two entries the matching loop below runs over indexes 0 and 1 only.
                    valueList.Add(new DictionaryEntry(BusinessEntities.FEEDHOPPER_RUNNING_AS.ASSECONDARY, coh.getConstText(BusinessEntities.FEEDHOPPER_RUNNING_AS.ASSECONDARY.ToString(), ClientObjectHolder.Instance.getUser().Language)));

                    // DisplayMember names the DictionaryEntry property that holds the translated
                    // label. That is the text the operator sees in the dropdown.
                    this.cmbPrimarySecondary.DropDownList.DataSource = valueList;
                    this.cmbPrimarySecondary.DropDownList.DisplayMember = "Value";
                    // DisplayMember and ValueMember are both "Value", so the combo's Value holds
                    // the translated text, not the enum. The enum key stays only in hidden column
                    // 0. Any code that reads the selection has to map the text back to a key.
                    this.cmbPrimarySecondary.DropDownList.ValueMember = "Value";
                    // RetrieveStructure builds the columns from DictionaryEntry, with Key in
                    // column 0 and Value in column 1. The index-based width and visibility lines
                    // below depend on it running first and on that column order.
                    this.cmbPrimarySecondary.DropDownList.RetrieveStructure();
                    // Column 1 carries the label and is sized to the combo's own width, so each
                    // label gets the full width of the control.
                    this.cmbPrimarySecondary.DropDownList.Columns[1].Width = cmbPrimarySecondary.Width;
                    // The key column is hidden but stays in the bound rows, so each row still
                    // carries its enum.
                    this.cmbPrimarySecondary.DropDownList.Columns[0].Visible = false;

                    // The list is read back from the binding for matching. Its indexes follow the
                    // order of the Add calls above.
                    ArrayList valueListARR = (ArrayList)this.cmbPrimarySecondary.DropDownList.DataSource;
                    for (int i = 0; i < valueListARR.Count; i++)
                    {
                        // The unboxing cast holds because every element added above is a
                        // DictionaryEntry.
                        DictionaryEntry entry = (DictionaryEntry)valueListARR[i];

                        // Both sides are compared as text. A stored value whose text matches no
                        // key leaves the combo's current Value as it is. The first match wins.
                        if (manualOperation.DF_FeedhopperRunningAs.ToString() == entry.Key.ToString())
                        {
                            // For example, if DF_FeedhopperRunningAs is ASSECONDARY, its text
                            // "ASSECONDARY" equals the key text of entry 1. The combo's Value then
                            // becomes the translated secondary label.
                            cmbPrimarySecondary.Value = ((DictionaryEntry)((ArrayList)this.cmbPrimarySecondary.DataSource)[i]).Value;
                            // Leaving at the first match means later entries are never compared
                            // once a key has matched.
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A DataValidatingException, whether thrown directly or wrapped one level deep, is
                // shown as a translated message. Only one level of InnerException is inspected.
                // Every other error is logged with its stack trace and then shown untranslated.
                if (ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                    Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                else if (ex.InnerException != null && ex.InnerException is BusinessEntities.DataValidatingException)
                    Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                else
                {
                    // The log is written before the modal box opens, so the stack trace is
                    // recorded even if the dialog is dismissed.
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Shutt Valve
        /// </summary>
        private void buildShutOffValveComboBox()
        {
            // This builder has no DroppedDown check, so it rebuilds the list and reselects the
            // value whether or not the operator has the list open.
            try
            {
                this.cbShutOffValve.DropDownList.ScrollBars = Janus.Windows.GridEX.ScrollBars.Auto;

                // A fresh list again, built in the order the three valve states should appear.
                ArrayList valueList = new ArrayList();
                // The shut-off valve offers three states. The key is the SHUTOFF_VALVE member, and
                // the label is looked up under a CLIENT_LANGUAGE key.
                valueList.Add(new DictionaryEntry(BusinessEntities.SHUTOFF_VALVE.NEITHEROPEN, coh.getConstText(BusinessEntities.CLIENT_LANGUAGE.neitheropen, ClientObjectHolder.Instance.getUser().Language)));
                valueList.Add(new DictionaryEntry(BusinessEntities.SHUTOFF_VALVE.OPENA, coh.getConstText(BusinessEntities.CLIENT_LANGUAGE.openA, ClientObjectHolder.Instance.getUser().Language)));
                // Three entries, so the matching loop uses indexes 0 to 2.
                valueList.Add(new DictionaryEntry(BusinessEntities.SHUTOFF_VALVE.OPENB, coh.getConstText(BusinessEntities.CLIENT_LANGUAGE.openB, ClientObjectHolder.Instance.getUser().Language)));

                // Binding, display member, column sizing and the hidden key column follow the same
                // steps as the primary/secondary combo. RetrieveStructure must run before the two
                // index-based column lines.
                this.cbShutOffValve.DropDownList.DataSource = valueList;
                this.cbShutOffValve.DropDownList.DisplayMember = "Value";
                this.cbShutOffValve.DropDownList.ValueMember = "Value";
                this.cbShutOffValve.DropDownList.RetrieveStructure();
                this.cbShutOffValve.DropDownList.Columns[1].Width = cbShutOffValve.Width;
                this.cbShutOffValve.DropDownList.Columns[0].Visible = false;

                ArrayList valueListARR = (ArrayList)this.cbShutOffValve.DropDownList.DataSource;
                for (int i = 0; i < valueListARR.Count; i++)
                {
                    DictionaryEntry entry = (DictionaryEntry)valueListARR[i];

                    // For example, a ShutOffValve of OPENA matches entry 1 and shows the openA
                    // label, and NEITHEROPEN matches entry 0. Any other stored value matches
                    // nothing and leaves the combo's Value unchanged.
                    if (manualOperation.ShutOffValve.ToString() == entry.Key.ToString())
                    {
                        cbShutOffValve.Value = ((DictionaryEntry)((ArrayList)this.cbShutOffValve.DataSource)[i]).Value;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are routed as in the primary/secondary builder: a validation error,
                // direct or wrapped once, gets a translated message, and anything else is logged
                // and shown.
                if (ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                    Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                else if (ex.InnerException != null && ex.InnerException is BusinessEntities.DataValidatingException)
                    Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Throttle Valves
        /// </summary>
        private void buildThrottleValvesComboBox()
        {
            // As with the shut-off valve, there is no DroppedDown guard, so this runs even while
            // the list is open.
            try
            {
                this.cbThrottleValves.DropDownList.ScrollBars = Janus.Windows.GridEX.ScrollBars.Auto;

                // Eight throttle states make up the list, so valid indexes in the loop are 0 to 7.
                ArrayList valueList = new ArrayList();
                // The text keys do not follow list position. OPENTOWARDSEAST uses notForPig5 and
                // OPENTOWARDSWEST uses notForPig4. CLOGGEDBOTHPIGS uses notForPig8 and
                // CLOGGEDSOUTHPIG uses notForPig7. When reordering, keep each enum paired with its
                // key, not with its index.
                valueList.Add(new DictionaryEntry(BusinessEntities.THROTTLE_VALVE.CLOSEDTOWARDSEAST, coh.getConstText(BusinessEntities.CLIENT_LANGUAGE.notForPig1, ClientObjectHolder.Instance.getUser().Language)));
                // Each row pairs one THROTTLE_VALVE member with one CLIENT_LANGUAGE text key. Only
                // the enum key decides which row is selected.
                valueList.Add(new DictionaryEntry(BusinessEntities.THROTTLE_VALVE.NEUTRALPOSITION, coh.getConstText(BusinessEntities.CLIENT_LANGUAGE.notForPig2, ClientObjectHolder.Instance.getUser().Language)));
                valueList.Add(new DictionaryEntry(BusinessEntities.THROTTLE_VALVE.CLOSEDTOWARDSWEST, coh.getConstText(BusinessEntities.CLIENT_LANGUAGE.notForPig3, ClientObjectHolder.Instance.getUser().Language)));
                valueList.Add(new DictionaryEntry(BusinessEntities.THROTTLE_VALVE.OPENTOWARDSEAST, coh.getConstText(BusinessEntities.CLIENT_LANGUAGE.notForPig5, ClientObjectHolder.Instance.getUser().Language)));
                valueList.Add(new DictionaryEntry(BusinessEntities.THROTTLE_VALVE.OPENTOWARDSWEST, coh.getConstText(BusinessEntities.CLIENT_LANGUAGE.notForPig4, ClientObjectHolder.Instance.getUser().Language)));
                valueList.Add(new DictionaryEntry(BusinessEntities.THROTTLE_VALVE.CLOGGEDNORTHPIG, coh.getConstText(BusinessEntities.CLIENT_LANGUAGE.notForPig6, ClientObjectHolder.Instance.getUser().Language)));
                valueList.Add(new DictionaryEntry(BusinessEntities.THROTTLE_VALVE.CLOGGEDBOTHPIGS, coh.getConstText(BusinessEntities.CLIENT_LANGUAGE.notForPig8, ClientObjectHolder.Instance.getUser().Language)));
                valueList.Add(new DictionaryEntry(BusinessEntities.THROTTLE_VALVE.CLOGGEDSOUTHPIG, coh.getConstText(BusinessEntities.CLIENT_LANGUAGE.notForPig7, ClientObjectHolder.Instance.getUser().Language)));

                // The same binding steps as the other builders. Column 1 takes the combo's width
                // so the longer throttle labels have room.
                this.cbThrottleValves.DropDownList.DataSource = valueList;
                this.cbThrottleValves.DropDownList.DisplayMember = "Value";
                this.cbThrottleValves.DropDownList.ValueMember = "Value";
                this.cbThrottleValves.DropDownList.RetrieveStructure();
                this.cbThrottleValves.DropDownList.Columns[1].Width = cbThrottleValves.Width;
                this.cbThrottleValves.DropDownList.Columns[0].Visible = false;

                ArrayList valueListARR = (ArrayList)this.cbThrottleValves.DropDownList.DataSource;
                for (int i = 0; i < valueListARR.Count; i++)
                {
                    DictionaryEntry entry = (DictionaryEntry)valueListARR[i];

                    // For example, a stored OPENTOWARDSWEST matches index 4. The combo then shows
                    // the label looked up under notForPig4, although that row is the fifth in the
                    // list.
                    if (manualOperation.ThrottleValve.ToString() == entry.Key.ToString())
                    {
                        cbThrottleValves.Value = ((DictionaryEntry)((ArrayList)this.cbThrottleValves.DataSource)[i]).Value;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                // A validation error, direct or wrapped once, gets the translated message. Every
                // other error is logged with its stack trace and then shown in an error box.
                if (ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                    Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                else if (ex.InnerException != null && ex.InnerException is BusinessEntities.DataValidatingException)
                    Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Mill Direction
        /// </summary>
        private void buildMillDirectionComboBox()
        {
            // No DroppedDown guard here, so the mill direction list is rebuilt on every call.
            try
            {
                this.cbMillDirection.DropDownList.ScrollBars = Janus.Windows.GridEX.ScrollBars.Auto;

                // Three directions, indexes 0 to 2, with EAST last.
                ArrayList valueList = new ArrayList();
                // STOPPED is listed first, so it is the top entry the operator sees.
                valueList.Add(new DictionaryEntry(BusinessEntities.MILL_DIRECTION.STOPPED, coh.getConstText(BusinessEntities.CLIENT_LANGUAGE.stop, ClientObjectHolder.Instance.getUser().Language)));
                valueList.Add(new DictionaryEntry(BusinessEntities.MILL_DIRECTION.WEST, coh.getConstText(BusinessEntities.CLIENT_LANGUAGE.west, ClientObjectHolder.Instance.getUser().Language)));
                valueList.Add(new DictionaryEntry(BusinessEntities.MILL_DIRECTION.EAST, coh.getConstText(BusinessEntities.CLIENT_LANGUAGE.east, ClientObjectHolder.Instance.getUser().Language)));

                // The binding and column handling repeat the shared pattern. The key column must
                // exist, via RetrieveStructure, before it can be hidden.
                this.cbMillDirection.DropDownList.DataSource = valueList;
                this.cbMillDirection.DropDownList.DisplayMember = "Value";
                this.cbMillDirection.DropDownList.ValueMember = "Value";
                this.cbMillDirection.DropDownList.RetrieveStructure();
                this.cbMillDirection.DropDownList.Columns[1].Width = cbMillDirection.Width;
                this.cbMillDirection.DropDownList.Columns[0].Visible = false;

                // The rows read back here are matched by key text against the stored
                // MillDirection.
                ArrayList valueListARR = (ArrayList)this.cbMillDirection.DataSource;
                for (int i = 0; i < valueListARR.Count; i++)
                {
                    DictionaryEntry entry = (DictionaryEntry)valueListARR[i];

                    if (manualOperation.MillDirection.ToString() == entry.Key.ToString())
                    {
                        // For example, a stored WEST matches index 1 and shows the west label. A
                        // stored STOPPED matches index 0 and shows the stop label.
                        cbMillDirection.Value = ((DictionaryEntry)((ArrayList)this.cbMillDirection.DataSource)[i]).Value;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                // The same three-way error routing as the other builders. Only one level of
                // InnerException is examined.
                if (ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                    Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                else if (ex.InnerException != null && ex.InnerException is BusinessEntities.DataValidatingException)
                    Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// DropDown Feedpump Speed
        /// </summary>
        private void buildFeedPumpSpeedComboBox()
        {
            // No DroppedDown guard, so the pump speed list is replaced on each call.
            try
            {
                this.cbFeedPumpSpeed.DropDownList.ScrollBars = Janus.Windows.GridEX.ScrollBars.Auto;


                // Four speeds give loop indexes 0 to 3.
                ArrayList valueList = new ArrayList();
                // The four digital pump speeds are listed from IDLE up to FAST.
                valueList.Add(new DictionaryEntry(BusinessEntities.FEED_PUMP_SPEED.IDLE, coh.getConstText(BusinessEntities.CLIENT_LANGUAGE.idle, ClientObjectHolder.Instance.getUser().Language)));
                valueList.Add(new DictionaryEntry(BusinessEntities.FEED_PUMP_SPEED.SLOW, coh.getConstText(BusinessEntities.CLIENT_LANGUAGE.slow, ClientObjectHolder.Instance.getUser().Language)));
                valueList.Add(new DictionaryEntry(BusinessEntities.FEED_PUMP_SPEED.MEDIUM, coh.getConstText(BusinessEntities.CLIENT_LANGUAGE.medium, ClientObjectHolder.Instance.getUser().Language)));
                valueList.Add(new DictionaryEntry(BusinessEntities.FEED_PUMP_SPEED.FAST, coh.getConstText(BusinessEntities.CLIENT_LANGUAGE.fast, ClientObjectHolder.Instance.getUser().Language)));

                // The same binding steps as the other builders. The label column is sized to the
                // combo's width.
                this.cbFeedPumpSpeed.DropDownList.DataSource = valueList;
                this.cbFeedPumpSpeed.DropDownList.DisplayMember = "Value";
                this.cbFeedPumpSpeed.DropDownList.ValueMember = "Value";
                this.cbFeedPumpSpeed.DropDownList.RetrieveStructure();
                this.cbFeedPumpSpeed.DropDownList.Columns[1].Width = cbFeedPumpSpeed.Width;
                this.cbFeedPumpSpeed.DropDownList.Columns[0].Visible = false;

                ArrayList valueListARR = (ArrayList)this.cbFeedPumpSpeed.DropDownList.DataSource;
                for (int i = 0; i < valueListARR.Count; i++)
                {
                    DictionaryEntry entry = (DictionaryEntry)valueListARR[i];

                    // The digital pump speed selects the entry. The analog speed is shown
                    // separately in txtFeedPumpSpeed.
                    if (manualOperation.DigitalFeedPumpSpeed.ToString() == entry.Key.ToString())
                    {
                        // For example, a DigitalFeedPumpSpeed of MEDIUM matches index 2 and shows
                        // the medium label. A value outside the four listed speeds leaves the
                        // combo's Value unchanged.
                        cbFeedPumpSpeed.Value = ((DictionaryEntry)((ArrayList)this.cbFeedPumpSpeed.DataSource)[i]).Value;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Validation errors are translated. Any other error is logged first and then shown
                // in a message box.
                if (ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                    Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                else if (ex.InnerException != null && ex.InnerException is BusinessEntities.DataValidatingException)
                    Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Feeding Valve DF
        /// </summary>
        private void buildDFValveSensorActComboBox()
        {
            try
            {
                if (!this.cbDFFeedingValve.DroppedDown)
                {
                    // Unlike the general valve sensor list, this one is built only when the
                    // dropdown is closed.
                    this.cbDFFeedingValve.DropDownList.ScrollBars = Janus.Windows.GridEX.ScrollBars.Auto;

                    // Only the three basic sensor states are offered for the DF feeding valve.
                    ArrayList valueList = new ArrayList();
                    valueList.Add(new DictionaryEntry(BusinessEntities.VALVE_TROUGH_SENSOR_ACT.NOTFEEDING, coh.getConstText(BusinessEntities.CLIENT_LANGUAGE.notfeeding, ClientObjectHolder.Instance.getUser().Language)));
                    valueList.Add(new DictionaryEntry(BusinessEntities.VALVE_TROUGH_SENSOR_ACT.FEEDING_SENSOR, coh.getConstText(BusinessEntities.CLIENT_LANGUAGE.feeding_sensors, ClientObjectHolder.Instance.getUser().Language)));
                    valueList.Add(new DictionaryEntry(BusinessEntities.VALVE_TROUGH_SENSOR_ACT.FEEDING_TROUGH_LEVEL, coh.getConstText(BusinessEntities.CLIENT_LANGUAGE.feeding_trough_level, ClientObjectHolder.Instance.getUser().Language)));

                    this.cbDFFeedingValve.DropDownList.DataSource = valueList;
                    this.cbDFFeedingValve.DropDownList.DisplayMember = "Value";
                    this.cbDFFeedingValve.DropDownList.ValueMember = "Value";
                    // RetrieveStructure creates the Key and Value columns that the fixed-width and
                    // hide lines address by index.
                    this.cbDFFeedingValve.DropDownList.RetrieveStructure();
                    // Column 1 has a fixed width of 200 here rather than the combo's own width.
                    this.cbDFFeedingValve.DropDownList.Columns[1].Width = 200;
                    this.cbDFFeedingValve.DropDownList.Columns[0].Visible = false;

                    // The rows read back here are compared by key text with ValveTroughSensorAct.
                    ArrayList valueListARR = (ArrayList)this.cbDFFeedingValve.DataSource;
                    for (int i = 0; i < valueListARR.Count; i++)
                    {
                        DictionaryEntry entry = (DictionaryEntry)valueListARR[i];

                        if (manualOperation.ValveTroughSensorAct.ToString() == entry.Key.ToString())
                        {
                            // For example, FEEDING_TROUGH_LEVEL matches index 2. If
                            // ValveTroughSensorAct is RECIRC_PIGVALVE or PACK_DEFAULT_OUTLET, no
                            // key in this shorter list matches and the combo keeps its current
                            // Value. The general sensor list can still show those two states.
                            cbDFFeedingValve.Value = ((DictionaryEntry)((ArrayList)this.cbDFFeedingValve.DataSource)[i]).Value;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are routed the same way as in every builder in this class.
                if (ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                    Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                else if (ex.InnerException != null && ex.InnerException is BusinessEntities.DataValidatingException)
                    Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Valve Sensor Act
        /// </summary>
        private void buildValveSensorActComboBox()
        {
            // This builder runs unconditionally, with no DroppedDown guard.
            try
            {
                this.cbValveSensorAct.DropDownList.ScrollBars = Janus.Windows.GridEX.ScrollBars.Auto;

                // Five entries, so the matching loop covers indexes 0 to 4.
                ArrayList valueList = new ArrayList();
                // The first three entries match the DF feeding valve list, followed by
                // RECIRC_PIGVALVE and PACK_DEFAULT_OUTLET. Both combos select from the same
                // ValveTroughSensorAct property.
                valueList.Add(new DictionaryEntry(BusinessEntities.VALVE_TROUGH_SENSOR_ACT.NOTFEEDING, coh.getConstText(BusinessEntities.CLIENT_LANGUAGE.notfeeding, ClientObjectHolder.Instance.getUser().Language)));
                valueList.Add(new DictionaryEntry(BusinessEntities.VALVE_TROUGH_SENSOR_ACT.FEEDING_SENSOR, coh.getConstText(BusinessEntities.CLIENT_LANGUAGE.feeding_sensors, ClientObjectHolder.Instance.getUser().Language)));
                valueList.Add(new DictionaryEntry(BusinessEntities.VALVE_TROUGH_SENSOR_ACT.FEEDING_TROUGH_LEVEL, coh.getConstText(BusinessEntities.CLIENT_LANGUAGE.feeding_trough_level, ClientObjectHolder.Instance.getUser().Language)));
                valueList.Add(new DictionaryEntry(BusinessEntities.VALVE_TROUGH_SENSOR_ACT.RECIRC_PIGVALVE, coh.getConstText(BusinessEntities.CLIENT_LANGUAGE.recirc_pigvalve, ClientObjectHolder.Instance.getUser().Language)));
                valueList.Add(new DictionaryEntry(BusinessEntities.VALVE_TROUGH_SENSOR_ACT.PACK_DEFAULT_OUTLET, coh.getConstText(BusinessEntities.CLIENT_LANGUAGE.pack_def_outlet, ClientObjectHolder.Instance.getUser().Language)));

                this.cbValveSensorAct.DropDownList.DataSource = valueList;
                this.cbValveSensorAct.DropDownList.DisplayMember = "Value";
                this.cbValveSensorAct.DropDownList.ValueMember = "Value";
                this.cbValveSensorAct.DropDownList.RetrieveStructure();
                // The label column is fixed at 200, the same as in the DF feeding valve list, and
                // does not follow the combo's width.
                this.cbValveSensorAct.DropDownList.Columns[1].Width = 200;
                this.cbValveSensorAct.DropDownList.Columns[0].Visible = false;

                // The rows read back here are matched against the same ValveTroughSensorAct
                // property that the DF feeding valve combo uses.
                ArrayList valueListARR = (ArrayList)this.cbValveSensorAct.DataSource;
                for (int i = 0; i < valueListARR.Count; i++)
                {
                    DictionaryEntry entry = (DictionaryEntry)valueListARR[i];

                    if (manualOperation.ValveTroughSensorAct.ToString() == entry.Key.ToString())
                    {
                        // For example, PACK_DEFAULT_OUTLET matches index 4 and shows the
                        // pack_def_outlet label. NOTFEEDING matches index 0 in both sensor combos.
                        cbValveSensorAct.Value = ((DictionaryEntry)((ArrayList)this.cbValveSensorAct.DataSource)[i]).Value;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                // A validation error, direct or wrapped once, is translated. Any other error is
                // logged and shown.
                if (ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                    Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                else if (ex.InnerException != null && ex.InnerException is BusinessEntities.DataValidatingException)
                    Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Sets the comboboxes that are not dropped down to the current values and rebuilds their lists
        /// </summary>
        private void SetComboBoxes()
        {
            // Each combo is updated only while its list is closed. The value is assigned before
            // the list is rebuilt.
            if (!this.cbPipeCircuitNo.DroppedDown)
            {
                // SetComboBoxes has no try block of its own. An exception from an assignment or a
                // build call reaches its caller and skips the combos after it.
                cbPipeCircuitNo.Value = manualOperation.PipeCircuitNo;
                BuildPipeCircuitComboBox();
            }

            // Each combo checks only its own DroppedDown flag, so an open pipe circuit list does
            // not hold back the component refresh.
            if (!this.cbComponentNo.DroppedDown)
            {
                cbComponentNo.Value = manualOperation.ComponentNo;
                // The component list is built twice, with arguments 1 and 2.
                BuildComponentComboBox(1);
                BuildComponentComboBox(2);
            }

            if (!this.cbPenNo.DroppedDown)
            {
                // The pen combo takes PenNo directly and is then rebuilt with BuildPenComboBox.
                cbPenNo.Value = manualOperation.PenNo;
                BuildPenComboBox();
            }

            if (!this.cbDFComponentNo.DroppedDown)
            {
                // The DF component combo shows the same ComponentNo as cbComponentNo.
                cbDFComponentNo.Value = manualOperation.ComponentNo;
                // Both component combos read ComponentNo, so one stored change moves both on the
                // next refresh, each only while its own list is closed.
                BuildDFComponentComboBox();
            }
        }

        /// <summary>
        /// Fills the textbox fields with the current values from the selected object
        /// </summary>
        private void setTextFields()
        {
            try
            {
                // A focused box is skipped so the refresh does not overwrite what the operator is
                // typing. The other boxes are still updated.
                if (!this.txtAgitationSpeedAnalog.Focused)
                {
                    // Each box receives the property's ToString text. Nothing here parses the text
                    // back into manualOperation.
                    txtAgitationSpeedAnalog.Text = manualOperation.AnalogAgitatorSpeed.ToString();
                }

                if (!this.txtFeedPumpSpeed.Focused)
                {
                    // This is the analog pump speed. The digital speed is chosen in
                    // cbFeedPumpSpeed.
                    txtFeedPumpSpeed.Text = manualOperation.AnalogFeedPumpSpeed.ToString();
                }

                if (!this.txtDistributedQuantity.Focused)
                {
                    // The quantity is shown exactly as its ToString renders it, with no rounding
                    // or unit added.
                    txtDistributedQuantity.Text = manualOperation.DistributedQuantityKg.ToString();
                }

                if (!this.txtOutletId.Focused)
                {
                    // The ID boxes show the stored numbers as text and follow the same focus rule.
                    txtOutletId.Text = manualOperation.OutletId.ToString();
                }

                if (!this.txtAugerId.Focused)
                {
                    txtAugerId.Text = manualOperation.AugerId.ToString();
                }

                if (!this.txtMixsiloId.Focused)
                {
                    txtMixsiloId.Text = manualOperation.MixsiloId.ToString();
                }

                if (!this.txtAnalogFeedhopperSpeed.Focused)
                {
                    // The DF analog feedhopper speed is refreshed like the other analog values,
                    // skipped only while its box has focus.
                    txtAnalogFeedhopperSpeed.Text = manualOperation.DF_AnalogFeedhopperSpeed.ToString();
                }
                if (!this.txtValveTroughSensor.Focused)
                {
                    // This box shows the enum member name of ValveTroughSensorAct, not the
                    // translated label that the two sensor combos display.
                    txtValveTroughSensor.Text = manualOperation.ValveTroughSensorAct.ToString();
                }
            }
            catch (Exception ex)
            {
                // Error handling is the same as in the combo builders. A failing conversion here
                // stops the remaining boxes from updating in this pass.
                if (ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                    Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                else if (ex.InnerException != null && ex.InnerException is BusinessEntities.DataValidatingException)
                    Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                else
                {
                    // Non-validation errors are logged with their stack trace before the error box
                    // opens.
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
    }
}
