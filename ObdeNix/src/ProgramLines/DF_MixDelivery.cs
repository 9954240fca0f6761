/*
 * Edits one mix-delivery program line in a Windows Forms user control. setData keeps the business
 * entity, localizes the header, fills three drop-down combos from fixed enum lists and copies four
 * numeric properties into text boxes. Each combo is built through comboHelper, which binds
 * key/localized-text pairs and selects the entry whose key matches the entity's current value.
 * User edits go to the fourth ancestor control, cast to ProgramProcessesCC, through
 * validateTextbox or validateCombo. Two inherited flags control when that happens:
 * globalTextChanged marks a pending text edit, and isEditing blocks combo handling while data is
 * being loaded or a combo is being validated.
 */
using Janus.Windows.GridEX.EditControls;
using System;
using System.Windows.Forms;
using System.ComponentModel;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.Data;
using Lanrarex.Ixvario.UI.Util;
using System.Collections;

namespace Lanrarex.Ixvario.UI.ProgramLines
{
    public class DF_MixDelivery : SuperProgramLine
    {
        #region Fields

        /// <summary>
        /// Header label docked at the top; setData replaces its design-time text with the localized
        /// program-lines caption.
        /// </summary>
        private Label lblD;
        /// <summary>
        /// The entity shown by this control. setData assigns it before any builder runs, because
        /// the builders and setFields all read from it.
        /// </summary>
        private Lanrarex.Ixvario.PDBServer.BusinessEntities.DF_MixDelivery mixDelivery;
        /// <summary>
        /// lbl1 to lbl7 only show the row numbers "1" to "7" to the left of each caption.
        /// </summary>
        private Label lbl6;
        private Label lbl5;
        private Label lbl4;
        private Label lbl3;
        private Label lbl2;
        private Label lbl1;
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Each input control's Tag holds the name of its caption label, except txtMaxDeliveryTime,
        /// whose Tag holds its own name.
        /// </summary>
        private AdvTextBox txtDeliveryPlantId;
        private Label lblDeliveryPlantId;
        private MultiColumnCombo cbReceiverUnit;
        private Label lblReceiverUnit;
        private MultiColumnCombo cbEndCondition;
        private AdvTextBox txtDeliveryToUnitId;
        private AdvTextBox txtDeliveryFromUnitId;
        private Label lblDeliveryToUnitId;
        private Label lblDeliveryFromType;
        private MultiColumnCombo cbDeliveryFromType;
        private Label lblDeliveryFromUnitId;
        private AdvTextBox txtMaxDeliveryTime;
        private Label lblMaxDeliveryTime;
        private Label lbl7;
        private Label lblEndCondition;

        #endregion

        #region Constructors

        public DF_MixDelivery()
        {
            // Creates the controls and wires their KeyPress, KeyUp, TextChanged and Validating
            // handlers. setData depends on these controls existing.
            InitializeComponent();
        }

        #endregion

        #region Methods (10) 

        // Public Methods (1) 

        /// <summary>
        /// Sets the data for the form
        /// </summary>
        /// <param name="programLine">current mixDelivery programLine object</param>
        public void setData(Lanrarex.Ixvario.PDBServer.BusinessEntities.DF_MixDelivery programLine)
        {
            // Every failure below ends in a message to the user, and the finally block still
            // resets both flags.
            try
            {

                // Each call to setData reassigns the help keyword to the same topic.
                setupHelpProvider();
                this.isEditing = true;   // tells text modified functions to not run while we are just filling the forms

                // Must come before the build calls, which read the combo keys and text values from
                // this entity.
                mixDelivery = programLine;

                // everything else
                this.lblD.Text = coh.getConstText(CLIENT_LANGUAGE.PROGRAM_LINES, coh.getUser().Language);
                // Inherited setup calls. Their effect is defined in SuperProgramLine.
                this.setSuperAgitatorSpeed();
                this.setSuperScaleNo();
                // Setting a combo's value raises TextChanged and therefore cbChanged. That handler
                // does nothing here because isEditing is already true.
                this.buildReceiverUnit();
                this.buildDeliveryFromType();
                this.buildEndCondition();
                this.setFields();
            }
            catch (Exception ex)
            {
                // A DataValidatingException, either thrown directly or wrapped one level deep,
                // gets the translated validation message. Any other exception is logged with its
                // stack trace and shown raw.
                if (ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else if (ex.InnerException != null &&
                         ex.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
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
                // Reopens combo handling once loading has finished or failed.
                this.isEditing = false;
                // Filling the text boxes raised TextChanged and set this flag. Clearing it keeps
                // the first Validating event from treating loaded values as a user edit.
                this.globalTextChanged = false;
            }
        }

        // Private Methods (9) 

        /// <summary>
        /// Sets some text for this control's specific form in the help
        /// </summary>
        private void setupHelpProvider()
        {
            helpProvider1.SetHelpKeyword(this, "Stier.htm");
        }

        /// <summary>
        /// Sets the fields relative to the object at hand.
        /// </summary>
        private void setFields()
        {
            try
            {
                // Each numeric property is shown through ToString, so a value of 0 appears as "0".
                // Each assignment raises TextChanged.
                this.txtDeliveryPlantId.Text = mixDelivery.DeliveryPlantId.ToString();
                this.txtDeliveryFromUnitId.Text = mixDelivery.DeliveryFromUnitId.ToString();
                this.txtDeliveryToUnitId.Text = mixDelivery.DeliveryToUnitId.ToString();
                this.txtMaxDeliveryTime.Text = mixDelivery.MaxDeliveryTime.ToString();
            }
            catch (Exception ex)
            {
                if (ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else if (ex.InnerException != null &&
                         ex.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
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

        /// <summary>
        /// Builds the destination type combo box
        /// </summary>
        private void buildReceiverUnit()
        {
            // Each entry pairs an enum member as Key with its localized text as Value. The enum
            // member's name is the lookup key for that text.
            ArrayList dataSource = new ArrayList();
            dataSource.Add(new System.Collections.DictionaryEntry(DF_DELIVERY_FOR.Drying_S65, coh.getConstText(DF_DELIVERY_FOR.Drying_S65.ToString(), coh.getUser().Language)));
            dataSource.Add(new System.Collections.DictionaryEntry(DF_DELIVERY_FOR.Drying_S66, coh.getConstText(DF_DELIVERY_FOR.Drying_S66.ToString(), coh.getUser().Language)));
            dataSource.Add(new System.Collections.DictionaryEntry(DF_DELIVERY_FOR.Drying_S610, coh.getConstText(DF_DELIVERY_FOR.Drying_S610.ToString(), coh.getUser().Language)));
            // The key passed on is the entity's enum value as a string. For example, "Drying_S66"
            // matches the second entry and selects it.
            comboHelper(this.cbReceiverUnit, dataSource, mixDelivery.ReceiverUnit.ToString());
        }

        /// <summary>
        /// Builds the deliverfromtype combo box
        /// </summary>
        private void buildDeliveryFromType()
        {
            // Same pattern as buildReceiverUnit, with two choices.
            ArrayList dataSource = new ArrayList();
            dataSource.Add(new System.Collections.DictionaryEntry(DF_DELIVER_FROM.From_mixer,coh.getConstText(DF_DELIVER_FROM.From_mixer.ToString(), coh.getUser().Language)));
            dataSource.Add(new System.Collections.DictionaryEntry(DF_DELIVER_FROM.Stand_By, coh.getConstText(DF_DELIVER_FROM.Stand_By.ToString(), coh.getUser().Language)));
            comboHelper(this.cbDeliveryFromType, dataSource, this.mixDelivery.DeliveryFromType.ToString());
        }

        /// <summary>
        /// Builds the end condition combo box
        /// </summary>
        private void buildEndCondition()
        {
            ArrayList dataSource = new ArrayList();
            dataSource.Add(new System.Collections.DictionaryEntry(DF_STOP_CONDITION.Dry_weight, coh.getConstText(DF_STOP_CONDITION.Dry_weight.ToString(), coh.getUser().Language)));
            // Line_Ready looks up its caption under the name with "_BUFFER" appended, for example
            // "Line_Ready_BUFFER", while its Key stays the plain enum member.
            dataSource.Add(new System.Collections.DictionaryEntry(DF_STOP_CONDITION.Line_Ready, coh.getConstText(DF_STOP_CONDITION.Line_Ready.ToString() + "_BUFFER", coh.getUser().Language)));
            dataSource.Add(new System.Collections.DictionaryEntry(DF_STOP_CONDITION.Time, coh.getConstText(DF_STOP_CONDITION.Time.ToString(), coh.getUser().Language)));
            comboHelper(this.cbEndCondition, dataSource, this.mixDelivery.EndCondition.ToString());
        }

        /// <summary>
        /// The helper function to help populate/build the combo box for all the comboboxes in this control
        /// </summary>
        /// <param name="comboBox">The target combo box</param>
        /// <param name="dataSource">The datasource</param>
        /// <param name="key">The key to query on</param>
        private void comboHelper(MultiColumnCombo comboBox, ArrayList dataSource, string key)
        {
            try
            {
                // Binds the key/text pairs and uses the localized text both as display and as
                // value. The value the combo holds is therefore the translated text, not the enum.
                comboBox.DropDownList.DataSource = dataSource;
                comboBox.DropDownList.DisplayMember = "Value";
                comboBox.DropDownList.ValueMember = "Value";
                // Builds grid columns from the bound entries. This must happen before Columns is
                // indexed below.
                comboBox.DropDownList.RetrieveStructure();
                if (comboBox == this.cbEndCondition)
                {
                    // The end-condition drop-down column is 50 pixels wider than its combo. Every
                    // other combo's drop-down column is exactly the combo's width.
                    comboBox.DropDownList.Columns[1].Width = comboBox.Width + 50;

                }
                else
                {
                    comboBox.DropDownList.Columns[1].Width = comboBox.Width;

                }
                // Hides the first generated column, so the drop-down shows a single column.
                comboBox.DropDownList.Columns[0].Visible = false;

                ArrayList dataSourceList = (ArrayList)comboBox.DropDownList.DataSource;
                // A linear scan. The first entry whose key's string form equals key is selected.
                // If no entry matches, the combo's value is left unchanged.
                for (int i = 0; i < dataSourceList.Count; i++)
                {
                    DictionaryEntry e = (DictionaryEntry)dataSourceList[i];
                    if (key == e.Key.ToString())
                    {
                        comboBox.Value = ((DictionaryEntry)((ArrayList)comboBox.DataSource)[i]).Value;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                if (ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else if (ex.InnerException != null &&
                         ex.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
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

        /// <summary>
        /// This function [is called by all textboxes' KeyPress event] filters-out non-valid input
        /// </summary>
        private void txtAllowedKeyPress(object sender, KeyPressEventArgs e)
        {
            // Any character not in the inherited allowedKeyPress set is marked handled, so it
            // never reaches the text box.
            if (!allowedKeyPress.Contains(e.KeyChar))
                e.Handled = true;
        }

        /// <summary>
        /// This function sets the global textChanged bool to true.
        /// It's called by all textboxes and comboboxes.
        /// </summary>
        private void txtChanged(object sender, EventArgs e)
        {
            // Only records that an edit happened. The Validating and KeyUp handlers act on this
            // flag and then clear it.
            this.globalTextChanged = true;
        }

        /// <summary>
        /// Textbox's Validating event callback
        /// </summary>
        private void txtValidating(object sender, CancelEventArgs e)
        {
            // Only a changed box is sent for validation, so moving focus away from an unedited box
            // costs nothing. The CancelEventArgs is passed on, which lets the validator cancel the
            // focus change.
            if (globalTextChanged)
            {
                try
                {
                    ((ProgramProcessesCC)Parent.Parent.Parent.Parent).validateTextbox(((AdvTextBox)sender).Text, sender, null, e);
                }
                catch (Exception ex)
                {
                    if (ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                    {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                    }
                    else if (ex.InnerException != null &&
                             ex.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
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
                    // Cleared whatever the outcome, so one edit is validated once unless the text
                    // changes again.
                    this.globalTextChanged = false;
                }
            }
        }

        /// <summary>
        /// When a key is pressed, this function will validate the text in the textbox
        /// </summary>
        private void txtKeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Enter commits a changed box without leaving it. Here the key event is passed and the
            // cancel argument is null, the reverse of txtValidating.
            if (globalTextChanged)
            {
                // i need the enter button too for these textboxes
                if (e.KeyCode == Keys.Enter || e.KeyCode == System.Windows.Forms.Keys.Enter)
                {
                    try
                    {
                        ((ProgramProcessesCC)Parent.Parent.Parent.Parent).validateTextbox(((AdvTextBox)sender).Text, sender, e, null);
                    }
                    catch (Exception ex)
                    {
                        if (ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                        {
                            GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                        }
                        else if (ex.InnerException != null &&
                                 ex.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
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
                        // Clearing the flag after Enter means the Validating event that follows,
                        // when focus leaves, does not validate the same text a second time.
                        this.globalTextChanged = false;
                    }
                }
            }
        }

        /// <summary>
        /// Combobox's Changed event callback
        /// </summary>
        private void cbChanged(object sender, EventArgs e)
        {
            // Also false for user selections once setData has finished. Loading keeps it true.
            if (!isEditing) // don't try and do anything if we are just populating data at the beginning
            {
                try
                {
                    // Raised before validateCombo runs. Any combo change that validation causes
                    // re-enters cbChanged and is ignored.
                    this.isEditing = true;
                    ((ProgramProcessesCC)Parent.Parent.Parent.Parent).validateCombo(sender, e);
                }
                catch (Exception ex)
                {
                    if (ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                    {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                    }
                    else if (ex.InnerException != null &&
                             ex.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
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
                    // Re-enables combo handling even when validation throws.
                    this.isEditing = false;
                }
            }

        }

        #endregion

        #region Methods

        /// <summary>
        /// A function nessesary for designer
        /// </summary>
        /// <param name="disposing">A boolean to cause the control to dispose</param>
        protected override void Dispose(bool disposing)
        {
            // Releases designer-created components only on explicit disposal. components stays
            // null unless the designer assigns it.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Lets the base control dispose its child controls and handle.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for designer support
        /// </summary>
        private void InitializeComponent()
        {
            Janus.Windows.GridEX.GridEXLayout cbEndCondition_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout cbReceiverUnit_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout cbDeliveryFromType_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.lblD = new System.Windows.Forms.Label();
            this.cbEndCondition = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.txtDeliveryToUnitId = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.txtDeliveryFromUnitId = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.cbReceiverUnit = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.lblDeliveryToUnitId = new System.Windows.Forms.Label();
            this.lblDeliveryFromType = new System.Windows.Forms.Label();
            this.lbl6 = new System.Windows.Forms.Label();
            this.lblEndCondition = new System.Windows.Forms.Label();
            this.lbl5 = new System.Windows.Forms.Label();
            this.txtDeliveryPlantId = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.lblDeliveryPlantId = new System.Windows.Forms.Label();
            this.lbl4 = new System.Windows.Forms.Label();
            this.lbl3 = new System.Windows.Forms.Label();
            this.lbl2 = new System.Windows.Forms.Label();
            this.lblReceiverUnit = new System.Windows.Forms.Label();
            this.lbl1 = new System.Windows.Forms.Label();
            this.cbDeliveryFromType = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.lblDeliveryFromUnitId = new System.Windows.Forms.Label();
            this.txtMaxDeliveryTime = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.lblMaxDeliveryTime = new System.Windows.Forms.Label();
            this.lbl7 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            //
            // lblD
            //
            this.lblD.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblD.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblD.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
            this.lblD.Location = new System.Drawing.Point(0, 0);
            this.lblD.Name = "lblD";
            this.lblD.Size = new System.Drawing.Size(376, 24);
            this.lblD.TabIndex = 1000;
            this.lblD.Text = "Mix Delivery";
            this.lblD.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //
            // cbEndCondition
            //
            this.cbEndCondition.BackColor = System.Drawing.SystemColors.Window;
            this.cbEndCondition.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            this.cbEndCondition.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            cbEndCondition_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImag" +
                "e /><Font>Microsoft Sans Serif, 8.25pt</Font><AllowEdit>False</AllowEdit><Column" +
                "Headers>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupBy" +
                "BoxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></G" +
                "ridEXLayoutData>";
            this.cbEndCondition.DesignTimeLayout = cbEndCondition_DesignTimeLayout;
            this.cbEndCondition.DisplayMember = "";
            this.cbEndCondition.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cbEndCondition.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Center;
            this.cbEndCondition.Location = new System.Drawing.Point(240, 152);
            this.cbEndCondition.Name = "cbEndCondition";
            this.cbEndCondition.Size = new System.Drawing.Size(120, 20);
            this.cbEndCondition.TabIndex = 6;
            this.cbEndCondition.Tag = "lblEndCondition";
            this.cbEndCondition.ValueMember = "";
            this.cbEndCondition.TextChanged += new System.EventHandler(this.cbChanged);
            //
            // txtDeliveryToUnitId
            //
            this.txtDeliveryToUnitId.Location = new System.Drawing.Point(240, 104);
            this.txtDeliveryToUnitId.MaxLength = 0;
            this.txtDeliveryToUnitId.Name = "txtDeliveryToUnitId";
            this.txtDeliveryToUnitId.Size = new System.Drawing.Size(120, 20);
            this.txtDeliveryToUnitId.TabIndex = 4;
            this.txtDeliveryToUnitId.Tag = "lblDeliveryToUnitId";
            this.txtDeliveryToUnitId.Text = "";
            this.txtDeliveryToUnitId.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDeliveryToUnitId.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
            this.txtDeliveryToUnitId.Validating += new System.ComponentModel.CancelEventHandler(this.txtValidating);
            this.txtDeliveryToUnitId.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtKeyUp);
            this.txtDeliveryToUnitId.TextChanged += new System.EventHandler(this.txtChanged);
            //
            // txtDeliveryFromUnitId
            //
            this.txtDeliveryFromUnitId.Location = new System.Drawing.Point(240, 80);
            this.txtDeliveryFromUnitId.MaxLength = 0;
            this.txtDeliveryFromUnitId.Name = "txtDeliveryFromUnitId";
            this.txtDeliveryFromUnitId.Size = new System.Drawing.Size(120, 20);
            this.txtDeliveryFromUnitId.TabIndex = 3;
            this.txtDeliveryFromUnitId.Tag = "lblDeliveryFromUnitId";
            this.txtDeliveryFromUnitId.Text = "";
            this.txtDeliveryFromUnitId.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDeliveryFromUnitId.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
            this.txtDeliveryFromUnitId.Validating += new System.ComponentModel.CancelEventHandler(this.txtValidating);
            this.txtDeliveryFromUnitId.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtKeyUp);
            this.txtDeliveryFromUnitId.TextChanged += new System.EventHandler(this.txtChanged);
            //
            // cbReceiverUnit
            //
            this.cbReceiverUnit.BackColor = System.Drawing.SystemColors.Window;
            this.cbReceiverUnit.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            this.cbReceiverUnit.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            cbReceiverUnit_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImag" +
                "e /><Font>Microsoft Sans Serif, 8.25pt</Font><AllowEdit>False</AllowEdit><Column" +
                "Headers>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupBy" +
                "BoxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></G" +
                "ridEXLayoutData>";
            this.cbReceiverUnit.DesignTimeLayout = cbReceiverUnit_DesignTimeLayout;
            this.cbReceiverUnit.DisplayMember = "";
            this.cbReceiverUnit.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cbReceiverUnit.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Center;
            this.cbReceiverUnit.Location = new System.Drawing.Point(240, 56);
            this.cbReceiverUnit.Name = "cbReceiverUnit";
            this.cbReceiverUnit.Size = new System.Drawing.Size(120, 20);
            this.cbReceiverUnit.TabIndex = 2;
            this.cbReceiverUnit.Tag = "lblReceiverUnit";
            this.cbReceiverUnit.ValueMember = "";
            this.cbReceiverUnit.TextChanged += new System.EventHandler(this.cbChanged);
            //
            // lblDeliveryToUnitId
            //
            this.lblDeliveryToUnitId.AutoSize = true;
            this.lblDeliveryToUnitId.Location = new System.Drawing.Point(32, 104);
            this.lblDeliveryToUnitId.Name = "lblDeliveryToUnitId";
            this.lblDeliveryToUnitId.Size = new System.Drawing.Size(76, 16);
            this.lblDeliveryToUnitId.TabIndex = 233;
            this.lblDeliveryToUnitId.Text = "Delivery to no.";
            //
            // lblDeliveryFromType
            //
            this.lblDeliveryFromType.AutoSize = true;
            this.lblDeliveryFromType.Location = new System.Drawing.Point(32, 32);
            this.lblDeliveryFromType.Name = "lblDeliveryFromType";
            this.lblDeliveryFromType.Size = new System.Drawing.Size(71, 16);
            this.lblDeliveryFromType.TabIndex = 221;
            this.lblDeliveryFromType.Text = "Delivery from";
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
            // lblEndCondition
            //
            this.lblEndCondition.AutoSize = true;
            this.lblEndCondition.Location = new System.Drawing.Point(32, 152);
            this.lblEndCondition.Name = "lblEndCondition";
            this.lblEndCondition.Size = new System.Drawing.Size(75, 16);
            this.lblEndCondition.TabIndex = 219;
            this.lblEndCondition.Text = "End Condition";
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
            // txtDeliveryPlantId
            //
            this.txtDeliveryPlantId.Location = new System.Drawing.Point(240, 128);
            this.txtDeliveryPlantId.MaxLength = 0;
            this.txtDeliveryPlantId.Name = "txtDeliveryPlantId";
            this.txtDeliveryPlantId.Size = new System.Drawing.Size(120, 20);
            this.txtDeliveryPlantId.TabIndex = 5;
            this.txtDeliveryPlantId.Tag = "lblDeliveryPlantId";
            this.txtDeliveryPlantId.Text = "";
            this.txtDeliveryPlantId.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDeliveryPlantId.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
            this.txtDeliveryPlantId.Validating += new System.ComponentModel.CancelEventHandler(this.txtValidating);
            this.txtDeliveryPlantId.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtKeyUp);
            this.txtDeliveryPlantId.TextChanged += new System.EventHandler(this.txtChanged);
            //
            // lblDeliveryPlantId
            //
            this.lblDeliveryPlantId.AutoSize = true;
            this.lblDeliveryPlantId.Location = new System.Drawing.Point(32, 128);
            this.lblDeliveryPlantId.Name = "lblDeliveryPlantId";
            this.lblDeliveryPlantId.Size = new System.Drawing.Size(85, 16);
            this.lblDeliveryPlantId.TabIndex = 217;
            this.lblDeliveryPlantId.Text = "Delivery plant id";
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
            // lblReceiverUnit
            //
            this.lblReceiverUnit.AutoSize = true;
            this.lblReceiverUnit.Location = new System.Drawing.Point(32, 56);
            this.lblReceiverUnit.Name = "lblReceiverUnit";
            this.lblReceiverUnit.Size = new System.Drawing.Size(49, 16);
            this.lblReceiverUnit.TabIndex = 213;
            this.lblReceiverUnit.Text = "Receiver";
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
            // cbDeliveryFromType
            //
            this.cbDeliveryFromType.BackColor = System.Drawing.SystemColors.Window;
            this.cbDeliveryFromType.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            this.cbDeliveryFromType.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            cbDeliveryFromType_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImag" +
                "e /><Font>Microsoft Sans Serif, 8.25pt</Font><AllowEdit>False</AllowEdit><Column" +
                "Headers>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupBy" +
                "BoxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></G" +
                "ridEXLayoutData>";
            this.cbDeliveryFromType.DesignTimeLayout = cbDeliveryFromType_DesignTimeLayout;
            this.cbDeliveryFromType.DisplayMember = "";
            this.cbDeliveryFromType.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cbDeliveryFromType.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Center;
            this.cbDeliveryFromType.Location = new System.Drawing.Point(240, 32);
            this.cbDeliveryFromType.Name = "cbDeliveryFromType";
            this.cbDeliveryFromType.Size = new System.Drawing.Size(120, 20);
            this.cbDeliveryFromType.TabIndex = 1;
            this.cbDeliveryFromType.Tag = "lblDeliveryFromType";
            this.cbDeliveryFromType.ValueMember = "";
            this.cbDeliveryFromType.TextChanged += new System.EventHandler(this.cbChanged);
            //
            // lblDeliveryFromUnitId
            //
            this.lblDeliveryFromUnitId.AutoSize = true;
            this.lblDeliveryFromUnitId.Location = new System.Drawing.Point(32, 80);
            this.lblDeliveryFromUnitId.Name = "lblDeliveryFromUnitId";
            this.lblDeliveryFromUnitId.Size = new System.Drawing.Size(90, 16);
            this.lblDeliveryFromUnitId.TabIndex = 248;
            this.lblDeliveryFromUnitId.Text = "Delivery from no.";
            //
            // txtMaxDeliveryTime
            //
            this.txtMaxDeliveryTime.Location = new System.Drawing.Point(240, 176);
            this.txtMaxDeliveryTime.MaxLength = 0;
            this.txtMaxDeliveryTime.Name = "txtMaxDeliveryTime";
            this.txtMaxDeliveryTime.Size = new System.Drawing.Size(120, 20);
            this.txtMaxDeliveryTime.TabIndex = 7;
            this.txtMaxDeliveryTime.Tag = "txtMaxDeliveryTime";
            this.txtMaxDeliveryTime.Text = "";
            this.txtMaxDeliveryTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMaxDeliveryTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
            this.txtMaxDeliveryTime.Validating += new System.ComponentModel.CancelEventHandler(this.txtValidating);
            this.txtMaxDeliveryTime.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtKeyUp);
            this.txtMaxDeliveryTime.TextChanged += new System.EventHandler(this.txtChanged);
            //
            // lblMaxDeliveryTime
            //
            this.lblMaxDeliveryTime.AutoSize = true;
            this.lblMaxDeliveryTime.Location = new System.Drawing.Point(32, 176);
            this.lblMaxDeliveryTime.Name = "lblMaxDeliveryTime";
            this.lblMaxDeliveryTime.Size = new System.Drawing.Size(92, 16);
            this.lblMaxDeliveryTime.TabIndex = 1003;
            this.lblMaxDeliveryTime.Text = "Max delivery time";
            //
            // lbl7
            //
            this.lbl7.AutoSize = true;
            this.lbl7.Location = new System.Drawing.Point(8, 176);
            this.lbl7.Name = "lbl7";
            this.lbl7.Size = new System.Drawing.Size(10, 16);
            this.lbl7.TabIndex = 1002;
            this.lbl7.Text = "7";
            //
            // DF_MixDelivery
            //
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.txtMaxDeliveryTime);
            this.Controls.Add(this.lblMaxDeliveryTime);
            this.Controls.Add(this.lbl7);
            this.Controls.Add(this.cbDeliveryFromType);
            this.Controls.Add(this.lblDeliveryFromUnitId);
            this.Controls.Add(this.cbEndCondition);
            this.Controls.Add(this.txtDeliveryToUnitId);
            this.Controls.Add(this.txtDeliveryFromUnitId);
            this.Controls.Add(this.cbReceiverUnit);
            this.Controls.Add(this.lblDeliveryToUnitId);
            this.Controls.Add(this.lblDeliveryFromType);
            this.Controls.Add(this.lbl6);
            this.Controls.Add(this.lblEndCondition);
            this.Controls.Add(this.lbl5);
            this.Controls.Add(this.txtDeliveryPlantId);
            this.Controls.Add(this.lblDeliveryPlantId);
            this.Controls.Add(this.lbl4);
            this.Controls.Add(this.lbl3);
            this.Controls.Add(this.lbl2);
            this.Controls.Add(this.lblReceiverUnit);
            this.Controls.Add(this.lbl1);
            this.Controls.Add(this.lblD);
            this.Name = "DF_MixDelivery";
            this.Size = new System.Drawing.Size(376, 712);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
            this.Validating += new System.ComponentModel.CancelEventHandler(this.txtValidating);
            this.ResumeLayout(false);

        }

    #endregion
    }
}
