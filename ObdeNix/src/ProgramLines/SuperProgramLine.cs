/*
 * Base user control for program-line editors. It fills protected ArrayLists of DictionaryEntry
 * that serve as combo lookup data: agitator speeds with translated names, and scale numbers. The
 * scale numbers come from the plant's scale-count setting or, for RM_M4 plants, from visible plant
 * definition rows. setOldComboValue and setDigitalAgitatorSpeed cast a combo's DataSource back to
 * that ArrayList shape. The text-box and combo handlers forward to validateTextbox or
 * validateCombo on the ProgramProcessesCC four parent levels up, so the control must sit at
 * exactly that depth. The fill and event methods catch their own exceptions and report them to the
 * user.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.Util;
using Janus.Windows.GridEX.EditControls;
 
namespace Lanrarex.Ixvario.UI.ProgramLines
{
    /// <summary>
    /// Holds the shared lookup lists and the character list built in the constructor, plus helpers
    /// that read the current user's language from the ClientObjectHolder singleton.
    /// </summary>
    public class SuperProgramLine : System.Windows.Forms.UserControl
    {
        #region Fields

        /// <summary>
        /// Character codes are written as numeric casts. The constructor adds only the digits,
        /// comma, dot and nine control codes to allowedKeyPress; space, star, plus, minus and form
        /// feed are declared but not added.
        /// </summary>
        private const char ASCII_0 = (char)48;
        private const char ASCII_1 = (char)49;
        private const char ASCII_2 = (char)50;
        private const char ASCII_3 = (char)51;
        private const char ASCII_4 = (char)52;
        private const char ASCII_5 = (char)53;
        private const char ASCII_6 = (char)54;
        private const char ASCII_7 = (char)55;
        private const char ASCII_8 = (char)56;
        private const char ASCII_9 = (char)57;
        private const char ASCII_SPACE = (char)32;
        private const char ASCII_STAR = (char)42;
        private const char ASCII_BACKSPACE = (char)8;
        private const char ASCII_HORIZONTAL_TAB = (char)9;
        private const char ASCII_LINE_FEED = (char)10;
        private const char ASCII_VERTICAL_TAB = (char)11;
        private const char ASCII_FORM_FEED = (char)12;
        private const char ASCII_CARRIAGE_RETURN = (char)13;
        private const char ASCII_SHIFT_OUT = (char)14;
        private const char ASCII_SHIFT_IN = (char)15;
        private const char ASCII_ESCAPE = (char)27;
        private const char ASCII_PLUS = (char)43;
        private const char ASCII_MINUS = (char)45;
        private const char ASCII_COMMA = (char)44;
        private const char ASCII_DOT = (char)46;
        private const char ASCII_DEL = (char)127;

        // http://www.asciitable.com/

        protected ClientObjectHolder coh = ClientObjectHolder.Instance;
        /// <summary>
        /// Set to false by the constructor.
        /// </summary>
        protected bool globalTextChanged;
        protected bool isEditing;
        /// <summary>
        /// A value of -1 means no scale count has been read. In that state setSuperScaleNo adds
        /// nothing to scaleNoList or sekundaryScaleNoList, though completeScaleNoList still gets
        /// its five entries.
        /// </summary>
        protected int scaleNo = -1;
        /// <summary>
        /// scaleNoList and sekundaryScaleNoList are rebuilt by setSuperScaleNo. Outside RM_M4
        /// plants, the secondary list also begins with a "0" entry.
        /// </summary>
        protected ArrayList scaleNoList = new ArrayList();
        protected ArrayList sekundaryScaleNoList = new ArrayList();
        /// <summary>
        /// Filled regardless of the scale count: five fixed entries for non-RM_M4 plants and three
        /// translated entries for RM_M4.
        /// </summary>
        protected ArrayList completeScaleNoList = new ArrayList();
        /// <summary>
        /// Entries pair an AgitatorSpeed value (key) with its translated label (value).
        /// </summary>
        protected ArrayList agitatorSpeedList = new ArrayList();
        /// <summary>
        /// Stores boxed char values. ArrayList.Contains compares with Equals, so a lookup must pass
        /// a char: an int or Keys value of the same code will not match.
        /// </summary>
        protected ArrayList allowedKeyPress = new ArrayList();
        protected SortedList sortedList = new SortedList();

        protected System.Windows.Forms.HelpProvider helpProvider1 = new System.Windows.Forms.HelpProvider();



        #endregion Fields

        #region Constructors

        /// <summary>
        /// InitializeComponent runs before the key list is filled, so designer settings are applied
        /// first. The constructor then registers 21 characters and clears globalTextChanged.
        /// </summary>
        public SuperProgramLine()
        {
            // This call is required by the Windows.Forms Designer.

            InitializeComponent();

            // Digits 0 through 9 come first, giving integer input.
            this.allowedKeyPress.Add(ASCII_0);
            this.allowedKeyPress.Add(ASCII_1);
            this.allowedKeyPress.Add(ASCII_2);
            this.allowedKeyPress.Add(ASCII_3);
            this.allowedKeyPress.Add(ASCII_4);
            this.allowedKeyPress.Add(ASCII_5);
            this.allowedKeyPress.Add(ASCII_6);
            this.allowedKeyPress.Add(ASCII_7);
            this.allowedKeyPress.Add(ASCII_8);
            this.allowedKeyPress.Add(ASCII_9);

            // Editing and navigation control codes (backspace, tabs, line feed, carriage return,
            // shift out/in, escape, delete) are included, so key-char lookups for Backspace, Tab
            // or Enter also find a match.
            this.allowedKeyPress.Add(ASCII_BACKSPACE);
            this.allowedKeyPress.Add(ASCII_HORIZONTAL_TAB);
            this.allowedKeyPress.Add(ASCII_VERTICAL_TAB);
            this.allowedKeyPress.Add(ASCII_CARRIAGE_RETURN);
            this.allowedKeyPress.Add(ASCII_LINE_FEED);
            this.allowedKeyPress.Add(ASCII_SHIFT_OUT);
            this.allowedKeyPress.Add(ASCII_SHIFT_IN);
            this.allowedKeyPress.Add(ASCII_ESCAPE);
            this.allowedKeyPress.Add(ASCII_DEL);

            // Both comma and dot are listed, so a decimal separator in either form is accepted;
            // the general comment below notes decimals for the analog stirrer.
            this.allowedKeyPress.Add(ASCII_COMMA);
            this.allowedKeyPress.Add(ASCII_DOT);

            this.globalTextChanged = false;
        }

        #endregion Constructors

        #region Methods

        #region MarkedForRemoval

        /// <summary>
        /// Sets only the background colour and control name, and replaces helpProvider1 with a
        /// fresh HelpProvider.
        /// </summary>
        private void InitializeComponent()
        {
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            //
            // SuperProgramLine
            //
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Name = "SuperProgramLine";

        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Rebuilds agitatorSpeedList with four entries in the order FAST, LENT, MEDIUM, NONE. Each
        /// label is translated into the current user's language.
        /// </summary>
        protected void setSuperAgitatorSpeed()
        {
            try
            {
                // Clearing first keeps repeated calls from appending a second set of four entries.
                this.agitatorSpeedList.Clear();
                this.agitatorSpeedList.Add(new DictionaryEntry(AgitatorSpeed.FAST, this.coh.getConstText(CLIENT_LANGUAGE.Stir_speed_fast, this.coh.getUser().Language)));
                this.agitatorSpeedList.Add(new DictionaryEntry(AgitatorSpeed.LENT, this.coh.getConstText(CLIENT_LANGUAGE.Stir_speed_low, this.coh.getUser().Language)));
                this.agitatorSpeedList.Add(new DictionaryEntry(AgitatorSpeed.MEDIUM, this.coh.getConstText(CLIENT_LANGUAGE.Stir_speed_medium, this.coh.getUser().Language)));
                this.agitatorSpeedList.Add(new DictionaryEntry(AgitatorSpeed.NONE, this.coh.getConstText(CLIENT_LANGUAGE.Stir_speed_off, this.coh.getUser().Language)));
            }
            catch (Exception ex)
            {
                // A DataValidatingException, whether thrown directly or wrapped as the inner
                // exception, is shown as a translated message. The outer exception is passed in
                // both cases.
                if (ex != null && ex is DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                else
                {
                    if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                    else
                    {
                        // Any other exception is logged with message and stack trace, then shown
                        // in a hand-icon "Error" box. The list keeps whatever entries were added
                        // before the failure.
                        GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                        System.Windows.Forms.MessageBox.Show(ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    }
                }
            }
        }
        /// <summary>
        /// Assigns this control the help keyword "Stier.htm" on helpProvider1. It affects only the
        /// instance held at the time of the call.
        /// </summary>
        private void setupHelpProvider()
        {
            this.helpProvider1.SetHelpKeyword(this, "Stier.htm");
        }

        /// <summary>
        /// Rebuilds the three scale lists. The source depends on the plant type: a scale-count
        /// setting for most plants, or plant definition rows for RM_M4.
        /// </summary>
        protected void setSuperScaleNo()
        {
            try
            {
                // All three lists are cleared up front. If the lookup below fails, they stay empty
                // rather than keeping stale entries.
                this.scaleNoList.Clear();
                this.sekundaryScaleNoList.Clear();
                this.completeScaleNoList.Clear();

                // Non-RM_M4 plants read NumberOfScales from the plant definition setting entity.
                if( this.coh.Plant_type != PLANT_TYPE.RM_M4 )
                {
                    // dynamisch get number of scales from DB

                    Result res = this.coh.sendSelectEntity(EntityType.PLANT_DEFINITION_SETTING);
                    // On failure the translated error code is shown instead. The lists remain
                    // empty and scaleNo keeps its earlier value.
                    if( res.Succeed )
                    {
                        PlantDefinitionSetting pds = (PlantDefinitionSetting)res.EntityObject;
                        // Example with NumberOfScales 3: scaleNoList becomes "1","2","3" and
                        // sekundaryScaleNoList becomes "0","1","2","3". Key and value are the same
                        // digit string.
                        this.scaleNo = pds.NumberOfScales;
                        //statisch für M3,M4, M5

                        if (this.scaleNo != -1)
                        {
                            // The "0" entry is added for any count other than -1. A count of 0 or
                            // above 5 therefore leaves scaleNoList empty and sekundaryScaleNoList
                            // holding only "0".
                            this.sekundaryScaleNoList.Add(new DictionaryEntry("0", "0"));
                            // Each branch lists scales 1 through n. Only counts 1 to 5 are
                            // handled.
                            if (this.scaleNo == 1)
                            {
                                this.scaleNoList.Add(new DictionaryEntry("1", "1"));

                                this.sekundaryScaleNoList.Add(new DictionaryEntry("1", "1"));
                            }
                            else if (this.scaleNo == 2)
                            {
                                this.scaleNoList.Add(new DictionaryEntry("1", "1"));
                                this.scaleNoList.Add(new DictionaryEntry("2", "2"));

                                this.sekundaryScaleNoList.Add(new DictionaryEntry("1", "1"));
                                this.sekundaryScaleNoList.Add(new DictionaryEntry("2", "2"));
                            }
                            else if (this.scaleNo == 3)
                            {
                                this.scaleNoList.Add(new DictionaryEntry("1", "1"));
                                this.scaleNoList.Add(new DictionaryEntry("2", "2"));
                                this.scaleNoList.Add(new DictionaryEntry("3", "3"));

                                this.sekundaryScaleNoList.Add(new DictionaryEntry("1", "1"));
                                this.sekundaryScaleNoList.Add(new DictionaryEntry("2", "2"));
                                this.sekundaryScaleNoList.Add(new DictionaryEntry("3", "3"));
                            }
                            else if (this.scaleNo == 4)
                            {
                                this.scaleNoList.Add(new DictionaryEntry("1", "1"));
                                this.scaleNoList.Add(new DictionaryEntry("2", "2"));
                                this.scaleNoList.Add(new DictionaryEntry("3", "3"));
                                this.scaleNoList.Add(new DictionaryEntry("4", "4"));

                                this.sekundaryScaleNoList.Add(new DictionaryEntry("1", "1"));
                                this.sekundaryScaleNoList.Add(new DictionaryEntry("2", "2"));
                                this.sekundaryScaleNoList.Add(new DictionaryEntry("3", "3"));
                                this.sekundaryScaleNoList.Add(new DictionaryEntry("4", "4"));
                            }
                            else if (this.scaleNo == 5)
                            {
                                this.scaleNoList.Add(new DictionaryEntry("1", "1"));
                                this.scaleNoList.Add(new DictionaryEntry("2", "2"));
                                this.scaleNoList.Add(new DictionaryEntry("3", "3"));
                                this.scaleNoList.Add(new DictionaryEntry("4", "4"));
                                this.scaleNoList.Add(new DictionaryEntry("5", "5"));

                                this.sekundaryScaleNoList.Add(new DictionaryEntry("1", "1"));
                                this.sekundaryScaleNoList.Add(new DictionaryEntry("2", "2"));
                                this.sekundaryScaleNoList.Add(new DictionaryEntry("3", "3"));
                                this.sekundaryScaleNoList.Add(new DictionaryEntry("4", "4"));
                                this.sekundaryScaleNoList.Add(new DictionaryEntry("5", "5"));
                            }
                        }

                        //statisch für alle
                        this.completeScaleNoList.Add(new DictionaryEntry("1", "1"));
                        // These five entries do not depend on scaleNo, so completeScaleNoList
                        // always offers scales 1 to 5 on this path.
                        this.completeScaleNoList.Add(new DictionaryEntry("2", "2"));
                        this.completeScaleNoList.Add(new DictionaryEntry("3", "3"));
                        this.completeScaleNoList.Add(new DictionaryEntry("4", "4"));
                        this.completeScaleNoList.Add(new DictionaryEntry("5", "5"));

                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    }


                }
                else
                {
                    // RM_M4 plants build the scale lists from plant definition rows. The display
                    // text is "n - " followed by the translated component name.
                    PlantDefinitionList pdl = null;
                    Result res = ClientObjectHolder.Instance.getPlantDefinition(1);
                    // On failure the error is shown and all three lists stay empty, including
                    // completeScaleNoList.
                    if (res.Succeed)
                    {
                        pdl = (PlantDefinitionList)res.EntityObject;

                        // Rows are taken in list order; the sort after the loop reorders the two
                        // filtered lists.
                        for (int i = 0; i < pdl.List.Count; i ++)
                        {
                            PlantDefinition pd = (PlantDefinition)pdl.List[i];
                            // A row is used only when its PlantType equals the current plant type
                            // and Visible is exactly 1.
                            if( pd.PlantType == this.coh.Plant_type && pd.Visible == 1 )
                            {
                                // The upper-cased component name must equal the upper-cased enum
                                // member name. Both Scale_1 and Scale_Sl1 map to key "1", so a plant
                                // with both visible gets two entries with key "1".
                                if (pd.ComponentName.ToUpper() == CLIENT_LANGUAGE.Scale_1.ToString().ToUpper() || pd.ComponentName.ToUpper() == CLIENT_LANGUAGE.Scale_Sl1.ToString().ToUpper())
                                {
                                    // The translation key is the trimmed component name, while the
                                    // comparison above uses the untrimmed upper-cased name. A name
                                    // with surrounding spaces therefore fails to match the enum
                                    // names.
                                    this.scaleNoList.Add(new DictionaryEntry("1", ("1 - " + coh.getConstText(pd.ComponentName.Trim(), ClientObjectHolder.Instance.getUser().Language))));
                                    this.sekundaryScaleNoList.Add(new DictionaryEntry("1", ("1 - " + coh.getConstText(pd.ComponentName.Trim(), ClientObjectHolder.Instance.getUser().Language))));

                                }
                                else if (pd.ComponentName.ToUpper() == CLIENT_LANGUAGE.Scale_2.ToString().ToUpper())
                                {
                                    // Component Scale_2 produces key "2" with text such as "2 - "
                                    // plus its translated name.
                                    this.scaleNoList.Add(new DictionaryEntry("2", ("2 - " + coh.getConstText(pd.ComponentName.Trim(), ClientObjectHolder.Instance.getUser().Language))));
                                    this.sekundaryScaleNoList.Add(new DictionaryEntry("2", ("2 - " + coh.getConstText(pd.ComponentName.Trim(), ClientObjectHolder.Instance.getUser().Language))));

                                }
                                else if (pd.ComponentName.ToUpper() == CLIENT_LANGUAGE.Scale_3.ToString().ToUpper())
                                {
                                    // Only three scale components are recognised on this path.
                                    // Rows with any other component name add nothing.
                                    this.scaleNoList.Add(new DictionaryEntry("3", ("3 - " + coh.getConstText(pd.ComponentName.Trim(), ClientObjectHolder.Instance.getUser().Language))));
                                    this.sekundaryScaleNoList.Add(new DictionaryEntry("3", ("3 - " + coh.getConstText(pd.ComponentName.Trim(), ClientObjectHolder.Instance.getUser().Language))));

                                }
                            }
                        }

                        // completeScaleNoList always gets keys 1 to 3 on this path, whether or not
                        // those scales are visible. The texts come from the enum names, not from
                        // the rows.
                        this.completeScaleNoList.Add(new DictionaryEntry("1", (
                            "1 - " +
                            coh.getConstText(CLIENT_LANGUAGE.Scale_1.ToString(),
                            ClientObjectHolder.Instance.getUser().Language))
                            )
                        );
                        this.completeScaleNoList.Add(new DictionaryEntry("2", (
                            "2 - " +
                            coh.getConstText(CLIENT_LANGUAGE.Scale_2.ToString(),
                            ClientObjectHolder.Instance.getUser().Language))
                            )
                        );
                        this.completeScaleNoList.Add(new DictionaryEntry("3", (
                            "3 - " +
                            coh.getConstText(CLIENT_LANGUAGE.Scale_3.ToString(),
                            ClientObjectHolder.Instance.getUser().Language))
                            )
                        );

                        // Both filtered lists are reordered with ComparerDictionaryEntry.
                        // completeScaleNoList is not sorted; it is already built in key order.
                        scaleNoList.Sort(new ComparerDictionaryEntry());
                        sekundaryScaleNoList.Sort(new ComparerDictionaryEntry());
                    }
                    else
                        MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }


            }
            catch (Exception ex)
            {
                if (ex != null && ex is DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                else
                {
                    if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                    else
                    {
                        GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                        System.Windows.Forms.MessageBox.Show(ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    }
                }
            }
        }

        /// <summary>
        /// Selects the combo entry whose key matches oldValue, so a previously saved value is shown
        /// again after the data source is bound.
        /// </summary>
        protected void setOldComboValue(MultiColumnCombo combo, object oldValue)
        {
            try
            {
                // The DataSource must be an ArrayList of DictionaryEntry, such as the lists built
                // above. Any other shape throws InvalidCastException, which is reported by the
                // catch below.
                ArrayList dl = (ArrayList)combo.DataSource;

                for (int i = 0; i < dl.Count; i++)
                {
                    // Keys are compared as strings, so an oldValue of int 2 matches key "2". A
                    // null oldValue throws NullReferenceException, which ends up in the catch
                    // below.
                    if (((DictionaryEntry)dl[i]).Key.ToString() == oldValue.ToString())
                    {
                        // The combo receives the list's own key object rather than oldValue. Only
                        // the first match is used, which matters on RM_M4 plants, where two
                        // entries can share key "1".
                        combo.Value = ((DictionaryEntry)((ArrayList)combo.DataSource)[i]).Key;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                // When no key matches, nothing is thrown and combo.Value keeps its current value.
                if (ex != null && ex is DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                else
                {
                    if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                    else
                    {
                        GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                        System.Windows.Forms.MessageBox.Show(ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    }
                }
            }
        }

        /// <summary>
        /// Sets a label's text from the translation table named for ProgramProcessesCC, using the
        /// label's Name as the key. If no key is found, the text is left unchanged.
        /// </summary>
        protected void setPlantTypeTextToLabel(System.Windows.Forms.Label l)
        {
            // RM_M4 plants first try a plant-specific key. For a label named lblScale, that is
            // "lblScale_RM_M4", falling back to "lblScale".
            if (this.coh.Plant_type == PLANT_TYPE.RM_M4)
            {
                Hashtable hash = this.coh.getLanguage(this.coh.getUser().Language, "Lanrarex.Ixvario.UI.Data.ProgramProcessesCC");
                if (hash.ContainsKey(l.Name + "_" + this.coh.Plant_type.ToString()))
                {
                    // string.Concat of a single object returns an empty string for a null entry,
                    // so a missing value blanks the label instead of throwing.
                    l.Text = string.Concat(hash[l.Name + "_" + this.coh.Plant_type.ToString()]);
                }
                else if (hash.ContainsKey(l.Name))
                {
                    l.Text = string.Concat(hash[l.Name]);
                }
            }
            else
            {
                // Other plant types use only the plain label-name key, with no plant-specific
                // override.
                Hashtable hash = this.coh.getLanguage(this.coh.getUser().Language, "Lanrarex.Ixvario.UI.Data.ProgramProcessesCC");
                if (hash.ContainsKey(l.Name))
                {
                    l.Text = string.Concat(hash[l.Name]);
                }
            }
        }
        #endregion Private Methods

        #region Protected Methods

        //Events from Textboxes

        //General behavior
        // Digital stirrer, awnings, scale, platform and then analog stirrer, only integer allowed
        // for analog stirrer decimal number allowed


        protected void setAnalogAgitatorSpeedKey(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                // KeyData includes modifier keys, so only an unmodified Return triggers
                // validation; Shift+Return does not. The key event args are passed with a null
                // cancel argument.
                if (e.KeyData == System.Windows.Forms.Keys.Return || e.KeyData == System.Windows.Forms.Keys.Return)
                    ((Lanrarex.Ixvario.UI.Data.ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateTextbox(((TextBox)sender).Text, sender, e, null);
            }
            catch (Exception ex)
            {
                // Reached, among other cases, when the control is not nested four levels under a
                // ProgramProcessesCC, or when the sender is not a TextBox.
                if (ex != null && ex is DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                else
                {
                    if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                    else
                    {
                        GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                        System.Windows.Forms.MessageBox.Show(ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    }
                }
            }
        }

        /// <summary>
        /// Validating counterpart of the key handler. It passes the CancelEventArgs and a null key
        /// argument, so validateTextbox receives the cancel args of the focus change.
        /// </summary>
        protected void setAnalogAgitatorSpeedValidating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                ((Lanrarex.Ixvario.UI.Data.ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateTextbox(((TextBox)sender).Text, sender, null, e);
            }
            catch (Exception ex)
            {
                // A cast or parent-chain failure here is reported but does not set e.Cancel.
                if (ex != null && ex is DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                else
                {
                    if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                    else
                    {
                        GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                        System.Windows.Forms.MessageBox.Show(ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    }
                }
            }
        }

        /// <summary>
        /// Forwards a combo change to validateCombo only when the combo's current Value equals the
        /// display text (Value) of an entry in its data source, not its key.
        /// </summary>
        protected void setDigitalAgitatorSpeed(object sender, System.EventArgs e)
        {
            try
            {
                // Assumes the sender is a MultiColumnCombo bound to an ArrayList of
                // DictionaryEntry, such as agitatorSpeedList.
                ArrayList dl = (ArrayList)((MultiColumnCombo)sender).DataSource;

                // Enumeration runs under the list's SyncRoot, so other code locking the same root
                // cannot change the list mid-loop.
                lock (dl.SyncRoot)
                {
                    foreach (DictionaryEntry de in dl)
                    {
                        // Values are compared as strings. A null combo Value throws here and is
                        // reported by the catch, and validateCombo is skipped.
                        if (de.Value.ToString() == ((MultiColumnCombo)sender).Value.ToString())
                        {
                            ((Lanrarex.Ixvario.UI.Data.ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateCombo(sender, e);
                            // The loop stops after the first match, so validateCombo is called at
                            // most once per event.
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // When no entry matches, validateCombo is not called and nothing is reported.
                if (ex != null && ex is DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                else
                {
                    if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                    else
                    {
                        GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                        System.Windows.Forms.MessageBox.Show(ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    }
                }
            }
        }

        /// <summary>
        /// Forwards any scale combo change to validateCombo without checking the selected value
        /// against the list.
        /// </summary>
        protected void setScaleNo(object sender, System.EventArgs e)
        {
            try
            {
                // Only the immediate parent is checked for null. A control placed in a shallower
                // or different parent chain still fails in the cast, and the catch reports it.
                if (this.Parent != null)
                    ((Lanrarex.Ixvario.UI.Data.ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateCombo(sender, e);
            }
            catch (Exception ex)
            {
                // Exceptions raised inside validateCombo are also caught here. A
                // DataValidatingException from it is shown translated rather than propagating to
                // the combo.
                if (ex != null && ex is DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                else
                {
                    if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                    else
                    {
                        GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                        System.Windows.Forms.MessageBox.Show(ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    }
                }
            }
        }
        #endregion Protected Methods

        #endregion Methods
    }
}
