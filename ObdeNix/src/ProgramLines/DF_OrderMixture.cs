/*
 * Shows one order-mixture program line as a form and lets the user edit it. setData stores the
 * business entity, fills five drop-down lists with localized enum entries through comboHelper,
 * preselects each entity's current value, and then copies five entity properties into text boxes.
 * Text box edits are tracked by the inherited globalTextChanged flag and handed to the
 * ProgramProcessesCC four parents up, either when the box is validated or when Enter is released.
 * Combo changes go to that same ancestor immediately. The inherited isEditing flag stops combo
 * validation while setData populates the controls, and setData clears both flags when it finishes.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using Lanrarex.Ixvario.UI.Data;
using Lanrarex.Ixvario.UI.Util;

using Lanrarex.Ixvario.PDBServer.BusinessEntities;

using Janus.Windows.GridEX.EditControls;
using Janus.Windows.GridEX;

namespace Lanrarex.Ixvario.UI.ProgramLines
{

    /// <summary>
    /// User control for the order-mixture step, derived from SuperProgramLine. It takes isEditing,
    /// globalTextChanged, allowedKeyPress, helpProvider1 and coh from that base class.
    /// </summary>
    public class DF_OrderMixture : SuperProgramLine
    {
        private System.Windows.Forms.Label lblD;
        /// <summary>
        /// Business entity being shown. setData assigns it, and setFields and every build method
        /// read it, so it must be set before any of them runs.
        /// </summary>
        private Lanrarex.Ixvario.PDBServer.BusinessEntities.DF_OrderMixture orderMixture;
        private System.Windows.Forms.Label lbl10;
        private System.Windows.Forms.Label lbl9;
        private System.Windows.Forms.Label lbl8;
        private System.Windows.Forms.Label lbl7;
        private System.Windows.Forms.Label lbl6;
        private System.Windows.Forms.Label lbl5;
        private System.Windows.Forms.Label lbl4;
        private System.Windows.Forms.Label lbl3;
        private System.Windows.Forms.Label lbl2;
        private System.Windows.Forms.Label lbl1;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private MultiColumnCombo cbOrderType;
        private System.Windows.Forms.Label lblOrderType;
        private MultiColumnCombo cbOrderFor;
        private AdvTextBox txtMaxDeliveryAmountInPercent;
        private AdvTextBox txtOrderTo;
        private AdvTextBox txtOrderFrom;
        private MultiColumnCombo cbReceiver;
        private System.Windows.Forms.Label lblOrderTo;
        private System.Windows.Forms.Label lblMaxDeliveryAmountInPercent;
        private AdvTextBox txtPercentOfDailyDelivery;
        private System.Windows.Forms.Label lblPercentOfDailyDelivery;
        private System.Windows.Forms.Label lblOrderAtInStatus;
        private System.Windows.Forms.Label lblOrderCondition;
        private System.Windows.Forms.Label lblOrderFor;
        private AdvTextBox txtDeliveryPlantId;
        private System.Windows.Forms.Label lblDeliveryPlantId;
        private System.Windows.Forms.Label lblReceiver;
        private MultiColumnCombo cbOrderCondition;
        private System.Windows.Forms.Label lblOrderFrom;
        private MultiColumnCombo cbOrderAtInStatus;

        /// <summary>
        /// Only builds the controls; nothing is filled until setData is called.
        /// </summary>
        public DF_OrderMixture()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        #region setData
        /// <summary>
        /// Entry point that loads an entity into the form. The entity is stored first because every
        /// later step reads orderMixture. Any exception goes through the shared handler and is not
        /// rethrown, so a failure leaves the form partly filled.
        /// </summary>
        public void setData(Lanrarex.Ixvario.PDBServer.BusinessEntities.DF_OrderMixture programLine)
        {
            try
            {
                // setting up the help provider
                this.setupHelpProvider();

                // While this is true, cbChanged ignores the TextChanged events raised as combo
                // values are set below, so loading never triggers validation.
                isEditing = true;

                this.orderMixture = programLine;

                // The caption is replaced with text looked up in the current user's language,
                // overriding the designer default.
                this.lblD.Text = coh.getConstText(CLIENT_LANGUAGE.STR_Order_mixture, coh.getUser().Language);

                // These two inherited steps run before the combos are built; their effect is
                // defined in SuperProgramLine.
                this.setSuperAgitatorSpeed();
                this.setSuperScaleNo();
                this.buildOrderType();
                this.buildOrderFor();
                this.buildReceiver();
                this.buildOrderCondition();
                this.buildOrderAtInStatus();

                // Text boxes are filled last. Their TextChanged events set globalTextChanged,
                // which the finally block clears again.
                this.setFields();
            }
            catch (Exception ex)
            {
                // Shared error pattern: a DataValidatingException, whether thrown directly or
                // wrapped one level as InnerException, gets the translated validation message;
                // anything else is logged with its stack trace and shown in an error box.
                if (ex is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else if ((ex.InnerException != null) && (ex.InnerException is DataValidatingException))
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
                // Both flags are reset even on failure, so the loaded values count as unchanged
                // and later combo changes are validated again.
                this.isEditing = false;
                this.globalTextChanged = false;
            }
        }
        #endregion

        #region setupHelpProvider
        /// <summary>
        /// Points F1 help for this control at a fixed help page.
        /// </summary>
        private void setupHelpProvider()
        {
            // help provider stuff
            helpProvider1.SetHelpKeyword(this, "Stier.htm");
        }
        #endregion

        #region setFields
        /// <summary>
        /// Copies the entity's values into the text boxes as their ToString() text. A property
        /// whose ToString throws lands in the catch, leaving the later boxes empty.
        /// </summary>
        private void setFields()
        {
            try
            {
                this.txtDeliveryPlantId.Text = orderMixture.DeliveryPlantId.ToString();

                this.txtMaxDeliveryAmountInPercent.Text = orderMixture.MaxDeliveryAmountInPercent.ToString();

                this.txtOrderFrom.Text = orderMixture.OrderFrom.ToString();

                this.txtOrderTo.Text = orderMixture.OrderTo.ToString();

                this.txtPercentOfDailyDelivery.Text = orderMixture.PercentOfDailyDelivery.ToString();
                
            }
            catch (Exception ex)
            {
                if (ex is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else if ((ex.InnerException != null) && (ex.InnerException is DataValidatingException))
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
        #endregion

        #region buildOrderType
        /// <summary>
        /// Each build method makes an ArrayList of DictionaryEntry, with the enum member as Key and
        /// its localized text as Value. It passes the entity's current value as the key to select.
        /// </summary>
        private void buildOrderType()
        {
            ArrayList al = new ArrayList();

            al.Add(new DictionaryEntry(DF_MIXTYPE.BATCH_PREMIXING, coh.getConstText(DF_MIXTYPE.BATCH_PREMIXING.ToString(),
                                                                                     coh.getUser().Language)));
            al.Add(new DictionaryEntry(DF_MIXTYPE.BATCH_DIRECT_INJECTION, coh.getConstText(DF_MIXTYPE.BATCH_DIRECT_INJECTION.ToString(),
                                                                                 coh.getUser().Language)));
            // The key is the enum name from ToString(), which comboHelper compares with each
            // entry's Key.ToString(). For example, OrderType BATCH_DIRECT_INJECTION matches the
            // second entry.
            this.comboHelper(this.cbOrderType, al, orderMixture.OrderType.ToString());
        }
        #endregion

        #region buildOrderFor
        /// <summary>
        /// Two choices, whose order sets their order in the drop-down.
        /// </summary>
        private void buildOrderFor()
        {
            ArrayList al = new ArrayList();

            al.Add(new DictionaryEntry(DF_ORDER_FOR.RECIPE, coh.getConstText(DF_ORDER_FOR.RECIPE.ToString(),
                                                                                            coh.getUser().Language)));
            al.Add(new DictionaryEntry(DF_ORDER_FOR.TERTIARY, coh.getConstText(DF_ORDER_FOR.TERTIARY.ToString(),
                                                                            coh.getUser().Language)));
            this.comboHelper(this.cbOrderFor, al, orderMixture.OrderFor.ToString());
        }
        #endregion

        #region buildReceiver
        /// <summary>
        /// Three choices for the receiver. Its enum type is DF_DELIVERY_FOR, which differs from the
        /// property name.
        /// </summary>
        private void buildReceiver()
        {
            ArrayList al = new ArrayList();

            al.Add(new DictionaryEntry(DF_DELIVERY_FOR.DOUGH_MASH, coh.getConstText(DF_DELIVERY_FOR.DOUGH_MASH.ToString(),
                                                                                     coh.getUser().Language)));
            al.Add(new DictionaryEntry(DF_DELIVERY_FOR.PREMIXER, coh.getConstText(DF_DELIVERY_FOR.PREMIXER.ToString(),
                                                                            coh.getUser().Language)));
            al.Add(new DictionaryEntry(DF_DELIVERY_FOR.TERTIARY, coh.getConstText(DF_DELIVERY_FOR.TERTIARY.ToString(),
                                                                            coh.getUser().Language)));
            this.comboHelper(this.cbReceiver, al, orderMixture.Receiver.ToString());
        }
        #endregion

        #region buildOrderCondition
        /// <summary>
        /// Four order conditions, listed in this drop-down order.
        /// </summary>
        private void buildOrderCondition()
        {
            ArrayList al = new ArrayList();

            al.Add(new DictionaryEntry(DF_ORDER_CONDITION.NORMAL, coh.getConstText(DF_ORDER_CONDITION.NORMAL.ToString(),
                                                                                                coh.getUser().Language)));
            al.Add(new DictionaryEntry(DF_ORDER_CONDITION.ADD_IF_NO_DOUGH, coh.getConstText(DF_ORDER_CONDITION.ADD_IF_NO_DOUGH.ToString(),
                                                                                        coh.getUser().Language)));
            al.Add(new DictionaryEntry(DF_ORDER_CONDITION.ADD_IF_SLOW_DOUGH, coh.getConstText(DF_ORDER_CONDITION.ADD_IF_SLOW_DOUGH.ToString(),
                                                                                     coh.getUser().Language)));
            al.Add(new DictionaryEntry(DF_ORDER_CONDITION.LOW_OUT_OF_SPEC_S_WATER, coh.getConstText(DF_ORDER_CONDITION.LOW_OUT_OF_SPEC_S_WATER.ToString(),
                                                                                        coh.getUser().Language)));
            
            this.comboHelper(this.cbOrderCondition, al, orderMixture.OrderCondition.ToString());
        }
        #endregion

        #region buildOrderAtInStatus
        /// <summary>
        /// Two choices for the physical input state that triggers the order.
        /// </summary>
        private void buildOrderAtInStatus()
        {
            ArrayList al = new ArrayList();
            al.Clear();
            al.Add(new DictionaryEntry(DF_PHYSICAL_IN_VALUE_FOR_ORDER.ON, coh.getConstText(DF_PHYSICAL_IN_VALUE_FOR_ORDER.ON.ToString(),
                                                                                                    coh.getUser().Language)));
            al.Add(new DictionaryEntry(DF_PHYSICAL_IN_VALUE_FOR_ORDER.OFF, coh.getConstText(DF_PHYSICAL_IN_VALUE_FOR_ORDER.OFF.ToString(),
                                                                                            coh.getUser().Language)));
                                       
            this.comboHelper(this.cbOrderAtInStatus, al, orderMixture.OrderAtInStatus.ToString());
        }
        #endregion

        #region comboHelper
        /// <summary>
        /// Binds a list of DictionaryEntry to the combo's drop-down and selects the entry whose key
        /// matches. Both DisplayMember and ValueMember are "Value", so the combo's value is the
        /// localized text and not the enum member.
        /// </summary>
        private void comboHelper(Janus.Windows.GridEX.EditControls.MultiColumnCombo comboBox, ArrayList dataSource, string key)
        {
            try
            {
                comboBox.DropDownList.DataSource = dataSource;
                comboBox.DropDownList.DisplayMember = "Value";
                comboBox.DropDownList.ValueMember = "Value";
                // Builds the columns from the bound DictionaryEntry properties. The column indexes
                // used next only exist after this call.
                comboBox.DropDownList.RetrieveStructure();

                // Column 1 is widened to the combo's full width and column 0 is hidden, so the
                // drop-down shows a single column.
                comboBox.DropDownList.Columns[1].Width = comboBox.Width;

                comboBox.DropDownList.Columns[0].Visible = false;

                ArrayList data = (ArrayList)(comboBox.DropDownList.DataSource);

                // Linear search comparing the key string with each entry's Key as text. It stops
                // at the first match. If nothing matches, the combo's value is left as it was.
                for (int i = 0; i < data.Count; i++)
                {
                    DictionaryEntry de = (DictionaryEntry)data[i];

                    if (key == de.Key.ToString())
                    {
                        comboBox.Value = ((DictionaryEntry)((ArrayList)comboBox.DataSource)[i]).Value;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                if (ex is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else if ((ex.InnerException != null) && (ex.InnerException is DataValidatingException))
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
        #endregion

        #region txtChanged
        /// <summary>
        /// Any text change marks the form as dirty. setData clears the flag after loading, and both
        /// validation paths clear it after use.
        /// </summary>
        private void txtChanged(object sender, System.EventArgs e)
        {
            this.globalTextChanged = true;
        }
        #endregion

        #region txtAllowedKeyPress
        /// <summary>
        /// Setting Handled drops any typed character that is not in the inherited allowedKeyPress
        /// set, so the text box never receives it.
        /// </summary>
        private void txtAllowedKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (!this.allowedKeyPress.Contains(e.KeyChar))
            {
                e.Handled = true;
            }
        }
        #endregion

        #region txtValidating
        /// <summary>
        /// Runs only if text changed since the last validation, which avoids revalidating untouched
        /// boxes when focus leaves. The ancestor gets the CancelEventArgs and a null key argument,
        /// so it can cancel the focus change.
        /// </summary>
        private void txtValidating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (this.globalTextChanged)
            {
                try
                {
                    // The owning ProgramProcessesCC is expected exactly four Parent levels up. A
                    // different nesting throws on this cast, and the handler below reports it.
                    ProgramProcessesCC ppcc = (ProgramProcessesCC)(Parent.Parent.Parent.Parent);
                    ppcc.validateTextbox(((AdvTextBox)(sender)).Text, (AdvTextBox)(sender), null, e);

                }
                catch (Exception ex)
                {
                    if (ex is DataValidatingException)
                    {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                    }
                    else if ((ex.InnerException != null) && (ex.InnerException is DataValidatingException))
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
                    // Cleared even when validation throws, so the same edit is not validated again
                    // on the next focus change.
                    this.globalTextChanged = false;
                }
            }
        }
        #endregion

        #region txtKeyUp
        /// <summary>
        /// Gives Enter the same effect as leaving the box, but only after an actual change.
        /// Keys.Enter and Keys.Return have the same value, so the condition tests one key.
        /// </summary>
        private void txtKeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (this.globalTextChanged)
            {
                if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
                {
                    try
                    {
                        ProgramProcessesCC ppcc = (ProgramProcessesCC)(Parent.Parent.Parent.Parent);
                        // The key arguments are passed with a null CancelEventArgs, the reverse of
                        // txtValidating.
                        ppcc.validateTextbox(((AdvTextBox)(sender)).Text, (AdvTextBox)(sender), e, null);

                    }
                    catch (Exception ex)
                    {
                        if (ex is DataValidatingException)
                        {
                            GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                        }
                        else if ((ex.InnerException != null) && (ex.InnerException is DataValidatingException))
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
                        this.globalTextChanged = false;
                    }
                }
            }
        }
        #endregion

        #region cbChanged
        /// <summary>
        /// Sends every combo text change to the ancestor's validateCombo, unless loading or another
        /// combo validation is already running.
        /// </summary>
        private void cbChanged(object sender, EventArgs e)
        {
            if (!this.isEditing)
            {
                try
                {
                    // Set before the call, so TextChanged events raised while validateCombo runs
                    // do not re-enter this handler. The finally block releases the guard on any
                    // outcome.
                    this.isEditing = true;

                    ProgramProcessesCC ppcc = (ProgramProcessesCC)(Parent.Parent.Parent.Parent);
                    ppcc.validateCombo(sender, e);
                }
                catch (Exception ex)
                {
                    if (ex is DataValidatingException)
                    {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                    }
                    else if ((ex.InnerException != null) && (ex.InnerException is DataValidatingException))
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
                    this.isEditing = false;
                }
            }
        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here. The child controls are handled by the
            // base class through its Controls collection.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #region InitializeComponent
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Janus.Windows.GridEX.GridEXLayout cbOrderType_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout cbOrderFor_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout cbReceiver_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout cbOrderCondition_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout cbOrderAtInStatus_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.lblD = new System.Windows.Forms.Label();
            cbOrderType = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.lblOrderType = new System.Windows.Forms.Label();
            cbOrderFor = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.txtMaxDeliveryAmountInPercent = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.txtOrderTo = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.txtOrderFrom = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            cbReceiver = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.lblOrderTo = new System.Windows.Forms.Label();
            this.lbl10 = new System.Windows.Forms.Label();
            this.lblMaxDeliveryAmountInPercent = new System.Windows.Forms.Label();
            this.lbl9 = new System.Windows.Forms.Label();
            this.txtPercentOfDailyDelivery = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.lblPercentOfDailyDelivery = new System.Windows.Forms.Label();
            this.lbl8 = new System.Windows.Forms.Label();
            this.lblOrderAtInStatus = new System.Windows.Forms.Label();
            this.lbl7 = new System.Windows.Forms.Label();
            this.lblOrderCondition = new System.Windows.Forms.Label();
            this.lbl6 = new System.Windows.Forms.Label();
            this.lblOrderFor = new System.Windows.Forms.Label();
            this.lbl5 = new System.Windows.Forms.Label();
            this.txtDeliveryPlantId = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.lblDeliveryPlantId = new System.Windows.Forms.Label();
            this.lbl4 = new System.Windows.Forms.Label();
            this.lbl3 = new System.Windows.Forms.Label();
            this.lbl2 = new System.Windows.Forms.Label();
            this.lblReceiver = new System.Windows.Forms.Label();
            this.lbl1 = new System.Windows.Forms.Label();
            cbOrderCondition = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.lblOrderFrom = new System.Windows.Forms.Label();
            cbOrderAtInStatus = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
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
            // cbOrderType
            // 
            cbOrderType.BackColor = System.Drawing.SystemColors.Window;
            cbOrderType.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            cbOrderType.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            cbOrderType_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage" +
                " /><Font>Microsoft Sans Serif, 8.25pt</Font><AllowEdit>False</AllowEdit><ColumnH" +
                "eaders>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByBo" +
                "xVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></GridE" +
                "XLayoutData>";
            cbOrderType.DesignTimeLayout = cbOrderType_DesignTimeLayout;
            cbOrderType.DisplayMember = "";
            cbOrderType.ForeColor = System.Drawing.SystemColors.WindowText;
            cbOrderType.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Middle;
            cbOrderType.Location = new System.Drawing.Point(240, 32);
            cbOrderType.Name = "cbOrderType";
            cbOrderType.Size = new System.Drawing.Size(120, 20);
            cbOrderType.TabIndex = 0;
            cbOrderType.Tag = "lblOrderType";
            cbOrderType.ValueMember = "";
            cbOrderType.TextChanged += new System.EventHandler(this.cbChanged);
            // 
            // lblOrderType
            // 
            this.lblOrderType.AutoSize = true;
            this.lblOrderType.Location = new System.Drawing.Point(32, 32);
            this.lblOrderType.Name = "lblOrderType";
            this.lblOrderType.Size = new System.Drawing.Size(58, 16);
            this.lblOrderType.TabIndex = 244;
            this.lblOrderType.Text = "Order type";
            // 
            // cbOrderFor
            // 
            cbOrderFor.BackColor = System.Drawing.SystemColors.Window;
            cbOrderFor.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            cbOrderFor.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            cbOrderFor_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage" +
                " /><Font>Microsoft Sans Serif, 8.25pt</Font><AllowEdit>False</AllowEdit><ColumnH" +
                "eaders>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByBo" +
                "xVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></GridE" +
                "XLayoutData>";
            cbOrderFor.DesignTimeLayout = cbOrderFor_DesignTimeLayout;
            cbOrderFor.DisplayMember = "";
            cbOrderFor.ForeColor = System.Drawing.SystemColors.WindowText;
            cbOrderFor.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Middle;
            cbOrderFor.Location = new System.Drawing.Point(240, 104);
            cbOrderFor.Name = "cbOrderFor";
            cbOrderFor.Size = new System.Drawing.Size(120, 20);
            cbOrderFor.TabIndex = 3;
            cbOrderFor.Tag = "lblOrderFor";
            cbOrderFor.ValueMember = "";
            cbOrderFor.TextChanged += new System.EventHandler(this.cbChanged);
            // 
            // txtMaxDeliveryAmountInPercent
            // 
            this.txtMaxDeliveryAmountInPercent.Location = new System.Drawing.Point(240, 200);
            this.txtMaxDeliveryAmountInPercent.MaxLength = 0;
            this.txtMaxDeliveryAmountInPercent.Name = "txtMaxDeliveryAmountInPercent";
            this.txtMaxDeliveryAmountInPercent.Size = new System.Drawing.Size(120, 20);
            this.txtMaxDeliveryAmountInPercent.TabIndex = 7;
            this.txtMaxDeliveryAmountInPercent.Tag = "lblMaxDeliveryAmountInPercent";
            this.txtMaxDeliveryAmountInPercent.Text = "";
            this.txtMaxDeliveryAmountInPercent.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMaxDeliveryAmountInPercent.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
            this.txtMaxDeliveryAmountInPercent.Validating += new System.ComponentModel.CancelEventHandler(this.txtValidating);
            this.txtMaxDeliveryAmountInPercent.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtKeyUp);
            this.txtMaxDeliveryAmountInPercent.TextChanged += new System.EventHandler(this.txtChanged);
            // 
            // txtOrderTo
            // 
            this.txtOrderTo.Location = new System.Drawing.Point(240, 248);
            this.txtOrderTo.MaxLength = 0;
            this.txtOrderTo.Name = "txtOrderTo";
            this.txtOrderTo.Size = new System.Drawing.Size(120, 20);
            this.txtOrderTo.TabIndex = 9;
            this.txtOrderTo.Tag = "lblOrderTo";
            this.txtOrderTo.Text = "";
            this.txtOrderTo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtOrderTo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
            this.txtOrderTo.Validating += new System.ComponentModel.CancelEventHandler(this.txtValidating);
            this.txtOrderTo.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtKeyUp);
            this.txtOrderTo.TextChanged += new System.EventHandler(this.txtChanged);
            // 
            // txtOrderFrom
            // 
            this.txtOrderFrom.Location = new System.Drawing.Point(240, 224);
            this.txtOrderFrom.MaxLength = 0;
            this.txtOrderFrom.Name = "txtOrderFrom";
            this.txtOrderFrom.Size = new System.Drawing.Size(120, 20);
            this.txtOrderFrom.TabIndex = 8;
            this.txtOrderFrom.Tag = "lblOrderFrom";
            this.txtOrderFrom.Text = "";
            this.txtOrderFrom.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtOrderFrom.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
            this.txtOrderFrom.Validating += new System.ComponentModel.CancelEventHandler(this.txtValidating);
            this.txtOrderFrom.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtKeyUp);
            this.txtOrderFrom.TextChanged += new System.EventHandler(this.txtChanged);
            // 
            // cbReceiver
            // 
            cbReceiver.BackColor = System.Drawing.SystemColors.Window;
            cbReceiver.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            cbReceiver.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            cbReceiver_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage" +
                " /><Font>Microsoft Sans Serif, 8.25pt</Font><AllowEdit>False</AllowEdit><ColumnH" +
                "eaders>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByBo" +
                "xVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></GridE" +
                "XLayoutData>";
            cbReceiver.DesignTimeLayout = cbReceiver_DesignTimeLayout;
            cbReceiver.DisplayMember = "";
            cbReceiver.ForeColor = System.Drawing.SystemColors.WindowText;
            cbReceiver.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Middle;
            cbReceiver.Location = new System.Drawing.Point(240, 56);
            cbReceiver.Name = "cbReceiver";
            cbReceiver.Size = new System.Drawing.Size(120, 20);
            cbReceiver.TabIndex = 1;
            cbReceiver.Tag = "lblReceiver";
            cbReceiver.ValueMember = "";
            cbReceiver.TextChanged += new System.EventHandler(this.cbChanged);
            // 
            // lblOrderTo
            // 
            this.lblOrderTo.AutoSize = true;
            this.lblOrderTo.Location = new System.Drawing.Point(32, 248);
            this.lblOrderTo.Name = "lblOrderTo";
            this.lblOrderTo.Size = new System.Drawing.Size(46, 16);
            this.lblOrderTo.TabIndex = 233;
            this.lblOrderTo.Text = "Order to";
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
            // lblMaxDeliveryAmountInPercent
            // 
            this.lblMaxDeliveryAmountInPercent.AutoSize = true;
            this.lblMaxDeliveryAmountInPercent.Location = new System.Drawing.Point(32, 200);
            this.lblMaxDeliveryAmountInPercent.Name = "lblMaxDeliveryAmountInPercent";
            this.lblMaxDeliveryAmountInPercent.Size = new System.Drawing.Size(161, 16);
            this.lblMaxDeliveryAmountInPercent.TabIndex = 227;
            this.lblMaxDeliveryAmountInPercent.Text = "Max delivery amount in percent";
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
            // txtPercentOfDailyDelivery
            // 
            this.txtPercentOfDailyDelivery.Location = new System.Drawing.Point(240, 176);
            this.txtPercentOfDailyDelivery.MaxLength = 0;
            this.txtPercentOfDailyDelivery.Name = "txtPercentOfDailyDelivery";
            this.txtPercentOfDailyDelivery.Size = new System.Drawing.Size(120, 20);
            this.txtPercentOfDailyDelivery.TabIndex = 6;
            this.txtPercentOfDailyDelivery.Tag = "lblPercentOfDailyDelivery";
            this.txtPercentOfDailyDelivery.Text = "";
            this.txtPercentOfDailyDelivery.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPercentOfDailyDelivery.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
            this.txtPercentOfDailyDelivery.Validating += new System.ComponentModel.CancelEventHandler(this.txtValidating);
            this.txtPercentOfDailyDelivery.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtKeyUp);
            this.txtPercentOfDailyDelivery.TextChanged += new System.EventHandler(this.txtChanged);
            // 
            // lblPercentOfDailyDelivery
            // 
            this.lblPercentOfDailyDelivery.AutoSize = true;
            this.lblPercentOfDailyDelivery.Location = new System.Drawing.Point(32, 176);
            this.lblPercentOfDailyDelivery.Name = "lblPercentOfDailyDelivery";
            this.lblPercentOfDailyDelivery.Size = new System.Drawing.Size(124, 16);
            this.lblPercentOfDailyDelivery.TabIndex = 225;
            this.lblPercentOfDailyDelivery.Text = "Percent of daily delivery";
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
            // lblOrderAtInStatus
            // 
            this.lblOrderAtInStatus.AutoSize = true;
            this.lblOrderAtInStatus.Location = new System.Drawing.Point(32, 152);
            this.lblOrderAtInStatus.Name = "lblOrderAtInStatus";
            this.lblOrderAtInStatus.Size = new System.Drawing.Size(91, 16);
            this.lblOrderAtInStatus.TabIndex = 223;
            this.lblOrderAtInStatus.Text = "Order at in status";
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
            // lblOrderCondition
            // 
            this.lblOrderCondition.AutoSize = true;
            this.lblOrderCondition.Location = new System.Drawing.Point(32, 128);
            this.lblOrderCondition.Name = "lblOrderCondition";
            this.lblOrderCondition.Size = new System.Drawing.Size(82, 16);
            this.lblOrderCondition.TabIndex = 221;
            this.lblOrderCondition.Text = "Order condition";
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
            // lblOrderFor
            // 
            this.lblOrderFor.AutoSize = true;
            this.lblOrderFor.Location = new System.Drawing.Point(32, 104);
            this.lblOrderFor.Name = "lblOrderFor";
            this.lblOrderFor.Size = new System.Drawing.Size(49, 16);
            this.lblOrderFor.TabIndex = 219;
            this.lblOrderFor.Text = "Order for";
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
            this.txtDeliveryPlantId.Location = new System.Drawing.Point(240, 80);
            this.txtDeliveryPlantId.MaxLength = 0;
            this.txtDeliveryPlantId.Name = "txtDeliveryPlantId";
            this.txtDeliveryPlantId.Size = new System.Drawing.Size(120, 20);
            this.txtDeliveryPlantId.TabIndex = 2;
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
            this.lblDeliveryPlantId.Location = new System.Drawing.Point(32, 80);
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
            // lblReceiver
            // 
            this.lblReceiver.AutoSize = true;
            this.lblReceiver.Location = new System.Drawing.Point(32, 56);
            this.lblReceiver.Name = "lblReceiver";
            this.lblReceiver.Size = new System.Drawing.Size(49, 16);
            this.lblReceiver.TabIndex = 213;
            this.lblReceiver.Text = "Receiver";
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
            // cbOrderCondition
            // 
            cbOrderCondition.BackColor = System.Drawing.SystemColors.Window;
            cbOrderCondition.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            cbOrderCondition.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            cbOrderCondition_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage" +
                " /><Font>Microsoft Sans Serif, 8.25pt</Font><AllowEdit>False</AllowEdit><ColumnH" +
                "eaders>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByBo" +
                "xVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></GridE" +
                "XLayoutData>";
            cbOrderCondition.DesignTimeLayout = cbOrderCondition_DesignTimeLayout;
            cbOrderCondition.DisplayMember = "";
            cbOrderCondition.ForeColor = System.Drawing.SystemColors.WindowText;
            cbOrderCondition.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Middle;
            cbOrderCondition.Location = new System.Drawing.Point(240, 128);
            cbOrderCondition.Name = "cbOrderCondition";
            cbOrderCondition.Size = new System.Drawing.Size(120, 20);
            cbOrderCondition.TabIndex = 4;
            cbOrderCondition.Tag = "lblOrderCondition";
            cbOrderCondition.ValueMember = "";
            cbOrderCondition.TextChanged += new System.EventHandler(this.cbChanged);
            // 
            // lblOrderFrom
            // 
            this.lblOrderFrom.AutoSize = true;
            this.lblOrderFrom.Location = new System.Drawing.Point(32, 224);
            this.lblOrderFrom.Name = "lblOrderFrom";
            this.lblOrderFrom.Size = new System.Drawing.Size(59, 16);
            this.lblOrderFrom.TabIndex = 248;
            this.lblOrderFrom.Text = "Order from";
            // 
            // cbOrderAtInStatus
            // 
            cbOrderAtInStatus.BackColor = System.Drawing.SystemColors.Window;
            cbOrderAtInStatus.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            cbOrderAtInStatus.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            cbOrderAtInStatus_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage" +
                " /><Font>Microsoft Sans Serif, 8.25pt</Font><AllowEdit>False</AllowEdit><ColumnH" +
                "eaders>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByBo" +
                "xVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></GridE" +
                "XLayoutData>";
            cbOrderAtInStatus.DesignTimeLayout = cbOrderAtInStatus_DesignTimeLayout;
            cbOrderAtInStatus.DisplayMember = "";
            cbOrderAtInStatus.ForeColor = System.Drawing.SystemColors.WindowText;
            cbOrderAtInStatus.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Middle;
            cbOrderAtInStatus.Location = new System.Drawing.Point(240, 152);
            cbOrderAtInStatus.Name = "cbOrderAtInStatus";
            cbOrderAtInStatus.Size = new System.Drawing.Size(120, 20);
            cbOrderAtInStatus.TabIndex = 5;
            cbOrderAtInStatus.Tag = "lblOrderAtInStatus";
            cbOrderAtInStatus.ValueMember = "";
            cbOrderAtInStatus.TextChanged += new System.EventHandler(this.cbChanged);
            // 
            // DF_OrderMixture
            // 
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(cbOrderAtInStatus);
            this.Controls.Add(cbOrderCondition);
            this.Controls.Add(this.lblOrderFrom);
            this.Controls.Add(cbOrderType);
            this.Controls.Add(this.lblOrderType);
            this.Controls.Add(cbOrderFor);
            this.Controls.Add(this.txtMaxDeliveryAmountInPercent);
            this.Controls.Add(this.txtOrderTo);
            this.Controls.Add(this.txtOrderFrom);
            this.Controls.Add(cbReceiver);
            this.Controls.Add(this.lblOrderTo);
            this.Controls.Add(this.lbl10);
            this.Controls.Add(this.lblMaxDeliveryAmountInPercent);
            this.Controls.Add(this.lbl9);
            this.Controls.Add(this.txtPercentOfDailyDelivery);
            this.Controls.Add(this.lblPercentOfDailyDelivery);
            this.Controls.Add(this.lbl8);
            this.Controls.Add(this.lblOrderAtInStatus);
            this.Controls.Add(this.lbl7);
            this.Controls.Add(this.lblOrderCondition);
            this.Controls.Add(this.lbl6);
            this.Controls.Add(this.lblOrderFor);
            this.Controls.Add(this.lbl5);
            this.Controls.Add(this.txtDeliveryPlantId);
            this.Controls.Add(this.lblDeliveryPlantId);
            this.Controls.Add(this.lbl4);
            this.Controls.Add(this.lbl3);
            this.Controls.Add(this.lbl2);
            this.Controls.Add(this.lblReceiver);
            this.Controls.Add(this.lbl1);
            this.Controls.Add(this.lblD);
            this.Name = "DF_OrderMixture";
            this.Size = new System.Drawing.Size(376, 712);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
            this.Validating += new System.ComponentModel.CancelEventHandler(this.txtValidating);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
